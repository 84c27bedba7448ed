/*
 * Model node classes for an application model: navigation items, several view items (dashboard,
 * static image, static text, control and custom user control) and their settings. Each property
 * reads and writes through the ModelNode GetValue/SetValue store, keyed by a string that matches
 * the property name. Each class has a static CreateNode method that takes node info and an id and
 * returns a new instance as a ModelNode. The view item classes also expose their Id through an
 * explicit IModelViewItem implementation that forwards to the base node's Id.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Templates;
using DevExpress.Persistent.Base;
using ZalroTor.Module.Editors;
using ZalroTor.Module.Win.Editors;

#pragma warning disable 1591
/// <summary>
/// List node for navigation items; it adds only a constructor and a factory to the ModelNodeList
/// base.
/// </summary>
public class ModelNavigationItems : ModelNodeList<IModelNavigationItem>, IModelNavigationItems {
    public ModelNavigationItems(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
    /// <summary>
    /// Returns the concrete list typed as ModelNode, so every factory in this file has the same
    /// (ModelNodeInfo, string) to ModelNode signature.
    /// </summary>
    public static ModelNode ModelNavigationItems_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelNavigationItems(nodeInfo, nodeId);
    }
}
/// <summary>
/// View item node that holds a control type name and a caption.
/// </summary>
public class ModelControlDetailItem : ModelNode, IModelControlDetailItem {
    [Category("Data")]
    public string ControlTypeName {
        // The "ControlTypeName" key must match the property name, because the getter and setter
        // share one stored slot through it.
        get { return GetValue<string>("ControlTypeName"); }
        set { SetValue<string>("ControlTypeName", value); }
    }
    [Localizable(true)]
    public string Caption {
        get { return GetValue<string>("Caption"); }
        set { SetValue<string>("Caption", value); }
    }
    public ModelControlDetailItem(ModelNodeInfo nodeInfo, string nodeId)
        : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelControlDetailItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelControlDetailItem(nodeInfo, nodeId);
    }
    /// <summary>
    /// Explicit implementation so that IModelViewItem.Id reads and writes the same identifier as
    /// ModelNode.Id rather than a separate value.
    /// </summary>
    string IModelViewItem.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
}
/// <summary>
/// Dashboard item that points to one View, picked from the Views list, with an optional Criteria
/// string and a toolbar visibility setting.
/// </summary>
public class ModelDashboardViewItem : ModelNode, IModelDashboardViewItem {
    [Category("Appearance")]
    public IModelView View {
        get { return GetValue<IModelView>("View"); }
        set { SetValue<IModelView>("View", value); }
    }
    /// <summary>
    /// DefaultValue only tells property grids which value counts as the default; the value actually
    /// returned still comes from GetValue.
    /// </summary>
    [DefaultValue(ActionsToolbarVisibility.Default)]
    [Category("Behavior")]
    public ActionsToolbarVisibility ActionsToolbarVisibility {
        get { return GetValue<ActionsToolbarVisibility>("ActionsToolbarVisibility"); }
        set { SetValue<ActionsToolbarVisibility>("ActionsToolbarVisibility", value); }
    }
    /// <summary>
    /// Has a getter only, since the list is read from the node store and not assigned by callers.
    /// </summary>
    public IModelList<IModelView> Views { get { return GetValue<IModelList<IModelView>>("Views"); } }
    /// <summary>
    /// The editor is named by an assembly-qualified string, so the editor type is resolved by name
    /// only when a designer asks for it.
    /// </summary>
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
    [Category("Behavior")]
    public string Criteria {
        get { return GetValue<string>("Criteria"); }
        set { SetValue<string>("Criteria", value); }
    }
    [Localizable(true)]
    public string Caption {
        get { return GetValue<string>("Caption"); }
        set { SetValue<string>("Caption", value); }
    }
    public ModelDashboardViewItem(ModelNodeInfo nodeInfo, string nodeId)
        : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelDashboardViewItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelDashboardViewItem(nodeInfo, nodeId);
    }
    /// <summary>
    /// Builds the candidate view list through ModelDashboardViewItemLogic.Get_Views, passing this
    /// node.
    /// </summary>
    public IModelList<IModelView> GetViewsCalculator() {
        return ModelDashboardViewItemLogic.Get_Views(this);
    }
    /// <summary>
    /// Static entry point that receives the node as a plain ModelNode; the cast throws
    /// InvalidCastException if the node is not a ModelDashboardViewItem.
    /// </summary>
    public static Object GetStaticViewsCalculator(ModelNode node) {
        return ((ModelDashboardViewItem)node).GetViewsCalculator();
    }
    string IModelViewItem.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
}
/// <summary>
/// Image view item: the image is chosen by name, and the node also stores a size mode, a caption
/// and horizontal and vertical alignment.
/// </summary>
public class ModelStaticImage : ModelNode, IModelStaticImage {
    [Category("Data")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
    public string ImageName {
        get { return GetValue<string>("ImageName"); }
        set { SetValue<string>("ImageName", value); }
    }
    [Category("Behavior")]
    public ImageSizeMode SizeMode {
        get { return GetValue<ImageSizeMode>("SizeMode"); }
        set { SetValue<ImageSizeMode>("SizeMode", value); }
    }
    [Localizable(true)]
    public string Caption {
        get { return GetValue<string>("Caption"); }
        set { SetValue<string>("Caption", value); }
    }
    /// <summary>
    /// Alignments default to NotSet for property grids, which leaves placement unset in the model.
    /// </summary>
    [DefaultValue(StaticHorizontalAlign.NotSet)]
    [Category("Appearance")]
    public StaticHorizontalAlign HorizontalAlign {
        get { return GetValue<StaticHorizontalAlign>("HorizontalAlign"); }
        set { SetValue<StaticHorizontalAlign>("HorizontalAlign", value); }
    }
    [DefaultValue(StaticVerticalAlign.NotSet)]
    [Category("Appearance")]
    public StaticVerticalAlign VerticalAlign {
        get { return GetValue<StaticVerticalAlign>("VerticalAlign"); }
        set { SetValue<StaticVerticalAlign>("VerticalAlign", value); }
    }
    public ModelStaticImage(ModelNodeInfo nodeInfo, string nodeId)
        : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelStaticImage_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelStaticImage(nodeInfo, nodeId);
    }
    string IModelViewItem.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
}
/// <summary>
/// Text view item with the same caption and alignment settings as the static image, but it holds a
/// localizable Text string in place of an image name.
/// </summary>
public class ModelStaticText : ModelNode, IModelStaticText {
    /// <summary>
    /// MultilineStringEditor lets the property grid edit the text across several lines.
    /// </summary>
    [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
    [Category("Data")]
    [Localizable(true)]
    public string Text {
        get { return GetValue<string>("Text"); }
        set { SetValue<string>("Text", value); }
    }
    [Localizable(true)]
    public string Caption {
        get { return GetValue<string>("Caption"); }
        set { SetValue<string>("Caption", value); }
    }
    [DefaultValue(StaticHorizontalAlign.NotSet)]
    [Category("Appearance")]
    public StaticHorizontalAlign HorizontalAlign {
        get { return GetValue<StaticHorizontalAlign>("HorizontalAlign"); }
        set { SetValue<StaticHorizontalAlign>("HorizontalAlign", value); }
    }
    [DefaultValue(StaticVerticalAlign.NotSet)]
    [Category("Appearance")]
    public StaticVerticalAlign VerticalAlign {
        get { return GetValue<StaticVerticalAlign>("VerticalAlign"); }
        set { SetValue<StaticVerticalAlign>("VerticalAlign", value); }
    }
    public ModelStaticText(ModelNodeInfo nodeInfo, string nodeId)
        : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelStaticText_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelStaticText(nodeInfo, nodeId);
    }
    string IModelViewItem.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
}
/// <summary>
/// Implements both the general and the Win custom user control interfaces on one node, so both
/// views share the same Caption and ControlTypeName values.
/// </summary>
public class ModelCustomUserControlViewItem : ModelNode, IModelCustomUserControlViewItem, IModelWinCustomUserControlViewItem {
    [Localizable(true)]
    public string Caption {
        get { return GetValue<string>("Caption"); }
        set { SetValue<string>("Caption", value); }
    }
    [Category("Data")]
    public string ControlTypeName {
        get { return GetValue<string>("ControlTypeName"); }
        set { SetValue<string>("ControlTypeName", value); }
    }
    public ModelCustomUserControlViewItem(ModelNodeInfo nodeInfo, string nodeId)
        : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelCustomUserControlViewItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelCustomUserControlViewItem(nodeInfo, nodeId);
    }
    string IModelViewItem.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
}
