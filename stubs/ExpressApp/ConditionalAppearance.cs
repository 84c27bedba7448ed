// Stand-in for the DevExpress library: conditional appearance rules (declared on business classes; the stand-in's windows do not restyle items by them).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.ExpressApp.Editors;

namespace DevExpress.ExpressApp.ConditionalAppearance
{
    public enum AppearanceItemType { ViewItem, Action, LayoutItem }
    public enum AppearanceContext { Any, DetailView, ListView }

    /// <summary>The look that a rule gives an item.</summary>
    public interface IAppearance
    {
        FontStyle? FontStyle { get; set; }
        Color? FontColor { get; set; }
        Color? BackColor { get; set; }
        ViewItemVisibility? Visibility { get; set; }
        bool? Enabled { get; set; }
        int Priority { get; set; }
    }

    /// <summary>Which items a rule targets, when and in what context.</summary>
    public interface IAppearanceRuleProperties
    {
        string TargetItems { get; set; }
        string AppearanceItemType { get; set; }
        string Criteria { get; set; }
        string Method { get; set; }
        string Context { get; set; }
        Type DeclaringType { get; }
    }

    /// <summary>A conditional appearance rule on a class or property.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
    public sealed class AppearanceAttribute : Attribute, IAppearanceRuleProperties, IAppearance
    {
        bool? enabled; ViewItemVisibility? visibility; FontStyle? fontStyle;
        public AppearanceAttribute(string id) { Id = id; }
        public AppearanceAttribute(string id, string targetItems) : this(id) { TargetItems = targetItems; }
        public AppearanceAttribute(string id, AppearanceItemType appearanceItemType, string criteria) : this(id) { AppearanceItemType = appearanceItemType.ToString(); Criteria = criteria; }
        public string Id { get; }
        public string TargetItems { get; set; }
        public string AppearanceItemType { get; set; } = "ViewItem";
        public string Criteria { get; set; }
        public string Method { get; set; }
        public string Context { get; set; } = "Any";
        public int Priority { get; set; }
        public string FontColor { get; set; }
        public string BackColor { get; set; }
        public bool Enabled { get => enabled ?? true; set => enabled = value; }
        public ViewItemVisibility Visibility { get => visibility ?? ViewItemVisibility.Show; set => visibility = value; }
        public FontStyle FontStyle { get => fontStyle ?? System.Drawing.FontStyle.Regular; set => fontStyle = value; }
        Type IAppearanceRuleProperties.DeclaringType => null;
        FontStyle? IAppearance.FontStyle { get => fontStyle; set => fontStyle = value; }
        Color? IAppearance.FontColor { get => FontColor == null ? (Color?)null : Color.FromName(FontColor); set => FontColor = value?.Name; }
        Color? IAppearance.BackColor { get => BackColor == null ? (Color?)null : Color.FromName(BackColor); set => BackColor = value?.Name; }
        ViewItemVisibility? IAppearance.Visibility { get => visibility; set => visibility = value; }
        bool? IAppearance.Enabled { get => enabled; set => enabled = value; }
    }

    /// <summary>The appearance being applied to one item.</summary>
    public class AppliedAppearance : IAppearance
    {
        public FontStyle? FontStyle { get; set; }
        public Color? FontColor { get; set; }
        public Color? BackColor { get; set; }
        public ViewItemVisibility? Visibility { get; set; }
        public bool? Enabled { get; set; }
        public int Priority { get; set; }
    }

    public class ApplyAppearanceEventArgs : HandledEventArgs
    {
        public ApplyAppearanceEventArgs(IAppearance appearanceObject, string itemType, string itemName, object item, object[] contextObjects, View view)
        {
            AppearanceObject = appearanceObject; ItemType = itemType; ItemName = itemName; Item = item; ContextObjects = contextObjects; View = view;
        }
        public IAppearance AppearanceObject { get; }
        public string ItemType { get; }
        public string ItemName { get; }
        public object Item { get; }
        public object[] ContextObjects { get; }
        public View View { get; }
    }

    /// <summary>Works out the appearance of a view's items from the rules of its class; handlers of CustomApplyAppearance may change it.</summary>
    public class AppearanceController : ViewController
    {
        public event EventHandler<ApplyAppearanceEventArgs> CustomApplyAppearance;
        public event EventHandler<ApplyAppearanceEventArgs> AppearanceApplied;
        /// <summary>The appearance of one item for the object: rules whose criteria fit, then the handlers.</summary>
        public IAppearance GetAppearance(string itemType, string itemName, object obj)
        {
            var result = new AppliedAppearance();
            var type = (View as ObjectView)?.ObjectTypeInfo?.Type;
            if (type != null)
            {
                var rules = new List<AppearanceAttribute>();
                rules.AddRange((AppearanceAttribute[])type.GetCustomAttributes(typeof(AppearanceAttribute), true));
                var prop = type.GetProperty(itemName);
                if (prop != null)
                    foreach (AppearanceAttribute a in prop.GetCustomAttributes(typeof(AppearanceAttribute), true)) { if (a.TargetItems == null) a.TargetItems = itemName; rules.Add(a); }
                foreach (var rule in rules)
                {
                    if (rule.AppearanceItemType != itemType || rule.TargetItems == null) continue;
                    if (rule.TargetItems != "*" && Array.IndexOf(rule.TargetItems.Split(';', ','), itemName) < 0) continue;
                    if (obj != null && !string.IsNullOrEmpty(rule.Criteria) && !CriteriaFit.Fit(obj, rule.Criteria)) continue;
                    var a = (IAppearance)rule;
                    if (a.Visibility != null) result.Visibility = a.Visibility;
                    if (a.Enabled != null) result.Enabled = a.Enabled;
                    if (a.FontStyle != null) result.FontStyle = a.FontStyle;
                    if (a.FontColor != null) result.FontColor = a.FontColor;
                    if (a.BackColor != null) result.BackColor = a.BackColor;
                }
            }
            var args = new ApplyAppearanceEventArgs(result, itemType, itemName, null, new[] { obj }, View);
            CustomApplyAppearance?.Invoke(this, args);
            AppearanceApplied?.Invoke(this, args);
            return result;
        }
    }

    public class AppearanceItemTypeConverter : StringConverter { }
    public class AppearanceContextTypeConverter : StringConverter { }
}

namespace DevExpress.ExpressApp.Demos
{
    /// <summary>A hint text shown for a class's views (XAF demos).</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true, Inherited = true)]
    public sealed class HintAttribute : Attribute
    {
        public HintAttribute(string hint) : this(hint, ViewType.Any) { }
        public HintAttribute(string hint, ViewType targetViewType) { Hint = hint; TargetViewType = targetViewType; }
        public string Hint { get; }
        public ViewType TargetViewType { get; }
    }

    /// <summary>The properties a list view's query reads (XAF demos).</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class QueryProjectionsAttribute : Attribute
    {
        public QueryProjectionsAttribute(string projections) { Projections = projections; }
        public string Projections { get; }
    }
}

namespace DevExpress.ExpressApp
{
    /// <summary>Which edits a list property allows in its nested list view.</summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public sealed class CollectionOperationSetAttribute : Attribute
    {
        public bool AllowAdd { get; set; } = true;
        public bool AllowRemove { get; set; } = true;
    }
}
