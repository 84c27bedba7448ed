/*
 * Holds the settings of one unique-value validation rule as an application-model node, storing
 * each setting through ModelNode's keyed GetValue/SetValue under a key that repeats the property
 * name. Calculator pairs supply defaults for several message templates. Each instance method casts
 * Root and Validation.ErrorMessageTemplates to the validation interfaces and reads the
 * RuleUniqueValue entry, and each static wrapper casts a plain ModelNode back to this class first.
 * The TargetType, TargetCollectionPropertyName and TargetPropertyName setters pass the incoming
 * value to a shared logic class before storing it, while the old value is still in place.
 */
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Validation.Win;

namespace DevExpress.ExpressApp.Validation.Win
{
    /// <summary>
    /// Shares most members with the is-referenced rule node, but every calculator here reads the
    /// RuleUniqueValue entry. TargetPropertyName and MessageTemplateMustBeUnique appear only in
    /// this class.
    /// </summary>
    public class ModelRuleUniqueValue : ModelNode, IModelRuleUniqueValue
    {
        public ModelRuleUniqueValue(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        /// <summary>
        /// Delegate-friendly factory that returns the base type; it only forwards both arguments to
        /// the constructor.
        /// </summary>
        public static ModelNode ModelRuleUniqueValue_CreateNode(ModelNodeInfo nodeInfo, string nodeId)
        {
            return new ModelRuleUniqueValue(nodeInfo, nodeId);
        }
        /// <summary>
        /// Its attribute default is an empty string, whereas the is-referenced node declares "{0}"
        /// for the same setting.
        /// </summary>
        [DefaultValue("")]
        [Localizable(true)]
        [Category("Format")]
        public String FoundObjectMessageFormat
        {
            get { return GetValue<String>("FoundObjectMessageFormat"); }
            set { SetValue<String>("FoundObjectMessageFormat", value); }
        }
        [Localizable(true)]
        [Category("Format")]
        [DefaultValue("There is an object with the same value specified for \"{TargetPropertyName}\". \"{TargetPropertyName}\" values must be unique.")]
        public String MessageTemplateMustBeUnique
        {
            get { return GetValue<String>("MessageTemplateMustBeUnique"); }
            set { SetValue<String>("MessageTemplateMustBeUnique", value); }
        }
        public string GetMessageTemplateMustBeUniqueCalculator()
        {
            // Gives the application-wide unique-value template rather than this node's stored
            // text. A root or templates node of the wrong type throws InvalidCastException, and a
            // null Validation throws NullReferenceException.
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleUniqueValue.MessageTemplateMustBeUnique;
        }
        public static object GetStaticMessageTemplateMustBeUniqueCalculator(ModelNode node)
        {
            // Casts its argument before delegating, so a node of another class throws
            // InvalidCastException.
            return ((ModelRuleUniqueValue)node).GetMessageTemplateMustBeUniqueCalculator();
        }
        [Category("Format")]
        [Localizable(true)]
        [DefaultValue(", ")]
        public String FoundObjectMessagesSeparator
        {
            get { return GetValue<String>("FoundObjectMessagesSeparator"); }
            set { SetValue<String>("FoundObjectMessagesSeparator", value); }
        }
        [Category("Behavior")]
        [DefaultValue(CriteriaEvaluationBehavior.BeforeTransaction)]
        public CriteriaEvaluationBehavior CriteriaEvaluationBehavior
        {
            get { return GetValue<CriteriaEvaluationBehavior>("CriteriaEvaluationBehavior"); }
            set { SetValue<CriteriaEvaluationBehavior>("CriteriaEvaluationBehavior", value); }
        }
        /// <summary>
        /// Unlike its neighbours, it has no DefaultValue attribute.
        /// </summary>
        [Category("Behavior")]
        public bool IncludeCurrentObject
        {
            get { return GetValue<bool>("IncludeCurrentObject"); }
            set { SetValue<bool>("IncludeCurrentObject", value); }
        }
        [DefaultValue("The following objects are found: ")]
        [Localizable(true)]
        [Category("Format")]
        public String MessageTemplateFoundObjects
        {
            get { return GetValue<String>("MessageTemplateFoundObjects"); }
            set { SetValue<String>("MessageTemplateFoundObjects", value); }
        }
        /// <summary>
        /// The found-objects template comes from the unique-value template node, which inherits it
        /// from IModelMessageTemplateRuleSearchObject.
        /// </summary>
        public string GetMessageTemplateFoundObjectsCalculator()
        {
            // Uses the same cast chain and failure modes as the must-be-unique calculator.
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleUniqueValue.MessageTemplateFoundObjects;
        }
        public static object GetStaticMessageTemplateFoundObjectsCalculator(ModelNode node)
        {
            return ((ModelRuleUniqueValue)node).GetMessageTemplateFoundObjectsCalculator();
        }
        [TypeConverter(typeof(global::DevExpress.ExpressApp.Model.Core.StringToTypeConverter))]
        [Category("Data")]
        public Type TargetCollectionOwnerType
        {
            get { return GetValue<Type>("TargetCollectionOwnerType"); }
            set { SetValue<Type>("TargetCollectionOwnerType", value); }
        }
        [Category("Data")]
        public string TargetCollectionPropertyName
        {
            get { return GetValue<string>("TargetCollectionPropertyName"); }
            set
            {
                // The logic runs before SetValue, so it sees the proposed name alongside the
                // previous one; swapping the two lines would hide the old value from it.
                RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value);
                SetValue<string>("TargetCollectionPropertyName", value);
            }
        }
        [Category("Format")]
        [Localizable(true)]
        [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria
        {
            get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
            set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
        }
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator()
        {
            // Reads the collection-criteria template from the RuleUniqueValue entry only.
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleUniqueValue.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node)
        {
            return ((ModelRuleUniqueValue)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }
        [Category("Format")]
        [Localizable(true)]
        [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
        public string MessageTemplateCollectionValidationMessageSuffix
        {
            get { return GetValue<string>("MessageTemplateCollectionValidationMessageSuffix"); }
            set { SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value); }
        }
        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator()
        {
            // Reads the collection suffix from the RuleUniqueValue entry only, with the usual cast
            // and null failures.
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleUniqueValue.MessageTemplateCollectionValidationMessageSuffix;
        }
        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node)
        {
            return ((ModelRuleUniqueValue)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }
        /// <summary>
        /// Maps the interface's Id onto this node's own Id, so assigning it renames the node.
        /// </summary>
        string IRuleBaseProperties.Id
        {
            get { return this.Id; }
            set { Id = value; }
        }
        [Localizable(true)]
        public string Name
        {
            get { return GetValue<string>("Name"); }
            set { SetValue<string>("Name", value); }
        }
        public string GetNameCalculator()
        {
            // Delegates entirely to RuleBasePropertiesLogic.Get_Name, the same helper the
            // is-referenced node uses.
            return RuleBasePropertiesLogic.Get_Name(this);
        }
        public static object GetStaticNameCalculator(ModelNode node)
        {
            return ((ModelRuleUniqueValue)node).GetNameCalculator();
        }
        /// <summary>
        /// Has no default attribute and no calculator.
        /// </summary>
        [Category("Format")]
        [Localizable(true)]
        public string CustomMessageTemplate
        {
            get { return GetValue<string>("CustomMessageTemplate"); }
            set { SetValue<string>("CustomMessageTemplate", value); }
        }
        [TypeConverter(typeof(RuleBasePropertiesTargetTypeConverter))]
        [Category("Data")]
        [RefreshProperties(RefreshProperties.All)]
        public Type TargetType
        {
            get { return GetValue<Type>("TargetType"); }
            set
            {
                // The shared check gets the new type while the old one is still stored.
                RuleBasePropertiesLogic.BeforeSet_TargetType(this, value);
                SetValue<Type>("TargetType", value);
            }
        }
        [DefaultValue(ValidationResultType.Error)]
        [Category("Behavior")]
        public ValidationResultType ResultType
        {
            get { return GetValue<ValidationResultType>("ResultType"); }
            set { SetValue<ValidationResultType>("ResultType", value); }
        }
        [Category("Behavior")]
        [TypeConverter(typeof(DefaultValidationContextsConverter))]
        public string TargetContextIDs
        {
            get { return GetValue<string>("TargetContextIDs"); }
            set { SetValue<string>("TargetContextIDs", value); }
        }
        [DefaultValue(false)]
        [Category("Behavior")]
        public bool InvertResult
        {
            get { return GetValue<bool>("InvertResult"); }
            set { SetValue<bool>("InvertResult", value); }
        }
        [DefaultValue(true)]
        [Category("Behavior")]
        public bool SkipNullOrEmptyValues
        {
            get { return GetValue<bool>("SkipNullOrEmptyValues"); }
            set { SetValue<bool>("SkipNullOrEmptyValues", value); }
        }
        [Localizable(true)]
        [Category("Format")]
        [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        public String MessageTemplateSkipNullOrEmptyValues
        {
            get { return GetValue<String>("MessageTemplateSkipNullOrEmptyValues"); }
            set { SetValue<String>("MessageTemplateSkipNullOrEmptyValues", value); }
        }
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator()
        {
            // Returns the skip-empty template from the RuleUniqueValue entry.
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleUniqueValue.MessageTemplateSkipNullOrEmptyValues;
        }
        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node)
        {
            return ((ModelRuleUniqueValue)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }
        [Category("Format")]
        [Localizable(true)]
        [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
        public String MessageTemplateTargetDoesNotSatisfyTargetCriteria
        {
            get { return GetValue<String>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
            set { SetValue<String>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
        }
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator()
        {
            // Returns the target-criteria template from the RuleUniqueValue entry, through the
            // same cast chain.
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleUniqueValue.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node)
        {
            return ((ModelRuleUniqueValue)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
        [Category("Behavior")]
        [System.ComponentModel.Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public string TargetCriteria
        {
            get { return GetValue<string>("TargetCriteria"); }
            set { SetValue<string>("TargetCriteria", value); }
        }
        /// <summary>
        /// Names the single property whose value is checked for uniqueness; it is stored as text
        /// and not checked against TargetType here.
        /// </summary>
        [Category("Data")]
        public string TargetPropertyName
        {
            get { return GetValue<string>("TargetPropertyName"); }
            set
            {
                // RulePropertyValuePropertiesLogic sees the incoming name before SetValue replaces
                // the stored one, the same order the other checked setters keep.
                RulePropertyValuePropertiesLogic.BeforeSet_TargetPropertyName(this, value);
                SetValue<string>("TargetPropertyName", value);
            }
        }
    }
}
