/*
 * Keeps a list of interface link nodes, built through its static factory, that a model class node
 * can hold.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;

public class ModelClassInterfaces : ModelNodeList<IModelInterfaceLink>, IModelClassInterfaces{
	public ModelClassInterfaces(ModelNodeInfo nodeInfo, string nodeId)
		: base(nodeInfo, nodeId) {
	}
	public static ModelNode ModelClassInterfaces_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
		return new ModelClassInterfaces(nodeInfo, nodeId);
	}
}
