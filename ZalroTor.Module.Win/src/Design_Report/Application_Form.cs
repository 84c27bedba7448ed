/*
 * Prints an admission application form for each StudentApplication placed behind bindingSource1.
 * The page header repeats the school's name, address and logo, reached through
 * ClassApplied.SchoolId. The first detail band lays out caption, colon and value labels in two
 * columns for the applicant, family, address and personal sections. A nested detail report band
 * then prints one 18-high row per StudentPreviousSubjectMarks item of the same application.
 * InitializeComponent, called once from the constructor, creates every control, style and binding,
 * and the page footer prints the page count.
 */
namespace ZalroTor.Module.Design_Report {
    /// <summary>
    /// Admission form report for one StudentApplication per detail band. Layout and bindings are
    /// built entirely in InitializeComponent.
    /// </summary>
    public class Application_Form : DevExpress.XtraReports.UI.XtraReport {
        /// <summary>
        /// Every value label in detailBand1 sits on the same y as a caption near x 0 and a ':'
        /// label near x 121; here all three share y 289.27 for Previous Board. Moving one of the
        /// three alone misaligns that row.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel label68;
        private DevExpress.XtraReports.UI.XRLabel label79;
        private DevExpress.XtraReports.UI.XRLabel label22;
        private DevExpress.XtraReports.UI.XRLabel label53;
        private DevExpress.XtraReports.UI.XRLabel label40;
        /// <summary>
        /// Starts at y 84.63, where pictureBox2 ends (10 + 74.63), so the rule runs just under the
        /// photo across 646.88 units.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine line2;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;
        private DevExpress.XtraReports.UI.XRLabel label18;
        /// <summary>
        /// Its height of 29 is exactly pageInfo2's top of 6 plus its height of 23.
        /// </summary>
        private DevExpress.XtraReports.UI.PageFooterBand pageFooterBand1;
        /// <summary>
        /// Formats as "Page {0} of {1}", with the current page and total page count, right-aligned
        /// in the footer.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPageInfo pageInfo2;
        private DevExpress.XtraReports.UI.XRLabel label13;
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.XRLabel label72;
        private DevExpress.XtraReports.UI.XRLabel label93;
        private DevExpress.XtraReports.UI.XRLabel label99;
        private DevExpress.XtraReports.UI.XRLabel label51;
        /// <summary>
        /// At y 3, the top of detailBand1, so each application record opens with a rule.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine line1;
        private DevExpress.XtraReports.UI.XRLabel label7;
        private DevExpress.XtraReports.UI.XRLabel label16;
        private DevExpress.XtraReports.UI.XRLabel label37;
        private DevExpress.XtraReports.UI.XRLabel label9;
        private DevExpress.XtraReports.UI.XRLabel label64;
        private DevExpress.XtraReports.UI.XRLabel label86;
        /// <summary>
        /// Used with ClassApplied, the same reference object that the page header follows to reach
        /// the school name, address and logo.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel label44;
        private DevExpress.XtraReports.UI.XRLabel label11;
        /// <summary>
        /// Birthday is bound with no format string, so the value prints in its default text form.
        /// The same holds for ApplicationDate in label43 and AnnualIncome in label62.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel label41;
        private DevExpress.XtraReports.UI.XRLabel label8;
        private DevExpress.XtraReports.UI.XRLabel label81;
        private DevExpress.XtraReports.UI.XRLabel label50;
        private DevExpress.XtraReports.UI.XRLabel label87;
        private DevExpress.XtraReports.UI.XRLabel label5;
        private DevExpress.XtraReports.UI.XRLabel label27;
        private DevExpress.XtraReports.UI.XRLabel label59;
        private DevExpress.XtraReports.UI.XRLabel label20;
        private DevExpress.XtraReports.UI.XRLabel label31;
        private DevExpress.XtraReports.UI.XRLabel label73;
        private DevExpress.XtraReports.UI.XRLabel label82;
        private DevExpress.XtraReports.UI.XRLabel label4;
        private DevExpress.XtraReports.UI.XRLabel label24;
        private DevExpress.XtraReports.UI.XRLabel label113;
        private DevExpress.XtraReports.UI.XRLabel label91;
        private DevExpress.XtraReports.UI.XRLabel label30;
        private DevExpress.XtraReports.UI.XRLabel label102;
        private DevExpress.XtraReports.UI.XRLabel label32;
        private DevExpress.XtraReports.UI.XRLabel label39;
        private DevExpress.XtraReports.UI.XRLabel label118;
        private DevExpress.XtraReports.UI.XRLabel label33;
        private DevExpress.XtraReports.UI.XRLabel label55;
        private DevExpress.XtraReports.UI.XRLabel label111;
        private DevExpress.XtraReports.UI.XRLabel label98;
        private DevExpress.XtraReports.UI.XRLabel label114;
        private DevExpress.XtraReports.UI.XRLabel label45;
        private DevExpress.XtraReports.UI.XRLabel label115;
        private DevExpress.XtraReports.UI.XRLabel label38;
        private DevExpress.XtraReports.UI.XRControlStyle Title;
        private DevExpress.XtraReports.UI.XRLabel label47;
        private DevExpress.XtraReports.UI.XRLabel label105;
        private DevExpress.XtraReports.UI.XRLabel label61;
        private DevExpress.XtraReports.UI.XRLabel label103;
        private DevExpress.XtraReports.UI.XRLabel label92;
        private DevExpress.XtraReports.UI.XRLabel label84;
        private DevExpress.XtraReports.UI.XRLabel label69;
        private DevExpress.XtraReports.UI.XRLabel label106;
        private DevExpress.XtraReports.UI.XRLabel label6;
        private DevExpress.XtraReports.UI.XRLabel label74;
        private DevExpress.XtraReports.UI.XRLabel label85;
        private DevExpress.XtraReports.UI.XRLabel label90;
        private DevExpress.XtraReports.UI.XRLabel label94;
        private DevExpress.XtraReports.UI.XRLabel label83;
        private DevExpress.XtraReports.UI.XRLabel label15;
        private DevExpress.XtraReports.UI.XRLabel label35;
        private DevExpress.XtraReports.UI.XRLabel label48;
        private DevExpress.XtraReports.UI.XRLabel label34;
        private DevExpress.XtraReports.UI.XRLabel label49;
        private DevExpress.XtraReports.UI.XRLabel label28;
        private DevExpress.XtraReports.UI.XRLabel label70;
        /// <summary>
        /// The photo occupies x 529.4 to 636 and y 10 to 84.63, which ends above the first data row
        /// at y 90.46. Growing it means moving line2 and every row below it.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPictureBox pictureBox2;
        /// <summary>
        /// Height 776.82 ends where the previous subject marks begin; they print below it, one row
        /// per mark record, in detailReportBand1.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand detailBand1;
        /// <summary>
        /// DataMember names a collection on the current StudentApplication, so this band repeats
        /// once per mark record of that application. An application with no marks prints only the
        /// heading label35 and line5 from detailBand1.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand detailReportBand1;
        /// <summary>
        /// Each 18-high row carries its own captions, so it reads "Subject : &lt;subject&gt;
        /// SubjectMark : &lt;mark&gt; / &lt;out of&gt;". With Mark 78 and OutOff 100, label76 (x
        /// 470.5 to 513.2) shows 78, label80 shows '/', and label77 from x 526.4 shows 100.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand detailBand2;
        private DevExpress.XtraReports.UI.XRLabel label117;
        private DevExpress.XtraReports.UI.XRLabel label116;
        private DevExpress.XtraReports.UI.XRLabel label112;
        private DevExpress.XtraReports.UI.XRLabel label110;
        private DevExpress.XtraReports.UI.XRLabel label109;
        private DevExpress.XtraReports.UI.XRLabel label108;
        private DevExpress.XtraReports.UI.XRLabel label107;
        private DevExpress.XtraReports.UI.XRLabel label104;
        private DevExpress.XtraReports.UI.XRLabel label101;
        private DevExpress.XtraReports.UI.XRLabel label100;
        private DevExpress.XtraReports.UI.XRLabel label97;
        private DevExpress.XtraReports.UI.XRLabel label96;
        private DevExpress.XtraReports.UI.XRLabel label95;
        private DevExpress.XtraReports.UI.XRLabel label89;
        private DevExpress.XtraReports.UI.XRLabel label88;
        private DevExpress.XtraReports.UI.XRLabel label80;
        private DevExpress.XtraReports.UI.XRLabel label78;
        /// <summary>
        /// The three row bindings repeat the full path from the report's data source, prefixed
        /// "StudentPreviousSubjectMarks.". Renaming that collection means changing
        /// detailReportBand1.DataMember and all three paths together.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel label77;
        private DevExpress.XtraReports.UI.XRLabel label76;
        private DevExpress.XtraReports.UI.XRLabel label75;
        /// <summary>
        /// Each section heading is 18 high and its rule starts where the heading ends. Here the
        /// heading label35 at 741.07 gives 759.07, and 759.07 + 5.58 = 764.65 stays inside the
        /// 776.82 band.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine line5;
        /// <summary>
        /// Sits under the 'Particulars' heading: 189.07 + 18 = 207.07.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine line4;
        /// <summary>
        /// Sits under 'Applicant Personal Details': 343.15 + 18 = 361.15.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine line3;
        private DevExpress.XtraReports.UI.XRLabel label1;
        private DevExpress.XtraReports.UI.XRLabel label2;
        private DevExpress.XtraReports.UI.XRLabel label3;
        private DevExpress.XtraReports.UI.XRLabel label12;
        private DevExpress.XtraReports.UI.XRLabel label14;
        private DevExpress.XtraReports.UI.XRLabel label17;
        private DevExpress.XtraReports.UI.XRLabel label19;
        private DevExpress.XtraReports.UI.XRLabel label21;
        private DevExpress.XtraReports.UI.XRLabel label23;
        private DevExpress.XtraReports.UI.XRLabel label25;
        private DevExpress.XtraReports.UI.XRLabel label26;
        private DevExpress.XtraReports.UI.XRLabel label29;
        private DevExpress.XtraReports.UI.XRLabel label36;
        private DevExpress.XtraReports.UI.XRLabel label42;
        private DevExpress.XtraReports.UI.XRLabel label43;
        private DevExpress.XtraReports.UI.XRLabel label46;
        private DevExpress.XtraReports.UI.XRLabel label52;
        private DevExpress.XtraReports.UI.XRLabel label54;
        private DevExpress.XtraReports.UI.XRLabel label56;
        private DevExpress.XtraReports.UI.XRLabel label57;
        private DevExpress.XtraReports.UI.XRLabel label58;
        private DevExpress.XtraReports.UI.XRLabel label60;
        private DevExpress.XtraReports.UI.XRLabel label62;
        private DevExpress.XtraReports.UI.XRLabel label63;
        private DevExpress.XtraReports.UI.XRLabel label65;
        private DevExpress.XtraReports.UI.XRLabel label66;
        private DevExpress.XtraReports.UI.XRLabel label67;
        private DevExpress.XtraReports.UI.XRLabel label10;
        /// <summary>
        /// Repeats on every page with the school name, address and logo reached through
        /// ClassApplied.SchoolId. Height 83.33 holds the 80.58-high logo.
        /// </summary>
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        /// <summary>
        /// The school name and label81's address both start at x 108.79, clear of the logo, which
        /// spans x 5.67 to 105.67. Each is centred across 532.87 units.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel label71;
        private DevExpress.XtraReports.UI.XRPictureBox pictureBox1;
        /// <summary>
        /// Sets Times New Roman 10 bold, but pageInfo2 turns off UseFont, so the footer prints in
        /// its own Verdana 8 bold.
        /// </summary>
        private DevExpress.XtraReports.UI.XRControlStyle PageInfo;
        /// <summary>
        /// Font is Arial 10 bold maroon, but each caption label sets UseFont and UseForeColor to
        /// false. Its own Verdana 8 bold in black wins, so editing this style alone changes only
        /// the border and back colour of captions.
        /// </summary>
        private DevExpress.XtraReports.UI.XRControlStyle FieldCaption;
        /// <summary>
        /// Data labels likewise turn off UseFont, so their Verdana 8 overrides this Times New Roman
        /// 10. The padding here matches the padding set on each label.
        /// </summary>
        private DevExpress.XtraReports.UI.XRControlStyle DataField;
        private DevExpress.XtraReports.UI.ReportHeaderBand reportHeaderBand1;
        /// <summary>
        /// Typed to StudentApplication. Every binding path on the labels, such as
        /// "ClassApplied.SchoolId.DisplayName", is a string resolved against this type. A renamed
        /// property is therefore not caught by the compiler.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        /// <summary>
        /// Owns bindingSource1, because it is constructed with this container, so disposing the
        /// container also disposes the source.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// bindingSource1 is given only the StudentApplication type, which supplies the field
        /// schema. The records come from whatever data the caller places behind the report.
        /// </summary>
        public Application_Form() {
            this.InitializeComponent();
        }
        
        protected override void Dispose(bool disposing) {
            // Managed parts are released only on an explicit Dispose. The null check covers a
            // report whose InitializeComponent never created the container.
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// bindingSource1 and the report are wrapped in BeginInit/EndInit so their properties apply
        /// together. The three "XafReport" extensions let the application framework supply data and
        /// parameters. Margins of 50 top and 100 bottom match the margin band heights.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.label68 = new DevExpress.XtraReports.UI.XRLabel();
            this.label79 = new DevExpress.XtraReports.UI.XRLabel();
            this.label22 = new DevExpress.XtraReports.UI.XRLabel();
            this.label53 = new DevExpress.XtraReports.UI.XRLabel();
            this.label40 = new DevExpress.XtraReports.UI.XRLabel();
            this.line2 = new DevExpress.XtraReports.UI.XRLine();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.label18 = new DevExpress.XtraReports.UI.XRLabel();
            this.pageFooterBand1 = new DevExpress.XtraReports.UI.PageFooterBand();
            this.pageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.label13 = new DevExpress.XtraReports.UI.XRLabel();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.label72 = new DevExpress.XtraReports.UI.XRLabel();
            this.label93 = new DevExpress.XtraReports.UI.XRLabel();
            this.label99 = new DevExpress.XtraReports.UI.XRLabel();
            this.label51 = new DevExpress.XtraReports.UI.XRLabel();
            this.line1 = new DevExpress.XtraReports.UI.XRLine();
            this.label7 = new DevExpress.XtraReports.UI.XRLabel();
            this.label16 = new DevExpress.XtraReports.UI.XRLabel();
            this.label37 = new DevExpress.XtraReports.UI.XRLabel();
            this.label9 = new DevExpress.XtraReports.UI.XRLabel();
            this.label64 = new DevExpress.XtraReports.UI.XRLabel();
            this.label86 = new DevExpress.XtraReports.UI.XRLabel();
            this.label44 = new DevExpress.XtraReports.UI.XRLabel();
            this.label11 = new DevExpress.XtraReports.UI.XRLabel();
            this.label41 = new DevExpress.XtraReports.UI.XRLabel();
            this.label8 = new DevExpress.XtraReports.UI.XRLabel();
            this.label81 = new DevExpress.XtraReports.UI.XRLabel();
            this.label50 = new DevExpress.XtraReports.UI.XRLabel();
            this.label87 = new DevExpress.XtraReports.UI.XRLabel();
            this.label5 = new DevExpress.XtraReports.UI.XRLabel();
            this.label27 = new DevExpress.XtraReports.UI.XRLabel();
            this.label59 = new DevExpress.XtraReports.UI.XRLabel();
            this.label20 = new DevExpress.XtraReports.UI.XRLabel();
            this.label31 = new DevExpress.XtraReports.UI.XRLabel();
            this.label73 = new DevExpress.XtraReports.UI.XRLabel();
            this.label82 = new DevExpress.XtraReports.UI.XRLabel();
            this.label4 = new DevExpress.XtraReports.UI.XRLabel();
            this.label24 = new DevExpress.XtraReports.UI.XRLabel();
            this.label113 = new DevExpress.XtraReports.UI.XRLabel();
            this.label91 = new DevExpress.XtraReports.UI.XRLabel();
            this.label30 = new DevExpress.XtraReports.UI.XRLabel();
            this.label102 = new DevExpress.XtraReports.UI.XRLabel();
            this.label32 = new DevExpress.XtraReports.UI.XRLabel();
            this.label39 = new DevExpress.XtraReports.UI.XRLabel();
            this.label118 = new DevExpress.XtraReports.UI.XRLabel();
            this.label33 = new DevExpress.XtraReports.UI.XRLabel();
            this.label55 = new DevExpress.XtraReports.UI.XRLabel();
            this.label111 = new DevExpress.XtraReports.UI.XRLabel();
            this.label98 = new DevExpress.XtraReports.UI.XRLabel();
            this.label114 = new DevExpress.XtraReports.UI.XRLabel();
            this.label45 = new DevExpress.XtraReports.UI.XRLabel();
            this.label115 = new DevExpress.XtraReports.UI.XRLabel();
            this.label38 = new DevExpress.XtraReports.UI.XRLabel();
            this.Title = new DevExpress.XtraReports.UI.XRControlStyle();
            this.label47 = new DevExpress.XtraReports.UI.XRLabel();
            this.label105 = new DevExpress.XtraReports.UI.XRLabel();
            this.label61 = new DevExpress.XtraReports.UI.XRLabel();
            this.label103 = new DevExpress.XtraReports.UI.XRLabel();
            this.label92 = new DevExpress.XtraReports.UI.XRLabel();
            this.label84 = new DevExpress.XtraReports.UI.XRLabel();
            this.label69 = new DevExpress.XtraReports.UI.XRLabel();
            this.label106 = new DevExpress.XtraReports.UI.XRLabel();
            this.label6 = new DevExpress.XtraReports.UI.XRLabel();
            this.label74 = new DevExpress.XtraReports.UI.XRLabel();
            this.label85 = new DevExpress.XtraReports.UI.XRLabel();
            this.label90 = new DevExpress.XtraReports.UI.XRLabel();
            this.label94 = new DevExpress.XtraReports.UI.XRLabel();
            this.label83 = new DevExpress.XtraReports.UI.XRLabel();
            this.label15 = new DevExpress.XtraReports.UI.XRLabel();
            this.label35 = new DevExpress.XtraReports.UI.XRLabel();
            this.label48 = new DevExpress.XtraReports.UI.XRLabel();
            this.label34 = new DevExpress.XtraReports.UI.XRLabel();
            this.label49 = new DevExpress.XtraReports.UI.XRLabel();
            this.label28 = new DevExpress.XtraReports.UI.XRLabel();
            this.label70 = new DevExpress.XtraReports.UI.XRLabel();
            this.pictureBox2 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.detailBand1 = new DevExpress.XtraReports.UI.DetailBand();
            this.detailReportBand1 = new DevExpress.XtraReports.UI.DetailReportBand();
            this.detailBand2 = new DevExpress.XtraReports.UI.DetailBand();
            this.label42 = new DevExpress.XtraReports.UI.XRLabel();
            this.label54 = new DevExpress.XtraReports.UI.XRLabel();
            this.label116 = new DevExpress.XtraReports.UI.XRLabel();
            this.label108 = new DevExpress.XtraReports.UI.XRLabel();
            this.label80 = new DevExpress.XtraReports.UI.XRLabel();
            this.label36 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.label2 = new DevExpress.XtraReports.UI.XRLabel();
            this.pictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.label76 = new DevExpress.XtraReports.UI.XRLabel();
            this.label12 = new DevExpress.XtraReports.UI.XRLabel();
            this.line3 = new DevExpress.XtraReports.UI.XRLine();
            this.label101 = new DevExpress.XtraReports.UI.XRLabel();
            this.label43 = new DevExpress.XtraReports.UI.XRLabel();
            this.label71 = new DevExpress.XtraReports.UI.XRLabel();
            this.label97 = new DevExpress.XtraReports.UI.XRLabel();
            this.label60 = new DevExpress.XtraReports.UI.XRLabel();
            this.label10 = new DevExpress.XtraReports.UI.XRLabel();
            this.label58 = new DevExpress.XtraReports.UI.XRLabel();
            this.label56 = new DevExpress.XtraReports.UI.XRLabel();
            this.label117 = new DevExpress.XtraReports.UI.XRLabel();
            this.label19 = new DevExpress.XtraReports.UI.XRLabel();
            this.label25 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageInfo = new DevExpress.XtraReports.UI.XRControlStyle();
            this.label110 = new DevExpress.XtraReports.UI.XRLabel();
            this.label67 = new DevExpress.XtraReports.UI.XRLabel();
            this.label77 = new DevExpress.XtraReports.UI.XRLabel();
            this.label104 = new DevExpress.XtraReports.UI.XRLabel();
            this.label88 = new DevExpress.XtraReports.UI.XRLabel();
            this.label3 = new DevExpress.XtraReports.UI.XRLabel();
            this.label112 = new DevExpress.XtraReports.UI.XRLabel();
            this.FieldCaption = new DevExpress.XtraReports.UI.XRControlStyle();
            this.label107 = new DevExpress.XtraReports.UI.XRLabel();
            this.label17 = new DevExpress.XtraReports.UI.XRLabel();
            this.line4 = new DevExpress.XtraReports.UI.XRLine();
            this.label21 = new DevExpress.XtraReports.UI.XRLabel();
            this.line5 = new DevExpress.XtraReports.UI.XRLine();
            this.label65 = new DevExpress.XtraReports.UI.XRLabel();
            this.label57 = new DevExpress.XtraReports.UI.XRLabel();
            this.label89 = new DevExpress.XtraReports.UI.XRLabel();
            this.label29 = new DevExpress.XtraReports.UI.XRLabel();
            this.DataField = new DevExpress.XtraReports.UI.XRControlStyle();
            this.label1 = new DevExpress.XtraReports.UI.XRLabel();
            this.label95 = new DevExpress.XtraReports.UI.XRLabel();
            this.label26 = new DevExpress.XtraReports.UI.XRLabel();
            this.label52 = new DevExpress.XtraReports.UI.XRLabel();
            this.label46 = new DevExpress.XtraReports.UI.XRLabel();
            this.label63 = new DevExpress.XtraReports.UI.XRLabel();
            this.label66 = new DevExpress.XtraReports.UI.XRLabel();
            this.label100 = new DevExpress.XtraReports.UI.XRLabel();
            this.label109 = new DevExpress.XtraReports.UI.XRLabel();
            this.label23 = new DevExpress.XtraReports.UI.XRLabel();
            this.label62 = new DevExpress.XtraReports.UI.XRLabel();
            this.label75 = new DevExpress.XtraReports.UI.XRLabel();
            this.label14 = new DevExpress.XtraReports.UI.XRLabel();
            this.label78 = new DevExpress.XtraReports.UI.XRLabel();
            this.label96 = new DevExpress.XtraReports.UI.XRLabel();
            this.reportHeaderBand1 = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // label68
            // 
            this.label68.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PreviousBoard.Description")});
            this.label68.Font = new System.Drawing.Font("Verdana", 8F);
            this.label68.LocationFloat = new DevExpress.Utils.PointFloat(146.3751F, 289.2739F);
            this.label68.Name = "label68";
            this.label68.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label68.SizeF = new System.Drawing.SizeF(486.5829F, 18F);
            this.label68.StyleName = "DataField";
            this.label68.StylePriority.UseFont = false;
            this.label68.Text = "label68";
            // 
            // label79
            // 
            this.label79.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label79.ForeColor = System.Drawing.Color.Black;
            this.label79.LocationFloat = new DevExpress.Utils.PointFloat(327.9584F, 0F);
            this.label79.Name = "label79";
            this.label79.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label79.SizeF = new System.Drawing.SizeF(127.3333F, 18F);
            this.label79.StyleName = "FieldCaption";
            this.label79.StylePriority.UseFont = false;
            this.label79.StylePriority.UseForeColor = false;
            this.label79.Text = "SubjectMark";
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.LocationFloat = new DevExpress.Utils.PointFloat(0F, 461.7322F);
            this.label22.Name = "label22";
            this.label22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label22.SizeF = new System.Drawing.SizeF(121.375F, 18F);
            this.label22.StyleName = "FieldCaption";
            this.label22.StylePriority.UseFont = false;
            this.label22.StylePriority.UseForeColor = false;
            this.label22.Text = "Mother Occupation";
            // 
            // label53
            // 
            this.label53.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "FatherOccupation")});
            this.label53.Font = new System.Drawing.Font("Verdana", 8F);
            this.label53.LocationFloat = new DevExpress.Utils.PointFloat(145.4167F, 403.2322F);
            this.label53.Name = "label53";
            this.label53.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label53.SizeF = new System.Drawing.SizeF(158.5417F, 18.00003F);
            this.label53.StyleName = "DataField";
            this.label53.StylePriority.UseFont = false;
            this.label53.Text = "label53";
            // 
            // label40
            // 
            this.label40.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "MiddleName")});
            this.label40.Font = new System.Drawing.Font("Verdana", 8F);
            this.label40.LocationFloat = new DevExpress.Utils.PointFloat(470.5002F, 137.4585F);
            this.label40.Name = "label40";
            this.label40.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label40.SizeF = new System.Drawing.SizeF(165.4998F, 18F);
            this.label40.StyleName = "DataField";
            this.label40.StylePriority.UseFont = false;
            this.label40.Text = "label40";
            // 
            // line2
            // 
            this.line2.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 84.62511F);
            this.line2.Name = "line2";
            this.line2.SizeF = new System.Drawing.SizeF(646.8751F, 2.083336F);
            // 
            // bottomMarginBand1
            // 
            this.bottomMarginBand1.HeightF = 100F;
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.LocationFloat = new DevExpress.Utils.PointFloat(0F, 403.2322F);
            this.label18.Name = "label18";
            this.label18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label18.SizeF = new System.Drawing.SizeF(121.375F, 18.00003F);
            this.label18.StyleName = "FieldCaption";
            this.label18.StylePriority.UseFont = false;
            this.label18.StylePriority.UseForeColor = false;
            this.label18.Text = "Father Occupation";
            // 
            // pageFooterBand1
            // 
            this.pageFooterBand1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.pageInfo2});
            this.pageFooterBand1.HeightF = 29F;
            this.pageFooterBand1.Name = "pageFooterBand1";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.LocationFloat = new DevExpress.Utils.PointFloat(323.9583F, 653.1489F);
            this.label13.Name = "label13";
            this.label13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label13.SizeF = new System.Drawing.SizeF(131.3334F, 18F);
            this.label13.StyleName = "FieldCaption";
            this.label13.StylePriority.UseFont = false;
            this.label13.StylePriority.UseForeColor = false;
            this.label13.Text = "Religion";
            // 
            // topMarginBand1
            // 
            this.topMarginBand1.HeightF = 50F;
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // label72
            // 
            this.label72.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.label72.ForeColor = System.Drawing.Color.Black;
            this.label72.LocationFloat = new DevExpress.Utils.PointFloat(2.000014F, 58.20847F);
            this.label72.Name = "label72";
            this.label72.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label72.SizeF = new System.Drawing.SizeF(137F, 18F);
            this.label72.StyleName = "FieldCaption";
            this.label72.StylePriority.UseFont = false;
            this.label72.StylePriority.UseForeColor = false;
            this.label72.Text = "Applicant Details";
            // 
            // label93
            // 
            this.label93.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label93.ForeColor = System.Drawing.Color.Black;
            this.label93.LocationFloat = new DevExpress.Utils.PointFloat(456.8752F, 137.4585F);
            this.label93.Name = "label93";
            this.label93.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label93.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label93.StyleName = "FieldCaption";
            this.label93.StylePriority.UseFont = false;
            this.label93.StylePriority.UseForeColor = false;
            this.label93.Text = ":";
            // 
            // label99
            // 
            this.label99.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label99.ForeColor = System.Drawing.Color.Black;
            this.label99.LocationFloat = new DevExpress.Utils.PointFloat(456.875F, 490.9822F);
            this.label99.Name = "label99";
            this.label99.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label99.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label99.StyleName = "FieldCaption";
            this.label99.StylePriority.UseFont = false;
            this.label99.StylePriority.UseForeColor = false;
            this.label99.Text = ":";
            // 
            // label51
            // 
            this.label51.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "FatherName")});
            this.label51.Font = new System.Drawing.Font("Verdana", 8F);
            this.label51.LocationFloat = new DevExpress.Utils.PointFloat(145.4167F, 375.0239F);
            this.label51.Name = "label51";
            this.label51.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label51.SizeF = new System.Drawing.SizeF(158.5417F, 18F);
            this.label51.StyleName = "DataField";
            this.label51.StylePriority.UseFont = false;
            this.label51.Text = "label51";
            // 
            // line1
            // 
            this.line1.LocationFloat = new DevExpress.Utils.PointFloat(6F, 3F);
            this.line1.Name = "line1";
            this.line1.SizeF = new System.Drawing.SizeF(638F, 2F);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.LocationFloat = new DevExpress.Utils.PointFloat(327.0001F, 165.6668F);
            this.label7.Name = "label7";
            this.label7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label7.SizeF = new System.Drawing.SizeF(128.2916F, 18F);
            this.label7.StyleName = "FieldCaption";
            this.label7.StylePriority.UseFont = false;
            this.label7.StylePriority.UseForeColor = false;
            this.label7.Text = "Full Name";
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.LocationFloat = new DevExpress.Utils.PointFloat(0F, 375.0239F);
            this.label16.Name = "label16";
            this.label16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label16.SizeF = new System.Drawing.SizeF(121.375F, 18F);
            this.label16.StyleName = "FieldCaption";
            this.label16.StylePriority.UseFont = false;
            this.label16.StylePriority.UseForeColor = false;
            this.label16.Text = "Father Name";
            // 
            // label37
            // 
            this.label37.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ApplicantName")});
            this.label37.Font = new System.Drawing.Font("Verdana", 8F);
            this.label37.LocationFloat = new DevExpress.Utils.PointFloat(149.4167F, 113.4584F);
            this.label37.Name = "label37";
            this.label37.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label37.SizeF = new System.Drawing.SizeF(486.5833F, 18F);
            this.label37.StyleName = "DataField";
            this.label37.StylePriority.UseFont = false;
            this.label37.Text = "label37";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.LocationFloat = new DevExpress.Utils.PointFloat(0F, 217.7739F);
            this.label9.Name = "label9";
            this.label9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label9.SizeF = new System.Drawing.SizeF(121.375F, 17.99998F);
            this.label9.StyleName = "FieldCaption";
            this.label9.StylePriority.UseFont = false;
            this.label9.StylePriority.UseForeColor = false;
            this.label9.Text = "Class Applied";
            // 
            // label64
            // 
            this.label64.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Address2.FullAddress")});
            this.label64.Font = new System.Drawing.Font("Verdana", 8F);
            this.label64.LocationFloat = new DevExpress.Utils.PointFloat(145.4168F, 572.4406F);
            this.label64.Name = "label64";
            this.label64.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label64.SizeF = new System.Drawing.SizeF(483.5414F, 18F);
            this.label64.StyleName = "DataField";
            this.label64.StylePriority.UseFont = false;
            this.label64.Text = "label64";
            // 
            // label86
            // 
            this.label86.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label86.ForeColor = System.Drawing.Color.Black;
            this.label86.LocationFloat = new DevExpress.Utils.PointFloat(123.375F, 171.0656F);
            this.label86.Name = "label86";
            this.label86.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label86.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label86.StyleName = "FieldCaption";
            this.label86.StylePriority.UseFont = false;
            this.label86.StylePriority.UseForeColor = false;
            this.label86.Text = ":";
            // 
            // label44
            // 
            this.label44.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ClassApplied.ClassName")});
            this.label44.Font = new System.Drawing.Font("Verdana", 8F);
            this.label44.LocationFloat = new DevExpress.Utils.PointFloat(145.4168F, 217.7739F);
            this.label44.Name = "label44";
            this.label44.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label44.SizeF = new System.Drawing.SizeF(487.5413F, 18F);
            this.label44.StyleName = "DataField";
            this.label44.StylePriority.UseFont = false;
            this.label44.Text = "label44";
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.LocationFloat = new DevExpress.Utils.PointFloat(323.9583F, 623.7322F);
            this.label11.Name = "label11";
            this.label11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label11.SizeF = new System.Drawing.SizeF(131.3334F, 18F);
            this.label11.StyleName = "FieldCaption";
            this.label11.StylePriority.UseFont = false;
            this.label11.StylePriority.UseForeColor = false;
            this.label11.Text = "Mother Tongue";
            // 
            // label41
            // 
            this.label41.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Birthday")});
            this.label41.Font = new System.Drawing.Font("Verdana", 8F);
            this.label41.LocationFloat = new DevExpress.Utils.PointFloat(149.4167F, 623.7322F);
            this.label41.Name = "label41";
            this.label41.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label41.SizeF = new System.Drawing.SizeF(158.5417F, 18F);
            this.label41.StyleName = "DataField";
            this.label41.StylePriority.UseFont = false;
            this.label41.Text = "label41";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.LocationFloat = new DevExpress.Utils.PointFloat(327.0001F, 90.45849F);
            this.label8.Name = "label8";
            this.label8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label8.SizeF = new System.Drawing.SizeF(129.875F, 18F);
            this.label8.StyleName = "FieldCaption";
            this.label8.StylePriority.UseFont = false;
            this.label8.StylePriority.UseForeColor = false;
            this.label8.Text = "Application Date";
            // 
            // label81
            // 
            this.label81.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ClassApplied.SchoolId.Address1.FullAddress")});
            this.label81.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.label81.LocationFloat = new DevExpress.Utils.PointFloat(108.7921F, 22.99998F);
            this.label81.Name = "label81";
            this.label81.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label81.SizeF = new System.Drawing.SizeF(532.8746F, 23F);
            this.label81.StylePriority.UseFont = false;
            this.label81.StylePriority.UseTextAlignment = false;
            this.label81.Text = "label81";
            this.label81.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // label50
            // 
            this.label50.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Caste.Description")});
            this.label50.Font = new System.Drawing.Font("Verdana", 8F);
            this.label50.LocationFloat = new DevExpress.Utils.PointFloat(470.5002F, 681.3572F);
            this.label50.Name = "label50";
            this.label50.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label50.SizeF = new System.Drawing.SizeF(162.4581F, 18F);
            this.label50.StyleName = "DataField";
            this.label50.StylePriority.UseFont = false;
            this.label50.Text = "label50";
            // 
            // label87
            // 
            this.label87.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label87.ForeColor = System.Drawing.Color.Black;
            this.label87.LocationFloat = new DevExpress.Utils.PointFloat(121.375F, 217.7739F);
            this.label87.Name = "label87";
            this.label87.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label87.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label87.StyleName = "FieldCaption";
            this.label87.StylePriority.UseFont = false;
            this.label87.StylePriority.UseForeColor = false;
            this.label87.Text = ":";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.LocationFloat = new DevExpress.Utils.PointFloat(327.0001F, 137.4585F);
            this.label5.Name = "label5";
            this.label5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label5.SizeF = new System.Drawing.SizeF(128.2916F, 18F);
            this.label5.StyleName = "FieldCaption";
            this.label5.StylePriority.UseFont = false;
            this.label5.StylePriority.UseForeColor = false;
            this.label5.Text = "Middle Name";
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.LocationFloat = new DevExpress.Utils.PointFloat(319.9584F, 519.1906F);
            this.label27.Name = "label27";
            this.label27.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label27.SizeF = new System.Drawing.SizeF(135.3333F, 18F);
            this.label27.StyleName = "FieldCaption";
            this.label27.StylePriority.UseFont = false;
            this.label27.StylePriority.UseForeColor = false;
            this.label27.Text = "Annual Income";
            // 
            // label59
            // 
            this.label59.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "GuardianName")});
            this.label59.Font = new System.Drawing.Font("Verdana", 8F);
            this.label59.LocationFloat = new DevExpress.Utils.PointFloat(145.4167F, 490.9823F);
            this.label59.Name = "label59";
            this.label59.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label59.SizeF = new System.Drawing.SizeF(158.5417F, 18F);
            this.label59.StyleName = "DataField";
            this.label59.StylePriority.UseFont = false;
            this.label59.Text = "label59";
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.LocationFloat = new DevExpress.Utils.PointFloat(0F, 432.6905F);
            this.label20.Name = "label20";
            this.label20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label20.SizeF = new System.Drawing.SizeF(121.375F, 18F);
            this.label20.StyleName = "FieldCaption";
            this.label20.StylePriority.UseFont = false;
            this.label20.StylePriority.UseForeColor = false;
            this.label20.Text = "Mother Name";
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.LocationFloat = new DevExpress.Utils.PointFloat(0F, 709.7739F);
            this.label31.Name = "label31";
            this.label31.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label31.SizeF = new System.Drawing.SizeF(121.375F, 18F);
            this.label31.StyleName = "FieldCaption";
            this.label31.StylePriority.UseFont = false;
            this.label31.StylePriority.UseForeColor = false;
            this.label31.Text = "Gender";
            // 
            // label73
            // 
            this.label73.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.label73.ForeColor = System.Drawing.Color.Black;
            this.label73.LocationFloat = new DevExpress.Utils.PointFloat(0F, 343.1489F);
            this.label73.Name = "label73";
            this.label73.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label73.SizeF = new System.Drawing.SizeF(267.2084F, 18F);
            this.label73.StyleName = "FieldCaption";
            this.label73.StylePriority.UseFont = false;
            this.label73.StylePriority.UseForeColor = false;
            this.label73.Text = "Applicant Personal Details";
            // 
            // label82
            // 
            this.label82.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.label82.ForeColor = System.Drawing.Color.Black;
            this.label82.LocationFloat = new DevExpress.Utils.PointFloat(270.1673F, 52.58331F);
            this.label82.Name = "label82";
            this.label82.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label82.SizeF = new System.Drawing.SizeF(137F, 18F);
            this.label82.StyleName = "FieldCaption";
            this.label82.StylePriority.UseFont = false;
            this.label82.StylePriority.UseForeColor = false;
            this.label82.Text = "Application Form";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.LocationFloat = new DevExpress.Utils.PointFloat(2.000014F, 171.0656F);
            this.label4.Name = "label4";
            this.label4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label4.SizeF = new System.Drawing.SizeF(121.375F, 18F);
            this.label4.StyleName = "FieldCaption";
            this.label4.StylePriority.UseFont = false;
            this.label4.StylePriority.UseForeColor = false;
            this.label4.Text = "Last Name";
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.LocationFloat = new DevExpress.Utils.PointFloat(0F, 490.9822F);
            this.label24.Name = "label24";
            this.label24.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label24.SizeF = new System.Drawing.SizeF(121.375F, 18F);
            this.label24.StyleName = "FieldCaption";
            this.label24.StylePriority.UseFont = false;
            this.label24.StylePriority.UseForeColor = false;
            this.label24.Text = "Guardian Name";
            // 
            // label113
            // 
            this.label113.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label113.ForeColor = System.Drawing.Color.Black;
            this.label113.LocationFloat = new DevExpress.Utils.PointFloat(123.375F, 709.7739F);
            this.label113.Name = "label113";
            this.label113.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label113.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label113.StyleName = "FieldCaption";
            this.label113.StylePriority.UseFont = false;
            this.label113.StylePriority.UseForeColor = false;
            this.label113.Text = ":";
            // 
            // label91
            // 
            this.label91.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label91.ForeColor = System.Drawing.Color.Black;
            this.label91.LocationFloat = new DevExpress.Utils.PointFloat(121.375F, 313.2739F);
            this.label91.Name = "label91";
            this.label91.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label91.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label91.StyleName = "FieldCaption";
            this.label91.StylePriority.UseFont = false;
            this.label91.StylePriority.UseForeColor = false;
            this.label91.Text = ":";
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.LocationFloat = new DevExpress.Utils.PointFloat(0F, 596.4405F);
            this.label30.Name = "label30";
            this.label30.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label30.SizeF = new System.Drawing.SizeF(121.375F, 18F);
            this.label30.StyleName = "FieldCaption";
            this.label30.StylePriority.UseFont = false;
            this.label30.StylePriority.UseForeColor = false;
            this.label30.Text = "Email";
            // 
            // label102
            // 
            this.label102.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label102.ForeColor = System.Drawing.Color.Black;
            this.label102.LocationFloat = new DevExpress.Utils.PointFloat(121.375F, 403.2322F);
            this.label102.Name = "label102";
            this.label102.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label102.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label102.StyleName = "FieldCaption";
            this.label102.StylePriority.UseFont = false;
            this.label102.StylePriority.UseForeColor = false;
            this.label102.Text = ":";
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.LocationFloat = new DevExpress.Utils.PointFloat(0F, 265.2739F);
            this.label32.Name = "label32";
            this.label32.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label32.SizeF = new System.Drawing.SizeF(121.375F, 18F);
            this.label32.StyleName = "FieldCaption";
            this.label32.StylePriority.UseFont = false;
            this.label32.StylePriority.UseForeColor = false;
            this.label32.Text = "Previous School";
            // 
            // label39
            // 
            this.label39.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "LastName")});
            this.label39.Font = new System.Drawing.Font("Verdana", 8F);
            this.label39.LocationFloat = new DevExpress.Utils.PointFloat(149.4167F, 165.6668F);
            this.label39.Name = "label39";
            this.label39.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label39.SizeF = new System.Drawing.SizeF(161.5833F, 18F);
            this.label39.StyleName = "DataField";
            this.label39.StylePriority.UseFont = false;
            this.label39.Text = "label39";
            // 
            // label118
            // 
            this.label118.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label118.ForeColor = System.Drawing.Color.Black;
            this.label118.LocationFloat = new DevExpress.Utils.PointFloat(455.2917F, 0F);
            this.label118.Name = "label118";
            this.label118.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label118.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label118.StyleName = "FieldCaption";
            this.label118.StylePriority.UseFont = false;
            this.label118.StylePriority.UseForeColor = false;
            this.label118.Text = ":";
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.LocationFloat = new DevExpress.Utils.PointFloat(0F, 289.2739F);
            this.label33.Name = "label33";
            this.label33.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label33.SizeF = new System.Drawing.SizeF(121.375F, 18F);
            this.label33.StyleName = "FieldCaption";
            this.label33.StylePriority.UseFont = false;
            this.label33.StylePriority.UseForeColor = false;
            this.label33.Text = "Previous Board";
            // 
            // label55
            // 
            this.label55.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "MotherName")});
            this.label55.Font = new System.Drawing.Font("Verdana", 8F);
            this.label55.LocationFloat = new DevExpress.Utils.PointFloat(145.4167F, 432.6905F);
            this.label55.Name = "label55";
            this.label55.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label55.SizeF = new System.Drawing.SizeF(158.5417F, 18.00003F);
            this.label55.StyleName = "DataField";
            this.label55.StylePriority.UseFont = false;
            this.label55.Text = "label55";
            // 
            // label111
            // 
            this.label111.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label111.ForeColor = System.Drawing.Color.Black;
            this.label111.LocationFloat = new DevExpress.Utils.PointFloat(123.375F, 655.3692F);
            this.label111.Name = "label111";
            this.label111.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label111.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label111.StyleName = "FieldCaption";
            this.label111.StylePriority.UseFont = false;
            this.label111.StylePriority.UseForeColor = false;
            this.label111.Text = ":";
            // 
            // label98
            // 
            this.label98.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label98.ForeColor = System.Drawing.Color.Black;
            this.label98.LocationFloat = new DevExpress.Utils.PointFloat(456.8751F, 461.7322F);
            this.label98.Name = "label98";
            this.label98.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label98.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label98.StyleName = "FieldCaption";
            this.label98.StylePriority.UseFont = false;
            this.label98.StylePriority.UseForeColor = false;
            this.label98.Text = ":";
            // 
            // label114
            // 
            this.label114.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label114.ForeColor = System.Drawing.Color.Black;
            this.label114.LocationFloat = new DevExpress.Utils.PointFloat(455.2917F, 623.7321F);
            this.label114.Name = "label114";
            this.label114.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label114.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label114.StyleName = "FieldCaption";
            this.label114.StylePriority.UseFont = false;
            this.label114.StylePriority.UseForeColor = false;
            this.label114.Text = ":";
            // 
            // label45
            // 
            this.label45.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PreferredGroup.Description")});
            this.label45.Font = new System.Drawing.Font("Verdana", 8F);
            this.label45.LocationFloat = new DevExpress.Utils.PointFloat(145.4168F, 241.7738F);
            this.label45.Name = "label45";
            this.label45.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label45.SizeF = new System.Drawing.SizeF(487.5413F, 18F);
            this.label45.StyleName = "DataField";
            this.label45.StylePriority.UseFont = false;
            this.label45.Text = "label45";
            // 
            // label115
            // 
            this.label115.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label115.ForeColor = System.Drawing.Color.Black;
            this.label115.LocationFloat = new DevExpress.Utils.PointFloat(455.2917F, 653.1489F);
            this.label115.Name = "label115";
            this.label115.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label115.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label115.StyleName = "FieldCaption";
            this.label115.StylePriority.UseFont = false;
            this.label115.StylePriority.UseForeColor = false;
            this.label115.Text = ":";
            // 
            // label38
            // 
            this.label38.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "FirstName")});
            this.label38.Font = new System.Drawing.Font("Verdana", 8F);
            this.label38.LocationFloat = new DevExpress.Utils.PointFloat(149.4167F, 137.4585F);
            this.label38.Name = "label38";
            this.label38.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label38.SizeF = new System.Drawing.SizeF(161.5833F, 18F);
            this.label38.StyleName = "DataField";
            this.label38.StylePriority.UseFont = false;
            this.label38.Text = "label38";
            // 
            // Title
            // 
            this.Title.BackColor = System.Drawing.Color.Transparent;
            this.Title.BorderColor = System.Drawing.Color.Black;
            this.Title.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Title.BorderWidth = 1F;
            this.Title.Font = new System.Drawing.Font("Times New Roman", 20F, System.Drawing.FontStyle.Bold);
            this.Title.ForeColor = System.Drawing.Color.Maroon;
            this.Title.Name = "Title";
            // 
            // label47
            // 
            this.label47.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Nationality.Description")});
            this.label47.Font = new System.Drawing.Font("Verdana", 8F);
            this.label47.LocationFloat = new DevExpress.Utils.PointFloat(149.4167F, 653.1489F);
            this.label47.Name = "label47";
            this.label47.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label47.SizeF = new System.Drawing.SizeF(158.5417F, 18F);
            this.label47.StyleName = "DataField";
            this.label47.StylePriority.UseFont = false;
            this.label47.Text = "label47";
            // 
            // label105
            // 
            this.label105.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label105.ForeColor = System.Drawing.Color.Black;
            this.label105.LocationFloat = new DevExpress.Utils.PointFloat(123.375F, 490.9823F);
            this.label105.Name = "label105";
            this.label105.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label105.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label105.StyleName = "FieldCaption";
            this.label105.StylePriority.UseFont = false;
            this.label105.StylePriority.UseForeColor = false;
            this.label105.Text = ":";
            // 
            // label61
            // 
            this.label61.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "GuardianEmail")});
            this.label61.Font = new System.Drawing.Font("Verdana", 8F);
            this.label61.LocationFloat = new DevExpress.Utils.PointFloat(145.4168F, 519.1906F);
            this.label61.Name = "label61";
            this.label61.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label61.SizeF = new System.Drawing.SizeF(158.5417F, 18F);
            this.label61.StyleName = "DataField";
            this.label61.StylePriority.UseFont = false;
            this.label61.Text = "label61";
            // 
            // label103
            // 
            this.label103.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label103.ForeColor = System.Drawing.Color.Black;
            this.label103.LocationFloat = new DevExpress.Utils.PointFloat(121.375F, 432.6905F);
            this.label103.Name = "label103";
            this.label103.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label103.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label103.StyleName = "FieldCaption";
            this.label103.StylePriority.UseFont = false;
            this.label103.StylePriority.UseForeColor = false;
            this.label103.Text = ":";
            // 
            // label92
            // 
            this.label92.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label92.ForeColor = System.Drawing.Color.Black;
            this.label92.LocationFloat = new DevExpress.Utils.PointFloat(456.8752F, 90.45849F);
            this.label92.Name = "label92";
            this.label92.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label92.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label92.StyleName = "FieldCaption";
            this.label92.StylePriority.UseFont = false;
            this.label92.StylePriority.UseForeColor = false;
            this.label92.Text = ":";
            // 
            // label84
            // 
            this.label84.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label84.ForeColor = System.Drawing.Color.Black;
            this.label84.LocationFloat = new DevExpress.Utils.PointFloat(123.375F, 116.6609F);
            this.label84.Name = "label84";
            this.label84.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label84.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label84.StyleName = "FieldCaption";
            this.label84.StylePriority.UseFont = false;
            this.label84.StylePriority.UseForeColor = false;
            this.label84.Text = ":";
            // 
            // label69
            // 
            this.label69.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ApplicationStatus.Description")});
            this.label69.Font = new System.Drawing.Font("Verdana", 8F);
            this.label69.LocationFloat = new DevExpress.Utils.PointFloat(146.3751F, 313.2739F);
            this.label69.Name = "label69";
            this.label69.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label69.SizeF = new System.Drawing.SizeF(486.5829F, 18F);
            this.label69.StyleName = "DataField";
            this.label69.StylePriority.UseFont = false;
            this.label69.Text = "label69";
            // 
            // label106
            // 
            this.label106.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label106.ForeColor = System.Drawing.Color.Black;
            this.label106.LocationFloat = new DevExpress.Utils.PointFloat(121.375F, 519.1907F);
            this.label106.Name = "label106";
            this.label106.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label106.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label106.StyleName = "FieldCaption";
            this.label106.StylePriority.UseFont = false;
            this.label106.StylePriority.UseForeColor = false;
            this.label106.Text = ":";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.LocationFloat = new DevExpress.Utils.PointFloat(2.000014F, 623.7322F);
            this.label6.Name = "label6";
            this.label6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label6.SizeF = new System.Drawing.SizeF(119.375F, 18F);
            this.label6.StyleName = "FieldCaption";
            this.label6.StylePriority.UseFont = false;
            this.label6.StylePriority.UseForeColor = false;
            this.label6.Text = "Birthday";
            // 
            // label74
            // 
            this.label74.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.label74.ForeColor = System.Drawing.Color.Black;
            this.label74.LocationFloat = new DevExpress.Utils.PointFloat(2.000014F, 189.0656F);
            this.label74.Name = "label74";
            this.label74.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label74.SizeF = new System.Drawing.SizeF(267.2084F, 18F);
            this.label74.StyleName = "FieldCaption";
            this.label74.StylePriority.UseFont = false;
            this.label74.StylePriority.UseForeColor = false;
            this.label74.Text = "Particulars";
            // 
            // label85
            // 
            this.label85.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label85.ForeColor = System.Drawing.Color.Black;
            this.label85.LocationFloat = new DevExpress.Utils.PointFloat(123.375F, 143.8632F);
            this.label85.Name = "label85";
            this.label85.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label85.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label85.StyleName = "FieldCaption";
            this.label85.StylePriority.UseFont = false;
            this.label85.StylePriority.UseForeColor = false;
            this.label85.Text = ":";
            // 
            // label90
            // 
            this.label90.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label90.ForeColor = System.Drawing.Color.Black;
            this.label90.LocationFloat = new DevExpress.Utils.PointFloat(121.375F, 289.2739F);
            this.label90.Name = "label90";
            this.label90.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label90.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label90.StyleName = "FieldCaption";
            this.label90.StylePriority.UseFont = false;
            this.label90.StylePriority.UseForeColor = false;
            this.label90.Text = ":";
            // 
            // label94
            // 
            this.label94.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label94.ForeColor = System.Drawing.Color.Black;
            this.label94.LocationFloat = new DevExpress.Utils.PointFloat(456.8752F, 165.6668F);
            this.label94.Name = "label94";
            this.label94.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label94.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label94.StyleName = "FieldCaption";
            this.label94.StylePriority.UseFont = false;
            this.label94.StylePriority.UseForeColor = false;
            this.label94.Text = ":";
            // 
            // label83
            // 
            this.label83.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label83.ForeColor = System.Drawing.Color.Black;
            this.label83.LocationFloat = new DevExpress.Utils.PointFloat(123.375F, 90.45849F);
            this.label83.Name = "label83";
            this.label83.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label83.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label83.StyleName = "FieldCaption";
            this.label83.StylePriority.UseFont = false;
            this.label83.StylePriority.UseForeColor = false;
            this.label83.Text = ":";
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.LocationFloat = new DevExpress.Utils.PointFloat(323.9583F, 681.3572F);
            this.label15.Name = "label15";
            this.label15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label15.SizeF = new System.Drawing.SizeF(131.3334F, 18F);
            this.label15.StyleName = "FieldCaption";
            this.label15.StylePriority.UseFont = false;
            this.label15.StylePriority.UseForeColor = false;
            this.label15.Text = "Caste";
            // 
            // label35
            // 
            this.label35.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.label35.ForeColor = System.Drawing.Color.Black;
            this.label35.LocationFloat = new DevExpress.Utils.PointFloat(0F, 741.0656F);
            this.label35.Name = "label35";
            this.label35.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label35.SizeF = new System.Drawing.SizeF(267.2084F, 18F);
            this.label35.StyleName = "FieldCaption";
            this.label35.StylePriority.UseFont = false;
            this.label35.StylePriority.UseForeColor = false;
            this.label35.Text = "Subject Previous Marks Details";
            // 
            // label48
            // 
            this.label48.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Religion.Description")});
            this.label48.Font = new System.Drawing.Font("Verdana", 8F);
            this.label48.LocationFloat = new DevExpress.Utils.PointFloat(470.5002F, 653.1489F);
            this.label48.Name = "label48";
            this.label48.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label48.SizeF = new System.Drawing.SizeF(162.4581F, 18F);
            this.label48.StyleName = "DataField";
            this.label48.StylePriority.UseFont = false;
            this.label48.Text = "label48";
            // 
            // label34
            // 
            this.label34.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label34.ForeColor = System.Drawing.Color.Black;
            this.label34.LocationFloat = new DevExpress.Utils.PointFloat(0F, 313.2739F);
            this.label34.Name = "label34";
            this.label34.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label34.SizeF = new System.Drawing.SizeF(121.375F, 18F);
            this.label34.StyleName = "FieldCaption";
            this.label34.StylePriority.UseFont = false;
            this.label34.StylePriority.UseForeColor = false;
            this.label34.Text = "Application Status";
            // 
            // label49
            // 
            this.label49.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Community.MasterName")});
            this.label49.Font = new System.Drawing.Font("Verdana", 8F);
            this.label49.LocationFloat = new DevExpress.Utils.PointFloat(149.4167F, 681.3572F);
            this.label49.Name = "label49";
            this.label49.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label49.SizeF = new System.Drawing.SizeF(158.5417F, 18F);
            this.label49.StyleName = "DataField";
            this.label49.StylePriority.UseFont = false;
            this.label49.Text = "label49";
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.LocationFloat = new DevExpress.Utils.PointFloat(0F, 548.4405F);
            this.label28.Name = "label28";
            this.label28.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label28.SizeF = new System.Drawing.SizeF(121.375F, 18F);
            this.label28.StyleName = "FieldCaption";
            this.label28.StylePriority.UseFont = false;
            this.label28.StylePriority.UseForeColor = false;
            this.label28.Text = "Address 1";
            // 
            // label70
            // 
            this.label70.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Photo")});
            this.label70.Font = new System.Drawing.Font("Verdana", 8F);
            this.label70.LocationFloat = new DevExpress.Utils.PointFloat(529.4172F, 10.00001F);
            this.label70.Name = "label70";
            this.label70.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label70.SizeF = new System.Drawing.SizeF(106.5824F, 74.62511F);
            this.label70.StyleName = "DataField";
            this.label70.StylePriority.UseFont = false;
            this.label70.Text = "label70";
            this.label70.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", null, "Photo")});
            this.pictureBox2.LocationFloat = new DevExpress.Utils.PointFloat(529.4172F, 10.00001F);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.SizeF = new System.Drawing.SizeF(106.5824F, 74.62511F);
            // 
            // detailBand1
            // 
            this.detailBand1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.label116,
            this.label115,
            this.label114,
            this.label113,
            this.label112,
            this.label111,
            this.label110,
            this.label109,
            this.label108,
            this.label107,
            this.label106,
            this.label105,
            this.label104,
            this.label103,
            this.label102,
            this.label101,
            this.label100,
            this.label99,
            this.label98,
            this.label97,
            this.label96,
            this.label95,
            this.label94,
            this.label93,
            this.label92,
            this.label91,
            this.label90,
            this.label89,
            this.label88,
            this.label87,
            this.label86,
            this.label85,
            this.label84,
            this.label83,
            this.line5,
            this.label35,
            this.line4,
            this.label74,
            this.line3,
            this.line2,
            this.label73,
            this.label72,
            this.label1,
            this.label2,
            this.label3,
            this.label4,
            this.label5,
            this.label6,
            this.label7,
            this.label8,
            this.label11,
            this.label12,
            this.label13,
            this.label14,
            this.label15,
            this.label16,
            this.label17,
            this.label18,
            this.label19,
            this.label20,
            this.label21,
            this.label22,
            this.label23,
            this.label24,
            this.label25,
            this.label26,
            this.label27,
            this.label28,
            this.label29,
            this.label30,
            this.label31,
            this.label32,
            this.label33,
            this.label34,
            this.label36,
            this.label37,
            this.label38,
            this.label39,
            this.label40,
            this.label41,
            this.label42,
            this.label43,
            this.label46,
            this.label47,
            this.label48,
            this.label49,
            this.label50,
            this.label51,
            this.label52,
            this.label53,
            this.label54,
            this.label55,
            this.label56,
            this.label57,
            this.label58,
            this.label59,
            this.label60,
            this.label61,
            this.label62,
            this.label63,
            this.label64,
            this.label65,
            this.label66,
            this.label67,
            this.label68,
            this.label69,
            this.label70,
            this.pictureBox2,
            this.line1,
            this.label45,
            this.label9,
            this.label10,
            this.label44});
            this.detailBand1.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.detailBand1.HeightF = 776.8154F;
            this.detailBand1.Name = "detailBand1";
            this.detailBand1.StylePriority.UseFont = false;
            // 
            // detailReportBand1
            // 
            this.detailReportBand1.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.detailBand2});
            this.detailReportBand1.DataMember = "StudentPreviousSubjectMarks";
            this.detailReportBand1.Level = 0;
            this.detailReportBand1.Name = "detailReportBand1";
            // 
            // detailBand2
            // 
            this.detailBand2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.label118,
            this.label117,
            this.label80,
            this.label79,
            this.label78,
            this.label77,
            this.label76,
            this.label75});
            this.detailBand2.HeightF = 18F;
            this.detailBand2.Name = "detailBand2";
            // 
            // label42
            // 
            this.label42.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "FullName")});
            this.label42.Font = new System.Drawing.Font("Verdana", 8F);
            this.label42.LocationFloat = new DevExpress.Utils.PointFloat(470.5002F, 165.6668F);
            this.label42.Name = "label42";
            this.label42.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label42.SizeF = new System.Drawing.SizeF(165.4998F, 18F);
            this.label42.StyleName = "DataField";
            this.label42.StylePriority.UseFont = false;
            this.label42.Text = "label42";
            // 
            // label54
            // 
            this.label54.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "FatherEmail")});
            this.label54.Font = new System.Drawing.Font("Verdana", 8F);
            this.label54.LocationFloat = new DevExpress.Utils.PointFloat(470.5002F, 403.2322F);
            this.label54.Name = "label54";
            this.label54.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label54.SizeF = new System.Drawing.SizeF(158.4579F, 18.00003F);
            this.label54.StyleName = "DataField";
            this.label54.StylePriority.UseFont = false;
            this.label54.Text = "label54";
            // 
            // label116
            // 
            this.label116.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label116.ForeColor = System.Drawing.Color.Black;
            this.label116.LocationFloat = new DevExpress.Utils.PointFloat(455.2917F, 681.3572F);
            this.label116.Name = "label116";
            this.label116.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label116.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label116.StyleName = "FieldCaption";
            this.label116.StylePriority.UseFont = false;
            this.label116.StylePriority.UseForeColor = false;
            this.label116.Text = ":";
            // 
            // label108
            // 
            this.label108.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label108.ForeColor = System.Drawing.Color.Black;
            this.label108.LocationFloat = new DevExpress.Utils.PointFloat(121.375F, 572.4406F);
            this.label108.Name = "label108";
            this.label108.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label108.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label108.StyleName = "FieldCaption";
            this.label108.StylePriority.UseFont = false;
            this.label108.StylePriority.UseForeColor = false;
            this.label108.Text = ":";
            // 
            // label80
            // 
            this.label80.Font = new System.Drawing.Font("Verdana", 8F);
            this.label80.ForeColor = System.Drawing.Color.Black;
            this.label80.LocationFloat = new DevExpress.Utils.PointFloat(513.2085F, 0F);
            this.label80.Name = "label80";
            this.label80.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label80.SizeF = new System.Drawing.SizeF(13.16687F, 18F);
            this.label80.StyleName = "FieldCaption";
            this.label80.StylePriority.UseFont = false;
            this.label80.StylePriority.UseForeColor = false;
            this.label80.Text = "/";
            // 
            // label36
            // 
            this.label36.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ApplicationNo")});
            this.label36.Font = new System.Drawing.Font("Verdana", 8F);
            this.label36.LocationFloat = new DevExpress.Utils.PointFloat(149.4167F, 89.45847F);
            this.label36.Name = "label36";
            this.label36.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label36.SizeF = new System.Drawing.SizeF(161.5833F, 18F);
            this.label36.StyleName = "DataField";
            this.label36.StylePriority.UseFont = false;
            this.label36.Text = "label36";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.label71,
            this.label82,
            this.label81,
            this.pictureBox1});
            this.PageHeader.HeightF = 83.33334F;
            this.PageHeader.Name = "PageHeader";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.LocationFloat = new DevExpress.Utils.PointFloat(1.999982F, 116.6609F);
            this.label2.Name = "label2";
            this.label2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label2.SizeF = new System.Drawing.SizeF(121.375F, 17.99999F);
            this.label2.StyleName = "FieldCaption";
            this.label2.StylePriority.UseFont = false;
            this.label2.StylePriority.UseForeColor = false;
            this.label2.Text = "Applicant Name";
            // 
            // pictureBox1
            // 
            this.pictureBox1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", null, "ClassApplied.SchoolId.ISOLogo")});
            this.pictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(5.667146F, 0F);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.SizeF = new System.Drawing.SizeF(100F, 80.58332F);
            // 
            // label76
            // 
            this.label76.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "StudentPreviousSubjectMarks.Mark")});
            this.label76.Font = new System.Drawing.Font("Verdana", 8F);
            this.label76.LocationFloat = new DevExpress.Utils.PointFloat(470.5002F, 0F);
            this.label76.Name = "label76";
            this.label76.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label76.SizeF = new System.Drawing.SizeF(42.70834F, 18.00012F);
            this.label76.StylePriority.UseFont = false;
            this.label76.Text = "label76";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.LocationFloat = new DevExpress.Utils.PointFloat(0F, 655.3692F);
            this.label12.Name = "label12";
            this.label12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label12.SizeF = new System.Drawing.SizeF(121.375F, 18F);
            this.label12.StyleName = "FieldCaption";
            this.label12.StylePriority.UseFont = false;
            this.label12.StylePriority.UseForeColor = false;
            this.label12.Text = "Nationality";
            // 
            // line3
            // 
            this.line3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 361.149F);
            this.line3.Name = "line3";
            this.line3.SizeF = new System.Drawing.SizeF(641.6667F, 5.583313F);
            // 
            // pageInfo2
            // 
            this.pageInfo2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.pageInfo2.Format = "Page {0} of {1}";
            this.pageInfo2.LocationFloat = new DevExpress.Utils.PointFloat(331F, 6F);
            this.pageInfo2.Name = "pageInfo2";
            this.pageInfo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.pageInfo2.SizeF = new System.Drawing.SizeF(313F, 23F);
            this.pageInfo2.StyleName = "PageInfo";
            this.pageInfo2.StylePriority.UseFont = false;
            this.pageInfo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // label101
            // 
            this.label101.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label101.ForeColor = System.Drawing.Color.Black;
            this.label101.LocationFloat = new DevExpress.Utils.PointFloat(121.375F, 375.0239F);
            this.label101.Name = "label101";
            this.label101.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label101.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label101.StyleName = "FieldCaption";
            this.label101.StylePriority.UseFont = false;
            this.label101.StylePriority.UseForeColor = false;
            this.label101.Text = ":";
            // 
            // label43
            // 
            this.label43.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ApplicationDate")});
            this.label43.Font = new System.Drawing.Font("Verdana", 8F);
            this.label43.LocationFloat = new DevExpress.Utils.PointFloat(470.5002F, 90.45849F);
            this.label43.Name = "label43";
            this.label43.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label43.SizeF = new System.Drawing.SizeF(165.4998F, 18F);
            this.label43.StyleName = "DataField";
            this.label43.StylePriority.UseFont = false;
            this.label43.Text = "label43";
            // 
            // label71
            // 
            this.label71.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ClassApplied.SchoolId.DisplayName")});
            this.label71.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.label71.LocationFloat = new DevExpress.Utils.PointFloat(108.7921F, 0F);
            this.label71.Name = "label71";
            this.label71.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label71.SizeF = new System.Drawing.SizeF(532.8746F, 23F);
            this.label71.StylePriority.UseFont = false;
            this.label71.StylePriority.UseTextAlignment = false;
            this.label71.Text = "label71";
            this.label71.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // label97
            // 
            this.label97.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label97.ForeColor = System.Drawing.Color.Black;
            this.label97.LocationFloat = new DevExpress.Utils.PointFloat(456.8752F, 432.6905F);
            this.label97.Name = "label97";
            this.label97.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label97.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label97.StyleName = "FieldCaption";
            this.label97.StylePriority.UseFont = false;
            this.label97.StylePriority.UseForeColor = false;
            this.label97.Text = ":";
            // 
            // label60
            // 
            this.label60.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "GuardianRelation.Description")});
            this.label60.Font = new System.Drawing.Font("Verdana", 8F);
            this.label60.LocationFloat = new DevExpress.Utils.PointFloat(470.5002F, 490.9823F);
            this.label60.Name = "label60";
            this.label60.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label60.SizeF = new System.Drawing.SizeF(158.4581F, 18F);
            this.label60.StyleName = "DataField";
            this.label60.StylePriority.UseFont = false;
            this.label60.Text = "label60";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.LocationFloat = new DevExpress.Utils.PointFloat(0F, 241.7738F);
            this.label10.Name = "label10";
            this.label10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label10.SizeF = new System.Drawing.SizeF(121.375F, 18F);
            this.label10.StyleName = "FieldCaption";
            this.label10.StylePriority.UseFont = false;
            this.label10.StylePriority.UseForeColor = false;
            this.label10.Text = "Preferred Group";
            // 
            // label58
            // 
            this.label58.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "MotherEmail")});
            this.label58.Font = new System.Drawing.Font("Verdana", 8F);
            this.label58.LocationFloat = new DevExpress.Utils.PointFloat(470.5002F, 461.7322F);
            this.label58.Name = "label58";
            this.label58.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label58.SizeF = new System.Drawing.SizeF(158.4579F, 18F);
            this.label58.StyleName = "DataField";
            this.label58.StylePriority.UseFont = false;
            this.label58.Text = "label58";
            // 
            // label56
            // 
            this.label56.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "MotherQualification")});
            this.label56.Font = new System.Drawing.Font("Verdana", 8F);
            this.label56.LocationFloat = new DevExpress.Utils.PointFloat(470.5002F, 432.6905F);
            this.label56.Name = "label56";
            this.label56.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label56.SizeF = new System.Drawing.SizeF(158.4579F, 18.00003F);
            this.label56.StyleName = "DataField";
            this.label56.StylePriority.UseFont = false;
            this.label56.Text = "label56";
            // 
            // label117
            // 
            this.label117.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label117.ForeColor = System.Drawing.Color.Black;
            this.label117.LocationFloat = new DevExpress.Utils.PointFloat(121.375F, 0F);
            this.label117.Name = "label117";
            this.label117.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label117.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label117.StyleName = "FieldCaption";
            this.label117.StylePriority.UseFont = false;
            this.label117.StylePriority.UseForeColor = false;
            this.label117.Text = ":";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.LocationFloat = new DevExpress.Utils.PointFloat(319.9584F, 403.2322F);
            this.label19.Name = "label19";
            this.label19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label19.SizeF = new System.Drawing.SizeF(135.3333F, 18.00003F);
            this.label19.StyleName = "FieldCaption";
            this.label19.StylePriority.UseFont = false;
            this.label19.StylePriority.UseForeColor = false;
            this.label19.Text = "Father Email";
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.LocationFloat = new DevExpress.Utils.PointFloat(319.9584F, 490.9823F);
            this.label25.Name = "label25";
            this.label25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label25.SizeF = new System.Drawing.SizeF(135.3333F, 18F);
            this.label25.StyleName = "FieldCaption";
            this.label25.StylePriority.UseFont = false;
            this.label25.StylePriority.UseForeColor = false;
            this.label25.Text = "Guardian Relation";
            // 
            // PageInfo
            // 
            this.PageInfo.BackColor = System.Drawing.Color.Transparent;
            this.PageInfo.BorderColor = System.Drawing.Color.Black;
            this.PageInfo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.PageInfo.BorderWidth = 1F;
            this.PageInfo.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold);
            this.PageInfo.ForeColor = System.Drawing.Color.Black;
            this.PageInfo.Name = "PageInfo";
            // 
            // label110
            // 
            this.label110.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label110.ForeColor = System.Drawing.Color.Black;
            this.label110.LocationFloat = new DevExpress.Utils.PointFloat(121.375F, 623.7322F);
            this.label110.Name = "label110";
            this.label110.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label110.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label110.StyleName = "FieldCaption";
            this.label110.StylePriority.UseFont = false;
            this.label110.StylePriority.UseForeColor = false;
            this.label110.Text = ":";
            // 
            // label67
            // 
            this.label67.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PreviousSchool")});
            this.label67.Font = new System.Drawing.Font("Verdana", 8F);
            this.label67.LocationFloat = new DevExpress.Utils.PointFloat(146.3751F, 265.2739F);
            this.label67.Name = "label67";
            this.label67.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label67.SizeF = new System.Drawing.SizeF(486.5829F, 18F);
            this.label67.StyleName = "DataField";
            this.label67.StylePriority.UseFont = false;
            this.label67.Text = "label67";
            // 
            // label77
            // 
            this.label77.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "StudentPreviousSubjectMarks.OutOff")});
            this.label77.Font = new System.Drawing.Font("Verdana", 8F);
            this.label77.LocationFloat = new DevExpress.Utils.PointFloat(526.3755F, 0F);
            this.label77.Name = "label77";
            this.label77.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label77.SizeF = new System.Drawing.SizeF(66.66669F, 18.00012F);
            this.label77.StylePriority.UseFont = false;
            this.label77.Text = "label77";
            // 
            // label104
            // 
            this.label104.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label104.ForeColor = System.Drawing.Color.Black;
            this.label104.LocationFloat = new DevExpress.Utils.PointFloat(121.375F, 461.7323F);
            this.label104.Name = "label104";
            this.label104.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label104.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label104.StyleName = "FieldCaption";
            this.label104.StylePriority.UseFont = false;
            this.label104.StylePriority.UseForeColor = false;
            this.label104.Text = ":";
            // 
            // label88
            // 
            this.label88.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label88.ForeColor = System.Drawing.Color.Black;
            this.label88.LocationFloat = new DevExpress.Utils.PointFloat(121.375F, 241.7738F);
            this.label88.Name = "label88";
            this.label88.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label88.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label88.StyleName = "FieldCaption";
            this.label88.StylePriority.UseFont = false;
            this.label88.StylePriority.UseForeColor = false;
            this.label88.Text = ":";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.LocationFloat = new DevExpress.Utils.PointFloat(1.999982F, 143.8632F);
            this.label3.Name = "label3";
            this.label3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label3.SizeF = new System.Drawing.SizeF(121.375F, 18F);
            this.label3.StyleName = "FieldCaption";
            this.label3.StylePriority.UseFont = false;
            this.label3.StylePriority.UseForeColor = false;
            this.label3.Text = "First Name";
            // 
            // label112
            // 
            this.label112.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label112.ForeColor = System.Drawing.Color.Black;
            this.label112.LocationFloat = new DevExpress.Utils.PointFloat(121.375F, 682.5715F);
            this.label112.Name = "label112";
            this.label112.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label112.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label112.StyleName = "FieldCaption";
            this.label112.StylePriority.UseFont = false;
            this.label112.StylePriority.UseForeColor = false;
            this.label112.Text = ":";
            // 
            // FieldCaption
            // 
            this.FieldCaption.BackColor = System.Drawing.Color.Transparent;
            this.FieldCaption.BorderColor = System.Drawing.Color.Black;
            this.FieldCaption.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.FieldCaption.BorderWidth = 1F;
            this.FieldCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.FieldCaption.ForeColor = System.Drawing.Color.Maroon;
            this.FieldCaption.Name = "FieldCaption";
            // 
            // label107
            // 
            this.label107.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label107.ForeColor = System.Drawing.Color.Black;
            this.label107.LocationFloat = new DevExpress.Utils.PointFloat(121.375F, 548.4406F);
            this.label107.Name = "label107";
            this.label107.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label107.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label107.StyleName = "FieldCaption";
            this.label107.StylePriority.UseFont = false;
            this.label107.StylePriority.UseForeColor = false;
            this.label107.Text = ":";
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.LocationFloat = new DevExpress.Utils.PointFloat(319.9584F, 375.0239F);
            this.label17.Name = "label17";
            this.label17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label17.SizeF = new System.Drawing.SizeF(135.3333F, 18F);
            this.label17.StyleName = "FieldCaption";
            this.label17.StylePriority.UseFont = false;
            this.label17.StylePriority.UseForeColor = false;
            this.label17.Text = "Father Qualification";
            // 
            // line4
            // 
            this.line4.LocationFloat = new DevExpress.Utils.PointFloat(0F, 207.0656F);
            this.line4.Name = "line4";
            this.line4.SizeF = new System.Drawing.SizeF(639.9999F, 5.583313F);
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.LocationFloat = new DevExpress.Utils.PointFloat(319.9584F, 432.6905F);
            this.label21.Name = "label21";
            this.label21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label21.SizeF = new System.Drawing.SizeF(135.3333F, 17.99997F);
            this.label21.StyleName = "FieldCaption";
            this.label21.StylePriority.UseFont = false;
            this.label21.StylePriority.UseForeColor = false;
            this.label21.Text = "Mother Qualification";
            // 
            // line5
            // 
            this.line5.LocationFloat = new DevExpress.Utils.PointFloat(0F, 759.0657F);
            this.line5.Name = "line5";
            this.line5.SizeF = new System.Drawing.SizeF(641.6667F, 5.583313F);
            // 
            // label65
            // 
            this.label65.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Email")});
            this.label65.Font = new System.Drawing.Font("Verdana", 8F);
            this.label65.LocationFloat = new DevExpress.Utils.PointFloat(145.4168F, 596.4405F);
            this.label65.Name = "label65";
            this.label65.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label65.SizeF = new System.Drawing.SizeF(483.5414F, 18F);
            this.label65.StyleName = "DataField";
            this.label65.StylePriority.UseFont = false;
            this.label65.Text = "label65";
            // 
            // label57
            // 
            this.label57.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "MotherOccupation")});
            this.label57.Font = new System.Drawing.Font("Verdana", 8F);
            this.label57.LocationFloat = new DevExpress.Utils.PointFloat(145.4167F, 461.7322F);
            this.label57.Name = "label57";
            this.label57.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label57.SizeF = new System.Drawing.SizeF(158.5417F, 18F);
            this.label57.StyleName = "DataField";
            this.label57.StylePriority.UseFont = false;
            this.label57.Text = "label57";
            // 
            // label89
            // 
            this.label89.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label89.ForeColor = System.Drawing.Color.Black;
            this.label89.LocationFloat = new DevExpress.Utils.PointFloat(121.375F, 265.2739F);
            this.label89.Name = "label89";
            this.label89.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label89.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label89.StyleName = "FieldCaption";
            this.label89.StylePriority.UseFont = false;
            this.label89.StylePriority.UseForeColor = false;
            this.label89.Text = ":";
            // 
            // label29
            // 
            this.label29.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.LocationFloat = new DevExpress.Utils.PointFloat(0F, 572.4406F);
            this.label29.Name = "label29";
            this.label29.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label29.SizeF = new System.Drawing.SizeF(121.375F, 18F);
            this.label29.StyleName = "FieldCaption";
            this.label29.StylePriority.UseFont = false;
            this.label29.StylePriority.UseForeColor = false;
            this.label29.Text = "Address 2";
            // 
            // DataField
            // 
            this.DataField.BackColor = System.Drawing.Color.Transparent;
            this.DataField.BorderColor = System.Drawing.Color.Black;
            this.DataField.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.DataField.BorderWidth = 1F;
            this.DataField.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.DataField.ForeColor = System.Drawing.Color.Black;
            this.DataField.Name = "DataField";
            this.DataField.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.LocationFloat = new DevExpress.Utils.PointFloat(1.999982F, 90.45849F);
            this.label1.Name = "label1";
            this.label1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label1.SizeF = new System.Drawing.SizeF(121.375F, 18F);
            this.label1.StyleName = "FieldCaption";
            this.label1.StylePriority.UseFont = false;
            this.label1.StylePriority.UseForeColor = false;
            this.label1.Text = "Application No";
            // 
            // label95
            // 
            this.label95.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label95.ForeColor = System.Drawing.Color.Black;
            this.label95.LocationFloat = new DevExpress.Utils.PointFloat(456.8752F, 375.0239F);
            this.label95.Name = "label95";
            this.label95.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label95.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label95.StyleName = "FieldCaption";
            this.label95.StylePriority.UseFont = false;
            this.label95.StylePriority.UseForeColor = false;
            this.label95.Text = ":";
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.LocationFloat = new DevExpress.Utils.PointFloat(0F, 519.1906F);
            this.label26.Name = "label26";
            this.label26.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label26.SizeF = new System.Drawing.SizeF(121.375F, 18F);
            this.label26.StyleName = "FieldCaption";
            this.label26.StylePriority.UseFont = false;
            this.label26.StylePriority.UseForeColor = false;
            this.label26.Text = "Guardian Email";
            // 
            // label52
            // 
            this.label52.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "FatherQualification")});
            this.label52.Font = new System.Drawing.Font("Verdana", 8F);
            this.label52.LocationFloat = new DevExpress.Utils.PointFloat(470.5002F, 375.0239F);
            this.label52.Name = "label52";
            this.label52.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label52.SizeF = new System.Drawing.SizeF(158.4579F, 18F);
            this.label52.StyleName = "DataField";
            this.label52.StylePriority.UseFont = false;
            this.label52.Text = "label52";
            // 
            // label46
            // 
            this.label46.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "MotherTongue.Description")});
            this.label46.Font = new System.Drawing.Font("Verdana", 8F);
            this.label46.LocationFloat = new DevExpress.Utils.PointFloat(470.5002F, 623.7322F);
            this.label46.Name = "label46";
            this.label46.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label46.SizeF = new System.Drawing.SizeF(162.4581F, 18F);
            this.label46.StyleName = "DataField";
            this.label46.StylePriority.UseFont = false;
            this.label46.Text = "label46";
            // 
            // label63
            // 
            this.label63.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Address1.FullAddress")});
            this.label63.Font = new System.Drawing.Font("Verdana", 8F);
            this.label63.LocationFloat = new DevExpress.Utils.PointFloat(145.4168F, 548.4405F);
            this.label63.Name = "label63";
            this.label63.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label63.SizeF = new System.Drawing.SizeF(483.5414F, 18F);
            this.label63.StyleName = "DataField";
            this.label63.StylePriority.UseFont = false;
            this.label63.Text = "label63";
            // 
            // label66
            // 
            this.label66.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Gender.Description")});
            this.label66.Font = new System.Drawing.Font("Verdana", 8F);
            this.label66.LocationFloat = new DevExpress.Utils.PointFloat(149.4167F, 709.7739F);
            this.label66.Name = "label66";
            this.label66.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label66.SizeF = new System.Drawing.SizeF(483.5416F, 18F);
            this.label66.StyleName = "DataField";
            this.label66.StylePriority.UseFont = false;
            this.label66.Text = "label66";
            // 
            // label100
            // 
            this.label100.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label100.ForeColor = System.Drawing.Color.Black;
            this.label100.LocationFloat = new DevExpress.Utils.PointFloat(456.8751F, 519.1907F);
            this.label100.Name = "label100";
            this.label100.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label100.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label100.StyleName = "FieldCaption";
            this.label100.StylePriority.UseFont = false;
            this.label100.StylePriority.UseForeColor = false;
            this.label100.Text = ":";
            // 
            // label109
            // 
            this.label109.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label109.ForeColor = System.Drawing.Color.Black;
            this.label109.LocationFloat = new DevExpress.Utils.PointFloat(121.375F, 596.4405F);
            this.label109.Name = "label109";
            this.label109.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label109.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label109.StyleName = "FieldCaption";
            this.label109.StylePriority.UseFont = false;
            this.label109.StylePriority.UseForeColor = false;
            this.label109.Text = ":";
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.LocationFloat = new DevExpress.Utils.PointFloat(319.9584F, 461.7322F);
            this.label23.Name = "label23";
            this.label23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label23.SizeF = new System.Drawing.SizeF(135.3333F, 18F);
            this.label23.StyleName = "FieldCaption";
            this.label23.StylePriority.UseFont = false;
            this.label23.StylePriority.UseForeColor = false;
            this.label23.Text = "Mother Email";
            // 
            // label62
            // 
            this.label62.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AnnualIncome")});
            this.label62.Font = new System.Drawing.Font("Verdana", 8F);
            this.label62.LocationFloat = new DevExpress.Utils.PointFloat(470.5002F, 519.1906F);
            this.label62.Name = "label62";
            this.label62.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label62.SizeF = new System.Drawing.SizeF(158.4581F, 18F);
            this.label62.StyleName = "DataField";
            this.label62.StylePriority.UseFont = false;
            this.label62.Text = "label62";
            // 
            // label75
            // 
            this.label75.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "StudentPreviousSubjectMarks.Subject")});
            this.label75.Font = new System.Drawing.Font("Verdana", 8F);
            this.label75.LocationFloat = new DevExpress.Utils.PointFloat(142.3751F, 0F);
            this.label75.Name = "label75";
            this.label75.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label75.SizeF = new System.Drawing.SizeF(165.5833F, 17.99994F);
            this.label75.StylePriority.UseFont = false;
            this.label75.Text = "label75";
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.LocationFloat = new DevExpress.Utils.PointFloat(0F, 682.5715F);
            this.label14.Name = "label14";
            this.label14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label14.SizeF = new System.Drawing.SizeF(121.375F, 18F);
            this.label14.StyleName = "FieldCaption";
            this.label14.StylePriority.UseFont = false;
            this.label14.StylePriority.UseForeColor = false;
            this.label14.Text = "Community";
            // 
            // label78
            // 
            this.label78.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label78.ForeColor = System.Drawing.Color.Black;
            this.label78.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.label78.Name = "label78";
            this.label78.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label78.SizeF = new System.Drawing.SizeF(121.375F, 18F);
            this.label78.StyleName = "FieldCaption";
            this.label78.StylePriority.UseFont = false;
            this.label78.StylePriority.UseForeColor = false;
            this.label78.Text = "Subject";
            // 
            // label96
            // 
            this.label96.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label96.ForeColor = System.Drawing.Color.Black;
            this.label96.LocationFloat = new DevExpress.Utils.PointFloat(456.8751F, 403.2322F);
            this.label96.Name = "label96";
            this.label96.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label96.SizeF = new System.Drawing.SizeF(13.62498F, 18F);
            this.label96.StyleName = "FieldCaption";
            this.label96.StylePriority.UseFont = false;
            this.label96.StylePriority.UseForeColor = false;
            this.label96.Text = ":";
            // 
            // reportHeaderBand1
            // 
            this.reportHeaderBand1.HeightF = 0F;
            this.reportHeaderBand1.Name = "reportHeaderBand1";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(ZalroTor.Module.BusinessObjects.StudentInfo.StudentApplication);
            // 
            // Application_Form
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.detailBand1,
            this.detailReportBand1,
            this.pageFooterBand1,
            this.reportHeaderBand1,
            this.topMarginBand1,
            this.bottomMarginBand1,
            this.PageHeader});
            this.ComponentStorage.AddRange(new System.ComponentModel.IComponent[] {
            this.bindingSource1});
            this.DataSource = this.bindingSource1;
            this.DisplayName = "Application Form";
            this.Extensions.Add("DataSerializationExtension", "XafReport");
            this.Extensions.Add("DataEditorExtension", "XafReport");
            this.Extensions.Add("ParameterEditorExtension", "XafReport");
            this.Margins = new System.Drawing.Printing.Margins(100, 100, 50, 100);
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.Title,
            this.FieldCaption,
            this.PageInfo,
            this.DataField});
            this.Version = "14.1";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
