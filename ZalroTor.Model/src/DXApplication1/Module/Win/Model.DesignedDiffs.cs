/*
 * Defines two application-model node classes for validation rules: one for required-field rules
 * and one for rules that check a boolean property. Each property reads and writes its value in the
 * underlying ModelNode through GetValue and SetValue, using the property's own name as the key. A
 * few setters first pass the new value to a shared logic class. The Get...Calculator methods fetch
 * default message templates from the validation error-message templates under the model root. Each
 * has a static twin that takes a plain ModelNode and casts it back to the concrete class.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.Win.Layout;
using DevExpress.ExpressApp.Chart.Win;
using DevExpress.ExpressApp.Chart;
using DevExpress.ExpressApp.Chart.Services;
using DevExpress.ExpressApp.FileAttachment.Win;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.ExpressApp.PivotGrid;
using DevExpress.ExpressApp.PivotChart;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.Persistent.Validation;
namespace DXApplication1.Module.Win {
	#region Application Model
	/// <summary>
	/// Model node for a required-field rule. It keeps no fields of its own: every value lives in
	/// the base node's storage and is reached by a string key.
	/// </summary>
	public class ModelRuleRequiredField : DevExpress.ExpressApp.Model.Core.ModelNode, IModelRuleRequiredField {
		/// <summary>
		/// Only forwards the node info and id to ModelNode. The id passed here is the same value
		/// later exposed as the rule's Id.
		/// </summary>
		public ModelRuleRequiredField(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : 
			base(nodeInfo, nodeId) { 		}
			/// <summary>
			/// Static factory with the (ModelNodeInfo, string) to ModelNode shape. A caller can
			/// build this node through a delegate without naming the constructor.
			/// </summary>
			static public DevExpress.ExpressApp.Model.Core.ModelNode ModelRuleRequiredField_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
			return new ModelRuleRequiredField(nodeInfo, nodeId);
		}
		#region IModelRuleRequiredField Members
		/// <summary>
		/// Defaults to false here, while ModelRuleFromBoolProperty declares true for the same
		/// property. Code that treats both rule kinds alike must not assume one shared default.
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(false)]
		public bool SkipNullOrEmptyValues {
			get {
				// The key string must equal the property name exactly. A mistyped key reads and
				// writes a different slot, so the getter and setter would disagree with each
				// other.
				return GetValue<bool>("SkipNullOrEmptyValues");
			}
			set {
				SetValue<bool>("SkipNullOrEmptyValues", value);
			}
		}
		/// <summary>
		/// The braced token in the default text, {TargetPropertyName}, matches a property name on
		/// this node. Renaming that property leaves the token naming nothing on the node.
		/// </summary>
		[Category("Format")]
		[Localizable(true)]
		[DefaultValue("\"{TargetPropertyName}\" must not be empty.")]
		public string MessageTemplateMustNotBeEmpty {
			get {
				return GetValue<string>("MessageTemplateMustNotBeEmpty");
			}
			set {
				SetValue<string>("MessageTemplateMustNotBeEmpty", value);
			}
		}
		#endregion
	    #region Default XAF Members Logic Implementation
		#region IModelRuleRequiredField Members

		#region IModelRuleRequiredField Members
	    /// <summary>
	    /// Name of the property on the target object that the rule inspects. The setter runs a
	    /// shared logic hook before the value is stored.
	    /// </summary>
	    [Category("Data")]
	    public string TargetPropertyName {
	        get { return GetValue<string>("TargetPropertyName"); }
	        set { 
                // The hook runs first and gets the new value while the old one is still stored. If
                // it throws, SetValue is never reached and the previous name stays.
                RulePropertyValuePropertiesLogic.BeforeSet_TargetPropertyName(this, value);
                SetValue<string>("TargetPropertyName", value); 
            }
	    }
	    /// <summary>
	    /// The converter is named by an assembly-qualified string and loaded by name when used. It
	    /// lets a property grid show and edit this Type as text.
	    /// </summary>
	    [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
	    [Category("Data")]
	    public Type TargetCollectionOwnerType {
	        get { return GetValue<Type>("TargetCollectionOwnerType"); }
	        set { SetValue<Type>("TargetCollectionOwnerType", value); }
	    }
	    [Category("Data")]
	    public string TargetCollectionPropertyName {
	        get { return GetValue<string>("TargetCollectionPropertyName"); }
	        set { 
                // Same ordering as TargetPropertyName: the collection logic sees the value before
                // it is stored, and an exception here stops the assignment.
                RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value);
                SetValue<string>("TargetCollectionPropertyName", value); 
            }
	    }
        /// <summary>
        /// Its default text refers to {Id} and to both collection properties. A rule whose
        /// collection properties are unset has those tokens point at empty values.
        /// </summary>
        [Category("Format")]
        [Localizable(true)]
        [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
            get {
                return GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
            }
            set {
                SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
            }
        }
        /// <summary>
        /// Suffix template built from the same two collection properties as the template above.
        /// </summary>
        [Category("Format")]
        [Localizable(true)]
        [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
        public string MessageTemplateCollectionValidationMessageSuffix {
            get {
                return GetValue<string>("MessageTemplateCollectionValidationMessageSuffix");
            }
            set {
                SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value);
            }
        }
	    /// <summary>
	    /// Walks from the model root to the validation error-message templates and reads the
	    /// RuleRequiredField branch. Both casts are direct, so a root without
	    /// IModelApplicationValidation, or a templates node without the extender interface, throws
	    /// InvalidCastException rather than returning null.
	    /// </summary>
	    public string GetMessageTemplateMustNotBeEmptyCalculator() {
	        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleRequiredField.MessageTemplateMustNotBeEmpty;
	    }
	    /// <summary>
	    /// Static entry point that takes an untyped node. Passing a node of any other class throws
	    /// InvalidCastException at the cast.
	    /// </summary>
	    public static object GetStaticMessageTemplateMustNotBeEmptyCalculator(ModelNode node) {
	        return ((ModelRuleRequiredField)node).GetMessageTemplateMustNotBeEmptyCalculator();
	    }
	    public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
	        // Same lookup as the must-not-be-empty default, on the shared RuleRequiredField
	        // templates node.
	        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleRequiredField.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
	    }
	    /// <summary>
	    /// Same cast-and-forward pattern as the other static calculators, tied to this class.
	    /// </summary>
	    public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
	        return ((ModelRuleRequiredField)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
	    }
	    /// <summary>
	    /// Reads the suffix default from the RuleRequiredField branch, next to the other
	    /// required-field defaults.
	    /// </summary>
	    public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
	        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleRequiredField.MessageTemplateCollectionValidationMessageSuffix;
	    }
	    /// <summary>
	    /// Casts to ModelRuleRequiredField, so it only works for nodes of this class.
	    /// </summary>
	    public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
	        return ((ModelRuleRequiredField)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
	    }

		#region IValidationTargetProperties Members

		#region IRuleBaseProperties Member

	    /// <summary>
	    /// Hands the whole node to RuleBasePropertiesLogic.Get_Name and returns its result
	    /// unchanged. This class adds nothing to how the name is built.
	    /// </summary>
	    public string GetNameCalculator() {
	        return DevExpress.ExpressApp.Validation.RuleBasePropertiesLogic.Get_Name(this);
	    }
	    /// <summary>
	    /// Static form of the name calculator. Like the others, it fails with InvalidCastException
	    /// on a node of another class.
	    /// </summary>
	    public static object GetStaticNameCalculator(ModelNode node) {
	        return ((ModelRuleRequiredField)node).GetNameCalculator();
	    }
		#region IModelRuleBase Member
		/// <summary>
		/// Explicit interface member that forwards to the node's own Id. Reading or writing the
		/// rule Id through IRuleBaseProperties therefore changes the model node's id too; there is
		/// no separate copy.
		/// </summary>
		string IRuleBaseProperties.Id { get { return base.Id; } set { base.Id = value; } }
		#endregion
	    /// <summary>
	    /// Stored under the key "Name" with no DefaultValue attribute. GetNameCalculator computes a
	    /// name separately through the shared logic class.
	    /// </summary>
	    [Localizable(true)]
	    public string Name {
	        get { return GetValue<string>("Name"); }
	        set { SetValue<string>("Name", value); }
	    }
	    /// <summary>
	    /// Free-form message text. It has no DefaultValue attribute, unlike the fixed templates
	    /// below.
	    /// </summary>
	    [Category("Format")]
	    [Localizable(true)]
	    public string CustomMessageTemplate {
	        get { return GetValue<string>("CustomMessageTemplate"); }
	        set { SetValue<string>("CustomMessageTemplate", value); }
	    }
	    /// <summary>
	    /// RefreshProperties.All makes a property grid re-query every property after TargetType
	    /// changes, because other properties' choices can depend on the target type.
	    /// </summary>
	    [RefreshProperties(RefreshProperties.All)]
	    [TypeConverter("DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter, DevExpress.Persistent.Base.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
	    [Category("Data")]
	    public Type TargetType {
	        get { return GetValue<Type>("TargetType"); }
	        set { 
                // The target-type hook runs before the store; an exception here leaves the
                // previous type in place.
                RuleBasePropertiesLogic.BeforeSet_TargetType(this,value);
                SetValue<Type>("TargetType", value); 
            }
	    }
	    /// <summary>
	    /// Defaults to ValidationResultType.Error, as declared for both rule classes here.
	    /// </summary>
	    [DefaultValue(ValidationResultType.Error)]
	    [Category("Behavior")]
	    public ValidationResultType ResultType {
	        get { return GetValue<ValidationResultType>("ResultType"); }
	        set { SetValue<ValidationResultType>("ResultType", value); }
	    }
	    /// <summary>
	    /// Context IDs are held as one string. The named converter supplies the editing behaviour
	    /// in a property grid.
	    /// </summary>
	    [Category("Behavior")]
	    [TypeConverter("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.Persistent.Base.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
	    public string TargetContextIDs {
	        get { return GetValue<string>("TargetContextIDs"); }
	        set { SetValue<string>("TargetContextIDs", value); }
	    }
	    /// <summary>
	    /// Defaults to false in both classes.
	    /// </summary>
	    [DefaultValue(false)]
	    [Category("Behavior")]
	    public bool InvertResult {
	        get { return GetValue<bool>("InvertResult"); }
	        set { SetValue<bool>("InvertResult", value); }
	    }
	    /// <summary>
	    /// Default text for a skipped check. It uses only {Id}, which the explicit
	    /// IRuleBaseProperties.Id forwards to the node id.
	    /// </summary>
	    [Localizable(true)]
	    [Category("Format")]
	    [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
	    public string MessageTemplateSkipNullOrEmptyValues {
	        get { return GetValue<string>("MessageTemplateSkipNullOrEmptyValues"); }
	        set { SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value); }
	    }
        /// <summary>
        /// The Editor attribute names a criteria editor control and the UITypeEditor base type by
        /// string, so a property grid can open a dedicated editor for this criteria text instead of
        /// a plain text box.
        /// </summary>
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	    [Category("Behavior")]
	    public string TargetCriteria {
	        get { return GetValue<string>("TargetCriteria"); }
	        set { SetValue<string>("TargetCriteria", value); }
	    }
	    /// <summary>
	    /// Its default text uses {Id}, like the skip template, and no other node property.
	    /// </summary>
	    [Category("Format")]
	    [Localizable(true)]
	    [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
	    public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
	        get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
	        set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
	    }
	    /// <summary>
	    /// Reads the RuleRequiredField branch of the shared templates. The same cast chain, and the
	    /// same InvalidCastException risk, apply as in GetMessageTemplateMustNotBeEmptyCalculator.
	    /// </summary>
	    public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
	        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleRequiredField.MessageTemplateSkipNullOrEmptyValues;
	    }
	    /// <summary>
	    /// Casts the untyped node to ModelRuleRequiredField before calling the instance calculator.
	    /// </summary>
	    public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
	        return ((ModelRuleRequiredField)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
	    }
	    /// <summary>
	    /// Last of the required-field calculators; it reads the target-criteria template from the
	    /// RuleRequiredField branch.
	    /// </summary>
	    public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
	        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleRequiredField.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
	    }
	    /// <summary>
	    /// Cast-and-forward wrapper; a node of another class throws InvalidCastException.
	    /// </summary>
	    public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
	        return ((ModelRuleRequiredField)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
	    }
		#endregion
		#endregion
		#endregion
		#endregion
		#endregion
	}
	/// <summary>
	/// Model node for a rule driven by a boolean property. Its layout mirrors
	/// ModelRuleRequiredField, but its calculators read the RuleFromBoolProperty branch of the
	/// default templates, and SkipNullOrEmptyValues defaults to true.
	/// </summary>
	public class ModelRuleFromBoolProperty : DevExpress.ExpressApp.Model.Core.ModelNode, IModelRuleFromBoolProperty {
		/// <summary>
		/// Like the required-field node, it passes node info and id straight to ModelNode and keeps
		/// no state of its own.
		/// </summary>
		public ModelRuleFromBoolProperty(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : 
			base(nodeInfo, nodeId) { 		}
			/// <summary>
			/// Factory with the same (ModelNodeInfo, string) shape as
			/// ModelRuleRequiredField_CreateNode, returning this class instead.
			/// </summary>
			static public DevExpress.ExpressApp.Model.Core.ModelNode ModelRuleFromBoolProperty_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
			return new ModelRuleFromBoolProperty(nodeInfo, nodeId);
		}
		#region IModelRuleFromBoolProperty Members
		/// <summary>
		/// Its default text uses {TargetPropertyName}, which matches the TargetPropertyName
		/// property declared further down in this class.
		/// </summary>
		[Localizable(true)]
		[Category("Format")]
		[DefaultValue("\"{TargetPropertyName}\" must be set to true.")]
		public string MessageTemplateMustBeTrue {
			get {
				return GetValue<string>("MessageTemplateMustBeTrue");
			}
			set {
				SetValue<string>("MessageTemplateMustBeTrue", value);
			}
		}
		/// <summary>
		/// Stored as a single string with no setter hook, so this class applies no checks or
		/// reformatting to what is assigned.
		/// </summary>
		[Category("Data")]
		public string UsedProperties {
			get {
				return GetValue<string>("UsedProperties");
			}
			set {
				SetValue<string>("UsedProperties", value);
			}
		}
		#endregion
	    #region Default XAF Members Logic Implementation
		#region IModelRuleFromBoolProperty Members

		#region IModelRuleFromBoolProperty Members
	    [Category("Data")]
	    public string TargetPropertyName {
	        get { return GetValue<string>("TargetPropertyName"); }
	        set { 
                // Same hook and ordering as in ModelRuleRequiredField: the shared logic sees the
                // value first, and an exception skips the store.
                RulePropertyValuePropertiesLogic.BeforeSet_TargetPropertyName(this, value);
                SetValue<string>("TargetPropertyName", value); 
            }
	    }
	    [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
	    [Category("Data")]
	    public Type TargetCollectionOwnerType {
	        get { return GetValue<Type>("TargetCollectionOwnerType"); }
	        set { SetValue<Type>("TargetCollectionOwnerType", value); }
	    }
	    [Category("Data")]
	    public string TargetCollectionPropertyName {
	        get { return GetValue<string>("TargetCollectionPropertyName"); }
	        set { 
                // Collection-name hook, again run before the value is stored.
                RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value);
                SetValue<string>("TargetCollectionPropertyName", value); 
            }
	    }
        [Category("Format")]
        [Localizable(true)]
        [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
            get {
                return GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
            }
            set {
                SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
            }
        }
        [Category("Format")]
        [Localizable(true)]
        [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
        public string MessageTemplateCollectionValidationMessageSuffix {
            get {
                return GetValue<string>("MessageTemplateCollectionValidationMessageSuffix");
            }
            set {
                SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value);
            }
        }
	    /// <summary>
	    /// Same root-to-templates cast chain as the required-field calculators, but it ends at
	    /// RuleFromBoolProperty. Code copied between the two classes must switch this branch, or
	    /// one rule kind shows the other's defaults.
	    /// </summary>
	    public string GetMessageTemplateMustBeTrueCalculator() {
	        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleFromBoolProperty.MessageTemplateMustBeTrue;
	    }
	    /// <summary>
	    /// Casts to ModelRuleFromBoolProperty, so a required-field node passed here throws
	    /// InvalidCastException.
	    /// </summary>
	    public static object GetStaticMessageTemplateMustBeTrueCalculator(ModelNode node) {
	        return ((ModelRuleFromBoolProperty)node).GetMessageTemplateMustBeTrueCalculator();
	    }
	    /// <summary>
	    /// Reads the collection-criteria default from the RuleFromBoolProperty branch.
	    /// </summary>
	    public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
	        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleFromBoolProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
	    }
	    /// <summary>
	    /// Static cast-and-forward wrapper tied to this class.
	    /// </summary>
	    public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
	        return ((ModelRuleFromBoolProperty)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
	    }
	    /// <summary>
	    /// Suffix default from the RuleFromBoolProperty branch.
	    /// </summary>
	    public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
	        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleFromBoolProperty.MessageTemplateCollectionValidationMessageSuffix;
	    }
	    /// <summary>
	    /// Static cast-and-forward wrapper tied to this class.
	    /// </summary>
	    public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
	        return ((ModelRuleFromBoolProperty)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
	    }

		#region IValidationTargetProperties Members

		#region IRuleBaseProperties Member

	    /// <summary>
	    /// Same delegation to RuleBasePropertiesLogic.Get_Name as the other class, passing this
	    /// node.
	    /// </summary>
	    public string GetNameCalculator() {
	        return DevExpress.ExpressApp.Validation.RuleBasePropertiesLogic.Get_Name(this);
	    }
	    /// <summary>
	    /// Static name calculator; the cast restricts it to nodes of this class.
	    /// </summary>
	    public static object GetStaticNameCalculator(ModelNode node) {
	        return ((ModelRuleFromBoolProperty)node).GetNameCalculator();
	    }
		#region IModelRuleBase Member
		/// <summary>
		/// Forwards the interface Id to the node id, so the two can never differ.
		/// </summary>
		string IRuleBaseProperties.Id { get { return base.Id; } set { base.Id = value; } }
		#endregion
	    [Localizable(true)]
	    public string Name {
	        get { return GetValue<string>("Name"); }
	        set { SetValue<string>("Name", value); }
	    }
	    [Category("Format")]
	    [Localizable(true)]
	    public string CustomMessageTemplate {
	        get { return GetValue<string>("CustomMessageTemplate"); }
	        set { SetValue<string>("CustomMessageTemplate", value); }
	    }
	    [RefreshProperties(RefreshProperties.All)]
	    [TypeConverter("DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter, DevExpress.Persistent.Base.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
	    [Category("Data")]
	    public Type TargetType {
	        get { return GetValue<Type>("TargetType"); }
	        set { 
                // Target-type hook runs before the store, as in the other class.
                RuleBasePropertiesLogic.BeforeSet_TargetType(this,value);
                SetValue<Type>("TargetType", value); 
            }
	    }
	    [DefaultValue(ValidationResultType.Error)]
	    [Category("Behavior")]
	    public ValidationResultType ResultType {
	        get { return GetValue<ValidationResultType>("ResultType"); }
	        set { SetValue<ValidationResultType>("ResultType", value); }
	    }
	    /// <summary>
	    /// Context IDs stored as one string, edited through the named converter.
	    /// </summary>
	    [TypeConverter("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.Persistent.Base.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
	    [Category("Behavior")]
	    public string TargetContextIDs {
	        get { return GetValue<string>("TargetContextIDs"); }
	        set { SetValue<string>("TargetContextIDs", value); }
	    }
	    [DefaultValue(false)]
	    [Category("Behavior")]
	    public bool InvertResult {
	        get { return GetValue<bool>("InvertResult"); }
	        set { SetValue<bool>("InvertResult", value); }
	    }
	    /// <summary>
	    /// Declared default is true here, against false in ModelRuleRequiredField. The same setting
	    /// therefore behaves differently for the two rule kinds when left unset.
	    /// </summary>
	    [DefaultValue(true)]
	    [Category("Behavior")]
	    public bool SkipNullOrEmptyValues {
	        get { return GetValue<bool>("SkipNullOrEmptyValues"); }
	        set { SetValue<bool>("SkipNullOrEmptyValues", value); }
	    }
	    [Category("Format")]
	    [Localizable(true)]
	    [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
	    public string MessageTemplateSkipNullOrEmptyValues {
	        get { return GetValue<string>("MessageTemplateSkipNullOrEmptyValues"); }
	        set { SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value); }
	    }
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	    [Category("Behavior")]
	    public string TargetCriteria {
	        get { return GetValue<string>("TargetCriteria"); }
	        set { SetValue<string>("TargetCriteria", value); }
	    }
	    [Category("Format")]
	    [Localizable(true)]
	    [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
	    public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
	        get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
	        set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
	    }
	    /// <summary>
	    /// Reads the skip template from the RuleFromBoolProperty branch.
	    /// </summary>
	    public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
	        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleFromBoolProperty.MessageTemplateSkipNullOrEmptyValues;
	    }
	    /// <summary>
	    /// Static wrapper; a node of another class throws InvalidCastException.
	    /// </summary>
	    public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
	        return ((ModelRuleFromBoolProperty)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
	    }
	    /// <summary>
	    /// Reads the target-criteria template from the RuleFromBoolProperty branch.
	    /// </summary>
	    public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
	        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleFromBoolProperty.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
	    }
	    /// <summary>
	    /// Static wrapper for the criteria calculator; it casts to ModelRuleFromBoolProperty like
	    /// the others.
	    /// </summary>
	    public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
	        return ((ModelRuleFromBoolProperty)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
	    }
		#endregion
		#endregion
		#endregion
		#endregion
		#endregion
	}
	#endregion
}
