/*
 * Holds the ordered list of extension entries that a file type filter exposes as its Extension
 * child. Items are typed as the extension interface, and instances come from the static factory.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.FileAttachments.Win;

public class ModelFileTypeFilterExtensions : ModelNodeList<IModelFileTypeFilterExtension>, IModelFileTypeFilterExtensions {
	public ModelFileTypeFilterExtensions(ModelNodeInfo nodeInfo, string nodeId)
		: base(nodeInfo, nodeId) {
	}
	public static ModelNode ModelFileTypeFilterExtensions_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
		return new ModelFileTypeFilterExtensions(nodeInfo, nodeId);
	}
}
