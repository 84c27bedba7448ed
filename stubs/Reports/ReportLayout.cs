// Stand-in for the DevExpress library: the report layout file of DevExpress.XtraReports (SaveLayout/LoadLayout).
// The layout is kept as XML: report settings (an XafReport's filter too, a CollectionDataSource's object type), calculated fields,
// parameters, and the bands with their controls.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
    internal static class ReportLayout
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static void Save(XtraReport report, Stream stream)
        {
            var root = new XElement("XtraReport",
                new XAttribute("DisplayName", report.DisplayName ?? ""),
                new XAttribute("FilterString", report.FilterString ?? ""),
                new XAttribute("DataMember", report.DataMember ?? ""),
                new XAttribute("ScriptsSource", report.ScriptsSource ?? ""),
                new XAttribute("PaperKind", report.PaperKind),
                new XAttribute("Margins", string.Join(",", report.Margins.Left, report.Margins.Right, report.Margins.Top, report.Margins.Bottom)),
                report.CalculatedFields.Select(f => new XElement("CalculatedField", new XAttribute("Name", f.Name ?? ""), new XAttribute("Expression", f.Expression ?? ""))),
                report.Parameters.Select(p => new XElement("Parameter", new XAttribute("Name", p.Name ?? ""), new XAttribute("Value", Convert.ToString(p.Value, Inv) ?? ""))),
                report.Bands.Select(SaveControl));
            var xafReport = report as DevExpress.ExpressApp.Reports.XafReport;
            if (xafReport != null)
                root.Add(new XAttribute("Filter", xafReport.Filtering.Filter ?? ""));
            var source = report.DataSource as DevExpress.Persistent.Base.ReportsV2.CollectionDataSource;
            if (source != null)
                root.Add(new XAttribute("DataSource", source.ObjectTypeName ?? ""));
            root.Save(stream);
        }

        private static XElement SaveControl(XRControl control)
        {
            var e = new XElement("Control",
                new XAttribute("Type", control.GetType().FullName),
                new XAttribute("Name", control.Name ?? ""),
                new XAttribute("Text", control.Text ?? ""),
                new XAttribute("Visible", control.Visible),
                new XAttribute("Bounds", string.Join(",", new[] { control.LocationFloat.X, control.LocationFloat.Y, control.SizeF.Width, control.SizeF.Height }.Select(f => f.ToString(Inv)))),
                control.DataBindings.Select(b => new XElement("Binding", new XAttribute("Property", b.PropertyName), new XAttribute("Member", b.DataMember ?? ""), new XAttribute("Format", b.FormatString ?? ""))),
                control.Controls.Select(SaveControl));
            var label = control as XRLabel;
            if (label != null && label.Summary != null)
                e.Add(new XAttribute("Summary", label.Summary.Func + "," + label.Summary.Running));
            var pageInfo = control as XRPageInfo;
            if (pageInfo != null)
                e.Add(new XAttribute("Format", pageInfo.Format ?? ""));
            var line = control as XRLine;
            if (line != null)
                e.Add(new XAttribute("LineDirection", line.LineDirection));
            var detailReport = control as DetailReportBand;
            if (detailReport != null)
            {
                e.Add(new XAttribute("Level", detailReport.Level), new XAttribute("DataMember", detailReport.DataMember ?? ""));
                e.Add(detailReport.Bands.Select(SaveControl));
            }
            return e;
        }

        /// <summary>Replaces the report's bands, fields and parameters with those in the layout.</summary>
        public static void Load(XtraReport report, Stream stream)
        {
            var root = XElement.Load(stream);
            report.DisplayName = (string)root.Attribute("DisplayName");
            report.FilterString = (string)root.Attribute("FilterString");
            report.DataMember = (string)root.Attribute("DataMember");
            report.ScriptsSource = (string)root.Attribute("ScriptsSource");
            var xafReport = report as DevExpress.ExpressApp.Reports.XafReport;
            if (xafReport != null)
                xafReport.Filtering.Filter = NullIfEmpty((string)root.Attribute("Filter"));
            if (root.Attribute("DataSource") != null)
                report.DataSource = new DevExpress.Persistent.Base.ReportsV2.CollectionDataSource { ObjectTypeName = (string)root.Attribute("DataSource") };
            report.PaperKind = (System.Drawing.Printing.PaperKind)Enum.Parse(typeof(System.Drawing.Printing.PaperKind), (string)root.Attribute("PaperKind"));
            int[] m = ((string)root.Attribute("Margins")).Split(',').Select(int.Parse).ToArray();
            report.Margins = new System.Drawing.Printing.Margins(m[0], m[1], m[2], m[3]);
            report.CalculatedFields.Clear();
            foreach (var f in root.Elements("CalculatedField"))
                report.CalculatedFields.Add(new CalculatedField { Name = (string)f.Attribute("Name"), Expression = (string)f.Attribute("Expression") });
            report.Parameters.Clear();
            foreach (var p in root.Elements("Parameter"))
                report.Parameters.Add(new Parameter { Name = (string)p.Attribute("Name"), Value = (string)p.Attribute("Value") });
            report.Bands.Clear();
            foreach (var b in root.Elements("Control"))
                report.Bands.Add((Band)LoadControl(b));
        }

        private static XRControl LoadControl(XElement e)
        {
            var control = (XRControl)Activator.CreateInstance(typeof(XRControl).Assembly.GetType((string)e.Attribute("Type"), true));
            control.Name = (string)e.Attribute("Name");
            control.Text = (string)e.Attribute("Text");
            control.Visible = (bool)e.Attribute("Visible");
            float[] r = ((string)e.Attribute("Bounds")).Split(',').Select(x => float.Parse(x, Inv)).ToArray();
            control.LocationFloat = new PointFloat(r[0], r[1]);
            control.SizeF = new SizeF(r[2], r[3]);
            foreach (var b in e.Elements("Binding"))
                control.DataBindings.Add(new XRBinding((string)b.Attribute("Property"), null, (string)b.Attribute("Member"), NullIfEmpty((string)b.Attribute("Format"))));
            var detailReport = control as DetailReportBand;
            foreach (var c in e.Elements("Control"))
            {
                var child = LoadControl(c);
                if (detailReport != null && child is Band)
                    detailReport.Bands.Add((Band)child);
                else
                    control.Controls.Add(child);
            }
            if (e.Attribute("Summary") != null)
            {
                string[] s = ((string)e.Attribute("Summary")).Split(',');
                ((XRLabel)control).Summary = new XRSummary { Func = (SummaryFunc)Enum.Parse(typeof(SummaryFunc), s[0]), Running = (SummaryRunning)Enum.Parse(typeof(SummaryRunning), s[1]) };
            }
            if (control is XRPageInfo)
                ((XRPageInfo)control).Format = NullIfEmpty((string)e.Attribute("Format"));
            if (control is XRLine)
                ((XRLine)control).LineDirection = (LineDirection)Enum.Parse(typeof(LineDirection), (string)e.Attribute("LineDirection"));
            if (detailReport != null)
            {
                detailReport.Level = (int)e.Attribute("Level");
                detailReport.DataMember = NullIfEmpty((string)e.Attribute("DataMember"));
            }
            return control;
        }

        private static string NullIfEmpty(string s) { return string.IsNullOrEmpty(s) ? null : s; }
    }
}
