// Stand-in for the DevExpress library: DevExpress.XtraPrinting.Preview, the print preview window.
// It shows the document's text lines; its bar manager holds one item per command (Print), whose shortcut keys work.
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
            Load += (s, e) => page.Lines = PrintingSystem.Lines.ToArray();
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
    }
}
