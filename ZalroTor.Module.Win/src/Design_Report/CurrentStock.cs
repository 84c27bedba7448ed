namespace ZalroTor.Module.Design_Report {
    /// <summary>
    /// Answer sheet of the selected exam question papers.
    /// </summary>
    public class CurrentStock : DevExpress.XtraReports.UI.XtraReport {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CurrentStock() {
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
            this.lblTitle.Text = "Answer Key";
            // 
            // lblHeader1
            // 
            this.lblHeader1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblHeader1.LocationFloat = new DevExpress.Utils.PointFloat(0.0F, 0F);
            this.lblHeader1.Name = "lblHeader1";
            this.lblHeader1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeader1.SizeF = new System.Drawing.SizeF(216.67F, 23F);
            this.lblHeader1.StylePriority.UseFont = false;
            this.lblHeader1.Text = "Question Paper";
            // 
            // lblDetail1
            // 
            this.lblDetail1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "QuestionPaperCode")});
            this.lblDetail1.Font = new System.Drawing.Font("Verdana", 8F);
            this.lblDetail1.LocationFloat = new DevExpress.Utils.PointFloat(0.0F, 0F);
            this.lblDetail1.Name = "lblDetail1";
            this.lblDetail1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDetail1.SizeF = new System.Drawing.SizeF(216.67F, 23F);
            this.lblDetail1.StylePriority.UseFont = false;
            // 
            // lblHeader2
            // 
            this.lblHeader2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblHeader2.LocationFloat = new DevExpress.Utils.PointFloat(216.67F, 0F);
            this.lblHeader2.Name = "lblHeader2";
            this.lblHeader2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeader2.SizeF = new System.Drawing.SizeF(216.67F, 23F);
            this.lblHeader2.StylePriority.UseFont = false;
            this.lblHeader2.Text = "Assessment";
            // 
            // lblDetail2
            // 
            this.lblDetail2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Assessments.Description")});
            this.lblDetail2.Font = new System.Drawing.Font("Verdana", 8F);
            this.lblDetail2.LocationFloat = new DevExpress.Utils.PointFloat(216.67F, 0F);
            this.lblDetail2.Name = "lblDetail2";
            this.lblDetail2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDetail2.SizeF = new System.Drawing.SizeF(216.67F, 23F);
            this.lblDetail2.StylePriority.UseFont = false;
            // 
            // lblHeader3
            // 
            this.lblHeader3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblHeader3.LocationFloat = new DevExpress.Utils.PointFloat(433.34F, 0F);
            this.lblHeader3.Name = "lblHeader3";
            this.lblHeader3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeader3.SizeF = new System.Drawing.SizeF(216.67F, 23F);
            this.lblHeader3.StylePriority.UseFont = false;
            this.lblHeader3.Text = "Exam Hours";
            // 
            // lblDetail3
            // 
            this.lblDetail3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ExamHours")});
            this.lblDetail3.Font = new System.Drawing.Font("Verdana", 8F);
            this.lblDetail3.LocationFloat = new DevExpress.Utils.PointFloat(433.34F, 0F);
            this.lblDetail3.Name = "lblDetail3";
            this.lblDetail3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDetail3.SizeF = new System.Drawing.SizeF(216.67F, 23F);
            this.lblDetail3.StylePriority.UseFont = false;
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
            this.lblHeader3});
            this.PageHeader.HeightF = 25F;
            this.PageHeader.Name = "PageHeader";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblDetail1,
            this.lblDetail2,
            this.lblDetail3});
            this.Detail.HeightF = 25F;
            this.Detail.Name = "Detail";
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 50F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // CurrentStock
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.ReportHeader,
            this.PageHeader,
            this.Detail,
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
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    }
}
