#pragma warning disable 1591

namespace ModelAssembly {
    using System;
    using System.ComponentModel;
    using DevExpress.Utils;
    using DevExpress.Data.Filtering;
    using DevExpress.ExpressApp.Scheduler;
    using DevExpress.ExpressApp.PivotGrid;
    using DevExpress.ExpressApp.Security;
    using DevExpress.XtraScheduler;
    using DevExpress.ExpressApp.Security.Strategy;
    using DevExpress.ExpressApp.Chart;
    using DevExpress.ExpressApp.ConditionalAppearance;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Model.Core;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.Reports;
    using DevExpress.ExpressApp.Layout;
    using DevExpress.ExpressApp.SystemModule;
    using System.ComponentModel.Design;
    using DevExpress.ExpressApp.Model.NodeGenerators;
    using DevExpress.ExpressApp.Utils;
    
    
    
    
    /// <summary>
    /// Model node for a view controller: it holds the controller's name, base controller, action
    /// list and the view kind, nesting, object type and view id it targets. Every property here has
    /// only a getter, so none of them can be assigned through this class.
    /// </summary>
    public class ModelViewController : ModelNode, IModelViewController {
        
        /// <summary>
        /// Passes the node info and id straight to ModelNode; the class declares no fields, so all
        /// values are read through the base node's GetValue and indexer.
        /// </summary>
        public ModelViewController(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        
        /// <summary>
        /// Factory with the (ModelNodeInfo, string) to ModelNode shape shared by the node classes
        /// in this namespace; it only calls the constructor and returns the result typed as the
        /// base ModelNode.
        /// </summary>
        public static ModelNode ModelViewController_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelViewController(nodeInfo, nodeId);
        }
        
        /// <summary>
        /// Derives the target view type by handing this node to
        /// ModelViewControllerLogic.Get_TargetViewType; nothing is computed in this class itself.
        /// </summary>
        public ViewType GetTargetViewTypeCalculator() {
            return DevExpress.ExpressApp.Model.DomainLogics.ModelViewControllerLogic.Get_TargetViewType(this);
        }
        
        /// <summary>
        /// Untyped wrapper over the instance calculator: the parameter is a plain ModelNode and the
        /// ViewType result is boxed to object. A node of another class throws InvalidCastException
        /// at the cast, and a null node reaches the instance call and throws
        /// NullReferenceException.
        /// </summary>
        public static object GetStaticTargetViewTypeCalculator(ModelNode node) {
            return ((ModelViewController)(node)).GetTargetViewTypeCalculator();
        }
        
        /// <summary>
        /// Same pattern as the view type calculator, with
        /// ModelViewControllerLogic.Get_TargetViewNesting supplying the Nesting value.
        /// </summary>
        public Nesting GetTargetViewNestingCalculator() {
            return DevExpress.ExpressApp.Model.DomainLogics.ModelViewControllerLogic.Get_TargetViewNesting(this);
        }
        
        /// <summary>
        /// Boxes the Nesting result; the cast has the same failure cases as
        /// GetStaticTargetViewTypeCalculator.
        /// </summary>
        public static object GetStaticTargetViewNestingCalculator(ModelNode node) {
            return ((ModelViewController)(node)).GetTargetViewNestingCalculator();
        }
        
        /// <summary>
        /// The target object type is returned as a string, not a System.Type, and comes from
        /// ModelViewControllerLogic.Get_TargetObjectType.
        /// </summary>
        public string GetTargetObjectTypeCalculator() {
            return DevExpress.ExpressApp.Model.DomainLogics.ModelViewControllerLogic.Get_TargetObjectType(this);
        }
        
        public static object GetStaticTargetObjectTypeCalculator(ModelNode node) {
            return ((ModelViewController)(node)).GetTargetObjectTypeCalculator();
        }
        
        /// <summary>
        /// The target view id is also derived by ModelViewControllerLogic, through
        /// Get_TargetViewId.
        /// </summary>
        public string GetTargetViewIdCalculator() {
            return DevExpress.ExpressApp.Model.DomainLogics.ModelViewControllerLogic.Get_TargetViewId(this);
        }
        
        public static object GetStaticTargetViewIdCalculator(ModelNode node) {
            return ((ModelViewController)(node)).GetTargetViewIdCalculator();
        }

#region Default XAF Members Implementation
        /// <summary>
        /// The string key equals the property name; changing one without the other makes the getter
        /// ask the node for a different value.
        /// </summary>
        [Category("Behavior")]
        public ViewType TargetViewType {
            get {
                return this.GetValue<ViewType>("TargetViewType");
            }
        }
        [Category("Behavior")]
        public Nesting TargetViewNesting {
            get {
                return this.GetValue<Nesting>("TargetViewNesting");
            }
        }
        [Category("Behavior")]
        public string TargetObjectType {
            get {
                return this.GetValue<string>("TargetObjectType");
            }
        }
        [Category("Behavior")]
        public string TargetViewId {
            get {
                return this.GetValue<string>("TargetViewId");
            }
        }
        /// <summary>
        /// Name and BaseController sit in the Data category of a property grid and the target
        /// settings in Behavior; the category affects only grouping, not the stored value.
        /// </summary>
        [Category("Data")]
        public string Name {
            get {
                return this.GetValue<string>("Name");
            }
        }
        /// <summary>
        /// Read-only reference to another controller node, fetched under the BaseController key.
        /// GetBaseControllerCalculator below derives a value of the same type through
        /// ModelControllerLogic.
        /// </summary>
        [Category("Data")]
        public IModelController BaseController {
            get {
                return this.GetValue<IModelController>("BaseController");
            }
        }
        /// <summary>
        /// Child nodes are fetched through the indexer rather than GetValue. The cast throws
        /// InvalidCastException if the child under Actions is another node type, and a null child
        /// comes back as null.
        /// </summary>
        public IModelControllerActions Actions {
            get {
                return ((IModelControllerActions)(this["Actions"]));
            }
        }
        /// <summary>
        /// Unlike the target calculators, this logic is shared with ModelWindowController: both
        /// classes pass themselves to ModelControllerLogic.Get_BaseController.
        /// </summary>
        public IModelController GetBaseControllerCalculator() {
            return DevExpress.ExpressApp.Model.DomainLogics.ModelControllerLogic.Get_BaseController(this);
        }
        
        /// <summary>
        /// Casts to ModelViewController, so it cannot serve window controller nodes;
        /// ModelWindowController has its own static wrapper for that.
        /// </summary>
        public static object GetStaticBaseControllerCalculator(ModelNode node) {
            return ((ModelViewController)(node)).GetBaseControllerCalculator();
        }
#endregion
    }
    
    /// <summary>
    /// Model node for a window controller. It carries the same name, base controller and actions as
    /// ModelViewController, but targets a window type instead of a view.
    /// </summary>
    public class ModelWindowController : ModelNode, IModelWindowController {
        
        public ModelWindowController(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        
        /// <summary>
        /// Builds a ModelWindowController through the same factory shape as the view controller.
        /// </summary>
        public static ModelNode ModelWindowController_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelWindowController(nodeInfo, nodeId);
        }
        
        /// <summary>
        /// The window type is derived by ModelWindowControllerLogic.Get_TargetWindowType.
        /// </summary>
        public WindowType GetTargetWindowTypeCalculator() {
            return DevExpress.ExpressApp.Model.DomainLogics.ModelWindowControllerLogic.Get_TargetWindowType(this);
        }
        
        /// <summary>
        /// Boxes the WindowType result to object; a node that is not a ModelWindowController fails
        /// at the cast.
        /// </summary>
        public static object GetStaticTargetWindowTypeCalculator(ModelNode node) {
            return ((ModelWindowController)(node)).GetTargetWindowTypeCalculator();
        }

#region Default XAF Members Implementation
        /// <summary>
        /// Only a getter is declared, so the target window type cannot be assigned through this
        /// class.
        /// </summary>
        [Category("Behavior")]
        public WindowType TargetWindowType {
            get {
                return this.GetValue<WindowType>("TargetWindowType");
            }
        }
        [Category("Data")]
        public string Name {
            get {
                return this.GetValue<string>("Name");
            }
        }
        [Category("Data")]
        public IModelController BaseController {
            get {
                return this.GetValue<IModelController>("BaseController");
            }
        }
        /// <summary>
        /// Same indexer lookup as the view controller's Actions, with the same cast rule.
        /// </summary>
        public IModelControllerActions Actions {
            get {
                return ((IModelControllerActions)(this["Actions"]));
            }
        }
        /// <summary>
        /// Uses the same ModelControllerLogic.Get_BaseController as the view controller.
        /// </summary>
        public IModelController GetBaseControllerCalculator() {
            return DevExpress.ExpressApp.Model.DomainLogics.ModelControllerLogic.Get_BaseController(this);
        }
        
        public static object GetStaticBaseControllerCalculator(ModelNode node) {
            return ((ModelWindowController)(node)).GetBaseControllerCalculator();
        }
#endregion
    }
    
    /// <summary>
    /// Typed list node holding IModelChoiceActionItem children. It declares nothing but the
    /// constructor and factory, so all list behavior comes from ModelNodeList.
    /// </summary>
    public class ModelChoiceActionItems : ModelNodeList<IModelChoiceActionItem>, IModelChoiceActionItems {
        
        public ModelChoiceActionItems(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        
        public static ModelNode ModelChoiceActionItems_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelChoiceActionItems(nodeInfo, nodeId);
        }
    }
    
    /// <summary>
    /// Choice action item that can nest. Besides the common caption, image, shortcut and tooltip
    /// settings, it exposes its own ChoiceActionItems child list, so items can form a tree.
    /// </summary>
    public class ModelChoiceActionItem : ModelNode, IModelChoiceActionItem, IModelBaseChoiceActionItem, IModelToolTip {
        
        public ModelChoiceActionItem(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        
        public static ModelNode ModelChoiceActionItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelChoiceActionItem(nodeInfo, nodeId);
        }
        
        /// <summary>
        /// Caption derivation is delegated to ModelNavigationItemDomainLogic.Get_Caption, the same
        /// logic used by every item class in this namespace except ModelCreatableItem.
        /// </summary>
        public string GetCaptionCalculator() {
            return DevExpress.ExpressApp.SystemModule.ModelNavigationItemDomainLogic.Get_Caption(this);
        }
        
        /// <summary>
        /// Boxes the caption string; a node of another class throws at the cast.
        /// </summary>
        public static object GetStaticCaptionCalculator(ModelNode node) {
            return ((ModelChoiceActionItem)(node)).GetCaptionCalculator();
        }
        
        /// <summary>
        /// The image name comes from ModelNavigationItemDomainLogic.Get_ImageName, the same logic
        /// class that supplies the caption.
        /// </summary>
        public string GetImageNameCalculator() {
            return DevExpress.ExpressApp.SystemModule.ModelNavigationItemDomainLogic.Get_ImageName(this);
        }
        
        public static object GetStaticImageNameCalculator(ModelNode node) {
            return ((ModelChoiceActionItem)(node)).GetImageNameCalculator();
        }

#region Default XAF Members Implementation
        
        /// <summary>
        /// Child list read through the indexer under ChoiceActionItems; because each nested item is
        /// again an IModelChoiceActionItem, it can hold its own list in turn.
        /// </summary>
        public IModelChoiceActionItems ChoiceActionItems {
            get {
                return ((IModelChoiceActionItems)(this["ChoiceActionItems"]));
            }
        }
        /// <summary>
        /// Localizable marks the caption as text meant to differ per culture; the setter writes the
        /// given string under the Caption key.
        /// </summary>
        [Localizable(true)]
        public string Caption {
            get {
                return this.GetValue<string>("Caption");
            }
            set {
                this.SetValue("Caption", value);
            }
        }
        /// <summary>
        /// The editor and its UITypeEditor base are named by assembly-qualified strings, so no
        /// compile-time reference to those assemblies is needed. If a name cannot be resolved, a
        /// property grid has no custom picker to show for ImageName.
        /// </summary>
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.Expr" +
            "ess.ExpressApp.Win.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d175" +
            "4d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, P" +
            "ublicKeyToken=b03f5f7f11d50a3a")]
        [Category("Appearance")]
        public string ImageName {
            get {
                return this.GetValue<string>("ImageName");
            }
            set {
                this.SetValue("ImageName", value);
            }
        }
        /// <summary>
        /// Shortcut has no editor, category or default attribute and is stored as assigned.
        /// </summary>
        public string Shortcut {
            get {
                return this.GetValue<string>("Shortcut");
            }
            set {
                this.SetValue("Shortcut", value);
            }
        }
        /// <summary>
        /// MultilineStringEditor lets the tooltip be typed over several lines. The empty-string
        /// DefaultValue tells a property grid that an empty tooltip counts as unchanged.
        /// </summary>
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0." +
            "0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.D" +
            "rawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [Localizable(true)]
        [DefaultValue("")]
        public string ToolTip {
            get {
                return this.GetValue<string>("ToolTip");
            }
            set {
                this.SetValue("ToolTip", value);
            }
        }
        /// <summary>
        /// Explicit implementation, so it is reachable only through an IModelBaseChoiceActionItem
        /// reference. Both accessors forward to ModelNode.Id, so setting it renames this node
        /// rather than storing a separate value.
        /// </summary>
        string IModelBaseChoiceActionItem.Id
{
            get
            {
                return base.Id;
            }
            set
            {
                base.Id = value;
            }
        }
#endregion
    }
    
    /// <summary>
    /// Item node with only the shared caption, image, shortcut and tooltip settings, and with no
    /// child list, unlike ModelChoiceActionItem.
    /// </summary>
    public class ModelBaseChoiceActionItem : ModelNode, IModelBaseChoiceActionItem, IModelToolTip {
        
        public ModelBaseChoiceActionItem(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        
        public static ModelNode ModelBaseChoiceActionItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelBaseChoiceActionItem(nodeInfo, nodeId);
        }
        
        /// <summary>
        /// Uses the navigation item logic for the caption and image, like ModelChoiceActionItem.
        /// </summary>
        public string GetCaptionCalculator() {
            return DevExpress.ExpressApp.SystemModule.ModelNavigationItemDomainLogic.Get_Caption(this);
        }
        
        public static object GetStaticCaptionCalculator(ModelNode node) {
            return ((ModelBaseChoiceActionItem)(node)).GetCaptionCalculator();
        }
        
        public string GetImageNameCalculator() {
            return DevExpress.ExpressApp.SystemModule.ModelNavigationItemDomainLogic.Get_ImageName(this);
        }
        
        public static object GetStaticImageNameCalculator(ModelNode node) {
            return ((ModelBaseChoiceActionItem)(node)).GetImageNameCalculator();
        }

#region Default XAF Members Implementation
        [Localizable(true)]
        public string Caption {
            get {
                return this.GetValue<string>("Caption");
            }
            set {
                this.SetValue("Caption", value);
            }
        }
        /// <summary>
        /// The attributes come in a different order than in the other classes, which has no effect
        /// because attributes are looked up by type, not by position.
        /// </summary>
        [Category("Appearance")]
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.Expr" +
            "ess.ExpressApp.Win.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d175" +
            "4d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, P" +
            "ublicKeyToken=b03f5f7f11d50a3a")]
        public string ImageName {
            get {
                return this.GetValue<string>("ImageName");
            }
            set {
                this.SetValue("ImageName", value);
            }
        }
        public string Shortcut {
            get {
                return this.GetValue<string>("Shortcut");
            }
            set {
                this.SetValue("Shortcut", value);
            }
        }
        [DefaultValue("")]
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0." +
            "0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.D" +
            "rawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [Localizable(true)]
        public string ToolTip {
            get {
                return this.GetValue<string>("ToolTip");
            }
            set {
                this.SetValue("ToolTip", value);
            }
        }
        /// <summary>
        /// Forwards to ModelNode.Id exactly as in ModelChoiceActionItem.
        /// </summary>
        string IModelBaseChoiceActionItem.Id
{
            get
            {
                return base.Id;
            }
            set
            {
                base.Id = value;
            }
        }
#endregion
    }
    
    /// <summary>
    /// Item that ties an entry to an IModelClass. Its caption and image are derived by
    /// ModelCreatableItemLogic instead of the navigation item logic.
    /// </summary>
    public class ModelCreatableItem : ModelNode, IModelCreatableItem, IModelBaseChoiceActionItem, IModelToolTip {
        
        public ModelCreatableItem(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        
        public static ModelNode ModelCreatableItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelCreatableItem(nodeInfo, nodeId);
        }
        
        /// <summary>
        /// Derives the model class through ModelCreatableItemLogic.Get_ModelClass.
        /// </summary>
        public IModelClass GetModelClassCalculator() {
            return DevExpress.ExpressApp.SystemModule.ModelCreatableItemLogic.Get_ModelClass(this);
        }
        
        /// <summary>
        /// Boxes the IModelClass reference; a null result stays null.
        /// </summary>
        public static object GetStaticModelClassCalculator(ModelNode node) {
            return ((ModelCreatableItem)(node)).GetModelClassCalculator();
        }
        
        /// <summary>
        /// Caption derivation differs from the other item classes:
        /// ModelCreatableItemLogic.Get_Caption receives this node.
        /// </summary>
        public string GetCaptionCalculator() {
            return DevExpress.ExpressApp.SystemModule.ModelCreatableItemLogic.Get_Caption(this);
        }
        
        public static object GetStaticCaptionCalculator(ModelNode node) {
            return ((ModelCreatableItem)(node)).GetCaptionCalculator();
        }
        
        /// <summary>
        /// The image name also comes from ModelCreatableItemLogic.
        /// </summary>
        public string GetImageNameCalculator() {
            return DevExpress.ExpressApp.SystemModule.ModelCreatableItemLogic.Get_ImageName(this);
        }
        
        public static object GetStaticImageNameCalculator(ModelNode node) {
            return ((ModelCreatableItem)(node)).GetImageNameCalculator();
        }

#region Default XAF Members Implementation
        /// <summary>
        /// The getter reads the stored ModelClass value, but the setter does not call SetValue.
        /// Assignment goes through ModelCreatableItemLogic.Set_ModelClass, so whatever that logic
        /// writes decides what later reads return.
        /// </summary>
        [Category("Data")]
        public IModelClass ModelClass {
            get {
                return this.GetValue<IModelClass>("ModelClass");
            }
            set {
                DevExpress.ExpressApp.SystemModule.ModelCreatableItemLogic.Set_ModelClass(this, value);
            }
        }
        /// <summary>
        /// ClassName is stored under its own key; nothing in this class keeps it in step with
        /// ModelClass.
        /// </summary>
        public string ClassName
{
            get
            {
                return this.GetValue<string>("ClassName");
            }
            set
            {
                this.SetValue("ClassName", value);
            }
        }
        [Localizable(true)]
        public string Caption {
            get {
                return this.GetValue<string>("Caption");
            }
            set {
                this.SetValue("Caption", value);
            }
        }
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.Expr" +
            "ess.ExpressApp.Win.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d175" +
            "4d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, P" +
            "ublicKeyToken=b03f5f7f11d50a3a")]
        [Category("Appearance")]
        public string ImageName {
            get {
                return this.GetValue<string>("ImageName");
            }
            set {
                this.SetValue("ImageName", value);
            }
        }
        public string Shortcut {
            get {
                return this.GetValue<string>("Shortcut");
            }
            set {
                this.SetValue("Shortcut", value);
            }
        }
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0." +
            "0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.D" +
            "rawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [Localizable(true)]
        [DefaultValue("")]
        public string ToolTip {
            get {
                return this.GetValue<string>("ToolTip");
            }
            set {
                this.SetValue("ToolTip", value);
            }
        }
        /// <summary>
        /// Forwards to ModelNode.Id like the other item classes.
        /// </summary>
        string IModelBaseChoiceActionItem.Id
{
            get
            {
                return base.Id;
            }
            set
            {
                base.Id = value;
            }
        }
#endregion
    }
    
    /// <summary>
    /// Filter item for a list view. It pairs a criteria string and a description with the shared
    /// caption, image, shortcut and tooltip settings, and derives a target type.
    /// </summary>
    public class ModelListViewFilterItem : ModelNode, IModelListViewFilterItem, IModelBaseChoiceActionItem, IModelToolTip {
        
        public ModelListViewFilterItem(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        
        public static ModelNode ModelListViewFilterItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelListViewFilterItem(nodeInfo, nodeId);
        }
        
        /// <summary>
        /// The target type is a System.Type derived by ModelListViewFilterItemLogic.Get_TargetType.
        /// </summary>
        public Type GetTargetTypeCalculator() {
            return DevExpress.ExpressApp.SystemModule.ModelListViewFilterItemLogic.Get_TargetType(this);
        }
        
        /// <summary>
        /// Boxes the Type result to object; a node of another class throws at the cast.
        /// </summary>
        public static object GetStaticTargetTypeCalculator(ModelNode node) {
            return ((ModelListViewFilterItem)(node)).GetTargetTypeCalculator();
        }
        
        public string GetCaptionCalculator() {
            return DevExpress.ExpressApp.SystemModule.ModelNavigationItemDomainLogic.Get_Caption(this);
        }
        
        public static object GetStaticCaptionCalculator(ModelNode node) {
            return ((ModelListViewFilterItem)(node)).GetCaptionCalculator();
        }
        
        public string GetImageNameCalculator() {
            return DevExpress.ExpressApp.SystemModule.ModelNavigationItemDomainLogic.Get_ImageName(this);
        }
        
        public static object GetStaticImageNameCalculator(ModelNode node) {
            return ((ModelListViewFilterItem)(node)).GetImageNameCalculator();
        }

#region Default XAF Members Implementation
        
        /// <summary>
        /// TargetType has no setter and no category attribute, so a property grid lists it under
        /// its default category.
        /// </summary>
        public Type TargetType {
            get {
                return this.GetValue<Type>("TargetType");
            }
        }
        /// <summary>
        /// Criteria is kept as raw text, and nothing in this class parses or checks it. The
        /// CriteriaModelEditorControl named by string only changes how the value is edited.
        /// </summary>
        [Category("Behavior")]
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpre" +
            "ss.ExpressApp.Win.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754" +
            "d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, Pu" +
            "blicKeyToken=b03f5f7f11d50a3a")]
        public string Criteria {
            get {
                return this.GetValue<string>("Criteria");
            }
            set {
                this.SetValue("Criteria", value);
            }
        }
        /// <summary>
        /// Description is Localizable like Caption and is stored under its own key.
        /// </summary>
        [Localizable(true)]
        public string Description {
            get {
                return this.GetValue<string>("Description");
            }
            set {
                this.SetValue("Description", value);
            }
        }
        [Localizable(true)]
        public string Caption {
            get {
                return this.GetValue<string>("Caption");
            }
            set {
                this.SetValue("Caption", value);
            }
        }
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.Expr" +
            "ess.ExpressApp.Win.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d175" +
            "4d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, P" +
            "ublicKeyToken=b03f5f7f11d50a3a")]
        [Category("Appearance")]
        public string ImageName {
            get {
                return this.GetValue<string>("ImageName");
            }
            set {
                this.SetValue("ImageName", value);
            }
        }
        public string Shortcut {
            get {
                return this.GetValue<string>("Shortcut");
            }
            set {
                this.SetValue("Shortcut", value);
            }
        }
        [Localizable(true)]
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0." +
            "0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.D" +
            "rawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DefaultValue("")]
        public string ToolTip {
            get {
                return this.GetValue<string>("ToolTip");
            }
            set {
                this.SetValue("ToolTip", value);
            }
        }
        /// <summary>
        /// Same Id forwarding as the other item classes: setting it through the interface renames
        /// the filter node itself.
        /// </summary>
        string IModelBaseChoiceActionItem.Id
{
            get
            {
                return base.Id;
            }
            set
            {
                base.Id = value;
            }
        }
#endregion
    }
    
    /// <summary>
    /// Navigation item node. To the shared item settings it adds child items, a target view and
    /// object key, visibility and quick-access flags, a child display style, a tooltip title and
    /// icon, and a derived item path.
    /// </summary>
    public class ModelNavigationItem : ModelNode, IModelNavigationItem, IModelBaseChoiceActionItem, IModelToolTip, IModelChoiceActionItemChildItemsDisplayStyle, IModelToolTipOptions, IModelNavigationItemPath {
        
        public ModelNavigationItem(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        
        public static ModelNode ModelNavigationItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelNavigationItem(nodeInfo, nodeId);
        }
        
        /// <summary>
        /// The caption and image use ModelNavigationItemDomainLogic, as in the choice and filter
        /// items.
        /// </summary>
        public string GetCaptionCalculator() {
            return DevExpress.ExpressApp.SystemModule.ModelNavigationItemDomainLogic.Get_Caption(this);
        }
        
        public static object GetStaticCaptionCalculator(ModelNode node) {
            return ((ModelNavigationItem)(node)).GetCaptionCalculator();
        }
        
        public string GetImageNameCalculator() {
            return DevExpress.ExpressApp.SystemModule.ModelNavigationItemDomainLogic.Get_ImageName(this);
        }
        
        public static object GetStaticImageNameCalculator(ModelNode node) {
            return ((ModelNavigationItem)(node)).GetImageNameCalculator();
        }
        
        /// <summary>
        /// The display style for child items is derived by
        /// ModelChoiceActionItemChildItemsDisplayStyleDomainLogic, separate from the caption and
        /// image logic.
        /// </summary>
        public DevExpress.ExpressApp.Templates.ActionContainers.ItemsDisplayStyle GetChildItemsDisplayStyleCalculator() {
            return DevExpress.ExpressApp.SystemModule.ModelChoiceActionItemChildItemsDisplayStyleDomainLogic.Get_ChildItemsDisplayStyle(this);
        }
        
        public static object GetStaticChildItemsDisplayStyleCalculator(ModelNode node) {
            return ((ModelNavigationItem)(node)).GetChildItemsDisplayStyleCalculator();
        }
        
        /// <summary>
        /// The item path comes from ModelNavigationItemPathDomainLogic in the Security namespace,
        /// the only calculator in this namespace drawn from there.
        /// </summary>
        public string GetItemPathCalculator() {
            return DevExpress.ExpressApp.Security.ModelNavigationItemPathDomainLogic.Get_ItemPath(this);
        }
        
        /// <summary>
        /// Boxes the path string; a node of another class throws at the cast.
        /// </summary>
        public static object GetStaticItemPathCalculator(ModelNode node) {
            return ((ModelNavigationItem)(node)).GetItemPathCalculator();
        }

#region Default XAF Members Implementation
        
        /// <summary>
        /// Child navigation items come from the indexer under Items, typed as the SystemModule
        /// navigation items list, so navigation items can nest into a tree.
        /// </summary>
        public DevExpress.ExpressApp.SystemModule.IModelNavigationItems Items {
            get {
                return ((DevExpress.ExpressApp.SystemModule.IModelNavigationItems)(this["Items"]));
            }
        }
        /// <summary>
        /// ObjectKey is a string stored as given; this class does not check it against View.
        /// </summary>
        [Category("Data")]
        public string ObjectKey {
            get {
                return this.GetValue<string>("ObjectKey");
            }
            set {
                this.SetValue("ObjectKey", value);
            }
        }
        /// <summary>
        /// View holds a reference to another model node typed as IModelView, read and written under
        /// the View key.
        /// </summary>
        [Category("Appearance")]
        public IModelView View {
            get {
                return this.GetValue<IModelView>("View");
            }
            set {
                this.SetValue("View", value);
            }
        }
        /// <summary>
        /// QuickAccessItem has no DefaultValue attribute, unlike Visible, so a property grid has no
        /// default to compare it against.
        /// </summary>
        [Category("Behavior")]
        public bool QuickAccessItem {
            get {
                return this.GetValue<bool>("QuickAccessItem");
            }
            set {
                this.SetValue("QuickAccessItem", value);
            }
        }
        /// <summary>
        /// DefaultValue(true) tells a property grid that a visible item is the unchanged state, so
        /// only false shows as modified.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(true)]
        public bool Visible {
            get {
                return this.GetValue<bool>("Visible");
            }
            set {
                this.SetValue("Visible", value);
            }
        }
        [Localizable(true)]
        public string Caption {
            get {
                return this.GetValue<string>("Caption");
            }
            set {
                this.SetValue("Caption", value);
            }
        }
        [Category("Appearance")]
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.Expr" +
            "ess.ExpressApp.Win.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d175" +
            "4d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, P" +
            "ublicKeyToken=b03f5f7f11d50a3a")]
        public string ImageName {
            get {
                return this.GetValue<string>("ImageName");
            }
            set {
                this.SetValue("ImageName", value);
            }
        }
        public string Shortcut {
            get {
                return this.GetValue<string>("Shortcut");
            }
            set {
                this.SetValue("Shortcut", value);
            }
        }
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0." +
            "0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.D" +
            "rawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [Localizable(true)]
        [DefaultValue("")]
        public string ToolTip {
            get {
                return this.GetValue<string>("ToolTip");
            }
            set {
                this.SetValue("ToolTip", value);
            }
        }
        [Category("Behavior")]
        public DevExpress.ExpressApp.Templates.ActionContainers.ItemsDisplayStyle ChildItemsDisplayStyle {
            get {
                return this.GetValue<DevExpress.ExpressApp.Templates.ActionContainers.ItemsDisplayStyle>("ChildItemsDisplayStyle");
            }
            set {
                this.SetValue("ChildItemsDisplayStyle", value);
            }
        }
        /// <summary>
        /// A property grid treats an empty tooltip title as the default, matching ToolTip.
        /// </summary>
        [Localizable(true)]
        [DefaultValue("")]
        public string ToolTipTitle {
            get {
                return this.GetValue<string>("ToolTipTitle");
            }
            set {
                this.SetValue("ToolTipTitle", value);
            }
        }
        /// <summary>
        /// The icon type defaults to ToolTipIconType.None, the state a property grid treats as
        /// unchanged.
        /// </summary>
        [DefaultValue(DevExpress.Utils.ToolTipIconType.None)]
        public DevExpress.Utils.ToolTipIconType ToolTipIconType {
            get {
                return this.GetValue<DevExpress.Utils.ToolTipIconType>("ToolTipIconType");
            }
            set {
                this.SetValue("ToolTipIconType", value);
            }
        }
        /// <summary>
        /// Read-only and in the Misc category. The getter reads the ItemPath value, while
        /// GetItemPathCalculator derives a path string through the Security logic.
        /// </summary>
        [Category("Misc")]
        public string ItemPath {
            get {
                return this.GetValue<string>("ItemPath");
            }
        }
        /// <summary>
        /// Same Id forwarding as the other item classes, so setting it through the interface
        /// changes the navigation item's own id.
        /// </summary>
        string IModelBaseChoiceActionItem.Id
{
            get
            {
                return base.Id;
            }
            set
            {
                base.Id = value;
            }
        }
#endregion
    }
}
