// Stand-in for the DevExpress library: DevExpress.XtraPrinting.Preview, the print preview window.
// It shows the document's text lines and prints them.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Preview
{
    public class PrintPreviewFormEx : Form
    {
        public PrintPreviewFormEx(PrintingSystem printingSystem)
        {
            PrintingSystem = printingSystem;
            Text = "Preview";
            Size = new Size(800, 600);
            var print = new Button { Text = "Print", Dock = DockStyle.Top };
            print.Click += (s, e) => PrintingSystem.Print();
            var page = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Font = new Font("Courier New", 9f) };
            Load += (s, e) => page.Lines = PrintingSystem.Lines.ToArray();
            Controls.Add(page);
            Controls.Add(print);
        }

        public PrintingSystem PrintingSystem { get; private set; }
    }
}
