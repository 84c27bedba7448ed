/*
 * Builds a printable exam question paper as a DevExpress report over one ExamQuestionPaper. The
 * page header prints school, exam, subject, class, hours, question code and total marks. A nested
 * report over the ExamQuestionPaperDetail collection prints one header line per section, followed
 * by a numbered question table. The page footer closes each page with a fixed line and the page
 * count. InitializeComponent builds the whole layout once, from the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.QuestionPaper;
using DevExpress.Xpo;

namespace ZalroTor.Module.Design_Report {
    /// <summary>
    /// Exam question paper report whose binding paths all start at ExamQuestionPaper, the type set
    /// on bindingSource1.
    /// </summary>
    public class Question_Paper : DevExpress.XtraReports.UI.XtraReport {
        /// <summary>
        /// Uses format "{0:HH:mm}", so a DateTime value of 02:30 prints as "02:30".
        /// </summary>
        private XRLabel label7;
        private XRControlStyle Title;
        private BottomMarginBand bottomMarginBand1;
        private XRLabel label2;
        private XRPictureBox pictureBox1;
        private XRLabel label8;
        /// <summary>
        /// Has no data binding: its text comes only from the RecordNumber summary.
        /// </summary>
        private XRTableCell tableCell1;
        private XRLabel label14;
        private XRLabel label12;
        private XRLabel label21;
        /// <summary>
        /// Holds no controls but sorts rows by section description, then by title number.
        /// </summary>
        private DetailBand detailBand1;
        private XRTableRow tableRow1;
        private XRTableCell tableCell2;
        private XRLabel label1;
        /// <summary>
        /// Its labels read left to right as one line, for example "1 Short Answers (Answer 5
        /// Questions) 5 x 2 = 10".
        /// </summary>
        private GroupHeaderBand GroupHeader1;
        private XRLabel label20;
        private XRLabel label17;
        /// <summary>
        /// Shows the bound Total as is: the report never multiplies the two bound numbers before
        /// it.
        /// </summary>
        private XRLabel label16;
        private XRLabel label15;
        private XRLabel label19;
        private XRLabel label18;
        private XRLabel label3;
        private ReportHeaderBand reportHeaderBand1;
        private XRControlStyle PageInfo;
        private XRLabel label9;
        private XRLabel label13;
        private PageHeaderBand pageHeaderBand1;
        private XRLabel label22;
        private XRLabel label11;
        private XRLabel label10;
        private XRLabel label6;
        private XRLabel label5;
        private XRLabel label4;
        private TopMarginBand topMarginBand1;
        private XRControlStyle DataField;
        private XRLabel label23;
        private DetailBand Detail;
        private XRTable table2;
        private DetailReportBand DetailReport;
        private XRControlStyle FieldCaption;
        private PageFooterBand pageFooterBand1;
        /// <summary>
        /// Prints, for example, "Page 2 of 5" through its "Page {0} of {1}" format.
        /// </summary>
        private XRPageInfo pageInfo2;
        private System.Windows.Forms.BindingSource bindingSource1;
        private IContainer components = null;

        public Question_Paper() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            // bindingSource1 is created with components as its container, so disposing components
            // also disposes it.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The question number cell uses a RecordNumber summary that runs per group, so numbering
        /// restarts at 1 in every section. Each section line is built from fixed and bound labels
        /// placed side by side, so moving one label means moving its neighbours.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            XRSummary xrSummary1 = new XRSummary();
            XRGroupSortingSummary xrGroupSortingSummary1 = new XRGroupSortingSummary();
            label7 = new XRLabel();
            Title = new XRControlStyle();
            bottomMarginBand1 = new BottomMarginBand();
            label2 = new XRLabel();
            pictureBox1 = new XRPictureBox();
            label8 = new XRLabel();
            tableCell1 = new XRTableCell();
            label14 = new XRLabel();
            label12 = new XRLabel();
            label21 = new XRLabel();
            detailBand1 = new DetailBand();
            tableRow1 = new XRTableRow();
            label1 = new XRLabel();
            GroupHeader1 = new GroupHeaderBand();
            reportHeaderBand1 = new ReportHeaderBand();
            PageInfo = new XRControlStyle();
            label9 = new XRLabel();
            label13 = new XRLabel();
            pageHeaderBand1 = new PageHeaderBand();
            topMarginBand1 = new TopMarginBand();
            label11 = new XRLabel();
            DataField = new XRControlStyle();
            label16 = new XRLabel();
            label15 = new XRLabel();
            label23 = new XRLabel();
            label19 = new XRLabel();
            label17 = new XRLabel();
            tableCell2 = new XRTableCell();
            label20 = new XRLabel();
            Detail = new DetailBand();
            label6 = new XRLabel();
            table2 = new XRTable();
            label3 = new XRLabel();
            label5 = new XRLabel();
            DetailReport = new DetailReportBand();
            FieldCaption = new XRControlStyle();
            label22 = new XRLabel();
            pageFooterBand1 = new PageFooterBand();
            label4 = new XRLabel();
            label10 = new XRLabel();
            pageInfo2 = new XRPageInfo();
            label18 = new XRLabel();
            bindingSource1 = new System.Windows.Forms.BindingSource(components);
            ((ISupportInitialize)table2).BeginInit();
            ((ISupportInitialize)bindingSource1).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            // 
            // label7
            // 
            label7.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "ExamHours", "{0:HH:mm}") });
            label7.Font = new Font("Verdana", 8F);
            label7.LocationFloat = new DevExpress.Utils.PointFloat(108.0833F, 118.4583F);
            label7.Name = "label7";
            label7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            label7.SizeF = new SizeF(100F, 23F);
            label7.StylePriority.UseFont = false;
            label7.StylePriority.UseTextAlignment = false;
            label7.Text = "label7";
            label7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Title
            // 
            Title.BackColor = Color.Transparent;
            Title.BorderColor = Color.Black;
            Title.Borders = DevExpress.XtraPrinting.BorderSide.None;
            Title.BorderWidth = 1F;
            Title.Font = new Font("Segoe UI", 24F, FontStyle.Bold);
            Title.ForeColor = Color.Teal;
            Title.Name = "Title";
            // 
            // bottomMarginBand1
            // 
            bottomMarginBand1.HeightF = 100F;
            bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // label2
            // 
            label2.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "ExamQuestionPaperDetail.TitleNo.QuestionType.Description") });
            label2.Font = new Font("Verdana", 8F, FontStyle.Bold);
            label2.LocationFloat = new DevExpress.Utils.PointFloat(82.04168F, 9.999974F);
            label2.Name = "label2";
            label2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            label2.SizeF = new SizeF(209.375F, 23F);
            label2.StylePriority.UseFont = false;
            label2.Text = "label2";
            // 
            // pictureBox1
            // 
            pictureBox1.DataBindings.AddRange(new XRBinding[] { new XRBinding("Image", null, "ExamName.SchoolId.ISOLogo") });
            pictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(6.00001F, 0F);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.SizeF = new SizeF(100F, 95.45835F);
            // 
            // label8
            // 
            label8.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "ExamQuestionPaperDetail.QuestionPaperCode.QuestionPaperCode") });
            label8.Font = new Font("Verdana", 8F);
            label8.LocationFloat = new DevExpress.Utils.PointFloat(495.5834F, 95.45835F);
            label8.Name = "label8";
            label8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            label8.SizeF = new SizeF(144.4166F, 23F);
            label8.StylePriority.UseFont = false;
            label8.StylePriority.UseTextAlignment = false;
            label8.Text = "label8";
            label8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // tableCell1
            // 
            tableCell1.Font = new Font("Verdana", 8F);
            tableCell1.Name = "tableCell1";
            tableCell1.StylePriority.UseFont = false;
            xrSummary1.Func = SummaryFunc.RecordNumber;
            xrSummary1.Running = SummaryRunning.Group;
            tableCell1.Summary = xrSummary1;
            tableCell1.Text = "tableCell1";
            tableCell1.Weight = 0.3749999618530273D;
            // 
            // label14
            // 
            label14.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "ExamName.SchoolId.FullName") });
            label14.Font = new Font("Verdana", 10F, FontStyle.Bold);
            label14.LocationFloat = new DevExpress.Utils.PointFloat(106F, 0F);
            label14.Name = "label14";
            label14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            label14.SizeF = new SizeF(530.875F, 18.83334F);
            label14.StylePriority.UseFont = false;
            label14.StylePriority.UseTextAlignment = false;
            label14.Text = "label14";
            label14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // label12
            // 
            label12.Font = new Font("Verdana", 8F, FontStyle.Bold);
            label12.LocationFloat = new DevExpress.Utils.PointFloat(366.4167F, 95.45835F);
            label12.Name = "label12";
            label12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            label12.SizeF = new SizeF(108.3334F, 23F);
            label12.StylePriority.UseFont = false;
            label12.Text = "Question Code:";
            // 
            // label21
            // 
            label21.Font = new Font("Verdana", 8F, FontStyle.Bold);
            label21.LocationFloat = new DevExpress.Utils.PointFloat(391.1667F, 10.00004F);
            label21.Name = "label21";
            label21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            label21.SizeF = new SizeF(83.5834F, 23F);
            label21.StylePriority.UseFont = false;
            label21.Text = "Questions)";
            // 
            // detailBand1
            // 
            detailBand1.Expanded = false;
            detailBand1.HeightF = 25F;
            detailBand1.Name = "detailBand1";
            detailBand1.SortFields.AddRange(new GroupField[] {
                new GroupField("ExamQuestionPaperDetail.TitleNo.QuestionType.Description", XRColumnSortOrder.Ascending),
                new GroupField("ExamQuestionPaperDetail.TitleNo.TitleNo", XRColumnSortOrder.Ascending)});
            // 
            // tableRow1
            // 
            tableRow1.Cells.AddRange(new XRTableCell[] { tableCell1, tableCell2 });
            tableRow1.Name = "tableRow1";
            tableRow1.Weight = 1D;
            // 
            // label1
            // 
            label1.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "ExamQuestionPaperDetail.TitleNo.TobeAnswer") });
            label1.Font = new Font("Verdana", 8F, FontStyle.Bold);
            label1.LocationFloat = new DevExpress.Utils.PointFloat(510.0417F, 9.999974F);
            label1.Name = "label1";
            label1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            label1.SizeF = new SizeF(32.04169F, 23F);
            label1.StylePriority.UseFont = false;
            label1.StylePriority.UseTextAlignment = false;
            label1.Text = "label1";
            label1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new XRControl[] { label21, label20, label17, label16, label15, label1, label19, label18, label3, label2 });
            GroupHeader1.GroupFields.AddRange(new GroupField[] { new GroupField("TitleNo.TitleNo", XRColumnSortOrder.Ascending) });
            GroupHeader1.HeightF = 33.00004F;
            GroupHeader1.Name = "GroupHeader1";
            xrGroupSortingSummary1.Enabled = true;
            xrGroupSortingSummary1.FieldName = "TitleNo.TitleNo";
            GroupHeader1.SortingSummary = xrGroupSortingSummary1;
            // 
            // reportHeaderBand1
            // 
            reportHeaderBand1.HeightF = 3.166676F;
            reportHeaderBand1.Name = "reportHeaderBand1";
            // 
            // PageInfo
            // 
            PageInfo.BackColor = Color.Transparent;
            PageInfo.BorderColor = Color.Black;
            PageInfo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            PageInfo.BorderWidth = 1F;
            PageInfo.Font = new Font("Arial", 9F);
            PageInfo.ForeColor = Color.Black;
            PageInfo.Name = "PageInfo";
            // 
            // label9
            // 
            label9.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "ExamQuestionPaperDetail.QuestionPaperCode.PatternCode.TotalMarks") });
            label9.Font = new Font("Verdana", 8F);
            label9.LocationFloat = new DevExpress.Utils.PointFloat(495.5834F, 118.4583F);
            label9.Name = "label9";
            label9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            label9.SizeF = new SizeF(144.4166F, 23F);
            label9.StylePriority.UseFont = false;
            label9.StylePriority.UseTextAlignment = false;
            label9.Text = "label9";
            label9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // label13
            // 
            label13.Font = new Font("Verdana", 8F, FontStyle.Bold);
            label13.LocationFloat = new DevExpress.Utils.PointFloat(366.4167F, 118.4583F);
            label13.Name = "label13";
            label13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            label13.SizeF = new SizeF(108.3334F, 23F);
            label13.StylePriority.UseFont = false;
            label13.Text = "Total Marks:";
            // 
            // pageHeaderBand1
            // 
            pageHeaderBand1.Controls.AddRange(new XRControl[] { label22, pictureBox1, label14, label13, label12, label11, label10, label9, label8, label7, label6, label5, label4 });
            pageHeaderBand1.HeightF = 143.5417F;
            pageHeaderBand1.Name = "pageHeaderBand1";
            // 
            // topMarginBand1
            // 
            topMarginBand1.HeightF = 100F;
            topMarginBand1.Name = "topMarginBand1";
            // 
            // label11
            // 
            label11.Font = new Font("Verdana", 8F, FontStyle.Bold);
            label11.LocationFloat = new DevExpress.Utils.PointFloat(8.083344F, 118.4583F);
            label11.Name = "label11";
            label11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            label11.SizeF = new SizeF(100F, 23F);
            label11.StylePriority.UseFont = false;
            label11.Text = "Total Hours:";
            // 
            // DataField
            // 
            DataField.BackColor = Color.Transparent;
            DataField.BorderColor = Color.Black;
            DataField.Borders = DevExpress.XtraPrinting.BorderSide.None;
            DataField.BorderWidth = 1F;
            DataField.Font = new Font("Arial", 10F);
            DataField.ForeColor = Color.Black;
            DataField.Name = "DataField";
            DataField.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // label16
            // 
            label16.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "ExamQuestionPaperDetail.TitleNo.Total") });
            label16.Font = new Font("Verdana", 8F, FontStyle.Bold);
            label16.LocationFloat = new DevExpress.Utils.PointFloat(595.5834F, 10.00001F);
            label16.Name = "label16";
            label16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            label16.SizeF = new SizeF(46.5F, 23F);
            label16.StylePriority.UseFont = false;
            label16.StylePriority.UseTextAlignment = false;
            label16.Text = "label16";
            label16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // label15
            // 
            label15.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "ExamQuestionPaperDetail.TitleNo.MarksPerQuestion") });
            label15.Font = new Font("Verdana", 8F, FontStyle.Bold);
            label15.LocationFloat = new DevExpress.Utils.PointFloat(552.6252F, 9.999974F);
            label15.Name = "label15";
            label15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            label15.SizeF = new SizeF(32.41638F, 23F);
            label15.StylePriority.UseFont = false;
            label15.StylePriority.UseTextAlignment = false;
            label15.Text = "label15";
            label15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // label23
            // 
            label23.Font = new Font("Verdana", 8F, FontStyle.Bold);
            label23.LocationFloat = new DevExpress.Utils.PointFloat(0F, 6.00001F);
            label23.Name = "label23";
            label23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            label23.SizeF = new SizeF(552.6251F, 23F);
            label23.StylePriority.UseFont = false;
            label23.StylePriority.UseTextAlignment = false;
            label23.Text = "All the Best";
            label23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // label19
            // 
            label19.Font = new Font("Verdana", 8F, FontStyle.Bold);
            label19.LocationFloat = new DevExpress.Utils.PointFloat(542.0834F, 9.999974F);
            label19.Name = "label19";
            label19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            label19.SizeF = new SizeF(10.54181F, 23F);
            label19.StylePriority.UseFont = false;
            label19.Text = "x";
            // 
            // label17
            // 
            label17.Font = new Font("Verdana", 8F, FontStyle.Bold);
            label17.LocationFloat = new DevExpress.Utils.PointFloat(304.1667F, 9.999974F);
            label17.Name = "label17";
            label17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            label17.SizeF = new SizeF(61.20828F, 23F);
            label17.StylePriority.UseFont = false;
            label17.Text = "(Answer";
            // 
            // tableCell2
            // 
            tableCell2.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "ExamQuestionPaperDetail.Question") });
            tableCell2.Font = new Font("Verdana", 8F);
            tableCell2.Name = "tableCell2";
            tableCell2.StylePriority.UseFont = false;
            tableCell2.Text = "tableCell2";
            tableCell2.Weight = 2.7083332824707034D;
            // 
            // label20
            // 
            label20.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "ExamQuestionPaperDetail.TitleNo.TobeAnswer") });
            label20.Font = new Font("Verdana", 8F, FontStyle.Bold);
            label20.LocationFloat = new DevExpress.Utils.PointFloat(366.4167F, 10.00004F);
            label20.Name = "label20";
            label20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            label20.SizeF = new SizeF(24.75F, 23F);
            label20.StylePriority.UseFont = false;
            label20.StylePriority.UseTextAlignment = false;
            label20.Text = "label20";
            label20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new XRControl[] { table2 });
            Detail.HeightF = 25F;
            Detail.Name = "Detail";
            // 
            // label6
            // 
            label6.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "PatternCode.ClassName.ClassName") });
            label6.Font = new Font("Verdana", 8F);
            label6.LocationFloat = new DevExpress.Utils.PointFloat(108.0833F, 95.45835F);
            label6.Name = "label6";
            label6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            label6.SizeF = new SizeF(100F, 23F);
            label6.StylePriority.UseFont = false;
            label6.StylePriority.UseTextAlignment = false;
            label6.Text = "label6";
            label6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // table2
            // 
            table2.LocationFloat = new DevExpress.Utils.PointFloat(46.62502F, 0F);
            table2.Name = "table2";
            table2.Rows.AddRange(new XRTableRow[] { tableRow1 });
            table2.SizeF = new SizeF(308.3333F, 25F);
            // 
            // label3
            // 
            label3.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "ExamQuestionPaperDetail.TitleNo.TitleNo") });
            label3.Font = new Font("Verdana", 8F, FontStyle.Bold);
            label3.LocationFloat = new DevExpress.Utils.PointFloat(6.00001F, 9.999974F);
            label3.Name = "label3";
            label3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            label3.SizeF = new SizeF(62.5F, 23F);
            label3.StylePriority.UseFont = false;
            label3.Text = "label3";
            // 
            // label5
            // 
            label5.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "PatternCode.SubjectName.SubjectName") });
            label5.Font = new Font("Verdana", 9F, FontStyle.Bold);
            label5.LocationFloat = new DevExpress.Utils.PointFloat(106F, 72.45835F);
            label5.Name = "label5";
            label5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            label5.SizeF = new SizeF(489.5834F, 23F);
            label5.StylePriority.UseFont = false;
            label5.StylePriority.UseTextAlignment = false;
            label5.Text = "label5";
            label5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // DetailReport
            // 
            DetailReport.Bands.AddRange(new Band[] { Detail, GroupHeader1 });
            DetailReport.DataSource = bindingSource1;
            DetailReport.DataMember = "ExamQuestionPaperDetail";
            DetailReport.Level = 0;
            DetailReport.Name = "DetailReport";
            // 
            // FieldCaption
            // 
            FieldCaption.BackColor = Color.Transparent;
            FieldCaption.BorderColor = Color.Black;
            FieldCaption.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            FieldCaption.BorderWidth = 1F;
            FieldCaption.Font = new Font("Arial", 10F, FontStyle.Bold);
            FieldCaption.ForeColor = Color.Black;
            FieldCaption.Name = "FieldCaption";
            // 
            // label22
            // 
            label22.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "ExamName.SchoolId.Address1.FullAddress") });
            label22.Font = new Font("Verdana", 9F, FontStyle.Bold);
            label22.LocationFloat = new DevExpress.Utils.PointFloat(106F, 18.83335F);
            label22.Name = "label22";
            label22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            label22.SizeF = new SizeF(530.8749F, 23F);
            label22.StylePriority.UseFont = false;
            label22.StylePriority.UseTextAlignment = false;
            label22.Text = "label22";
            label22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // pageFooterBand1
            // 
            pageFooterBand1.Controls.AddRange(new XRControl[] { label23, pageInfo2 });
            pageFooterBand1.HeightF = 29.00001F;
            pageFooterBand1.Name = "pageFooterBand1";
            // 
            // label4
            // 
            label4.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "ExamName.ExamName") });
            label4.Font = new Font("Verdana", 9F, FontStyle.Bold);
            label4.LocationFloat = new DevExpress.Utils.PointFloat(106F, 49.45834F);
            label4.Name = "label4";
            label4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            label4.SizeF = new SizeF(489.5834F, 23F);
            label4.StylePriority.UseFont = false;
            label4.StylePriority.UseTextAlignment = false;
            label4.Text = "label4";
            label4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // label10
            // 
            label10.Font = new Font("Verdana", 8F, FontStyle.Bold);
            label10.LocationFloat = new DevExpress.Utils.PointFloat(8.083344F, 95.45835F);
            label10.Name = "label10";
            label10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            label10.SizeF = new SizeF(100F, 23F);
            label10.StylePriority.UseFont = false;
            label10.Text = "Class:";
            // 
            // pageInfo2
            // 
            pageInfo2.Font = new Font("Verdana", 8F, FontStyle.Bold);
            pageInfo2.Format = "Page {0} of {1}";
            pageInfo2.LocationFloat = new DevExpress.Utils.PointFloat(552.6251F, 6.00001F);
            pageInfo2.Name = "pageInfo2";
            pageInfo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            pageInfo2.SizeF = new SizeF(91.37488F, 23F);
            pageInfo2.StyleName = "PageInfo";
            pageInfo2.StylePriority.UseFont = false;
            pageInfo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // label18
            // 
            label18.Font = new Font("Verdana", 8F, FontStyle.Bold);
            label18.LocationFloat = new DevExpress.Utils.PointFloat(585.0416F, 9.999974F);
            label18.Name = "label18";
            label18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            label18.SizeF = new SizeF(10.54181F, 23F);
            label18.StylePriority.UseFont = false;
            label18.Text = "=";
            // 
            // bindingSource1
            // 
            bindingSource1.DataSource = typeof(ZalroTor.Module.BusinessObjects.QuestionPaper.ExamQuestionPaper);
            // 
            // Question_Paper
            // 
            Bands.AddRange(new Band[] { detailBand1, pageHeaderBand1, pageFooterBand1, reportHeaderBand1, topMarginBand1, bottomMarginBand1, DetailReport });
            ComponentStorage.Add(bindingSource1);
            DataSource = bindingSource1;
            DisplayName = "Question_Paper";
            Extensions.Add("DataSerializationExtension", "XafReport");
            Extensions.Add("DataEditorExtension", "XafReport");
            Extensions.Add("ParameterEditorExtension", "XafReport");
            StyleSheet.AddRange(new XRControlStyle[] { Title, FieldCaption, PageInfo, DataField });
            Version = "14.1";
            ((ISupportInitialize)table2).EndInit();
            ((ISupportInitialize)bindingSource1).EndInit();
            ((ISupportInitialize)this).EndInit();
        }
    }
}
