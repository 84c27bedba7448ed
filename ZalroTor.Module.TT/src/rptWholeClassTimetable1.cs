/*
 * Shows a read-only grid of every class's timetable, with one column per period of each day, and
 * lets the user filter the period columns by day. Load and Refresh run the same four steps in a
 * fixed order: the school labels, then the header rows and period columns, then one row per class,
 * then one query per cell that fills in the timetable text. The order matters because each step
 * reads rows or columns that the step before it built. The grid itself holds the shared state:
 * hidden row 0 carries each column's day id and row 2 its period number, and both the day filter
 * and the fill loop read these back.
 */
namespace ZalroTor.Module.TT {
    using ZalroTor.Module.TT;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    public class rptWholeClassTimetable1 : DevExpress.XtraEditors.XtraForm {
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnClr;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private BackgroundWorker bwrk1;
        private ComboBox cmbExportType;
        private ComboBox cmbSearch;
        private DataGridView dgvTeacher;
        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.GroupControl groupBox2;
        private DevExpress.XtraEditors.GroupControl groupBox4;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.LabelControl lblAddrs;
        private DevExpress.XtraEditors.LabelControl lblEmail;
        private DevExpress.XtraEditors.LabelControl lblPhon;
        private DevExpress.XtraEditors.LabelControl lblSchool;
        /// <summary>
        /// Passed as the last argument to ExportExcel2 in the worker's DoWork handler.
        /// </summary>
        private string strFormat;
        private ToolTip toolTip1;
        private IContainer components = null;
        /// <summary>
        /// Created together with the form and closed by the worker's completion handler, but only
        /// if it is visible at that point.
        /// </summary>
        private frmLoading frmloading = new frmLoading();

        public rptWholeClassTimetable1() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only a Yes answer closes the form. Because btnClose is also the form's CancelButton,
        /// pressing Escape goes through this same confirmation.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                return;
            this.Close();
        }

        private void btnClr_Click(object sender, EventArgs e) {
            // Setting -1 raises SelectedIndexChanged, which shows column 1 and scroll bars. The
            // loop and the ScrollBars line below then hide them again, so their order matters.
            this.cmbSearch.SelectedIndex = -1;
            // Starts at 1, so the class code column is hidden too. Column 0 is already hidden,
            // which leaves the grid with no visible columns until a day is chosen again.
            for (int index = 1; index < this.dgvTeacher.Columns.Count; ++index)
                this.dgvTeacher.Columns[index].Visible = false;
            this.dgvTeacher.ScrollBars = ScrollBars.None;
        }

        /// <summary>
        /// Only shows a message box. No preview or export runs from this button.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e) {
            DevExpress.XtraEditors.XtraMessageBox.Show(" Thank you for using  demo.\n To gain access please buy full version.", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Repeats the load sequence. ViewDayPeriods clears the grid first, so class rows and
        /// period columns are rebuilt rather than appended a second time.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e) {
            this.DisplaySchoolDetails();
            this.ViewDayPeriods();
            this.LoadClassToGrid();
            this.ViewTimeTable();
            // Setting SelectedIndex to the value it already has does not raise
            // SelectedIndexChanged. So when a day is already selected, the handler is called
            // directly to reapply the filter to the rebuilt columns.
            if (this.cmbSearch.SelectedIndex == -1)
                this.cmbSearch.SelectedIndex = 0;
            else
                this.cmbSearch_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Passes the grid, a title and strFormat to ExportToExcel.ExportExcel2.
        /// </summary>
        private void bwrk1_DoWork(object sender, DoWorkEventArgs e) {
            new ExportToExcel().ExportExcel2(this.dgvTeacher, "Whole Class Timetable", 1, 1, this.strFormat);
        }

        private void bwrk1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // The loading form may never have been shown or may already be closed. Closing is
            // skipped in both cases.
            if (this.frmloading == null || !this.frmloading.Visible)
                return;
            this.frmloading.Close();
        }

        /// <summary>
        /// Column 1 is shown again here because Clear hides every column from 1 onward. Scroll bars
        /// are restored for the same reason.
        /// </summary>
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e) {
            this.dgvTeacher.Columns[1].Visible = true;
            this.dgvTeacher.ScrollBars = ScrollBars.Both;
            // Index 0 is "All". Indexes 1 to 7 map directly to day ids "1" to "7", and -1, set by
            // Clear, leaves the period columns hidden.
            switch (this.cmbSearch.SelectedIndex) {
                // The loop starts at 2 because column 1 was already made visible above and column
                // 0 stays hidden.
                case 0:
                    for (int index = 2; index < this.dgvTeacher.Columns.Count; ++index)
                        this.dgvTeacher.Columns[index].Visible = true;
                    break;
                case 1:
                    this.SearchDay("1");
                    break;
                case 2:
                    this.SearchDay("2");
                    break;
                case 3:
                    this.SearchDay("3");
                    break;
                case 4:
                    this.SearchDay("4");
                    break;
                case 5:
                    this.SearchDay("5");
                    break;
                case 6:
                    this.SearchDay("6");
                    break;
                case 7:
                    this.SearchDay("7");
                    break;
            }
        }

        /// <summary>
        /// Reads only the first row of the school table and copies its fields at positions 1, 2, 5
        /// and 3 into the name, address, email and phone labels.
        /// </summary>
        public void DisplaySchoolDetails() {
            SchoolSP schoolSp = new SchoolSP();
            DataTable dataTable = new DataTable();
            DataTable table = schoolSp.SchoolViewAll();
            // An empty school table leaves the labels at their design-time text.
            if (table.Rows.Count == 0)
                return;
            // A database null in any of these fields becomes empty text, because DBNull.ToString
            // returns an empty string.
            this.lblSchool.Text = table.Rows[0].ItemArray[1].ToString();
            this.lblAddrs.Text = table.Rows[0].ItemArray[2].ToString();
            this.lblEmail.Text = table.Rows[0].ItemArray[5].ToString();
            this.lblPhon.Text = table.Rows[0].ItemArray[3].ToString();
        }

        /// <summary>
        /// Disposes the designer container, which owns toolTip1, and then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The grid's column headers are hidden because header rows 1 and 2
        /// take their place, and the grid is read-only with no add, delete or resize. The cmbSearch
        /// items are in the same order as the day ids "1" to "7" that
        /// cmbSearch_SelectedIndexChanged maps them to. groupBox4, which holds the export-type
        /// combo, is hidden. The Load event is wired to the method that fills the grid.
        /// </summary>
        private void InitializeComponent() {
            this.components = (IContainer)new Container();
            DataGridViewCellStyle cellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle2 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(rptWholeClassTimetable1));
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.dgvTeacher = new DataGridView();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.cmbSearch = new ComboBox();
            this.groupBox4 = new DevExpress.XtraEditors.GroupControl();
            this.cmbExportType = new ComboBox();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnClr = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.lblPhon = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.lblAddrs = new DevExpress.XtraEditors.LabelControl();
            this.lblSchool = new DevExpress.XtraEditors.LabelControl();
            this.bwrk1 = new BackgroundWorker();
            this.toolTip1 = new ToolTip(this.components);
            ((ISupportInitialize)this.groupBox2).BeginInit();
            ((Control)this.groupBox2).SuspendLayout();
            ((ISupportInitialize)this.dgvTeacher).BeginInit();
            ((ISupportInitialize)this.groupBox1).BeginInit();
            ((Control)this.groupBox1).SuspendLayout();
            ((ISupportInitialize)this.groupBox4).BeginInit();
            ((Control)this.groupBox4).SuspendLayout();
            this.SuspendLayout();
            ((Control)this.groupBox2).Controls.Add((Control)this.dgvTeacher);
            ((Control)this.groupBox2).Dock = DockStyle.Fill;
            ((Control)this.groupBox2).Location = new Point(0, 189);
            ((Control)this.groupBox2).Name = "groupBox2";
            this.groupBox2.ShowCaption = false;
            ((Control)this.groupBox2).Size = new Size(937, 484);
            ((Control)this.groupBox2).TabIndex = 9;
            this.dgvTeacher.AllowUserToAddRows = false;
            this.dgvTeacher.AllowUserToDeleteRows = false;
            this.dgvTeacher.AllowUserToResizeColumns = false;
            this.dgvTeacher.AllowUserToResizeRows = false;
            this.dgvTeacher.BackgroundColor = Color.White;
            cellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle1.BackColor = SystemColors.ActiveCaptionText;
            cellStyle1.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            cellStyle1.ForeColor = SystemColors.WindowText;
            cellStyle1.SelectionBackColor = SystemColors.Highlight;
            cellStyle1.SelectionForeColor = SystemColors.HighlightText;
            cellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvTeacher.ColumnHeadersDefaultCellStyle = cellStyle1;
            this.dgvTeacher.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTeacher.ColumnHeadersVisible = false;
            cellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle2.BackColor = SystemColors.Window;
            cellStyle2.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            cellStyle2.ForeColor = Color.FromArgb(32, 31, 53);
            cellStyle2.SelectionBackColor = Color.FromArgb(250, 202, 113);
            cellStyle2.SelectionForeColor = Color.DarkBlue;
            cellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvTeacher.DefaultCellStyle = cellStyle2;
            this.dgvTeacher.Dock = DockStyle.Fill;
            this.dgvTeacher.Location = new Point(2, 2);
            this.dgvTeacher.Name = "dgvTeacher";
            this.dgvTeacher.ReadOnly = true;
            this.dgvTeacher.RowHeadersVisible = false;
            this.dgvTeacher.Size = new Size(933, 480);
            this.dgvTeacher.TabIndex = 0;
            ((DevExpress.XtraEditors.XtraScrollableControl)this.groupBox1).Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ((DevExpress.XtraEditors.XtraScrollableControl)this.groupBox1).Appearance.Options.UseFont = true;
            this.groupBox1.AppearanceCaption.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.groupBox1.AppearanceCaption.Options.UseFont = true;
            ((Control)this.groupBox1).Controls.Add((Control)this.btnPrint);
            ((Control)this.groupBox1).Controls.Add((Control)this.label1);
            ((Control)this.groupBox1).Controls.Add((Control)this.cmbSearch);
            ((Control)this.groupBox1).Controls.Add((Control)this.groupBox4);
            ((Control)this.groupBox1).Controls.Add((Control)this.btnClose);
            ((Control)this.groupBox1).Controls.Add((Control)this.btnClr);
            ((Control)this.groupBox1).Controls.Add((Control)this.btnRefresh);
            ((Control)this.groupBox1).Controls.Add((Control)this.label4);
            ((Control)this.groupBox1).Controls.Add((Control)this.lblPhon);
            ((Control)this.groupBox1).Controls.Add((Control)this.label3);
            ((Control)this.groupBox1).Controls.Add((Control)this.lblEmail);
            ((Control)this.groupBox1).Controls.Add((Control)this.label2);
            ((Control)this.groupBox1).Controls.Add((Control)this.lblAddrs);
            ((Control)this.groupBox1).Controls.Add((Control)this.lblSchool);
            ((Control)this.groupBox1).Dock = DockStyle.Top;
            ((Control)this.groupBox1).Location = new Point(0, 0);
            ((Control)this.groupBox1).Name = "groupBox1";
            ((Control)this.groupBox1).Size = new Size(937, 189);
            ((Control)this.groupBox1).TabIndex = 8;
            ((Control)this.groupBox1).Text = "Whole Class Timetable";
            ((DevExpress.XtraEditors.BaseStyleControl)this.btnPrint).Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            ((DevExpress.XtraEditors.BaseStyleControl)this.btnPrint).Appearance.Options.UseFont = true;
            ((Control)this.btnPrint).Cursor = Cursors.Hand;
            ((DevExpress.XtraEditors.BaseButton)this.btnPrint).DialogResult = DialogResult.Cancel;
            this.btnPrint.Image = (Image)resources.GetObject("btnPrint.Image");
            this.btnPrint.ImageLocation = ImageLocation.TopCenter;
            ((Control)this.btnPrint).Location = new Point(655, 122);
            ((Control)this.btnPrint).Name = "btnPrint";
            ((Control)this.btnPrint).Size = new Size(71, 59);
            ((Control)this.btnPrint).TabIndex = 11;
            ((Control)this.btnPrint).Text = "Preview";
            this.toolTip1.SetToolTip((Control)this.btnPrint, "Export");
            ((Control)this.btnPrint).Click += new EventHandler(this.btnPrint_Click);
            ((DevExpress.Utils.AppearanceObject)this.label1.Appearance).Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            ((DevExpress.Utils.AppearanceObject)this.label1.Appearance).Image = (Image)resources.GetObject("label1.Appearance.Image");
            this.label1.Appearance.ImageAlign = ContentAlignment.MiddleLeft;
            this.label1.AutoSizeMode = LabelAutoSizeMode.None;
            this.label1.ImageAlignToText = ImageAlignToText.LeftCenter;
            ((Control)this.label1).Location = new Point(288, 156);
            ((Control)this.label1).Name = "label1";
            ((Control)this.label1).Size = new Size(81, 26);
            ((Control)this.label1).TabIndex = 19;
            ((Control)this.label1).Text = "Search  by Day";
            this.cmbSearch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSearch.FormattingEnabled = true;
            this.cmbSearch.Items.AddRange(new object[8]
            {
         (object) "All",
         (object) "Monday",
         (object) "Tuesday",
         (object) "Wednesday",
         (object) "Thursday",
         (object) "Friday",
         (object) "Saturday",
         (object) "Sunday"
            });
            this.cmbSearch.Location = new Point(371, 158);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new Size(140, 23);
            this.cmbSearch.TabIndex = 0;
            this.cmbSearch.SelectedIndexChanged += new EventHandler(this.cmbSearch_SelectedIndexChanged);
            ((DevExpress.XtraEditors.XtraScrollableControl)this.groupBox4).Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ((DevExpress.XtraEditors.XtraScrollableControl)this.groupBox4).Appearance.Options.UseFont = true;
            this.groupBox4.AppearanceCaption.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.groupBox4.AppearanceCaption.Options.UseFont = true;
            ((Control)this.groupBox4).Controls.Add((Control)this.cmbExportType);
            ((Control)this.groupBox4).Location = new Point(922, 89);
            ((Control)this.groupBox4).Name = "groupBox4";
            ((Control)this.groupBox4).Size = new Size(10, 92);
            ((Control)this.groupBox4).TabIndex = 17;
            ((Control)this.groupBox4).Text = "Export Type";
            ((Control)this.groupBox4).Visible = false;
            this.cmbExportType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbExportType.FormattingEnabled = true;
            this.cmbExportType.Items.AddRange(new object[2]
            {
         (object) "Excel",
         (object) "Html"
            });
            this.cmbExportType.Location = new Point(5, 57);
            this.cmbExportType.Name = "cmbExportType";
            this.cmbExportType.Size = new Size(172, 23);
            this.cmbExportType.TabIndex = 0;
            ((DevExpress.XtraEditors.BaseStyleControl)this.btnClose).Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            ((DevExpress.XtraEditors.BaseStyleControl)this.btnClose).Appearance.Options.UseFont = true;
            ((Control)this.btnClose).Cursor = Cursors.Hand;
            ((DevExpress.XtraEditors.BaseButton)this.btnClose).DialogResult = DialogResult.Cancel;
            this.btnClose.Image = (Image)resources.GetObject("btnClose.Image");
            this.btnClose.ImageLocation = ImageLocation.TopCenter;
            ((Control)this.btnClose).Location = new Point(165, 122);
            ((Control)this.btnClose).Name = "btnClose";
            ((Control)this.btnClose).Size = new Size(71, 59);
            ((Control)this.btnClose).TabIndex = 16;
            ((Control)this.btnClose).Text = "Close";
            this.toolTip1.SetToolTip((Control)this.btnClose, "Close");
            ((Control)this.btnClose).Click += new EventHandler(this.btnClose_Click);
            ((DevExpress.XtraEditors.BaseStyleControl)this.btnClr).Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            ((DevExpress.XtraEditors.BaseStyleControl)this.btnClr).Appearance.Options.UseFont = true;
            ((Control)this.btnClr).Cursor = Cursors.Hand;
            ((DevExpress.XtraEditors.BaseButton)this.btnClr).DialogResult = DialogResult.Cancel;
            this.btnClr.Image = (Image)resources.GetObject("btnClr.Image");
            this.btnClr.ImageLocation = ImageLocation.TopCenter;
            ((Control)this.btnClr).Location = new Point(91, 122);
            ((Control)this.btnClr).Name = "btnClr";
            ((Control)this.btnClr).Size = new Size(71, 59);
            ((Control)this.btnClr).TabIndex = 15;
            ((Control)this.btnClr).Text = "Clear";
            this.toolTip1.SetToolTip((Control)this.btnClr, "Clear");
            ((Control)this.btnClr).Click += new EventHandler(this.btnClr_Click);
            ((DevExpress.XtraEditors.BaseStyleControl)this.btnRefresh).Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            ((DevExpress.XtraEditors.BaseStyleControl)this.btnRefresh).Appearance.Options.UseFont = true;
            ((Control)this.btnRefresh).Cursor = Cursors.Hand;
            ((DevExpress.XtraEditors.BaseButton)this.btnRefresh).DialogResult = DialogResult.Cancel;
            this.btnRefresh.Image = (Image)resources.GetObject("btnRefresh.Image");
            this.btnRefresh.ImageLocation = ImageLocation.TopCenter;
            ((Control)this.btnRefresh).Location = new Point(17, 122);
            ((Control)this.btnRefresh).Name = "btnRefresh";
            ((Control)this.btnRefresh).Size = new Size(71, 59);
            ((Control)this.btnRefresh).TabIndex = 14;
            ((Control)this.btnRefresh).Text = "Refresh";
            this.toolTip1.SetToolTip((Control)this.btnRefresh, "Refresh");
            ((Control)this.btnRefresh).Click += new EventHandler(this.btnRefresh_Click);
            ((DevExpress.Utils.AppearanceObject)this.label4.Appearance).Font = new Font("Calibri", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            ((Control)this.label4).Location = new Point(706, 33);
            ((Control)this.label4).Name = "label4";
            ((Control)this.label4).Size = new Size(48, 15);
            ((Control)this.label4).TabIndex = 1;
            ((Control)this.label4).Text = "Phone   :";
            ((DevExpress.Utils.AppearanceObject)this.lblPhon.Appearance).Font = new Font("Calibri", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            ((Control)this.lblPhon).Location = new Point(760, 33);
            ((Control)this.lblPhon).Name = "lblPhon";
            ((Control)this.lblPhon).Size = new Size(35, 15);
            ((Control)this.lblPhon).TabIndex = 1;
            ((Control)this.lblPhon).Text = "Phone";
            ((DevExpress.Utils.AppearanceObject)this.label3.Appearance).Font = new Font("Calibri", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            ((Control)this.label3).Location = new Point(17, 82);
            ((Control)this.label3).Name = "label3";
            ((Control)this.label3).Size = new Size(54, 15);
            ((Control)this.label3).TabIndex = 1;
            ((Control)this.label3).Text = "Email       :";
            ((DevExpress.Utils.AppearanceObject)this.lblEmail.Appearance).Font = new Font("Calibri", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            ((Control)this.lblEmail).Location = new Point(76, 82);
            ((Control)this.lblEmail).Name = "lblEmail";
            ((Control)this.lblEmail).Size = new Size(29, 15);
            ((Control)this.lblEmail).TabIndex = 1;
            ((Control)this.lblEmail).Text = "Email";
            ((DevExpress.Utils.AppearanceObject)this.label2.Appearance).Font = new Font("Calibri", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            ((Control)this.label2).Location = new Point(17, 60);
            ((Control)this.label2).Name = "label2";
            ((Control)this.label2).Size = new Size(54, 15);
            ((Control)this.label2).TabIndex = 1;
            ((Control)this.label2).Text = "Address  :";
            ((DevExpress.Utils.AppearanceObject)this.lblAddrs.Appearance).Font = new Font("Calibri", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            ((Control)this.lblAddrs).Location = new Point(77, 60);
            ((Control)this.lblAddrs).Name = "lblAddrs";
            ((Control)this.lblAddrs).Size = new Size(44, 15);
            ((Control)this.lblAddrs).TabIndex = 1;
            ((Control)this.lblAddrs).Text = "Address";
            ((DevExpress.Utils.AppearanceObject)this.lblSchool.Appearance).Font = new Font("Calibri", 20.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            ((Control)this.lblSchool).Location = new Point(17, 24);
            ((Control)this.lblSchool).Name = "lblSchool";
            ((Control)this.lblSchool).Size = new Size(75, 33);
            ((Control)this.lblSchool).TabIndex = 0;
            ((Control)this.lblSchool).Text = "School";
            this.bwrk1.DoWork += new DoWorkEventHandler(this.bwrk1_DoWork);
            this.bwrk1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwrk1_RunWorkerCompleted);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.CancelButton = (IButtonControl)this.btnClose;
            this.ClientSize = new Size(937, 673);
            this.ControlBox = false;
            this.Controls.Add((Control)this.groupBox2);
            this.Controls.Add((Control)this.groupBox1);
            this.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "rptWholeClassTimetable1";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.rptWholeClassTimetable1_Load);
            ((ISupportInitialize)this.groupBox2).EndInit();
            ((Control)this.groupBox2).ResumeLayout(false);
            ((ISupportInitialize)this.dgvTeacher).EndInit();
            ((ISupportInitialize)this.groupBox1).EndInit();
            ((Control)this.groupBox1).ResumeLayout(false);
            ((Control)this.groupBox1).PerformLayout();
            ((ISupportInitialize)this.groupBox4).EndInit();
            ((Control)this.groupBox4).ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Appends one row per class after the three header rows. Column 0 gets ItemArray[1], which
        /// ViewTimeTable passes as the class key. Column 1 gets ItemArray[0], which is shown.
        /// </summary>
        private void LoadClassToGrid() {
            // Starts at 3 because ViewDayPeriods has already added header rows 0 to 2.
            int rowIndex = 3;
            DivisionSP divisionSp = new DivisionSP();
            DataTable dataTable = new DataTable();
            // If this table has no rows, no class rows are added, and the inner loop of
            // ViewTimeTable does nothing.
            DataTable classCategory = divisionSp.ViewAllDivisionInRoomCategoryClass();
            foreach (DataRow dataRow in classCategory.Rows) {
                // Rows.Add appends at the end. The new row's index matches rowIndex only when the
                // grid held just the three header rows before the loop, which is why
                // ViewDayPeriods must have cleared and rebuilt the grid first.
                this.dgvTeacher.Rows.Add();
                this.dgvTeacher[0, rowIndex].Value = dataRow.ItemArray[1].ToString();
                this.dgvTeacher[1, rowIndex].Value = dataRow.ItemArray[0].ToString();
                // Bisque matches the shading of the header cells, so the class code column reads
                // as a row header.
                this.dgvTeacher[1, rowIndex].Style.BackColor = Color.Bisque;
                this.dgvTeacher.Rows[rowIndex].Height = 30;
                ++rowIndex;
            }
        }

        /// <summary>
        /// Same order as btnRefresh_Click, and for the same reason: each step depends on the grid
        /// the previous one built.
        /// </summary>
        private void rptWholeClassTimetable1_Load(object sender, EventArgs e) {
            this.DisplaySchoolDetails();
            this.ViewDayPeriods();
            this.LoadClassToGrid();
            this.ViewTimeTable();
            // Setting the index raises SelectedIndexChanged, so the grid opens with all days
            // shown.
            this.cmbSearch.SelectedIndex = 0;
        }

        /// <summary>
        /// pDayId is compared as text with the day id in hidden row 0, so the day ids must be "1"
        /// to "7" in the same order as the combo items.
        /// </summary>
        private void SearchDay(string pDayId) {
            // Columns from index 2 on are the period columns. Columns 0 and 1 are never touched
            // here.
            for (int index = 2; index < this.dgvTeacher.Columns.Count; ++index) {
                // Row 0 of every period column is set in ViewDayPeriods, so Value is not null
                // here. For example, pDayId "3" leaves visible only the columns whose row 0 holds
                // "3".
                if (this.dgvTeacher[index, 0].Value.ToString() != pDayId)
                    this.dgvTeacher.Columns[index].Visible = false;
                else
                    this.dgvTeacher.Columns[index].Visible = true;
            }
        }

        /// <summary>
        /// Builds the grid's header rows and must run before LoadClassToGrid and ViewTimeTable. Row
        /// 0 (hidden) holds each column's day id, row 1 the day name, and row 2 the period number.
        /// Class rows start at index 3.
        /// </summary>
        private void ViewDayPeriods() {
            // Columns 0 (hidden ClassID) and 1 (frozen class code) come first, so period columns
            // start at 2.
            int columnIndex = 2;
            // Clearing the columns also drops every row, so a refresh rebuilds the grid from
            // nothing.
            this.dgvTeacher.Columns.Clear();
            // Column 0 holds the class key that ViewTimeTable sends to the query. It is hidden a
            // few lines below.
            this.dgvTeacher.Columns.Add("ClassID", "ClassID");
            this.dgvTeacher.Columns.Add("ClassCODE", "Class");
            // These three header rows are why class rows and the loops in ViewTimeTable start at
            // 3.
            this.dgvTeacher.Rows.Add(3);
            // Freezing keeps the class code in view while the user scrolls sideways through the
            // period columns.
            this.dgvTeacher.Columns[1].Frozen = true;
            this.dgvTeacher.Columns[1].Width = 60;
            this.dgvTeacher.Columns[0].Visible = false;
            DataTable dataTable = new DataTable();
            // Each result row gives the day id at position 0, the day name at 1 and the period
            // count at 2.
            DataTable table = new RoomDaySettingsSP().ViewMaxPeriodonEachDay();
            // With the column headers hidden, this cell serves as the header of the class column.
            this.dgvTeacher[1, 1].Value = "Class";
            this.dgvTeacher[1, 0].Style.BackColor = Color.Bisque;
            this.dgvTeacher[1, 1].Style.BackColor = Color.Bisque;
            this.dgvTeacher[1, 2].Style.BackColor = Color.Bisque;
            foreach (DataRow dataRow in table.Rows) {
                // ItemArray[2] is the number of periods for that day. int.Parse throws if it is
                // not numeric. With a value of 0, the day gets no columns.
                int periodCount = int.Parse(dataRow.ItemArray[2].ToString());
                // Each day gets one column per period. For example, a day with 4 periods followed
                // by one with 3 fills columns 2 to 8.
                for (int index = 1; index <= periodCount; ++index) {
                    // The column name and header text are both the day id. Since the headers are
                    // hidden, the user sees the day name and period number from rows 1 and 2
                    // instead.
                    this.dgvTeacher.Columns.Add(dataRow.ItemArray[0].ToString(), dataRow.ItemArray[0].ToString());
                    this.dgvTeacher.Columns[columnIndex].Width = 60;
                    this.dgvTeacher.Columns[columnIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                    // For example, a day with id "2" and 3 periods gives three columns, each with
                    // "2" in row 0 and the day name in row 1, and with "1", "2" and "3" in row 2.
                    this.dgvTeacher[columnIndex, 0].Value = dataRow.ItemArray[0].ToString();
                    this.dgvTeacher[columnIndex, 1].Value = dataRow.ItemArray[1].ToString();
                    this.dgvTeacher[columnIndex, 2].Value = index.ToString();
                    this.dgvTeacher[columnIndex, 0].Style.BackColor = Color.Bisque;
                    this.dgvTeacher[columnIndex, 1].Style.BackColor = Color.Bisque;
                    this.dgvTeacher[columnIndex, 2].Style.BackColor = Color.Bisque;
                    ++columnIndex;
                }
            }
            // Row 0 stays in the grid for SearchDay and ViewTimeTable to read, but the user never
            // sees it.
            this.dgvTeacher.Rows[0].Visible = false;
            // Freezing rows 1 and 2 keeps the day name and period number in view while the user
            // scrolls down through the classes.
            this.dgvTeacher.Rows[1].Frozen = true;
            this.dgvTeacher.Rows[2].Frozen = true;
        }

        /// <summary>
        /// Queries once per class row and period column. For example, 10 classes and 40 period
        /// columns make 400 calls on the UI thread, so the wait cursor is shown.
        /// </summary>
        public void ViewTimeTable() {
            DataTable dataTable1 = new DataTable();
            TimeTableSP timeTableSp = new TimeTableSP();
            // The outer loop goes over the period columns and the inner loop over the class rows,
            // starting past the three header rows.
            for (int columnIndex = 2; columnIndex < this.dgvTeacher.Columns.Count; ++columnIndex) {
                // Setting the cursor only changes how the pointer looks. The queries still run one
                // after another on the UI thread.
                Cursor.Current = Cursors.WaitCursor;
                for (int rowIndex = 3; rowIndex < this.dgvTeacher.Rows.Count; ++rowIndex) {
                    // Takes the class key from column 0, the day id from hidden row 0 and the
                    // period number from row 2 of this column.
                    DataTable table = timeTableSp.ViewClassTimetableofSinglePeriod(this.dgvTeacher[0, rowIndex].Value.ToString(), this.dgvTeacher[columnIndex, 0].Value.ToString(), int.Parse(this.dgvTeacher[columnIndex, 2].Value.ToString()));
                    if (table.Rows.Count > 0) {
                        // The cell is reset only when rows come back, so a period with no rows
                        // keeps whatever value the cell already had.
                        this.dgvTeacher[columnIndex, rowIndex].Value = null;
                        foreach (DataRow dataRow in table.Rows) {
                            // Several entries for one period are joined with "/". For example, "A"
                            // then "B" gives "A/B". A leading empty value does not start the text.
                            if (this.dgvTeacher[columnIndex, rowIndex].Value != null)
                                this.dgvTeacher[columnIndex, rowIndex].Value = this.dgvTeacher[columnIndex, rowIndex].Value + "/" + dataRow.ItemArray[0].ToString();
                            else if (dataRow.ItemArray[0].ToString() != "")
                                this.dgvTeacher[columnIndex, rowIndex].Value = dataRow.ItemArray[0].ToString();
                        }
                    }
                }
            }
            // This also runs when there are no period columns, and it restores the normal cursor
            // after the last query.
            Cursor.Current = Cursors.Default;
        }
    }
}
