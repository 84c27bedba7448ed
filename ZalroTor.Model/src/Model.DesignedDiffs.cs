/*
 * Defines a model node for a range validation rule that keeps its settings as named values on the
 * node rather than in fields. These settings are the minimum and maximum values or expressions,
 * the target property and collection, the criteria and the message templates. Each property reads
 * and writes its value through GetValue and SetValue under a key string equal to its own name. The
 * calculator methods fetch fallback message templates from the shared RuleRange templates node
 * under the model root. Their static twins take any ModelNode and forward to them. Several setters
 * run library BeforeSet checks before storing the value.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Security.Strategy;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.Validation.ResultsLocation;
using DevExpress.Persistent.Validation;


/// <summary>
/// Implements the range, collection-aggregate, property-value, collection-property and base rule
/// property interfaces over a single node. Apart from Id, every property is backed by the node's
/// own value storage, so the object holds no fields of its own.
/// </summary>
public class ModelRuleRange : DevExpress.ExpressApp.Model.Core.ModelNode, IModelRuleRange, DevExpress.ExpressApp.Validation.IModelRuleBase, DevExpress.Persistent.Validation.IRuleRangeProperties, DevExpress.Persistent.Validation.IRuleSupportsCollectionAggregatesProperties, DevExpress.Persistent.Validation.IRulePropertyValueProperties, DevExpress.Persistent.Validation.IRuleCollectionPropertyProperties, DevExpress.Persistent.Validation.IRuleBaseProperties, DevExpress.ExpressApp.Model.IModelNode {
    
    /// <summary>
    /// Only forwards the node info and id to the base node, because all state is kept by the base
    /// value storage.
    /// </summary>
    public ModelRuleRange(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId)
            : 
            base(nodeInfo, nodeId) {
    }
    
    /// <summary>
    /// Returns the new node typed as the base ModelNode, so it fits a factory that takes
    /// (ModelNodeInfo, string) and returns ModelNode.
    /// </summary>
    public static DevExpress.ExpressApp.Model.Core.ModelNode ModelRuleRange_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelRuleRange(nodeInfo, nodeId);
    }
    
    /// <summary>
    /// Walks from Root, cast to IModelApplicationValidation, to Validation.ErrorMessageTemplates,
    /// then casts that to the extender interface and reads its RuleRange node. Both casts are
    /// direct, so a root or template node lacking those interfaces throws InvalidCastException
    /// instead of returning null. Every ModelRuleRange under the same root reads the same template
    /// node.
    /// </summary>
    public string GetMessageTemplateMustBeInRangeCalculator() {
        return ((DevExpress.ExpressApp.Validation.IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleRange.MessageTemplateMustBeInRange;
    }
    
    /// <summary>
    /// Casts the node straight to ModelRuleRange, so passing any other node type throws
    /// InvalidCastException. The string result is returned as object.
    /// </summary>
    public static object GetStaticMessageTemplateMustBeInRangeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRuleRange)(node)).GetMessageTemplateMustBeInRangeCalculator();
    }
    
    /// <summary>
    /// Uses the same Root-to-RuleRange path as the must-be-in-range lookup, reading the
    /// collection-criteria template instead.
    /// </summary>
    public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
        return ((DevExpress.ExpressApp.Validation.IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleRange.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
    }
    
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRuleRange)(node)).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
    }
    
    /// <summary>
    /// Reads the collection suffix template from the shared RuleRange templates node, with the same
    /// cast requirements as the other template lookups.
    /// </summary>
    public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
        return ((DevExpress.ExpressApp.Validation.IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleRange.MessageTemplateCollectionValidationMessageSuffix;
    }
    
    public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRuleRange)(node)).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
    }
    
    /// <summary>
    /// Unlike the template lookups, the name comes from RuleBasePropertiesLogic.Get_Name applied to
    /// this node, not from the root's template collection.
    /// </summary>
    public string GetNameCalculator() {
        return DevExpress.ExpressApp.Validation.RuleBasePropertiesLogic.Get_Name(this);
    }
    
    public static object GetStaticNameCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRuleRange)(node)).GetNameCalculator();
    }
    
    /// <summary>
    /// Reads the skip-null-or-empty template from the shared RuleRange templates node under the
    /// root.
    /// </summary>
    public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
        return ((DevExpress.ExpressApp.Validation.IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleRange.MessageTemplateSkipNullOrEmptyValues;
    }
    
    public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRuleRange)(node)).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
    }
    
    /// <summary>
    /// Reads the target-criteria template from the shared RuleRange templates node under the root.
    /// </summary>
    public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
        return ((DevExpress.ExpressApp.Validation.IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleRange.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
    }
    
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRuleRange)(node)).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
    }
    
    /// <summary>
    /// Typed as object so that any comparable value can be stored. StringConverter lets a property
    /// grid edit it as text.
    /// </summary>
    [System.ComponentModel.TypeConverterAttribute("System.ComponentModel.StringConverter, System, Version=4.0.0.0, Culture=neutral, Pub" +
        "licKeyToken=b77a5c561934e089")]
    [System.ComponentModel.Category("Data")]
    public object MinimumValue {
        get {
            // The key string must stay identical in the getter and the setter, or a value that has
            // been set will not be read back.
            return this.GetValue<object>("MinimumValue");
        }
        set {
            this.SetValue<object>("MinimumValue", value);
        }
    }
    
    [System.ComponentModel.Category("Data")]
    public string MinimumValueExpression {
        get {
            return this.GetValue<string>("MinimumValueExpression");
        }
        set {
            // BeforeSet runs before SetValue, so an exception thrown there leaves the stored
            // expression unchanged.
            DevExpress.ExpressApp.Validation.RuleRangePropertiesLogic.BeforeSet_MinimumValueExpression(this, value);
            this.SetValue<string>("MinimumValueExpression", value);
        }
    }
    
    /// <summary>
    /// Mirrors MinimumValue: an untyped bound, edited as text through StringConverter.
    /// </summary>
    [System.ComponentModel.TypeConverterAttribute("System.ComponentModel.StringConverter, System, Version=4.0.0.0, Culture=neutral, Pub" +
        "licKeyToken=b77a5c561934e089")]
    [System.ComponentModel.Category("Data")]
    public object MaximumValue {
        get {
            return this.GetValue<object>("MaximumValue");
        }
        set {
            this.SetValue<object>("MaximumValue", value);
        }
    }
    
    [System.ComponentModel.Category("Data")]
    public string MaximumValueExpression {
        get {
            return this.GetValue<string>("MaximumValueExpression");
        }
        set {
            // Same ordering as the minimum expression: the library check runs first, and the value
            // is stored only if it returns normally.
            DevExpress.ExpressApp.Validation.RuleRangePropertiesLogic.BeforeSet_MaximumValueExpression(this, value);
            this.SetValue<string>("MaximumValueExpression", value);
        }
    }
    
    /// <summary>
    /// The default text uses the {TargetPropertyName}, {MinimumValue} and {MaximumValue}
    /// placeholders, and it states that both boundaries are inclusive.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute("\"{TargetPropertyName}\" must be within the \"{MinimumValue}\" and \"{MaximumValue}\" range" +
        ", boundaries are included.")]
    [System.ComponentModel.Localizable(true)]
    [System.ComponentModel.Category("Format")]
    public string MessageTemplateMustBeInRange {
        get {
            return this.GetValue<string>("MessageTemplateMustBeInRange");
        }
        set {
            this.SetValue<string>("MessageTemplateMustBeInRange", value);
        }
    }
    
    /// <summary>
    /// Nullable, so null is a distinct state meaning that no aggregate is set, separate from every
    /// Aggregate member.
    /// </summary>
    [System.ComponentModel.Category("Behavior")]
    public Aggregate? TargetCollectionAggregate {
        get {
            return this.GetValue<Aggregate?>("TargetCollectionAggregate");
        }
        set {
            this.SetValue<Aggregate?>("TargetCollectionAggregate", value);
        }
    }
    
    [System.ComponentModel.Category("Data")]
    public string TargetPropertyName {
        get {
            return this.GetValue<string>("TargetPropertyName");
        }
        set {
            // TargetPropertyName passes through RulePropertyValuePropertiesLogic before it is
            // stored. Other Data properties such as MinimumValue have no such hook.
            DevExpress.ExpressApp.Validation.RulePropertyValuePropertiesLogic.BeforeSet_TargetPropertyName(this, value);
            this.SetValue<string>("TargetPropertyName", value);
        }
    }
    
    /// <summary>
    /// StringToTypeConverter lets the owner type be entered as text. No BeforeSet hook runs here,
    /// unlike TargetCollectionPropertyName.
    /// </summary>
    [System.ComponentModel.TypeConverterAttribute("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v17.2, V" +
        "ersion=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    [System.ComponentModel.Category("Data")]
    public System.Type TargetCollectionOwnerType {
        get {
            return this.GetValue<System.Type>("TargetCollectionOwnerType");
        }
        set {
            this.SetValue<System.Type>("TargetCollectionOwnerType", value);
        }
    }
    
    [System.ComponentModel.Category("Data")]
    public string TargetCollectionPropertyName {
        get {
            return this.GetValue<string>("TargetCollectionPropertyName");
        }
        set {
            // The collection property name goes through RuleCollectionPropertyPropertiesLogic
            // before it is stored, so a throwing check leaves the old name in place.
            DevExpress.ExpressApp.Validation.RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value);
            this.SetValue<string>("TargetCollectionPropertyName", value);
        }
    }
    
    /// <summary>
    /// The placeholders {Id}, {TargetCollectionOwnerType} and {TargetCollectionPropertyName} name
    /// other properties of this rule.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute("The \"{Id}\" rule was not checked because the target is not an element of the \"{Targe" +
        "tCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
    [System.ComponentModel.Localizable(true)]
    [System.ComponentModel.Category("Format")]
    public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
        get {
            return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
        }
        set {
            this.SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
        }
    }
    
    /// <summary>
    /// The default suffix text reuses the same two collection placeholders as the
    /// collection-criteria template.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection e" +
        "lements).")]
    [System.ComponentModel.Localizable(true)]
    [System.ComponentModel.Category("Format")]
    public string MessageTemplateCollectionValidationMessageSuffix {
        get {
            return this.GetValue<string>("MessageTemplateCollectionValidationMessageSuffix");
        }
        set {
            this.SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value);
        }
    }
    
    /// <summary>
    /// Name is marked Localizable but has no DefaultValueAttribute.
    /// </summary>
    [System.ComponentModel.Localizable(true)]
    public string Name {
        get {
            return this.GetValue<string>("Name");
        }
        set {
            this.SetValue<string>("Name", value);
        }
    }
    
    /// <summary>
    /// CustomMessageTemplate is a plain stored string with no calculator method in this class.
    /// </summary>
    [System.ComponentModel.Localizable(true)]
    [System.ComponentModel.Category("Format")]
    public string CustomMessageTemplate {
        get {
            return this.GetValue<string>("CustomMessageTemplate");
        }
        set {
            this.SetValue<string>("CustomMessageTemplate", value);
        }
    }
    
    /// <summary>
    /// RefreshProperties.All tells a property grid to re-query every property after TargetType
    /// changes. The setter runs RuleBasePropertiesLogic.BeforeSet_TargetType before storing the
    /// type.
    /// </summary>
    [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All)]
    [System.ComponentModel.TypeConverterAttribute("DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter, DevExpress.Persi" +
        "stent.Base.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d70" +
        "0e49a")]
    [System.ComponentModel.Category("Data")]
    public System.Type TargetType {
        get {
            return this.GetValue<System.Type>("TargetType");
        }
        set {
            DevExpress.ExpressApp.Validation.RuleBasePropertiesLogic.BeforeSet_TargetType(this, value);
            this.SetValue<System.Type>("TargetType", value);
        }
    }
    
    /// <summary>
    /// ValidationResultType.Error is declared as the default severity.
    /// </summary>
    [System.ComponentModel.Category("Behavior")]
    [System.ComponentModel.DefaultValueAttribute(DevExpress.Persistent.Validation.ValidationResultType.Error)]
    public DevExpress.Persistent.Validation.ValidationResultType ResultType {
        get {
            return this.GetValue<DevExpress.Persistent.Validation.ValidationResultType>("ResultType");
        }
        set {
            this.SetValue<DevExpress.Persistent.Validation.ValidationResultType>("ResultType", value);
        }
    }
    
    /// <summary>
    /// The contexts are held as a single string, and DefaultValidationContextsConverter supplies
    /// the values offered when it is edited.
    /// </summary>
    [System.ComponentModel.TypeConverterAttribute("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.Pers" +
        "istent.Base.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d7" +
        "00e49a")]
    [System.ComponentModel.Category("Behavior")]
    public string TargetContextIDs {
        get {
            return this.GetValue<string>("TargetContextIDs");
        }
        set {
            this.SetValue<string>("TargetContextIDs", value);
        }
    }
    
    /// <summary>
    /// Declared default is false.
    /// </summary>
    [System.ComponentModel.Category("Behavior")]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool InvertResult {
        get {
            return this.GetValue<bool>("InvertResult");
        }
        set {
            this.SetValue<bool>("InvertResult", value);
        }
    }
    
    /// <summary>
    /// Declared default is true, which pairs with MessageTemplateSkipNullOrEmptyValues.
    /// </summary>
    [System.ComponentModel.Category("Behavior")]
    [System.ComponentModel.DefaultValueAttribute(true)]
    public bool SkipNullOrEmptyValues {
        get {
            return this.GetValue<bool>("SkipNullOrEmptyValues");
        }
        set {
            this.SetValue<bool>("SkipNullOrEmptyValues", value);
        }
    }
    
    /// <summary>
    /// The default text uses the {Id} placeholder.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
    [System.ComponentModel.Localizable(true)]
    [System.ComponentModel.Category("Format")]
    public string MessageTemplateSkipNullOrEmptyValues {
        get {
            return this.GetValue<string>("MessageTemplateSkipNullOrEmptyValues");
        }
        set {
            this.SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value);
        }
    }
    
    /// <summary>
    /// The default text uses the {Id} placeholder.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute("The \"{Id}\" rule was not checked because the target object does not satisfy rule\'s tar" +
        "get criteria.")]
    [System.ComponentModel.Localizable(true)]
    [System.ComponentModel.Category("Format")]
    public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
        get {
            return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria");
        }
        set {
            this.SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value);
        }
    }
    
    /// <summary>
    /// The criteria are kept as a string, and the criteria editor control named in EditorAttribute
    /// is used to edit them.
    /// </summary>
    [System.ComponentModel.EditorAttribute("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp" +
        ".Win.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Versio" +
        "n=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [System.ComponentModel.Category("Behavior")]
    public string TargetCriteria {
        get {
            return this.GetValue<string>("TargetCriteria");
        }
        set {
            this.SetValue<string>("TargetCriteria", value);
        }
    }
    
    /// <summary>
    /// Explicit implementation that forwards to base.Id, so the interface and the node share one
    /// identifier instead of keeping a separate copy. It is reachable only through an
    /// IRuleBaseProperties reference.
    /// </summary>
    string DevExpress.Persistent.Validation.IRuleBaseProperties.Id {
        get {
            return base.Id;
        }
        set {
            base.Id = value;
        }
    }
}
