// Stand-in for the DevExpress library: the plain WinForms windows of the framework's Windows application
// (a form per frame: action buttons, navigation tree, the list editor's grid, property-grid detail views).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Templates;
using DevExpress.Persistent.Base;

namespace DevExpress.ExpressApp.Win
{
    /// <summary>The form of a window: its controllers' active actions as buttons (a single-choice action as a drop-down), the view in the middle.</summary>
    public class HostWindowForm : Form, IFrameTemplate
    {
        readonly Window window;
        readonly FlowLayoutPanel toolbar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = true, Padding = new Padding(2) };
        readonly Panel viewSite = new Panel { Dock = DockStyle.Fill };
        readonly StatusStrip status = new StatusStrip();
        readonly TreeView navigation;
        View shownView;

        public HostWindowForm(Window window, bool isMain)
        {
            this.window = window;
            Text = window.Application?.Title ?? "";
            Size = isMain ? new Size(1100, 720) : new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(viewSite);
            if (isMain)
            {
                navigation = new TreeView { Dock = DockStyle.Left, Width = 240, HideSelection = false };
                navigation.AfterSelect += (s, e) => Navigate(e.Node?.Tag as ChoiceActionItem);
                Controls.Add(new Splitter { Dock = DockStyle.Left });
                Controls.Add(navigation);
            }
            Controls.Add(toolbar);
            Controls.Add(status);
            var templateController = window.GetController<WindowTemplateController>();
            if (templateController != null) templateController.Updated += (s, e) => UpdateCaptionAndStatus(templateController);
            FormClosed += (s, e) => window.Close();
        }
        public Window Window => window;
        public FlowLayoutPanel Toolbar => toolbar;
        public TreeView Navigation => navigation;

        void IFrameTemplate.SetView(View view) { if (IsHandleCreated || Visible) ShowView(); }

        /// <summary>Shows the frame's view and rebuilds the navigation and the buttons.</summary>
        public void ShowView()
        {
            var view = window.View;
            if (shownView != null) { shownView.SelectionChanged -= View_Changed; shownView.CurrentObjectChanged -= View_Changed; }
            shownView = view;
            viewSite.Controls.Clear();
            if (view != null)
            {
                view.SelectionChanged += View_Changed;
                view.CurrentObjectChanged += View_Changed;
                var control = view is DetailView dv ? CreatePropertyGrid(dv) : view.Control as Control;
                if (control != null) { control.Dock = DockStyle.Fill; viewSite.Controls.Add(control); }
                Text = view.Caption + (window.Application?.Title == null ? "" : " - " + window.Application.Title);
                if (view is ListView lv && lv.Editor != null) lv.Editor.ProcessSelectedItem += (s, e) => ExecuteAction(window.GetController<ListViewProcessCurrentObjectController>()?.ProcessCurrentObjectAction);
            }
            if (navigation != null && navigation.Nodes.Count == 0) FillNavigation();
            UpdateActions();
            var templateController = window.GetController<WindowTemplateController>();
            if (templateController != null && templateController.IsActivated) { templateController.UpdateWindowCaption(); templateController.UpdateWindowStatusMessage(); }
        }
        void View_Changed(object sender, EventArgs e) { if (!IsDisposed) UpdateActions(); }

        void UpdateCaptionAndStatus(WindowTemplateController c)
        {
            if (!string.IsNullOrEmpty(c.WindowCaptionText)) Text = c.WindowCaptionText;
            status.Items.Clear();
            foreach (var m in c.StatusMessages) status.Items.Add(new ToolStripStatusLabel(m));
        }

        PropertyGrid CreatePropertyGrid(DetailView view)
        {
            var grid = new PropertyGrid { ToolbarVisible = false, PropertySort = PropertySort.NoSort };
            void Bind() => grid.SelectedObject = view.CurrentObject == null ? null : new ObjectEditWrapper(view.CurrentObject, view.ObjectSpace);
            Bind();
            view.CurrentObjectChanged += (s, e) => Bind();
            // Mono's Refresh re-reads the properties of the bare object, not the wrapper's (lookups turn read-only): bind anew.
            grid.PropertyValueChanged += (s, e) => { view.ObjectSpace?.SetModified(view.CurrentObject); Bind(); UpdateActions(); };
            grid.ReadOnly(view);
            return grid;
        }

        void FillNavigation()
        {
            var nav = window.GetController<ShowNavigationItemController>();
            if (nav == null || !nav.IsActivated) return;
            void Add(TreeNodeCollection nodes, ChoiceActionItem item)
            {
                if (!item.Active) return;
                var node = nodes.Add(item.Caption);
                node.Tag = item;
                foreach (var child in item.Items) Add(node.Nodes, child);
            }
            foreach (var item in nav.ShowNavigationItemAction.Items) Add(navigation.Nodes, item);
            navigation.ExpandAll();
        }
        void Navigate(ChoiceActionItem item)
        {
            if (item?.Data == null) return;
            var nav = window.GetController<ShowNavigationItemController>();
            Run(nav.ShowNavigationItemAction, () => nav.ShowNavigationItemAction.DoExecute(item));
        }

        /// <summary>The buttons of the active actions of the window's controllers.</summary>
        public void UpdateActions()
        {
            toolbar.SuspendLayout();
            foreach (Control c in toolbar.Controls.Cast<Control>().ToList()) c.Dispose();
            toolbar.Controls.Clear();
            foreach (var controller in window.Controllers.Where(c => c.IsActivated))
                foreach (var action in controller.Actions)
                {
                    if (!action.IsActive || action is SingleChoiceAction nav && controller is ShowNavigationItemController) continue;
                    var control = CreateActionControl(action);
                    control.Enabled = action.IsEnabled;
                    control.Tag = action;
                    toolbar.Controls.Add(control);
                }
            toolbar.ResumeLayout();
        }

        Control CreateActionControl(ActionBase action)
        {
            switch (action)
            {
                case SingleChoiceAction choice:
                    var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
                    combo.Items.Add(choice.Caption);
                    foreach (var item in Flatten(choice.Items)) combo.Items.Add(item);
                    combo.SelectedIndex = 0;
                    combo.SelectionChangeCommitted += (s, e) =>
                    {
                        if (combo.SelectedItem is ChoiceActionItem item) Run(choice, () => choice.DoExecute(item));
                    };
                    return combo;
                case ParametrizedAction parametrized:
                    var panel = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty };
                    var text = new TextBox { Width = 140, Text = Convert.ToString(parametrized.Value) };
                    var go = new Button { Text = parametrized.Caption, AutoSize = true };
                    go.Click += (s, e) => Run(parametrized, () => parametrized.DoExecute(ConvertValue(text.Text, parametrized.ValueType)));
                    panel.Controls.Add(text); panel.Controls.Add(go);
                    return panel;
                default:
                    var button = new Button { Text = action.Caption, AutoSize = true };
                    button.Click += (s, e) => ExecuteAction(action);
                    return button;
            }
        }
        static IEnumerable<ChoiceActionItem> Flatten(IEnumerable<ChoiceActionItem> items)
        {
            foreach (var i in items.Where(i => i.Active))
            {
                if (i.Items.Count == 0) yield return i;
                foreach (var c in Flatten(i.Items)) yield return c;
            }
        }
        static object ConvertValue(string text, Type type)
        {
            if (string.IsNullOrEmpty(text)) return null;
            var t = Nullable.GetUnderlyingType(type) ?? type ?? typeof(string);
            return TypeDescriptor.GetConverter(t).ConvertFromString(text);
        }

        /// <summary>Executes a simple or popup action as its button does.</summary>
        public void ExecuteAction(ActionBase action)
        {
            if (action == null || !action.IsActive || !action.IsEnabled) return;
            if (action is PopupWindowShowAction popup) Run(action, popup.ShowPopupWindow);
            else if (action is SimpleAction simple) Run(action, () => simple.DoExecute());
        }
        void Run(ActionBase action, Action run)
        {
            if (!string.IsNullOrEmpty(action.ConfirmationMessage) && MessageBox.Show(this, action.ConfirmationMessage, action.Caption, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            try { run(); }
            catch (Exception ex)
            {
                var e = ex is System.Reflection.TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                MessageBox.Show(this, e.Message, action.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (!IsDisposed && window.View != null && window.View == shownView) { if (shownView is DetailView d && viewSite.Controls.OfType<PropertyGrid>().FirstOrDefault() is PropertyGrid g) g.SelectedObject = d.CurrentObject == null ? null : new ObjectEditWrapper(d.CurrentObject, d.ObjectSpace); UpdateActions(); }
        }
    }

    static class PropertyGridExtensions
    {
        public static void ReadOnly(this PropertyGrid grid, View view) => grid.Enabled = view.AllowEdit;
    }

    /// <summary>
    /// What the property grid edits: the object's visible properties; a reference property offers the objects of its
    /// DataSourceProperty list, else of its class (limited by DataSourceCriteria), as a drop-down.
    /// </summary>
    public class ObjectEditWrapper : ICustomTypeDescriptor
    {
        readonly object target;
        readonly IObjectSpace objectSpace;
        public ObjectEditWrapper(object target, IObjectSpace objectSpace) { this.target = target; this.objectSpace = objectSpace; }
        public object Target => target;

        /// <summary>The text of an object: its default property's value, else its ToString.</summary>
        public static string DisplayText(object value)
        {
            if (value == null) return "";
            var info = XafTypesInfo.Instance.FindTypeInfo(value.GetType());
            var name = (info.FindAttribute<DevExpress.ExpressApp.DC.XafDefaultPropertyAttribute>())?.Name ?? info.FindAttribute<DefaultPropertyAttribute>()?.Name;
            var member = name == null ? null : info.FindMember(name);
            return member != null ? Convert.ToString(member.GetValue(value)) : value.ToString();
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            var list = new List<PropertyDescriptor>();
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(target, attributes))
            {
                if (!p.IsBrowsable) continue;
                var visible = p.Attributes[typeof(VisibleInDetailViewAttribute)] as VisibleInDetailViewAttribute;
                if (visible != null && !visible.Value) continue;
                if (typeof(IList).IsAssignableFrom(p.PropertyType)) continue;
                bool lookup = p.PropertyType.IsClass && p.PropertyType != typeof(string) && !typeof(Image).IsAssignableFrom(p.PropertyType) && p.PropertyType != typeof(byte[]) && p.PropertyType != typeof(Type);
                list.Add(lookup ? new LookupPropertyDescriptor(p, this) : p);
            }
            return new PropertyDescriptorCollection(list.ToArray());
        }
        public PropertyDescriptorCollection GetProperties() => GetProperties(null);
        public object GetPropertyOwner(PropertyDescriptor pd) => target;
        public AttributeCollection GetAttributes() => TypeDescriptor.GetAttributes(target);
        public string GetClassName() => TypeDescriptor.GetClassName(target);
        public string GetComponentName() => TypeDescriptor.GetComponentName(target);
        public TypeConverter GetConverter() => TypeDescriptor.GetConverter(target);
        public EventDescriptor GetDefaultEvent() => null;
        public PropertyDescriptor GetDefaultProperty() => TypeDescriptor.GetDefaultProperty(target);
        public object GetEditor(Type editorBaseType) => TypeDescriptor.GetEditor(target, editorBaseType);
        public EventDescriptorCollection GetEvents(Attribute[] attributes) => EventDescriptorCollection.Empty;
        public EventDescriptorCollection GetEvents() => EventDescriptorCollection.Empty;

        /// <summary>The objects a reference property may take.</summary>
        public IList GetLookupObjects(PropertyDescriptor property)
        {
            var source = property.Attributes[typeof(DataSourcePropertyAttribute)] as DataSourcePropertyAttribute;
            if (source != null)
                return (target.GetType().GetProperty(source.DataSourceProperty)?.GetValue(target, null) as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
            if (objectSpace == null) return new List<object>();
            var criteria = property.Attributes[typeof(DataSourceCriteriaAttribute)] as DataSourceCriteriaAttribute;
            var op = criteria == null ? null : CriteriaFit.ParseWithThis(target, criteria.DataSourceCriteria);
            return objectSpace.GetObjects(property.PropertyType, op).Cast<object>().ToList();
        }

        sealed class LookupPropertyDescriptor : PropertyDescriptor
        {
            readonly PropertyDescriptor inner;
            readonly ObjectEditWrapper owner;
            public LookupPropertyDescriptor(PropertyDescriptor inner, ObjectEditWrapper owner) : base(inner) { this.inner = inner; this.owner = owner; }
            public override Type ComponentType => inner.ComponentType;
            public override bool IsReadOnly => inner.IsReadOnly;
            public override Type PropertyType => inner.PropertyType;
            public override bool CanResetValue(object component) => false;
            public override object GetValue(object component) => inner.GetValue(owner.target);
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) => inner.SetValue(owner.target, value);
            public override bool ShouldSerializeValue(object component) => false;
            public override TypeConverter Converter => new LookupConverter(this, owner);
        }

        sealed class LookupConverter : TypeConverter
        {
            readonly PropertyDescriptor property;
            readonly ObjectEditWrapper owner;
            public LookupConverter(PropertyDescriptor property, ObjectEditWrapper owner) { this.property = property; this.owner = owner; }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                var values = new List<object> { null };
                values.AddRange(owner.GetLookupObjects(property).Cast<object>());
                return new StandardValuesCollection(values);
            }
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);
            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) => destinationType == typeof(string);
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
                => destinationType == typeof(string) ? DisplayText(value) : base.ConvertTo(context, culture, value, destinationType);
            public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
            {
                var text = value as string;
                if (string.IsNullOrEmpty(text)) return null;
                return owner.GetLookupObjects(property).Cast<object>().FirstOrDefault(o => DisplayText(o) == text);
            }
        }
    }
}
