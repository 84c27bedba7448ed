/*
 * Holds the settings of one "is referenced" validation rule as a node in the application model.
 * Each setting is read and written through the base node's keyed GetValue/SetValue store, under a
 * key string equal to the property name. Several message templates come with a calculator pair.
 * The instance method walks from Root to the application's Validation.ErrorMessageTemplates, casts
 * that to the extender interface and returns the matching string from its RuleIsReferenced entry.
 * The static wrapper accepts any ModelNode and casts it to this class. The TargetType and
 * TargetCollectionPropertyName setters hand the incoming value to a shared logic class before
 * storing it, so that logic runs while the old value is still stored.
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
    /// Every key string passed to GetValue and SetValue is a separate literal from its property
    /// name, so renaming a property leaves its key unchanged unless both are edited together.
    /// </summary>
    public class ModelRuleIsReferenced : ModelNode, IModelRuleIsReferenced
    {
        public ModelRuleIsReferenced(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        /// <summary>
        /// Has a (ModelNodeInfo, string) signature and returns the base type, so it can be invoked
        /// through a delegate without naming this class. It does nothing beyond calling the
        /// constructor.
        /// </summary>
        public static ModelNode ModelRuleIsReferenced_CreateNode(ModelNodeInfo nodeInfo, string nodeId)
        {
            return new ModelRuleIsReferenced(nodeInfo, nodeId);
        }
        [Category("Data")]
        public string ReferencePropertyName
        {
            // Stored as plain text; nothing in this class checks that the name exists on LooksFor
            // or on any other type.
            get { return GetValue<string>("ReferencePropertyName"); }
            set { SetValue<string>("ReferencePropertyName", value); }
        }
        /// <summary>
        /// The converter attribute lets a designer edit this Type value through
        /// StringToTypeConverter instead of as a raw Type object.
        /// </summary>
        [TypeConverter(typeof(global::DevExpress.ExpressApp.Model.Core.StringToTypeConverter))]
        [Category("Data")]
        public Type LooksFor
        {
            get { return GetValue<Type>("LooksFor"); }
            set { SetValue<Type>("LooksFor", value); }
        }
        [Localizable(true)]
        [Category("Format")]
        [DefaultValue("The \"{TargetObject}\" object must be referenced.")]
        public String MessageTemplateMustBeReferenced
        {
            get { return GetValue<String>("MessageTemplateMustBeReferenced"); }
            set { SetValue<String>("MessageTemplateMustBeReferenced", value); }
        }
        public string GetMessageTemplateMustBeReferencedCalculator()
        {
            // Returns the application-wide RuleIsReferenced template, not the value stored on this
            // node. Every step is a hard cast. If Root does not implement
            // IModelApplicationValidation, or the templates node lacks the extender interface, the
            // call throws InvalidCastException; if Validation is null, it throws
            // NullReferenceException.
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleIsReferenced.MessageTemplateMustBeReferenced;
        }
        public static object GetStaticMessageTemplateMustBeReferencedCalculator(ModelNode node)
        {
            // Static form for callers that hold only a ModelNode. A node of another class throws
            // InvalidCastException, and a null node reaches the instance call and throws
            // NullReferenceException.
            return ((ModelRuleIsReferenced)node).GetMessageTemplateMustBeReferencedCalculator();
        }
        [Category("Format")]
        [Localizable(true)]
        [DefaultValue(", ")]
        public String FoundObjectMessagesSeparator
        {
            get { return GetValue<String>("FoundObjectMessagesSeparator"); }
            set { SetValue<String>("FoundObjectMessagesSeparator", value); }
        }
        /// <summary>
        /// The attribute default "{0}" holds a single composite-format slot; nothing in this class
        /// applies the format.
        /// </summary>
        [DefaultValue("{0}")]
        [Localizable(true)]
        [Category("Format")]
        public String FoundObjectMessageFormat
        {
            get { return GetValue<String>("FoundObjectMessageFormat"); }
            set { SetValue<String>("FoundObjectMessageFormat", value); }
        }
        [Category("Behavior")]
        [DefaultValue(CriteriaEvaluationBehavior.BeforeTransaction)]
        public CriteriaEvaluationBehavior CriteriaEvaluationBehavior
        {
            get { return GetValue<CriteriaEvaluationBehavior>("CriteriaEvaluationBehavior"); }
            set { SetValue<CriteriaEvaluationBehavior>("CriteriaEvaluationBehavior", value); }
        }
        /// <summary>
        /// Unlike most settings here, this one has no DefaultValue attribute, so designers that
        /// compare against that attribute have no default for it.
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
        public string GetMessageTemplateFoundObjectsCalculator()
        {
            // Same cast chain as the must-be-referenced calculator, with the same exceptions, but
            // it returns the found-objects text of the RuleIsReferenced entry.
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleIsReferenced.MessageTemplateFoundObjects;
        }
        public static object GetStaticMessageTemplateFoundObjectsCalculator(ModelNode node)
        {
            return ((ModelRuleIsReferenced)node).GetMessageTemplateFoundObjectsCalculator();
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
            // The logic call comes before SetValue, so it sees the new value while the node still
            // holds the previous one. Moving it after the store would remove that view of the old
            // value.
            set
            {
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
        /// <summary>
        /// Falls back to the application-wide RuleIsReferenced template through
        /// IModelMessageTemplateRuleCollectionProperty.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator()
        {
            // Reads only the RuleIsReferenced entry, so templates under other rule entries of the
            // same node have no effect on this result.
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleIsReferenced.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node)
        {
            return ((ModelRuleIsReferenced)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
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
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleIsReferenced.MessageTemplateCollectionValidationMessageSuffix;
        }
        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node)
        {
            return ((ModelRuleIsReferenced)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }
        /// <summary>
        /// Explicit implementation that maps the interface's Id onto the node's own Id. Setting it
        /// through the interface changes this node's identifier.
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
            // Returns whatever RuleBasePropertiesLogic.Get_Name computes for this node.
            return RuleBasePropertiesLogic.Get_Name(this);
        }
        public static object GetStaticNameCalculator(ModelNode node)
        {
            return ((ModelRuleIsReferenced)node).GetNameCalculator();
        }
        /// <summary>
        /// Has neither a default attribute nor a calculator, so an unset value is whatever GetValue
        /// yields for an empty entry.
        /// </summary>
        [Category("Format")]
        [Localizable(true)]
        public string CustomMessageTemplate
        {
            get { return GetValue<string>("CustomMessageTemplate"); }
            set { SetValue<string>("CustomMessageTemplate", value); }
        }
        [TypeConverter(typeof(RuleBasePropertiesTargetTypeConverter))]
        [RefreshProperties(RefreshProperties.All)]
        [Category("Data")]
        public Type TargetType
        {
            get { return GetValue<Type>("TargetType"); }
            set
            {
                // As with TargetCollectionPropertyName, the shared check runs before the store, so
                // it still sees the previous target type.
                RuleBasePropertiesLogic.BeforeSet_TargetType(this, value);
                SetValue<Type>("TargetType", value);
            }
        }
        [Category("Behavior")]
        [DefaultValue(ValidationResultType.Error)]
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
            // Returns the skip-empty template from the RuleIsReferenced entry; it throws on the
            // same cast and null failures as the other calculators.
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleIsReferenced.MessageTemplateSkipNullOrEmptyValues;
        }
        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node)
        {
            return ((ModelRuleIsReferenced)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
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
            // Returns the target-criteria template from the RuleIsReferenced entry, using the same
            // cast chain and failure modes.
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleIsReferenced.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node)
        {
            return ((ModelRuleIsReferenced)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
        [Category("Behavior")]
        [System.ComponentModel.Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public string TargetCriteria
        {
            get { return GetValue<string>("TargetCriteria"); }
            set { SetValue<string>("TargetCriteria", value); }
        }
    }
}
