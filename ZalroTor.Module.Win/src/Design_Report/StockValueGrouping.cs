namespace ZalroTor.Module.Design_Report {
    /// <summary>
    /// Stock in hand and value per purchase invoice line grouped by item, with the consolidated stock values below.
    /// </summary>
    public class StockValueGrouping : DevExpress.XtraReports.UI.XtraReport {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public StockValueGrouping() {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHeader1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDetail1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHeader2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDetail2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHeader3 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDetail3 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHeader4 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDetail4 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHeader5 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDetail5 = new DevExpress.XtraReports.UI.XRLabel();
            this.ConStockVal = new DevExpress.XtraReports.UI.XRSubreport();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblGroup = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 10F);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTitle.SizeF = new System.Drawing.SizeF(650.0F, 23F);
            this.lblTitle.StylePriority.UseFont = false;
            this.lblTitle.Text = "Stock Value";
            // 
            // lblHeader1
            // 
            this.lblHeader1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblHeader1.LocationFloat = new DevExpress.Utils.PointFloat(0.0F, 0F);
            this.lblHeader1.Name = "lblHeader1";
            this.lblHeader1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeader1.SizeF = new System.Drawing.SizeF(130.0F, 23F);
            this.lblHeader1.StylePriority.UseFont = false;
            this.lblHeader1.Text = "Invoice Date";
            // 
            // lblDetail1
            // 
            this.lblDetail1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "InvoiceDate")});
            this.lblDetail1.Font = new System.Drawing.Font("Verdana", 8F);
            this.lblDetail1.LocationFloat = new DevExpress.Utils.PointFloat(0.0F, 0F);
            this.lblDetail1.Name = "lblDetail1";
            this.lblDetail1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDetail1.SizeF = new System.Drawing.SizeF(130.0F, 23F);
            this.lblDetail1.StylePriority.UseFont = false;
            // 
            // lblHeader2
            // 
            this.lblHeader2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblHeader2.LocationFloat = new DevExpress.Utils.PointFloat(130.0F, 0F);
            this.lblHeader2.Name = "lblHeader2";
            this.lblHeader2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeader2.SizeF = new System.Drawing.SizeF(130.0F, 23F);
            this.lblHeader2.StylePriority.UseFont = false;
            this.lblHeader2.Text = "Item Code";
            // 
            // lblDetail2
            // 
            this.lblDetail2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ItemCode")});
            this.lblDetail2.Font = new System.Drawing.Font("Verdana", 8F);
            this.lblDetail2.LocationFloat = new DevExpress.Utils.PointFloat(130.0F, 0F);
            this.lblDetail2.Name = "lblDetail2";
            this.lblDetail2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDetail2.SizeF = new System.Drawing.SizeF(130.0F, 23F);
            this.lblDetail2.StylePriority.UseFont = false;
            // 
            // lblHeader3
            // 
            this.lblHeader3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblHeader3.LocationFloat = new DevExpress.Utils.PointFloat(260.0F, 0F);
            this.lblHeader3.Name = "lblHeader3";
            this.lblHeader3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeader3.SizeF = new System.Drawing.SizeF(130.0F, 23F);
            this.lblHeader3.StylePriority.UseFont = false;
            this.lblHeader3.Text = "Stock In Hand";
            // 
            // lblDetail3
            // 
            this.lblDetail3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "StockInHand")});
            this.lblDetail3.Font = new System.Drawing.Font("Verdana", 8F);
            this.lblDetail3.LocationFloat = new DevExpress.Utils.PointFloat(260.0F, 0F);
            this.lblDetail3.Name = "lblDetail3";
            this.lblDetail3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDetail3.SizeF = new System.Drawing.SizeF(130.0F, 23F);
            this.lblDetail3.StylePriority.UseFont = false;
            // 
            // lblHeader4
            // 
            this.lblHeader4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblHeader4.LocationFloat = new DevExpress.Utils.PointFloat(390.0F, 0F);
            this.lblHeader4.Name = "lblHeader4";
            this.lblHeader4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeader4.SizeF = new System.Drawing.SizeF(130.0F, 23F);
            this.lblHeader4.StylePriority.UseFont = false;
            this.lblHeader4.Text = "Rate";
            // 
            // lblDetail4
            // 
            this.lblDetail4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Rate")});
            this.lblDetail4.Font = new System.Drawing.Font("Verdana", 8F);
            this.lblDetail4.LocationFloat = new DevExpress.Utils.PointFloat(390.0F, 0F);
            this.lblDetail4.Name = "lblDetail4";
            this.lblDetail4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDetail4.SizeF = new System.Drawing.SizeF(130.0F, 23F);
            this.lblDetail4.StylePriority.UseFont = false;
            // 
            // lblHeader5
            // 
            this.lblHeader5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblHeader5.LocationFloat = new DevExpress.Utils.PointFloat(520.0F, 0F);
            this.lblHeader5.Name = "lblHeader5";
            this.lblHeader5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeader5.SizeF = new System.Drawing.SizeF(130.0F, 23F);
            this.lblHeader5.StylePriority.UseFont = false;
            this.lblHeader5.Text = "Net Rate";
            // 
            // lblDetail5
            // 
            this.lblDetail5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "NetRate")});
            this.lblDetail5.Font = new System.Drawing.Font("Verdana", 8F);
            this.lblDetail5.LocationFloat = new DevExpress.Utils.PointFloat(520.0F, 0F);
            this.lblDetail5.Name = "lblDetail5";
            this.lblDetail5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDetail5.SizeF = new System.Drawing.SizeF(130.0F, 23F);
            this.lblDetail5.StylePriority.UseFont = false;
            // 
            // lblGroup
            // 
            this.lblGroup.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ItemName.ItemName")});
            this.lblGroup.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblGroup.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblGroup.SizeF = new System.Drawing.SizeF(650.0F, 23F);
            this.lblGroup.StylePriority.UseFont = false;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 50F;
            this.TopMargin.Name = "TopMargin";
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblTitle});
            this.ReportHeader.HeightF = 40F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblHeader1,
            this.lblHeader2,
            this.lblHeader3,
            this.lblHeader4,
            this.lblHeader5});
            this.PageHeader.HeightF = 25F;
            this.PageHeader.Name = "PageHeader";
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblGroup});
            this.GroupHeader1.HeightF = 25F;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("ItemName.ItemName", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblDetail1,
            this.lblDetail2,
            this.lblDetail3,
            this.lblDetail4,
            this.lblDetail5});
            this.Detail.HeightF = 25F;
            this.Detail.Name = "Detail";
            // 
            // ConStockVal
            // 
            this.ConStockVal.LocationFloat = new DevExpress.Utils.PointFloat(0F, 10F);
            this.ConStockVal.Name = "ConStockVal";
            this.ConStockVal.ReportSource = new ConsolidatedStockValue();
            this.ConStockVal.SizeF = new System.Drawing.SizeF(650.0F, 23F);
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.ConStockVal});
            this.ReportFooter.HeightF = 40F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 50F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // StockValueGrouping
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.ReportHeader,
            this.PageHeader,
            this.GroupHeader1,
            this.Detail,
            this.ReportFooter,
            this.BottomMargin});
            this.Margins = new System.Drawing.Printing.Margins(100, 100, 50, 50);
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.XRLabel lblTitle;
        private DevExpress.XtraReports.UI.XRLabel lblHeader1;
        private DevExpress.XtraReports.UI.XRLabel lblDetail1;
        private DevExpress.XtraReports.UI.XRLabel lblHeader2;
        private DevExpress.XtraReports.UI.XRLabel lblDetail2;
        private DevExpress.XtraReports.UI.XRLabel lblHeader3;
        private DevExpress.XtraReports.UI.XRLabel lblDetail3;
        private DevExpress.XtraReports.UI.XRLabel lblHeader4;
        private DevExpress.XtraReports.UI.XRLabel lblDetail4;
        private DevExpress.XtraReports.UI.XRLabel lblHeader5;
        private DevExpress.XtraReports.UI.XRLabel lblDetail5;
        public DevExpress.XtraReports.UI.XRSubreport ConStockVal;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.XRLabel lblGroup;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    }
}
