// Stand-in for the DevExpress library: the editors' settings (DevExpress.XtraEditors.Repository),
// their helper types (XtraEditors.Controls, .Mask) and the error provider (XtraEditors.DXErrorProvider).
// A repository item tells the editor that owns it when a setting changes, so the editor can apply it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, Minus, Plus, Redo, Undo, OK, Delete, DropDown, Search, Clear }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum CheckStyles { Standard, Radio, UserDefined, Style1, Style2, Style3, Style4, Style5, Style6, Style7, Style8, Style9, Style10, Style11, Style12, Style13, Style14, Style15, Style16 }
    public enum ExceptionMode { Default, DisplayError, ThrowException, NoAction, Ignore }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter, AutoSearch }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption) { Kind = kind; Caption = caption; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public Image Image { get; set; }
        public string ToolTip { get; set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
    }

    /// <summary>The items of a combo box; when the combo control is attached they are its items too.</summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        IList owner;
        internal IList Owner
        {
            get { return owner; }
            set { owner = value; owner.Clear(); foreach (var o in this) owner.Add(o); }
        }
        public void AddRange(ICollection items) { foreach (var o in items) Add(o); }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); if (owner != null) { if (index >= owner.Count) owner.Add(item); else owner.Insert(index, item); } }
        protected override void RemoveItem(int index) { var o = this[index]; base.RemoveItem(index); owner?.Remove(o); }
        protected override void SetItem(int index, object item) { var o = this[index]; base.SetItem(index, item); if (owner != null) { int i = owner.IndexOf(o); if (i >= 0) owner[i] = item; } }
        protected override void ClearItems() { base.ClearItems(); owner?.Clear(); }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public RadioGroupItem(object value, string description, bool enabled) : this(value, description) { Enabled = enabled; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        internal Action Changed;
        public void AddRange(RadioGroupItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, RadioGroupItem item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
        public int GetItemIndexByValue(object value) { for (int i = 0; i < Count; i++) if (Equals(this[i].Value, value)) return i; return -1; }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, bool isChecked) { Value = value; CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description) { CheckState = checkState; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public override string ToString() => Description ?? Value?.ToString() ?? "";
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; Caption = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, int width) : this(fieldName) { Width = width; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public int Width { get; set; } = 20;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
    }

    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public LookUpColumnInfo this[string fieldName] { get { foreach (var c in this) if (c.FieldName == fieldName) return c; return null; } }
        public void AddRange(LookUpColumnInfo[] columns) { foreach (var c in columns) Add(c); }
        public int VisibleCount { get { int n = 0; foreach (var c in this) if (c.Visible) n++; return n; } }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(string errorText, Exception exception) { ErrorText = errorText; Exception = exception; }
        public string ErrorText { get; set; }
        public Exception Exception { get; }
        public ExceptionMode ExceptionMode { get; set; }
        public string WindowCaption { get; set; }
        public string WindowText { get; set; }
    }
    public class InvalidValueExceptionEventArgs : ExceptionEventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText, object value) : base(errorText, null) { Value = value; }
        public object Value { get; }
    }
    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    /// <summary>Input mask settings; kept, not enforced.</summary>
    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool BeepOnError { get; set; }
        public AutoCompleteType AutoComplete { get; set; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }

    public class GetErrorIconEventArgs : EventArgs
    {
        public GetErrorIconEventArgs(ErrorType errorType, Image errorIcon) { ErrorType = errorType; ErrorIcon = errorIcon; }
        public ErrorType ErrorType { get; }
        public Image ErrorIcon { get; set; }
    }
    public delegate void GetErrorIconEventHandler(GetErrorIconEventArgs e);

    /// <summary>Shows error texts beside controls through a WinForms ErrorProvider.</summary>
    public class DXErrorProvider : Component
    {
        readonly ErrorProvider provider = new ErrorProvider();
        readonly Dictionary<Control, ErrorType> types = new Dictionary<Control, ErrorType>();
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container.Add(this); }
        public static event GetErrorIconEventHandler GetErrorIcon;
        public static Image GetErrorIconInternal(ErrorType errorType)
        {
            var e = new GetErrorIconEventArgs(errorType, BaseEdit.DefaultErrorIcon);
            GetErrorIcon?.Invoke(e);
            return e.ErrorIcon;
        }
        public ContainerControl ContainerControl { get { return provider.ContainerControl; } set { provider.ContainerControl = value; } }
        public bool HasErrors => types.Count > 0;
        public void SetError(Control control, string errorText) { SetError(control, errorText, ErrorType.Default); }
        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            if (string.IsNullOrEmpty(errorText)) types.Remove(control); else types[control] = errorType;
            provider.SetError(control, errorText);
        }
        public string GetError(Control control) => provider.GetError(control);
        public ErrorType GetErrorType(Control control) => types.TryGetValue(control, out var t) ? t : ErrorType.None;
        public void ClearErrors() { provider.Clear(); types.Clear(); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor, shared by a standalone editor and a grid column.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        protected internal BaseEdit OwnerEdit { get; private set; }
        internal void SetOwner(BaseEdit edit) { OwnerEdit = edit; }
        internal event EventHandler PropertiesChanged;
        protected void OnPropertiesChanged() { PropertiesChanged?.Invoke(this, EventArgs.Empty); }
        protected void Set<T>(ref T field, T value) { field = value; OnPropertiesChanged(); }

        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnPropertiesChanged();
        }
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get { return readOnly; } set { Set(ref readOnly, value); } }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public string NullText { get; set; } = "";
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public ExceptionMode ExceptionMode { get; set; }
        public virtual string EditorTypeName => GetType().Name.Replace("RepositoryItem", "");

        public event EventHandler EditValueChanged;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        public event ChangingEventHandler EditValueChanging;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseKeyDown(object sender, KeyEventArgs e) { KeyDown?.Invoke(sender, e); }
        internal void RaiseKeyPress(object sender, KeyPressEventArgs e) { KeyPress?.Invoke(sender, e); }

        public virtual string GetDisplayText(object editValue)
        {
            var e = new CustomDisplayTextEventArgs(editValue, DisplayFormat.GetDisplayText(editValue));
            CustomDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }
        public void BeginInit() { }
        public void EndInit() { OnPropertiesChanged(); }
        public virtual void Assign(RepositoryItem item) { ReadOnly = item.ReadOnly; Appearance.Assign(item.Appearance); }
        public virtual BaseEdit CreateEditor() => null;
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength; char passwordChar; bool useSystemPasswordChar; CharacterCasing casing;
        public int MaxLength { get { return maxLength; } set { Set(ref maxLength, value); } }
        public char PasswordChar { get { return passwordChar; } set { Set(ref passwordChar, value); } }
        public bool UseSystemPasswordChar { get { return useSystemPasswordChar; } set { Set(ref useSystemPasswordChar, value); } }
        public CharacterCasing CharacterCasing { get { return casing; } set { Set(ref casing, value); } }
        public MaskProperties Mask { get; } = new MaskProperties();
        public string EditMask { get { return Mask.EditMask; } set { Mask.EditMask = value; } }
        public bool AllowNullInput { get; set; }
        public bool HideSelection { get; set; } = true;
        public bool ValidateOnEnterKey { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public override BaseEdit CreateEditor() => new TextEdit();
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public bool WordWrap { get; set; } = true;
        public ScrollBars ScrollBars { get; set; }
        public override BaseEdit CreateEditor() => new MemoEdit();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit() { Buttons.Add(new EditorButton()); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { Set(ref textEditStyle, value); } }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonPressed?.Invoke(sender, e); ButtonClick?.Invoke(sender, e); }
        public override BaseEdit CreateEditor() => new ButtonEdit();
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase() { Buttons.Clear(); Buttons.Add(new EditorButton(ButtonPredefines.Combo)); }
        public bool ShowPopupShadow { get; set; }
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public bool ImmediatePopup { get; set; }
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public event EventHandler Popup;
        public event EventHandler QueryPopUp;
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        bool sorted; int dropDownRows = 7;
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public bool Sorted { get { return sorted; } set { Set(ref sorted, value); } }
        public int DropDownRows { get { return dropDownRows; } set { Set(ref dropDownRows, value); } }
        public bool AutoComplete { get; set; } = true;
        public bool CaseSensitiveSearch { get; set; }
        public bool UseCtrlScroll { get; set; }
        public event EventHandler SelectedIndexChanged;
        public override BaseEdit CreateEditor() => new ComboBoxEdit();
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public override BaseEdit CreateEditor() => new ImageComboBoxEdit();
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        DateTime minValue, maxValue;
        public DateTime MinValue { get { return minValue; } set { Set(ref minValue, value); } }
        public DateTime MaxValue { get { return maxValue; } set { Set(ref maxValue, value); } }
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DefaultBoolean VistaDisplayMode { get; set; }
        public bool VistaEditTime { get; set; }
        public bool ShowClear { get; set; } = true;
        public bool ShowToday { get; set; } = true;
        public override BaseEdit CreateEditor() => new DateEdit();
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public bool TimeEditStyle { get; set; }
        public override BaseEdit CreateEditor() => new TimeEdit();
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1;
        public bool IsFloatValue { get; set; } = true;
        public override BaseEdit CreateEditor() => new SpinEdit();
    }

    public class RepositoryItemMemoExEdit : RepositoryItemPopupBase
    {
        public bool ShowIcon { get; set; } = true;
        public override BaseEdit CreateEditor() => new MemoEdit();
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemTextEdit
    {
        public string Caption { get; set; }
        public bool SingleClick { get; set; }
        public event EventHandler OpenLink;
        public override BaseEdit CreateEditor() => new HyperLinkEdit();
    }

    /// <summary>Lookup settings: rows come from DataSource; ValueMember and DisplayMember name the value and the shown text of a row.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource; string valueMember = "", displayMember = "";
        public object DataSource { get { return dataSource; } set { Set(ref dataSource, value); } }
        public string ValueMember { get { return valueMember; } set { Set(ref valueMember, value ?? ""); } }
        public string DisplayMember { get { return displayMember; } set { Set(ref displayMember, value ?? ""); } }
        public BestFitMode BestFitMode { get; set; }
        public SearchMode SearchMode { get; set; }
        public int DropDownRows { get; set; } = 7;

        internal IList GetRows()
        {
            if (dataSource == null) return new object[0];
            var list = ListBindingHelper.GetList(dataSource) as IList;
            if (list != null) return list;
            var copy = new ArrayList();
            if (ListBindingHelper.GetList(dataSource) is IEnumerable e) foreach (var o in e) copy.Add(o);
            return copy;
        }
        internal static object GetMember(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            int dot = member.IndexOf('.');  // a path: the member of the object the first member holds
            if (dot > 0) return GetMember(GetMember(row, member.Substring(0, dot)), member.Substring(dot + 1));
            var p = TypeDescriptor.GetProperties(row).Find(member, true);
            return p == null ? null : p.GetValue(row);
        }
        internal object GetRowValue(object row) => GetMember(row, ValueMember);
        internal string GetRowText(object row) => Convert.ToString(GetMember(row, DisplayMember.Length > 0 ? DisplayMember : ValueMember));
        internal int IndexOfValue(IList rows, object value)
        {
            if (value == null || value == DBNull.Value) return -1;
            for (int i = 0; i < rows.Count; i++)
                if (Equals(GetRowValue(rows[i]), value)) return i;
            // Else the first row whose value reads the same (a key given as text).
            for (int i = 0; i < rows.Count; i++)
            {
                var v = GetRowValue(rows[i]);
                if (v != null && v.ToString() == value.ToString()) return i;
            }
            return -1;
        }
        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            var rows = GetRows();
            int i = IndexOfValue(rows, keyValue);
            return i < 0 ? null : rows[i];
        }
        public object GetDataSourceValue(string fieldName, int rowIndex)
        {
            var rows = GetRows();
            return rowIndex >= 0 && rowIndex < rows.Count ? GetMember(rows[rowIndex], fieldName) : null;
        }
        public override string GetDisplayText(object editValue)
        {
            var row = GetDataSourceRowByKeyValue(editValue);
            return row == null ? base.GetDisplayText(editValue) : GetRowText(row);
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public bool ShowLines { get; set; } = true;
        public int PopupWidth { get; set; }

        /// <summary>Makes one column for each field of the data source.</summary>
        public void PopulateColumns()
        {
            Columns.Clear();
            foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(DataSource)) Columns.Add(new LookUpColumnInfo(p.Name, p.DisplayName));
        }
        public void BestFit() { }
        public void ForceInitialize() { OnPropertiesChanged(); }
        public override BaseEdit CreateEditor() => new LookUpEdit();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "Check"; bool allowGrayed; HorzAlignment glyphAlignment;
        public string Caption { get { return caption; } set { Set(ref caption, value); } }
        public bool AllowGrayed { get { return allowGrayed; } set { Set(ref allowGrayed, value); } }
        public HorzAlignment GlyphAlignment { get { return glyphAlignment; } set { Set(ref glyphAlignment, value); } }
        public CheckStyles CheckStyle { get; set; }
        public Image PictureChecked { get; set; }
        public Image PictureUnchecked { get; set; }
        public Image PictureGrayed { get; set; }
        public string DisplayValueChecked { get; set; }
        public string DisplayValueUnchecked { get; set; }
        public string DisplayValueGrayed { get; set; }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public override BaseEdit CreateEditor() => new CheckEdit();
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode; BorderStyles borderStyle;
        public PictureSizeMode SizeMode { get { return sizeMode; } set { Set(ref sizeMode, value); } }
        public BorderStyles BorderStyle { get { return borderStyle; } set { Set(ref borderStyle, value); } }
        public bool ShowMenu { get; set; } = true;
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public DefaultBoolean ShowZoomSubMenu { get; set; }
        public override BaseEdit CreateEditor() => new PictureEdit();
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.Changed = OnPropertiesChanged; }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
        public override BaseEdit CreateEditor() => new RadioGroup();
    }
}
