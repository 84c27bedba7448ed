// Stand-in for the DevExpress library: DevExpress.XtraReports.UI and DevExpress.XtraReports(.Parameters),
// the report object model. A report holds its bands, controls, styles, parameters and data source as set;
// CreateDocument turns them into text lines (bound values read by property path), which preview, print
// and PDF export pass on. SaveLayout/LoadLayout keep the layout as XML.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports
{
    public interface IReport
    {
        PrintingSystem PrintingSystem { get; }
        void CreateDocument();
        void Print();
    }

    public class SerializableStringDictionary : Dictionary<string, string> { }
}

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter : Component
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public Type Type { get; set; }
        public object Value { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class ParameterCollection : Collection<Parameter>
    {
        public Parameter this[string name] { get { return this.FirstOrDefault(p => p.Name == name); } }
        public void AddRange(Parameter[] items) { foreach (var p in items) Add(p); }
    }
}

namespace DevExpress.XtraReports.UI
{
    public enum SummaryFunc { Sum, Avg, Min, Max, Count, RecordNumber }
    public enum SummaryRunning { None, Group, Page, Report }
    public enum XRColumnSortOrder { None, Ascending, Descending }
    public enum LineDirection { Horizontal, Vertical, Slant, BackSlant }
    public enum PageInfo { None, Number, NumberOfTotal, DateTime, UserName }

    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
        public bool UseBackColor { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
        public bool UseBorderWidth { get; set; } = true;
        public bool UseBorders { get; set; } = true;
        public bool UsePadding { get; set; } = true;
    }

    public class XRControlScripts
    {
        public string OnBeforePrint { get; set; }
        public string OnAfterPrint { get; set; }
        public string OnTextChanged { get; set; }
    }

    /// <summary>Binds a control property (Text, Image) to a data member path; FormatString as in string.Format.</summary>
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember) : this(propertyName, dataSource, dataMember, null) { }
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName; DataSource = dataSource; DataMember = dataMember; FormatString = formatString;
        }
        public string PropertyName { get; private set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string FormatString { get; set; }
    }

    public class XRBindingCollection : Collection<XRBinding>
    {
        public XRBinding this[string propertyName] { get { return this.FirstOrDefault(b => b.PropertyName == propertyName); } }
        public void AddRange(XRBinding[] bindings) { foreach (var b in bindings) Add(b); }
    }

    public class XRSummary
    {
        public SummaryFunc Func { get; set; }
        public SummaryRunning Running { get; set; }
        public string FormatString { get; set; }
    }

    public class XRControlCollection : Collection<XRControl>
    {
        private readonly XRControl owner;
        public XRControlCollection(XRControl owner) { this.owner = owner; }
        public XRControl this[string name] { get { return this.FirstOrDefault(c => c.Name == name); } }
        public void AddRange(XRControl[] controls) { foreach (var c in controls) Add(c); }
        protected override void InsertItem(int index, XRControl item) { item.Parent = owner; base.InsertItem(index, item); }
    }

    public class XRControl : Component, ISupportInitialize
    {
        public XRControl()
        {
            Controls = new XRControlCollection(this);
            DataBindings = new XRBindingCollection();
            StylePriority = new StylePriority();
            Scripts = new XRControlScripts();
            Visible = true;
        }

        public string Name { get; set; }
        public virtual string Text { get; set; }
        public XRControl Parent { get; internal set; }
        public XRControlCollection Controls { get; private set; }
        public XRBindingCollection DataBindings { get; private set; }
        public XRControlScripts Scripts { get; private set; }
        public StylePriority StylePriority { get; private set; }
        public string StyleName { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public BorderSide Borders { get; set; }
        public float BorderWidth { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public bool Visible { get; set; }
        public bool WordWrap { get; set; }
        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; }
        public float HeightF { get { return SizeF.Height; } set { SizeF = new SizeF(SizeF.Width, value); } }
        public float WidthF { get { return SizeF.Width; } set { SizeF = new SizeF(value, SizeF.Height); } }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        /// <summary>The text this control shows for one data row.</summary>
        internal virtual string GetText(ReportRenderContext context)
        {
            var binding = DataBindings["Text"];
            if (binding == null)
                return Text;
            object value = context.GetValue(binding.DataMember);
            return string.IsNullOrEmpty(binding.FormatString) ? Convert.ToString(value) : string.Format(binding.FormatString, value);
        }
    }

    public class XRLabel : XRControl
    {
        public bool Multiline { get; set; }
        public XRSummary Summary { get; set; }

        internal override string GetText(ReportRenderContext context)
        {
            if (Summary != null && Summary.Func == SummaryFunc.RecordNumber)
                return (context.RecordNumber(Summary.Running) + 1).ToString();
            return base.GetText(context);
        }
    }

    public class XRTableCell : XRLabel
    {
        public double Weight { get; set; }
    }

    public class XRTableRow : XRControl
    {
        public XRTableRow() { Cells = new XRTableCellCollection(this); }
        public double Weight { get; set; }
        public XRTableCellCollection Cells { get; private set; }

        internal override string GetText(ReportRenderContext context)
        {
            return string.Join(" | ", Controls.Where(c => c.Visible).Select(c => c.GetText(context)));
        }
    }

    public class XRTableCellCollection
    {
        private readonly XRControl owner;
        public XRTableCellCollection(XRControl owner) { this.owner = owner; }
        public int Count { get { return owner.Controls.Count; } }
        public XRTableCell this[int index] { get { return (XRTableCell)owner.Controls[index]; } }
        public void Add(XRTableCell cell) { owner.Controls.Add(cell); }
        public void AddRange(XRTableCell[] cells) { owner.Controls.AddRange(cells); }
    }

    public class XRTable : XRControl
    {
        public XRTable() { Rows = new XRTableRowCollection(this); }
        public XRTableRowCollection Rows { get; private set; }

        internal override string GetText(ReportRenderContext context)
        {
            return string.Join(Environment.NewLine, Controls.Where(c => c.Visible).Select(c => c.GetText(context)));
        }
    }

    public class XRTableRowCollection
    {
        private readonly XRControl owner;
        public XRTableRowCollection(XRControl owner) { this.owner = owner; }
        public int Count { get { return owner.Controls.Count; } }
        public XRTableRow this[int index] { get { return (XRTableRow)owner.Controls[index]; } }
        public void Add(XRTableRow row) { owner.Controls.Add(row); }
        public void AddRange(XRTableRow[] rows) { owner.Controls.AddRange(rows); }
    }

    public class XRLine : XRControl
    {
        public LineDirection LineDirection { get; set; }
        public int LineWidth { get; set; } = 1;

        internal override string GetText(ReportRenderContext context)
        {
            return LineDirection == LineDirection.Horizontal ? new string('-', Math.Max(1, (int)(SizeF.Width / 7))) : "";
        }
    }

    public class XRPageInfo : XRControl
    {
        public string Format { get; set; }
        public PageInfo PageInfo { get; set; }

        internal override string GetText(ReportRenderContext context)
        {
            return string.IsNullOrEmpty(Format) ? Text : string.Format(Format, ReportRenderContext.PageNumberMark, ReportRenderContext.PageCountMark, DateTime.Now);
        }
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public string ImageUrl { get; set; }

        internal override string GetText(ReportRenderContext context) { return ""; }
    }

    public class XRSubreport : XRControl
    {
        public XtraReport ReportSource { get; set; }

        internal override string GetText(ReportRenderContext context)
        {
            if (ReportSource == null)
                return "";
            ReportSource.CreateDocument();
            return string.Join(Environment.NewLine, ReportSource.PrintingSystem.Lines);
        }
    }

    public class XRControlStyle : Component
    {
        public string Name { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public BorderSide Borders { get; set; }
        public float BorderWidth { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
    }

    public class XRControlStyleSheet : Collection<XRControlStyle>
    {
        public XRControlStyle this[string name] { get { return this.FirstOrDefault(s => s.Name == name); } }
        public void AddRange(XRControlStyle[] styles) { foreach (var s in styles) Add(s); }
    }

    public class GroupField
    {
        public GroupField() { }
        public GroupField(string fieldName) : this(fieldName, XRColumnSortOrder.Ascending) { }
        public GroupField(string fieldName, XRColumnSortOrder sortOrder) { FieldName = fieldName; SortOrder = sortOrder; }
        public string FieldName { get; set; }
        public XRColumnSortOrder SortOrder { get; set; }
    }

    public class GroupFieldCollection : Collection<GroupField>
    {
        public void AddRange(GroupField[] fields) { foreach (var f in fields) Add(f); }
    }

    public class XRGroupSortingSummary
    {
        public bool Enabled { get; set; }
        public string FieldName { get; set; }
        public SummaryFunc Function { get; set; }
        public XRColumnSortOrder SortOrder { get; set; }
    }

    public class CalculatedField : Component
    {
        public string Name { get; set; }
        public string Expression { get; set; }
        public string DataMember { get; set; }
    }

    public class CalculatedFieldCollection : Collection<CalculatedField>
    {
        public CalculatedField this[string name] { get { return this.FirstOrDefault(f => f.Name == name); } }
        public void AddRange(CalculatedField[] fields) { foreach (var f in fields) Add(f); }
    }

    public class ComponentCollection : Collection<IComponent>
    {
        public void AddRange(IComponent[] components) { foreach (var c in components) Add(c); }
    }

    public abstract class Band : XRControl
    {
        /// <summary>Print order of the band kinds within a report level.</summary>
        internal abstract int Order { get; }

        internal virtual void Render(ReportRenderContext context)
        {
            var visible = Controls.Where(c => c.Visible).OrderBy(c => c.LocationFloat.Y).ThenBy(c => c.LocationFloat.X).ToList();
            // Controls whose tops are within a few units of each other share a line.
            for (int i = 0; i < visible.Count;)
            {
                float top = visible[i].LocationFloat.Y;
                var line = visible.Skip(i).TakeWhile(c => c.LocationFloat.Y - top < 5f).ToList();
                i += line.Count;
                string text = string.Join("  ", line.Select(c => c.GetText(context)).Where(t => !string.IsNullOrEmpty(t)));
                if (text.Length > 0)
                    context.Lines.AddRange(text.Split(new[] { Environment.NewLine }, StringSplitOptions.None));
            }
        }
    }

    public class BandCollection : Collection<Band>
    {
        private readonly XtraReportBase owner;
        public BandCollection(XtraReportBase owner) { this.owner = owner; }
        public void AddRange(Band[] bands) { foreach (var b in bands) Add(b); }
        protected override void InsertItem(int index, Band item) { item.Parent = owner; base.InsertItem(index, item); }
    }

    public class TopMarginBand : Band { internal override int Order { get { return 0; } } }
    public class ReportHeaderBand : Band { internal override int Order { get { return 1; } } }
    public class PageHeaderBand : Band { internal override int Order { get { return 2; } } }

    public class GroupHeaderBand : Band
    {
        public GroupHeaderBand() { GroupFields = new GroupFieldCollection(); }
        public GroupFieldCollection GroupFields { get; private set; }
        public XRGroupSortingSummary SortingSummary { get; set; }
        public int Level { get; set; }
        internal override int Order { get { return 3; } }
    }

    public class DetailBand : Band
    {
        public DetailBand() { SortFields = new GroupFieldCollection(); }
        public GroupFieldCollection SortFields { get; private set; }
        public bool Expanded { get; set; } = true;
        internal override int Order { get { return 4; } }
    }

    public class GroupFooterBand : Band { internal override int Order { get { return 6; } } }
    public class ReportFooterBand : Band { internal override int Order { get { return 7; } } }
    public class PageFooterBand : Band { internal override int Order { get { return 8; } } }
    public class BottomMarginBand : Band { internal override int Order { get { return 9; } } }

    public abstract class XtraReportBase : Band
    {
        protected XtraReportBase() { Bands = new BandCollection(this); }
        public BandCollection Bands { get; private set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string FilterString { get; set; }

        /// <summary>Header bands once, the detail band per data row (with nested detail reports), then the footers.</summary>
        internal void RenderLevel(ReportRenderContext context, IList rows)
        {
            var ordered = Bands.Where(b => b.Visible).OrderBy(b => b.Order).ToList();
            object first = rows.Count > 0 ? rows[0] : null;
            foreach (var band in ordered.Where(b => b.Order < 3))
                context.RenderBand(band, first, 0);
            var groups = ordered.Where(b => b.Order == 3).ToList();
            var details = ordered.Where(b => b.Order == 4).ToList();
            var subReports = ordered.OfType<DetailReportBand>().OrderBy(b => b.Level).ToList();
            for (int i = 0; i < rows.Count; i++)
            {
                foreach (var band in groups.Concat(details))
                    context.RenderBand(band, rows[i], i);
                foreach (var sub in subReports)
                    sub.RenderLevel(context, sub.GetRows(rows[i]));
            }
            foreach (var band in ordered.Where(b => b.Order > 5))
                context.RenderBand(band, first, 0);
        }

        /// <summary>The rows of this level: its own data source, or the DataMember collection of the parent row.</summary>
        internal IList GetRows(object parentRow)
        {
            object source = DataSource;
            if (source == null && parentRow != null && !string.IsNullOrEmpty(DataMember))
                source = ReportRenderContext.GetMemberValue(parentRow, DataMember);
            var binding = source as BindingSource;
            if (binding != null)
                source = binding.List;
            if (source == null || source is Type)
                return new object[0];
            if (source is string || !(source is IEnumerable))
                return new[] { source };
            return ((IEnumerable)source).Cast<object>().ToList();
        }

        internal override int Order { get { return 5; } }
    }

    public class DetailReportBand : XtraReportBase
    {
        public int Level { get; set; }
    }

    public class Watermark
    {
        public string Text { get; set; }
    }

    /// <summary>Holds the lines being built and the current rows; reads bound values by property path.</summary>
    public class ReportRenderContext
    {
        internal const string PageNumberMark = "\u0001", PageCountMark = "\u0002";
        private object row;
        private int rowIndex;

        public ReportRenderContext(XtraReport report) { Report = report; Lines = new List<string>(); }
        public XtraReport Report { get; private set; }
        public List<string> Lines { get; private set; }

        internal void RenderBand(Band band, object current, int index)
        {
            row = current;
            rowIndex = index;
            band.Render(this);
        }

        internal int RecordNumber(SummaryRunning running)
        {
            return running == SummaryRunning.Page ? rowIndex % PrintingSystem.LinesPerPage : rowIndex;
        }

        public object GetValue(string dataMember)
        {
            if (row == null || string.IsNullOrEmpty(dataMember))
                return null;
            if (dataMember.StartsWith("Parameters."))
            {
                var parameter = Report.Parameters[dataMember.Substring("Parameters.".Length)];
                return parameter != null ? parameter.Value : null;
            }
            var field = Report.CalculatedFields[dataMember];
            if (field != null)
                return CriteriaEvaluator.Evaluate(CriteriaOperator.Parse(field.Expression), row, null);
            return GetMemberValue(row, dataMember);
        }

        public static object GetMemberValue(object target, string path)
        {
            foreach (string part in path.Split('.'))
            {
                if (target == null)
                    return null;
                var property = TypeDescriptor.GetProperties(target)[part];
                if (property == null)
                    return null;
                target = property.GetValue(target);
            }
            return target;
        }
    }

    public class XtraReport : XtraReportBase, IReport
    {
        public XtraReport()
        {
            StyleSheet = new XRControlStyleSheet();
            CalculatedFields = new CalculatedFieldCollection();
            ComponentStorage = new ComponentCollection();
            Parameters = new ParameterCollection();
            Extensions = new SerializableStringDictionary();
            Watermark = new Watermark();
            PrintingSystem = new PrintingSystem();
            Margins = new Margins(100, 100, 100, 100);
            PaperKind = PaperKind.Letter;
        }

        public XRControlStyleSheet StyleSheet { get; private set; }
        public CalculatedFieldCollection CalculatedFields { get; private set; }
        public ComponentCollection ComponentStorage { get; private set; }
        public ParameterCollection Parameters { get; private set; }
        public SerializableStringDictionary Extensions { get; private set; }
        public Watermark Watermark { get; private set; }
        public PrintingSystem PrintingSystem { get; private set; }
        public ExportOptions ExportOptions { get { return PrintingSystem.ExportOptions; } }
        public string DisplayName { get; set; }
        public string ScriptsSource { get; set; }
        public string Version { get; set; }
        public Margins Margins { get; set; }
        public PaperKind PaperKind { get; set; }
        public int PageHeight { get; set; }
        public int PageWidth { get; set; }
        public bool RequestParameters { get; set; } = true;

        /// <summary>The rows of the data source that FilterString selects.</summary>
        protected virtual IList GetReportRows() { return ApplyFilter(GetRows(null)); }

        protected IList ApplyFilter(IList rows)
        {
            if (string.IsNullOrEmpty(FilterString))
                return rows;
            var filter = CriteriaOperator.Parse(FilterString);
            return rows.Cast<object>().Where(r => CriteriaEvaluator.Fit(filter, r, null)).ToList();
        }

        public virtual void CreateDocument()
        {
            var context = new ReportRenderContext(this);
            RenderLevel(context, GetReportRows());
            var lines = PrintingSystem.Lines;
            lines.Clear();
            lines.AddRange(context.Lines);
            string pageCount = PrintingSystem.PageCount.ToString();
            for (int i = 0; i < lines.Count; i++)
                lines[i] = lines[i].Replace(ReportRenderContext.PageNumberMark, (i / PrintingSystem.LinesPerPage + 1).ToString()).Replace(ReportRenderContext.PageCountMark, pageCount);
            PrintingSystem.DocumentName = DisplayName ?? Name;
        }

        public void Print()
        {
            CreateDocument();
            PrintingSystem.Print();
        }

        public void ExportToPdf(string path) { CreateDocument(); PrintingSystem.ExportToPdf(path); }
        public void ExportToPdf(string path, PdfExportOptions options) { CreateDocument(); PrintingSystem.ExportToPdf(path, options); }
        public void ExportToPdf(Stream stream) { CreateDocument(); PrintingSystem.ExportToPdf(stream); }
        public void ExportToPdf(Stream stream, PdfExportOptions options) { CreateDocument(); PrintingSystem.ExportToPdf(stream, options); }

        public void SaveLayout(Stream stream) { ReportLayout.Save(this, stream); }
        public void SaveLayout(string path) { using (var stream = File.Create(path)) SaveLayout(stream); }
        public void LoadLayout(Stream stream) { ReportLayout.Load(this, stream); }
        public void LoadLayout(string path) { using (var stream = File.OpenRead(path)) LoadLayout(stream); }
    }

    /// <summary>Shows, prints or exports a report through its printing system.</summary>
    public class ReportPrintTool : IDisposable
    {
        private XtraPrinting.Preview.PrintPreviewFormEx previewForm;

        public ReportPrintTool(IReport report) { Report = report; }
        public IReport Report { get; private set; }
        public PrintingSystem PrintingSystem { get { return Report.PrintingSystem; } }
        public bool AutoShowParametersPanel { get; set; }

        public XtraPrinting.Preview.PrintPreviewFormEx PreviewForm
        {
            get
            {
                if (previewForm == null || previewForm.IsDisposed)
                    previewForm = new XtraPrinting.Preview.PrintPreviewFormEx(PrintingSystem) { Report = Report as XtraReport };
                return previewForm;
            }
        }

        public void ShowPreview() { Report.CreateDocument(); PreviewForm.Show(); }
        public void ShowPreviewDialog() { Report.CreateDocument(); PreviewForm.ShowDialog(); }
        public void Print() { Report.Print(); }
        public void Print(string printerName) { Report.CreateDocument(); PrintingSystem.Print(printerName); }

        public void Dispose()
        {
            if (previewForm != null)
                previewForm.Dispose();
        }
    }
}
