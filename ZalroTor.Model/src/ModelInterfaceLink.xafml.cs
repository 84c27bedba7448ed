/*
 * Links a class node to one interface, kept as a model class reference in the node's value store.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using System.ComponentModel;
using DevExpress.Utils.Serializing;
using DevExpress.Utils.Serializing.Helpers;

public class ModelInterfaceLink : ModelNode, IModelInterfaceLink{
	public ModelInterfaceLink(ModelNodeInfo nodeInfo, string nodeId)
		: base(nodeInfo, nodeId) {
	}
	/// <summary>
	/// Only a getter is declared here, and null is the declared default value.
	/// </summary>
	[DefaultValue(null)]
	public IModelClass Interface {
		get { return GetValue<IModelClass>("Interface"); }
	}
	public static ModelNode ModelInterfaceLink_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
		return new ModelInterfaceLink(nodeInfo, nodeId);
	}
}
