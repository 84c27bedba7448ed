// Stand-in for the DevExpress library: DevExpress.XtraGrid (GridControl, GridView, GridColumn and
// their event types). The view reads the rows of its data source (a DataTable/DataView, an IList or
// any IEnumerable), keeps the columns, the focused and selected rows, and shows the rows in a
// DataGridView hosted by the GridControl.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>Hosts a view (MainView) and shows its rows in a DataGridView.</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;

        object dataSource; string dataMember = ""; BaseView mainView; ToolTipController toolTipController;
        internal readonly DataGridView Table = new DataGridView();

        public GridControl()
        {
            Table.Dock = DockStyle.Fill;
            Table.AllowUserToAddRows = false;
            Table.AllowUserToDeleteRows = false;
            Table.AutoGenerateColumns = false;
            Table.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Table.RowHeadersWidth = 24;
            Table.BackgroundColor = SystemColors.Window;
            Table.KeyDown += (s, e) => { ProcessGridKey?.Invoke(this, e); };
            Controls.Add(Table);
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; foreach (var v in Views) v.OnGridDataSourceChanged(); }
        }
        public string DataMember { get { return dataMember; } set { dataMember = value ?? ""; DataSource = dataSource; } }
        public BaseView MainView
        {
            get { return mainView; }
            set { mainView = value; if (value != null) { value.GridControl = this; if (!ViewCollection.Contains(value)) ViewCollection.Add(value); value.LayoutChanged(); } }
        }
        public BaseView FocusedView { get { return mainView; } set { MainView = value; } }
        public BaseView DefaultView => mainView;
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        IEnumerable<BaseView> Views => ViewCollection.Where(v => v.GridControl == this);
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public bool UseEmbeddedNavigator { get; set; }
        public bool ShowOnlyPredefinedDetails { get; set; }
        public UserLookAndFeelHolder LookAndFeel { get; } = new UserLookAndFeelHolder();
        public ToolTipController ToolTipController
        {
            get { return toolTipController; }
            set { toolTipController = value; value?.Attach(Table); }
        }
        public event KeyEventHandler ProcessGridKey;

        public void BeginInit() { }
        public void EndInit() { mainView?.LayoutChanged(); }
        public void BeginUpdate() { }
        public void EndUpdate() { mainView?.LayoutChanged(); }
        public void RefreshDataSource() { foreach (var v in Views) v.RefreshData(); }
        public void ForceInitialize() { mainView?.LayoutChanged(); }
        public BaseView GetViewAt(Point p) => mainView;
        public void ShowPrintPreview() { }
        public void Print() { }
        public void ExportToXls(string filePath) { ExportText(filePath, "\t"); }
        public void ExportToXlsx(string filePath) { ExportText(filePath, "\t"); }
        public void ExportToCsv(string filePath) { ExportText(filePath, ","); }
        void ExportText(string filePath, string separator)
        {
            var view = mainView as ColumnView;
            if (view == null) return;
            var cols = view.VisibleColumns.ToList();
            var lines = new List<string> { string.Join(separator, cols.Select(c => c.GetCaption())) };
            for (int r = 0; r < view.RowCount; r++) lines.Add(string.Join(separator, cols.Select(c => view.GetRowCellDisplayText(r, c))));
            System.IO.File.WriteAllLines(filePath, lines);
        }
        /// <summary>The type name, as the callers compare it.</summary>
        public override string ToString() => GetType().FullName;
    }

    public class UserLookAndFeelHolder : DevExpress.LookAndFeel.UserLookAndFeel { }

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
    }

    public class GridLevelNode
    {
        public GridLevelNode() { }
        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes => nodes ?? (nodes = new GridLevelNodeCollection());
        GridLevelNodeCollection nodes;
    }
    public class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes) { foreach (var n in nodes) Add(n); }
    }

    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) { SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat; }
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
        internal ColumnView View;
        /// <summary>The summary over the view's rows.</summary>
        public object SummaryValue
        {
            get
            {
                if (View == null) return null;
                var values = Enumerable.Range(0, View.RowCount).Select(r => View.GetRowCellValue(r, FieldName)).Where(v => v != null && v != DBNull.Value).ToList();
                switch (SummaryType)
                {
                    case SummaryItemType.Count: return values.Count;
                    case SummaryItemType.Sum: return values.Sum(v => Convert.ToDecimal(v));
                    case SummaryItemType.Average: return values.Count == 0 ? 0m : values.Average(v => Convert.ToDecimal(v));
                    case SummaryItemType.Min: return values.Count == 0 ? null : values.Min(v => (IComparable)v);
                    case SummaryItemType.Max: return values.Count == 0 ? null : values.Max(v => (IComparable)v);
                    default: return null;
                }
            }
        }
        public string GetDisplayText(object value, bool isTotal) => string.Format(string.IsNullOrEmpty(DisplayFormat) ? "{0}" : DisplayFormat, value);
    }
    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType) { SummaryType = summaryType; }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) : base(summaryType, fieldName, displayFormat) { }
    }
    public class GridGroupSummaryItem : GridSummaryItem { }
    public class GridColumnSummaryItemCollection : Collection<GridSummaryItem>
    {
        internal GridColumn Column;
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, GridSummaryItem item) { base.InsertItem(index, item); item.View = Column?.View; }
    }

    public class GridFormatRule
    {
        public string Name { get; set; }
        public GridColumn Column { get; set; }
        public GridColumn ColumnApplyTo { get; set; }
        public bool ApplyToRow { get; set; }
        public bool Enabled { get; set; } = true;
        public object Rule { get; set; }
    }
    public class GridFormatRuleCollection : Collection<GridFormatRule>
    {
        public void AddRange(GridFormatRule[] rules) { foreach (var r in rules) Add(r); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSort { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool TabStop { get; set; } = true;
        public DefaultBoolean AllowMerge { get; set; }
    }
    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
    }

    public class GridColumn : Component
    {
        string fieldName = "", caption; int visibleIndex = -1; int width = 75; bool visible;
        public GridColumn() { Summary.Column = this; }
        internal ColumnView view;
        public ColumnView View => view;
        public string Name { get; set; }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(); } }
        public string Caption { get { return caption ?? ""; } set { caption = value; Changed(); } }
        public string CustomizationCaption { get; set; }
        public string GetCaption() => string.IsNullOrEmpty(caption) ? ColumnView.SplitName(fieldName) : caption;
        public string GetTextCaption() => GetCaption();
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                visibleIndex = value ? (view == null ? 0 : view.Columns.Where(c => c.visible && c != this).Select(c => c.visibleIndex + 1).DefaultIfEmpty(0).Max()) : -1;
                Changed();
            }
        }
        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value < 0 ? -1 : value; visible = value >= 0; Changed(); }
        }
        public int AbsoluteIndex => view == null ? -1 : view.Columns.IndexOf(this);
        public int Width { get { return width; } set { width = value; Changed(); } }
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public RepositoryItem RealColumnEdit => ColumnEdit;
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public string ToolTip { get; set; }
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        public GridColumnSummaryItem SummaryItem => (GridColumnSummaryItem)(Summary.Count > 0 ? Summary[0] : null);
        public int GroupIndex { get; set; } = -1;
        public int SortIndex { get; set; } = -1;
        public ColumnSortOrder SortOrder { get; set; }
        public FixedStyle Fixed { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public object Tag { get; set; }
        public bool ReadOnly => OptionsColumn.ReadOnly || !OptionsColumn.AllowEdit;
        public Type ColumnType => view?.GetColumnType(this) ?? typeof(object);
        public void BestFit() { view?.BestFitColumn(this); }
        public override string ToString() => GetCaption();
        void Changed() { view?.LayoutChanged(); }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView view;
        public GridColumnCollection(ColumnView view) { this.view = view; }
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public GridColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName }; Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.view = view;
            foreach (var s in item.Summary) s.View = view;
            view.LayoutChanged();
        }
        protected override void RemoveItem(int index) { this[index].view = null; base.RemoveItem(index); view.LayoutChanged(); }
        protected override void ClearItems() { foreach (var c in this) c.view = null; base.ClearItems(); view.LayoutChanged(); }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        readonly ColumnView view;
        public GridColumnSortInfoCollection(ColumnView view) { this.view = view; }
        public GridColumnSortInfo Add(GridColumn column, ColumnSortOrder sortOrder) { var s = new GridColumnSortInfo(column, sortOrder); Add(s); return s; }
        public void ClearAndAddRange(GridColumnSortInfo[] infos) { Items.Clear(); foreach (var i in infos) Add(i); }
        protected override void InsertItem(int index, GridColumnSortInfo item) { base.InsertItem(index, item); view.RefreshData(); }
        protected override void ClearItems() { base.ClearItems(); view.RefreshData(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class InvalidRowExceptionEventArgs : ExceptionEventArgs
    {
        public InvalidRowExceptionEventArgs(string errorText, int rowHandle, object row) : base(errorText, null) { RowHandle = rowHandle; Row = row; ExceptionMode = ExceptionMode.DisplayError; }
        public int RowHandle { get; }
        public object Row { get; }
    }
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn) { PrevFocusedColumn = prevFocusedColumn; FocusedColumn = focusedColumn; }
        public GridColumn PrevFocusedColumn { get; }
        public GridColumn FocusedColumn { get; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int listSourceRowIndex)
        { Column = column; Value = value; DisplayText = displayText; ListSourceRowIndex = listSourceRowIndex; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; }
        public bool IsForGroupRow => false;
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    /// <summary>A view of a grid: only its name and grid.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        public string Name { get; set; }
        public GridControl GridControl
        {
            get { return gridControl; }
            set { if (gridControl == value) return; gridControl = value; OnGridControlChanged(); }
        }
        public virtual object DataSource => gridControl?.DataSource;
        public bool IsDetailView => false;
        public string ViewCaption { get; set; }
        public object Tag { get; set; }
        public event EventHandler DataSourceChanged;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event EventHandler GotFocus;
        public event EventHandler LostFocus;

        protected virtual void OnGridControlChanged() { }
        internal virtual void OnGridDataSourceChanged() { DataSourceChanged?.Invoke(this, EventArgs.Empty); }
        internal virtual void LayoutChanged() { }
        public virtual void RefreshData() { }
        public void BeginInit() { }
        public virtual void EndInit() { LayoutChanged(); }
        public virtual void BeginUpdate() { }
        public virtual void EndUpdate() { LayoutChanged(); }
        public void BeginDataUpdate() { BeginUpdate(); }
        public void EndDataUpdate() { EndUpdate(); }
        public void Focus() { gridControl?.Table.Focus(); }
        public bool IsFocusedView => gridControl?.FocusedView == this;
        public void Invalidate() { gridControl?.Table.Invalidate(); }
        public void InvalidateRow(int rowHandle) { Invalidate(); }
        public void LayoutChanged(bool unused) { LayoutChanged(); }
        protected internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        protected internal void RaiseKeyUp(KeyEventArgs e) => KeyUp?.Invoke(this, e);
        protected internal void RaiseKeyPress(KeyPressEventArgs e) => KeyPress?.Invoke(this, e);
        protected internal void RaiseMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        protected internal void RaiseMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);
        protected internal void RaiseMouseMove(MouseEventArgs e) => MouseMove?.Invoke(this, e);
        protected internal void RaiseClick(EventArgs e) => Click?.Invoke(this, e);
        protected internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        protected internal void RaiseGotFocus(EventArgs e) => GotFocus?.Invoke(this, e);
        protected internal void RaiseLostFocus(EventArgs e) => LostFocus?.Invoke(this, e);
    }

    /// <summary>A view of rows and columns over the grid's data source.</summary>
    public abstract class ColumnView : BaseView
    {
        IList list = new object[0];
        PropertyDescriptorCollection props = new PropertyDescriptorCollection(null);
        List<int> order = new List<int>();
        readonly Dictionary<object, Dictionary<string, object>> unbound = new Dictionary<object, Dictionary<string, object>>();
        int focusedRowHandle = GridControl.InvalidRowHandle;
        GridColumn focusedColumn;
        int updating;
        IBindingList watched;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
        }
        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public GridFormatRuleCollection FormatRules { get; } = new GridFormatRuleCollection();
        public IEnumerable<GridColumn> VisibleColumnsList => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ThenBy(c => c.AbsoluteIndex);
        public GridColumnReadOnlyCollection VisibleColumns => new GridColumnReadOnlyCollection(VisibleColumnsList.ToList());
        public int RowCount => order.Count;
        public int DataRowCount => order.Count;
        public int SelectedRowsCount => GetSelectedRows().Length;
        public bool IsEditing => AttachedTable?.IsCurrentCellInEditMode ?? false;
        CriteriaOperator activeFilter;
        /// <summary>Rows that do not fit the filter are not shown.</summary>
        public CriteriaOperator ActiveFilterCriteria { get { return activeFilter; } set { activeFilter = value; RefreshData(); ColumnFilterChanged?.Invoke(this, EventArgs.Empty); } }
        public string ActiveFilterString { get { return ReferenceEquals(activeFilter, null) ? "" : activeFilter.ToString(); } set { ActiveFilterCriteria = string.IsNullOrEmpty(value) ? null : CriteriaOperator.Parse(value); } }
        public bool ActiveFilterEnabled { get; set; } = true;

        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event InvalidValueExceptionEventHandler InvalidValueException;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event EventHandler RowCountChanged;
        public event EventHandler ColumnFilterChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event EventHandler Layout;

        // ---- data ----
        internal override void OnGridDataSourceChanged() { RefreshData(); base.OnGridDataSourceChanged(); }
        protected override void OnGridControlChanged() { RefreshData(); }

        /// <summary>Reads the rows of the data source again and shows them.</summary>
        public override void RefreshData()
        {
            int oldCount = order.Count;
            var focusedRow = GetRow(focusedRowHandle);
            var source = GridControl?.DataSource;
            if (watched != null) watched.ListChanged -= OnListChanged;
            watched = null;
            if (source == null) { list = new object[0]; props = new PropertyDescriptorCollection(null); }
            else
            {
                var l = ListBindingHelper.GetList(source, GridControl.DataMember);
                list = l as IList ?? (l is IEnumerable e ? new ArrayList(e.Cast<object>().ToArray()) : new ArrayList());
                props = ListBindingHelper.GetListItemProperties(list);
                if (props.Count == 0 && list.Count > 0) props = TypeDescriptor.GetProperties(list[0]);
                watched = list as IBindingList;
                if (watched != null) watched.ListChanged += OnListChanged;
            }
            if (Columns.Count == 0 && AutoPopulate) PopulateColumns();
            Sort();
            int keep = focusedRow == null ? -1 : order.IndexOf(list.IndexOf(focusedRow));
            if (keep >= 0) focusedRowHandle = keep;
            if (focusedRowHandle >= order.Count || focusedRowHandle < 0 && order.Count > 0) SetFocusedRow(order.Count > 0 ? 0 : GridControl.InvalidRowHandle, false);
            ShowRows();
            if (oldCount != order.Count) RowCountChanged?.Invoke(this, EventArgs.Empty);
        }
        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (updating > 0) return;
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < list.Count) { ShowRow(order.IndexOf(e.NewIndex)); return; }
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted) props = ListBindingHelper.GetListItemProperties(list);
            RefreshData();
        }
        protected virtual bool AutoPopulate => true;

        void Sort()
        {
            order = Enumerable.Range(0, list.Count).ToList();
            if (!ReferenceEquals(activeFilter, null) && ActiveFilterEnabled) order = order.Where(i => CriteriaEvaluator.Fit(activeFilter, list[i], null)).ToList();
            var sorts = SortInfo.Where(s => s.Column != null && s.SortOrder != ColumnSortOrder.None).ToList();
            if (sorts.Count == 0) return;
            var comparer = Comparer<object>.Create(CompareValues);
            IOrderedEnumerable<int> sorted = null;
            foreach (var s in sorts)
            {
                Func<int, object> key = i => GetValue(list[i], s.Column.FieldName);
                bool desc = s.SortOrder == ColumnSortOrder.Descending;
                sorted = sorted == null ? (desc ? order.OrderByDescending(key, comparer) : order.OrderBy(key, comparer))
                                        : (desc ? sorted.ThenByDescending(key, comparer) : sorted.ThenBy(key, comparer));
            }
            order = sorted.ToList();
        }
        static int CompareValues(object a, object b)
        {
            if (a == DBNull.Value) a = null;
            if (b == DBNull.Value) b = null;
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (a is IComparable c && a.GetType() == b.GetType()) return c.CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        /// <summary>Makes one visible column for each field of the data source.</summary>
        public void PopulateColumns()
        {
            updating++;
            try
            {
                Columns.Clear();
                int i = 0;
                foreach (PropertyDescriptor p in props)
                {
                    if (!p.IsBrowsable) continue;
                    Columns.Add(new GridColumn { FieldName = p.Name, Caption = p.DisplayName == p.Name ? SplitName(p.Name) : p.DisplayName, VisibleIndex = i++, Name = "col" + p.Name });
                }
            }
            finally { updating--; }
            LayoutChanged();
        }
        public void PopulateColumns(object dataSource) { PopulateColumns(); }
        internal static string SplitName(string name)
        {
            if (string.IsNullOrEmpty(name)) return "";
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                if (i > 0 && char.IsUpper(name[i]) && char.IsLower(name[i - 1])) sb.Append(' ');
                sb.Append(name[i]);
            }
            return sb.ToString();
        }

        internal Type GetColumnType(GridColumn column)
        {
            var p = FindProperty(column.FieldName);
            if (p != null) return p.PropertyType;
            switch (column.UnboundType)
            {
                case UnboundColumnType.Integer: return typeof(int);
                case UnboundColumnType.Decimal: return typeof(decimal);
                case UnboundColumnType.DateTime: return typeof(DateTime);
                case UnboundColumnType.String: return typeof(string);
                case UnboundColumnType.Boolean: return typeof(bool);
                default: return typeof(object);
            }
        }
        PropertyDescriptor FindProperty(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName)) return null;
            var p = props.Find(fieldName, false) ?? props.Find(fieldName, true);
            if (p != null || !fieldName.Contains(".")) return p;
            var parts = fieldName.Split('.');
            var owner = props.Find(parts[0], true);
            for (int i = 1; owner != null && i < parts.Length; i++) owner = TypeDescriptor.GetProperties(owner.PropertyType).Find(parts[i], true);
            return owner;
        }
        object GetValue(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName)) return null;
            var p = props.Find(fieldName, false) ?? props.Find(fieldName, true);
            try
            {
                if (p != null) return p.GetValue(row);
                if (fieldName.Contains(".") && props.Find(fieldName.Split('.')[0], true) != null)
                {
                    object value = row;
                    foreach (var part in fieldName.Split('.'))
                    {
                        if (value == null || value == DBNull.Value) return null;
                        var q = TypeDescriptor.GetProperties(value).Find(part, true);
                        if (q == null) return null;
                        value = q.GetValue(value);
                    }
                    return value;
                }
            }
            catch (System.Reflection.TargetInvocationException) { return null; }  // a getter that throws leaves its cell empty, as it leaves a detail view's editor
            return unbound.TryGetValue(row, out var cells) && cells.TryGetValue(fieldName, out var v) ? v : null;
        }
        void SetValue(object row, string fieldName, object value)
        {
            var p = props.Find(fieldName, false) ?? props.Find(fieldName, true);
            if (p == null && fieldName.Contains("."))
            {
                var parts = fieldName.Split('.');
                object owner = row;
                for (int i = 0; owner != null && i < parts.Length - 1; i++) owner = TypeDescriptor.GetProperties(owner).Find(parts[i], true)?.GetValue(owner);
                var q = owner == null ? null : TypeDescriptor.GetProperties(owner).Find(parts[parts.Length - 1], true);
                if (q != null) { q.SetValue(owner, ConvertTo(value, q.PropertyType)); return; }
            }
            if (p == null)
            {
                if (!unbound.TryGetValue(row, out var cells)) unbound[row] = cells = new Dictionary<string, object>();
                cells[fieldName] = value;
                return;
            }
            if (row is DataRowView drv) { drv[p.Name] = value ?? DBNull.Value; drv.EndEdit(); }
            else p.SetValue(row, ConvertTo(value, p.PropertyType));
        }
        static object ConvertTo(object value, Type type)
        {
            if (value == null || value == DBNull.Value || type.IsInstanceOfType(value)) return value == DBNull.Value ? null : value;
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (value is string s && s.Length == 0 && t != typeof(string)) return null;
            return t.IsEnum ? Enum.Parse(t, value.ToString()) : value is IConvertible ? Convert.ChangeType(value, t) : value;
        }

        bool ValidHandle(int rowHandle) => rowHandle >= 0 && rowHandle < order.Count;
        // The rows shown may outnumber a live list until it is read again (a collection drops its deleted objects at once).
        public object GetRow(int rowHandle) => ValidHandle(rowHandle) && order[rowHandle] < list.Count ? list[order[rowHandle]] : null;
        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;
        public object GetFocusedRow() => GetRow(focusedRowHandle);
        public DataRow GetFocusedDataRow() => GetDataRow(focusedRowHandle);
        public int GetDataSourceRowIndex(int rowHandle) => ValidHandle(rowHandle) ? order[rowHandle] : -1;
        public int GetRowHandle(int dataSourceIndex) { int h = order.IndexOf(dataSourceIndex); return h < 0 ? GridControl.InvalidRowHandle : h; }
        public int GetVisibleIndex(int rowHandle) => rowHandle;
        public int GetVisibleRowHandle(int visibleIndex) => ValidHandle(visibleIndex) ? visibleIndex : GridControl.InvalidRowHandle;
        public bool IsValidRowHandle(int rowHandle) => ValidHandle(rowHandle);
        public bool IsDataRow(int rowHandle) => ValidHandle(rowHandle);
        public bool IsNewItemRow(int rowHandle) => rowHandle == GridControl.NewItemRowHandle;
        public bool IsGroupRow(int rowHandle) => false;

        public object GetRowCellValue(int rowHandle, string fieldName) => ValidHandle(rowHandle) ? GetValue(list[order[rowHandle]], fieldName) : null;
        public object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName) => listSourceRowIndex >= 0 && listSourceRowIndex < list.Count ? GetValue(list[listSourceRowIndex], fieldName) : null;
        public object GetListSourceRowCellValue(int listSourceRowIndex, GridColumn column) => GetListSourceRowCellValue(listSourceRowIndex, column.FieldName);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(focusedRowHandle, fieldName);
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(focusedRowHandle, column);
        public object FocusedValue => focusedColumn == null ? null : GetRowCellValue(focusedRowHandle, focusedColumn);
        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, Columns[fieldName] ?? new GridColumn { FieldName = fieldName });
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            var value = GetRowCellValue(rowHandle, column);
            string text = value == null || value == DBNull.Value ? "" : column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(value) : column.DisplayFormat.GetDisplayText(value);
            var e = new CustomColumnDisplayTextEventArgs(column, value, text, GetDataSourceRowIndex(rowHandle));
            CustomColumnDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }
        public string GetFocusedDisplayText() => focusedColumn == null ? "" : GetRowCellDisplayText(focusedRowHandle, focusedColumn);

        public void SetRowCellValue(int rowHandle, string fieldName, object value) { SetRowCellValue(rowHandle, Columns[fieldName] ?? new GridColumn { FieldName = fieldName }, value); }
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (!ValidHandle(rowHandle) || column == null) return;
            updating++;
            try { SetValue(list[order[rowHandle]], column.FieldName, value); }
            finally { updating--; }
            ShowRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, GetRowCellValue(rowHandle, column)));
        }
        public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(focusedRowHandle, fieldName, value); }
        public void SetFocusedRowCellValue(GridColumn column, object value) { SetRowCellValue(focusedRowHandle, column, value); }
        public void SetFocusedValue(object value) { if (focusedColumn != null) SetRowCellValue(focusedRowHandle, focusedColumn, value); }

        public int LocateByValue(string fieldName, object value, params object[] unused)
        {
            for (int h = 0; h < order.Count; h++) if (Equals(GetRowCellValue(h, fieldName), value)) return h;
            return GridControl.InvalidRowHandle;
        }
        public int LocateByDisplayText(int startRowHandle, GridColumn column, string text)
        {
            for (int h = Math.Max(0, startRowHandle); h < order.Count; h++) if (GetRowCellDisplayText(h, column) == text) return h;
            return GridControl.InvalidRowHandle;
        }

        public virtual void AddNewRow()
        {
            object row;
            if (list is IBindingList bl && bl.AllowNew) row = bl.AddNew();
            else
            {
                var type = ListBindingHelper.GetListItemType(list);
                row = Activator.CreateInstance(type);
                list.Add(row);
            }
            if (row is IEditableObject eo && row is DataRowView) eo.EndEdit();
            RefreshData();
            FocusedRowHandle = order.IndexOf(list.IndexOf(row));
        }
        public virtual void DeleteRow(int rowHandle)
        {
            if (!ValidHandle(rowHandle)) return;
            var row = list[order[rowHandle]];
            if (row is DataRowView drv) drv.Delete(); else list.Remove(row);
            RefreshData();
        }
        public void DeleteSelectedRows()
        {
            var rows = GetSelectedRows().Where(ValidHandle).Select(h => list[order[h]]).ToList();
            updating++;
            try { foreach (var row in rows) { if (row is DataRowView drv) drv.Delete(); else list.Remove(row); } }
            finally { updating--; }
            RefreshData();
        }
        public bool UpdateCurrentRow() { PostEditor(); return true; }

        // ---- focus and selection ----
        public int FocusedRowHandle { get { return focusedRowHandle; } set { SetFocusedRow(value, true); } }
        void SetFocusedRow(int value, bool showInGrid)
        {
            if (value != GridControl.InvalidRowHandle && !ValidHandle(value)) value = order.Count == 0 ? GridControl.InvalidRowHandle : Math.Max(0, Math.Min(value, order.Count - 1));
            if (value == focusedRowHandle) return;
            if (columnErrors.Count > 0) ClearColumnErrors();
            int prev = focusedRowHandle;
            focusedRowHandle = value;
            if (showInGrid) ShowFocus();
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, value));
        }
        public GridColumn FocusedColumn
        {
            get { return focusedColumn; }
            set { if (focusedColumn == value) return; var prev = focusedColumn; focusedColumn = value; ShowFocus(); FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, value)); }
        }
        public bool IsFirstRow => focusedRowHandle == 0;
        public bool IsLastRow => focusedRowHandle == order.Count - 1;
        public int TopRowIndex { get; set; }
        public void MoveFirst() { FocusedRowHandle = 0; }
        public void MoveLast() { FocusedRowHandle = order.Count - 1; }
        public void MoveNext() { if (focusedRowHandle < order.Count - 1) FocusedRowHandle = focusedRowHandle + 1; }
        public void MovePrev() { if (focusedRowHandle > 0) FocusedRowHandle = focusedRowHandle - 1; }
        public void MakeRowVisible(int rowHandle) { }

        readonly HashSet<int> selected = new HashSet<int>();
        public int[] GetSelectedRows()
        {
            var table = AttachedTable;
            if (table != null && table.Rows.Count == order.Count && table.SelectedRows.Count > 0)
                return table.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
            if (selected.Count > 0) return selected.OrderBy(i => i).ToArray();
            return ValidHandle(focusedRowHandle) ? new[] { focusedRowHandle } : new int[0];
        }
        public bool IsRowSelected(int rowHandle) => GetSelectedRows().Contains(rowHandle);
        public void SelectRow(int rowHandle) { if (!ValidHandle(rowHandle)) return; selected.Add(rowHandle); SelectInTable(rowHandle, true); RaiseSelectionChanged(CollectionChangeAction.Add, rowHandle); }
        public void UnselectRow(int rowHandle) { selected.Remove(rowHandle); SelectInTable(rowHandle, false); RaiseSelectionChanged(CollectionChangeAction.Remove, rowHandle); }
        public void SelectAll() { for (int h = 0; h < order.Count; h++) { selected.Add(h); SelectInTable(h, true); } RaiseSelectionChanged(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle); }
        public void ClearSelection() { selected.Clear(); AttachedTable?.ClearSelection(); RaiseSelectionChanged(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle); }
        public void SelectRange(int startRowHandle, int endRowHandle) { for (int h = Math.Min(startRowHandle, endRowHandle); h <= Math.Max(startRowHandle, endRowHandle); h++) SelectRow(h); }
        void SelectInTable(int rowHandle, bool value) { var t = AttachedTable; if (t != null && rowHandle < t.Rows.Count) t.Rows[rowHandle].Selected = value; }
        void RaiseSelectionChanged(CollectionChangeAction action, int row) => SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(action, row));

        // ---- editing ----
        public void ShowEditor() { var t = AttachedTable; if (t?.CurrentCell != null) t.BeginEdit(true); }
        public void HideEditor() { AttachedTable?.CancelEdit(); }
        public void CloseEditor() { PostEditor(); }
        public bool PostEditor() { var t = AttachedTable; if (t != null && t.IsCurrentCellInEditMode) t.EndEdit(); return true; }
        public BaseEdit ActiveEditor => null;
        public string EditingValue => AttachedTable?.EditingControl?.Text;

        // ---- layout ----
        public void BestFitColumns() { AttachedTable?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells); }
        internal void BestFitColumn(GridColumn column)
        {
            var t = AttachedTable;
            var c = t?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == column);
            if (c != null) t.AutoResizeColumn(c.Index, DataGridViewAutoSizeColumnMode.DisplayedCells);
        }
        public void ClearSorting() { SortInfo.Clear(); }
        public void ClearColumnsFilter() { ActiveFilterCriteria = null; }

        // ---- errors of the focused row ----
        readonly Dictionary<GridColumn, string> columnErrors = new Dictionary<GridColumn, string>();
        public void SetColumnError(GridColumn column, string errorText) { SetColumnError(column, errorText, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default); }
        public void SetColumnError(GridColumn column, string errorText, DevExpress.XtraEditors.DXErrorProvider.ErrorType errorType)
        {
            var key = column ?? rowErrorKey;
            if (string.IsNullOrEmpty(errorText)) columnErrors.Remove(key); else columnErrors[key] = errorText;
            var table = AttachedTable;
            if (table == null || !ValidHandle(focusedRowHandle) || focusedRowHandle >= table.Rows.Count) return;
            if (column == null) table.Rows[focusedRowHandle].ErrorText = errorText ?? "";
            else { int i = Array.FindIndex(shownColumns, c => c.Tag == column); if (i >= 0) table.Rows[focusedRowHandle].Cells[i].ErrorText = errorText ?? ""; }
        }
        readonly GridColumn rowErrorKey = new GridColumn();
        public string GetColumnError(GridColumn column) => columnErrors.TryGetValue(column ?? rowErrorKey, out var text) ? text : "";
        public bool HasColumnErrors => columnErrors.Count > 0;
        public void ClearColumnErrors() { foreach (var c in columnErrors.Keys.ToList()) SetColumnError(c == rowErrorKey ? null : c, null); }
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        public void ShowCustomization() { }
        public void HideCustomization() { }
        public override void BeginUpdate() { updating++; }
        public override void EndUpdate() { if (updating > 0) updating--; if (updating == 0) RefreshData(); }

        // ---- the DataGridView that shows the rows ----
        bool showing;
        DataGridViewColumn[] shownColumns = new DataGridViewColumn[0];
        DataGridView AttachedTable => GridControl != null && GridControl.MainView == this && !GridControl.IsDisposed ? GridControl.Table : null;

        internal override void LayoutChanged()
        {
            if (updating > 0) return;
            ShowRows();
            Layout?.Invoke(this, EventArgs.Empty);
        }
        protected virtual bool Editable => true;
        protected virtual void ApplyOptions(DataGridView table) { }

        void ShowRows()
        {
            var table = AttachedTable;
            if (table == null || updating > 0) return;
            Hook(table);
            showing = true;
            try
            {
                table.Rows.Clear();
                table.Columns.Clear();
                var columns = VisibleColumnsList.ToList();
                if (focusedColumn == null && columns.Count > 0) focusedColumn = columns[0];  // a shown grid has a focused column
                shownColumns = columns.Select(MakeColumn).ToArray();
                table.Columns.AddRange(shownColumns);
                ApplyOptions(table);
                for (int h = 0; h < order.Count; h++) table.Rows.Add(RowValues(h));
                if (ValidHandle(focusedRowHandle) && shownColumns.Length > 0) table.CurrentCell = table.Rows[focusedRowHandle].Cells[Math.Max(0, focusedColumn == null ? 0 : columns.IndexOf(focusedColumn))];
            }
            finally { showing = false; }
        }
        DataGridViewColumn MakeColumn(GridColumn c)
        {
            var type = GetColumnType(c);
            DataGridViewColumn column = c.ColumnEdit is RepositoryItemCheckEdit || c.ColumnEdit == null && (type == typeof(bool) || type == typeof(bool?)) ? new DataGridViewCheckBoxColumn()
                : typeof(Image).IsAssignableFrom(type) || c.ColumnEdit is RepositoryItemPictureEdit ? (DataGridViewColumn)new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom }
                : new DataGridViewTextBoxColumn();
            column.HeaderText = c.GetCaption();
            column.Name = c.Name ?? c.FieldName;
            column.Width = Math.Max(c.Width, 20);
            column.ReadOnly = !Editable || c.ReadOnly;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Tag = c;
            if (!c.AppearanceCell.ForeColor.IsEmpty) column.DefaultCellStyle.ForeColor = c.AppearanceCell.ForeColor;
            if (!c.AppearanceCell.BackColor.IsEmpty) column.DefaultCellStyle.BackColor = c.AppearanceCell.BackColor;
            if (!string.IsNullOrEmpty(c.ToolTip)) column.ToolTipText = c.ToolTip;
            return column;
        }
        object[] RowValues(int h)
        {
            var values = new object[shownColumns.Length];
            for (int i = 0; i < shownColumns.Length; i++)
            {
                var c = (GridColumn)shownColumns[i].Tag;
                var v = GetRowCellValue(h, c);
                if (shownColumns[i] is DataGridViewCheckBoxColumn) values[i] = v is bool ? v : c.ColumnEdit is RepositoryItemCheckEdit ce && v != null ? (object)Equals(v, ce.ValueChecked) : false;
                else if (shownColumns[i] is DataGridViewImageColumn) values[i] = v is byte[] b && b.Length > 0 ? Image.FromStream(new System.IO.MemoryStream(b)) : v as Image;
                else values[i] = GetRowCellDisplayText(h, c);
            }
            return values;
        }
        void ShowRow(int h)
        {
            var table = AttachedTable;
            if (table == null || !ValidHandle(h) || h >= table.Rows.Count) return;
            showing = true;
            try { var values = RowValues(h); for (int i = 0; i < values.Length; i++) table.Rows[h].Cells[i].Value = values[i]; }
            finally { showing = false; }
        }
        void ShowFocus()
        {
            var table = AttachedTable;
            if (table == null || showing || !ValidHandle(focusedRowHandle) || focusedRowHandle >= table.Rows.Count || shownColumns.Length == 0) return;
            int ci = Math.Max(0, Array.FindIndex(shownColumns, c => c.Tag == focusedColumn));
            showing = true;
            try { table.CurrentCell = table.Rows[focusedRowHandle].Cells[ci]; } finally { showing = false; }
        }

        DataGridView hooked;
        void Hook(DataGridView table)
        {
            if (hooked == table) return;
            hooked = table;
            table.CurrentCellChanged += (s, e) =>
            {
                if (showing || AttachedTable != table || table.CurrentCell == null) return;
                SetFocusedRow(table.CurrentCell.RowIndex, false);
                var col = table.CurrentCell.OwningColumn?.Tag as GridColumn;
                if (col != focusedColumn) { var prev = focusedColumn; focusedColumn = col; FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, col)); }
            };
            table.SelectionChanged += (s, e) => { if (!showing && AttachedTable == table) RaiseSelectionChanged(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle); };
            table.CellBeginEdit += (s, e) =>
            {
                var args = new CancelEventArgs();
                ShowingEditor?.Invoke(this, args);
                e.Cancel = args.Cancel;
                if (!args.Cancel) ShownEditor?.Invoke(this, EventArgs.Empty);
            };
            table.CurrentCellDirtyStateChanged += (s, e) => { if (table.CurrentCell is DataGridViewCheckBoxCell && table.IsCurrentCellDirty) table.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            table.CellValueChanged += (s, e) =>
            {
                if (showing || e.RowIndex < 0 || e.ColumnIndex < 0) return;
                var column = (GridColumn)table.Columns[e.ColumnIndex].Tag;
                object value = table.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                if (column.ColumnEdit is RepositoryItemCheckEdit ce && value is bool b) value = b ? ce.ValueChecked : ce.ValueUnchecked;
                var validate = new BaseContainerValidateEditorEventArgs(value);
                ValidatingEditor?.Invoke(this, validate);
                object converted = validate.Value;
                if (validate.Valid)
                    try { converted = ConvertTo(validate.Value, GetColumnType(column)); }
                    catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { validate.Valid = false; validate.ErrorText = ex.Message; }
                if (!validate.Valid)
                {
                    var invalid = new InvalidValueExceptionEventArgs(validate.ErrorText ?? "Invalid value", value) { ExceptionMode = ExceptionMode.DisplayError };
                    InvalidValueException?.Invoke(this, invalid);
                    if (invalid.ExceptionMode == ExceptionMode.DisplayError) MessageBox.Show(invalid.ErrorText);
                    ShowRow(e.RowIndex);
                    return;
                }
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, column, converted));
                SetRowCellValue(e.RowIndex, column, converted);
            };
            table.RowValidating += (s, e) =>
            {
                if (showing || ValidateRow == null || e.RowIndex < 0 || !ValidHandle(e.RowIndex)) return;
                var args = new ValidateRowEventArgs(e.RowIndex, GetRow(e.RowIndex));
                ValidateRow(this, args);
                if (args.Valid) return;
                var ex = new InvalidRowExceptionEventArgs(args.ErrorText, e.RowIndex, args.Row);
                InvalidRowException?.Invoke(this, ex);
                if (ex.ExceptionMode == ExceptionMode.DisplayError) MessageBox.Show(ex.ErrorText);
                e.Cancel = ex.ExceptionMode != ExceptionMode.Ignore;
            };
            table.DataError += (s, e) => { e.ThrowException = false; };
            table.KeyDown += (s, e) => RaiseKeyDown(e);
            table.KeyUp += (s, e) => RaiseKeyUp(e);
            table.KeyPress += (s, e) => RaiseKeyPress(e);
            table.MouseDown += (s, e) => RaiseMouseDown(e);
            table.MouseUp += (s, e) => RaiseMouseUp(e);
            table.MouseMove += (s, e) => RaiseMouseMove(e);
            table.Click += (s, e) => RaiseClick(e);
            table.DoubleClick += (s, e) => RaiseDoubleClick(e);
            table.GotFocus += (s, e) => RaiseGotFocus(e);
            table.LostFocus += (s, e) => RaiseLostFocus(e);
            HookMore(table);
        }
        protected virtual void HookMore(DataGridView table) { }
    }

    public class GridColumnReadOnlyCollection : ReadOnlyCollection<GridColumn>
    {
        public GridColumnReadOnlyCollection(IList<GridColumn> list) : base(list) { }
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMenuType { User, Summary, Column, Group, Row, AutoFilter }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class GridViewAppearances
    {
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButtonActive { get; } = new AppearanceObject();
        public AppearanceObject CustomizationFormHint { get; } = new AppearanceObject();
        public AppearanceObject DetailTip { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FilterCloseButton { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
    }

    public class GridOptionsView
    {
        public bool ShowFooter { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowViewCaption { get; set; }
        public bool ShowHorizontalLines { get; set; } = true;
        public bool ShowVerticalLines { get; set; } = true;
        public bool ShowGroupedColumns { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool AllowCellMerge { get; set; }
        public bool AllowHtmlDrawHeaders { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }
    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; }
        public bool InvertSelection { get; set; }
    }
    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public bool FocusLeaveOnTab { get; set; }
        public DevExpress.Utils.EditorShowMode EditorShowMode { get; set; }
    }
    public class GridOptionsCustomization
    {
        public bool AllowRowSizing { get; set; }
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
    }
    public class GridOptionsNavigation
    {
        public bool UseTabKey { get; set; } = true;
        public bool EnterMoveNextColumn { get; set; }
        public bool AutoFocusNewRow { get; set; }
        public bool AutoMoveRowFocus { get; set; } = true;
    }
    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
    }
    public class GridOptionsFind
    {
        public bool AlwaysVisible { get; set; }
        public bool AllowFindPanel { get; set; } = true;
    }
    public class GridOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
        public bool PrintHeader { get; set; } = true;
        public bool PrintFooter { get; set; } = true;
    }
    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
        public bool ShowDetailTabs { get; set; } = true;
    }

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(int rowHandle, Graphics graphics, Rectangle bounds, IndicatorObjectInfoArgs info)
        { RowHandle = rowHandle; Graphics = graphics; Bounds = bounds; Info = info; }
        public int RowHandle { get; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public IndicatorObjectInfoArgs Info { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool Handled { get; set; }
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool HighPriority { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowCellStyleEventArgs : RowStyleEventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column) : base(rowHandle) { Column = column; }
        public GridColumn Column { get; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, DXPopupMenu menu, GridHitInfo hitInfo) { MenuType = menuType; Menu = menu; HitInfo = hitInfo; }
        public GridMenuType MenuType { get; }
        public DXPopupMenu Menu { get; set; }
        public GridHitInfo HitInfo { get; }
        public bool Allow { get; set; } = true;
        public Point Point { get; set; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class FilterPopupListBoxEventArgs : EventArgs
    {
        public FilterPopupListBoxEventArgs(GridColumn column, RepositoryItemComboBox comboBox) { Column = column; ComboBox = comboBox; }
        public GridColumn Column { get; }
        public RepositoryItemComboBox ComboBox { get; }
    }
    public delegate void FilterPopupListBoxEventHandler(object sender, FilterPopupListBoxEventArgs e);

    public class DropInfo
    {
        public int Index { get; set; } = -1;
        public bool Valid { get; set; } = true;
    }
    public class DragObjectOverEventArgs : EventArgs
    {
        public DragObjectOverEventArgs(object dragObject, DropInfo dropInfo) { DragObject = dragObject; DropInfo = dropInfo; }
        public object DragObject { get; }
        public DropInfo DropInfo { get; }
    }
    public delegate void DragObjectOverEventHandler(object sender, DragObjectOverEventArgs e);

    /// <summary>The grid view: rows and columns in a table.</summary>
    public class GridView : ColumnView
    {
        public GridView()
        {
            foreach (var a in new[] { Appearance.Row, Appearance.OddRow, Appearance.EvenRow, Appearance.HeaderPanel })
                a.Changed += (s, e) => { var table = GridControl != null && GridControl.MainView == this && !GridControl.IsDisposed ? GridControl.Table : null; if (table != null) ApplyOptions(table); };
        }
        public GridView(GridControl grid) : this() { GridControl = grid; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridViewAppearances PaintAppearance => Appearance;
        public GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public int IndicatorWidth { get; set; } = -1;
        public int RowHeight { get; set; } = -1;
        public int GroupCount { get; set; }
        public int ColumnPanelRowHeight { get; set; } = -1;
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public string GroupPanelText { get; set; }
        public GridColumnSummaryItemCollection GroupSummary { get; } = new GridColumnSummaryItemCollection();
        public bool CanShowEditor => OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
        public int GetParentRowHandle(int rowHandle) => GridControl.InvalidRowHandle;
        public int GetChildRowCount(int rowHandle) => 0;
        public int GetChildRowHandle(int rowHandle, int childIndex) => GridControl.InvalidRowHandle;
        public string GetGroupRowDisplayText(int rowHandle) => "";
        public bool GetRowExpanded(int rowHandle) => false;
        public void SetRowExpanded(int rowHandle, bool expanded) { }
        public void ShowFindPanel() { }
        public void HideFindPanel() { }
        public void ClearGrouping() { foreach (var c in Columns) c.GroupIndex = -1; GroupCount = 0; }

        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event FilterPopupListBoxEventHandler ShowFilterPopupListBox;
        public event DragObjectOverEventHandler DragObjectOver;
        public event EventHandler RowClick;
        public event EventHandler RowCellClick;

        protected override bool AutoPopulate => OptionsBehavior.AutoPopulateColumns;
        protected override bool Editable => OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;

        public GridHitInfo CalcHitInfo(Point pt)
        {
            var info = new GridHitInfo { HitPoint = pt };
            var table = GridControl?.Table;
            if (table == null) return info;
            var hit = table.HitTest(pt.X, pt.Y);
            if (hit.ColumnIndex >= 0) info.Column = table.Columns[hit.ColumnIndex].Tag as GridColumn;
            if (hit.Type == DataGridViewHitTestType.Cell) { info.RowHandle = hit.RowIndex; info.HitTest = GridHitTest.RowCell; }
            else if (hit.Type == DataGridViewHitTestType.RowHeader) { info.RowHandle = hit.RowIndex; info.HitTest = GridHitTest.RowIndicator; }
            else if (hit.Type == DataGridViewHitTestType.ColumnHeader) info.HitTest = GridHitTest.Column;
            else info.HitTest = GridHitTest.EmptyRow;
            return info;
        }
        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        protected override void ApplyOptions(DataGridView table)
        {
            table.MultiSelect = OptionsSelection.MultiSelect;
            table.ReadOnly = !Editable;
            table.RowHeadersVisible = OptionsView.ShowIndicator;
            if (IndicatorWidth > 0) table.RowHeadersWidth = IndicatorWidth;
            table.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            table.AllowUserToResizeRows = OptionsCustomization.AllowRowSizing;
            table.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (RowHeight > 0) table.RowTemplate.Height = RowHeight;
            ApplyStyle(table.DefaultCellStyle, Appearance.Row);
            ApplyStyle(table.ColumnHeadersDefaultCellStyle, Appearance.HeaderPanel);
            if (OptionsView.EnableAppearanceOddRow) ApplyStyle(table.AlternatingRowsDefaultCellStyle, Appearance.OddRow);
        }
        static void ApplyStyle(DataGridViewCellStyle style, AppearanceObject a)
        {
            if (a.Options.UseFont) style.Font = a.Font;
            if (!a.BackColor.IsEmpty) style.BackColor = a.BackColor;
            if (!a.ForeColor.IsEmpty) style.ForeColor = a.ForeColor;
        }

        protected override void HookMore(DataGridView table)
        {
            table.RowPrePaint += (s, e) =>
            {
                if (RowStyle == null || e.RowIndex < 0) return;
                var args = new RowStyleEventArgs(e.RowIndex);
                RowStyle(this, args);
                var style = table.Rows[e.RowIndex].DefaultCellStyle;
                if (!args.Appearance.BackColor.IsEmpty) style.BackColor = args.Appearance.BackColor;
                if (!args.Appearance.ForeColor.IsEmpty) style.ForeColor = args.Appearance.ForeColor;
            };
            table.RowPostPaint += (s, e) =>
            {
                if (CustomDrawRowIndicator == null || !table.RowHeadersVisible) return;
                var bounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, table.RowHeadersWidth, e.RowBounds.Height);
                var info = new IndicatorObjectInfoArgs { Bounds = bounds, Graphics = e.Graphics };
                var args = new RowIndicatorCustomDrawEventArgs(e.RowIndex, e.Graphics, bounds, info);
                CustomDrawRowIndicator(this, args);
                if (!string.IsNullOrEmpty(info.DisplayText))
                    TextRenderer.DrawText(e.Graphics, info.DisplayText, table.RowHeadersDefaultCellStyle.Font ?? table.Font, bounds, table.RowHeadersDefaultCellStyle.ForeColor,
                        TextFormatFlags.VerticalCenter | (args.Appearance.TextOptions.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.HorizontalCenter));
            };
            table.CellClick += (s, e) => { if (e.RowIndex >= 0) { RowClick?.Invoke(this, EventArgs.Empty); RowCellClick?.Invoke(this, EventArgs.Empty); } };
            table.ColumnHeaderMouseClick += (s, e) =>
            {
                if (e.Button != MouseButtons.Right || !OptionsMenu.EnableColumnMenu) return;
                var column = table.Columns[e.ColumnIndex].Tag as GridColumn;
                var menu = new DXPopupMenu();
                menu.Items.Add(new DXMenuItem(Localization.GridLocalizer.Active.GetLocalizedString(Localization.GridStringId.MenuColumnSortAscending), (o, a) => { SortInfo.ClearAndAddRange(new[] { new GridColumnSortInfo(column, ColumnSortOrder.Ascending) }); }));
                menu.Items.Add(new DXMenuItem(Localization.GridLocalizer.Active.GetLocalizedString(Localization.GridStringId.MenuColumnSortDescending), (o, a) => { SortInfo.ClearAndAddRange(new[] { new GridColumnSortInfo(column, ColumnSortOrder.Descending) }); }));
                menu.Items.Add(new DXMenuItem(Localization.GridLocalizer.Active.GetLocalizedString(Localization.GridStringId.MenuColumnClearSorting), (o, a) => ClearSorting()));
                menu.Items.Add(new DXMenuItem(Localization.GridLocalizer.Active.GetLocalizedString(Localization.GridStringId.MenuColumnBestFit), (o, a) => column?.BestFit()));
                menu.Items.Add(new DXMenuItem(Localization.GridLocalizer.Active.GetLocalizedString(Localization.GridStringId.MenuColumnColumnCustomization), (o, a) => ShowCustomization()));
                var args = new PopupMenuShowingEventArgs(GridMenuType.Column, menu, new GridHitInfo { Column = column, HitTest = GridHitTest.Column });
                PopupMenuShowing?.Invoke(this, args);
                if (!args.Allow || args.Menu == null) return;
                var strip = new ContextMenuStrip();
                foreach (var item in args.Menu.Items.Where(i => i.Visible))
                {
                    var mi = item;
                    strip.Items.Add(mi.Caption, null, (o, a) => mi.PerformClick()).Enabled = mi.Enabled;
                }
                strip.Show(table, table.PointToClient(Control.MousePosition));
            };
            table.ColumnDisplayIndexChanged += (s, e) =>
            {
                var args = new DragObjectOverEventArgs(e.Column.Tag, new DropInfo { Index = e.Column.DisplayIndex });
                DragObjectOver?.Invoke(this, args);
            };
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Column, ColumnEdge, RowCell, RowIndicator, Row, EmptyRow, GroupPanel, Footer, RowFooter }

    public class GridHitInfo
    {
        public Point HitPoint { get; set; }
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; set; }
        public GridHitTest HitTest { get; set; }
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InRow => HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.Row;
        public bool InColumn => HitTest == GridHitTest.Column;
        public bool InColumnPanel => HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnEdge;
        public bool InGroupPanel => HitTest == GridHitTest.GroupPanel;
        public bool InFooter => HitTest == GridHitTest.Footer;
        public bool IsValid => true;
    }
}

namespace DevExpress.XtraGrid.Views.Grid.Drawing
{
    public class GridPainter
    {
        /// <summary>The images of the row indicator; the callers read their size.</summary>
        public static ImageList Indicator { get; } = new ImageList { ImageSize = new Size(9, 9) };
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId
    {
        MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnClearSorting, MenuColumnGroup, MenuColumnUnGroup,
        MenuColumnGroupBox, MenuColumnGroupByThisColumn, MenuColumnColumnCustomization, MenuColumnShowColumnCustomizationForm,
        MenuColumnBestFit, MenuColumnBestFitAllColumns, MenuColumnFilterEditor, MenuColumnRemoveColumn, MenuColumnFindFilterShow
    }

    /// <summary>The grid's texts, in English.</summary>
    public class GridLocalizer
    {
        public static GridLocalizer Active { get; set; } = new GridLocalizer();
        public virtual string GetLocalizedString(GridStringId id)
        {
            switch (id)
            {
                case GridStringId.MenuColumnSortAscending: return "Sort Ascending";
                case GridStringId.MenuColumnSortDescending: return "Sort Descending";
                case GridStringId.MenuColumnClearSorting: return "Clear Sorting";
                case GridStringId.MenuColumnGroup: return "Group By This Column";
                case GridStringId.MenuColumnUnGroup: return "UnGroup";
                case GridStringId.MenuColumnGroupBox: return "Show Group By Box";
                case GridStringId.MenuColumnGroupByThisColumn: return "Group By This Column";
                case GridStringId.MenuColumnColumnCustomization: return "Column Chooser";
                case GridStringId.MenuColumnShowColumnCustomizationForm: return "Show Column Chooser";
                case GridStringId.MenuColumnBestFit: return "Best Fit";
                case GridStringId.MenuColumnBestFitAllColumns: return "Best Fit (all columns)";
                case GridStringId.MenuColumnFilterEditor: return "Filter Editor...";
                case GridStringId.MenuColumnRemoveColumn: return "Remove This Column";
                default: return id.ToString();
            }
        }
    }
}

namespace DevExpress.Utils
{
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
}
