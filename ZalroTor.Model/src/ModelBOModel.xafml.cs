/*
 * Keeps a list of member nodes and runs extra setup from its logic class as each list is
 * constructed.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;

public class ModelBOModelClassMembers : ModelNodeList<IModelMember>, IModelBOModelClassMembers{
	public ModelBOModelClassMembers(ModelNodeInfo nodeInfo, string nodeId)
		: base(nodeInfo, nodeId) {
		// This runs after the base constructor has finished.
		ModelBOModelClassMembersLogic.AfterConstruction(this);
	}
	public static ModelNode ModelBOModelClassMembers_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
		return new ModelBOModelClassMembers(nodeInfo, nodeId);
	}
}
