/*
 * Typed wrappers for DevExpress XAF application-model nodes: controllers, action container
 * mappings, views, registered view items and property editors, model editor window settings, and
 * validation. Each scalar property reads and writes the node's value store through GetValue and
 * SetValue under a string key equal to the property name. Each child-node property fetches a child
 * with the string indexer and casts it to its interface. Each class has a static CreateNode method
 * that builds an instance from a ModelNodeInfo and a node id, giving the model a way to create
 * nodes without calling constructors directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;

/// <summary>
/// A list node for controllers that adds nothing beyond its constructor and factory, so storage,
/// enumeration and lookup all come from ModelNodeList.
/// </summary>
public class ModelControllers : ModelNodeList<IModelController>, IModelControllers {
    public ModelControllers(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// Returns the new node as the base ModelNode, the same signature the other CreateNode methods
    /// in this file use, so they can share one delegate shape.
    /// </summary>
    public static ModelNode ModelControllers_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelControllers(nodeInfo, nodeId);
    }
}
/// <summary>
/// A list of action containers that adds no members; its behaviour comes entirely from
/// ModelNodeList.
/// </summary>
public class ModelActionToContainerMapping : ModelNodeList<IModelActionContainer>, IModelActionToContainerMapping {
    public ModelActionToContainerMapping(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelActionToContainerMapping_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelActionToContainerMapping(nodeInfo, nodeId);
    }
}
/// <summary>
/// Besides the framework's views list interface, this node implements
/// ZalroTor.Module.IModelDefaultShowDetailView, which is where DefaultShowDetailViewFromListView
/// belongs.
/// </summary>
public class ModelViews : ModelNodeList<IModelView>, IModelViews, ZalroTor.Module.IModelDefaultShowDetailView {
    public ModelViews(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// Has no setter, so the value can only come from the node's value store, for example a value
    /// computed by GetListEditorsTypeCalculator below.
    /// </summary>
    public System.Collections.Generic.IEnumerable<System.Type> ListEditorsType {
        get { return this.GetValue<System.Collections.Generic.IEnumerable<System.Type>>("ListEditorsType"); }
    }
    /// <summary>
    /// The converter named by its assembly-qualified string lets the model edit this Type-valued
    /// setting as text and convert it back to a Type.
    /// </summary>
    [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverterBase, DevExpress.ExpressApp.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a"), Category("Appearance")]
    public System.Type DefaultListEditor {
        get { return this.GetValue<System.Type>("DefaultListEditor"); }
        set { this.SetValue("DefaultListEditor", value); }
    }
    /// <summary>
    /// The attribute declares true as the default, so this flag is on unless the model sets it to
    /// false.
    /// </summary>
    [DefaultValue(true)]
    public bool DefaultShowDetailViewFromListView {
        get { return this.GetValue<bool>("DefaultShowDetailViewFromListView"); }
        set { this.SetValue("DefaultShowDetailViewFromListView", value); }
    }
    /// <summary>
    /// Delegates to the framework's view domain logic with this node as its IModelViews, so
    /// lookups follow the framework's own rules instead of a local search of the list.
    /// </summary>
    public IModelDetailView GetDefaultDetailView<T>() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelViewsDomainLogic.GetDefaultDetailView<T>(this);
    }
    /// <summary>
    /// Same delegation as GetDefaultDetailView, but it resolves the default list view for T.
    /// </summary>
    public IModelListView GetDefaultListView<T>() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelViewsDomainLogic.GetDefaultListView<T>(this);
    }
    public static ModelNode ModelViews_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelViews(nodeInfo, nodeId);
    }
    /// <summary>
    /// Computes the editor types by handing this node to the framework's editor-type domain logic;
    /// the result is not stored here.
    /// </summary>
    public System.Collections.Generic.IEnumerable<System.Type> GetListEditorsTypeCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelModelViewsEditorTypeLogic.Get_ListEditorsType(this);
    }
    /// <summary>
    /// Takes a plain ModelNode so it fits a static, node-based delegate; the cast throws
    /// InvalidCastException if the node is not a ModelViews.
    /// </summary>
    public static object GetStaticListEditorsTypeCalculator(ModelNode node) {
        return ((ModelViews)node).GetListEditorsTypeCalculator();
    }
}
/// <summary>
/// A list of registered view items that also exposes the registered property editors as a named
/// child node.
/// </summary>
public class ModelRegisteredViewItems : ModelNodeList<IModelRegisteredViewItem>, IModelRegisteredViewItems {
    public ModelRegisteredViewItems(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// The explicit cast throws if the child stored under "PropertyEditors" does not implement
    /// IModelRegisteredPropertyEditors.
    /// </summary>
    public DevExpress.ExpressApp.Editors.IModelRegisteredPropertyEditors PropertyEditors {
        get { return ((DevExpress.ExpressApp.Editors.IModelRegisteredPropertyEditors)(this["PropertyEditors"])); }
    }
    public static ModelNode ModelRegisteredViewItems_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelRegisteredViewItems(nodeInfo, nodeId);
    }
}
public class ModelRegisteredPropertyEditors : ModelNodeList<IModelRegisteredPropertyEditor>, IModelRegisteredPropertyEditors {
    public ModelRegisteredPropertyEditors(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// Holds the editor type used for protected content; it is edited through the same
    /// string-to-Type converter as the other Type settings here.
    /// </summary>
    [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverterBase, DevExpress.ExpressApp.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a"), Category("Appearance")]
    public System.Type ProtectedContentPropertyEditor {
        get { return this.GetValue<System.Type>("ProtectedContentPropertyEditor"); }
        set { this.SetValue("ProtectedContentPropertyEditor", value); }
    }
    /// <summary>
    /// Has no setter; the list is read from the value store under its own key and is kept apart
    /// from RegisteredTypes.
    /// </summary>
    public System.Collections.Generic.List<System.Type> ProtectedContentRegisteredTypes {
        get { return this.GetValue<System.Collections.Generic.List<System.Type>>("ProtectedContentRegisteredTypes"); }
    }
    /// <summary>
    /// Name, DefaultItemType and RegisteredTypes use the same keys as on ModelRegisteredViewItem,
    /// so both node types expose these settings under identical attribute names.
    /// </summary>
    [Category("Data")]
    public string Name {
        get { return this.GetValue<string>("Name"); }
        set { this.SetValue("Name", value); }
    }
    [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverterBase, DevExpress.ExpressApp.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a"), Category("Appearance")]
    public System.Type DefaultItemType {
        get { return this.GetValue<System.Type>("DefaultItemType"); }
        set { this.SetValue("DefaultItemType", value); }
    }
    public System.Collections.Generic.List<System.Type> RegisteredTypes {
        get { return this.GetValue<System.Collections.Generic.List<System.Type>>("RegisteredTypes"); }
    }
    public static ModelNode ModelRegisteredPropertyEditors_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelRegisteredPropertyEditors(nodeInfo, nodeId);
    }
}
/// <summary>
/// A single registered view item node with a name, a default item type and a list of registered
/// types.
/// </summary>
public class ModelRegisteredViewItem : ModelNode, IModelRegisteredViewItem {
    public ModelRegisteredViewItem(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    [Category("Data")]
    public string Name {
        get { return this.GetValue<string>("Name"); }
        set { this.SetValue("Name", value); }
    }
    [Category("Appearance"), TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverterBase, DevExpress.ExpressApp.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    public System.Type DefaultItemType {
        get { return this.GetValue<System.Type>("DefaultItemType"); }
        set { this.SetValue("DefaultItemType", value); }
    }
    /// <summary>
    /// Read-only like the other type lists in this file; only GetValue supplies it.
    /// </summary>
    public System.Collections.Generic.List<System.Type> RegisteredTypes {
        get { return this.GetValue<System.Collections.Generic.List<System.Type>>("RegisteredTypes"); }
    }
    public static ModelNode ModelRegisteredViewItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelRegisteredViewItem(nodeInfo, nodeId);
    }
}
/// <summary>
/// A single property-editor registration that pairs a property type with an editor type and carries
/// default display and edit-mask formats.
/// </summary>
public class ModelRegisteredPropertyEditor : ModelNode, IModelRegisteredPropertyEditor {
    public ModelRegisteredPropertyEditor(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// Stored as a string, unlike EditorType, which is a System.Type, so any comparison with real
    /// types has to go through the string form.
    /// </summary>
    [Category("Data")]
    public string PropertyType {
        get { return this.GetValue<string>("PropertyType"); }
        set { this.SetValue("PropertyType", value); }
    }
    [Category("Appearance"), TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverterBase, DevExpress.ExpressApp.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    public System.Type EditorType {
        get { return this.GetValue<System.Type>("EditorType"); }
        set { this.SetValue("EditorType", value); }
    }
    public System.Collections.Generic.List<System.Type> RegisteredTypes {
        get { return this.GetValue<System.Collections.Generic.List<System.Type>>("RegisteredTypes"); }
    }
    /// <summary>
    /// Localizable marks the format string as text that can differ per language in the model.
    /// </summary>
    [Category("Format"), Localizable(true)]
    public string DefaultDisplayFormat {
        get { return this.GetValue<string>("DefaultDisplayFormat"); }
        set { this.SetValue("DefaultDisplayFormat", value); }
    }
    /// <summary>
    /// The Editor attribute names, by assembly-qualified string, a Windows mask editor control
    /// derived from UITypeEditor for editing this value.
    /// </summary>
    [Category("Format"), Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.MaskModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"), Localizable(true)]
    public string DefaultEditMask {
        get { return this.GetValue<string>("DefaultEditMask"); }
        set { this.SetValue("DefaultEditMask", value); }
    }
    /// <summary>
    /// The mask type says how DefaultEditMask is read, so the two values must be changed together.
    /// </summary>
    [Category("Format")]
    public DevExpress.ExpressApp.Editors.EditMaskType DefaultEditMaskType {
        get { return this.GetValue<DevExpress.ExpressApp.Editors.EditMaskType>("DefaultEditMaskType"); }
        set { this.SetValue("DefaultEditMaskType", value); }
    }
    public static ModelNode ModelRegisteredPropertyEditor_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelRegisteredPropertyEditor(nodeInfo, nodeId);
    }
}
/// <summary>
/// Settings for the model editor window, made of four child nodes and window placement values.
/// </summary>
public class ModelModelEditorSettings : ModelNode, DevExpress.ExpressApp.Win.SystemModule.IModelModelEditorSettings {
    public ModelModelEditorSettings(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// Each child accessor below casts the indexer result and throws if the child has another type.
    /// </summary>
    public DevExpress.ExpressApp.Win.SystemModule.IModelEditorControlSettings ModelEditorControl {
        get { return ((DevExpress.ExpressApp.Win.SystemModule.IModelEditorControlSettings)(this["ModelEditorControl"])); }
    }
    public DevExpress.ExpressApp.Win.SystemModule.IModelSearchControlSettings SearchControl {
        get { return ((DevExpress.ExpressApp.Win.SystemModule.IModelSearchControlSettings)(this["SearchControl"])); }
    }
    public DevExpress.ExpressApp.Win.SystemModule.IModelSearchControllerSettings SearchController {
        get { return ((DevExpress.ExpressApp.Win.SystemModule.IModelSearchControllerSettings)(this["SearchController"])); }
    }
    public DevExpress.ExpressApp.Win.SystemModule.IModelMRUEditSettings MRUEdit {
        get { return ((DevExpress.ExpressApp.Win.SystemModule.IModelMRUEditSettings)(this["MRUEdit"])); }
    }
    /// <summary>
    /// State and MaximizedOnScreen are kept as strings, so any enum or boolean meaning is up to the
    /// code that reads them.
    /// </summary>
    public string State {
        get { return this.GetValue<string>("State"); }
        set { this.SetValue("State", value); }
    }
    public string MaximizedOnScreen {
        get { return this.GetValue<string>("MaximizedOnScreen"); }
        set { this.SetValue("MaximizedOnScreen", value); }
    }
    /// <summary>
    /// Position and size are strings rather than numbers, so readers must parse them and handle
    /// values that are not numbers.
    /// </summary>
    public string X {
        get { return this.GetValue<string>("X"); }
        set { this.SetValue("X", value); }
    }
    public string Y {
        get { return this.GetValue<string>("Y"); }
        set { this.SetValue("Y", value); }
    }
    public string Width {
        get { return this.GetValue<string>("Width"); }
        set { this.SetValue("Width", value); }
    }
    public string Height {
        get { return this.GetValue<string>("Height"); }
        set { this.SetValue("Height", value); }
    }
    public static ModelNode ModelModelEditorSettings_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelModelEditorSettings(nodeInfo, nodeId);
    }
}
/// <summary>
/// Layout and focus state of the model editor control, with every value stored as a string.
/// </summary>
public class ModelEditorControlSettings : ModelNode, DevExpress.ExpressApp.Win.SystemModule.IModelEditorControlSettings {
    public ModelEditorControlSettings(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// Both splitter positions are strings, so they are parsed wherever they are applied.
    /// </summary>
    public string SplitterPosition {
        get { return this.GetValue<string>("SplitterPosition"); }
        set { this.SetValue("SplitterPosition", value); }
    }
    public string PropertySplitterPosition {
        get { return this.GetValue<string>("PropertySplitterPosition"); }
        set { this.SetValue("PropertySplitterPosition", value); }
    }
    public string SearchControlVisible {
        get { return this.GetValue<string>("SearchControlVisible"); }
        set { this.SetValue("SearchControlVisible", value); }
    }
    public string FocusedObject {
        get { return this.GetValue<string>("FocusedObject"); }
        set { this.SetValue("FocusedObject", value); }
    }
    public string CurrentAspect {
        get { return this.GetValue<string>("CurrentAspect"); }
        set { this.SetValue("CurrentAspect", value); }
    }
    public string GroupSettings {
        get { return this.GetValue<string>("GroupSettings"); }
        set { this.SetValue("GroupSettings", value); }
    }
    public static ModelNode ModelEditorControlSettings_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelEditorControlSettings(nodeInfo, nodeId);
    }
}
/// <summary>
/// Search panel layout for the model editor: a splitter position and schema visibility, both stored
/// as strings.
/// </summary>
public class ModelSearchControlSettings : ModelNode, DevExpress.ExpressApp.Win.SystemModule.IModelSearchControlSettings {
    public ModelSearchControlSettings(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public string SearchSplitterPosition {
        get { return this.GetValue<string>("SearchSplitterPosition"); }
        set { this.SetValue("SearchSplitterPosition", value); }
    }
    public string SchemaVisible {
        get { return this.GetValue<string>("SchemaVisible"); }
        set { this.SetValue("SchemaVisible", value); }
    }
    public static ModelNode ModelSearchControlSettings_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelSearchControlSettings(nodeInfo, nodeId);
    }
}
/// <summary>
/// Stores the selected nodes as one string, so its format is defined by whoever reads and writes
/// it.
/// </summary>
public class ModelSearchControllerSettings : ModelNode, DevExpress.ExpressApp.Win.SystemModule.IModelSearchControllerSettings {
    public ModelSearchControllerSettings(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public string SelectedNodes {
        get { return this.GetValue<string>("SelectedNodes"); }
        set { this.SetValue("SelectedNodes", value); }
    }
    public static ModelNode ModelSearchControllerSettings_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelSearchControllerSettings(nodeInfo, nodeId);
    }
}
/// <summary>
/// Most-recently-used entries for an MRU edit control, held as one string.
/// </summary>
public class ModelMRUEditSettings : ModelNode, DevExpress.ExpressApp.Win.SystemModule.IModelMRUEditSettings {
    public ModelMRUEditSettings(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// All items share one string value; splitting and joining are left to the caller.
    /// </summary>
    public string Items {
        get { return this.GetValue<string>("Items"); }
        set { this.SetValue("Items", value); }
    }
    public static ModelNode ModelMRUEditSettings_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelMRUEditSettings(nodeInfo, nodeId);
    }
}
/// <summary>
/// The root of the validation settings, giving typed access to the rules, contexts and error
/// message templates as child nodes.
/// </summary>
public class ModelValidation : ModelNode, DevExpress.ExpressApp.Validation.IModelValidation {
    public ModelValidation(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public DevExpress.ExpressApp.Validation.IModelValidationRules Rules {
        get { return ((DevExpress.ExpressApp.Validation.IModelValidationRules)(this["Rules"])); }
    }
    public DevExpress.ExpressApp.Validation.IModelValidationContexts Contexts {
        get { return ((DevExpress.ExpressApp.Validation.IModelValidationContexts)(this["Contexts"])); }
    }
    /// <summary>
    /// The templates interface comes from DevExpress.Persistent.Validation, not
    /// DevExpress.ExpressApp.Validation like the other two children, and its cast throws if the
    /// child's type does not match.
    /// </summary>
    public DevExpress.Persistent.Validation.IModelValidationDefaultErrorMessageTemplates ErrorMessageTemplates {
        get { return ((DevExpress.Persistent.Validation.IModelValidationDefaultErrorMessageTemplates)(this["ErrorMessageTemplates"])); }
    }
    public static ModelNode ModelValidation_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelValidation(nodeInfo, nodeId);
    }
}
/// <summary>
/// A list of validation rules of IModelRuleBase that adds nothing beyond construction; its
/// behaviour comes from ModelNodeList.
/// </summary>
public class ModelValidationRules : ModelNodeList<DevExpress.ExpressApp.Validation.IModelRuleBase>, DevExpress.ExpressApp.Validation.IModelValidationRules {
    public ModelValidationRules(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// A factory with the same shape as the others, returning the rules list as a ModelNode.
    /// </summary>
    public static ModelNode ModelValidationRules_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelValidationRules(nodeInfo, nodeId);
    }
}
