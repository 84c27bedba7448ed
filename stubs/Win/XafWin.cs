// Stand-in for the DevExpress library: the application framework's WinForms layer
// (DevExpress.ExpressApp.Win.*): message boxes, the grid list editor, the property editors over the
// XtraEditors, the layout manager, the Win system controllers, window templates and the Win model
// options. The framework types it builds on come from the application-host stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Templates;
using DevExpress.Persistent.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace DevExpress.ExpressApp.Win.Core
{
    /// <summary>Shows the framework's messages in message boxes.</summary>
    public class Messaging
    {
        public static Messaging DefaultMessaging { get; set; } = new Messaging();
        public virtual DialogResult Show(string caption, string text) => MessageBox.Show(text, caption);
        public virtual DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public virtual DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(text, caption, buttons, icon, defaultButton);
        public DialogResult Show(string caption, Exception exception) => MessageBox.Show(exception.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        public DialogResult Show(Exception exception) => Show("Error", exception);
        public void ShowException(Exception exception) { MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
    }
}

namespace DevExpress.ExpressApp.Win.Editors
{
    /// <summary>A list editor that shows the list in a GridControl.</summary>
    public class GridListEditor : ColumnsListEditor
    {
        public GridListEditor(IModelListView model) : base(model) { }
        public GridListEditor() : base(null) { }
        public GridControl Grid { get; private set; }
        public GridView GridView { get; private set; }

        protected override object CreateControlsCore()
        {
            Grid = new GridControl { Dock = DockStyle.Fill };
            GridView = new GridView();
            Grid.MainView = GridView;
            GridView.OptionsBehavior.Editable = AllowEdit.ResultValue;
            GridView.FocusedRowChanged += (s, e) => FocusedObject = GridView.GetFocusedRow();
            GridView.SelectionChanged += (s, e) => OnSelectionChanged();
            GridView.DoubleClick += (s, e) => OnProcessSelectedItem();
            // A referenced object shows by its default member, followed through referenced objects to theirs.
            GridView.CustomColumnDisplayText += (s, e) =>
            {
                object value = e.Value;
                for (int depth = 0; depth < 4 && value != null && PivotChart.Win.AnalysisControlWin.DefaultPropertyOf(value.GetType()) is string name && TypeDescriptor.GetProperties(value).Find(name, false) is PropertyDescriptor p; depth++) value = p.GetValue(value);
                if (value != e.Value) e.DisplayText = value?.ToString() ?? "";
            };
            return Grid;
        }
        protected override void AssignDataSourceToControl(object dataSource)
        {
            if (Grid == null) return;
            Grid.DataSource = dataSource;
            HideColumnsNotForLists(dataSource);
            FocusedObject = GridView.GetFocusedRow();
        }
        /// <summary>Collections and members marked [VisibleInListView(false)] get no column, as in the framework's list views.</summary>
        void HideColumnsNotForLists(object dataSource)
        {
            if (dataSource == null) return;
            var props = ListBindingHelper.GetListItemProperties(dataSource);
            foreach (var column in GridView.Columns)
            {
                var p = props.Find(column.FieldName, false);
                if (p == null) continue;
                bool isCollection = typeof(IEnumerable).IsAssignableFrom(p.PropertyType) && p.PropertyType != typeof(string) && p.PropertyType != typeof(byte[]);
                if (isCollection || p.Attributes[typeof(DevExpress.Persistent.Base.VisibleInListViewAttribute)] is DevExpress.Persistent.Base.VisibleInListViewAttribute v && !v.Value) column.Visible = false;
            }
        }
        public override SelectionType SelectionType => SelectionType.Full;
        public override IList GetSelectedObjects() => GridView == null ? base.GetSelectedObjects() : GridView.GetSelectedRows().Select(h => GridView.GetRow(h)).Where(o => o != null).ToList();
        public override object FocusedObject
        {
            get { return base.FocusedObject; }
            set
            {
                base.FocusedObject = value;
                if (GridView == null || value == null || Equals(GridView.GetFocusedRow(), value)) return;
                for (int h = 0; h < GridView.RowCount; h++) if (Equals(GridView.GetRow(h), value)) { GridView.FocusedRowHandle = h; break; }
            }
        }
        public override void Refresh() { if (GridView != null) GridView.RefreshData(); else base.Refresh(); }
    }

    /// <summary>A property editor whose control is an XtraEditors editor set up from a repository item.</summary>
    public abstract class DXPropertyEditor : PropertyEditor
    {
        bool reading;
        protected DXPropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        public new BaseEdit Control => (BaseEdit)base.Control;
        protected override object CreateControlCore() => CreateRepositoryItem().CreateEditor();
        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        protected virtual void SetupRepositoryItem(RepositoryItem item) { SetRepositoryItemReadOnly(item, !AllowEdit.ResultValue); }
        protected virtual void SetRepositoryItemReadOnly(RepositoryItem item, bool readOnly) { item.ReadOnly = readOnly; }
        protected override void OnControlCreated()
        {
            var item = CreateRepositoryItem();
            SetupRepositoryItem(item);
            Control.SetProperties(item);
            Control.Name = PropertyName;
            // Only a value changed in the editor is written back (a setter's side effects, MarksEntry.SubjectMarkName's
            // clearing of ScholasticArea, run only then, not each time the editor is validated).
            Control.EditValueChanged += (s, e) => { if (!reading && ImmediatePostData) { WriteValue(); Control.IsModified = false; } };
            Control.Validated += (s, e) => { if (!reading && Control.IsModified) { WriteValue(); Control.IsModified = false; } };
            AllowEdit.ResultValueChanged += (s, e) => SetRepositoryItemReadOnly(Control.Properties, !AllowEdit.ResultValue);
            base.OnControlCreated();
        }
        protected override void ReadValueCore()
        {
            if (Control == null) return;
            reading = true;
            try
            {
                // A getter that throws leaves the editor empty, its message shown as the editor's error.
                object value;
                try { value = PropertyValue; Control.ErrorText = null; }
                catch (System.Reflection.TargetInvocationException e) { value = null; Control.ErrorText = e.InnerException?.Message; }
                Control.EditValue = value;
                Control.IsModified = false;
            }
            finally { reading = false; }
        }
        protected override void WriteValueCore()
        {
            if (Control == null || MemberInfo == null) return;
            object value = Control.EditValue;
            var type = Nullable.GetUnderlyingType(MemberInfo.MemberType) ?? MemberInfo.MemberType;
            try
            {
                if (value is string s && type != typeof(string)) value = s.Length == 0 ? null : type.IsEnum ? Enum.Parse(type, s) : Convert.ChangeType(s, type);
                else if (value != null && value is IConvertible && !type.IsInstanceOfType(value) && typeof(IConvertible).IsAssignableFrom(type)) value = Convert.ChangeType(value, type);
            }
            catch (FormatException) { return; }  // text that is no value of the member's type (yet) leaves the object as it is
            if (value == null && type.IsValueType && type == MemberInfo.MemberType) return;
            PropertyValue = value;
        }
    }

    /// <summary>The editor class of a member: the one registered for its [EditorAlias] (or named by it), else the default one
    /// registered for its type, else by kind: an enumeration's, a collection's list, an image's, a business object's lookup; else a text editor.</summary>
    internal static class PropertyEditorTypes
    {
        public static Type Find(IMemberInfo member, IList<Type> registered)
        {
            var type = Nullable.GetUnderlyingType(member.MemberType) ?? member.MemberType;
            // The PivotChart module's model gives an analysis's pivot grid settings the analysis editor.
            if (typeof(Persistent.BaseImpl.Analysis).IsAssignableFrom(member.Owner.Type) && member.Name == "PivotGridSettingsContent") return typeof(PivotChart.Win.AnalysisEditorWin);
            var alias = member.FindAttribute<EditorAliasAttribute>()?.Alias;
            var found = alias == null ? null : registered.FirstOrDefault(t => t.Name == alias || Registrations(t).Any(a => a.Alias == alias && a.PropertyType.IsAssignableFrom(type)));
            found = found ?? registered.FirstOrDefault(t => Registrations(t).Any(a => a.IsDefaultEditor && a.PropertyType == type));
            if (found != null) return found;
            if (type.IsEnum) return typeof(EnumPropertyEditor);
            if (member.IsList && member.ListElementType != typeof(string) && (member.ListElementType.IsClass || member.ListElementTypeInfo.IsDomainComponent)) return typeof(ListPropertyEditor);
            if (typeof(Image).IsAssignableFrom(type)) return typeof(ImagePropertyEditor);
            if (XafTypesInfo.Instance.FindTypeInfo(type).IsPersistent || type.IsClass && XafTypesInfo.Instance.FindTypeInfo(type).IsDomainComponent) return typeof(LookupPropertyEditor);
            return typeof(StringPropertyEditor);
        }
        static IEnumerable<PropertyEditorAttribute> Registrations(Type t) => t.GetCustomAttributes(typeof(PropertyEditorAttribute), false).Cast<PropertyEditorAttribute>();
    }

    /// <summary>Edits a reference in a LookupEdit listing the objects it may take: those of its DataSourceProperty, else those of its
    /// class that fit its DataSourceCriteria ('@This' is the edited object).</summary>
    public class LookupPropertyEditor : DXPropertyEditor
    {
        public LookupPropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        public new LookupEdit Control => (LookupEdit)base.Control;
        protected override object CreateControlCore() => new LookupEdit();
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();
        protected override void SetupRepositoryItem(RepositoryItem item)
        {
            base.SetupRepositoryItem(item);
            // The default member, followed through referenced objects to their own default member (a student section shows its student's name).
            string path = "";
            for (var type = MemberInfo.MemberType; PivotChart.Win.AnalysisControlWin.DefaultPropertyOf(type) is string next && TypeDescriptor.GetProperties(type).Find(next, false) is PropertyDescriptor member; type = member.PropertyType)
                path += (path.Length > 0 ? "." : "") + next;
            ((RepositoryItemLookUpEdit)item).DisplayMember = path;
        }
        protected override void OnControlCreated()
        {
            base.OnControlCreated();
            AddNewObject(false);
            Control.NewButton.Click += (s, e) => AddNewObject(true);
        }
        /// <summary>New: the New of the lookup's list view (Type_LookupListView, in a frame of its own with the view controllers made for
        /// it, as the framework makes it when the lookup is used) opens the new object's detail view in a dialog, and the object its OK
        /// saves goes into the lookup; the button shows only where those controllers leave New active, asked when the control is made.</summary>
        void AddNewObject(bool execute)
        {
            var app = View.Application;
            using (var list = app.CreateListView(MemberInfo.MemberTypeInfo.Name + "_LookupListView", new CollectionSource(app.CreateObjectSpace(), MemberInfo.MemberType), false))
            using (var frame = new Frame(app, TemplateContext.LookupWindow, app.CreateControllers(typeof(ViewController), true).ToArray()))
            {
                frame.SetView(list, false);
                var newAction = frame.GetController<NewObjectViewController>()?.NewObjectAction;
                bool active = newAction != null && newAction.IsActive;
                Control.NewButton.Visible = active;
                if (!execute || !active) return;
                newAction.Executed += (s, e) =>
                {
                    var created = e.ShowViewParameters.CreatedView;
                    e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
                    e.ShowViewParameters.Controllers.Add(new DialogController());
                    created.ObjectSpace.Committed += (s2, e2) => { var saved = View.ObjectSpace.GetObject(created.CurrentObject); ReadValue(); Control.EditValue = saved; WriteValue(); };
                };
                newAction.DoExecute(newAction.Items.FirstOrDefault());
            }
        }
        protected override void ReadValueCore()
        {
            if (Control != null && CurrentObject != null) Control.Properties.DataSource = GetLookupObjects();
            base.ReadValueCore();
        }
        IList GetLookupObjects()
        {
            var source = MemberInfo.FindAttribute<DataSourcePropertyAttribute>();
            if (source != null)
            {
                // The property may be named by a path through referenced objects (a membership's ClassName.Sections).
                object list = CurrentObject;
                foreach (var name in source.DataSourceProperty.Split('.')) list = list?.GetType().GetProperty(name)?.GetValue(list, null);
                return (list as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
            }
            var objectSpace = View?.ObjectSpace;
            if (objectSpace == null) return new List<object>();
            var criteria = MemberInfo.FindAttribute<DataSourceCriteriaAttribute>();
            return objectSpace.GetObjects(MemberInfo.MemberType, criteria == null ? null : CriteriaFit.ParseWithThis(CurrentObject, criteria.DataSourceCriteria)).Cast<object>().ToList();
        }
    }

    /// <summary>Shows an image property in a PictureEdit.</summary>
    public class ImagePropertyEditor : DXPropertyEditor
    {
        public ImagePropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();
    }

    /// <summary>Edits an enumeration property in an image combo box that lists the enumeration's values.</summary>
    public class EnumPropertyEditor : DXPropertyEditor
    {
        public EnumPropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        public new ImageComboBoxEdit Control => (ImageComboBoxEdit)base.Control;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemImageComboBox();
        protected override void SetupRepositoryItem(RepositoryItem item)
        {
            base.SetupRepositoryItem(item);
            ((RepositoryItemImageComboBox)item).TextEditStyle = XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            var type = MemberInfo == null ? null : Nullable.GetUnderlyingType(MemberInfo.MemberType) ?? MemberInfo.MemberType;
            if (type != null && type.IsEnum) ((RepositoryItemImageComboBox)item).Items.AddRange(Enum.GetValues(type));
        }
    }

    public class StringEdit : TextEdit { }
    public class IntegerEdit : SpinEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemIntegerEdit();
        public new RepositoryItemIntegerEdit Properties => (RepositoryItemIntegerEdit)PropertiesCore;
    }
    public class RepositoryItemIntegerEdit : RepositoryItemSpinEdit
    {
        public override BaseEdit CreateEditor() => new IntegerEdit();
    }
    public class RepositoryItemStringEdit : RepositoryItemTextEdit
    {
        public override BaseEdit CreateEditor() => new StringEdit();
    }
    /// <summary>The framework's lookup of referenced objects, with a New button beside its list.</summary>
    public class LookupEdit : LookUpEditBase
    {
        public LookupEdit() { Controls.Add(NewButton); }
        public Button NewButton { get; } = new Button { Text = "New", Dock = DockStyle.Right, Width = 44, Font = new Font(FontFamily.GenericSansSerif, 7f) };
        protected override void OnPropertiesChanged() { base.OnPropertiesChanged(); NewButton.Enabled = !Properties.ReadOnly; }
    }

    [PropertyEditor(typeof(string), true)]
    public class StringPropertyEditor : DXPropertyEditor
    {
        public StringPropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model)
        {
            // Members of a type no editor is registered for show as text; only what converts from text can be edited.
            if (MemberInfo != null && MemberInfo.MemberType != typeof(string) && !typeof(IConvertible).IsAssignableFrom(Nullable.GetUnderlyingType(MemberInfo.MemberType) ?? MemberInfo.MemberType))
                AllowEdit.SetItemValue("Type", false);
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemStringEdit();
        protected override void SetupRepositoryItem(RepositoryItem item)
        {
            base.SetupRepositoryItem(item);
            if (MemberInfo?.FindAttribute<PasswordPropertyTextAttribute>()?.Password == true) ((RepositoryItemTextEdit)item).PasswordChar = '*';
        }
    }
    [PropertyEditor(typeof(int), true)]
    public class IntegerPropertyEditor : DXPropertyEditor
    {
        public IntegerPropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemIntegerEdit();
    }
    [PropertyEditor(typeof(decimal), true)]
    [PropertyEditor(typeof(double), true)]
    public class DecimalPropertyEditor : DXPropertyEditor
    {
        public DecimalPropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();
    }
    [PropertyEditor(typeof(DateTime), true)]
    public class DatePropertyEditor : DXPropertyEditor
    {
        public DatePropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
    }
    /// <summary>Edits a TimeSpan member as text: a time typed as 10:00 or 01:30 is written back as that TimeSpan; text that reads as none leaves the member as it is.</summary>
    [PropertyEditor(typeof(TimeSpan), true)]
    public class TimeSpanPropertyEditor : DXPropertyEditor
    {
        public TimeSpanPropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        protected override void WriteValueCore()
        {
            if (!(Control?.EditValue is string s)) base.WriteValueCore();
            else if (TimeSpan.TryParse(s, System.Globalization.CultureInfo.InvariantCulture, out var time)) PropertyValue = time;
        }
    }
    [PropertyEditor(typeof(bool), true)]
    public class BooleanPropertyEditor : DXPropertyEditor
    {
        public BooleanPropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit { Caption = Caption };
    }
}

namespace DevExpress.ExpressApp.Win.Layout
{
    /// <summary>Lays the items of a detail view out in a LayoutControl, one captioned row each.</summary>
    public class WinLayoutManager : DevExpress.ExpressApp.Layout.LayoutManager
    {
        public new LayoutControl Container => (LayoutControl)base.Container;
        public override object LayoutControls(object layoutModel, IList<ViewItem> items)
        {
            var layout = base.Container as LayoutControl ?? new LayoutControl { Dock = DockStyle.Fill, AutoScroll = true };
            base.Container = layout;
            layout.SuspendLayout();
            int top = 8;
            foreach (var item in items)
            {
                if (!(item.Control is Control control)) continue;
                control.Dock = DockStyle.None;
                control.Location = new Point(130, top);
                control.Width = 300;
                if (!(control is BaseEdit)) control.Size = new Size(600, 200);  // a nested list or an analysis
                layout.Controls.Add(control);
                layout.Root.Items.Add(new LayoutControlItem { Control = control, Text = item.Caption, Name = item.Id, TextSize = new Size(115, 13) });
                top += control.Height + 8;
            }
            layout.ResumeLayout();
            return layout;
        }
    }
}

namespace DevExpress.ExpressApp.Win.SystemModule
{
    /// <summary>Save, Save and Close, Save and New of a detail view.</summary>
    public class WinModificationsController : ModificationsController
    {
        public WinModificationsController()
        {
            SaveAndCloseAction = new SimpleAction(this, "SaveAndClose", PredefinedCategory.Save) { Caption = "Save and Close" };
            SaveAndCloseAction.Execute += (s, e) => { Save(e); View.Close(); };
            SaveAndNewAction = new SingleChoiceAction(this, "SaveAndNew", PredefinedCategory.Save) { Caption = "Save and New" };
            SaveAndNewAction.Execute += (s, e) =>
            {
                Save(null);
                var type = (View as ObjectView)?.ObjectTypeInfo?.Type;
                if (type != null) View.CurrentObject = ObjectSpace.CreateObject(type);
            };
        }
        public SimpleAction SaveAndCloseAction { get; }
        public SingleChoiceAction SaveAndNewAction { get; }
    }

    public class WinNewObjectViewController : NewObjectViewController { }

    /// <summary>Offers the skins to choose from; the choice is kept in the look-and-feel settings.</summary>
    public class ChooseSkinController : WindowController
    {
        public ChooseSkinController()
        {
            TargetWindowType = WindowType.Main;
            ChooseSkinAction = new SingleChoiceAction(this, "ChooseSkin", PredefinedCategory.Tools) { Caption = "Choose Skin" };
            foreach (var skin in new[] { "DevExpress Style", "Office 2013", "The Asphalt World" }) ChooseSkinAction.Items.Add(new ChoiceActionItem(skin, skin));
            ChooseSkinAction.Execute += (s, e) => LookAndFeel.UserLookAndFeel.Default.SetSkinStyle((string)e.SelectedChoiceActionItem.Data);
        }
        public SingleChoiceAction ChooseSkinAction { get; }
    }

    public interface IModelOptionsRibbon : IModelNode
    {
        XtraBars.Ribbon.RibbonControlStyle RibbonControlStyle { get; set; }
        bool MinimizeRibbon { get; set; }
    }
}

namespace DevExpress.ExpressApp.Win.Templates
{
    public class CustomSizeEventArgs : HandledEventArgs
    {
        public CustomSizeEventArgs(Size customSize) { CustomSize = customSize; }
        public Size CustomSize { get; set; }
    }

    /// <summary>A window that shows a frame's view.</summary>
    public class XtraFormTemplateBase : XtraForm, IFrameTemplate
    {
        protected readonly Panel ViewSite = new Panel { Dock = DockStyle.Fill };
        public XtraFormTemplateBase() { Controls.Add(ViewSite); }
        public View View { get; private set; }
        public virtual void SetView(View view)
        {
            View = view;
            ViewSite.Controls.Clear();
            if (view == null) return;
            view.CreateControls();
            if (view.Control is Control control) { control.Dock = DockStyle.Fill; ViewSite.Controls.Add(control); }
            Text = view.Caption;
        }
    }

    public class MainForm : XtraFormTemplateBase { }
    public class DetailViewForm : XtraFormTemplateBase { }

    /// <summary>A dialog window; handlers of CustomizeMinimumSize may set its size.</summary>
    public class PopupForm : XtraFormTemplateBase
    {
        public event EventHandler<CustomSizeEventArgs> CustomizeMinimumSize;
        protected override void OnLoad(EventArgs e)
        {
            var args = new CustomSizeEventArgs(MinimumSize);
            CustomizeMinimumSize?.Invoke(this, args);
            if (args.Handled) MinimumSize = args.CustomSize;
            base.OnLoad(e);
        }
    }

    /// <summary>Names a window template for localization; it holds nothing itself.</summary>
    public class FrameTemplateLocalizer<T> where T : IFrameTemplate { }
}

namespace DevExpress.ExpressApp.Scheduler.Win
{
    public interface IModelOptionsScheduler : IModelNode
    {
        XtraScheduler.RecurrentAppointmentAction RecurrentAppointmentEditAction { get; set; }
    }
}

namespace DevExpress.XtraScheduler
{
    public enum RecurrentAppointmentAction { Ask, Series, Occurrence, Cancel }
}

namespace DevExpress.ExpressApp.FileAttachments.Win
{
    public interface IModelOptionsFileAttachment : IModelNode
    {
        string DefaultDirectory { get; set; }
    }
    public interface IModelFileTypeFilterExtension : IModelNode
    {
        string Extension { get; set; }
    }
    public interface IModelFileTypeFilterExtensions : IModelNode, IModelList<IModelFileTypeFilterExtension> { }
    public interface IModelFileTypeFilter : IModelNode
    {
        string Id { get; set; }
        string Caption { get; set; }
        IModelFileTypeFilterExtensions Extension { get; }
    }

    public static class ModelFileTypeFilterLogic
    {
        /// <summary>The caption of a filter: its Id when none is set.</summary>
        public static string Get_Caption(IModelFileTypeFilter filter) => filter.Id;
    }
    public static class ModelOptionsFileAttachmentLogic
    {
        /// <summary>The folder that attachments are saved to and opened from: the user's documents.</summary>
        public static string Get_DefaultDirectory() => Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
    }
}

namespace DevExpress.ExpressApp.PivotChart.Win
{
    /// <summary>The pivot grid and chart of an analysis.</summary>
    public class AnalysisControlWin : UserControl, IAnalysisControl
    {
        public AnalysisControlWin()
        {
            PivotGrid = new XtraPivotGrid.PivotGridControl { Dock = DockStyle.Fill };
            ChartControl = new XtraCharts.ChartControl { Dock = DockStyle.Right, Width = 200 };
            Controls.Add(PivotGrid);
            Controls.Add(ChartControl);
        }
        public XtraPivotGrid.PivotGridControl PivotGrid { get; }
        public XtraCharts.ChartControl ChartControl { get; }
        public XtraPivotGrid.PivotGridFieldCollection Fields => PivotGrid.Fields;

        /// <summary>Setting a data source makes a field for each property; a reference is followed along the
        /// default properties of its classes down to a simple value (e.g. "StudentName.StudentName.StudentName").</summary>
        public object DataSource
        {
            get { return PivotGrid.DataSource; }
            set
            {
                PivotGrid.DataSource = value;
                ChartControl.DataSource = value;
                if (value == null) return;
                foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(value))
                {
                    if (!p.IsBrowsable || typeof(IEnumerable).IsAssignableFrom(p.PropertyType) && p.PropertyType != typeof(string)) continue;
                    string path = p.Name;
                    var type = p.PropertyType;
                    for (string next; (next = DefaultPropertyOf(type)) != null;)
                    {
                        var member = TypeDescriptor.GetProperties(type).Find(next, false);
                        if (member == null) break;
                        path += "." + next;
                        type = member.PropertyType;
                    }
                    if (path != p.Name && Fields[path] == null) Fields.Add(new XtraPivotGrid.PivotGridField(path, XtraPivotGrid.PivotArea.FilterArea));
                }
            }
        }
        internal static string DefaultPropertyOf(Type type)
        {
            if (type.IsPrimitive || type == typeof(string) || type.IsEnum || type.IsValueType) return null;
            // The model's rule (a domain component's generated class has it on the interface it implements: IEmployeeMaster's FullName).
            return Model.DomainLogics.ModelClassLogic.DefaultPropertyOf(XafTypesInfo.Instance.FindTypeInfo(type));
        }
    }

    /// <summary>Writes a pivot grid's fields (name, area, order, visibility) to a stream and reads them back.</summary>
    public class PivotGridControlSettingsStore : IPivotGridSettingsStore
    {
        readonly XtraPivotGrid.PivotGridControl pivotGrid;
        public PivotGridControlSettingsStore(XtraPivotGrid.PivotGridControl pivotGrid) { this.pivotGrid = pivotGrid; }
        public void SaveLayoutToStream(System.IO.Stream stream)
        {
            var writer = new System.IO.StreamWriter(stream);
            foreach (var f in pivotGrid.Fields) writer.WriteLine(string.Join("\t", f.FieldName, f.Area, f.AreaIndex, f.Visible, f.Caption));
            writer.Flush();
        }
        public void RestoreLayoutFromStream(System.IO.Stream stream)
        {
            var reader = new System.IO.StreamReader(stream);
            for (string line; (line = reader.ReadLine()) != null;)
            {
                var parts = line.Split('\t');
                var field = pivotGrid.Fields[parts[0]] ?? pivotGrid.Fields.Add(parts[0], XtraPivotGrid.PivotArea.FilterArea);
                field.Area = (XtraPivotGrid.PivotArea)Enum.Parse(typeof(XtraPivotGrid.PivotArea), parts[1]);
                field.AreaIndex = int.Parse(parts[2]);
                field.Visible = bool.Parse(parts[3]);
                field.Caption = parts.Length > 4 && parts[4].Length > 0 ? parts[4] : null;
            }
        }
    }

    /// <summary>Shows the Analysis property of an analysis in an AnalysisControlWin: the pivot layout the analysis keeps, and its cells.</summary>
    public class AnalysisEditorWin : PropertyEditor
    {
        public AnalysisEditorWin(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        public new AnalysisControlWin Control => (AnalysisControlWin)base.Control;
        protected override object CreateControlCore() => new AnalysisControlWin { Dock = DockStyle.Fill };
        protected override void ReadValueCore()
        {
            if (Control == null || !(CurrentObject is Persistent.BaseImpl.Analysis analysis) || analysis.DataType == null) return;
            var objects = new global::DevExpress.Xpo.XPCollection(analysis.Session, analysis.DataType, global::DevExpress.Data.Filtering.CriteriaOperator.Parse(analysis.Criteria ?? ""));
            Control.DataSource = new AnalysisDataSource(analysis, objects);
            PivotGridSettingsHelper.LoadPivotGridSettings(new PivotGridControlSettingsStore(Control.PivotGrid), analysis);
            Control.PivotGrid.RefreshData();
        }
    }

    /// <summary>Print preview of an analysis: its chart or its pivot grid.</summary>
    public class AnalysisPrintPreviewController : ViewController
    {
        protected PropertyEditor analysisEditor;
        public AnalysisPrintPreviewController()
        {
            TargetObjectType = typeof(Persistent.BaseImpl.Analysis);
            PrintPreviewAction = new SingleChoiceAction(this, "AnalysisPrintPreview", PredefinedCategory.Print) { Caption = "Print Preview" };
            PrintPreviewAction.Items.Add(new ChoiceActionItem("Chart", "Chart"));
            PrintPreviewAction.Items.Add(new ChoiceActionItem("Pivot Grid", "PivotGrid"));
            PrintPreviewAction.Execute += (s, e) => { if ((string)e.SelectedChoiceActionItem.Data == "Chart") PreviewChart(); else PreviewPivotGrid(); };
        }
        public SingleChoiceAction PrintPreviewAction { get; }
        protected override void OnActivated()
        {
            base.OnActivated();
            analysisEditor = (View as CompositeView)?.GetItems<AnalysisEditorWin>().FirstOrDefault();
            PrintPreviewAction.Active.SetItemValue("Has analysis editor", analysisEditor != null);
        }
        protected virtual void PreviewChart() { Preview(((AnalysisEditorWin)analysisEditor).Control.ChartControl); }
        protected virtual void PreviewPivotGrid() { Preview(((AnalysisEditorWin)analysisEditor).Control.PivotGrid); }
        static void Preview(IComponent component)
        {
            var link = new global::DevExpress.XtraPrinting.PrintableComponentLink { Component = component };
            link.CreateDocument();
            link.ShowPreviewDialog();
        }
    }
}
