/*
 * Makes the Escape key trigger Print in report preview windows. OnActivated attaches to the
 * frame's WinReportServiceController, and each CustomShowPreview hooks the preview form's Load
 * event. The Load handler assigns Escape as the shortcut of the toolbar's Print item.
 * OnDeactivated detaches from the same controller, so the reportService field must keep it between
 * the two calls.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Reports.Win;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting.Preview;
using System;
using System.Windows.Forms;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Updating;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Templates;
using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects;
using DevExpress.Persistent.BaseImpl;

namespace ZalroTor.Module.Win.Controllers.Preview
{
    public partial class ConfigurePrintingToolViewController : ViewController
    {
        WinReportServiceController reportService;
        public ConfigurePrintingToolViewController()
        {
            InitializeComponent();
            RegisterActions(components);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            reportService = Frame.GetController<WinReportServiceController>();
            // GetController yields null when the frame has no such controller; in that case no
            // preview is customized.
            if (reportService != null)
                reportService.CustomShowPreview += new EventHandler<CustomShowPreviewEventArgs>(reportService_CustomShowPreview);
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        void reportService_CustomShowPreview(object sender, CustomShowPreviewEventArgs e)
        {
             // A Load handler is added to the form of each print tool passed in, so every preview
             // opened while the controller is active gets the shortcut.
             e.PrintTool.PreviewForm.Load+=new EventHandler(PreviewForm_Load);
        }
        private void PreviewForm_Load(object sender, EventArgs e)
        {
            // The sender must be a PrintPreviewFormEx and the Print command must map to a
            // BarButtonItem, or these casts throw.
            PrintPreviewFormEx printPreviewFormEx = (PrintPreviewFormEx)sender;
            BarButtonItem printItem = (BarButtonItem)printPreviewFormEx.PrintBarManager.GetBarItemByCommand(DevExpress.XtraPrinting.PrintingSystemCommand.Print);
            printItem.ItemShortcut = new BarShortcut(Keys.Escape);
        }
        protected override void OnDeactivated()
        {
            if (reportService != null)
                reportService.CustomShowPreview -= new EventHandler<CustomShowPreviewEventArgs>(reportService_CustomShowPreview);
            base.OnDeactivated();
        }
    }
}
