/*
 * Defines the application-model node for a criteria-based validation rule, exposing each rule
 * setting as a property stored in the node under a string key equal to the property name. The
 * Get…Calculator methods supply fallback values: message templates are read from the RuleCriteria
 * defaults under the application's Validation.ErrorMessageTemplates, and the name comes from
 * RuleBasePropertiesLogic. Each static calculator wrapper takes a plain ModelNode and casts it to
 * this type. Two setters, TargetType and TargetCollectionPropertyName, run a BeforeSet hook before
 * the value is stored.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.Win.Core.ModelEditor;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
/// <summary>
/// Every property here keeps its value in the ModelNode store through GetValue/SetValue rather than
/// in fields, so the string key in each accessor must stay equal to the property name or values
/// stored under the old key will not be found.
/// </summary>
public class ModelRuleCriteria : ModelNode, IModelRuleCriteria, IModelRuleBase, IRuleCriteriaProperties, IRuleCollectionPropertyProperties, IRuleBaseProperties {
    public ModelRuleCriteria(ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// Has the same parameters as the constructor and only forwards to it, so a node of this type
    /// can be built from a static method reference.
    /// </summary>
    public static ModelNode ModelRuleCriteria_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelRuleCriteria(nodeInfo, nodeId);
    }
    /// <summary>
    /// The Editor attribute opens CriteriaModelEditorControl in the model editor, but the criteria
    /// is kept and returned as plain text.
    /// </summary>
    [Editor(typeof(CriteriaModelEditorControl), typeof(UITypeEditor))]
    [Category("Data")]
    public string Criteria {
        get {
            return this.GetValue<string>("Criteria");
        }
        set {
            this.SetValue<string>("Criteria", value);
        }
    }
    /// <summary>
    /// The braced names in this default, such as {TargetObject} and {Criteria}, are named
    /// placeholders, not composite-format indices like {0}.
    /// </summary>
    [DefaultValue("The \"{TargetObject}\" object must satisfy the following criteria: \"{Criteria}\".")]
    [Category("Format")]
    [Localizable(true)]
    public string MessageTemplateMustSatisfyCriteria {
        get {
            return this.GetValue<string>("MessageTemplateMustSatisfyCriteria");
        }
        set {
            this.SetValue<string>("MessageTemplateMustSatisfyCriteria", value);
        }
    }
    /// <summary>
    /// Explicit interface implementation: the rule Id has no stored value of its own and reads and
    /// writes the node's own Id, so renaming the node changes the rule Id and the reverse.
    /// </summary>
    string IRuleBaseProperties.Id {
        get {
            return base.Id;
        }
        set {
            base.Id = value;
        }
    }
    /// <summary>
    /// Kept as one string; the accessors do not parse it.
    /// </summary>
    [Category("Data")]
    public string UsedProperties {
        get {
            return this.GetValue<string>("UsedProperties");
        }
        set {
            this.SetValue<string>("UsedProperties", value);
        }
    }
    /// <summary>
    /// Walks from the model root to the defaults: Root is cast to IModelApplicationValidation, its
    /// Validation.ErrorMessageTemplates is cast to
    /// IModelValidationDefaultErrorMessageTemplatesExtender, and the RuleCriteria template is read
    /// from there. If the root or the templates node lacks these interfaces, a cast throws
    /// InvalidCastException.
    /// </summary>
    public string GetMessageTemplateMustSatisfyCriteriaCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCriteria.MessageTemplateMustSatisfyCriteria;
    }
    /// <summary>
    /// Casts the given node to ModelRuleCriteria, so passing a node of any other type throws
    /// InvalidCastException.
    /// </summary>
    public static object GetStaticMessageTemplateMustSatisfyCriteriaCalculator(ModelNode node) {
        return ((ModelRuleCriteria)node).GetMessageTemplateMustSatisfyCriteriaCalculator();
    }
    /// <summary>
    /// StringToTypeConverter turns the text entered in the editor into a Type.
    /// </summary>
    [TypeConverter(typeof(StringToTypeConverter))]
    [Category("Data")]
    public Type TargetCollectionOwnerType {
        get {
            return this.GetValue<Type>("TargetCollectionOwnerType");
        }
        set {
            this.SetValue<Type>("TargetCollectionOwnerType", value);
        }
    }
    [Category("Data")]
    public string TargetCollectionPropertyName {
        get {
            return this.GetValue<string>("TargetCollectionPropertyName");
        }
        set {
            // The hook runs before SetValue, so it still sees the previous stored value; if it
            // throws, the new value is never stored.
            RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value);
            this.SetValue<string>("TargetCollectionPropertyName", value);
        }
    }
    [Category("Format")]
    [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
    [Localizable(true)]
    public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
        get {
            return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
        }
        set {
            this.SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
        }
    }
    /// <summary>
    /// The RuleCriteria defaults node inherits this template from the collection-property template
    /// interface.
    /// </summary>
    public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCriteria.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
    }
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
        return ((ModelRuleCriteria)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
    }
    /// <summary>
    /// Default suffix template using the collection owner type and property name placeholders.
    /// </summary>
    [Category("Format")]
    [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
    [Localizable(true)]
    public string MessageTemplateCollectionValidationMessageSuffix {
        get {
            return this.GetValue<string>("MessageTemplateCollectionValidationMessageSuffix");
        }
        set {
            this.SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value);
        }
    }
    public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
        // Same lookup path as the other template calculators, ending at the collection-suffix
        // template on the RuleCriteria defaults.
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCriteria.MessageTemplateCollectionValidationMessageSuffix;
    }
    public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
        return ((ModelRuleCriteria)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
    }
    [Localizable(true)]
    public string Name {
        get {
            return this.GetValue<string>("Name");
        }
        set {
            this.SetValue<string>("Name", value);
        }
    }
    /// <summary>
    /// Builds the name from this node through RuleBasePropertiesLogic.Get_Name rather than from a
    /// message template.
    /// </summary>
    public string GetNameCalculator() {
        return RuleBasePropertiesLogic.Get_Name(this);
    }
    public static object GetStaticNameCalculator(ModelNode node) {
        return ((ModelRuleCriteria)node).GetNameCalculator();
    }
    [Localizable(true)]
    [Category("Format")]
    public string CustomMessageTemplate {
        get {
            return this.GetValue<string>("CustomMessageTemplate");
        }
        set {
            this.SetValue<string>("CustomMessageTemplate", value);
        }
    }
    /// <summary>
    /// RefreshProperties.All asks the property grid to redraw every property after this one
    /// changes.
    /// </summary>
    [TypeConverter(typeof(RuleBasePropertiesTargetTypeConverter))]
    [RefreshProperties(RefreshProperties.All)]
    [Category("Data")]
    public Type TargetType {
        get {
            return this.GetValue<Type>("TargetType");
        }
        set {
            // The hook runs before storing, so it can inspect the old TargetType or reject the new
            // one by throwing, leaving the stored value unchanged.
            RuleBasePropertiesLogic.BeforeSet_TargetType(this, value);
            this.SetValue<Type>("TargetType", value);
        }
    }
    /// <summary>
    /// Declared default is Error.
    /// </summary>
    [Category("Behavior")]
    [DefaultValue(ValidationResultType.Error)]
    public ValidationResultType ResultType {
        get {
            return this.GetValue<ValidationResultType>("ResultType");
        }
        set {
            this.SetValue<ValidationResultType>("ResultType", value);
        }
    }
    /// <summary>
    /// All context IDs are kept in one string; DefaultValidationContextsConverter supplies the
    /// choices offered in the editor.
    /// </summary>
    [Category("Behavior")]
    [TypeConverter(typeof(DefaultValidationContextsConverter))]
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
    [Category("Behavior")]
    [DefaultValue(false)]
    public bool InvertResult {
        get {
            return this.GetValue<bool>("InvertResult");
        }
        set {
            this.SetValue<bool>("InvertResult", value);
        }
    }
    /// <summary>
    /// Declared default is true; MessageTemplateSkipNullOrEmptyValues supplies the text for the
    /// skipped case.
    /// </summary>
    [Category("Behavior")]
    [DefaultValue(true)]
    public bool SkipNullOrEmptyValues {
        get {
            return this.GetValue<bool>("SkipNullOrEmptyValues");
        }
        set {
            this.SetValue<bool>("SkipNullOrEmptyValues", value);
        }
    }
    [Localizable(true)]
    [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
    [Category("Format")]
    public string MessageTemplateSkipNullOrEmptyValues {
        get {
            return this.GetValue<string>("MessageTemplateSkipNullOrEmptyValues");
        }
        set {
            this.SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value);
        }
    }
    public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
        // Reads the skip-on-empty template from the RuleCriteria defaults node, by the same cast
        // chain as the other calculators.
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCriteria.MessageTemplateSkipNullOrEmptyValues;
    }
    public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
        return ((ModelRuleCriteria)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
    }
    [Localizable(true)]
    [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule\'s target criteria.")]
    [Category("Format")]
    public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
        get {
            return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria");
        }
        set {
            this.SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value);
        }
    }
    public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
        // Reads the target-criteria template from the RuleCriteria defaults node.
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCriteria.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
    }
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
        return ((ModelRuleCriteria)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
    }
    /// <summary>
    /// A second criteria string, separate from Criteria and listed under Behavior instead of Data,
    /// edited with the same criteria editor.
    /// </summary>
    [Editor(typeof(CriteriaModelEditorControl), typeof(UITypeEditor))]
    [Category("Behavior")]
    public string TargetCriteria {
        get {
            return this.GetValue<string>("TargetCriteria");
        }
        set {
            this.SetValue<string>("TargetCriteria", value);
        }
    }
}
