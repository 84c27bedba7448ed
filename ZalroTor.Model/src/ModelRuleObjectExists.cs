/*
 * Defines the application-model node for an object-exists validation rule, keeping each setting in
 * the node's value store under a string key equal to the property name. The message-template
 * calculators read their fallbacks from the RuleObjectExists defaults under the application's
 * Validation.ErrorMessageTemplates. LooksFor and Name fall back to the shared
 * RuleObjectExistsPropertiesLogic and RuleBasePropertiesLogic helpers. Each static wrapper casts a
 * plain ModelNode to this type before calling the instance calculator. Setting TargetType or
 * TargetCollectionPropertyName first runs a BeforeSet hook, which can see the old value or stop
 * the store by throwing.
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
/// Accessors only forward to GetValue/SetValue with the property name as key, so a key string that
/// differs from the property name would store under a different key and leave the old value unread.
/// </summary>
public class ModelRuleObjectExists : ModelNode, IModelRuleObjectExists, IModelRuleBase, IRuleObjectExistsProperties, IRuleSearchObjectProperties, IRuleCollectionPropertyProperties, IRuleBaseProperties {
    public ModelRuleObjectExists(ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// Forwards to the constructor with the same arguments, so a node of this type can be created
    /// through a static method reference.
    /// </summary>
    public static ModelNode ModelRuleObjectExists_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelRuleObjectExists(nodeInfo, nodeId);
    }
    /// <summary>
    /// Unlike the criteria-rule node, Criteria here carries Localizable(true) in addition to the
    /// criteria editor.
    /// </summary>
    [Category("Data")]
    [Editor(typeof(CriteriaModelEditorControl), typeof(UITypeEditor))]
    [Localizable(true)]
    public string Criteria {
        get {
            return this.GetValue<string>("Criteria");
        }
        set {
            this.SetValue<string>("Criteria", value);
        }
    }
    /// <summary>
    /// The type is entered as text and turned into a Type by StringToTypeConverter;
    /// GetLooksForCalculator supplies the computed value.
    /// </summary>
    [Category("Data")]
    [TypeConverter(typeof(StringToTypeConverter))]
    public Type LooksFor {
        get {
            return this.GetValue<Type>("LooksFor");
        }
        set {
            this.SetValue<Type>("LooksFor", value);
        }
    }
    /// <summary>
    /// The {Criteria} placeholder in this default refers to the Criteria property above.
    /// </summary>
    [Localizable(true)]
    [DefaultValue("The objects that satisfy the \"{Criteria}\" criteria must exist.")]
    [Category("Format")]
    public string MessageTemplateMustExist {
        get {
            return this.GetValue<string>("MessageTemplateMustExist");
        }
        set {
            this.SetValue<string>("MessageTemplateMustExist", value);
        }
    }
    /// <summary>
    /// Declared default is a comma followed by a space.
    /// </summary>
    [Category("Format")]
    [Localizable(true)]
    [DefaultValue(", ")]
    public string FoundObjectMessagesSeparator {
        get {
            return this.GetValue<string>("FoundObjectMessagesSeparator");
        }
        set {
            this.SetValue<string>("FoundObjectMessagesSeparator", value);
        }
    }
    /// <summary>
    /// Default is "{0}", a composite-format item with a single argument, so applied with
    /// string.Format it yields just the argument's text.
    /// </summary>
    [DefaultValue("{0}")]
    [Localizable(true)]
    [Category("Format")]
    public string FoundObjectMessageFormat {
        get {
            return this.GetValue<string>("FoundObjectMessageFormat");
        }
        set {
            this.SetValue<string>("FoundObjectMessageFormat", value);
        }
    }
    /// <summary>
    /// Declared default is CriteriaEvaluationBehavior.InTransaction.
    /// </summary>
    [Category("Behavior")]
    [DefaultValue(CriteriaEvaluationBehavior.InTransaction)]
    public CriteriaEvaluationBehavior CriteriaEvaluationBehavior {
        get {
            return this.GetValue<CriteriaEvaluationBehavior>("CriteriaEvaluationBehavior");
        }
        set {
            this.SetValue<CriteriaEvaluationBehavior>("CriteriaEvaluationBehavior", value);
        }
    }
    /// <summary>
    /// Maps the interface Id onto the node's own Id; no separate value is stored.
    /// </summary>
    string IRuleBaseProperties.Id {
        get {
            return base.Id;
        }
        set {
            base.Id = value;
        }
    }
    DevExpress.ExpressApp.Validation.RuleObjectExistsPropertiesLogic logic_DevExpress_ExpressApp_Validation_RuleObjectExistsPropertiesLogic = new DevExpress.ExpressApp.Validation.RuleObjectExistsPropertiesLogic();
    /// <summary>
    /// Calls the static RuleObjectExistsPropertiesLogic.Get_LooksFor with this node, not the logic
    /// instance in the field above.
    /// </summary>
    public System.Type GetLooksForCalculator() {
        return DevExpress.ExpressApp.Validation.RuleObjectExistsPropertiesLogic.Get_LooksFor(this);
    }
    /// <summary>
    /// Unlike InvertResult and SkipNullOrEmptyValues, this property declares no DefaultValue
    /// attribute.
    /// </summary>
    [Category("Behavior")]
    public bool IncludeCurrentObject {
        get {
            return this.GetValue<bool>("IncludeCurrentObject");
        }
        set {
            this.SetValue<bool>("IncludeCurrentObject", value);
        }
    }
    /// <summary>
    /// Casts the node to ModelRuleObjectExists, so any other node type throws InvalidCastException.
    /// </summary>
    public static object GetStaticLooksForCalculator(ModelNode node) {
        return ((ModelRuleObjectExists)node).GetLooksForCalculator();
    }
    public string GetMessageTemplateMustExistCalculator() {
        // Same cast chain as the criteria-rule calculators, but ends at the RuleObjectExists
        // defaults node; either cast throws InvalidCastException if the root lacks the validation
        // interfaces.
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleObjectExists.MessageTemplateMustExist;
    }
    public static object GetStaticMessageTemplateMustExistCalculator(ModelNode node) {
        return ((ModelRuleObjectExists)node).GetMessageTemplateMustExistCalculator();
    }
    [Localizable(true)]
    [DefaultValue("The following objects are found: ")]
    [Category("Format")]
    public string MessageTemplateFoundObjects {
        get {
            return this.GetValue<string>("MessageTemplateFoundObjects");
        }
        set {
            this.SetValue<string>("MessageTemplateFoundObjects", value);
        }
    }
    /// <summary>
    /// MessageTemplateFoundObjects is declared on the search-object template interface, which the
    /// RuleObjectExists defaults node inherits.
    /// </summary>
    public string GetMessageTemplateFoundObjectsCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleObjectExists.MessageTemplateFoundObjects;
    }
    public static object GetStaticMessageTemplateFoundObjectsCalculator(ModelNode node) {
        return ((ModelRuleObjectExists)node).GetMessageTemplateFoundObjectsCalculator();
    }
    /// <summary>
    /// StringToTypeConverter converts the edited text to a Type.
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
            // The hook runs before the value is stored; if it throws, the previous value stays.
            RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value);
            this.SetValue<string>("TargetCollectionPropertyName", value);
        }
    }
    /// <summary>
    /// Placeholders are named fields of this rule, filled in by name rather than by index.
    /// </summary>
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
    public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
        // Reads the collection-criteria template from the RuleObjectExists defaults node.
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleObjectExists.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
    }
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
        return ((ModelRuleObjectExists)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
    }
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
        // Reads the collection-suffix template from the RuleObjectExists defaults node.
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleObjectExists.MessageTemplateCollectionValidationMessageSuffix;
    }
    public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
        return ((ModelRuleObjectExists)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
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
    /// The name comes from RuleBasePropertiesLogic.Get_Name, not from the templates node.
    /// </summary>
    public string GetNameCalculator() {
        return RuleBasePropertiesLogic.Get_Name(this);
    }
    /// <summary>
    /// Casts the node to ModelRuleObjectExists before calling the instance calculator, so a node of
    /// another type throws InvalidCastException.
    /// </summary>
    public static object GetStaticNameCalculator(ModelNode node) {
        return ((ModelRuleObjectExists)node).GetNameCalculator();
    }
    /// <summary>
    /// Kept as localizable text under Format.
    /// </summary>
    [Category("Format")]
    [Localizable(true)]
    public string CustomMessageTemplate {
        get {
            return this.GetValue<string>("CustomMessageTemplate");
        }
        set {
            this.SetValue<string>("CustomMessageTemplate", value);
        }
    }
    /// <summary>
    /// RefreshProperties.All makes the property grid re-read every property after TargetType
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
            // Runs before SetValue, so it can check the new type against the current stored state
            // or throw to leave it unchanged.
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
    /// One string holds all context IDs; the converter lists the default validation contexts in the
    /// editor.
    /// </summary>
    [TypeConverter(typeof(DefaultValidationContextsConverter))]
    [Category("Behavior")]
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
    /// Declared default is true; the matching skip message comes from
    /// MessageTemplateSkipNullOrEmptyValues.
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
        // Reads the skip-on-empty template from the RuleObjectExists defaults node.
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleObjectExists.MessageTemplateSkipNullOrEmptyValues;
    }
    public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
        return ((ModelRuleObjectExists)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
    }
    [Category("Format")]
    [Localizable(true)]
    [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule\'s target criteria.")]
    public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
        get {
            return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria");
        }
        set {
            this.SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value);
        }
    }
    public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
        // Reads the target-criteria template from the RuleObjectExists defaults node.
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleObjectExists.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
    }
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
        return ((ModelRuleObjectExists)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
    }
    /// <summary>
    /// Separate from Criteria: this string sits under Behavior, while Criteria sits under Data.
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
