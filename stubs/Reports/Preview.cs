// Stand-in for the DevExpress library: DevExpress.XtraPrinting.Preview, the print preview window.
// It shows the document's text lines; its bar manager holds one item per command (Print), whose shortcut keys work.
// A report's visible parameters are typed in its parameters panel; Submit renders the report again with them.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace DevExpress.XtraPrinting.Preview
{
    public class PrintBarManager : BarManager
    {
        public BarItem GetBarItemByCommand(PrintingSystemCommand command)
        {
            return Items.FirstOrDefault(i => Equals(i.Tag, command));
        }
    }

    public class PrintPreviewFormEx : Form
    {
        public PrintPreviewFormEx(PrintingSystem printingSystem)
        {
            PrintingSystem = printingSystem;
            Text = "Preview";
            Size = new Size(800, 600);
            PrintBarManager = new PrintBarManager { Form = this };
            var printItem = new BarButtonItem { Name = "Print", Caption = "Print", Tag = PrintingSystemCommand.Print };
            printItem.ItemClick += (s, e) => PrintingSystem.Print();
            PrintBarManager.Items.Add(printItem);
            var print = new Button { Text = "Print", Dock = DockStyle.Top };
            print.Click += (s, e) => printItem.PerformClick();
            var page = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Font = new Font("Courier New", 9f) };
            Load += (s, e) =>
            {
                AddParametersPanel(page);
                page.Lines = PrintingSystem.Lines.ToArray();
            };
            Controls.Add(page);
            Controls.Add(print);
            KeyPreview = true;
            KeyDown += (s, e) =>
            {
                var item = PrintBarManager.Items.FirstOrDefault(i => i.ItemShortcut != null && i.ItemShortcut.IsExist && i.ItemShortcut.Key == e.KeyData);
                if (item != null)
                {
                    item.PerformClick();
                    e.Handled = true;
                }
            };
        }

        public PrintingSystem PrintingSystem { get; private set; }
        public PrintBarManager PrintBarManager { get; private set; }
        /// <summary>The report shown, whose visible parameters the parameters panel edits (set by ReportPrintTool).</summary>
        internal XtraReports.UI.XtraReport Report { get; set; }

        private void AddParametersPanel(TextBox page)
        {
            var parameters = Report == null ? new XtraReports.Parameters.Parameter[0] : Report.Parameters.Where(p => p.Visible).ToArray();
            if (parameters.Length == 0)
                return;
            var panel = new FlowLayoutPanel { Name = "ParametersPanel", Dock = DockStyle.Right, Width = 220, FlowDirection = FlowDirection.TopDown };
            var boxes = parameters.Select(p =>
            {
                panel.Controls.Add(new Label { Text = p.Description ?? p.Name, AutoSize = true });
                var box = new TextBox { Name = p.Name, Text = System.Convert.ToString(p.Value), Width = 200 };
                panel.Controls.Add(box);
                return box;
            }).ToArray();
            var submit = new Button { Text = "Submit" };
            submit.Click += (s, e) =>
            {
                for (int i = 0; i < parameters.Length; i++)
                    parameters[i].Value = boxes[i].Text;
                Report.CreateDocument();
                page.Lines = PrintingSystem.Lines.ToArray();
            };
            panel.Controls.Add(submit);
            Controls.Add(panel);
        }
    }
}
