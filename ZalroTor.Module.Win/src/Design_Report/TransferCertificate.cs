/*
 * Defines a printable transfer certificate as a DevExpress report whose whole form lies in one
 * detail band, so each data record prints one full certificate. Fixed captions and numbered items
 * 1 to 19 are placed at absolute positions. Value labels are bound to paths of the data record,
 * some through calculated fields that build display strings. The page is Legal with 100 left/right
 * and 33 top/bottom margins, in hundredths of an inch: 850 − 200 leaves the 650-unit width the
 * title labels span. Detail 1280.646 + top 33 + bottom 33.33 + footer 45.83 ≈ 1392.8, which fits
 * the 1400 page height.
 */
namespace ZalroTor.Module.Design_Report {
    /// <summary>
    /// Several labels name script handlers, such as label73_BeforePrint and label79_AfterPrint,
    /// that live in a scripts source loaded from resources, not in compiled C# members.
    /// </summary>
    public class TransferCertificate : DevExpress.XtraReports.UI.XtraReport {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TransferCertificate() {
            // Builds every band, label, line and calculated field and then adds them to the report
            // between BeginInit and EndInit, so all properties are set before the report finishes
            // initializing.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The container is disposed only on explicit disposal and only when one was assigned;
            // a null container is skipped.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Question_Paper));
            this.label35 = new DevExpress.XtraReports.UI.XRLabel();
            this.label2 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.label21 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.label55 = new DevExpress.XtraReports.UI.XRLabel();
            this.label84 = new DevExpress.XtraReports.UI.XRLabel();
            this.label43 = new DevExpress.XtraReports.UI.XRLabel();
            this.line2 = new DevExpress.XtraReports.UI.XRLine();
            this.label5 = new DevExpress.XtraReports.UI.XRLabel();
            this.label47 = new DevExpress.XtraReports.UI.XRLabel();
            this.label17 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.label57 = new DevExpress.XtraReports.UI.XRLabel();
            this.label54 = new DevExpress.XtraReports.UI.XRLabel();
            this.label79 = new DevExpress.XtraReports.UI.XRLabel();
            this.label10 = new DevExpress.XtraReports.UI.XRLabel();
            this.label63 = new DevExpress.XtraReports.UI.XRLabel();
            this.label11 = new DevExpress.XtraReports.UI.XRLabel();
            this.line3 = new DevExpress.XtraReports.UI.XRLine();
            this.label65 = new DevExpress.XtraReports.UI.XRLabel();
            this.line5 = new DevExpress.XtraReports.UI.XRLine();
            this.label74 = new DevExpress.XtraReports.UI.XRLabel();
            this.AdminNo = new DevExpress.XtraReports.UI.CalculatedField();
            this.label86 = new DevExpress.XtraReports.UI.XRLabel();
            this.label70 = new DevExpress.XtraReports.UI.XRLabel();
            this.label25 = new DevExpress.XtraReports.UI.XRLabel();
            this.label19 = new DevExpress.XtraReports.UI.XRLabel();
            this.label82 = new DevExpress.XtraReports.UI.XRLabel();
            this.label39 = new DevExpress.XtraReports.UI.XRLabel();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.label50 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel43 = new DevExpress.XtraReports.UI.XRLabel();
            this.label9 = new DevExpress.XtraReports.UI.XRLabel();
            this.label26 = new DevExpress.XtraReports.UI.XRLabel();
            this.MostBackward = new DevExpress.XtraReports.UI.CalculatedField();
            this.line4 = new DevExpress.XtraReports.UI.XRLine();
            this.label48 = new DevExpress.XtraReports.UI.XRLabel();
            this.label14 = new DevExpress.XtraReports.UI.XRLabel();
            this.label33 = new DevExpress.XtraReports.UI.XRLabel();
            this.label1 = new DevExpress.XtraReports.UI.XRLabel();
            this.label76 = new DevExpress.XtraReports.UI.XRLabel();
            this.label30 = new DevExpress.XtraReports.UI.XRLabel();
            this.line7 = new DevExpress.XtraReports.UI.XRLine();
            this.label51 = new DevExpress.XtraReports.UI.XRLabel();
            this.label71 = new DevExpress.XtraReports.UI.XRLabel();
            this.label40 = new DevExpress.XtraReports.UI.XRLabel();
            this.line1 = new DevExpress.XtraReports.UI.XRLine();
            this.Nationality_Religion = new DevExpress.XtraReports.UI.CalculatedField();
            this.label41 = new DevExpress.XtraReports.UI.XRLabel();
            this.label80 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.label38 = new DevExpress.XtraReports.UI.XRLabel();
            this.label23 = new DevExpress.XtraReports.UI.XRLabel();
            this.label64 = new DevExpress.XtraReports.UI.XRLabel();
            this.label45 = new DevExpress.XtraReports.UI.XRLabel();
            this.Father_Mother = new DevExpress.XtraReports.UI.CalculatedField();
            this.SC_ST = new DevExpress.XtraReports.UI.CalculatedField();
            this.label46 = new DevExpress.XtraReports.UI.XRLabel();
            this.label52 = new DevExpress.XtraReports.UI.XRLabel();
            this.label24 = new DevExpress.XtraReports.UI.XRLabel();
            this.Denotified = new DevExpress.XtraReports.UI.CalculatedField();
            this.label18 = new DevExpress.XtraReports.UI.XRLabel();
            this.label49 = new DevExpress.XtraReports.UI.XRLabel();
            this.Backward = new DevExpress.XtraReports.UI.CalculatedField();
            this.label32 = new DevExpress.XtraReports.UI.XRLabel();
            this.label16 = new DevExpress.XtraReports.UI.XRLabel();
            this.label73 = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.label15 = new DevExpress.XtraReports.UI.XRLabel();
            this.label58 = new DevExpress.XtraReports.UI.XRLabel();
            this.label31 = new DevExpress.XtraReports.UI.XRLabel();
            this.line6 = new DevExpress.XtraReports.UI.XRLine();
            this.label13 = new DevExpress.XtraReports.UI.XRLabel();
            this.label67 = new DevExpress.XtraReports.UI.XRLabel();
            this.label44 = new DevExpress.XtraReports.UI.XRLabel();
            this.label53 = new DevExpress.XtraReports.UI.XRLabel();
            this.label62 = new DevExpress.XtraReports.UI.XRLabel();
            this.label3 = new DevExpress.XtraReports.UI.XRLabel();
            this.label22 = new DevExpress.XtraReports.UI.XRLabel();
            this.label28 = new DevExpress.XtraReports.UI.XRLabel();
            this.label83 = new DevExpress.XtraReports.UI.XRLabel();
            this.label4 = new DevExpress.XtraReports.UI.XRLabel();
            this.label56 = new DevExpress.XtraReports.UI.XRLabel();
            this.label81 = new DevExpress.XtraReports.UI.XRLabel();
            this.label77 = new DevExpress.XtraReports.UI.XRLabel();
            this.label68 = new DevExpress.XtraReports.UI.XRLabel();
            this.label37 = new DevExpress.XtraReports.UI.XRLabel();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.label7 = new DevExpress.XtraReports.UI.XRLabel();
            this.SerialNo = new DevExpress.XtraReports.UI.CalculatedField();
            this.label78 = new DevExpress.XtraReports.UI.XRLabel();
            this.label20 = new DevExpress.XtraReports.UI.XRLabel();
            this.label12 = new DevExpress.XtraReports.UI.XRLabel();
            this.label29 = new DevExpress.XtraReports.UI.XRLabel();
            this.label66 = new DevExpress.XtraReports.UI.XRLabel();
            this.label42 = new DevExpress.XtraReports.UI.XRLabel();
            this.label36 = new DevExpress.XtraReports.UI.XRLabel();
            this.Stud_Name = new DevExpress.XtraReports.UI.CalculatedField();
            this.label61 = new DevExpress.XtraReports.UI.XRLabel();
            this.label27 = new DevExpress.XtraReports.UI.XRLabel();
            this.label69 = new DevExpress.XtraReports.UI.XRLabel();
            this.label34 = new DevExpress.XtraReports.UI.XRLabel();
            this.label75 = new DevExpress.XtraReports.UI.XRLabel();
            this.label72 = new DevExpress.XtraReports.UI.XRLabel();
            this.label8 = new DevExpress.XtraReports.UI.XRLabel();
            this.label6 = new DevExpress.XtraReports.UI.XRLabel();
            this.label60 = new DevExpress.XtraReports.UI.XRLabel();
            this.label59 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // label35
            // 
            this.label35.Font = new System.Drawing.Font("Verdana", 8F);
            this.label35.LocationFloat = new DevExpress.Utils.PointFloat(43.04168F, 1059.115F);
            this.label35.Name = "label35";
            this.label35.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label35.SizeF = new System.Drawing.SizeF(571.3958F, 18.83325F);
            this.label35.StylePriority.UseFont = false;
            this.label35.Text = "1. Erasers and unauthenticated or fradulent alterations in the Certificate will l" +
                "ead to ites cancellation";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Verdana", 9F);
            this.label2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 54.91674F);
            this.label2.Name = "label2";
            this.label2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label2.SizeF = new System.Drawing.SizeF(650.0001F, 23F);
            this.label2.StylePriority.UseFont = false;
            this.label2.StylePriority.UseTextAlignment = false;
            this.label2.Text = "(Recognised by the Govt. of Tamil Nadu Department of School Education)";
            this.label2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // PageFooter
            // 
            this.PageFooter.HeightF = 45.83333F;
            this.PageFooter.Name = "PageFooter";
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Verdana", 8F);
            this.label21.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 649.1979F);
            this.label21.Name = "label21";
            this.label21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label21.SizeF = new System.Drawing.SizeF(297.9166F, 22.99994F);
            this.label21.StylePriority.UseFont = false;
            this.label21.Text = "Whether qualified for promotion to higher standard";
            // 
            // xrLabel3
            // 
            this.xrLabel3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "StudentName")});
            this.xrLabel3.Font = new System.Drawing.Font("Verdana", 8F);
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(338.5415F, 136.2918F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(308.6461F, 23F);
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.Text = "xrLabel3";
            // 
            // label55
            // 
            this.label55.Font = new System.Drawing.Font("Verdana", 8F);
            this.label55.LocationFloat = new DevExpress.Utils.PointFloat(4.78638F, 804.7396F);
            this.label55.Name = "label55";
            this.label55.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label55.SizeF = new System.Drawing.SizeF(22.20834F, 23F);
            this.label55.StylePriority.UseFont = false;
            this.label55.Text = "16.";
            // 
            // label84
            // 
            this.label84.Font = new System.Drawing.Font("Verdana", 8F);
            this.label84.LocationFloat = new DevExpress.Utils.PointFloat(406.7084F, 968.6981F);
            this.label84.Name = "label84";
            this.label84.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label84.SizeF = new System.Drawing.SizeF(100F, 23F);
            this.label84.StylePriority.UseFont = false;
            this.label84.StylePriority.UseTextAlignment = false;
            this.label84.Text = "Tamil";
            this.label84.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // label43
            // 
            this.label43.Font = new System.Drawing.Font("Verdana", 8F);
            this.label43.LocationFloat = new DevExpress.Utils.PointFloat(6.203034F, 200.375F);
            this.label43.Name = "label43";
            this.label43.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label43.SizeF = new System.Drawing.SizeF(22.20834F, 22.99998F);
            this.label43.StylePriority.UseFont = false;
            this.label43.Text = "4.";
            // 
            // line2
            // 
            this.line2.BorderWidth = 2F;
            this.line2.LocationFloat = new DevExpress.Utils.PointFloat(2.083333F, 950.7815F);
            this.line2.Name = "line2";
            this.line2.SizeF = new System.Drawing.SizeF(642.8542F, 7.958374F);
            this.line2.StylePriority.UseBorderWidth = false;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Verdana", 8F);
            this.label5.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 136.2918F);
            this.label5.Name = "label5";
            this.label5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label5.SizeF = new System.Drawing.SizeF(297.9166F, 22.99998F);
            this.label5.StylePriority.UseFont = false;
            this.label5.Text = "Name of the Pupil (in Block Letters)";
            // 
            // label47
            // 
            this.label47.Font = new System.Drawing.Font("Verdana", 8F);
            this.label47.LocationFloat = new DevExpress.Utils.PointFloat(4.786383F, 512.4063F);
            this.label47.Name = "label47";
            this.label47.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label47.SizeF = new System.Drawing.SizeF(22.20834F, 23.00006F);
            this.label47.StylePriority.UseFont = false;
            this.label47.Text = "8.";
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Verdana", 8F);
            this.label17.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 467.4375F);
            this.label17.Multiline = true;
            this.label17.Name = "label17";
            this.label17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label17.SizeF = new System.Drawing.SizeF(297.9166F, 36.54175F);
            this.label17.StylePriority.UseFont = false;
            this.label17.Text = "Date of Birth (as entered in the Admission\r\nRegister in figures and words";
            // 
            // xrLabel1
            // 
            this.xrLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SchoolId.FullName")});
            this.xrLabel1.Font = new System.Drawing.Font("Verdana", 8F);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(338.5415F, 103.9167F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(306.3959F, 23F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.Text = "xrLabel1";
            // 
            // label57
            // 
            this.label57.Font = new System.Drawing.Font("Verdana", 8F);
            this.label57.LocationFloat = new DevExpress.Utils.PointFloat(4.78638F, 883.1566F);
            this.label57.Name = "label57";
            this.label57.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label57.SizeF = new System.Drawing.SizeF(22.20834F, 23F);
            this.label57.StylePriority.UseFont = false;
            this.label57.Text = "18.";
            // 
            // label54
            // 
            this.label54.Font = new System.Drawing.Font("Verdana", 8F);
            this.label54.LocationFloat = new DevExpress.Utils.PointFloat(4.78638F, 756.7396F);
            this.label54.Name = "label54";
            this.label54.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label54.SizeF = new System.Drawing.SizeF(22.20834F, 23F);
            this.label54.StylePriority.UseFont = false;
            this.label54.Text = "14.";
            // 
            // label79
            // 
            this.label79.Font = new System.Drawing.Font("Verdana", 8F);
            this.label79.LocationFloat = new DevExpress.Utils.PointFloat(338.5415F, 490.4375F);
            this.label79.Name = "label79";
            this.label79.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label79.Scripts.OnAfterPrint = "label79_AfterPrint";
            this.label79.SizeF = new System.Drawing.SizeF(308.8125F, 15.18759F);
            this.label79.StylePriority.UseFont = false;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Verdana", 8F);
            this.label10.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 277.3333F);
            this.label10.Multiline = true;
            this.label10.Name = "label10";
            this.label10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label10.SizeF = new System.Drawing.SizeF(297.9166F, 22.99994F);
            this.label10.StylePriority.UseFont = false;
            this.label10.Text = "a) Adi Dravider (SC or ST)\r\n";
            // 
            // label63
            // 
            this.label63.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Denotified")});
            this.label63.Font = new System.Drawing.Font("Verdana", 8F);
            this.label63.LocationFloat = new DevExpress.Utils.PointFloat(338.5415F, 369.3334F);
            this.label63.Name = "label63";
            this.label63.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label63.SizeF = new System.Drawing.SizeF(306.3959F, 23F);
            this.label63.StylePriority.UseFont = false;
            this.label63.Text = "label63";
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Verdana", 8F);
            this.label11.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 300.3334F);
            this.label11.Name = "label11";
            this.label11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label11.SizeF = new System.Drawing.SizeF(297.9166F, 22.99997F);
            this.label11.StylePriority.UseFont = false;
            this.label11.Text = "b) Backward Class";
            // 
            // line3
            // 
            this.line3.BorderWidth = 2F;
            this.line3.LocationFloat = new DevExpress.Utils.PointFloat(2.083333F, 1000.698F);
            this.line3.Name = "line3";
            this.line3.SizeF = new System.Drawing.SizeF(645.2708F, 7.958374F);
            this.line3.StylePriority.UseBorderWidth = false;
            // 
            // label65
            // 
            this.label65.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SchoolId.FullName")});
            this.label65.Font = new System.Drawing.Font("Verdana", 8F);
            this.label65.LocationFloat = new DevExpress.Utils.PointFloat(2.083333F, 958.7399F);
            this.label65.Name = "label65";
            this.label65.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label65.SizeF = new System.Drawing.SizeF(151.0833F, 35.95819F);
            this.label65.StylePriority.UseFont = false;
            this.label65.StylePriority.UseTextAlignment = false;
            this.label65.Text = "label65";
            this.label65.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // line5
            // 
            this.line5.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.line5.LocationFloat = new DevExpress.Utils.PointFloat(293.4167F, 913.2816F);
            this.line5.Name = "line5";
            this.line5.SizeF = new System.Drawing.SizeF(8.333313F, 95.37488F);
            // 
            // label74
            // 
            this.label74.Font = new System.Drawing.Font("Verdana", 8F);
            this.label74.LocationFloat = new DevExpress.Utils.PointFloat(338.5415F, 686.9478F);
            this.label74.Name = "label74";
            this.label74.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label74.SizeF = new System.Drawing.SizeF(61.04169F, 23F);
            this.label74.StylePriority.UseFont = false;
            this.label74.StylePriority.UseTextAlignment = false;
            this.label74.Text = "Yes / No";
            this.label74.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // AdminNo
            // 
            this.AdminNo.Expression = "Concat(\'Adminission No : \', [StudentName.StudentName.AdmissionNo],\' / \' , [Studen" +
                "tName.StudentName.AcademicYearJoined.AcademicYear])";
            this.AdminNo.Name = "AdminNo";
            // 
            // label86
            // 
            this.label86.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AdminNo")});
            this.label86.Font = new System.Drawing.Font("Verdana", 9F);
            this.label86.LocationFloat = new DevExpress.Utils.PointFloat(338.5415F, 0F);
            this.label86.Name = "label86";
            this.label86.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label86.SizeF = new System.Drawing.SizeF(311.4585F, 23F);
            this.label86.StylePriority.UseFont = false;
            this.label86.StylePriority.UseTextAlignment = false;
            this.label86.Text = "label86";
            this.label86.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // label70
            // 
            this.label70.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "StudentName.StudentName.ClassJoined.ClassName")});
            this.label70.Font = new System.Drawing.Font("Verdana", 8F);
            this.label70.LocationFloat = new DevExpress.Utils.PointFloat(301.75F, 958.74F);
            this.label70.Name = "label70";
            this.label70.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label70.SizeF = new System.Drawing.SizeF(88.62488F, 16.75F);
            this.label70.StylePriority.UseFont = false;
            this.label70.StylePriority.UseTextAlignment = false;
            this.label70.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("Verdana", 8F);
            this.label25.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 779.7396F);
            this.label25.Name = "label25";
            this.label25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label25.SizeF = new System.Drawing.SizeF(297.9166F, 23F);
            this.label25.StylePriority.UseFont = false;
            this.label25.Text = "The pupil\'s Conduct and Character";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Verdana", 8F);
            this.label19.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 563.4061F);
            this.label19.Multiline = true;
            this.label19.Name = "label19";
            this.label19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label19.SizeF = new System.Drawing.SizeF(297.9166F, 37.58331F);
            this.label19.StylePriority.UseFont = false;
            this.label19.Text = "Date of adminssion and Standard in which admitted (the year to enterd in words)";
            // 
            // label82
            // 
            this.label82.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ClassName.ClassNameInWords")});
            this.label82.Font = new System.Drawing.Font("Verdana", 8F);
            this.label82.LocationFloat = new DevExpress.Utils.PointFloat(338.5415F, 611.9893F);
            this.label82.Name = "label82";
            this.label82.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label82.SizeF = new System.Drawing.SizeF(306.3959F, 23F);
            this.label82.StylePriority.UseFont = false;
            this.label82.Text = "label82";
            // 
            // label39
            // 
            this.label39.Font = new System.Drawing.Font("Verdana", 9F);
            this.label39.LocationFloat = new DevExpress.Utils.PointFloat(375.1249F, 1229.615F);
            this.label39.Name = "label39";
            this.label39.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label39.SizeF = new System.Drawing.SizeF(264.875F, 23F);
            this.label39.StylePriority.UseFont = false;
            this.label39.StylePriority.UseTextAlignment = false;
            this.label39.Text = "Signature of the Parent / Guardian";
            this.label39.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 33.33333F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // label50
            // 
            this.label50.Font = new System.Drawing.Font("Verdana", 8F);
            this.label50.LocationFloat = new DevExpress.Utils.PointFloat(4.78638F, 649.1979F);
            this.label50.Name = "label50";
            this.label50.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label50.SizeF = new System.Drawing.SizeF(22.20834F, 23F);
            this.label50.StylePriority.UseFont = false;
            this.label50.Text = "11.";
            // 
            // xrLabel43
            // 
            this.xrLabel43.Font = new System.Drawing.Font("Times New Roman", 21F, System.Drawing.FontStyle.Bold);
            this.xrLabel43.ForeColor = System.Drawing.Color.Black;
            this.xrLabel43.LocationFloat = new DevExpress.Utils.PointFloat(0F, 19.9167F);
            this.xrLabel43.Name = "xrLabel43";
            this.xrLabel43.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel43.SizeF = new System.Drawing.SizeF(650.0001F, 35F);
            this.xrLabel43.StylePriority.UseFont = false;
            this.xrLabel43.StylePriority.UseForeColor = false;
            this.xrLabel43.StylePriority.UseTextAlignment = false;
            this.xrLabel43.Text = "Transfer Certificate";
            this.xrLabel43.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Verdana", 8F);
            this.label9.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 254.3333F);
            this.label9.Name = "label9";
            this.label9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label9.SizeF = new System.Drawing.SizeF(297.9166F, 22.99997F);
            this.label9.StylePriority.UseFont = false;
            this.label9.Text = "(Whether he/she belongs to)";
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("Verdana", 8F);
            this.label26.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 804.7396F);
            this.label26.Multiline = true;
            this.label26.Name = "label26";
            this.label26.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label26.SizeF = new System.Drawing.SizeF(297.9166F, 50.16669F);
            this.label26.StylePriority.UseFont = false;
            this.label26.Text = "Date on which application for Transfer Certificate was made on behalf of the Pupi" +
                "l by the Parent or Gurdian ";
            // 
            // MostBackward
            // 
            this.MostBackward.Expression = "iif([StudentName.StudentName.ApplicationNo.Community.ShortName] == \'MBC\',\'Yes\'+ " +
                "\'  (\'+\r\n [StudentName.StudentName.ApplicationNo.Caste.Description]+\')\',\'\')";
            this.MostBackward.Name = "MostBackward";
            // 
            // line4
            // 
            this.line4.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.line4.LocationFloat = new DevExpress.Utils.PointFloat(153.1666F, 913.2816F);
            this.line4.Name = "line4";
            this.line4.SizeF = new System.Drawing.SizeF(8.333313F, 95.37488F);
            // 
            // label48
            // 
            this.label48.Font = new System.Drawing.Font("Verdana", 8F);
            this.label48.LocationFloat = new DevExpress.Utils.PointFloat(4.786348F, 563.4063F);
            this.label48.Name = "label48";
            this.label48.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label48.SizeF = new System.Drawing.SizeF(22.20834F, 23F);
            this.label48.StylePriority.UseFont = false;
            this.label48.Text = "9.";
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Verdana", 8F);
            this.label14.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 369.3334F);
            this.label14.Name = "label14";
            this.label14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label14.SizeF = new System.Drawing.SizeF(297.9166F, 23F);
            this.label14.StylePriority.UseFont = false;
            this.label14.Text = "e) or Denotified Tribes";
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("Verdana", 8F);
            this.label33.LocationFloat = new DevExpress.Utils.PointFloat(547.3333F, 918.7816F);
            this.label33.Multiline = true;
            this.label33.Name = "label33";
            this.label33.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label33.SizeF = new System.Drawing.SizeF(83.33337F, 27.5F);
            this.label33.StylePriority.UseFont = false;
            this.label33.Text = "Medium of \r\nInstruction";
            // 
            // label1
            // 
            this.label1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Nationality_Religion")});
            this.label1.Font = new System.Drawing.Font("Verdana", 8F);
            this.label1.LocationFloat = new DevExpress.Utils.PointFloat(338.5415F, 200.375F);
            this.label1.Name = "label1";
            this.label1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label1.SizeF = new System.Drawing.SizeF(306.3959F, 23F);
            this.label1.StylePriority.UseFont = false;
            this.label1.Text = "label1";
            // 
            // label76
            // 
            this.label76.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "StudentName.StudentName.ApplicationNo.Gender.Description")});
            this.label76.Font = new System.Drawing.Font("Verdana", 8F);
            this.label76.LocationFloat = new DevExpress.Utils.PointFloat(338.5415F, 432.8333F);
            this.label76.Name = "label76";
            this.label76.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label76.SizeF = new System.Drawing.SizeF(311.4585F, 23F);
            this.label76.StylePriority.UseFont = false;
            this.label76.Text = "label76";
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("Verdana", 8F);
            this.label30.LocationFloat = new DevExpress.Utils.PointFloat(170.875F, 923.2816F);
            this.label30.Name = "label30";
            this.label30.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label30.SizeF = new System.Drawing.SizeF(119.4167F, 23F);
            this.label30.StylePriority.UseFont = false;
            this.label30.Text = "Academic Year (s)";
            // 
            // line7
            // 
            this.line7.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.line7.LocationFloat = new DevExpress.Utils.PointFloat(524.5209F, 913.2816F);
            this.line7.Name = "line7";
            this.line7.SizeF = new System.Drawing.SizeF(8.333313F, 95.37488F);
            // 
            // label51
            // 
            this.label51.Font = new System.Drawing.Font("Verdana", 8F);
            this.label51.LocationFloat = new DevExpress.Utils.PointFloat(4.78638F, 672.1978F);
            this.label51.Name = "label51";
            this.label51.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label51.SizeF = new System.Drawing.SizeF(22.20834F, 23.00006F);
            this.label51.StylePriority.UseFont = false;
            this.label51.Text = "12.";
            // 
            // label71
            // 
            this.label71.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ClassName.ClassName")});
            this.label71.Font = new System.Drawing.Font("Verdana", 8F);
            this.label71.LocationFloat = new DevExpress.Utils.PointFloat(301.75F, 983.9481F);
            this.label71.Name = "label71";
            this.label71.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label71.SizeF = new System.Drawing.SizeF(88.62488F, 19.20807F);
            this.label71.StylePriority.UseFont = false;
            this.label71.StylePriority.UseTextAlignment = false;
            this.label71.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // label40
            // 
            this.label40.Font = new System.Drawing.Font("Verdana", 8F);
            this.label40.LocationFloat = new DevExpress.Utils.PointFloat(6.203034F, 103.9167F);
            this.label40.Name = "label40";
            this.label40.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label40.SizeF = new System.Drawing.SizeF(22.20834F, 22.99998F);
            this.label40.StylePriority.UseFont = false;
            this.label40.Text = "1.";
            // 
            // line1
            // 
            this.line1.BorderWidth = 2F;
            this.line1.LocationFloat = new DevExpress.Utils.PointFloat(2.083333F, 909.2816F);
            this.line1.Name = "line1";
            this.line1.SizeF = new System.Drawing.SizeF(642.8541F, 7.958374F);
            this.line1.StylePriority.UseBorderWidth = false;
            // 
            // Nationality_Religion
            // 
            this.Nationality_Religion.Expression = "Concat([StudentName.StudentName.ApplicationNo.Nationality.Description],\',\',[Stude" +
                "ntName.StudentName.ApplicationNo.Religion.Description])";
            this.Nationality_Religion.Name = "Nationality_Religion";
            // 
            // label41
            // 
            this.label41.Font = new System.Drawing.Font("Verdana", 8F);
            this.label41.LocationFloat = new DevExpress.Utils.PointFloat(6.203034F, 136.2918F);
            this.label41.Name = "label41";
            this.label41.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label41.SizeF = new System.Drawing.SizeF(22.20834F, 22.99998F);
            this.label41.StylePriority.UseFont = false;
            this.label41.Text = "2.";
            // 
            // label80
            // 
            this.label80.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "StudentName.StudentName.AcademicYearJoined.AcademicYear")});
            this.label80.LocationFloat = new DevExpress.Utils.PointFloat(161.4999F, 958.7399F);
            this.label80.Name = "label80";
            this.label80.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label80.SizeF = new System.Drawing.SizeF(128.7918F, 16.24976F);
            this.label80.StylePriority.UseTextAlignment = false;
            this.label80.Text = "label80";
            this.label80.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel2
            // 
            this.xrLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Father_Mother")});
            this.xrLabel2.Font = new System.Drawing.Font("Verdana", 8F);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(338.5415F, 167.8335F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(306.396F, 22.99998F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.Text = "xrLabel2";
            // 
            // label38
            // 
            this.label38.Font = new System.Drawing.Font("Verdana", 8F);
            this.label38.LocationFloat = new DevExpress.Utils.PointFloat(2.083333F, 1165.448F);
            this.label38.Name = "label38";
            this.label38.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label38.SizeF = new System.Drawing.SizeF(647.9166F, 27.70862F);
            this.label38.StylePriority.UseFont = false;
            this.label38.Text = "I hereby declare that the particulars recorded against item  2 to 7 are correct a" +
                "nd that no charge will be demanded by me in future.";
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("Verdana", 8F);
            this.label23.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 708.7396F);
            this.label23.Multiline = true;
            this.label23.Name = "label23";
            this.label23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label23.SizeF = new System.Drawing.SizeF(297.9166F, 48F);
            this.label23.StylePriority.UseFont = false;
            this.label23.Text = "Whether the Pupil has undergone Medical Inspection,if any during the last academi" +
                "c year. (First or repeat to be specified)";
            // 
            // label64
            // 
            this.label64.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Curr_Date", "{0:dd-MMM-yyyy}")});
            this.label64.Font = new System.Drawing.Font("Verdana", 8F);
            this.label64.LocationFloat = new DevExpress.Utils.PointFloat(338.5415F, 860.1566F);
            this.label64.Name = "label64";
            this.label64.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label64.SizeF = new System.Drawing.SizeF(301.4584F, 23F);
            this.label64.StylePriority.UseFont = false;
            this.label64.Text = "label64";
            this.label64.Visible = false;
            // 
            // label45
            // 
            this.label45.Font = new System.Drawing.Font("Verdana", 8F);
            this.label45.LocationFloat = new DevExpress.Utils.PointFloat(6.203034F, 440.6667F);
            this.label45.Name = "label45";
            this.label45.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label45.SizeF = new System.Drawing.SizeF(22.20834F, 22.99997F);
            this.label45.StylePriority.UseFont = false;
            this.label45.Text = "6.";
            // 
            // Father_Mother
            // 
            this.Father_Mother.Expression = "Concat([StudentName.StudentName.FatherName], \' \' ,[StudentName.StudentName.Mother" +
                "Name])";
            this.Father_Mother.Name = "Father_Mother";
            // 
            // SC_ST
            // 
            this.SC_ST.Expression = "iif([StudentName.StudentName.ApplicationNo.Community.ShortName]  == \'ST\'\r\n,\'Yes\'+ " +
                "\'  (\'+[StudentName.StudentName.ApplicationNo.Caste.Description]+\')\',\'\')";
            this.SC_ST.Name = "SC_ST";
            // 
            // label46
            // 
            this.label46.Font = new System.Drawing.Font("Verdana", 8F);
            this.label46.LocationFloat = new DevExpress.Utils.PointFloat(4.786383F, 467.4375F);
            this.label46.Name = "label46";
            this.label46.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label46.SizeF = new System.Drawing.SizeF(22.20834F, 23F);
            this.label46.StylePriority.UseFont = false;
            this.label46.Text = "7.";
            // 
            // label52
            // 
            this.label52.Font = new System.Drawing.Font("Verdana", 8F);
            this.label52.LocationFloat = new DevExpress.Utils.PointFloat(4.78638F, 708.7396F);
            this.label52.Name = "label52";
            this.label52.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label52.SizeF = new System.Drawing.SizeF(22.20834F, 23.00006F);
            this.label52.StylePriority.UseFont = false;
            this.label52.Text = "13.";
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Verdana", 8F);
            this.label24.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 756.7396F);
            this.label24.Name = "label24";
            this.label24.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label24.SizeF = new System.Drawing.SizeF(297.9166F, 23F);
            this.label24.StylePriority.UseFont = false;
            this.label24.Text = "Date on which the pupil actually left the School";
            // 
            // Denotified
            // 
            this.Denotified.Expression = "iif([StudentName.StudentName.ApplicationNo.Community.Description] == \'DS\',\'Yes\'+\' \'" +
                "+[StudentName.StudentName.ApplicationNo.Caste.Description],\'\')";
            this.Denotified.Name = "Denotified";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Verdana", 8F);
            this.label18.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 512.4063F);
            this.label18.Name = "label18";
            this.label18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label18.SizeF = new System.Drawing.SizeF(297.9166F, 23F);
            this.label18.StylePriority.UseFont = false;
            this.label18.Text = "Personal Mark Identification";
            // 
            // label49
            // 
            this.label49.Font = new System.Drawing.Font("Verdana", 8F);
            this.label49.LocationFloat = new DevExpress.Utils.PointFloat(4.786348F, 611.9893F);
            this.label49.Name = "label49";
            this.label49.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label49.SizeF = new System.Drawing.SizeF(22.20834F, 23F);
            this.label49.StylePriority.UseFont = false;
            this.label49.Text = "10.";
            // 
            // Backward
            // 
            this.Backward.Expression = "iif([StudentName.StudentName.ApplicationNo.Community.ShortName] == \'BC\',\'Yes\'+\'  " +
                "(\'+[StudentName.StudentName.ApplicationNo.Caste.Description]+\')\',\'\')";
            this.Backward.Name = "Backward";
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("Verdana", 8F);
            this.label32.LocationFloat = new DevExpress.Utils.PointFloat(406.7084F, 923.2816F);
            this.label32.Name = "label32";
            this.label32.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label32.SizeF = new System.Drawing.SizeF(100F, 23F);
            this.label32.StylePriority.UseFont = false;
            this.label32.Text = "First Language";
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Verdana", 8F);
            this.label16.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 440.6667F);
            this.label16.Name = "label16";
            this.label16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label16.SizeF = new System.Drawing.SizeF(297.9166F, 23F);
            this.label16.StylePriority.UseFont = false;
            this.label16.Text = "Sex";
            // 
            // label73
            // 
            this.label73.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "StudentName.StudentName.ApplicationNo.Birthday", "{0:dd-MMM-yyyy}")});
            this.label73.Font = new System.Drawing.Font("Verdana", 8F);
            this.label73.LocationFloat = new DevExpress.Utils.PointFloat(338.5415F, 467.4375F);
            this.label73.Name = "label73";
            this.label73.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label73.Scripts.OnBeforePrint = "label73_BeforePrint";
            this.label73.Scripts.OnTextChanged = "label73_TextChanged";
            this.label73.SizeF = new System.Drawing.SizeF(306.3959F, 23F);
            this.label73.StylePriority.UseFont = false;
            this.label73.Text = "label73";
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 33.00001F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Verdana", 8F);
            this.label15.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 397.3334F);
            this.label15.Multiline = true;
            this.label15.Name = "label15";
            this.label15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label15.SizeF = new System.Drawing.SizeF(618.7761F, 35.49997F);
            this.label15.StylePriority.UseFont = false;
            this.label15.Text = "(If the Pupil belongs to any Five Categories mentioned above, write \"Yes\" agains" +
                "t the relevant item and also Indicate the Particular Community to which he/she" +
                " belongs.)";
            // 
            // label58
            // 
            this.label58.Font = new System.Drawing.Font("Verdana", 8F);
            this.label58.LocationFloat = new DevExpress.Utils.PointFloat(5.348905F, 1015.656F);
            this.label58.Name = "label58";
            this.label58.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label58.SizeF = new System.Drawing.SizeF(22.20834F, 17.79167F);
            this.label58.StylePriority.UseFont = false;
            this.label58.Text = "19.";
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("Verdana", 8F);
            this.label31.LocationFloat = new DevExpress.Utils.PointFloat(307.75F, 918.7816F);
            this.label31.Multiline = true;
            this.label31.Name = "label31";
            this.label31.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label31.SizeF = new System.Drawing.SizeF(78.125F, 27.5F);
            this.label31.StylePriority.UseFont = false;
            this.label31.Text = "Standard (s)\r\nStudied";
            // 
            // line6
            // 
            this.line6.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.line6.LocationFloat = new DevExpress.Utils.PointFloat(390.3749F, 913.2816F);
            this.line6.Name = "line6";
            this.line6.SizeF = new System.Drawing.SizeF(8.333313F, 95.37488F);
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Verdana", 8F);
            this.label13.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 346.3333F);
            this.label13.Name = "label13";
            this.label13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label13.SizeF = new System.Drawing.SizeF(297.9166F, 23F);
            this.label13.StylePriority.UseFont = false;
            this.label13.Text = "d) Convert to Christianity from (SC or ST)";
            // 
            // label67
            // 
            this.label67.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "StudentName.StudentName.ApplicationNo.MotherTongue.Description")});
            this.label67.Font = new System.Drawing.Font("Verdana", 8F);
            this.label67.LocationFloat = new DevExpress.Utils.PointFloat(407.0415F, 1023.157F);
            this.label67.Name = "label67";
            this.label67.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label67.SizeF = new System.Drawing.SizeF(125.8127F, 35.95807F);
            this.label67.StylePriority.UseFont = false;
            this.label67.StylePriority.UseTextAlignment = false;
            this.label67.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.label67.Visible = false;
            // 
            // label44
            // 
            this.label44.Font = new System.Drawing.Font("Verdana", 8F);
            this.label44.LocationFloat = new DevExpress.Utils.PointFloat(6.203034F, 230.8751F);
            this.label44.Name = "label44";
            this.label44.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label44.SizeF = new System.Drawing.SizeF(22.20834F, 22.99994F);
            this.label44.StylePriority.UseFont = false;
            this.label44.Text = "5.";
            // 
            // label53
            // 
            this.label53.Font = new System.Drawing.Font("Verdana", 8F);
            this.label53.LocationFloat = new DevExpress.Utils.PointFloat(4.78638F, 779.7396F);
            this.label53.Name = "label53";
            this.label53.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label53.SizeF = new System.Drawing.SizeF(22.20834F, 23F);
            this.label53.StylePriority.UseFont = false;
            this.label53.Text = "15.";
            // 
            // label62
            // 
            this.label62.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "MostBackward")});
            this.label62.Font = new System.Drawing.Font("Verdana", 8F);
            this.label62.LocationFloat = new DevExpress.Utils.PointFloat(338.5415F, 323.3334F);
            this.label62.Name = "label62";
            this.label62.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label62.SizeF = new System.Drawing.SizeF(306.3959F, 23F);
            this.label62.StylePriority.UseFont = false;
            this.label62.Text = "label62";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Verdana", 9F);
            this.label3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 77.91676F);
            this.label3.Name = "label3";
            this.label3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label3.SizeF = new System.Drawing.SizeF(650.0001F, 23F);
            this.label3.StylePriority.UseFont = false;
            this.label3.StylePriority.UseTextAlignment = false;
            this.label3.Text = "K. DIS.No.:6210/A4/2009 DT 11.2009";
            this.label3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Verdana", 8F);
            this.label22.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 672.1978F);
            this.label22.Multiline = true;
            this.label22.Name = "label22";
            this.label22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label22.SizeF = new System.Drawing.SizeF(297.9166F, 36.54169F);
            this.label22.StylePriority.UseFont = false;
            this.label22.Text = "Whether the Pupil was in receipt of any Scholarship\r\n(Nature of Scholarship to be" +
                " specified)";
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("Verdana", 8F);
            this.label28.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 883.1566F);
            this.label28.Name = "label28";
            this.label28.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label28.SizeF = new System.Drawing.SizeF(135.4167F, 22.99998F);
            this.label28.StylePriority.UseFont = false;
            this.label28.Text = "Course of Study";
            // 
            // label83
            // 
            this.label83.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "LastAttendDate", "{0:dd-MMM-yyyy}")});
            this.label83.Font = new System.Drawing.Font("Verdana", 8F);
            this.label83.LocationFloat = new DevExpress.Utils.PointFloat(338.5415F, 756.7397F);
            this.label83.Name = "label83";
            this.label83.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label83.SizeF = new System.Drawing.SizeF(292.1252F, 23F);
            this.label83.StylePriority.UseFont = false;
            this.label83.Text = "label83";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Verdana", 8F);
            this.label4.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 103.9167F);
            this.label4.Name = "label4";
            this.label4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label4.SizeF = new System.Drawing.SizeF(297.9166F, 22.99998F);
            this.label4.StylePriority.UseFont = false;
            this.label4.Text = "Name of the School";
            // 
            // label56
            // 
            this.label56.Font = new System.Drawing.Font("Verdana", 8F);
            this.label56.LocationFloat = new DevExpress.Utils.PointFloat(5.348889F, 860.1566F);
            this.label56.Name = "label56";
            this.label56.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label56.SizeF = new System.Drawing.SizeF(22.20834F, 23F);
            this.label56.StylePriority.UseFont = false;
            this.label56.Text = "17.";
            // 
            // label81
            // 
            this.label81.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SerialNo")});
            this.label81.Font = new System.Drawing.Font("Verdana", 8F);
            this.label81.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.label81.Name = "label81";
            this.label81.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label81.SizeF = new System.Drawing.SizeF(338.5415F, 23F);
            this.label81.StylePriority.UseFont = false;
            this.label81.Text = "label81";
            // 
            // label77
            // 
            this.label77.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "StudentName.StudentName.AdmnDate", "{0:dd-MMM-yyyy}")});
            this.label77.Font = new System.Drawing.Font("Verdana", 8F);
            this.label77.LocationFloat = new DevExpress.Utils.PointFloat(338.5415F, 563.4063F);
            this.label77.Name = "label77";
            this.label77.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label77.Scripts.OnBeforePrint = "label77_BeforePrint";
            this.label77.SizeF = new System.Drawing.SizeF(306.3959F, 23F);
            this.label77.StylePriority.UseFont = false;
            this.label77.Text = "label77";
            // 
            // label68
            // 
            this.label68.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "StudentName.StudentName.Medium.Description")});
            this.label68.Font = new System.Drawing.Font("Verdana", 8F);
            this.label68.LocationFloat = new DevExpress.Utils.PointFloat(539.9999F, 958.74F);
            this.label68.Multiline = true;
            this.label68.Name = "label68";
            this.label68.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label68.SizeF = new System.Drawing.SizeF(100F, 35.95819F);
            this.label68.StylePriority.UseFont = false;
            this.label68.StylePriority.UseTextAlignment = false;
            this.label68.Text = "label68";
            this.label68.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // label37
            // 
            this.label37.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.label37.LocationFloat = new DevExpress.Utils.PointFloat(53.79162F, 1132.031F);
            this.label37.Name = "label37";
            this.label37.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label37.SizeF = new System.Drawing.SizeF(546.6667F, 23F);
            this.label37.StylePriority.UseFont = false;
            this.label37.StylePriority.UseTextAlignment = false;
            this.label37.Text = "DECLARATION BY THE PARENT OR  GUARDIAN";
            this.label37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.label84,
            this.label83,
            this.label82,
            this.label81,
            this.label80,
            this.label79,
            this.label78,
            this.label68,
            this.label77,
            this.label76,
            this.label73,
            this.label72,
            this.label69,
            this.label71,
            this.label70,
            this.label67,
            this.label66,
            this.label65,
            this.label64,
            this.label63,
            this.label62,
            this.label61,
            this.label60,
            this.label1,
            this.xrLabel3,
            this.xrLabel2,
            this.xrLabel1,
            this.line1,
            this.label39,
            this.label38,
            this.label37,
            this.label36,
            this.label35,
            this.label34,
            this.line7,
            this.line6,
            this.line5,
            this.line4,
            this.label33,
            this.label32,
            this.label31,
            this.label30,
            this.label29,
            this.line2,
            this.line3,
            this.label58,
            this.label59,
            this.label49,
            this.label55,
            this.label54,
            this.label53,
            this.label52,
            this.label51,
            this.label50,
            this.label57,
            this.label27,
            this.label26,
            this.label25,
            this.label24,
            this.label23,
            this.label22,
            this.label21,
            this.label75,
            this.label74,
            this.label19,
            this.label20,
            this.label48,
            this.label56,
            this.label28,
            this.label17,
            this.label3,
            this.label45,
            this.label12,
            this.label5,
            this.label6,
            this.label7,
            this.label8,
            this.label9,
            this.label10,
            this.label11,
            this.label13,
            this.label44,
            this.label14,
            this.label15,
            this.label16,
            this.label40,
            this.label41,
            this.label42,
            this.label43,
            this.label4,
            this.label18,
            this.label46,
            this.label47,
            this.label2,
            this.xrLabel43,
            this.label86});
            this.Detail.HeightF = 1280.646F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Verdana", 8F);
            this.label7.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 200.375F);
            this.label7.Name = "label7";
            this.label7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label7.SizeF = new System.Drawing.SizeF(297.9166F, 22.99998F);
            this.label7.StylePriority.UseFont = false;
            this.label7.Text = "Nationality,  and Religion";
            // 
            // SerialNo
            // 
            this.SerialNo.Expression = "Concat(\'Serial No :  \',[SNo],\' / \' ,[AcademicYearId.AcademicYear])";
            this.SerialNo.Name = "SerialNo";
            // 
            // label78
            // 
            this.label78.Font = new System.Drawing.Font("Verdana", 8F);
            this.label78.LocationFloat = new DevExpress.Utils.PointFloat(338.5415F, 586.4063F);
            this.label78.Name = "label78";
            this.label78.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label78.Scripts.OnAfterPrint = "label78_AfterPrint";
            this.label78.SizeF = new System.Drawing.SizeF(306.3959F, 18F);
            this.label78.StylePriority.UseFont = false;
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Verdana", 8F);
            this.label20.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 611.9893F);
            this.label20.Multiline = true;
            this.label20.Name = "label20";
            this.label20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label20.SizeF = new System.Drawing.SizeF(297.9166F, 36.54169F);
            this.label20.StylePriority.UseFont = false;
            this.label20.Text = "Standard in which the Pupil was studying at the time of leaving (in words)";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Verdana", 8F);
            this.label12.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 323.3334F);
            this.label12.Name = "label12";
            this.label12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label12.SizeF = new System.Drawing.SizeF(297.9166F, 22.99997F);
            this.label12.StylePriority.UseFont = false;
            this.label12.Text = "c) Most Backward Class";
            // 
            // label29
            // 
            this.label29.Font = new System.Drawing.Font("Verdana", 8F);
            this.label29.LocationFloat = new DevExpress.Utils.PointFloat(2.083333F, 923.2816F);
            this.label29.Name = "label29";
            this.label29.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label29.SizeF = new System.Drawing.SizeF(135.4167F, 22.99998F);
            this.label29.StylePriority.UseFont = false;
            this.label29.Text = "Name of the School";
            // 
            // label66
            // 
            this.label66.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AcademicYearId.AcademicYear")});
            this.label66.Font = new System.Drawing.Font("Verdana", 8F);
            this.label66.LocationFloat = new DevExpress.Utils.PointFloat(161.4999F, 983.9481F);
            this.label66.Name = "label66";
            this.label66.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label66.SizeF = new System.Drawing.SizeF(128.7918F, 16.75006F);
            this.label66.StylePriority.UseFont = false;
            this.label66.StylePriority.UseTextAlignment = false;
            this.label66.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // label42
            // 
            this.label42.Font = new System.Drawing.Font("Verdana", 8F);
            this.label42.LocationFloat = new DevExpress.Utils.PointFloat(6.203034F, 167.8335F);
            this.label42.Name = "label42";
            this.label42.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label42.SizeF = new System.Drawing.SizeF(22.20834F, 23F);
            this.label42.StylePriority.UseFont = false;
            this.label42.Text = "3.";
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("Verdana", 8F);
            this.label36.LocationFloat = new DevExpress.Utils.PointFloat(42.14582F, 1077.948F);
            this.label36.Name = "label36";
            this.label36.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label36.SizeF = new System.Drawing.SizeF(605.2083F, 27.16675F);
            this.label36.StylePriority.UseFont = false;
            this.label36.Text = "2. Should be signed in ink by the Head of the institution who will be held respon" +
                "silble for the correctness of the entries";
            // 
            // Stud_Name
            // 
            this.Stud_Name.Name = "Stud_Name";
            // 
            // label61
            // 
            this.label61.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Backward")});
            this.label61.Font = new System.Drawing.Font("Verdana", 8F);
            this.label61.LocationFloat = new DevExpress.Utils.PointFloat(338.5415F, 300.3334F);
            this.label61.Name = "label61";
            this.label61.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label61.SizeF = new System.Drawing.SizeF(306.3959F, 23F);
            this.label61.StylePriority.UseFont = false;
            this.label61.Text = "label61";
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("Verdana", 8F);
            this.label27.LocationFloat = new DevExpress.Utils.PointFloat(28.97395F, 860.1566F);
            this.label27.Name = "label27";
            this.label27.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label27.SizeF = new System.Drawing.SizeF(297.9166F, 23F);
            this.label27.StylePriority.UseFont = false;
            this.label27.Text = "Date of Transfer Certificate Issued.";
            // 
            // label69
            // 
            this.label69.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "StudentName.StudentName.IndentificationMark1")});
            this.label69.Font = new System.Drawing.Font("Verdana", 8F);
            this.label69.LocationFloat = new DevExpress.Utils.PointFloat(28.97396F, 535.4061F);
            this.label69.Name = "label69";
            this.label69.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label69.SizeF = new System.Drawing.SizeF(297.9165F, 22.99994F);
            this.label69.StylePriority.UseFont = false;
            this.label69.Text = "label69";
            // 
            // label34
            // 
            this.label34.Font = new System.Drawing.Font("Verdana", 8F);
            this.label34.LocationFloat = new DevExpress.Utils.PointFloat(28.97393F, 1015.656F);
            this.label34.Multiline = true;
            this.label34.Name = "label34";
            this.label34.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label34.SizeF = new System.Drawing.SizeF(297.9166F, 30.29144F);
            this.label34.StylePriority.UseFont = false;
            this.label34.Text = "Signature of the Prinipal/\r\nwith date and with School Seal";
            // 
            // label75
            // 
            this.label75.Font = new System.Drawing.Font("Verdana", 8F);
            this.label75.LocationFloat = new DevExpress.Utils.PointFloat(338.5415F, 722.3646F);
            this.label75.Name = "label75";
            this.label75.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label75.SizeF = new System.Drawing.SizeF(61.04169F, 23F);
            this.label75.StylePriority.UseFont = false;
            this.label75.StylePriority.UseTextAlignment = false;
            this.label75.Text = "Yes / No";
            this.label75.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // label72
            // 
            this.label72.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "StudentName.StudentName.IndentificationMark2")});
            this.label72.Font = new System.Drawing.Font("Verdana", 8F);
            this.label72.LocationFloat = new DevExpress.Utils.PointFloat(338.5415F, 535.4061F);
            this.label72.Name = "label72";
            this.label72.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label72.SizeF = new System.Drawing.SizeF(306.396F, 22.99994F);
            this.label72.StylePriority.UseFont = false;
            this.label72.Text = "label72";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Verdana", 8F);
            this.label8.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 230.8751F);
            this.label8.Name = "label8";
            this.label8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label8.SizeF = new System.Drawing.SizeF(297.9166F, 23F);
            this.label8.StylePriority.UseFont = false;
            this.label8.Text = "Community";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Verdana", 8F);
            this.label6.LocationFloat = new DevExpress.Utils.PointFloat(28.41144F, 167.8335F);
            this.label6.Name = "label6";
            this.label6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label6.SizeF = new System.Drawing.SizeF(297.9166F, 22.99998F);
            this.label6.StylePriority.UseFont = false;
            this.label6.Text = "Name of the Father, Mother of the Pupil";
            // 
            // label60
            // 
            this.label60.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SC_ST")});
            this.label60.Font = new System.Drawing.Font("Verdana", 8F);
            this.label60.LocationFloat = new DevExpress.Utils.PointFloat(338.5415F, 277.3333F);
            this.label60.Name = "label60";
            this.label60.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label60.SizeF = new System.Drawing.SizeF(306.396F, 23F);
            this.label60.StylePriority.UseFont = false;
            this.label60.Text = "label60";
            // 
            // label59
            // 
            this.label59.Font = new System.Drawing.Font("Verdana", 8F);
            this.label59.LocationFloat = new DevExpress.Utils.PointFloat(2.083333F, 1059.115F);
            this.label59.Name = "label59";
            this.label59.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label59.SizeF = new System.Drawing.SizeF(40.95834F, 17.79163F);
            this.label59.StylePriority.UseFont = false;
            this.label59.Text = "Note:";
            // 
            // TransferCertificate
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageFooter});
            this.CalculatedFields.AddRange(new DevExpress.XtraReports.UI.CalculatedField[] {
            this.Father_Mother,
            this.Stud_Name,
            this.Nationality_Religion,
            this.SC_ST,
            this.Backward,
            this.MostBackward,
            this.Denotified,
            this.AdminNo,
            this.SerialNo});
            this.DisplayName = "TransferCertificate";
            this.Extensions.Add("DataSerializationExtension", "XafReport");
            this.Extensions.Add("DataEditorExtension", "XafReport");
            this.Extensions.Add("ParameterEditorExtension", "XafReport");
            this.Margins = new System.Drawing.Printing.Margins(100, 100, 33, 33);
            this.PageHeight = 1400;
            this.PaperKind = System.Drawing.Printing.PaperKind.Legal;
            this.ScriptsSource = resources.GetString("$this.ScriptsSource");
            this.Version = "14.1";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.XRLabel label35;
        private DevExpress.XtraReports.UI.XRLabel label2;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel label21;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel label55;
        private DevExpress.XtraReports.UI.XRLabel label84;
        private DevExpress.XtraReports.UI.XRLabel label43;
        private DevExpress.XtraReports.UI.XRLine line2;
        private DevExpress.XtraReports.UI.XRLabel label5;
        private DevExpress.XtraReports.UI.XRLabel label47;
        private DevExpress.XtraReports.UI.XRLabel label17;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel label57;
        private DevExpress.XtraReports.UI.XRLabel label54;
        /// <summary>
        /// Has no text or binding; its output comes only from its AfterPrint script handler.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel label79;
        private DevExpress.XtraReports.UI.XRLabel label10;
        private DevExpress.XtraReports.UI.XRLabel label63;
        private DevExpress.XtraReports.UI.XRLabel label11;
        private DevExpress.XtraReports.UI.XRLine line3;
        /// <summary>
        /// Prints the school name in the first column of the study-history table, the same path
        /// that xrLabel1 shows in item 1.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel label65;
        private DevExpress.XtraReports.UI.XRLine line5;
        private DevExpress.XtraReports.UI.XRLabel label74;
        /// <summary>
        /// Prefixes the literal caption to the admission number, a slash and the academic year
        /// joined.
        /// </summary>
        private DevExpress.XtraReports.UI.CalculatedField AdminNo;
        private DevExpress.XtraReports.UI.XRLabel label86;
        private DevExpress.XtraReports.UI.XRLabel label70;
        private DevExpress.XtraReports.UI.XRLabel label25;
        private DevExpress.XtraReports.UI.XRLabel label19;
        private DevExpress.XtraReports.UI.XRLabel label82;
        private DevExpress.XtraReports.UI.XRLabel label39;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRLabel label50;
        private DevExpress.XtraReports.UI.XRLabel xrLabel43;
        private DevExpress.XtraReports.UI.XRLabel label9;
        private DevExpress.XtraReports.UI.XRLabel label26;
        /// <summary>
        /// Yields 'Yes  (' + caste description + ')' when the community short name equals 'MBC',
        /// otherwise an empty string.
        /// </summary>
        private DevExpress.XtraReports.UI.CalculatedField MostBackward;
        private DevExpress.XtraReports.UI.XRLine line4;
        private DevExpress.XtraReports.UI.XRLabel label48;
        private DevExpress.XtraReports.UI.XRLabel label14;
        private DevExpress.XtraReports.UI.XRLabel label33;
        private DevExpress.XtraReports.UI.XRLabel label1;
        private DevExpress.XtraReports.UI.XRLabel label76;
        private DevExpress.XtraReports.UI.XRLabel label30;
        private DevExpress.XtraReports.UI.XRLine line7;
        private DevExpress.XtraReports.UI.XRLabel label51;
        private DevExpress.XtraReports.UI.XRLabel label71;
        private DevExpress.XtraReports.UI.XRLabel label40;
        private DevExpress.XtraReports.UI.XRLine line1;
        /// <summary>
        /// Joins nationality and religion with a bare comma and no space, e.g. A and B print as
        /// "A,B".
        /// </summary>
        private DevExpress.XtraReports.UI.CalculatedField Nationality_Religion;
        private DevExpress.XtraReports.UI.XRLabel label41;
        private DevExpress.XtraReports.UI.XRLabel label80;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel label38;
        private DevExpress.XtraReports.UI.XRLabel label23;
        /// <summary>
        /// Bound to Curr_Date with a dd-MMM-yyyy format but hidden, so item 17 prints blank.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel label64;
        private DevExpress.XtraReports.UI.XRLabel label45;
        /// <summary>
        /// Joins father and mother names with one space between them.
        /// </summary>
        private DevExpress.XtraReports.UI.CalculatedField Father_Mother;
        /// <summary>
        /// Tests only for the 'ST' short name; for 'ST' and caste X it yields "Yes  (X)", for any
        /// other value an empty string.
        /// </summary>
        private DevExpress.XtraReports.UI.CalculatedField SC_ST;
        private DevExpress.XtraReports.UI.XRLabel label46;
        private DevExpress.XtraReports.UI.XRLabel label52;
        private DevExpress.XtraReports.UI.XRLabel label24;
        /// <summary>
        /// Unlike the other category fields, it compares the community description rather than the
        /// short name against 'DS', and appends the caste after one space with no parentheses.
        /// </summary>
        private DevExpress.XtraReports.UI.CalculatedField Denotified;
        private DevExpress.XtraReports.UI.XRLabel label18;
        private DevExpress.XtraReports.UI.XRLabel label49;
        /// <summary>
        /// Same pattern as MostBackward but matches the short name 'BC'.
        /// </summary>
        private DevExpress.XtraReports.UI.CalculatedField Backward;
        private DevExpress.XtraReports.UI.XRLabel label32;
        private DevExpress.XtraReports.UI.XRLabel label16;
        /// <summary>
        /// Shows the birthday as dd-MMM-yyyy, and its BeforePrint and TextChanged scripts can alter
        /// that text.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel label73;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.XRLabel label15;
        private DevExpress.XtraReports.UI.XRLabel label58;
        private DevExpress.XtraReports.UI.XRLabel label31;
        private DevExpress.XtraReports.UI.XRLine line6;
        private DevExpress.XtraReports.UI.XRLabel label13;
        /// <summary>
        /// Bound to the mother tongue but hidden; the visible first-language cell is the fixed text
        /// in label84.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel label67;
        private DevExpress.XtraReports.UI.XRLabel label44;
        private DevExpress.XtraReports.UI.XRLabel label53;
        private DevExpress.XtraReports.UI.XRLabel label62;
        private DevExpress.XtraReports.UI.XRLabel label3;
        private DevExpress.XtraReports.UI.XRLabel label22;
        private DevExpress.XtraReports.UI.XRLabel label28;
        private DevExpress.XtraReports.UI.XRLabel label83;
        private DevExpress.XtraReports.UI.XRLabel label4;
        private DevExpress.XtraReports.UI.XRLabel label56;
        private DevExpress.XtraReports.UI.XRLabel label81;
        private DevExpress.XtraReports.UI.XRLabel label77;
        private DevExpress.XtraReports.UI.XRLabel label68;
        private DevExpress.XtraReports.UI.XRLabel label37;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        /// <summary>
        /// Its output comes only from its AfterPrint script handler.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel label78;
        private DevExpress.XtraReports.UI.XRLabel label72;
        private DevExpress.XtraReports.UI.XRLabel label69;
        private DevExpress.XtraReports.UI.XRLabel label66;
        private DevExpress.XtraReports.UI.XRLabel label61;
        private DevExpress.XtraReports.UI.XRLabel label60;
        private DevExpress.XtraReports.UI.XRLabel label36;
        private DevExpress.XtraReports.UI.XRLabel label34;
        private DevExpress.XtraReports.UI.XRLabel label29;
        private DevExpress.XtraReports.UI.XRLabel label59;
        private DevExpress.XtraReports.UI.XRLabel label27;
        private DevExpress.XtraReports.UI.XRLabel label75;
        private DevExpress.XtraReports.UI.XRLabel label20;
        private DevExpress.XtraReports.UI.XRLabel label12;
        private DevExpress.XtraReports.UI.XRLabel label6;
        private DevExpress.XtraReports.UI.XRLabel label7;
        private DevExpress.XtraReports.UI.XRLabel label8;
        private DevExpress.XtraReports.UI.XRLabel label42;
        /// <summary>
        /// Combines the literal caption, SNo, a slash and the academic year of the record.
        /// </summary>
        private DevExpress.XtraReports.UI.CalculatedField SerialNo;
        /// <summary>
        /// Has no expression and no control binds to it.
        /// </summary>
        private DevExpress.XtraReports.UI.CalculatedField Stud_Name;
    }
}
