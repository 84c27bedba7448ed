// Stand-in for the DevExpress library: the computed defaults of application-model nodes (the *Logic classes the generated model classes call).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;

namespace DevExpress.ExpressApp.Model.Core
{
    static class ModelHelper
    {
        /// <summary>The [ModelDefault(name, value)] of the class, converted; else the fallback.</summary>
        public static T ClassDefault<T>(ITypeInfo info, string name, T fallback)
        {
            var a = info?.Type.GetCustomAttributes(typeof(ModelDefaultAttribute), true).Cast<ModelDefaultAttribute>().FirstOrDefault(d => d.PropertyName == name);
            if (a == null) return fallback;
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)(type.IsEnum ? Enum.Parse(type, a.PropertyValue) : Convert.ChangeType(a.PropertyValue, type));
        }
        public static IEnumerable<Type> AllTypes()
        {
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types) yield return t;
            }
        }
        public static IEnumerable<IModelNode> Children(IModelNode node) { for (int i = 0; i < node.NodeCount; i++) yield return node.GetNode(i); }
    }
}

namespace DevExpress.ExpressApp.Model.DomainLogics
{
    public static class ModelClassLogic
    {
        public static IModelList<IModelMember> Get_AllMembers(IModelClass modelClass)
        {
            var members = new CalculatedModelNodeList<IModelMember>(modelClass.OwnMembers ?? Enumerable.Empty<IModelMember>());
            if (modelClass.BaseClass != null) members.AddRange(modelClass.BaseClass.AllMembers.Where(m => members[((ModelNode)(object)m).Id] == null));
            return members;
        }
        public static IModelMember FindMember(IModelClass modelClass, string memberName) => modelClass.AllMembers?[memberName];
        public static IModelMember FindOwnMember(IModelClass modelClass, string memberName) => modelClass.OwnMembers?[memberName];
        public static IModelClass Get_BaseClass(IModelClass modelClass)
        {
            var baseType = modelClass.TypeInfo?.Base?.Type;
            return baseType == null ? null : (((ModelNode)(object)modelClass).Parent as IModelBOModel)?.GetClass(baseType);
        }
        public static string Get_ShortName(IModelClass modelClass) => modelClass.TypeInfo?.Name;
        public static string Get_ImageName(IModelClass modelClass) => (modelClass.TypeInfo?.FindAttribute<ImageNameAttribute>())?.ImageName;
        public static string Get_DefaultListViewImage(IModelClass modelClass) => modelClass.ImageName;
        public static string Get_DefaultDetailViewImage(IModelClass modelClass) => modelClass.ImageName;
        public static bool Get_DefaultListViewAllowEdit(IModelClass modelClass) => ModelHelper.ClassDefault(modelClass.TypeInfo, "DefaultListViewAllowEdit", false);
        public static MasterDetailMode Get_DefaultListViewMasterDetailMode(IModelClass modelClass) => ModelHelper.ClassDefault(modelClass.TypeInfo, "DefaultListViewMasterDetailMode", MasterDetailMode.ListViewOnly);
        /// <summary>The class's default property: its XafDefaultProperty (a domain component's generated class: its interface's) or
        /// DefaultProperty attribute, else a member named Name, else the first whose name contains "Name", as the framework takes it.</summary>
        public static string Get_DefaultProperty(IModelClass modelClass) => modelClass.TypeInfo == null ? null : DefaultPropertyOf(modelClass.TypeInfo);
        internal static string DefaultPropertyOf(ITypeInfo info)
        {
            var xaf = info.FindAttribute<XafDefaultPropertyAttribute>()
                ?? info.Type.GetInterfaces().Select(i => (XafDefaultPropertyAttribute)Attribute.GetCustomAttribute(i, typeof(XafDefaultPropertyAttribute))).FirstOrDefault(a => a != null);
            if (xaf != null) return xaf.Name;
            var dp = info.FindAttribute<System.ComponentModel.DefaultPropertyAttribute>();
            if (dp != null) return dp.Name;
            return (info.FindMember("Name") ?? info.Members.FirstOrDefault(m => m.Name.Contains("Name")))?.Name;
        }
        public static string Get_FriendlyKeyProperty(IModelClass modelClass) => ModelHelper.ClassDefault<string>(modelClass.TypeInfo, "FriendlyKeyProperty", null);
        public static string Get_ObjectCaptionFormat(IModelClass modelClass) => string.IsNullOrEmpty(modelClass.DefaultProperty) ? null : "{0:" + modelClass.DefaultProperty + "}";
        public static bool Get_IsCreatableItem(IModelClass modelClass) => modelClass.TypeInfo?.FindAttribute<DefaultClassOptionsAttribute>() != null;
    }

    public static class ModelBOModelLogic
    {
        public static IModelClass GetClass(IModelBOModel boModel, Type type) => boModel.FirstOrDefault(c => c.TypeInfo?.Type == type);
    }

    public static class ModelBOModelClassMembersLogic
    {
        /// <summary>A members list of a class node gets a node for each own member of the class.</summary>
        public static void AfterConstruction(IModelBOModelClassMembers members)
        {
            var owner = members.Parent as IModelClass;
            if (owner?.TypeInfo == null) return;
            foreach (var m in owner.TypeInfo.OwnMembers) if (members[m.Name] == null) members.AddNode<IModelMember>(m.Name);
        }
    }

    public static class ModelControllerLogic
    {
        public static IModelController Get_BaseController(IModelController controller)
        {
            var type = ReflectionHelper.FindType(((ModelNode)(object)controller).Id);
            var list = controller.Parent as IModelControllers;
            return type?.BaseType == null || list == null ? null : list[type.BaseType.FullName];
        }
    }

    public static class ModelModelViewsEditorTypeLogic
    {
        public static IEnumerable<Type> Get_ListEditorsType(IModelViews views)
            => ModelHelper.AllTypes().Where(t => !t.IsAbstract && typeof(Editors.ListEditor).IsAssignableFrom(t)).ToList();
    }

    /// <summary>A view controller node's targets, read from a new instance of its class.</summary>
    public static class ModelViewControllerLogic
    {
        static ViewController Create(IModelViewController c)
        {
            var type = ReflectionHelper.FindType(((ModelNode)(object)c).Id);
            return type == null ? null : Activator.CreateInstance(type) as ViewController;
        }
        public static string Get_TargetObjectType(IModelViewController c) => Create(c)?.TargetObjectType?.FullName;
        public static string Get_TargetViewId(IModelViewController c) => Create(c)?.TargetViewId;
        public static Nesting Get_TargetViewNesting(IModelViewController c) => Create(c)?.TargetViewNesting ?? Nesting.Any;
        public static ViewType Get_TargetViewType(IModelViewController c) => Create(c)?.TargetViewType ?? ViewType.Any;
    }

    public static class ModelWindowControllerLogic
    {
        public static WindowType Get_TargetWindowType(IModelWindowController c)
        {
            var type = ReflectionHelper.FindType(((ModelNode)(object)c).Id);
            return (type == null ? null : Activator.CreateInstance(type) as WindowController)?.TargetWindowType ?? WindowType.Any;
        }
    }

    public static class ModelDashboardViewItemLogic
    {
        public static IModelList<IModelView> Get_Views(IModelDashboardViewItem item) => (IModelList<IModelView>)item.Application?.Views ?? new CalculatedModelNodeList<IModelView>();
    }

    public static class ModelViewsDomainLogic
    {
        public static IModelDetailView GetDefaultDetailView<T>(IModelViews views) => views.OfType<IModelDetailView>().FirstOrDefault(v => v.Id == typeof(T).Name + "_DetailView");
        public static IModelListView GetDefaultListView<T>(IModelViews views) => views.OfType<IModelListView>().FirstOrDefault(v => v.Id == typeof(T).Name + "_ListView");
    }

    /// <summary>The editors available for a class: list editors, and the property editor registered for it.</summary>
    public static class EditorFactoryLogics
    {
        public static IEnumerable<Type> Get_ListEditorsType(IModelClass modelClass)
            => ModelHelper.AllTypes().Where(t => !t.IsAbstract && typeof(Editors.ListEditor).IsAssignableFrom(t)).ToList();
        public static Type Get_EditorType(IModelClass modelClass)
            => ModelHelper.AllTypes().FirstOrDefault(t => typeof(Editors.PropertyEditor).IsAssignableFrom(t) && t.GetCustomAttributes(typeof(Editors.PropertyEditorAttribute), false)
                .Cast<Editors.PropertyEditorAttribute>().Any(a => a.PropertyType == modelClass.TypeInfo?.Type && a.IsDefaultEditor));
    }

}

namespace DevExpress.ExpressApp.SystemModule
{
    public static class ModelClassNavigationItemDomainLogic
    {
        public static bool Get_IsNavigationItem(IModelClass modelClass)
            => modelClass.TypeInfo?.FindAttribute<NavigationItemAttribute>()?.IsNavigationItem ?? modelClass.TypeInfo?.FindAttribute<DefaultClassOptionsAttribute>() != null;
        public static string Get_NavigationGroupName(IModelClass modelClass) => modelClass.TypeInfo?.FindAttribute<NavigationItemAttribute>()?.GroupName ?? "Default";
    }
    public static class ModelClassReportsVisibilityLogic
    {
        public static bool Get_IsVisibleInReports(IModelClass modelClass) => modelClass.TypeInfo?.FindAttribute<VisibleInReportsAttribute>()?.Value ?? modelClass.TypeInfo?.FindAttribute<DefaultClassOptionsAttribute>() != null;
    }
    public static class ModelClassShowAutoFilterRowDomainLogic
    {
        public static bool Get_DefaultListViewShowAutoFilterRow(IModelClass modelClass) => Model.Core.ModelHelper.ClassDefault(modelClass.TypeInfo, "DefaultListViewShowAutoFilterRow", false);
    }
    public static class DefaultListViewShowFindPanelDomainLogic
    {
        public static bool Get_DefaultListViewShowFindPanel(IModelClass modelClass) => Model.Core.ModelHelper.ClassDefault(modelClass.TypeInfo, "DefaultListViewShowFindPanel", false);
    }
    public static class DefaultListViewNewItemRowPositionDomainLogic
    {
        public static NewItemRowPosition Get_DefaultListViewNewItemRowPosition(IModelClass modelClass) => Model.Core.ModelHelper.ClassDefault(modelClass.TypeInfo, "DefaultListViewNewItemRowPosition", NewItemRowPosition.None);
    }

    public static class ModelCreatableItemLogic
    {
        public static IModelClass Get_ModelClass(IModelCreatableItem item) => item.Application?.BOModel?.FirstOrDefault(c => c.TypeInfo?.FullName == item.Id);
        public static void Set_ModelClass(IModelCreatableItem item, IModelClass modelClass) => item.Id = modelClass?.TypeInfo?.FullName;
        public static string Get_Caption(IModelCreatableItem item) => item.ModelClass?.Caption;
        public static string Get_ImageName(IModelCreatableItem item) => item.ModelClass?.ImageName;
    }

    public static class ModelListViewFilterItemLogic
    {
        public static Type Get_TargetType(IModelListViewFilterItem item) => (item.Parent?.Parent as IModelListView)?.ModelClass?.TypeInfo?.Type;
    }

    public static class ModelNavigationItemDomainLogic
    {
        public static string Get_Caption(IModelBaseChoiceActionItem item) => Utils.CaptionHelper.SplitName(item.Id);
        public static string Get_ImageName(IModelBaseChoiceActionItem item) => null;
    }

    public static class ModelChoiceActionItemChildItemsDisplayStyleDomainLogic
    {
        public static Templates.ActionContainers.ItemsDisplayStyle Get_ChildItemsDisplayStyle(IModelChoiceActionItemChildItemsDisplayStyle item)
            => item.Parent is IModelRootNavigationItems ? Templates.ActionContainers.ItemsDisplayStyle.LargeImageWithCaption : Templates.ActionContainers.ItemsDisplayStyle.Default;
    }

    public static class ModelNavigationItemsDomainLogic
    {
        /// <summary>Every navigation item, depth first.</summary>
        public static IModelList<IModelNavigationItem> Get_AllItems(IModelRootNavigationItems root)
        {
            var all = new CalculatedModelNodeList<IModelNavigationItem>();
            void Walk(IModelNode node) { foreach (var child in ModelHelper.Children(node)) { if (child is IModelNavigationItem item) all.Add(item); Walk(child); } }
            Walk(root);
            return all;
        }
        public static IModelNavigationItem Get_StartupNavigationItem(IModelRootNavigationItems root) => Get_AllItems(root).FirstOrDefault(i => i.NodeCount == 0 || i.GetNode(0) == null);
    }
}

namespace DevExpress.ExpressApp.Security
{
    public static class ModelNavigationItemPathDomainLogic
    {
        /// <summary>The ids of the navigation items from the root to this one, joined by '/'.</summary>
        public static string Get_ItemPath(IModelNavigationItemPath item)
        {
            var parts = new List<string>();
            for (IModelNode n = item; n is IModelBaseChoiceActionItem c; n = n.Parent?.Parent) parts.Insert(0, c.Id);
            return string.Join("/", parts);
        }
    }
}

namespace DevExpress.ExpressApp.ViewVariantsModule
{
    public static class ModelVariantLogic
    {
        public static string Get_Caption(IModelVariant variant) => variant.View?.Caption ?? variant.Id;
        public static IModelList<IModelView> Get_Views(IModelVariant variant) => (IModelList<IModelView>)variant.Application?.Views ?? new CalculatedModelNodeList<IModelView>();
    }
}

namespace DevExpress.ExpressApp.ConditionalAppearance
{
    public static class ModelAppearanceRuleLogic
    {
        public static string Get_AppearanceItemType(IModelAppearanceRule rule) => rule.Attribute?.AppearanceItemType ?? "ViewItem";
        public static string Get_Context(IModelAppearanceRule rule) => rule.Attribute?.Context ?? "Any";
        public static Type Get_DeclaringType(IModelAppearanceRule rule) => (rule.Parent?.Parent as IModelClass)?.TypeInfo?.Type;
        /// <summary>The public static methods of the declaring class that a rule can name as its Method.</summary>
        public static IEnumerable<string> Get_MethodNames(IModelAppearanceRule rule)
            => rule.DeclaringType == null ? Enumerable.Empty<string>()
               : rule.DeclaringType.GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.ReturnType == typeof(bool)).Select(m => m.Name).ToList();
    }
}

namespace DevExpress.ExpressApp.Validation
{
    using DevExpress.Persistent.Validation;

    public static class RuleBasePropertiesLogic
    {
        public static string Get_Name(IRuleBaseProperties rule) => rule.Id;
        public static void BeforeSet_TargetType(IRuleBaseProperties rule, Type value) { }
    }
    public static class RulePropertyValuePropertiesLogic
    {
        /// <summary>Refuses a property name that the rule's target type does not have.</summary>
        public static void BeforeSet_TargetPropertyName(IRulePropertyValueProperties rule, string value)
        {
            var type = (rule as IRuleBaseProperties)?.TargetType;
            if (type != null && !string.IsNullOrEmpty(value) && XafTypesInfo.Instance.FindTypeInfo(type).FindMember(value) == null)
                throw new ArgumentException("The " + type.Name + " class has no " + value + " property.");
        }
    }
    public static class RuleCollectionPropertyPropertiesLogic
    {
        public static void BeforeSet_TargetCollectionPropertyName(IRuleCollectionPropertyProperties rule, string value)
        {
            var type = rule.TargetCollectionOwnerType;
            if (type != null && !string.IsNullOrEmpty(value) && XafTypesInfo.Instance.FindTypeInfo(type).FindMember(value)?.IsList != true)
                throw new ArgumentException("The " + type.Name + " class has no " + value + " collection.");
        }
    }
    public static class RuleRangePropertiesLogic
    {
        public static void BeforeSet_MinimumValueExpression(IRuleRangeProperties rule, string value) => CheckExpression(value);
        public static void BeforeSet_MaximumValueExpression(IRuleRangeProperties rule, string value) => CheckExpression(value);
        internal static void CheckExpression(string value) { if (!string.IsNullOrEmpty(value)) DevExpress.Data.Filtering.CriteriaOperator.Parse(value); }
    }
    public static class RuleValueComparisonPropertiesLogic
    {
        public static void BeforeSet_RightOperandExpression(IRuleValueComparisonProperties rule, string value) => RuleRangePropertiesLogic.CheckExpression(value);
    }
    public class RuleObjectExistsPropertiesLogic
    {
        public static Type Get_LooksFor(IRuleObjectExistsProperties rule) => (rule as IRuleBaseProperties)?.TargetType;
    }
}
