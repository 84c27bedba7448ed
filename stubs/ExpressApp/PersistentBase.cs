// Stand-in for the DevExpress library: metadata attributes and helpers of business classes (DevExpress.Persistent.Base).
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;

namespace DevExpress.Persistent.Base
{
    public enum PredefinedCategory
    {
        Unspecified, Edit, RecordEdit, View, Filters, Tools, ObjectsCreation, PopupActions, Reports, Export, ListView, Open, Options,
        Save, Search, FullTextSearch, ViewsNavigation, ViewsHistoryNavigation, RecordsNavigation, Print, Diagnostic, Appearance, Menu, Link, Unlink, OpenObject, UndoRedo, Close
    }
    public enum LookupEditorMode { Auto, AllItems, AllItemsWithSearch, Search }
    public enum ImageSizeMode { Normal, StretchImage, AutoSize, CenterImage, Zoom }
    public enum DataSourcePropertyIsNullMode { SelectAll, SelectNothing, CustomCriteria }
    public enum ExpandObjectMembers { Never, Always, InListView, InDetailView }

    public static class EditorAliases
    {
        public const string RichTextPropertyEditor = "RichTextPropertyEditor";
        public const string StringPropertyEditor = "StringPropertyEditor";
        public const string DefaultPropertyEditor = "DefaultPropertyEditor";
        public const string LookupPropertyEditor = "LookupPropertyEditor";
    }

    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class VisibleInListViewAttribute : Attribute
    {
        public VisibleInListViewAttribute(bool value) { Value = value; }
        public bool Value { get; }
    }
    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class VisibleInDetailViewAttribute : Attribute
    {
        public VisibleInDetailViewAttribute(bool value) { Value = value; }
        public bool Value { get; }
    }
    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class VisibleInLookupListViewAttribute : Attribute
    {
        public VisibleInLookupListViewAttribute(bool value) { Value = value; }
        public bool Value { get; }
    }
    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class VisibleInReportsAttribute : Attribute
    {
        public VisibleInReportsAttribute() : this(true) { }
        public VisibleInReportsAttribute(bool value) { Value = value; }
        public bool Value { get; }
    }
    /// <summary>The property's change is posted at once (the stand-in's property grid always posts at once).</summary>
    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class ImmediatePostDataAttribute : Attribute
    {
        public ImmediatePostDataAttribute() : this(true) { }
        public ImmediatePostDataAttribute(bool value) { Value = value; }
        public bool Value { get; }
    }
    /// <summary>Limits a lookup's objects by criteria ('@This.X' stands for the edited object's values).</summary>
    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class DataSourceCriteriaAttribute : Attribute
    {
        public DataSourceCriteriaAttribute(string dataSourceCriteria) { DataSourceCriteria = dataSourceCriteria; }
        public string DataSourceCriteria { get; }
    }
    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class DataSourcePropertyAttribute : Attribute
    {
        public DataSourcePropertyAttribute(string dataSourceProperty) { DataSourceProperty = dataSourceProperty; }
        public DataSourcePropertyAttribute(string dataSourceProperty, DataSourcePropertyIsNullMode mode) : this(dataSourceProperty) { DataSourcePropertyIsNullMode = mode; }
        public DataSourcePropertyAttribute(string dataSourceProperty, DataSourcePropertyIsNullMode mode, string criteria) : this(dataSourceProperty, mode) { DataSourcePropertyIsNullCriteria = criteria; }
        public string DataSourceProperty { get; }
        public DataSourcePropertyIsNullMode DataSourcePropertyIsNullMode { get; }
        public string DataSourcePropertyIsNullCriteria { get; }
    }
    /// <summary>Puts a class in the navigation, under GroupName (or the given group).</summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class NavigationItemAttribute : Attribute
    {
        public NavigationItemAttribute() : this(true) { }
        public NavigationItemAttribute(bool isNavigationItem) { IsNavigationItem = isNavigationItem; }
        public NavigationItemAttribute(string groupName) : this(true) { GroupName = groupName; }
        public NavigationItemAttribute(bool isNavigationItem, string groupName) : this(isNavigationItem) { GroupName = groupName; }
        public bool IsNavigationItem { get; }
        public string GroupName { get; set; }
    }
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class DefaultClassOptionsAttribute : Attribute { }
    /// <summary>Marks a method of a business class or domain component as a command on its views.</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public sealed class ActionAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class ImageNameAttribute : Attribute
    {
        public ImageNameAttribute(string imageName) { ImageName = imageName; }
        public string ImageName { get; }
    }
    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class ExpandObjectMembersAttribute : Attribute
    {
        public ExpandObjectMembersAttribute(ExpandObjectMembers expandingMode) { ExpandingMode = expandingMode; }
        public ExpandObjectMembers ExpandingMode { get; }
    }
    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class EditorAliasAttribute : Attribute
    {
        public EditorAliasAttribute(string alias) { Alias = alias; }
        public string Alias { get; }
    }
    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class LookupEditorModeAttribute : Attribute
    {
        public LookupEditorModeAttribute(LookupEditorMode mode) { Mode = mode; }
        public LookupEditorMode Mode { get; }
    }
    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class ToolTipAttribute : Attribute
    {
        public ToolTipAttribute() { }
        public ToolTipAttribute(string toolTip) { ToolTip = toolTip; }
        public ToolTipAttribute(string toolTip, string toolTipTitle, int toolTipIconType) : this(toolTip) { ToolTipTitle = toolTipTitle; }
        public string ToolTip { get; }
        public string ToolTipTitle { get; }
    }
    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class ImageEditorAttribute : Attribute
    {
        public ImageSizeMode ListViewImageEditorMode { get; set; }
        public ImageSizeMode DetailViewImageEditorMode { get; set; }
        public int ListViewImageEditorCustomHeight { get; set; }
        public int ImageSizeMode { get; set; }
    }

    /// <summary>A stored report.</summary>
    public interface IReportData { }

    /// <summary>Named options kept between runs (the logon parameters' last values).</summary>
    public abstract class SettingsStorage
    {
        public abstract string LoadOption(string optionPath, string optionName);
        public abstract void SaveOption(string optionPath, string optionName, string optionValue);
    }

    /// <summary>An object that saves and restores its own values through a settings storage.</summary>
    public interface ICustomObjectSerialize
    {
        void ReadPropertyValues(SettingsStorage storage);
        void WritePropertyValues(SettingsStorage storage);
    }

    public static class ReflectionHelper
    {
        public static IEnumerable<ITypeInfo> FindTypeDescendants(ITypeInfo typeInfo)
        {
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types)
                    if (t != typeInfo.Type && typeInfo.Type.IsAssignableFrom(t)) yield return XafTypesInfo.Instance.FindTypeInfo(t);
            }
        }
        public static Type FindType(string typeName)
            => AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName, false)).FirstOrDefault(t => t != null);
    }
}

namespace DevExpress.ExpressApp.Model
{
    /// <summary>A default of the application model for a class or member (e.g. "AllowEdit", "Caption", "DisplayFormat").</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public sealed class ModelDefaultAttribute : Attribute
    {
        public ModelDefaultAttribute(string propertyName, string propertyValue) { PropertyName = propertyName; PropertyValue = propertyValue; }
        public string PropertyName { get; }
        public string PropertyValue { get; }
    }
}

namespace DevExpress.Persistent.Base
{
    /// <summary>Stores a Type property as its assembly-qualified name.</summary>
    public class TypeToStringConverter : DevExpress.Xpo.Metadata.ValueConverter
    {
        public override Type StorageType => typeof(string);
        public override object ConvertToStorageType(object value) => (value as Type)?.AssemblyQualifiedName;
        public override object ConvertFromStorageType(object value) => value == null ? null : Type.GetType((string)value, false) ?? ReflectionHelper.FindType((string)value);
    }
}
