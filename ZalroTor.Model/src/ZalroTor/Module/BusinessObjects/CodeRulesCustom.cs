/*
 * Defines two application-model nodes that hold the settings of a validation rule: one compares a
 * string against an operand, and one matches a value against a pattern. Each property reads and
 * writes node storage through GetValue/SetValue, using a key equal to the property's own name, so
 * renaming a property also means changing its key string. Default message texts do not live in the
 * node: calculator methods read them on demand from the shared error-message templates on the
 * model root. Paired static wrappers cast a plain ModelNode to the concrete class and forward to
 * those instance calculators. Static factory methods build instances from a node info and an id.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Validation;
using DevExpress.Persistent.Validation;

namespace ZalroTor.Module.BusinessObjects
{
    /// <summary>
    /// Model node for a string comparison rule; it implements the rule-property interfaces directly
    /// and keeps no fields of its own beyond what ModelNode stores.
    /// </summary>
    public class ModelRuleStringComparison : ModelNode, IModelRuleStringComparison, IModelRuleBase, IRuleStringComparisonProperties, IRulePropertyValueProperties, IRuleCollectionPropertyProperties, IRuleBaseProperties, DevExpress.ExpressApp.Model.IModelNode
    {
        /// <summary>
        /// Only forwards to the ModelNode base, which keeps the node info and id; no property
        /// values are set here.
        /// </summary>
        public ModelRuleStringComparison(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }

        /// <summary>
        /// Factory with the (ModelNodeInfo, string) -&gt; ModelNode shape, so a caller can create
        /// nodes of this class without naming its constructor.
        /// </summary>
        public static ModelNode ModelRuleStringComparison_CreateNode(ModelNodeInfo nodeInfo, string nodeId)
        {
            return new ModelRuleStringComparison(nodeInfo, nodeId);
        }

        /// <summary>
        /// Resolves the string-comparison default templates from the model root on every read, with
        /// no caching, so later edits to the shared templates are seen at once.
        /// </summary>
        private IModelMessageTemplateRuleStringComparison DefaultTemplates
        {
            get
            {
                // Casting Root throws InvalidCastException if the root model does not implement
                // the validation application interface.
                var templates = ((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates;
                // A second cast reaches the extender that carries the per-rule-kind template
                // group; it also throws if the templates node lacks that interface.
                return ((IModelValidationDefaultErrorMessageTemplatesExtender)templates).RuleStringComparison;
            }
        }

        /// <summary>
        /// Selects which comparison the rule makes; the MessageTemplateMust* properties below hold
        /// one message per comparison kind.
        /// </summary>
        [Category("Data")]
        public StringComparisonType OperatorType
        {
            get { return GetValue<StringComparisonType>("OperatorType"); }
            set { SetValue<StringComparisonType>("OperatorType", value); }
        }

        /// <summary>
        /// The text the target value is compared with; templates insert it through the
        /// {OperandValue} placeholder.
        /// </summary>
        [DefaultValue("")]
        [Localizable(true)]
        [Category("Data")]
        public string OperandValue
        {
            get { return GetValue<string>("OperandValue"); }
            set { SetValue<string>("OperandValue", value); }
        }

        [Category("Behavior")]
        public bool IgnoreCase
        {
            get { return GetValue<bool>("IgnoreCase"); }
            set { SetValue<bool>("IgnoreCase", value); }
        }

        /// <summary>
        /// Placeholders such as {TargetPropertyName} and {OperandValue} name properties of this
        /// same node, so renaming those properties would leave the placeholders unresolved.
        /// </summary>
        [Localizable(true)]
        [Category("Format")]
        [DefaultValue("\"{TargetPropertyName}\" must contain \"{OperandValue}\".")]
        public string MessageTemplateMustContain
        {
            get { return GetValue<string>("MessageTemplateMustContain"); }
            set { SetValue<string>("MessageTemplateMustContain", value); }
        }

        [DefaultValue("\"{TargetPropertyName}\" must begin with \"{OperandValue}\".")]
        [Localizable(true)]
        [Category("Format")]
        public string MessageTemplateMustBeginWith
        {
            get { return GetValue<string>("MessageTemplateMustBeginWith"); }
            set { SetValue<string>("MessageTemplateMustBeginWith", value); }
        }

        [Category("Format")]
        [DefaultValue("\"{TargetPropertyName}\" must end with \"{OperandValue}\".")]
        [Localizable(true)]
        public string MessageTemplateMustEndWith
        {
            get { return GetValue<string>("MessageTemplateMustEndWith"); }
            set { SetValue<string>("MessageTemplateMustEndWith", value); }
        }

        [Localizable(true)]
        [Category("Format")]
        [DefaultValue("\"{TargetPropertyName}\" must be equal to \"{OperandValue}\".")]
        public string MessageTemplateMustBeEqual
        {
            get { return GetValue<string>("MessageTemplateMustBeEqual"); }
            set { SetValue<string>("MessageTemplateMustBeEqual", value); }
        }

        [DefaultValue("\"{TargetPropertyName}\" must not be equal to \"{OperandValue}\".")]
        [Localizable(true)]
        [Category("Format")]
        public string MessageTemplateMustNotBeEqual
        {
            get { return GetValue<string>("MessageTemplateMustNotBeEqual"); }
            set { SetValue<string>("MessageTemplateMustNotBeEqual", value); }
        }

        /// <summary>
        /// Name of the property on the target type whose value the rule checks.
        /// </summary>
        [Category("Data")]
        public string TargetPropertyName
        {
            get { return GetValue<string>("TargetPropertyName"); }
            set
            {
                // The logic hook runs before SetValue, so while it runs the node still holds the
                // old value, and if it throws, the new value is never stored.
                RulePropertyValuePropertiesLogic.BeforeSet_TargetPropertyName(this, value);
                SetValue<string>("TargetPropertyName", value);
            }
        }

        /// <summary>
        /// The converter is named by an assembly-qualified string, so it is resolved at runtime
        /// rather than bound at compile time.
        /// </summary>
        [Category("Data")]
        [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public Type TargetCollectionOwnerType
        {
            get { return GetValue<Type>("TargetCollectionOwnerType"); }
            set { SetValue<Type>("TargetCollectionOwnerType", value); }
        }

        /// <summary>
        /// Together with TargetCollectionOwnerType, this narrows the rule to elements of one
        /// collection, as the two collection templates below show through their placeholders.
        /// </summary>
        [Category("Data")]
        public string TargetCollectionPropertyName
        {
            get { return GetValue<string>("TargetCollectionPropertyName"); }
            set
            {
                // Same order as the other guarded setters: the hook sees the value before it is
                // stored.
                RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value);
                SetValue<string>("TargetCollectionPropertyName", value);
            }
        }

        /// <summary>
        /// Used when a target is not an element of the configured collection; {Id} refers to this
        /// node's identifier.
        /// </summary>
        [Category("Format")]
        [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        [Localizable(true)]
        public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria
        {
            get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
            set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
        }

        [Localizable(true)]
        [Category("Format")]
        [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
        public string MessageTemplateCollectionValidationMessageSuffix
        {
            get { return GetValue<string>("MessageTemplateCollectionValidationMessageSuffix"); }
            set { SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value); }
        }

        /// <summary>
        /// Has no Category attribute, unlike its neighbours; its computed value comes from
        /// GetNameCalculator below.
        /// </summary>
        [Localizable(true)]
        public string Name
        {
            get { return GetValue<string>("Name"); }
            set { SetValue<string>("Name", value); }
        }

        /// <summary>
        /// Has no DefaultValue and no calculator in this class, so it stays unset until someone
        /// assigns it.
        /// </summary>
        [Localizable(true)]
        [Category("Format")]
        public string CustomMessageTemplate
        {
            get { return GetValue<string>("CustomMessageTemplate"); }
            set { SetValue<string>("CustomMessageTemplate", value); }
        }

        /// <summary>
        /// RefreshProperties.All asks a property grid to re-read every property after a change,
        /// because other settings may depend on the target type.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter("DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter, DevExpress.Persistent.Base.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        [Category("Data")]
        public Type TargetType
        {
            get { return GetValue<Type>("TargetType"); }
            set
            {
                // The hook runs before the type is stored; the same ordering holds for the other
                // two guarded setters.
                RuleBasePropertiesLogic.BeforeSet_TargetType(this, value);
                SetValue<Type>("TargetType", value);
            }
        }

        /// <summary>
        /// Defaults to Error, so a failed check counts as an error unless it is set otherwise.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(ValidationResultType.Error)]
        public ValidationResultType ResultType
        {
            get { return GetValue<ValidationResultType>("ResultType"); }
            set { SetValue<ValidationResultType>("ResultType", value); }
        }

        /// <summary>
        /// A string of context identifiers; the named converter handles how it is shown and parsed.
        /// </summary>
        [TypeConverter("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.Persistent.Base.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        [Category("Behavior")]
        public string TargetContextIDs
        {
            get { return GetValue<string>("TargetContextIDs"); }
            set { SetValue<string>("TargetContextIDs", value); }
        }

        /// <summary>
        /// When true, the rule's outcome is reversed; it is false by default.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(false)]
        public bool InvertResult
        {
            get { return GetValue<bool>("InvertResult"); }
            set { SetValue<bool>("InvertResult", value); }
        }

        /// <summary>
        /// Defaults to true: a null or empty value skips the check and reports
        /// MessageTemplateSkipNullOrEmptyValues instead.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(true)]
        public bool SkipNullOrEmptyValues
        {
            get { return GetValue<bool>("SkipNullOrEmptyValues"); }
            set { SetValue<bool>("SkipNullOrEmptyValues", value); }
        }

        [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        [Category("Format")]
        [Localizable(true)]
        public string MessageTemplateSkipNullOrEmptyValues
        {
            get { return GetValue<string>("MessageTemplateSkipNullOrEmptyValues"); }
            set { SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value); }
        }

        [Category("Format")]
        [Localizable(true)]
        [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
        public string MessageTemplateTargetDoesNotSatisfyTargetCriteria
        {
            get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
            set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
        }

        /// <summary>
        /// The Editor attribute names a criteria editor control by string, so the WinForms assembly
        /// is only needed where that editor is actually loaded.
        /// </summary>
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [Category("Behavior")]
        public string TargetCriteria
        {
            get { return GetValue<string>("TargetCriteria"); }
            set { SetValue<string>("TargetCriteria", value); }
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the node's own Id, so reads and
        /// writes through IRuleBaseProperties touch the same identifier.
        /// </summary>
        string IRuleBaseProperties.Id
        {
            get { return Id; }
            set { Id = value; }
        }

        /// <summary>
        /// Calculated default for MessageTemplateMustContain; it reads the shared template through
        /// DefaultTemplates on every call.
        /// </summary>
        public string GetMessageTemplateMustContainCalculator()
        {
            return DefaultTemplates.MessageTemplateMustContain;
        }

        /// <summary>
        /// Static shape (ModelNode) -&gt; object; an argument that is not a
        /// ModelRuleStringComparison throws InvalidCastException, and the string comes back boxed
        /// as object.
        /// </summary>
        public static object GetStaticMessageTemplateMustContainCalculator(ModelNode node)
        {
            return ((ModelRuleStringComparison)node).GetMessageTemplateMustContainCalculator();
        }

        /// <summary>
        /// Each remaining instance calculator returns the matching property from the shared
        /// template group, and each static wrapper that follows repeats the cast-and-forward
        /// pattern above.
        /// </summary>
        public string GetMessageTemplateMustBeginWithCalculator()
        {
            return DefaultTemplates.MessageTemplateMustBeginWith;
        }

        public static object GetStaticMessageTemplateMustBeginWithCalculator(ModelNode node)
        {
            return ((ModelRuleStringComparison)node).GetMessageTemplateMustBeginWithCalculator();
        }

        public string GetMessageTemplateMustEndWithCalculator()
        {
            return DefaultTemplates.MessageTemplateMustEndWith;
        }

        public static object GetStaticMessageTemplateMustEndWithCalculator(ModelNode node)
        {
            return ((ModelRuleStringComparison)node).GetMessageTemplateMustEndWithCalculator();
        }

        public string GetMessageTemplateMustBeEqualCalculator()
        {
            return DefaultTemplates.MessageTemplateMustBeEqual;
        }

        public static object GetStaticMessageTemplateMustBeEqualCalculator(ModelNode node)
        {
            return ((ModelRuleStringComparison)node).GetMessageTemplateMustBeEqualCalculator();
        }

        public string GetMessageTemplateMustNotBeEqualCalculator()
        {
            return DefaultTemplates.MessageTemplateMustNotBeEqual;
        }

        public static object GetStaticMessageTemplateMustNotBeEqualCalculator(ModelNode node)
        {
            return ((ModelRuleStringComparison)node).GetMessageTemplateMustNotBeEqualCalculator();
        }

        /// <summary>
        /// The two collection-related defaults also come from the string-comparison template group,
        /// not from a group shared across rule kinds.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator()
        {
            return DefaultTemplates.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }

        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node)
        {
            return ((ModelRuleStringComparison)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }

        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator()
        {
            return DefaultTemplates.MessageTemplateCollectionValidationMessageSuffix;
        }

        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node)
        {
            return ((ModelRuleStringComparison)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }

        /// <summary>
        /// Unlike the template calculators, the name is computed by RuleBasePropertiesLogic from
        /// this node instead of being read from the templates.
        /// </summary>
        public string GetNameCalculator()
        {
            return RuleBasePropertiesLogic.Get_Name(this);
        }

        /// <summary>
        /// Casts and forwards to GetNameCalculator; it throws on a node of any other class.
        /// </summary>
        public static object GetStaticNameCalculator(ModelNode node)
        {
            return ((ModelRuleStringComparison)node).GetNameCalculator();
        }

        /// <summary>
        /// Default for the message shown when a null or empty value causes the check to be skipped.
        /// </summary>
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator()
        {
            return DefaultTemplates.MessageTemplateSkipNullOrEmptyValues;
        }

        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node)
        {
            return ((ModelRuleStringComparison)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }

        /// <summary>
        /// Default for the message shown when the target object fails TargetCriteria.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator()
        {
            return DefaultTemplates.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }

        /// <summary>
        /// Last static wrapper in this class; it follows the same cast-and-forward pattern.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node)
        {
            return ((ModelRuleStringComparison)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
    }

    /// <summary>
    /// Model node for a regular-expression rule; it has the same shared rule properties as the
    /// string comparison node, plus Pattern and its message.
    /// </summary>
    public class ModelRuleRegularExpression : ModelNode, IModelRuleRegularExpression, IModelRuleBase, IRuleRegularExpressionProperties, IRulePropertyValueProperties, IRuleCollectionPropertyProperties, IRuleBaseProperties, DevExpress.ExpressApp.Model.IModelNode
    {
        /// <summary>
        /// Only forwards to the ModelNode base.
        /// </summary>
        public ModelRuleRegularExpression(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }

        /// <summary>
        /// Factory with the same shape as the string comparison one, returning this class instead.
        /// </summary>
        public static ModelNode ModelRuleRegularExpression_CreateNode(ModelNodeInfo nodeInfo, string nodeId)
        {
            return new ModelRuleRegularExpression(nodeInfo, nodeId);
        }

        /// <summary>
        /// Same lookup as in the other class, except that it returns the regular-expression
        /// template group; it throws InvalidCastException if either cast fails.
        /// </summary>
        private IModelMessageTemplateRuleRegularExpression DefaultTemplates
        {
            get
            {
                var templates = ((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates;
                return ((IModelValidationDefaultErrorMessageTemplatesExtender)templates).RuleRegularExpression;
            }
        }

        /// <summary>
        /// The pattern that values are matched against; it is marked Localizable, so it can differ
        /// per culture, and templates show it through {Pattern}.
        /// </summary>
        [Localizable(true)]
        [Category("Data")]
        public string Pattern
        {
            get { return GetValue<string>("Pattern"); }
            set { SetValue<string>("Pattern", value); }
        }

        /// <summary>
        /// Refers to {TargetPropertyName} and {Pattern}, both properties of this node.
        /// </summary>
        [Category("Format")]
        [DefaultValue("\"{TargetPropertyName}\" must match the following pattern: \"{Pattern}\".")]
        [Localizable(true)]
        public string MessageTemplateMustMatchPattern
        {
            get { return GetValue<string>("MessageTemplateMustMatchPattern"); }
            set { SetValue<string>("MessageTemplateMustMatchPattern", value); }
        }

        /// <summary>
        /// Property on the target type whose value is matched against Pattern.
        /// </summary>
        [Category("Data")]
        public string TargetPropertyName
        {
            get { return GetValue<string>("TargetPropertyName"); }
            set
            {
                // The hook runs before SetValue, so it sees the old stored value and can stop the
                // assignment by throwing.
                RulePropertyValuePropertiesLogic.BeforeSet_TargetPropertyName(this, value);
                SetValue<string>("TargetPropertyName", value);
            }
        }

        [Category("Data")]
        [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public Type TargetCollectionOwnerType
        {
            get { return GetValue<Type>("TargetCollectionOwnerType"); }
            set { SetValue<Type>("TargetCollectionOwnerType", value); }
        }

        /// <summary>
        /// Combined with TargetCollectionOwnerType, this limits checking to elements of that
        /// collection.
        /// </summary>
        [Category("Data")]
        public string TargetCollectionPropertyName
        {
            get { return GetValue<string>("TargetCollectionPropertyName"); }
            set
            {
                // Same hook-then-store order as the other guarded setters.
                RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value);
                SetValue<string>("TargetCollectionPropertyName", value);
            }
        }

        [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        [Localizable(true)]
        [Category("Format")]
        public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria
        {
            get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
            set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
        }

        [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
        [Category("Format")]
        [Localizable(true)]
        public string MessageTemplateCollectionValidationMessageSuffix
        {
            get { return GetValue<string>("MessageTemplateCollectionValidationMessageSuffix"); }
            set { SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value); }
        }

        [Localizable(true)]
        public string Name
        {
            get { return GetValue<string>("Name"); }
            set { SetValue<string>("Name", value); }
        }

        [Category("Format")]
        [Localizable(true)]
        public string CustomMessageTemplate
        {
            get { return GetValue<string>("CustomMessageTemplate"); }
            set { SetValue<string>("CustomMessageTemplate", value); }
        }

        /// <summary>
        /// Changing the target type refreshes every property in a property grid.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Category("Data")]
        [TypeConverter("DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter, DevExpress.Persistent.Base.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public Type TargetType
        {
            get { return GetValue<Type>("TargetType"); }
            set
            {
                // Validation hook for the new type, called before the value is stored.
                RuleBasePropertiesLogic.BeforeSet_TargetType(this, value);
                SetValue<Type>("TargetType", value);
            }
        }

        /// <summary>
        /// Error unless changed; SkipNullOrEmptyValues below defaults to true and InvertResult to
        /// false.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(ValidationResultType.Error)]
        public ValidationResultType ResultType
        {
            get { return GetValue<ValidationResultType>("ResultType"); }
            set { SetValue<ValidationResultType>("ResultType", value); }
        }

        [Category("Behavior")]
        [TypeConverter("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.Persistent.Base.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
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
        [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        [Category("Format")]
        public string MessageTemplateSkipNullOrEmptyValues
        {
            get { return GetValue<string>("MessageTemplateSkipNullOrEmptyValues"); }
            set { SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value); }
        }

        [Localizable(true)]
        [Category("Format")]
        [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
        public string MessageTemplateTargetDoesNotSatisfyTargetCriteria
        {
            get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
            set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
        }

        /// <summary>
        /// Criteria string the target object must satisfy; the editor is resolved by name at
        /// runtime.
        /// </summary>
        [Category("Behavior")]
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public string TargetCriteria
        {
            get { return GetValue<string>("TargetCriteria"); }
            set { SetValue<string>("TargetCriteria", value); }
        }

        /// <summary>
        /// Forwards the interface Id to the node's own Id.
        /// </summary>
        string IRuleBaseProperties.Id
        {
            get { return Id; }
            set { Id = value; }
        }

        /// <summary>
        /// Calculated default for MessageTemplateMustMatchPattern, read from the regular-expression
        /// template group on each call.
        /// </summary>
        public string GetMessageTemplateMustMatchPatternCalculator()
        {
            return DefaultTemplates.MessageTemplateMustMatchPattern;
        }

        /// <summary>
        /// Casts to ModelRuleRegularExpression; passing a string comparison node here would throw.
        /// </summary>
        public static object GetStaticMessageTemplateMustMatchPatternCalculator(ModelNode node)
        {
            return ((ModelRuleRegularExpression)node).GetMessageTemplateMustMatchPatternCalculator();
        }

        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator()
        {
            return DefaultTemplates.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }

        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node)
        {
            return ((ModelRuleRegularExpression)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }

        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator()
        {
            return DefaultTemplates.MessageTemplateCollectionValidationMessageSuffix;
        }

        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node)
        {
            return ((ModelRuleRegularExpression)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }

        /// <summary>
        /// Name comes from RuleBasePropertiesLogic, just as in the other class.
        /// </summary>
        public string GetNameCalculator()
        {
            return RuleBasePropertiesLogic.Get_Name(this);
        }

        public static object GetStaticNameCalculator(ModelNode node)
        {
            return ((ModelRuleRegularExpression)node).GetNameCalculator();
        }

        /// <summary>
        /// Defaults for the skipped-on-empty message and the target-criteria message, read from the
        /// same template group.
        /// </summary>
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator()
        {
            return DefaultTemplates.MessageTemplateSkipNullOrEmptyValues;
        }

        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node)
        {
            return ((ModelRuleRegularExpression)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }

        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator()
        {
            return DefaultTemplates.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }

        /// <summary>
        /// Final wrapper; like the others it returns the string as object after casting the node.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node)
        {
            return ((ModelRuleRegularExpression)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
    }

}
