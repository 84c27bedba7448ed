/*
 * Stores the settings of one value-comparison validation rule as a node of the application model.
 * Each property reads and writes its value through the base node's GetValue/SetValue, keyed by a
 * string equal to the property name. Four setters (RightOperandExpression, TargetPropertyName,
 * TargetCollectionPropertyName and TargetType) first pass the incoming value to a DevExpress logic
 * hook and only then store it. The Get...Calculator methods supply default values. Most walk from
 * the model root to the shared value-comparison message templates, and Name comes from
 * RuleBasePropertiesLogic. Each of them has a static twin that takes a plain ModelNode, and the
 * rule's Id is the node's own Id.
 */
using DevExpress.ExpressApp.Validation;

/// <summary>
/// The interface list lets one node serve as a model node and as the rule-properties objects the
/// validation library reads. Every interface member is met either by the virtual properties below
/// or, for IRuleBaseProperties.Id, by the explicit mapping at the end.
/// </summary>
public class ModelRuleValueComparison:DevExpress.ExpressApp.Model.Core.ModelNode, IModelRuleValueComparison, DevExpress.ExpressApp.Validation.IModelRuleBase, DevExpress.Persistent.Validation.IRuleValueComparisonProperties, DevExpress.Persistent.Validation.IRuleSupportsCollectionAggregatesProperties, DevExpress.Persistent.Validation.IRulePropertyValueProperties, DevExpress.Persistent.Validation.IRuleCollectionPropertyProperties, DevExpress.Persistent.Validation.IRuleBaseProperties, DevExpress.ExpressApp.Model.IModelNode
{
    /// <summary>
    /// Both arguments go straight to ModelNode, which owns the node's identity and its value
    /// storage. This class keeps no fields of its own, so every piece of state lives in the base
    /// store.
    /// </summary>
    public ModelRuleValueComparison(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) 
		: base(nodeInfo, nodeId)
    {
    }
    /// <summary>
    /// The static factory has a (ModelNodeInfo, string) to ModelNode shape, so a caller can hold it
    /// as a plain function and still get this concrete type. Each call returns a new, separate
    /// instance.
    /// </summary>
    public static DevExpress.ExpressApp.Model.Core.ModelNode ModelRuleValueComparison_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId)
    {
        return new ModelRuleValueComparison(nodeInfo, nodeId);
    }


    /// <summary>
    /// The string-named StringConverter makes property editors treat this object-typed operand as
    /// text. The type is resolved by name at run time, so a wrong name only shows up when a
    /// designer asks for the converter.
    /// </summary>
    [System.ComponentModel.TypeConverter("System.ComponentModel.StringConverter, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089")]
    [System.ComponentModel.Category("Data")]
    public virtual object RightOperand
    {
        get 
		{ 
			// The key string, not the C# property name, identifies the stored value. If the
			// property is renamed, the key must stay in step with every other use of
			// "RightOperand".
			return base.GetValue<object>("RightOperand");
		}
        set 
		{ 
			base.SetValue<object>("RightOperand", value);
		}
    }


    [System.ComponentModel.Category("Data")]
    public virtual string RightOperandExpression
    {
        get 
		{ 
			return base.GetValue<string>("RightOperandExpression");
		}
        // The ordering matters because the hook runs while the previous expression is still
        // stored. If the hook throws, SetValue is never reached and the old value stays.
        set
        {
            DevExpress.ExpressApp.Validation.RuleValueComparisonPropertiesLogic.BeforeSet_RightOperandExpression(this, value);
            base.SetValue<string>("RightOperandExpression", value);
        }
    }


    /// <summary>
    /// OperatorType selects which of the six MustBe.../MustNotBe... templates below fits the
    /// comparison, for example greater-than pairs with MessageTemplateMustBeGreaterThanOperand.
    /// </summary>
    [System.ComponentModel.Category("Data")]
    public virtual DevExpress.Persistent.Validation.ValueComparisonType OperatorType
    {
        get 
		{ 
			return base.GetValue<DevExpress.Persistent.Validation.ValueComparisonType>("OperatorType");
		}
        set 
		{ 
			base.SetValue<DevExpress.Persistent.Validation.ValueComparisonType>("OperatorType", value);
		}
    }


    /// <summary>
    /// DefaultValue only tells designers and serializers what the default looks like; it does not
    /// assign anything. The value actually read comes from GetValue, and the calculator for this
    /// template is further down. The braces mark placeholders such as {TargetPropertyName}, so
    /// translations must keep them intact.
    /// </summary>
    [System.ComponentModel.DefaultValue("\"{TargetPropertyName}\" must be equal to \"{RightOperand}\".")]
    [System.ComponentModel.Localizable(true)]
    [System.ComponentModel.Category("Format")]
    public virtual string MessageTemplateMustBeEqualToOperand
    {
        get 
		{ 
			return base.GetValue<string>("MessageTemplateMustBeEqualToOperand");
		}
        set 
		{ 
			base.SetValue<string>("MessageTemplateMustBeEqualToOperand", value);
		}
    }


    /// <summary>
    /// Like its siblings, this property is Localizable(true), so resource-based localization tools
    /// pick up its text. The attribute order differs from the neighbouring properties, which has no
    /// effect.
    /// </summary>
    [System.ComponentModel.DefaultValue("\"{TargetPropertyName}\" must be greater than \"{RightOperand}\".")]
    [System.ComponentModel.Category("Format")]
    [System.ComponentModel.Localizable(true)]
    public virtual string MessageTemplateMustBeGreaterThanOperand
    {
        get 
		{ 
			return base.GetValue<string>("MessageTemplateMustBeGreaterThanOperand");
		}
        set 
		{ 
			base.SetValue<string>("MessageTemplateMustBeGreaterThanOperand", value);
		}
    }


    [System.ComponentModel.DefaultValue("\"{TargetPropertyName}\" must be greater than or equal to \"{RightOperand}\".")]
    [System.ComponentModel.Localizable(true)]
    [System.ComponentModel.Category("Format")]
    public virtual string MessageTemplateMustBeGreaterThanOrEqualToOperand
    {
        get 
		{ 
			return base.GetValue<string>("MessageTemplateMustBeGreaterThanOrEqualToOperand");
		}
        set 
		{ 
			base.SetValue<string>("MessageTemplateMustBeGreaterThanOrEqualToOperand", value);
		}
    }


    [System.ComponentModel.DefaultValue("\"{TargetPropertyName}\" must be less than \"{RightOperand}\".")]
    [System.ComponentModel.Category("Format")]
    [System.ComponentModel.Localizable(true)]
    public virtual string MessageTemplateMustBeLessThanOperand
    {
        get 
		{ 
			return base.GetValue<string>("MessageTemplateMustBeLessThanOperand");
		}
        set 
		{ 
			base.SetValue<string>("MessageTemplateMustBeLessThanOperand", value);
		}
    }


    [System.ComponentModel.DefaultValue("\"{TargetPropertyName}\" must be less than or equal to \"{RightOperand}\".")]
    [System.ComponentModel.Category("Format")]
    [System.ComponentModel.Localizable(true)]
    public virtual string MessageTemplateMustBeLessThanOrEqualToOperand
    {
        get 
		{ 
			return base.GetValue<string>("MessageTemplateMustBeLessThanOrEqualToOperand");
		}
        set 
		{ 
			base.SetValue<string>("MessageTemplateMustBeLessThanOrEqualToOperand", value);
		}
    }


    [System.ComponentModel.DefaultValue("\"{TargetPropertyName}\" must not be equal to \"{RightOperand}\".")]
    [System.ComponentModel.Localizable(true)]
    [System.ComponentModel.Category("Format")]
    public virtual string MessageTemplateMustNotBeEqualToOperand
    {
        get 
		{ 
			return base.GetValue<string>("MessageTemplateMustNotBeEqualToOperand");
		}
        set 
		{ 
			base.SetValue<string>("MessageTemplateMustNotBeEqualToOperand", value);
		}
    }


    /// <summary>
    /// The aggregate is nullable, so null means that no aggregate over the target collection is
    /// set. When it is null, GetValue&lt;Nullable&lt;Aggregate&gt;&gt; returns null rather than a
    /// default enum member.
    /// </summary>
    [System.ComponentModel.Category("Behavior")]
    public virtual System.Nullable<DevExpress.Data.Filtering.Aggregate> TargetCollectionAggregate
    {
        get 
		{ 
			return base.GetValue<System.Nullable<DevExpress.Data.Filtering.Aggregate>>("TargetCollectionAggregate");
		}
        set 
		{ 
			base.SetValue<System.Nullable<DevExpress.Data.Filtering.Aggregate>>("TargetCollectionAggregate", value);
		}
    }


    /// <summary>
    /// TargetPropertyName names the checked property on the target type, and the message templates
    /// refer to it through the {TargetPropertyName} placeholder.
    /// </summary>
    [System.ComponentModel.Category("Data")]
    public virtual string TargetPropertyName
    {
        get 
		{ 
			return base.GetValue<string>("TargetPropertyName");
		}
        set
        {
            // The hook sees the incoming name before it is stored and can reject it by throwing,
            // in which case the previous name is kept.
            DevExpress.ExpressApp.Validation.RulePropertyValuePropertiesLogic.BeforeSet_TargetPropertyName(this, value);
            base.SetValue<string>("TargetPropertyName", value);
        }
    }


    /// <summary>
    /// StringToTypeConverter lets the type be entered and shown as text in the model editor, while
    /// the stored value stays a System.Type.
    /// </summary>
    [System.ComponentModel.TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    [System.ComponentModel.Category("Data")]
    public virtual System.Type TargetCollectionOwnerType
    {
        get 
		{ 
			return base.GetValue<System.Type>("TargetCollectionOwnerType");
		}
        set 
		{ 
			base.SetValue<System.Type>("TargetCollectionOwnerType", value);
		}
    }


    [System.ComponentModel.Category("Data")]
    public virtual string TargetCollectionPropertyName
    {
        get 
		{ 
			return base.GetValue<string>("TargetCollectionPropertyName");
		}
        set
        {
            // The same hook-then-store order applies here. The check runs before SetValue, so a
            // throw leaves the stored collection property name unchanged.
            DevExpress.ExpressApp.Validation.RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value);
            base.SetValue<string>("TargetCollectionPropertyName", value);
        }
    }


    /// <summary>
    /// This template and the suffix below are the only ones whose placeholders name
    /// TargetCollectionOwnerType and TargetCollectionPropertyName. Their wording therefore depends
    /// on both collection properties being set.
    /// </summary>
    [System.ComponentModel.DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
    [System.ComponentModel.Category("Format")]
    [System.ComponentModel.Localizable(true)]
    public virtual string MessageTemplateTargetDoesNotSatisfyCollectionCriteria
    {
        get 
		{ 
			return base.GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
		}
        set 
		{ 
			base.SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
		}
    }


    [System.ComponentModel.DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
    [System.ComponentModel.Localizable(true)]
    [System.ComponentModel.Category("Format")]
    public virtual string MessageTemplateCollectionValidationMessageSuffix
    {
        get 
		{ 
			return base.GetValue<string>("MessageTemplateCollectionValidationMessageSuffix");
		}
        set 
		{ 
			base.SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value);
		}
    }


    /// <summary>
    /// Name has no Category attribute, so property grids list it under their default group. Its
    /// default value comes from GetNameCalculator, not from a DefaultValue attribute.
    /// </summary>
    [System.ComponentModel.Localizable(true)]
    public virtual string Name
    {
        get 
		{ 
			return base.GetValue<string>("Name");
		}
        set 
		{ 
			base.SetValue<string>("Name", value);
		}
    }


    /// <summary>
    /// CustomMessageTemplate carries no default attribute and no calculator in this class, so it
    /// reads back whatever the model holds.
    /// </summary>
    [System.ComponentModel.Category("Format")]
    [System.ComponentModel.Localizable(true)]
    public virtual string CustomMessageTemplate
    {
        get 
		{ 
			return base.GetValue<string>("CustomMessageTemplate");
		}
        set 
		{ 
			base.SetValue<string>("CustomMessageTemplate", value);
		}
    }


    /// <summary>
    /// RefreshProperties.All makes a property grid re-query every property after TargetType
    /// changes. The target type can affect how the other properties are shown or converted, such as
    /// TargetPropertyName.
    /// </summary>
    [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
    [System.ComponentModel.TypeConverter("DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter, DevExpress.Persistent.Base.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    [System.ComponentModel.Category("Data")]
    public virtual System.Type TargetType
    {
        get 
		{ 
			return base.GetValue<System.Type>("TargetType");
		}
        set
        {
            // The BeforeSet hook gets the new type before it replaces the old one. An exception
            // from it leaves TargetType as it was.
            DevExpress.ExpressApp.Validation.RuleBasePropertiesLogic.BeforeSet_TargetType(this, value);
            base.SetValue<System.Type>("TargetType", value);
        }
    }


    /// <summary>
    /// The Error default here is the value designers treat as the default for the result severity.
    /// </summary>
    [System.ComponentModel.DefaultValue(DevExpress.Persistent.Validation.ValidationResultType.Error)]
    [System.ComponentModel.Category("Behavior")]
    public virtual DevExpress.Persistent.Validation.ValidationResultType ResultType
    {
        get 
		{ 
			return base.GetValue<DevExpress.Persistent.Validation.ValidationResultType>("ResultType");
		}
        set 
		{ 
			base.SetValue<DevExpress.Persistent.Validation.ValidationResultType>("ResultType", value);
		}
    }


    /// <summary>
    /// TargetContextIDs is a single string, and the DefaultValidationContextsConverter referenced
    /// by name handles how it is edited.
    /// </summary>
    [System.ComponentModel.Category("Behavior")]
    [System.ComponentModel.TypeConverter("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.Persistent.Base.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    public virtual string TargetContextIDs
    {
        get 
		{ 
			return base.GetValue<string>("TargetContextIDs");
		}
        set 
		{ 
			base.SetValue<string>("TargetContextIDs", value);
		}
    }


    /// <summary>
    /// By the DefaultValue attributes, InvertResult defaults to false and SkipNullOrEmptyValues to
    /// true.
    /// </summary>
    [System.ComponentModel.DefaultValue(false)]
    [System.ComponentModel.Category("Behavior")]
    public virtual bool InvertResult
    {
        get 
		{ 
			return base.GetValue<bool>("InvertResult");
		}
        set 
		{ 
			base.SetValue<bool>("InvertResult", value);
		}
    }


    [System.ComponentModel.DefaultValue(true)]
    [System.ComponentModel.Category("Behavior")]
    public virtual bool SkipNullOrEmptyValues
    {
        get 
		{ 
			return base.GetValue<bool>("SkipNullOrEmptyValues");
		}
        set 
		{ 
			base.SetValue<bool>("SkipNullOrEmptyValues", value);
		}
    }


    /// <summary>
    /// The "+" joins two constant strings, so the attribute argument is still a compile-time
    /// constant, which attribute arguments must be.
    /// </summary>
    [System.ComponentModel.DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is " +
        "empty.")]
    [System.ComponentModel.Category("Format")]
    [System.ComponentModel.Localizable(true)]
    public virtual string MessageTemplateSkipNullOrEmptyValues
    {
        get 
		{ 
			return base.GetValue<string>("MessageTemplateSkipNullOrEmptyValues");
		}
        set 
		{ 
			base.SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value);
		}
    }


    [System.ComponentModel.Category("Format")]
    [System.ComponentModel.DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy r" +
        "ule\'s target criteria.")]
    [System.ComponentModel.Localizable(true)]
    public virtual string MessageTemplateTargetDoesNotSatisfyTargetCriteria
    {
        get 
		{ 
			return base.GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria");
		}
        set 
		{ 
			base.SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value);
		}
    }


    /// <summary>
    /// The Editor attribute names the criteria editor and its UITypeEditor base by
    /// assembly-qualified strings. Nothing loads until a designer actually opens the editor.
    /// </summary>
    [System.ComponentModel.Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress" +
        ".ExpressApp.Win.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d175" +
        "4d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutr" +
        "al, PublicKeyToken=b03f5f7f11d50a3a")]
    [System.ComponentModel.Category("Behavior")]
    public virtual string TargetCriteria
    {
        get 
		{ 
			return base.GetValue<string>("TargetCriteria");
		}
        set 
		{ 
			base.SetValue<string>("TargetCriteria", value);
		}
    }

    /// <summary>
    /// The chain works as follows: the root is cast to IModelApplicationValidation, its
    /// ErrorMessageTemplates node is cast to the extender, and RuleValueComparison then gives the
    /// shared template. Both are direct casts, so a root or template node lacking those interfaces
    /// throws InvalidCastException instead of returning null.
    /// </summary>
    public string GetMessageTemplateMustBeEqualToOperandCalculator()
    {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(base.Root)).Validation.ErrorMessageTemplates).@RuleValueComparison.@MessageTemplateMustBeEqualToOperand;
    }
	/// <summary>
	/// The static form casts the node back to this class before delegating. A node of another type
	/// throws InvalidCastException, and a null node throws NullReferenceException on the call.
	/// </summary>
	public static object GetStaticMessageTemplateMustBeEqualToOperandCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node)
	{
		return ((ModelRuleValueComparison)(node)).GetMessageTemplateMustBeEqualToOperandCalculator();
	}

    /// <summary>
    /// The greater-than default is looked up the same way. Each rule node therefore reads one
    /// shared template until its own value is set.
    /// </summary>
    public string GetMessageTemplateMustBeGreaterThanOperandCalculator()
    {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(base.Root)).Validation.ErrorMessageTemplates).@RuleValueComparison.@MessageTemplateMustBeGreaterThanOperand;
    }
	public static object GetStaticMessageTemplateMustBeGreaterThanOperandCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node)
	{
		return ((ModelRuleValueComparison)(node)).GetMessageTemplateMustBeGreaterThanOperandCalculator();
	}

    /// <summary>
    /// Through the same path, the greater-than-or-equal template comes from the shared
    /// RuleValueComparison node.
    /// </summary>
    public string GetMessageTemplateMustBeGreaterThanOrEqualToOperandCalculator()
    {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(base.Root)).Validation.ErrorMessageTemplates).@RuleValueComparison.@MessageTemplateMustBeGreaterThanOrEqualToOperand;
    }
	public static object GetStaticMessageTemplateMustBeGreaterThanOrEqualToOperandCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node)
	{
		return ((ModelRuleValueComparison)(node)).GetMessageTemplateMustBeGreaterThanOrEqualToOperandCalculator();
	}

    /// <summary>
    /// Through the same path, the less-than template comes from the shared RuleValueComparison
    /// node.
    /// </summary>
    public string GetMessageTemplateMustBeLessThanOperandCalculator()
    {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(base.Root)).Validation.ErrorMessageTemplates).@RuleValueComparison.@MessageTemplateMustBeLessThanOperand;
    }
	public static object GetStaticMessageTemplateMustBeLessThanOperandCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node)
	{
		return ((ModelRuleValueComparison)(node)).GetMessageTemplateMustBeLessThanOperandCalculator();
	}

    /// <summary>
    /// Through the same path, the less-than-or-equal template comes from the shared
    /// RuleValueComparison node.
    /// </summary>
    public string GetMessageTemplateMustBeLessThanOrEqualToOperandCalculator()
    {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(base.Root)).Validation.ErrorMessageTemplates).@RuleValueComparison.@MessageTemplateMustBeLessThanOrEqualToOperand;
    }
	public static object GetStaticMessageTemplateMustBeLessThanOrEqualToOperandCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node)
	{
		return ((ModelRuleValueComparison)(node)).GetMessageTemplateMustBeLessThanOrEqualToOperandCalculator();
	}

    /// <summary>
    /// The not-equal template follows the same root-to-templates path as the five comparison
    /// templates above it.
    /// </summary>
    public string GetMessageTemplateMustNotBeEqualToOperandCalculator()
    {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(base.Root)).Validation.ErrorMessageTemplates).@RuleValueComparison.@MessageTemplateMustNotBeEqualToOperand;
    }
	public static object GetStaticMessageTemplateMustNotBeEqualToOperandCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node)
	{
		return ((ModelRuleValueComparison)(node)).GetMessageTemplateMustNotBeEqualToOperandCalculator();
	}

    public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator()
    {
        // The collection-related templates are read from the per-rule template node, which
        // inherits them from IModelMessageTemplateRuleCollectionProperty.
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(base.Root)).Validation.ErrorMessageTemplates).@RuleValueComparison.@MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
    }
	public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node)
	{
		return ((ModelRuleValueComparison)(node)).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
	}

    /// <summary>
    /// The collection suffix default is read from the same shared template node as the
    /// collection-criteria message.
    /// </summary>
    public string GetMessageTemplateCollectionValidationMessageSuffixCalculator()
    {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(base.Root)).Validation.ErrorMessageTemplates).@RuleValueComparison.@MessageTemplateCollectionValidationMessageSuffix;
    }
	public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node)
	{
		return ((ModelRuleValueComparison)(node)).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
	}

    /// <summary>
    /// Unlike the template calculators, Name does not come from the template tree. It is computed
    /// from this node by RuleBasePropertiesLogic.Get_Name.
    /// </summary>
    public string GetNameCalculator()
    {
        return DevExpress.ExpressApp.Validation.RuleBasePropertiesLogic.Get_Name(this);
    }
	public static object GetStaticNameCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node)
	{
		return ((ModelRuleValueComparison)(node)).GetNameCalculator();
	}

    public string GetMessageTemplateSkipNullOrEmptyValuesCalculator()
    {
        // Base-rule templates such as the skipped-empty-value message come from the same template
        // node, which inherits them from IModelMessageTemplateRuleBase.
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(base.Root)).Validation.ErrorMessageTemplates).@RuleValueComparison.@MessageTemplateSkipNullOrEmptyValues;
    }
	public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node)
	{
		return ((ModelRuleValueComparison)(node)).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
	}


    /// <summary>
    /// The target-criteria default is read through the same root cast chain as the others, so it
    /// has the same InvalidCastException risk if the root lacks the validation interfaces.
    /// </summary>
    public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator()
    {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(base.Root)).Validation.ErrorMessageTemplates).@RuleValueComparison.@MessageTemplateTargetDoesNotSatisfyTargetCriteria;
    }
	public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node)
	{
		return ((ModelRuleValueComparison)(node)).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
	}



    /// <summary>
    /// The explicit implementation maps the rule's Id onto the model node's own Id. Reading or
    /// writing it through IRuleBaseProperties therefore changes the node identity itself, with no
    /// separate stored value.
    /// </summary>
    string DevExpress.Persistent.Validation.IRuleBaseProperties.Id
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
}
