// Stand-in for the DevExpress library: DevExpress.XtraLayout (layout control and its items),
// XtraTab (tab control), XtraBars (bar items), XtraSplashScreen and XtraWaitForm (wait form),
// XtraPivotGrid (pivot grid: its fields, its cells as a text table). Layout items keep their settings; the controls they
// hold are placed by the designer code, and the layout control draws the item captions beside them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    public enum LayoutType { Horizontal, Vertical }
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, SupportVertAlignment, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, UseDefaultSettings }

    public class OptionsView
    {
        public bool AllowHotTrack { get; set; }
        public bool DrawItemBorders { get; set; }
        public bool UseDefaultDragAndDropRendering { get; set; } = true;
        public bool ShareLookAndFeelWithChildren { get; set; } = true;
        public bool HighlightFocusedItem { get; set; }
    }
    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
        public bool ShowPropertyGrid { get; set; }
    }

    /// <summary>An item of a layout: position, size and caption settings.</summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        LayoutVisibility visibility;
        public string Name { get; set; }
        string text;
        public virtual string Text { get { return text; } set { text = value; Owner?.Invalidate(); } }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int Width { get { return Size.Width; } set { Size = new Size(value, Size.Height); } }
        public int Height { get { return Size.Height; } set { Size = new Size(Size.Width, value); } }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;
        public int TextToControlDistance { get; set; } = 5;
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public Locations TextLocation { get; set; }
        public bool AllowHotTrack { get; set; }
        public bool AllowHtmlStringInCaption { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public ContentAlignment ImageAlignment { get; set; }
        public ContentAlignment ControlAlignment { get; set; }
        public Image Image { get; set; }
        public DevExpress.XtraLayout.Utils.Padding Padding { get; set; }
        public DevExpress.XtraLayout.Utils.Padding Spacing { get; set; }
        public LayoutGroup Parent { get; internal set; }
        public LayoutControl Owner => Parent?.Owner ?? (this as LayoutControlGroup)?.OwnerControl;
        public object Tag { get; set; }
        public LayoutVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; OnVisibilityChanged(); }
        }
        public bool IsHidden => visibility == LayoutVisibility.Never || visibility == LayoutVisibility.OnlyInCustomization;
        protected virtual void OnVisibilityChanged() { Owner?.Invalidate(); }
        public void BeginInit() { }
        public void EndInit() { }
        public void RestoreFromCustomization() { Visibility = LayoutVisibility.Always; }
        public void HideToCustomization() { Visibility = LayoutVisibility.Never; }
    }

    public class LayoutItem : BaseLayoutItem { }

    /// <summary>An item holding a control; hiding the item hides the control.</summary>
    public class LayoutControlItem : LayoutItem
    {
        Control control;
        public LayoutControlItem() { }
        public LayoutControlItem(LayoutControl layoutControl, Control control) { Control = control; layoutControl?.Root.Items.Add(this); }
        public Control Control
        {
            get { return control; }
            set { control = value; if (control != null && IsHidden) control.Visible = false; }
        }
        protected override void OnVisibilityChanged()
        {
            if (control != null) control.Visible = !IsHidden;
            base.OnVisibilityChanged();
        }
    }

    public class EmptySpaceItem : LayoutItem { }
    public class SimpleLabelItem : LayoutItem { }
    public class SimpleSeparator : LayoutItem { }
    public class SplitterItem : LayoutItem { }

    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        readonly LayoutGroup group;
        public LayoutGroupItemCollection(LayoutGroup group) { this.group = group; }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BaseLayoutItem item) { base.InsertItem(index, item); item.Parent = group; }
        public int ItemCount => Count;
    }

    public class LayoutGroup : BaseLayoutItem
    {
        public LayoutGroup() { Items = new LayoutGroupItemCollection(this); TextVisible = true; }
        public LayoutGroupItemCollection Items { get; }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool Expanded { get; set; } = true;
        public bool ExpandButtonVisible { get; set; }
        public LayoutType DefaultLayoutType { get; set; }
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        public LayoutControlItem AddItem(string text, Control control) { var item = new LayoutControlItem { Text = text, Control = control }; Items.Add(item); return item; }
        public LayoutControlItem AddItem() { var item = new LayoutControlItem(); Items.Add(item); return item; }
        public LayoutControlGroup AddGroup(string text) { var g = new LayoutControlGroup { Text = text }; Items.Add(g); return g; }
        /// <summary>All items of this group and its inner groups.</summary>
        public IEnumerable<BaseLayoutItem> AllItems() => Items.SelectMany(i => i is LayoutGroup g ? new[] { i }.Concat(g.AllItems()) : new[] { i });
    }

    public class LayoutControlGroup : LayoutGroup
    {
        internal LayoutControl OwnerControl;
    }

    public class TabbedControlGroup : LayoutGroup
    {
        public LayoutGroup SelectedTabPage { get; set; }
        public int SelectedTabPageIndex { get; set; }
        public LayoutGroupItemCollection TabPages => Items;
    }

    public class FocusHelper
    {
        readonly LayoutControl owner;
        internal FocusHelper(LayoutControl owner) { this.owner = owner; }
        /// <summary>Focuses the control of a layout item (or the first control in a group).</summary>
        public void FocusElement(object element, bool moveFocus)
        {
            var item = element as LayoutControlItem ?? (element as LayoutGroup)?.AllItems().OfType<LayoutControlItem>().FirstOrDefault();
            item?.Control?.Focus();
        }
    }

    public class LayoutControl : Panel, ISupportInitialize
    {
        LayoutControlGroup root;
        public LayoutControl()
        {
            Root = new LayoutControlGroup { Name = "Root" };
            FocusHelper = new FocusHelper(this);
        }
        public LayoutControlGroup Root
        {
            get { return root; }
            set { root = value; if (value != null) value.OwnerControl = this; Invalidate(); }
        }
        public OptionsView OptionsView { get; } = new OptionsView();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public FocusHelper FocusHelper { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AllowCustomization { get; set; } = true;
        public bool AllowCustomizationMenu { get; set; } = true;
        public List<BaseLayoutItem> Items => root.AllItems().ToList();
        public BaseLayoutItem GetItemByControl(Control control) => root.AllItems().OfType<LayoutControlItem>().FirstOrDefault(i => i.Control == control);
        public void BeginInit() { }
        public void EndInit() { foreach (var i in root.AllItems().OfType<LayoutControlItem>().Where(i => i.IsHidden && i.Control != null)) i.Control.Visible = false; Invalidate(); }
        public void BeginUpdate() { SuspendLayout(); }
        public void EndUpdate() { ResumeLayout(); Invalidate(); }
        public void BestFit() { }
        public void ShowCustomizationForm() { }
        public void HideCustomizationForm() { }
        public void RestoreDefaultLayout() { }
        public void SaveLayoutToXml(string path) { }
        public void RestoreLayoutFromXml(string path) { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var label in root.AllItems().OfType<SimpleLabelItem>().Where(l => !l.IsHidden && !string.IsNullOrEmpty(l.Text)))
            {
                var font = label.AppearanceItemCaption.Options.UseFont ? label.AppearanceItemCaption.Font : Font;
                TextRenderer.DrawText(e.Graphics, label.Text, font, new Rectangle(label.Location, label.Size), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            foreach (var item in root.AllItems().OfType<LayoutControlItem>())
            {
                var c = item.Control;
                if (c == null || !item.TextVisible || item.IsHidden || string.IsNullOrEmpty(item.Text) || c.Parent != this) continue;
                var font = item.AppearanceItemCaption.Options.UseFont ? item.AppearanceItemCaption.Font : Font;
                var size = TextRenderer.MeasureText(item.Text, font);
                int width = item.TextSize.Width > 0 ? item.TextSize.Width : size.Width;
                if (item.TextLocation == Locations.Top)
                    TextRenderer.DrawText(e.Graphics, item.Text, font, new Point(c.Left, c.Top - size.Height - 2), ForeColor);
                else
                    TextRenderer.DrawText(e.Graphics, item.Text, font, new Rectangle(c.Left - width - item.TextToControlDistance, c.Top, width, Math.Max(c.Height, size.Height)), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
        }
    }
}

namespace DevExpress.XtraLayout.Customization
{
    public class CustomizationForm : Form { }
}

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject HeaderDisabled { get; } = new AppearanceObject();
        public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage
    {
        public XtraTabPage() { }
        public XtraTabPage(string text) : base(text) { }
        public Image Image { get; set; }
        public PageAppearance Appearance { get; } = new PageAppearance();
        public bool PageVisible { get; set; } = true;
        public bool PageEnabled { get { return Enabled; } set { Enabled = value; } }
        public string Tooltip { get; set; }
        public int TabPageWidth { get; set; }
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage previous;
        public XtraTabControl()
        {
            Appearance = AppearanceObject.For(this);
            Selecting += (s, e) =>
            {
                var args = new TabPageChangingEventArgs(SelectedTab as XtraTabPage, e.TabPage as XtraTabPage);
                SelectedPageChanging?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
        }
        public new AppearanceObject Appearance { get; }
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public XtraTabPage SelectedTabPage { get { return SelectedTab as XtraTabPage; } set { SelectedTab = value; } }
        public int SelectedTabPageIndex { get { return SelectedIndex; } set { SelectedIndex = value; } }
        public string PaintStyleName { get; set; }
        public int TabPageWidth { get { return ItemSize.Width; } set { SizeMode = TabSizeMode.Fixed; ItemSize = new Size(value, ItemSize.Height > 0 ? ItemSize.Height : Font.Height + 8); } }
        public TabHeaderLocation HeaderLocation { get; set; }
        public DefaultBoolean ShowTabHeader { get; set; }
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var page = SelectedTabPage;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(previous, page));
            previous = page;
        }
        public void BeginInit() { }
        public void EndInit() { previous = SelectedTabPage; }
    }
}

namespace DevExpress.XtraBars
{
    public class BarShortcut
    {
        public BarShortcut() { }
        public BarShortcut(Keys key) { Key = key; }
        public BarShortcut(Shortcut shortcut) { Key = (Keys)shortcut; }
        public Keys Key { get; }
        public bool IsExist => Key != Keys.None;
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public BarShortcut ItemShortcut { get; set; } = new BarShortcut();
        public Image Glyph { get; set; }
        public object Tag { get; set; }
        public event ItemClickEventHandler ItemClick;
        public void PerformClick() { ItemClick?.Invoke(this, new ItemClickEventArgs(this)); }
    }
    public class BarButtonItem : BarItem { }
    public class BarStaticItem : BarItem { }

    public class BarManager : Component
    {
        public BarManager() { }
        public BarManager(IContainer container) { container.Add(this); }
        public List<BarItem> Items { get; } = new List<BarItem>();
        public Control Form { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, MacOffice, TabletOffice, OfficeUniversal, Office2019 }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>A small window with a caption and a description, shown while work runs.</summary>
    public class ProgressPanel : Control
    {
        public string Caption { get; set; }
        public string Description { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowDescription { get; set; } = true;
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Caption ?? "", new Font(Font, FontStyle.Bold), new Point(4, 4), ForeColor);
            TextRenderer.DrawText(e.Graphics, Description ?? "", Font, new Point(4, 24), ForeColor);
        }
    }

    public class WaitForm : DevExpress.XtraEditors.XtraForm
    {
        readonly ProgressPanel panel = new ProgressPanel { Dock = DockStyle.Fill, Caption = "Please Wait", Description = "Loading ..." };
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ControlBox = false;
            Size = new Size(260, 80);
        }
        /// <summary>Shows the default panel unless the subclass built its own content.</summary>
        protected override void OnLoad(EventArgs e)
        {
            if (Controls.Count == 0) Controls.Add(panel);
            base.OnLoad(e);
        }
        public virtual void SetCaption(string caption) { panel.Caption = caption; foreach (var p in Controls.OfType<ProgressPanel>()) { p.Caption = caption; p.Invalidate(); } }
        public virtual void SetDescription(string description) { panel.Description = description; foreach (var p in Controls.OfType<ProgressPanel>()) { p.Description = description; p.Invalidate(); } }
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Shows one wait or splash form at a time, without blocking the caller.</summary>
    public class SplashScreenManager : Component
    {
        static Form form;
        public SplashScreenManager() { }
        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut) { }

        /// <summary>The manager of the shown form.</summary>
        public static SplashScreenManager Default { get; } = new SplashScreenManager();
        public bool IsSplashFormVisible => form != null && !form.IsDisposed && form.Visible;
        public Form ActiveSplashForm => form;

        public static void ShowForm(Type formType) { ShowForm(null, formType, true, true); }
        public static void ShowForm(Type formType, bool useFadeIn, bool useFadeOut) { ShowForm(null, formType, useFadeIn, useFadeOut); }
        public static void ShowForm(Form parentForm, Type formType) { ShowForm(parentForm, formType, true, true); }
        public static void ShowForm(Form parentForm, Type formType, bool useFadeIn, bool useFadeOut) { Show((Form)Activator.CreateInstance(formType)); }
        public static void ShowForm(Form parentForm, Type formType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened) { ShowForm(parentForm, formType, useFadeIn, useFadeOut); }
        public static void ShowDefaultWaitForm() { ShowDefaultWaitForm("Please Wait", "Loading ..."); }
        public static void ShowDefaultWaitForm(string caption, string description)
        {
            var wait = new XtraWaitForm.WaitForm();
            Show(wait);
            wait.SetCaption(caption);
            wait.SetDescription(description);
        }
        static void Show(Form splash)
        {
            if (form != null && !form.IsDisposed) form.Close();
            form = splash;
            form.TopMost = true;
            form.Show();
            form.Refresh();
        }

        /// <summary>Closes the shown form; with none shown it throws unless told not to.</summary>
        public static void CloseForm() { CloseForm(true); }
        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            if (form == null || form.IsDisposed)
            {
                form = null;
                if (throwExceptionIfAlreadyClosed) throw new InvalidOperationException("Splash Form has already been closed");
                return;
            }
            var f = form;
            form = null;
            f.Close();
            f.Dispose();
        }
        public static void CloseForm(bool throwExceptionIfAlreadyClosed, int closingDelay, Form parentForm) { CloseForm(throwExceptionIfAlreadyClosed); }

        public void SetWaitFormCaption(string caption) { (form as XtraWaitForm.WaitForm)?.SetCaption(caption); form?.Refresh(); }
        public void SetWaitFormDescription(string description) { (form as XtraWaitForm.WaitForm)?.SetDescription(description); form?.Refresh(); }
        public void SendCommand(Enum cmd, object arg) { (form as XtraWaitForm.WaitForm)?.ProcessCommand(cmd, arg); }
        public void ShowWaitForm() { ShowDefaultWaitForm(); }
        public void CloseWaitForm() { CloseForm(false); }
    }
}

namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }

    public class PivotGridField
    {
        public PivotGridField() { }
        public PivotGridField(string fieldName, PivotArea area) { FieldName = fieldName; Area = area; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public PivotArea Area { get; set; }
        public int AreaIndex { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class PivotGridFieldCollection : Collection<PivotGridField>
    {
        public PivotGridField this[string fieldName] => this.FirstOrDefault(f => f.FieldName == fieldName || f.Name == fieldName);
        public PivotGridField Add(string fieldName, PivotArea area) { var f = new PivotGridField(fieldName, area); Add(f); return f; }
        public void AddRange(PivotGridField[] fields) { foreach (var f in fields) Add(f); }
    }

    public class PivotGridOptionsPrint
    {
        public DefaultBoolean PrintColumnHeaders { get; set; }
        public DefaultBoolean PrintFilterHeaders { get; set; }
        public DefaultBoolean PrintDataHeaders { get; set; }
        public DefaultBoolean PrintRowHeaders { get; set; }
        public bool PrintUnusedFilterFields { get; set; } = true;
        public bool PrintHeadersOnEveryPage { get; set; }
    }

    /// <summary>A pivot grid: its fields and print settings; RefreshData computes its cells into its Text, which a read-only
    /// text box in it shows and a link prints.</summary>
    public class PivotGridControl : Control, ISupportInitialize
    {
        readonly TextBox table = new TextBox { Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both, Font = new Font(FontFamily.GenericMonospace, 9f) };
        public PivotGridControl() { Controls.Add(table); }
        protected override void OnResize(EventArgs e) { base.OnResize(e); table.Size = ClientSize; }
        public PivotGridFieldCollection Fields { get; } = new PivotGridFieldCollection();
        public PivotGridOptionsPrint OptionsPrint { get; } = new PivotGridOptionsPrint();
        object dataSource;
        /// <summary>Setting a data source makes a field for each of its properties.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                if (value == null) return;
                foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(value))
                    if (Fields[p.Name] == null) Fields.Add(new PivotGridField(p.Name, PivotArea.FilterArea) { Caption = p.DisplayName });
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>The cells: a row for each set of row-field values and a column for each set of column-field values (fields in
        /// area order, values ascending, then Grand Total); a cell holds the data fields' summaries of the objects under it, a sum
        /// of numbers or a count of other values. The table is laid out as lines of padded columns.</summary>
        public void RefreshData()
        {
            var objects = (ListBindingHelper.GetList(dataSource) as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
            PivotGridField[] In(PivotArea area) => Fields.Where(f => f.Visible && f.Area == area).OrderBy(f => f.AreaIndex).ToArray();
            PivotGridField[] rowFields = In(PivotArea.RowArea), columnFields = In(PivotArea.ColumnArea), dataFields = In(PivotArea.DataArea);
            string Key(object o, PivotGridField[] area) => string.Join("\t", area.Select(f => Value(o, f.FieldName)));
            List<object> Keys(PivotGridField[] area)
            {
                var keys = objects.GroupBy(o => Key(o, area)).Select(g => g.First()).OrderBy(o => 0);
                foreach (var f in area) keys = keys.ThenBy(o => Value(o, f.FieldName), Comparer<object>.Default);
                return area.Length == 0 ? keys.ToList<object>() : keys.Concat(new object[] { null }).ToList();
            }
            string Title(object key, PivotGridField[] area) => key == null ? "Grand Total" : Key(key, area).Replace("\t", " ");
            bool IsNumber(object v) => v is IConvertible c && !(v is Enum) && c.GetTypeCode() >= TypeCode.SByte && c.GetTypeCode() <= TypeCode.Decimal;
            string Summary(List<object> under) => under.Count == 0 ? "" : string.Join(" ", dataFields.Select(f => under.Select(o => Value(o, f.FieldName)) is var values
                && values.All(v => v == null || IsNumber(v)) && values.Any(IsNumber) ? values.Sum(v => Convert.ToDecimal(v ?? 0)).ToString() : under.Count.ToString()));
            List<object> rows = Keys(rowFields), columns = Keys(columnFields);
            var cells = new List<string[]> { new[] { string.Join(" ", dataFields.Select(f => f.Caption ?? f.FieldName)) }.Concat(columns.Select(c => Title(c, columnFields))).ToArray() };
            foreach (var row in rows)
                cells.Add(new[] { Title(row, rowFields) }.Concat(columns.Select(c => Summary(objects.Where(o => (row == null || Key(o, rowFields) == Key(row, rowFields))
                    && (c == null || Key(o, columnFields) == Key(c, columnFields))).ToList()))).ToArray());
            int[] widths = cells[0].Select((_, i) => cells.Max(r => r[i].Length)).ToArray();
            table.Text = Text = string.Join(Environment.NewLine, cells.Select(r => string.Join("  ", r.Select((cell, i) => cell.PadRight(widths[i]))).TrimEnd()));
        }
        static object Value(object o, string path)
        {
            foreach (string name in path.Split('.')) o = o == null ? null : TypeDescriptor.GetProperties(o).Find(name, false)?.GetValue(o);
            return o;
        }
    }
}

namespace DevExpress.XtraCharts
{
    /// <summary>A chart; it holds its data source only.</summary>
    public class ChartControl : Control
    {
        public object DataSource { get; set; }
    }
}
