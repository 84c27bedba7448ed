// Stand-in for the DevExpress library: the interfaces of the application model's nodes (implemented by the generated model classes).
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Model
{
    public interface IModelActionContainer : IModelNode { }
    public interface IModelActionToContainerMapping : IModelNode { }
    public interface IModelAssemblyResourceImageSource : IModelImageSource { }
    public interface IModelBOModel : IModelList<IModelClass>
    {
        IModelClass GetClass(Type type);
    }
    public interface IModelBOModelClassMembers : IModelList<IModelMember> { }
    public interface IModelBaseChoiceActionItem : IModelNode
    {
        string Id { get; set; }
    }
    public interface IModelChoiceActionItem : IModelBaseChoiceActionItem { }
    public interface IModelChoiceActionItems : IModelList<IModelChoiceActionItem> { }
    public interface IModelClassDesignable : IModelNode { }
    public interface IModelClassInterfaces : IModelList<IModelInterfaceLink> { }
    public interface IModelControlDetailItem : IModelViewItem { }
    public interface IModelController : IModelNode { }
    public interface IModelControllerActions : IModelNode { }
    public interface IModelControllers : IModelList<IModelController> { }
    public interface IModelCustomUserControlViewItem : IModelViewItem { }
    public interface IModelDashboardViewItem : IModelViewItem { }
    public interface IModelImageSource : IModelNode { }
    public interface IModelImageSources : IModelList<IModelImageSource> { }
    public interface IModelInterfaceLink : IModelNode { }
    public interface IModelLocalization : IModelList<IModelLocalizationGroup> { }
    public interface IModelLocalizationGroup : IModelLocalizationItemBase, IModelList<IModelLocalizationItemBase> { }
    public interface IModelLocalizationItem : IModelLocalizationItemBase { }
    public interface IModelLocalizationItemBase : IModelNode { }
    public interface IModelRegisteredViewItem : IModelNode { }
    public interface IModelRegisteredViewItems : IModelList<IModelRegisteredViewItem> { }
    public interface IModelSchemaModule : IModelNode { }
    public interface IModelSchemaModules : IModelList<IModelSchemaModule> { }
    public interface IModelStaticImage : IModelViewItem { }
    public interface IModelStaticText : IModelViewItem { }
    public interface IModelToolTip : IModelNode { }
    public interface IModelToolTipOptions : IModelNode { }
    public interface IModelViewController : IModelController { }
    public interface IModelWindowController : IModelController { }
    public interface IModelViews : IModelList<IModelView> { }
}

namespace DevExpress.ExpressApp.Model.Core
{
    public interface IModelFileTypeFilters : IModelNode { }
    public interface IModelCommonFileTypeFilters : IModelNode { }
}

namespace DevExpress.ExpressApp.Editors
{
    public interface IModelRegisteredPropertyEditor : IModelNode { }
    public interface IModelRegisteredPropertyEditors : IModelList<IModelRegisteredPropertyEditor> { }
}

namespace DevExpress.ExpressApp.SystemModule
{
    public interface IModelActionLink : IModelNode { }
    public interface IModelHiddenActions : IModelList<IModelActionLink> { }
    public interface IModelOptionsDashboard : IModelNode { }
    public interface IModelNavigationItem : IModelBaseChoiceActionItem { }
    public interface IModelNavigationItems : IModelList<IModelNavigationItem> { }
    public interface IModelRootNavigationItems : IModelNode { }
    public interface IModelClassNavigation : IModelNode { }
    public interface IModelCreatableItem : IModelBaseChoiceActionItem
    {
        IModelClass ModelClass { get; set; }
    }
    public interface IModelListViewFilterItem : IModelBaseChoiceActionItem { }
    public interface IModelChoiceActionItemChildItemsDisplayStyle : IModelNode { }
    public interface IModelClassShowFindPanel : IModelNode { }
    public interface IModelClassShowAutoFilterRow : IModelNode { }
    public interface IModelClassNewItemRow : IModelNode { }
    public interface IModelClassReportsVisibility : IModelNode { }
}

namespace DevExpress.ExpressApp.Security
{
    public interface IModelNavigationItemPath : IModelNode { }
}

namespace DevExpress.ExpressApp.ConditionalAppearance
{
    public interface IModelAppearanceRule : IModelNode
    {
        DevExpress.ExpressApp.ConditionalAppearance.IAppearanceRuleProperties Attribute { get; set; }
        Type DeclaringType { get; }
    }
    public interface IModelAppearanceRules : IModelList<IModelAppearanceRule> { }
    public interface IModelConditionalAppearance : IModelNode { }
}

namespace DevExpress.ExpressApp.ViewVariantsModule
{
    public interface IModelVariant : IModelNode
    {
        IModelView View { get; set; }
        string Id { get; set; }
    }
    public interface IModelVariants : IModelList<IModelVariant> { }
    public interface IModelNavigationItemsVariantSettings : IModelNode { }
}

namespace DevExpress.ExpressApp.PivotChart
{
    public interface IModelPivotChartNavigation : IModelNode { }
}

namespace DevExpress.ExpressApp.Win.SystemModule
{
    public interface IModelEditorControlSettings : IModelNode { }
    public interface IModelMRUEditSettings : IModelNode { }
    public interface IModelModelEditorSettings : IModelNode { }
    public interface IModelSearchControlSettings : IModelNode { }
    public interface IModelSearchControllerSettings : IModelNode { }
    public interface IModelRootGroupsStyle : IModelNode { }
}

namespace DevExpress.ExpressApp.Validation
{
    public interface IModelApplicationValidation : IModelNode
    {
        IModelValidation Validation { get; }
    }
    public interface IModelValidation : IModelNode
    {
        IModelValidationRules Rules { get; }
        IModelValidationContexts Contexts { get; }
        DevExpress.Persistent.Validation.IModelValidationDefaultErrorMessageTemplates ErrorMessageTemplates { get; }
    }
    public interface IModelValidationContexts : IModelNode { }
    public interface IModelValidationRules : IModelList<IModelRuleBase> { }
    public interface IModelRuleBase : IModelNode, DevExpress.Persistent.Validation.IRuleBaseProperties { }
    public interface IModelRuleCriteria : IModelRuleBase { }
    public interface IModelRuleFromBoolProperty : IModelRuleBase, DevExpress.Persistent.Validation.IRulePropertyValueProperties, DevExpress.Persistent.Validation.IRuleCollectionPropertyProperties { }
    public interface IModelRuleIsReferenced : IModelRuleBase, DevExpress.Persistent.Validation.IRuleCollectionPropertyProperties { }
    public interface IModelRuleObjectExists : IModelRuleBase { }
    public interface IModelRuleRange : IModelRuleBase { }
    public interface IModelRuleRegularExpression : IModelRuleBase
    {
        string MessageTemplateMustMatchPattern { get; set; }
    }
    public interface IModelRuleRequiredField : IModelRuleBase, DevExpress.Persistent.Validation.IRulePropertyValueProperties, DevExpress.Persistent.Validation.IRuleCollectionPropertyProperties { }
    public interface IModelRuleStringComparison : IModelRuleBase
    {
        string MessageTemplateMustContain { get; set; }
        string MessageTemplateMustBeginWith { get; set; }
        string MessageTemplateMustEndWith { get; set; }
        string MessageTemplateMustBeEqual { get; set; }
        string MessageTemplateMustNotBeEqual { get; set; }
    }
    public interface IModelRuleUniqueValue : IModelRuleBase, DevExpress.Persistent.Validation.IRulePropertyValueProperties, DevExpress.Persistent.Validation.IRuleCollectionPropertyProperties { }
    public interface IModelRuleValueComparison : IModelRuleBase { }
}

namespace DevExpress.Persistent.Validation
{
    public interface IModelValidationDefaultErrorMessageTemplates : IModelNode { }
}
