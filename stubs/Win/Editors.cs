// Stand-in for the DevExpress library: DevExpress.XtraEditors, the editors, buttons, labels, panels,
// forms and the message box. Each editor is a WinForms control that hosts a real WinForms control
// (TextBox, ComboBox, CheckBox, DateTimePicker, PictureBox) and keeps its value in EditValue.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum FormatCondition { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel, string text) => MessageBox.Show(text);
        public static DialogResult Show(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, text, caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
    }

    public class XtraForm : Form
    {
        public XtraForm() { Appearance = AppearanceObject.For(this); }
        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public Image IconImage { get; set; }
        public DefaultBoolean AllowFormSkin { get; set; }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { Appearance = AppearanceObject.For(this); }
        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>Gives a common look to the editors that name it; here it only holds its settings.</summary>
    public class StyleController : Component
    {
        public StyleController() { }
        public StyleController(IContainer container) { container.Add(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl() { Appearance = AppearanceObject.For(this); }
        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class PanelControl : XtraScrollableControl, ISupportInitialize
    {
        BorderStyles borderStyle;
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; Invalidate(); } }
        public Image ContentImage { get { return BackgroundImage; } set { BackgroundImage = value; } }
        public ContentAlignment ContentImageAlignment { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (borderStyle != BorderStyles.NoBorder)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }

    public class GroupControl : PanelControl
    {
        public GroupControl() { AppearanceCaption.Changed += (s, e) => Invalidate(); }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public bool ShowCaption { get; set; } = true;
        public Locations CaptionLocation { get; set; }
        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!ShowCaption) return;
            var font = AppearanceCaption.Font;
            int h = font.Height + 4;
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, 0, 0, Width, h);
            TextRenderer.DrawText(e.Graphics, Text, font, new Point(4, 2), SystemColors.ControlText);
        }
    }

    /// <summary>Shared settings of the buttons: appearance, style controller, look and feel.</summary>
    public class BaseStyleControl : Button
    {
        public BaseStyleControl() { Appearance = AppearanceObject.For(this); }
        public AppearanceObject Appearance { get; }
        public object StyleController { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public bool AllowFocus { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); } }
    }

    public class BaseButton : BaseStyleControl { }

    public class SimpleButtonImageOptions : ImageOptions { }

    public class SimpleButton : BaseButton
    {
        public SimpleButton()
        {
            ImageOptions.Changed += (s, e) =>
            {
                if (ImageOptions.ImageList is ImageList list) ImageList = list;
                if (ImageOptions.ImageIndex >= 0) ImageIndex = ImageOptions.ImageIndex;
                if (ImageOptions.Image != null) Image = ImageOptions.Image;
                switch (ImageOptions.Location)
                {
                    case ImageLocation.MiddleLeft: ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; break;
                    case ImageLocation.MiddleRight: ImageAlign = ContentAlignment.MiddleRight; TextImageRelation = TextImageRelation.TextBeforeImage; break;
                    case ImageLocation.TopCenter: ImageAlign = ContentAlignment.TopCenter; TextImageRelation = TextImageRelation.ImageAboveText; break;
                    case ImageLocation.MiddleCenter: ImageAlign = ContentAlignment.MiddleCenter; break;
                }
            };
        }
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public ImageLocation ImageLocation { get { return ImageOptions.Location; } set { ImageOptions.Location = value; } }
        public bool AllowHtmlDraw { get; set; }
        public bool AutoWidthInLayoutControl { get; set; }
    }

    public class CheckButton : SimpleButton
    {
        public bool Checked { get; set; }
    }

    public class LabelControl : Label, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        LabelAutoSizeMode autoSizeMode;
        public LabelControl() { Appearance = AppearanceObject.For(this); AutoSize = true; BackColor = Color.Transparent; }
        public AppearanceObject Appearance { get; }
        public LabelAutoSizeMode AutoSizeMode { get { return autoSizeMode; } set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; } }
        public ImageAlignToText ImageAlignToText { get; set; }
        public bool LineVisible { get; set; }
        public object StyleController { get; set; }
        public bool AllowHtmlString { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>A control with a style controller and tooltips.</summary>
    public class BaseControl : Control, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public object StyleController { get; set; }
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>An editor: a control hosting a WinForms control, with Properties and EditValue.</summary>
    public abstract class BaseEdit : BaseControl
    {
        public static Image DefaultErrorIcon { get; set; }
        RepositoryItem properties;
        object editValue;
        protected readonly Control Inner;

        protected BaseEdit()
        {
            Inner = CreateInnerControl();
            Inner.Dock = DockStyle.Fill;
            Controls.Add(Inner);
            Inner.KeyDown += (s, e) => { OnKeyDown(e); if (!e.Handled) properties.RaiseKeyDown(this, e); if (!e.Handled && e.KeyCode == Keys.Enter && EnterMoveNextControl) { Parent?.SelectNextControl(this, true, true, true, true); e.Handled = true; } };
            Inner.KeyUp += (s, e) => OnKeyUp(e);
            Inner.GotFocus += (s, e) => base.OnGotFocus(e);
            Inner.LostFocus += (s, e) => base.OnLostFocus(e);
            Inner.KeyPress += (s, e) => { OnKeyPress(e); if (!e.Handled) properties.RaiseKeyPress(this, e); };
            Inner.TextChanged += (s, e) => OnTextChanged(e);
            Inner.Click += (s, e) => OnClick(e);
            Inner.DoubleClick += (s, e) => OnDoubleClick(e);
            Inner.MouseDown += (s, e) => OnMouseDown(e);
            Inner.MouseUp += (s, e) => OnMouseUp(e);
            Inner.MouseMove += (s, e) => OnMouseMove(e);
            SetProperties(CreateRepositoryItem());
        }

        /// <summary>Makes a repository item the settings of this editor (a property editor hands over its own).</summary>
        public void SetProperties(RepositoryItem item)
        {
            if (properties != null) { properties.Appearance.Changed -= OnAppearanceChanged; properties.PropertiesChanged -= OnItemChanged; }
            properties = item;
            item.SetOwner(this);
            item.Appearance.Changed += OnAppearanceChanged;
            item.PropertiesChanged += OnItemChanged;
            OnPropertiesAttached();
            item.Appearance.ApplyTo(Inner);
            OnPropertiesChanged();
        }
        void OnAppearanceChanged(object sender, EventArgs e) { properties.Appearance.ApplyTo(Inner); }
        void OnItemChanged(object sender, EventArgs e) { OnPropertiesChanged(); }
        protected virtual void OnPropertiesAttached() { }

        protected abstract RepositoryItem CreateRepositoryItem();
        protected abstract Control CreateInnerControl();
        protected override Size DefaultSize => new Size(100, 20);
        protected virtual void OnPropertiesChanged() { }
        protected RepositoryItem PropertiesCore => properties;
        public RepositoryItem Properties => properties;

        public override string Text { get { return Inner.Text; } set { Inner.Text = value; } }
        public bool EnterMoveNextControl { get; set; }
        public bool IsModified { get; set; }
        public string ErrorText { get; set; }
        public ErrorIconAlignment ErrorIconAlignment { get; set; }
        public bool ReadOnly { get { return properties.ReadOnly; } set { properties.ReadOnly = value; } }
        public virtual string EditorTypeName => GetType().Name;

        public object EditValue { get { return GetEditValue(); } set { SetEditValue(value); } }
        public object OldEditValue { get; private set; }
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        protected virtual object GetEditValue() => editValue;
        protected virtual void SetEditValue(object value) { UpdateEditValue(value); ShowEditValue(value); }
        protected virtual void ShowEditValue(object value) { }

        /// <summary>Records a new value and raises EditValueChanged when it differs from the old one.</summary>
        protected void UpdateEditValue(object value)
        {
            if (Equals(editValue, value)) return;
            var changing = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, changing);
            if (changing.Cancel) { ShowEditValue(editValue); return; }
            OldEditValue = editValue;
            editValue = value;
            IsModified = true;
            OnEditValueChanged();
        }
        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
        }

        // The editor's focus events follow its inner control: handing focus to it is no loss of focus.
        protected override void OnGotFocus(EventArgs e) { Inner.Focus(); }
        protected override void OnLostFocus(EventArgs e) { }
        public override bool Focused => Inner.Focused;
        public bool DoValidate() => Validate();
        public bool Validate() { var e = new CancelEventArgs(); OnValidating(e); if (!e.Cancel) OnValidated(EventArgs.Empty); return !e.Cancel; }
        public void SendKey(object message, KeyPressEventArgs e) { OnKeyPress(e); }
        public void Reset() { EditValue = null; }
    }

    public class TextEdit : BaseEdit
    {
        bool showing;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        protected override Control CreateInnerControl() => new TextBox();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)PropertiesCore;

        protected override void OnTextChanged(EventArgs e)
        {
            if (!showing && (Inner is TextBoxBase || Inner is Panel || Inner is ComboBox c && c.DropDownStyle != ComboBoxStyle.DropDownList && c.SelectedIndex < 0))
                UpdateEditValue(ParseText(Inner.Text));
            base.OnTextChanged(e);
        }
        /// <summary>The value that typed text stands for.</summary>
        protected virtual object ParseText(string text) => text;
        protected override void SetEditValue(object value)
        {
            ShowEditValue(value);
            UpdateEditValue(value);
        }
        protected override void ShowEditValue(object value)
        {
            showing = true;
            try { ShowText(value); } finally { showing = false; }
        }
        /// <summary>Shows a value in the hosted control.</summary>
        protected virtual void ShowText(object value) { Inner.Text = Properties.DisplayFormat.GetDisplayText(value); }

        protected override void OnPropertiesChanged()
        {
            if (Inner is TextBox box)
            {
                box.ReadOnly = Properties.ReadOnly;
                box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
                box.PasswordChar = Properties.PasswordChar;
                box.UseSystemPasswordChar = Properties.UseSystemPasswordChar;
                box.CharacterCasing = Properties.CharacterCasing;
                box.TextAlign = Properties.Appearance.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right
                    : Properties.Appearance.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            }
        }

        public int SelectionStart
        {
            get { return Inner is TextBoxBase t ? t.SelectionStart : Inner is ComboBox c ? c.SelectionStart : 0; }
            set { if (Inner is TextBoxBase t) t.SelectionStart = value; else if (Inner is ComboBox c) c.SelectionStart = value; }
        }
        public int SelectionLength
        {
            get { return Inner is TextBoxBase t ? t.SelectionLength : Inner is ComboBox c ? c.SelectionLength : 0; }
            set { if (Inner is TextBoxBase t) t.SelectionLength = value; else if (Inner is ComboBox c) c.SelectionLength = value; }
        }
        public string SelectedText
        {
            get { return Inner is TextBoxBase t ? t.SelectedText : Inner is ComboBox c ? c.SelectedText : ""; }
            set { if (Inner is TextBoxBase t) t.SelectedText = value; else if (Inner is ComboBox c) c.SelectedText = value; }
        }
        public void SelectAll() { if (Inner is TextBoxBase t) t.SelectAll(); else if (Inner is ComboBox c) c.SelectAll(); }
        public void DeselectAll() { SelectionLength = 0; }
        public int MaskBoxSelectionStart => SelectionStart;
    }

    public class MemoEdit : TextEdit
    {
        protected override Control CreateInnerControl() => new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true };
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)PropertiesCore;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
    }

    public class ButtonEdit : TextEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)PropertiesCore;
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        protected override Control CreateInnerControl()
        {
            var panel = new Panel();
            var box = new TextBox { Dock = DockStyle.Fill };
            var button = new Button { Dock = DockStyle.Right, Width = 24, Text = "..." };
            button.Click += (s, e) => PerformClick(Properties.Buttons.Count > 0 ? Properties.Buttons[0] : new EditorButton());
            panel.Controls.Add(box);
            panel.Controls.Add(button);
            box.TextChanged += (s, e) => panel.Text = box.Text;
            panel.TextChanged += (s, e) => box.Text = panel.Text;
            box.KeyDown += (s, e) => OnKeyDown(e);
            return panel;
        }
        public void PerformClick(EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, e);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }
    }

    public class PopupBaseEdit : ButtonEdit
    {
        protected override Control CreateInnerControl() => new ComboBox();
        public bool IsPopupOpen => Inner is ComboBox c && c.DroppedDown;
        public void ShowPopup() { if (Inner is ComboBox c) c.DroppedDown = true; }
        public void ClosePopup() { if (Inner is ComboBox c) c.DroppedDown = false; }
        public event EventHandler Popup;
        public event EventHandler Closed;
        protected ComboBox Combo => (ComboBox)Inner;
    }

    /// <summary>A combo box; Properties.Items are the hosted ComboBox's items.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        public ComboBoxEdit()
        {
            Combo.SelectedIndexChanged += (s, e) => { OnSelectedIndexChanged(e); };
        }
        protected override void OnPropertiesAttached() { Properties.Items.Owner = Combo.Items; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)PropertiesCore;

        // A typed text that is no item is the selected item too, as the editor holds it (004's fee dialogs read a typed admission number from it).
        public object SelectedItem { get { return Combo.SelectedItem ?? EditValue; } set { Combo.SelectedItem = value; } }
        public int SelectedIndex { get { return Combo.SelectedIndex; } set { Combo.SelectedIndex = value; } }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            UpdateEditValue(Combo.SelectedItem ?? (object)Combo.Text);
            SelectedIndexChanged?.Invoke(this, e);
            SelectedValueChanged?.Invoke(this, e);
        }
        protected override void ShowText(object value)
        {
            int i = value == null ? -1 : Combo.Items.IndexOf(value);
            if (i < 0 && value != null) for (int k = 0; k < Combo.Items.Count; k++) if (Equals(Combo.GetItemText(Combo.Items[k]), value.ToString())) i = k;
            if (i >= 0 || value == null) Combo.SelectedIndex = i;
            if (i < 0 && Combo.DropDownStyle != ComboBoxStyle.DropDownList) Combo.Text = value?.ToString() ?? "";
        }
        protected override void OnPropertiesChanged()
        {
            Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            Combo.Sorted = Properties.Sorted;
            Combo.Enabled = !Properties.ReadOnly;
            if (Properties.DropDownRows > 0) Combo.MaxDropDownItems = Properties.DropDownRows;
        }
    }

    public class ImageComboBoxEdit : ComboBoxEdit { }

    /// <summary>A lookup: shows DisplayMember of the rows of Properties.DataSource, EditValue is the ValueMember of the chosen row.</summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        IList rows = new object[0];
        bool filling;
        public LookUpEditBase()
        {
            Combo.DropDownStyle = ComboBoxStyle.DropDownList;
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (filling) return;
                int i = Combo.SelectedIndex;
                UpdateEditValue(i >= 0 && i < rows.Count ? Properties.GetRowValue(rows[i]) : null);
            };
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)PropertiesCore;
        protected override void OnPropertiesChanged()
        {
            filling = true;
            try
            {
                rows = Properties.GetRows();
                Combo.BeginUpdate();
                Combo.Items.Clear();
                foreach (var row in rows) Combo.Items.Add(Properties.GetRowText(row));
                Combo.EndUpdate();
            }
            finally { filling = false; }
            ShowEditValue(EditValue);
        }
        protected override void ShowText(object value)
        {
            filling = true;
            try { Combo.SelectedIndex = Properties.IndexOfValue(rows, value); } finally { filling = false; }
        }
        public object GetSelectedDataRow() => Properties.GetDataSourceRowByKeyValue(EditValue);
        public int ItemIndex { get { return Combo.SelectedIndex; } set { EditValue = value >= 0 && value < rows.Count ? Properties.GetRowValue(rows[value]) : null; } }
    }

    public class LookUpEdit : LookUpEditBase
    {
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)PropertiesCore;
    }

    /// <summary>A date editor: the date as text, typed in its display format (or the culture's short date), and a button that drops
    /// a month calendar down to pick one; EditValue is a DateTime or null. An empty value (null, or a date member's DateTime.MinValue) shows blank.</summary>
    public class DateEdit : PopupBaseEdit
    {
        readonly Button dropButton = new Button { Dock = DockStyle.Right, Width = 20 };
        public DateEdit()
        {
            Controls.Add(dropButton);
            dropButton.Click += (s, e) => ShowCalendar();
            dropButton.Paint += (s, e) => ControlPaint.DrawComboButton(e.Graphics, dropButton.ClientRectangle, dropButton.Enabled ? ButtonState.Normal : ButtonState.Inactive);
            ShowEditValue(null);
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
        protected override Control CreateInnerControl() => new TextBox();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)PropertiesCore;

        public DateTime DateTime
        {
            get { return EditValue is DateTime d ? d : DateTime.MinValue; }
            set { EditValue = value; }
        }
        static bool IsEmpty(object value) => !(value is DateTime d) || d == DateTime.MinValue;
        protected override void ShowText(object value) { Inner.Text = IsEmpty(value) ? "" : ((DateTime)value).ToString(DateFormat()); }
        /// <summary>Typed text is the date it reads as, in the display format or the culture's short date and within the editor's range; until then the value stays.</summary>
        protected override object ParseText(string text)
        {
            var culture = System.Globalization.CultureInfo.CurrentCulture;
            if (text.Trim().Length == 0) return null;
            return DateTime.TryParseExact(text.Trim(), new[] { DateFormat(), culture.DateTimeFormat.ShortDatePattern }, culture, System.Globalization.DateTimeStyles.None, out var d) && InRange(d) ? d : EditValue;
        }
        bool InRange(DateTime d) => d >= Properties.MinValue && (Properties.MaxValue == DateTime.MinValue || d <= Properties.MaxValue);
        string DateFormat()
        {
            string f = Properties.DisplayFormat.FormatString;
            return string.IsNullOrEmpty(f) ? System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern : f.Length == 1 ? DateFormatOf(f) : f;
        }
        static string DateFormatOf(string standard)
        {
            var info = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
            switch (standard)
            {
                case "D": return info.LongDatePattern;
                case "g": return info.ShortDatePattern + " " + info.ShortTimePattern;
                case "G": return info.ShortDatePattern + " " + info.LongTimePattern;
                case "t": return info.ShortTimePattern;
                case "T": return info.LongTimePattern;
                default: return info.ShortDatePattern;
            }
        }
        /// <summary>The drop-down month calendar, on the editor's date (else today) within its range; a day clicked is the new value.</summary>
        void ShowCalendar()
        {
            if (Properties.ReadOnly) return;
            var calendar = new MonthCalendar { MaxSelectionCount = 1 };
            if (Properties.MinValue > calendar.MinDate) calendar.MinDate = Properties.MinValue;
            if (Properties.MaxValue != DateTime.MinValue && Properties.MaxValue < calendar.MaxDate) calendar.MaxDate = Properties.MaxValue;
            var start = IsEmpty(EditValue) ? DateTime.Today : (DateTime)EditValue;
            if (start >= calendar.MinDate && start <= calendar.MaxDate) calendar.SetDate(start);
            var drop = new ToolStripDropDown { Padding = Padding.Empty };
            drop.Items.Add(new ToolStripControlHost(calendar) { Padding = Padding.Empty, Margin = Padding.Empty });
            calendar.DateSelected += (s, e) => { drop.Close(); EditValue = e.Start; Inner.Focus(); };
            drop.Show(this, new Point(0, Height));
        }
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            dropButton.Enabled = !Properties.ReadOnly;
            ShowEditValue(EditValue);
        }
    }

    public class TimeEdit : DateEdit
    {
        public DateTime Time { get { return DateTime; } set { DateTime = value; } }
    }

    public class SpinEdit : TextEdit
    {
        public decimal Value
        {
            get { return EditValue == null || EditValue as string == "" ? 0m : Convert.ToDecimal(EditValue); }
            set { EditValue = value; }
        }
    }

    public class HyperLinkEdit : TextEdit { }

    /// <summary>A check box; EditValue is Properties.ValueChecked or ValueUnchecked.</summary>
    public class CheckEdit : BaseEdit
    {
        public CheckEdit()
        {
            Box.CheckedChanged += (s, e) => { OnCheckedChanged(e); };
            Box.CheckStateChanged += (s, e) => CheckStateChanged?.Invoke(this, e);
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        protected override Control CreateInnerControl() => new CheckBox();
        protected override Size DefaultSize => new Size(75, 19);
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)PropertiesCore;
        CheckBox Box => (CheckBox)Inner;

        public bool Checked { get { return Box.Checked; } set { Box.Checked = value; } }
        public CheckState CheckState { get { return Box.CheckState; } set { Box.CheckState = value; } }
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        protected virtual void OnCheckedChanged(EventArgs e)
        {
            UpdateEditValue(Box.CheckState == CheckState.Indeterminate ? Properties.ValueGrayed : Box.Checked ? Properties.ValueChecked : Properties.ValueUnchecked);
            CheckedChanged?.Invoke(this, e);
        }
        protected override object GetEditValue() => Box.CheckState == CheckState.Indeterminate ? Properties.ValueGrayed : Box.Checked ? Properties.ValueChecked : Properties.ValueUnchecked;
        protected override void SetEditValue(object value)
        {
            if (Equals(value, Properties.ValueChecked)) Box.CheckState = CheckState.Checked;
            else if (Equals(value, Properties.ValueUnchecked)) Box.CheckState = CheckState.Unchecked;
            else Box.CheckState = Properties.AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
        }
        protected override void OnPropertiesChanged()
        {
            Box.Text = Properties.Caption;
            Box.AutoCheck = !Properties.ReadOnly;
            Box.ThreeState = Properties.AllowGrayed;
            Box.CheckAlign = Properties.GlyphAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
        }
        public override string Text { get { return Properties.Caption; } set { Properties.Caption = value; } }
    }

    /// <summary>A picture; EditValue is an Image or the bytes of one.</summary>
    public class PictureEdit : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();
        protected override Control CreateInnerControl() => new PictureBox();
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)PropertiesCore;
        PictureBox Box => (PictureBox)Inner;

        public Image Image { get { return Box.Image; } set { EditValue = value; } }
        public Image InitialImage { get { return Box.InitialImage; } set { Box.InitialImage = value; } }
        protected override void ShowEditValue(object value)
        {
            if (value is byte[] bytes) Box.Image = bytes.Length == 0 ? null : Image.FromStream(new System.IO.MemoryStream(bytes));
            else Box.Image = value as Image;
        }
        protected override void OnPropertiesChanged()
        {
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Stretch: Box.SizeMode = PictureBoxSizeMode.StretchImage; break;
                case PictureSizeMode.Zoom: case PictureSizeMode.Squeeze: Box.SizeMode = PictureBoxSizeMode.Zoom; break;
                default: Box.SizeMode = PictureBoxSizeMode.Normal; break;
            }
            Box.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        }
        public void LoadImage() { }
    }

    /// <summary>Radio buttons made from Properties.Items; EditValue is the Value of the checked item.</summary>
    public class RadioGroup : BaseEdit
    {
        int selectedIndex = -1;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();
        protected override Control CreateInnerControl() => new FlowLayoutPanel();
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)PropertiesCore;
        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }
        protected override void OnEditValueChanged()
        {
            int index = -1;
            for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i].Value, EditValue)) { index = i; break; }
            ShowEditValue(EditValue);
            if (index != selectedIndex) { selectedIndex = index; SelectedIndexChanged?.Invoke(this, EventArgs.Empty); }
            base.OnEditValueChanged();
        }
        protected override void ShowEditValue(object value)
        {
            for (int i = 0; i < Inner.Controls.Count; i++)
                ((RadioButton)Inner.Controls[i]).Checked = i < Properties.Items.Count && Equals(Properties.Items[i].Value, value);
        }
        protected override void OnPropertiesChanged()
        {
            Inner.Controls.Clear();
            foreach (RadioGroupItem item in Properties.Items)
            {
                var button = new RadioButton { Text = item.Description, AutoSize = true, Enabled = item.Enabled };
                var value = item.Value;
                button.CheckedChanged += (s, e) => { if (button.Checked) EditValue = value; };
                Inner.Controls.Add(button);
            }
            ShowEditValue(EditValue);
        }
    }

    public class ListBoxControl : ListBox
    {
        public object StyleController { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class CheckedListBoxControl : CheckedListBox
    {
        public object StyleController { get; set; }
    }

    public class SplitGroupPanel : Panel { }

    public class SplitContainerControl : SplitContainer
    {
        public bool Horizontal { get { return Orientation == Orientation.Vertical; } set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; } }
        public int SplitterPosition { get { return SplitterDistance; } set { SplitterDistance = value; } }
        public SplitPanelVisibility PanelVisibility
        {
            get { return Panel1Collapsed ? SplitPanelVisibility.Panel2 : Panel2Collapsed ? SplitPanelVisibility.Panel1 : SplitPanelVisibility.Both; }
            set { Panel1Collapsed = value == SplitPanelVisibility.Panel2; Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }
    }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    public class FormatConditionRuleValue
    {
        public FormatCondition Condition { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public string Expression { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}
