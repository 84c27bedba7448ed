/*
 * Describes one conditional-appearance rule as a model node, reading and writing each setting by
 * name through the base node's GetValue and SetValue. The instance Get…Calculator methods work out
 * a value from the rule's Attribute object or, for MethodNames, AppearanceItemType, Context and
 * DeclaringType, from ModelAppearanceRuleLogic. Each calculator has a static twin that takes a
 * plain ModelNode and returns object, so it can be called without a typed reference.
 * ModelAppearanceRule_CreateNode is the factory that builds instances from node info and an id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using System.Drawing.Design;
using DevExpress.ExpressApp.Win.Core.ModelEditor;

public class ModelAppearanceRule : ModelNode, IModelAppearanceRule {

    /// <summary>
    /// Source object behind most calculators; while it is null they return null, or 0 for Priority.
    /// </summary>
    public IAppearanceRuleProperties Attribute {
        get { return GetValue<IAppearanceRuleProperties>("Attribute"); }
        set { SetValue<IAppearanceRuleProperties>("Attribute", value); }
    }
    /// <summary>
    /// Read-only: there is no setter, so the value is only read through GetValue under the
    /// "MethodNames" key.
    /// </summary>
    public IEnumerable<string> MethodNames {
        get { return GetValue<IEnumerable<string>>("MethodNames"); }
    }
    /// <summary>
    /// Every key string passed to GetValue and SetValue matches its property name, so renaming a
    /// property also means changing the string literal.
    /// </summary>
    [Category("Data")]
    public string TargetItems {
        get { return GetValue<string>("TargetItems"); }
        set { SetValue<string>("TargetItems", value); }
    }
    [TypeConverter(typeof(AppearanceItemTypeConverter)), Category("Behavior")]
    public string AppearanceItemType {
        get { return GetValue<string>("AppearanceItemType"); }
        set { SetValue<string>("AppearanceItemType", value); }
    }
    [Category("Behavior"), Editor(typeof(CriteriaModelEditorControl), typeof(UITypeEditor))]
    public string Criteria {
        get { return GetValue<string>("Criteria"); }
        set { SetValue<string>("Criteria", value); }
    }
    [Category("Behavior")]
    public string Method {
        get { return GetValue<string>("Method"); }
        set { SetValue<string>("Method", value); }
    }
    [TypeConverter(typeof(AppearanceContextTypeConverter)), Category("Behavior")]
    public string Context {
        get { return GetValue<string>("Context"); }
        set { SetValue<string>("Context", value); }
    }
    /// <summary>
    /// Read-only like MethodNames; its value is stored under "DeclaringType".
    /// </summary>
    public Type DeclaringType {
        get { return GetValue<Type>("DeclaringType"); }
    }
    [Category("Behavior")]
    public int Priority {
        get { return GetValue<int>("Priority"); }
        set { SetValue<int>("Priority", value); }
    }
    [Category("Appearance")]
    public FontStyle? FontStyle {
        get { return GetValue<FontStyle?>("FontStyle"); }
        set { SetValue<FontStyle?>("FontStyle", value); }
    }
    [Category("Appearance")]
    public Color? FontColor {
        get { return GetValue<Color?>("FontColor"); }
        set { SetValue<Color?>("FontColor", value); }
    }
    [Category("Appearance")]
    public Color? BackColor {
        get { return GetValue<Color?>("BackColor"); }
        set { SetValue<Color?>("BackColor", value); }
    }
    [Category("Appearance")]
    public ViewItemVisibility? Visibility {
        get { return GetValue<ViewItemVisibility?>("Visibility"); }
        set { SetValue<ViewItemVisibility?>("Visibility", value); }
    }
    [Category("Appearance")]
    public bool? Enabled {
        get { return GetValue<bool?>("Enabled"); }
        set { SetValue<bool?>("Enabled", value); }
    }

    public ModelAppearanceRule(ModelNodeInfo nodeInfo, string nodeId)
        : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelAppearanceRule_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelAppearanceRule(nodeInfo, nodeId);
    }

    public IEnumerable<string> GetMethodNamesCalculator() {
        return ModelAppearanceRuleLogic.Get_MethodNames(this);
    }
    /// <summary>
    /// The node must be a ModelAppearanceRule, or the cast throws InvalidCastException. Returning
    /// object boxes value results, so the other static calculators return a boxed int or nullable.
    /// </summary>
    public static object GetStaticMethodNamesCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetMethodNamesCalculator();
    }
    /// <summary>
    /// Gives the attribute's TargetItems as it is; a null attribute gives null rather than an empty
    /// string.
    /// </summary>
    public string GetTargetItemsCalculator() {
        if (Attribute == null) {
            return null;
        }
        return Attribute.TargetItems;
    }
    public static object GetStaticTargetItemsCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetTargetItemsCalculator();
    }
    public string GetAppearanceItemTypeCalculator() {
        return ModelAppearanceRuleLogic.Get_AppearanceItemType(this);
    }
    public static object GetStaticAppearanceItemTypeCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetAppearanceItemTypeCalculator();
    }
    public string GetCriteriaCalculator() {
        if (Attribute == null) {
            return null;
        }
        return Attribute.Criteria;
    }
    public static object GetStaticCriteriaCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetCriteriaCalculator();
    }
    public string GetMethodCalculator() {
        if (Attribute == null) {
            return null;
        }
        return Attribute.Method;
    }
    public static object GetStaticMethodCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetMethodCalculator();
    }
    public string GetContextCalculator() {
        return ModelAppearanceRuleLogic.Get_Context(this);
    }
    public static object GetStaticContextCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetContextCalculator();
    }
    public Type GetDeclaringTypeCalculator() {
        return ModelAppearanceRuleLogic.Get_DeclaringType(this);
    }
    public static object GetStaticDeclaringTypeCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetDeclaringTypeCalculator();
    }
    /// <summary>
    /// Attribute is cast to IAppearance to reach Priority. Without an attribute the result is 0.
    /// With an attribute whose Priority is 5, the static form returns a boxed 5.
    /// </summary>
    public int GetPriorityCalculator() {
        if (Attribute == null) {
            return 0;
        }
        return ((IAppearance)Attribute).Priority;
    }
    public static object GetStaticPriorityCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetPriorityCalculator();
    }
    /// <summary>
    /// The nullable result passes through unchanged, so a FontStyle the attribute does not set
    /// stays null instead of becoming Regular.
    /// </summary>
    public FontStyle? GetFontStyleCalculator() {
        if (Attribute == null) {
            return null;
        }
        return ((IAppearance)Attribute).FontStyle;
    }
    public static object GetStaticFontStyleCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetFontStyleCalculator();
    }
    public Color? GetFontColorCalculator() {
        if (Attribute == null) {
            return null;
        }
        return ((IAppearance)Attribute).FontColor;
    }
    public static object GetStaticFontColorCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetFontColorCalculator();
    }
    public Color? GetBackColorCalculator() {
        if (Attribute == null) {
            return null;
        }
        return ((IAppearance)Attribute).BackColor;
    }
    public static object GetStaticBackColorCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetBackColorCalculator();
    }
    public ViewItemVisibility? GetVisibilityCalculator() {
        if (Attribute == null) {
            return null;
        }
        return ((IAppearance)Attribute).Visibility;
    }
    public static object GetStaticVisibilityCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetVisibilityCalculator();
    }
    /// <summary>
    /// Enabled has three states: true, false, or null when neither Attribute nor the attribute
    /// supplies a value.
    /// </summary>
    public bool? GetEnabledCalculator() {
        if (Attribute == null) {
            return null;
        }
        return ((IAppearance)Attribute).Enabled;
    }
    public static object GetStaticEnabledCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetEnabledCalculator();
    }
}
