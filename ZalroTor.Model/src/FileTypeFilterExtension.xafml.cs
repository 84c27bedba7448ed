/*
 * Backs a single file extension entry beneath a file type filter. The extension string is held in
 * the node's value store under the key Extension.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.FileAttachments.Win;
using System.ComponentModel;
using DevExpress.ExpressApp.DC;

public class ModelFileTypeFilterExtension : ModelNode, IModelFileTypeFilterExtension{
	public ModelFileTypeFilterExtension(ModelNodeInfo nodeInfo, string nodeId)
		: base(nodeInfo, nodeId) {
	}
	[Category("Data")]
	public string Extension {
		get { return GetValue<string>("Extension"); }
		set { SetValue<string>("Extension", value); }
	}
	/// <summary>
	/// This factory has the same creation signature as the other node classes here, and it only
	/// wraps the constructor.
	/// </summary>
	public static ModelNode ModelFileTypeFilterExtension_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
		return new ModelFileTypeFilterExtension(nodeInfo, nodeId);
	}
}
