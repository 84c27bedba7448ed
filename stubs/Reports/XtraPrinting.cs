// Stand-in for the DevExpress library: DevExpress.XtraPrinting (printing system, links, page header/footer,
// export options) and DevExpress.XtraPrinting.Localization. No renderer: a document here is the text lines
// that a report or link produces, which preview, print and export pass on.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;

namespace DevExpress.XtraPrinting
{
    public enum TextAlignment { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }

    [Flags]
    public enum BorderSide { None = 0, Left = 1, Top = 2, Right = 4, Bottom = 8, All = 15 }

    public enum BrickAlignment { None, Near, Center, Far }

    public enum PrintingSystemCommand { None, Print, PrintDirect, PageSetup, Preview, ExportPdf, ExportFile, SendPdf, SendFile, ClosePreview }

    public struct PaddingInfo
    {
        public PaddingInfo(int left, int right, int top, int bottom) : this(left, right, top, bottom, 100f) { }
        public PaddingInfo(int left, int right, int top, int bottom, float dpi)
        {
            Left = left; Right = right; Top = top; Bottom = bottom; Dpi = dpi;
        }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public float Dpi { get; set; }
    }

    public class PdfExportOptions
    {
        public string DocumentTitle { get; set; }
    }

    public class ExportOptions
    {
        public ExportOptions() { Pdf = new PdfExportOptions(); }
        public PdfExportOptions Pdf { get; private set; }
    }

    /// <summary>The pages of text lines that a report or link builds; printed with a PrintDocument, written as PDF.</summary>
    public class PrintingSystem : Component
    {
        public const int LinesPerPage = 60;

        public PrintingSystem()
        {
            Links = new LinkCollection(this);
            Lines = new List<string>();
            ExportOptions = new ExportOptions();
        }

        public LinkCollection Links { get; private set; }
        public List<string> Lines { get; private set; }
        public ExportOptions ExportOptions { get; private set; }
        public string DocumentName { get; set; }
        /// <summary>Where the last Print wrote the document when no printer was installed.</summary>
        public string PrintedToFile { get; private set; }

        public int PageCount { get { return Math.Max(1, (Lines.Count + LinesPerPage - 1) / LinesPerPage); } }

        public IList<string> GetPage(int index)
        {
            int start = index * LinesPerPage;
            return Lines.GetRange(start, Math.Max(0, Math.Min(LinesPerPage, Lines.Count - start)));
        }

        public void Print() { Print(null); }

        public void Print(string printerName)
        {
            // A machine with no printer gets the document as a PDF in the temp folder instead.
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                PrintedToFile = Path.Combine(Path.GetTempPath(), string.Concat((DocumentName ?? "Document").Split(Path.GetInvalidFileNameChars())) + ".pdf");
                ExportToPdf(PrintedToFile);
                return;
            }
            using (var document = new PrintDocument())
            {
                if (!string.IsNullOrEmpty(printerName))
                    document.PrinterSettings.PrinterName = printerName;
                document.DocumentName = DocumentName ?? "Document";
                int page = 0;
                document.PrintPage += (s, e) =>
                {
                    using (var font = new Font("Courier New", 9f))
                    {
                        float y = e.MarginBounds.Top;
                        foreach (string line in GetPage(page))
                        {
                            e.Graphics.DrawString(line, font, Brushes.Black, e.MarginBounds.Left, y);
                            y += font.GetHeight(e.Graphics);
                        }
                    }
                    page++;
                    e.HasMorePages = page < PageCount;
                };
                document.Print();
            }
        }

        public void ExportToPdf(string path) { ExportToPdf(path, ExportOptions.Pdf); }

        public void ExportToPdf(string path, PdfExportOptions options)
        {
            using (var stream = File.Create(path))
                ExportToPdf(stream, options);
        }

        public void ExportToPdf(Stream stream) { ExportToPdf(stream, ExportOptions.Pdf); }

        /// <summary>Writes the lines as a plain PDF: one Courier page per LinesPerPage lines.</summary>
        public void ExportToPdf(Stream stream, PdfExportOptions options)
        {
            var objects = new List<string>();
            int pages = PageCount;
            var kids = new StringBuilder();
            for (int i = 0; i < pages; i++)
                kids.Append(4 + 2 * i).Append(" 0 R ");
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + pages + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Courier >>");
            for (int i = 0; i < pages; i++)
            {
                var text = new StringBuilder("BT /F1 9 Tf 11 TL 40 800 Td\n");
                foreach (string line in GetPage(i))
                    text.Append('(').Append(PdfEscape(line)).Append(") Tj T*\n");
                text.Append("ET");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                objects.Add("<< /Length " + Encoding.ASCII.GetByteCount(text.ToString()) + " >>\nstream\n" + text + "\nendstream");
            }
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            foreach (string obj in objects)
            {
                offsets.Add(Encoding.ASCII.GetByteCount(pdf.ToString()));
                pdf.Append(offsets.Count).Append(" 0 obj\n").Append(obj).Append("\nendobj\n");
            }
            int xref = Encoding.ASCII.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
                pdf.Append(offset.ToString("0000000000")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            byte[] bytes = Encoding.ASCII.GetBytes(pdf.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        private static string PdfEscape(string line)
        {
            var sb = new StringBuilder();
            foreach (char c in line ?? "")
            {
                if (c == '(' || c == ')' || c == '\\') sb.Append('\\').Append(c);
                else sb.Append(c < 32 || c > 126 ? '?' : c);
            }
            return sb.ToString();
        }
    }

    public class LinkCollection : List<object>
    {
        private readonly PrintingSystem owner;
        public LinkCollection(PrintingSystem owner) { this.owner = owner; }
        public void AddRange(object[] links)
        {
            foreach (object link in links)
            {
                Add(link);
                var componentLink = link as PrintableComponentLink;
                if (componentLink != null)
                    componentLink.PrintingSystem = owner;
            }
        }
    }

    public class PageArea
    {
        public PageArea() { Content = new StringCollectionEx(); Font = SystemFonts.DefaultFont; }
        public Font Font { get; set; }
        public StringCollectionEx Content { get; private set; }
        public BrickAlignment LineAlignment { get; set; }
    }

    public class StringCollectionEx : List<string>
    {
        public void AddRange(string[] items) { base.AddRange(items); }
    }

    public class PageHeaderArea : PageArea { }

    public class PageFooterArea : PageArea { }

    public class PageHeaderFooter
    {
        public PageHeaderFooter() { Header = new PageHeaderArea(); Footer = new PageFooterArea(); }
        public PageHeaderArea Header { get; private set; }
        public PageFooterArea Footer { get; private set; }
        public bool IncreaseMarginsByContent { get; set; }
    }

    /// <summary>Prints a component: the document is the header, the component's text (split at its line breaks) and the footer.</summary>
    public class PrintableComponentLink : Component
    {
        public PrintableComponentLink() : this(new PrintingSystem()) { }
        public PrintableComponentLink(PrintingSystem ps)
        {
            PrintingSystem = ps;
            Images = new List<Image>();
            PageHeaderFooter = new PageHeaderFooter();
            Margins = new Margins(100, 100, 100, 100);
            PaperKind = PaperKind.A4;
        }

        public PrintingSystem PrintingSystem { get; set; }
        public IComponent Component { get; set; }
        public PaperKind PaperKind { get; set; }
        public Margins Margins { get; set; }
        public List<Image> Images { get; private set; }
        public object PageHeaderFooter { get; set; }

        public void CreateDocument()
        {
            var lines = PrintingSystem.Lines;
            lines.Clear();
            var phf = PageHeaderFooter as PageHeaderFooter;
            if (phf != null)
                lines.AddRange(FillIn(string.Join(" ", phf.Header.Content)).Split(new[] { Environment.NewLine }, StringSplitOptions.None));
            var control = Component as System.Windows.Forms.Control;
            lines.AddRange((control != null ? control.Text : Convert.ToString(Component)).Split(new[] { Environment.NewLine }, StringSplitOptions.None));
            if (phf != null)
                lines.Add(FillIn(string.Join("  ", phf.Footer.Content)));
        }

        /// <summary>Fills in the header/footer placeholders; images are not drawn.</summary>
        private string FillIn(string text)
        {
            for (int i = 0; i < Images.Count; i++)
                text = text.Replace("[Image " + i + "]", "");
            return text.Replace("[Page # of Pages #]", "1 of " + PrintingSystem.PageCount).Replace("[User Name]", Environment.UserName)
                .Replace("[Date Printed]", DateTime.Now.ToShortDateString()).Replace("[Time Printed]", DateTime.Now.ToShortTimeString());
        }

        public void ShowPreviewDialog()
        {
            using (var form = new Preview.PrintPreviewFormEx(PrintingSystem))
                form.ShowDialog();
        }
    }
}

namespace DevExpress.XtraPrinting.Localization
{
    public enum PreviewStringId { FooterTemplate_PageInfo_PageOfTotal, FooterTemplate_PageInfo_UserName, FooterTemplate_PageInfo_DateTime }

    public static class PreviewLocalizer
    {
        public static string GetString(PreviewStringId id)
        {
            switch (id)
            {
                case PreviewStringId.FooterTemplate_PageInfo_PageOfTotal: return "[Page # of Pages #]";
                case PreviewStringId.FooterTemplate_PageInfo_UserName: return "[User Name]";
                default: return "[Date Printed] [Time Printed]";
            }
        }
    }
}
