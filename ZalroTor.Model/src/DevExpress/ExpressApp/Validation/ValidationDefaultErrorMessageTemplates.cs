/*
 * Declares the application-model nodes that hold the text templates for validation-rule error
 * messages. Each rule kind has its own interface, built up from two or three shared bases.
 * IModelMessageTemplateRuleBase sits at the root and holds the skip messages.
 * IModelMessageTemplateRuleCollectionProperty adds collection wording, and
 * IModelMessageTemplateRuleSearchObject adds the found-objects prefix.
 * IModelValidationDefaultErrorMessageTemplatesExtender gathers one node of each kind behind
 * read-only properties. Every template property pairs its default text with Localizable(true) and
 * Category("Format"), so the text can be translated and appears grouped under Format.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;

namespace DevExpress.ExpressApp.Validation
{
    /// <summary>
    /// Also inherits the collection templates, so a required-field rule on collection elements gets
    /// the element-scoped skip message and suffix.
    /// </summary>
    [Description("Defines templates for the messages displayed when RuleRequiredField validation rules are broken.")]
    public interface IModelMessageTemplateRuleRequiredField : IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase
    {
        /// <summary>
        /// The braced token is a placeholder for the rule's target property. With a target property
        /// named Name, the text reads "Name" must not be empty.
        /// </summary>
        [DefaultValue("\"{TargetPropertyName}\" must not be empty.")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateMustNotBeEmpty { get; set; }
    }

    [Description("Defines templates for the messages displayed when RuleFromBoolProperty validation rules are broken.")]
    public interface IModelMessageTemplateRuleFromBoolProperty : IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase
    {
        /// <summary>
        /// Holds a single template, for the case where the checked boolean property is false.
        /// </summary>
        [DefaultValue("\"{TargetPropertyName}\" must be set to true.")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateMustBeTrue { get; set; }
    }

    [Description("Defines templates for the messages displayed when RuleRange validation rules are broken.")]
    public interface IModelMessageTemplateRuleRange : IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase
    {
        /// <summary>
        /// Names two placeholders, for the lower and upper bound. The wording tells users that both
        /// boundaries count as inside, so with 1 and 10 the message reads "must be within the "1"
        /// and "10" range, boundaries are included".
        /// </summary>
        [DefaultValue("\"{TargetPropertyName}\" must be within the \"{MinimumValue}\" and \"{MaximumValue}\" range, boundaries are included.")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateMustBeInRange { get; set; }
    }

    [Description("Defines templates for the messages displayed when RuleValueComparison validation rules are broken.")]
    public interface IModelMessageTemplateRuleValueComparison : IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase
    {
        /// <summary>
        /// Six templates follow, one per comparison operator: equal, greater, greater or equal,
        /// less, less or equal, and not equal. All of them put the compared value in the
        /// {RightOperand} placeholder.
        /// </summary>
        [DefaultValue("\"{TargetPropertyName}\" must be equal to \"{RightOperand}\".")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateMustBeEqualToOperand { get; set; }
        [DefaultValue("\"{TargetPropertyName}\" must be greater than \"{RightOperand}\".")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateMustBeGreaterThanOperand { get; set; }
        [DefaultValue("\"{TargetPropertyName}\" must be greater than or equal to \"{RightOperand}\".")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateMustBeGreaterThanOrEqualToOperand { get; set; }
        [DefaultValue("\"{TargetPropertyName}\" must be less than \"{RightOperand}\".")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateMustBeLessThanOperand { get; set; }
        /// <summary>
        /// Covers the less-or-equal operator. Its text differs from the greater-or-equal template
        /// only in the direction word.
        /// </summary>
        [DefaultValue("\"{TargetPropertyName}\" must be less than or equal to \"{RightOperand}\".")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateMustBeLessThanOrEqualToOperand { get; set; }
        [DefaultValue("\"{TargetPropertyName}\" must not be equal to \"{RightOperand}\".")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateMustNotBeEqualToOperand { get; set; }
    }

    [Description("Defines templates for the messages displayed when RuleStringComparison validation rules are broken.")]
    public interface IModelMessageTemplateRuleStringComparison : IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase
    {
        /// <summary>
        /// String comparisons use the {OperandValue} placeholder, not the {RightOperand} token used
        /// by the value comparison templates above. A custom template must use the matching token
        /// for its rule kind.
        /// </summary>
        [DefaultValue("\"{TargetPropertyName}\" must contain \"{OperandValue}\".")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateMustContain { get; set; }
        [DefaultValue("\"{TargetPropertyName}\" must begin with \"{OperandValue}\".")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateMustBeginWith { get; set; }
        [DefaultValue("\"{TargetPropertyName}\" must end with \"{OperandValue}\".")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateMustEndWith { get; set; }
        [DefaultValue("\"{TargetPropertyName}\" must be equal to \"{OperandValue}\".")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateMustBeEqual { get; set; }
        /// <summary>
        /// The not-equal string template mirrors MessageTemplateMustBeEqual and differs from it
        /// only in the word "not".
        /// </summary>
        [DefaultValue("\"{TargetPropertyName}\" must not be equal to \"{OperandValue}\".")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateMustNotBeEqual { get; set; }
    }

    [Description("Defines templates for the messages displayed when RuleRegularExpression validation rules are broken.")]
    public interface IModelMessageTemplateRuleRegularExpression : IModelMessageTemplateRuleCollectionProperty,
                                                                  IModelMessageTemplateRuleBase
    {
        /// <summary>
        /// {Pattern} stands for the regular expression. The pattern is quoted as it stands, so
        /// users see the raw expression text.
        /// </summary>
        [DefaultValue("\"{TargetPropertyName}\" must match the following pattern: \"{Pattern}\".")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateMustMatchPattern { get; set; }
    }

    [Description("Defines templates for the messages displayed when RuleCriteria validation rules are broken.")]
    public interface IModelMessageTemplateRuleCriteria : IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase
    {
        /// <summary>
        /// Speaks of the whole object through {TargetObject} rather than a single property, because
        /// a criteria rule tests the object against the {Criteria} expression.
        /// </summary>
        [DefaultValue("The \"{TargetObject}\" object must satisfy the following criteria: \"{Criteria}\".")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateMustSatisfyCriteria { get; set; }
    }

    /// <summary>
    /// Also inherits IModelMessageTemplateRuleSearchObject. The found-objects prefix is therefore
    /// available to this rule and to the ObjectExists, UniqueValue and
    /// CombinationOfPropertiesIsUnique rules below.
    /// </summary>
    [Description("Defines templates for the messages displayed when RuleIsReferenced validation rules are broken.")]
    public interface IModelMessageTemplateRuleIsReferenced : IModelMessageTemplateRuleSearchObject, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase
    {
        [DefaultValue("The \"{TargetObject}\" object must be referenced.")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateMustBeReferenced { get; set; }
    }
    
    [Description("Defines templates for the messages displayed when RuleObjectExists validation rules are broken.")]
    public interface IModelMessageTemplateRuleObjectExists : IModelMessageTemplateRuleSearchObject, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase
    {
        /// <summary>
        /// Names only the {Criteria} placeholder and not a target, since the rule concerns the
        /// existence of matching objects rather than one property.
        /// </summary>
        [DefaultValue("The objects that satisfy the \"{Criteria}\" criteria must exist.")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateMustExist { get; set; }
    }
    
    [Description("Defines templates for the messages displayed when RuleUniqueValue validation rules are broken.")]
    public interface IModelMessageTemplateRuleUniqueValue : IModelMessageTemplateRuleSearchObject, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase
    {
        /// <summary>
        /// {TargetPropertyName} appears twice in this text, so any substitution of the placeholder
        /// applies to both spots.
        /// </summary>
        [DefaultValue("There is an object with the same value specified for \"{TargetPropertyName}\". \"{TargetPropertyName}\" values must be unique.")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateMustBeUnique { get; set; }
    }

    [Description("Defines templates for the messages displayed when RuleCombinationOfPropertiesIsUnique validation rules are broken.")]
    public interface IModelMessageTemplateRuleCombinationOfPropertiesIsUnique : IModelMessageTemplateRuleSearchObject, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase
    {
        /// <summary>
        /// {FormattedTargetProperties} is left unquoted, unlike the single-value placeholders,
        /// because it stands for a list of several property names.
        /// </summary>
        [DefaultValue("Combination of the following properties must be unique: {FormattedTargetProperties}.")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateCombinationOfPropertiesMustBeUnique { get; set; }
    }

    /// <summary>
    /// Shared base of the rules that search for other objects.
    /// </summary>
    [Description("Defines common templates for the messages displayed when object searching validation rules are broken.")]
    public interface IModelMessageTemplateRuleSearchObject : IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase
    {
        /// <summary>
        /// The default ends with a colon and a trailing space, so a list of found objects can be
        /// appended directly after it.
        /// </summary>
        [DefaultValue("The following objects are found: ")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateFoundObjects { get; set; }
    }

    [Description("Defines common templates for the messages displayed when validation rules applied to collection properties are broken.")]
    public interface IModelMessageTemplateRuleCollectionProperty : IModelMessageTemplateRuleBase
    {
        /// <summary>
        /// Used when a rule targets the elements of a collection and the checked object is not one
        /// of them. The owner type and the collection property name are joined with a dot inside
        /// one pair of quotes.
        /// </summary>
        [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateTargetDoesNotSatisfyCollectionCriteria { get; set; }
        /// <summary>
        /// Text in parentheses, ending with a period, that marks a message as applying to the
        /// elements of the named collection.
        /// </summary>
        [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateCollectionValidationMessageSuffix { get; set; }
    }

    /// <summary>
    /// Root of all template interfaces. Because it extends IModelNode, every template interface
    /// here is a model node.
    /// </summary>
    [Description("Defines common templates for the messages displayed when validation rules are broken.")]
    public interface IModelMessageTemplateRuleBase : IModelNode
    {
        /// <summary>
        /// Reports a skipped rule, not a broken one. {Id} names the rule that was not checked
        /// because a target property was empty.
        /// </summary>
        [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateSkipNullOrEmptyValues { get; set; }
        /// <summary>
        /// Like the skip message above, but for the case where the target object fails the rule's
        /// own target criteria.
        /// </summary>
        [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
        [Localizable(true)]
        [Category("Format")]
        string MessageTemplateTargetDoesNotSatisfyTargetCriteria { get; set; }
    }


    /// <summary>
    /// Exposes one template node for each rule kind, through 14 getter-only properties.
    /// </summary>
    public interface IModelValidationDefaultErrorMessageTemplatesExtender
    {
        /// <summary>
        /// The base and collection-property nodes sit beside the rule-specific nodes as separate
        /// properties, even though the rule-specific interfaces already inherit their templates.
        /// </summary>
        IModelMessageTemplateRuleBase RuleBase { get; }
        IModelMessageTemplateRuleCollectionProperty RuleCollectionProperty { get; }
        IModelMessageTemplateRuleRequiredField RuleRequiredField { get; }
        IModelMessageTemplateRuleFromBoolProperty RuleFromBoolProperty { get; }
        IModelMessageTemplateRuleRange RuleRange { get; }
        IModelMessageTemplateRuleValueComparison RuleValueComparison { get; }
        IModelMessageTemplateRuleStringComparison RuleStringComparison { get; }
        IModelMessageTemplateRuleRegularExpression RuleRegularExpression { get; }
        IModelMessageTemplateRuleCriteria RuleCriteria { get; }
        /// <summary>
        /// The search-object node holds only the shared found-objects prefix. It is exposed apart
        /// from the four search rules that inherit it.
        /// </summary>
        IModelMessageTemplateRuleSearchObject RuleSearchObject { get; }
        IModelMessageTemplateRuleObjectExists RuleObjectExists { get; }
        IModelMessageTemplateRuleUniqueValue RuleUniqueValue { get; }
        IModelMessageTemplateRuleIsReferenced RuleIsReferenced { get; }
        IModelMessageTemplateRuleCombinationOfPropertiesIsUnique RuleCombinationOfPropertiesIsUnique { get; }
    }

}
