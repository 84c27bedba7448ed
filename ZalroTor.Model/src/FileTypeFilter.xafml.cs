/*
 * Backs a file type filter entry in the application model. Its caption is read and written through
 * the node's keyed value store, and its extensions are a child node fetched by name. Instances
 * come from the static factory, and caption computation is handed to the separate logic class.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.FileAttachments.Win;
using System.ComponentModel;


public class ModelFileTypeFilter : ModelNode, IModelFileTypeFilter {
	public ModelFileTypeFilter(ModelNodeInfo nodeInfo, string nodeId)
		: base(nodeInfo, nodeId) {
	}
	[Localizable(true)]
	public string Caption {
		get { return GetValue<string>("Caption"); }
		set { SetValue<string>("Caption", value); }
	}
	public IModelFileTypeFilterExtensions Extension {
		get { return (IModelFileTypeFilterExtensions)base["Extension"]; }
	}
	public static ModelNode ModelFileTypeFilter_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
		return new ModelFileTypeFilter(nodeInfo, nodeId);
	}
	public string GetCaptionCalculator() {
		return ModelFileTypeFilterLogic.Get_Caption(this);
	}
	public static object GetStaticCaptionCalculator(ModelNode node) {
		// The cast throws InvalidCastException if the node passed in is not a ModelFileTypeFilter.
		return ((ModelFileTypeFilter)node).GetCaptionCalculator();
	}
	string IModelFileTypeFilter.Id {
		get { return base.Id; }
		set { base.Id = value; }
	}
}
