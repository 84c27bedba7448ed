/*
 * Lets a user build a combined period block, a set of class, teacher and subject rows that share
 * one period count, and store it as a master record with one detail and one allotment per row.
 * btnAdd_Click checks each entry against the room period total from CheckPeriod and against the
 * other grid rows, then writes it into the grid. No entry is stored until btnSave_Click runs Save
 * or Edit and then SaveTimetable, which adds empty timetable slots for each row's teacher.
 * Choosing a saved block in cmbSearch loads it and switches to edit mode; rows deleted from the
 * grid are then queued in dtGridValue and removed from the store only at save time. The boolean
 * fields, set by the grid selection handlers, decide whether Add appends a row or overwrites the
 * selected one, and Clear returns the form to a fresh block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// The grid's five columns hold the hidden detail id, class name, teacher code, subject code
    /// and period count, and the code reads cells by the indices 0 to 4, so the column order set in
    /// InitializeComponent must stay as it is.
    /// </summary>
    public class frmCombinedPeriod : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set to 1 by btnAdd_Click when the teacher or subject fails its existence check, which
        /// stops that click from touching the grid; btnAdd_Click puts it back to 0 before leaving
        /// the day-settings branch.
        /// </summary>
        int intLeave = 0;
        /// <summary>
        /// Result of the row and period checks in btnAdd_Click: 1 means a check failed and no grid
        /// row may be written, 0 means the row may be added or overwritten. btnAdd_Click resets it
        /// to 0 on entry.
        /// </summary>
        int intSamerow = 0;
        /// <summary>
        /// Periods still free for the selected class, computed as SetPeriod minus the class's
        /// period sum; it is shown in the refusal messages of the new-block path.
        /// </summary>
        int intSubPeriod = 0;
        /// <summary>
        /// Set by dgvCombinedperiod_CellEnter when a row is picked outside edit mode, so the next
        /// Add overwrites the current row instead of appending; cleared after that overwrite, by a
        /// row deletion and by Clear.
        /// </summary>
        bool isAddSame = false;
        /// <summary>
        /// While true, dgvCombinedperiod_CellEnter ignores its events. A user row deletion sets it
        /// so the row that becomes current is not loaded into the inputs; a mouse click or an
        /// Enter, arrow or page key in the grid, or Clear, turns it off again.
        /// </summary>
        bool isCellEnter = false;
        /// <summary>
        /// True when CheckPeriod found no day settings for the class's room; btnAdd_Click then
        /// skips every check and adds nothing. CheckPeriod sets it back to false when settings
        /// exist, and Load and Clear reset it.
        /// </summary>
        bool isDaySet = false;
        /// <summary>
        /// In edit mode, true means the next Add appends a new row to the loaded block; selecting a
        /// row sets it false so Add overwrites that row instead. Loading a block, deleting a row
        /// and finishing an overwrite set it true.
        /// </summary>
        bool isDelete = false;
        /// <summary>
        /// True after a saved block is loaded through cmbSearch; it makes btnAdd_Click use the
        /// edit-mode checks and btnSave_Click call Edit instead of Save.
        /// </summary>
        bool isEdit = false;
        /// <summary>
        /// Set by btnSave_Click's pairwise scan when two rows carry different period counts; true
        /// stops the save.
        /// </summary>
        bool isPeriodMismatch = false;
        /// <summary>
        /// In edit mode, true while a grid row is selected for change: btnAdd_Click then checks the
        /// entry against the other rows and overwrites the current row, and cmbClassName_KeyDown
        /// accepts that row's own class.
        /// </summary>
        bool isrowselet = false;
        /// <summary>
        /// Gate for cmbSearch_SelectedIndexChanged; it becomes true only at the end of Load, so any
        /// selection events raised while FillSearchCombo first binds the list do not load a block.
        /// </summary>
        bool isSearch = false;
        /// <summary>
        /// Queue of saved detail ids whose rows the user deleted in edit mode. Its single column
        /// 'Combined Period Id' is added by CreatingDatatable; DeleteCombinedPeriodId fills it,
        /// btnAdd_Click reads it for the period check, and DeleteSelectedCombnedPeriodId, Clear and
        /// a change of search selection empty it.
        /// </summary>
        DataTable dtGridValue = new DataTable();

        private DevExpress.XtraEditors.GroupControl gcCombinedPeriod;
        private DevExpress.XtraEditors.GroupControl gcInnerLayer;
        /// <summary>
        /// Shows the id of the block being built or edited; Load, Clear and Save fill it from
        /// MaxOfCombinedMasterId, while loading a saved block or row puts that block's id in it.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtCombinedNo;
        private DevExpress.XtraEditors.LabelControl lblCombinedNo;
        private System.Windows.Forms.ComboBox cmbClassName;
        private DevExpress.XtraEditors.LabelControl lblClassName;
        private System.Windows.Forms.ComboBox cmbTeacherName;
        private DevExpress.XtraEditors.LabelControl lblTeacherName;
        private DevExpress.XtraEditors.LabelControl lblSubjectName;
        private System.Windows.Forms.ComboBox cmbSubjectName;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.TextEdit txtNoOfPeriod;
        private DevExpress.XtraEditors.LabelControl lblNoOfPeriod;
        private System.Windows.Forms.DataGridView dgvCombinedperiod;
        /// <summary>
        /// Hidden column holding the saved detail id; an empty cell marks a row added in this
        /// session, which Edit inserts rather than updates.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn classPeriod;
        private System.Windows.Forms.DataGridViewTextBoxColumn periodTeacher;
        private System.Windows.Forms.DataGridViewTextBoxColumn periodSubject;
        private System.Windows.Forms.DataGridViewTextBoxColumn periods;
        private DevExpress.XtraEditors.LabelControl lblSearch;
        /// <summary>
        /// Lists saved block ids; choosing one loads that block for editing.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSearch;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnSave;

        /// <summary>
        /// Only builds the controls; the lists, the dtGridValue column and the first block id are
        /// set up in frmCombinedPeriod_Load.
        /// </summary>
        public frmCombinedPeriod()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: places the inputs and buttons in two nested group panels and wires the
        /// event handlers below. cmbClassName and cmbSearch are drop-down lists, so only listed
        /// values can be chosen, while the teacher and subject combos accept typed text and are
        /// therefore checked through CheckDuplicateTeacherCode and CheckDuplicateSubjectCode. The
        /// grid is read-only, selects whole single rows and allows no user-added rows, so its rows
        /// come from btnAdd_Click and cmbSearch_SelectedIndexChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCombinedPeriod));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gcCombinedPeriod = new DevExpress.XtraEditors.GroupControl();
            this.gcInnerLayer = new DevExpress.XtraEditors.GroupControl();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.lblSearch = new DevExpress.XtraEditors.LabelControl();
            this.dgvCombinedperiod = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.classPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.periodTeacher = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.periodSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.periods = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.txtNoOfPeriod = new DevExpress.XtraEditors.TextEdit();
            this.lblNoOfPeriod = new DevExpress.XtraEditors.LabelControl();
            this.cmbSubjectName = new System.Windows.Forms.ComboBox();
            this.lblSubjectName = new DevExpress.XtraEditors.LabelControl();
            this.cmbTeacherName = new System.Windows.Forms.ComboBox();
            this.lblTeacherName = new DevExpress.XtraEditors.LabelControl();
            this.cmbClassName = new System.Windows.Forms.ComboBox();
            this.lblClassName = new DevExpress.XtraEditors.LabelControl();
            this.txtCombinedNo = new DevExpress.XtraEditors.TextEdit();
            this.lblCombinedNo = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcCombinedPeriod)).BeginInit();
            this.gcCombinedPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcInnerLayer)).BeginInit();
            this.gcInnerLayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCombinedperiod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoOfPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCombinedNo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gcCombinedPeriod
            // 
            this.gcCombinedPeriod.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcCombinedPeriod.Appearance.Options.UseFont = true;
            this.gcCombinedPeriod.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.gcCombinedPeriod.AppearanceCaption.Options.UseFont = true;
            this.gcCombinedPeriod.Controls.Add(this.gcInnerLayer);
            this.gcCombinedPeriod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCombinedPeriod.Location = new System.Drawing.Point(0, 0);
            this.gcCombinedPeriod.Name = "gcCombinedPeriod";
            this.gcCombinedPeriod.Size = new System.Drawing.Size(843, 679);
            this.gcCombinedPeriod.TabIndex = 0;
            this.gcCombinedPeriod.Text = "Combined Period";
            // 
            // gcInnerLayer
            // 
            this.gcInnerLayer.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.gcInnerLayer.Appearance.Options.UseFont = true;
            this.gcInnerLayer.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcInnerLayer.AppearanceCaption.Options.UseFont = true;
            this.gcInnerLayer.Controls.Add(this.btnExit);
            this.gcInnerLayer.Controls.Add(this.btnClear);
            this.gcInnerLayer.Controls.Add(this.btnDelete);
            this.gcInnerLayer.Controls.Add(this.btnSave);
            this.gcInnerLayer.Controls.Add(this.cmbSearch);
            this.gcInnerLayer.Controls.Add(this.lblSearch);
            this.gcInnerLayer.Controls.Add(this.dgvCombinedperiod);
            this.gcInnerLayer.Controls.Add(this.btnAdd);
            this.gcInnerLayer.Controls.Add(this.txtNoOfPeriod);
            this.gcInnerLayer.Controls.Add(this.lblNoOfPeriod);
            this.gcInnerLayer.Controls.Add(this.cmbSubjectName);
            this.gcInnerLayer.Controls.Add(this.lblSubjectName);
            this.gcInnerLayer.Controls.Add(this.cmbTeacherName);
            this.gcInnerLayer.Controls.Add(this.lblTeacherName);
            this.gcInnerLayer.Controls.Add(this.cmbClassName);
            this.gcInnerLayer.Controls.Add(this.lblClassName);
            this.gcInnerLayer.Controls.Add(this.txtCombinedNo);
            this.gcInnerLayer.Controls.Add(this.lblCombinedNo);
            this.gcInnerLayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcInnerLayer.Location = new System.Drawing.Point(2, 23);
            this.gcInnerLayer.Name = "gcInnerLayer";
            this.gcInnerLayer.ShowCaption = false;
            this.gcInnerLayer.Size = new System.Drawing.Size(839, 654);
            this.gcInnerLayer.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Appearance.Options.UseFont = true;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(747, 607);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(87, 37);
            this.btnExit.TabIndex = 134;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnClear
            // 
            this.btnClear.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Appearance.Options.UseFont = true;
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.Location = new System.Drawing.Point(652, 607);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(87, 37);
            this.btnClear.TabIndex = 133;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Appearance.Options.UseFont = true;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(558, 607);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(87, 37);
            this.btnDelete.TabIndex = 132;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(463, 607);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 37);
            this.btnSave.TabIndex = 131;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cmbSearch
            // 
            this.cmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch.FormattingEnabled = true;
            this.cmbSearch.Location = new System.Drawing.Point(120, 614);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(186, 23);
            this.cmbSearch.TabIndex = 130;
            this.cmbSearch.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_SelectedIndexChanged);
            // 
            // lblSearch
            // 
            this.lblSearch.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearch.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblSearch.Appearance.Image")));
            this.lblSearch.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSearch.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblSearch.Location = new System.Drawing.Point(6, 607);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(108, 36);
            this.lblSearch.TabIndex = 12;
            this.lblSearch.Text = "Search By Id";
            // 
            // dgvCombinedperiod
            // 
            this.dgvCombinedperiod.AllowUserToAddRows = false;
            this.dgvCombinedperiod.AllowUserToResizeColumns = false;
            this.dgvCombinedperiod.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvCombinedperiod.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCombinedperiod.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCombinedperiod.BackgroundColor = System.Drawing.Color.White;
            this.dgvCombinedperiod.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvCombinedperiod.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCombinedperiod.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.classPeriod,
            this.periodTeacher,
            this.periodSubject,
            this.periods});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(202)))), ((int)(((byte)(113)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.DarkBlue;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCombinedperiod.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCombinedperiod.Location = new System.Drawing.Point(6, 91);
            this.dgvCombinedperiod.MultiSelect = false;
            this.dgvCombinedperiod.Name = "dgvCombinedperiod";
            this.dgvCombinedperiod.ReadOnly = true;
            this.dgvCombinedperiod.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dgvCombinedperiod.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCombinedperiod.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCombinedperiod.Size = new System.Drawing.Size(828, 510);
            this.dgvCombinedperiod.TabIndex = 11;
            this.dgvCombinedperiod.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCombinedperiod_CellEnter);
            this.dgvCombinedperiod.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCombinedperiod_RowHeaderMouseClick);
            this.dgvCombinedperiod.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvCombinedperiod_UserDeletingRow);
            this.dgvCombinedperiod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvCombinedperiod_KeyDown);
            this.dgvCombinedperiod.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvCombinedperiod_MouseClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "CombinedDetailsId";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // classPeriod
            // 
            this.classPeriod.HeaderText = "Class";
            this.classPeriod.Name = "classPeriod";
            this.classPeriod.ReadOnly = true;
            // 
            // periodTeacher
            // 
            this.periodTeacher.HeaderText = "Teacher";
            this.periodTeacher.Name = "periodTeacher";
            this.periodTeacher.ReadOnly = true;
            // 
            // periodSubject
            // 
            this.periodSubject.HeaderText = "Subject";
            this.periodSubject.Name = "periodSubject";
            this.periodSubject.ReadOnly = true;
            // 
            // periods
            // 
            this.periods.HeaderText = "No of periods";
            this.periods.MaxInputLength = 2;
            this.periods.Name = "periods";
            this.periods.ReadOnly = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Appearance.Options.UseFont = true;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(762, 5);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(72, 51);
            this.btnAdd.TabIndex = 10;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtNoOfPeriod
            // 
            this.txtNoOfPeriod.Location = new System.Drawing.Point(458, 35);
            this.txtNoOfPeriod.Name = "txtNoOfPeriod";
            this.txtNoOfPeriod.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNoOfPeriod.Properties.Appearance.Options.UseFont = true;
            this.txtNoOfPeriod.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.False;
            this.txtNoOfPeriod.Size = new System.Drawing.Size(264, 22);
            this.txtNoOfPeriod.TabIndex = 9;
            this.txtNoOfPeriod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNoOfPeriod_KeyDown);
            this.txtNoOfPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNoOfPeriod_KeyPress);
            // 
            // lblNoOfPeriod
            // 
            this.lblNoOfPeriod.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoOfPeriod.Location = new System.Drawing.Point(375, 37);
            this.lblNoOfPeriod.Name = "lblNoOfPeriod";
            this.lblNoOfPeriod.Size = new System.Drawing.Size(69, 15);
            this.lblNoOfPeriod.TabIndex = 8;
            this.lblNoOfPeriod.Text = "No Of Period";
            // 
            // cmbSubjectName
            // 
            this.cmbSubjectName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSubjectName.FormattingEnabled = true;
            this.cmbSubjectName.Location = new System.Drawing.Point(90, 62);
            this.cmbSubjectName.Name = "cmbSubjectName";
            this.cmbSubjectName.Size = new System.Drawing.Size(258, 23);
            this.cmbSubjectName.TabIndex = 7;
            this.cmbSubjectName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSubjectName_KeyDown);
            // 
            // lblSubjectName
            // 
            this.lblSubjectName.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubjectName.Location = new System.Drawing.Point(10, 66);
            this.lblSubjectName.Name = "lblSubjectName";
            this.lblSubjectName.Size = new System.Drawing.Size(74, 15);
            this.lblSubjectName.TabIndex = 6;
            this.lblSubjectName.Text = "Subject Name";
            // 
            // cmbTeacherName
            // 
            this.cmbTeacherName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTeacherName.FormattingEnabled = true;
            this.cmbTeacherName.Location = new System.Drawing.Point(458, 6);
            this.cmbTeacherName.Name = "cmbTeacherName";
            this.cmbTeacherName.Size = new System.Drawing.Size(264, 23);
            this.cmbTeacherName.TabIndex = 5;
            this.cmbTeacherName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTeacherName_KeyDown);
            // 
            // lblTeacherName
            // 
            this.lblTeacherName.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTeacherName.Location = new System.Drawing.Point(375, 10);
            this.lblTeacherName.Name = "lblTeacherName";
            this.lblTeacherName.Size = new System.Drawing.Size(77, 15);
            this.lblTeacherName.TabIndex = 4;
            this.lblTeacherName.Text = "Teacher Name";
            // 
            // cmbClassName
            // 
            this.cmbClassName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClassName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbClassName.FormattingEnabled = true;
            this.cmbClassName.Location = new System.Drawing.Point(90, 34);
            this.cmbClassName.Name = "cmbClassName";
            this.cmbClassName.Size = new System.Drawing.Size(258, 23);
            this.cmbClassName.TabIndex = 3;
            this.cmbClassName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbClassName_KeyDown);
            // 
            // lblClassName
            // 
            this.lblClassName.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClassName.Location = new System.Drawing.Point(10, 37);
            this.lblClassName.Name = "lblClassName";
            this.lblClassName.Size = new System.Drawing.Size(62, 15);
            this.lblClassName.TabIndex = 2;
            this.lblClassName.Text = "Class Name";
            // 
            // txtCombinedNo
            // 
            this.txtCombinedNo.Location = new System.Drawing.Point(90, 7);
            this.txtCombinedNo.Name = "txtCombinedNo";
            this.txtCombinedNo.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCombinedNo.Properties.Appearance.Options.UseFont = true;
            this.txtCombinedNo.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.False;
            this.txtCombinedNo.Size = new System.Drawing.Size(95, 22);
            this.txtCombinedNo.TabIndex = 1;
            this.txtCombinedNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCombinedNo_KeyDown);
            // 
            // lblCombinedNo
            // 
            this.lblCombinedNo.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCombinedNo.Location = new System.Drawing.Point(10, 11);
            this.lblCombinedNo.Name = "lblCombinedNo";
            this.lblCombinedNo.Size = new System.Drawing.Size(75, 15);
            this.lblCombinedNo.TabIndex = 0;
            this.lblCombinedNo.Text = "Combined No";
            // 
            // frmCombinedPeriod
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(843, 679);
            this.ControlBox = false;
            this.Controls.Add(this.gcCombinedPeriod);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmCombinedPeriod";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmCombinedPeriod_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcCombinedPeriod)).EndInit();
            this.gcCombinedPeriod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcInnerLayer)).EndInit();
            this.gcInnerLayer.ResumeLayout(false);
            this.gcInnerLayer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCombinedperiod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoOfPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCombinedNo.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Validates the entered class, teacher, subject and period count and writes them into the
        /// grid, as a new row or over the selected one; the store is only read here. Which branch
        /// runs depends on isEdit, isAddSame, isDelete and isrowselet as left by the grid handlers.
        /// A refused entry shows a message and leaves the grid as it was.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            intSamerow = 0;
            // intValue holds the period sum returned for the class; intPeriod is that sum, less
            // the block's own periods in some edit paths, plus the entered count, and must not
            // exceed SetPeriod for the row to be accepted.
            int intPeriod = 0, intCount = 0, intValue, intEditValue = 0, remPeriod = 0;

            int SetPeriod = 0;
            RoomSP objRoomSP = new RoomSP();
            // All four inputs must be non-empty; teacher and subject are trimmed first, class and
            // period count are not.
            if (txtNoOfPeriod.Text != "" && cmbClassName.Text != "" && cmbSubjectName.Text.Trim() != "" && cmbTeacherName.Text.Trim() != "")
            {
                SubjectInfo objSubInfo = new SubjectInfo();
                SubjectSP objSubSP = new SubjectSP();
                TeacherInfo objTeaInfo = new TeacherInfo();
                TeacherSP objTeaSP = new TeacherSP();
                AllotmentSP objAllotSp = new AllotmentSP();

                CombinedTeacherClassMasterInfo objCombMasterInfo = new CombinedTeacherClassMasterInfo();
                CombinedTeacherClassMasterSP objCombMasterSP = new CombinedTeacherClassMasterSP();

                string teacherName = cmbTeacherName.Text.Trim();
                string subjectName = cmbSubjectName.Text.Trim();

                // CheckPeriod runs first because it sets isDaySet: with no day settings for the
                // class's room it returns 0 and the whole check below is skipped.
                SetPeriod = CheckPeriod();

                if (isDaySet == false)
                {
                    if (teacherName != "")
                    {
                        // A true result is taken as an existing teacher; any other text is
                        // refused, the list is reloaded, and intLeave = 1 stops the rest of this
                        // click.
                        if (objTeaSP.CheckDuplicateTeacherCode(teacherName))
                        {
                            cmbTeacherName.AutoCompleteMode = AutoCompleteMode.None;
                            cmbSubjectName.Focus();
                            intLeave = 0;
                        }
                        else
                        {
                            XtraMessageBox.Show("Select an existing teacher", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            FillTeacherCombo();
                            cmbTeacherName.Focus();
                            intLeave = 1;
                        }
                    }
                    // The subject is checked only when the teacher passed, so one click shows at
                    // most one of the two messages.
                    if (intLeave == 0)
                    {
                        if (subjectName != "")
                        {
                            if (objSubSP.CheckDuplicateSubjectCode(subjectName))
                            {
                                cmbSubjectName.AutoCompleteMode = AutoCompleteMode.None;
                                txtNoOfPeriod.Focus();
                                intLeave = 0;
                            }
                            else
                            {
                                XtraMessageBox.Show("Select a valid subject", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                FillSubjectCombo();
                                cmbSubjectName.Focus();
                                intLeave = 1;
                            }
                        }
                    }

                    if (cmbClassName.Text != "")
                    {
                        // Period sum that the allotment store returns for the selected class's
                        // division id; the room total from CheckPeriod is its upper bound.
                        intValue = objAllotSp.ViewSumOfPeriodsByDivisionIDForCLBLAB(cmbClassName.SelectedValue.ToString());
                        // A count of "0" counts as missing; a typed count such as "05" passes and
                        // parses to 5.
                        if (txtNoOfPeriod.Text != "" && intLeave == 0 && txtNoOfPeriod.Text != "0")
                        {
                            int numberOfRows, currentRow;
                            // Row count before any Rows.Add, so it is also the index the appended
                            // row receives.
                            numberOfRows = dgvCombinedperiod.Rows.Count;

                            if (isEdit == false)
                            {
                                // The class is already above its room total before this entry, so
                                // nothing can be added.
                                if (intValue > SetPeriod)
                                {
                                    XtraMessageBox.Show(String.Format("{0} has {1} periods left", cmbClassName.Text, intSubPeriod), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    txtNoOfPeriod.Focus();
                                    txtNoOfPeriod.Text = "";
                                }
                                else
                                {
                                    // Example: room total 40, class sum 36, entry 5 gives
                                    // intPeriod 41 > 40 and is refused with 4 periods left; an
                                    // entry of 4 reaches exactly 40 and passes.
                                    intEditValue = Int32.Parse(txtNoOfPeriod.Text);
                                    intSubPeriod = SetPeriod - intValue;
                                    intPeriod = intValue + intEditValue;

                                    if (intPeriod > SetPeriod)
                                    {
                                        XtraMessageBox.Show(String.Format("{0} has {1} periods left", cmbClassName.Text, intSubPeriod), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        txtNoOfPeriod.Focus();
                                        txtNoOfPeriod.Text = "";
                                    }
                                    else
                                    {
                                        //When adding new row
                                        if (isAddSame == false)
                                        {
                                            intSamerow = 0;
                                            // Rules against every existing row: a teacher may
                                            // appear again only with the same subject, and a class
                                            // may appear only once per block. The first breach
                                            // shows its message and ends the scan.
                                            foreach (DataGridViewRow dr in dgvCombinedperiod.Rows)
                                            {
                                                //for teachers
                                                if ((dr.Cells[2].Value.ToString() == cmbTeacherName.Text) && (dr.Cells[3].Value.ToString() != cmbSubjectName.Text))
                                                {
                                                    XtraMessageBox.Show("Combined entry not possible for same teacher with different subject", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    cmbTeacherName.Focus();
                                                    intSamerow = 1;
                                                    break;
                                                }
                                                if ((dr.Cells[1].Value.ToString() == cmbClassName.Text))
                                                {
                                                    XtraMessageBox.Show("Combined entry not possible for same class", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    cmbClassName.Focus();
                                                    intSamerow = 1;
                                                    break;
                                                }
                                                intSamerow = 0;
                                            }

                                            if (intSamerow == 0)
                                            {
                                                //cell 0 =  Combined Details Id (CombinedTeacherClassDetailsId
                                                dgvCombinedperiod.Rows.Add();
                                                // Cell 0 stays empty for a row not yet saved; Edit
                                                // relies on that to insert the row rather than
                                                // update it.
                                                dgvCombinedperiod.Rows[numberOfRows].Cells[1].Value = cmbClassName.Text;
                                                dgvCombinedperiod.Rows[numberOfRows].Cells[2].Value = teacherName;
                                                dgvCombinedperiod.Rows[numberOfRows].Cells[3].Value = subjectName;
                                                dgvCombinedperiod.Rows[numberOfRows].Cells[4].Value = txtNoOfPeriod.Text;

                                                cmbClassName.SelectedIndex = -1;
                                                cmbSubjectName.SelectedIndex = -1;
                                                cmbTeacherName.SelectedIndex = -1;
                                                txtNoOfPeriod.Text = "";
                                                cmbClassName.Focus();
                                                cmbTeacherName.AutoCompleteMode = AutoCompleteMode.None;
                                                cmbSubjectName.AutoCompleteMode = AutoCompleteMode.None;
                                                cmbTeacherName.Text = "";
                                                cmbSubjectName.Text = "";
                                            }
                                        }
                                        else
                                        {
                                            // isAddSame path: a row was picked outside edit mode,
                                            // so the same rules are checked against every other
                                            // row and the current row is replaced.
                                            intSamerow = 0;
                                            if (dgvCombinedperiod.Rows.Count > 0)
                                            {
                                                foreach (DataGridViewRow dr in dgvCombinedperiod.Rows)
                                                {
                                                    // The row being replaced is skipped so it cannot
                                                    // clash with its own old class or teacher.
                                                    if (dr != dgvCombinedperiod.CurrentRow)
                                                    {
                                                        if ((dr.Cells[2].Value.ToString() == cmbTeacherName.Text) && (dr.Cells[3].Value.ToString() != cmbSubjectName.Text))
                                                        {
                                                            XtraMessageBox.Show("Combined entry not possible for same teacher with different subject", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                            cmbTeacherName.Focus();
                                                            intSamerow = 1;
                                                            break;
                                                        }
                                                        if ((dr.Cells[1].Value.ToString() == cmbClassName.Text))
                                                        {
                                                            XtraMessageBox.Show("Combined entry not possible for same class", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                            cmbClassName.Focus();
                                                            intSamerow = 1;
                                                            break;
                                                        }
                                                        intSamerow = 0;
                                                    }
                                                }

                                                if (intSamerow == 0)
                                                {
                                                    // CurrentRow is the row loaded by
                                                    // dgvCombinedperiod_CellEnter; its values are
                                                    // replaced in place, and isAddSame is cleared so the
                                                    // next Add appends again.
                                                    currentRow = dgvCombinedperiod.CurrentRow.Index;
                                                    dgvCombinedperiod.Rows[currentRow].Cells[1].Value = cmbClassName.Text;
                                                    dgvCombinedperiod.Rows[currentRow].Cells[2].Value = teacherName;
                                                    dgvCombinedperiod.Rows[currentRow].Cells[3].Value = subjectName;
                                                    dgvCombinedperiod.Rows[currentRow].Cells[4].Value = txtNoOfPeriod.Text;

                                                    cmbClassName.Focus();
                                                    cmbTeacherName.Text = "";
                                                    cmbSubjectName.Text = "";

                                                    cmbClassName.SelectedIndex = -1;
                                                    cmbSubjectName.SelectedIndex = -1;
                                                    cmbTeacherName.SelectedIndex = -1;
                                                    txtNoOfPeriod.Text = "";
                                                    isAddSame = false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Edit mode with a saved block loaded; it runs only when cmbSearch
                            // shows a block id. isDelete selects the append path and isrowselet
                            // the overwrite path below.
                            if (isEdit == true)
                            {
                                if (cmbSearch.Text != "")
                                {

                                    if (isDelete == true)
                                    {
                                        // Append path in edit mode: the new row is checked against
                                        // every existing row with the same teacher and class
                                        // rules.
                                        foreach (DataGridViewRow dr in dgvCombinedperiod.Rows)
                                        {
                                            if ((dr.Cells[2].Value.ToString() == cmbTeacherName.Text) && (dr.Cells[3].Value.ToString() != cmbSubjectName.Text))
                                            {
                                                XtraMessageBox.Show("Combined entry not possible for same teacher with different subject", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                cmbTeacherName.Focus();
                                                intSamerow = 1;
                                                break;
                                            }
                                            else if ((dr.Cells[1].Value.ToString() == cmbClassName.Text))
                                            {
                                                XtraMessageBox.Show("Combined entry not possible for same class", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                cmbClassName.Focus();
                                                intSamerow = 1;
                                                cmbTeacherName.AutoCompleteMode = AutoCompleteMode.None;
                                                cmbSubjectName.AutoCompleteMode = AutoCompleteMode.None;
                                                break;
                                            }
                                            else
                                            {
                                                intSamerow = 0;
                                            }
                                        }


                                        if (intSamerow == 0)
                                        {
                                            if (intValue > SetPeriod)
                                            {
                                                XtraMessageBox.Show(cmbClassName.Text + " has " + remPeriod + " periods left", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                txtNoOfPeriod.Focus();
                                                txtNoOfPeriod.Text = "";
                                                intSamerow = 1;
                                            }
                                            else
                                            {
                                                // dtGridValue holds detail ids deleted from the
                                                // grid. If one of them belonged to the chosen class,
                                                // the class sum still counts this block, so the
                                                // block's stored NoOfPeriods is taken off before the
                                                // entry is added. Example: room total 40, class sum
                                                // 38 with 4 from this block, entry 5 gives intCount
                                                // 34, remPeriod 6 and intPeriod 39, which passes.
                                                if (dtGridValue.Rows.Count > 0)
                                                {
                                                    foreach (DataRow drow in dtGridValue.Rows)
                                                    {
                                                        CombinedTeacherClassDetailsSP objSP = new CombinedTeacherClassDetailsSP();
                                                        CombinedTeacherClassDetailsInfo Info = new CombinedTeacherClassDetailsInfo();

                                                        if (drow.ItemArray[0].ToString() != "")
                                                        {
                                                            Info = objSP.CombinedTeacherClassDetailsView(drow.ItemArray[0].ToString());
                                                            if (Info.DivisionId == cmbClassName.SelectedValue.ToString())
                                                            {
                                                                objCombMasterInfo = objCombMasterSP.CombinedTeacherClassMasterView(cmbSearch.SelectedValue.ToString());

                                                                intCount = intValue - objCombMasterInfo.NoOfPeriods;
                                                                intEditValue = Int32.Parse(txtNoOfPeriod.Text);
                                                                remPeriod = SetPeriod - intCount;
                                                                intPeriod = intCount + intEditValue;

                                                                // The first queued detail of the chosen class
                                                                // settles the count, so later queued ids are not
                                                                // examined.
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                // A queued detail of another class leaves the plain
                                                                // sum: intPeriod is the class sum plus the entry.
                                                                intEditValue = Int32.Parse(txtNoOfPeriod.Text);
                                                                intSubPeriod = SetPeriod - intValue;
                                                                intPeriod = intValue + intEditValue;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    intEditValue = Int32.Parse(txtNoOfPeriod.Text);
                                                    intSubPeriod = SetPeriod - intValue;
                                                    intPeriod = intValue + intEditValue;
                                                }

                                                if (intPeriod > SetPeriod)
                                                {
                                                    XtraMessageBox.Show(cmbClassName.Text + " has " + remPeriod + " periods left", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    txtNoOfPeriod.Focus();
                                                    txtNoOfPeriod.Text = "";
                                                    intSamerow = 1;
                                                }
                                                else
                                                {
                                                    intSamerow = 0;
                                                }
                                            }
                                        }
                                        if (intSamerow == 0)
                                        {
                                            // Appended as an unsaved row with an empty cell 0;
                                            // isrowselet is cleared below so the overwrite block
                                            // that follows in this same click does not also run.
                                            dgvCombinedperiod.Rows.Add();
                                            dgvCombinedperiod.Rows[numberOfRows].Cells[1].Value = cmbClassName.Text;
                                            dgvCombinedperiod.Rows[numberOfRows].Cells[2].Value = teacherName;
                                            dgvCombinedperiod.Rows[numberOfRows].Cells[3].Value = subjectName;
                                            dgvCombinedperiod.Rows[numberOfRows].Cells[4].Value = txtNoOfPeriod.Text;

                                            cmbClassName.SelectedIndex = -1;
                                            cmbSubjectName.SelectedIndex = -1;
                                            cmbTeacherName.SelectedIndex = -1;
                                            txtNoOfPeriod.Text = "";


                                            isrowselet = false;
                                            cmbClassName.Focus();
                                            cmbTeacherName.AutoCompleteMode = AutoCompleteMode.None;
                                            cmbSubjectName.AutoCompleteMode = AutoCompleteMode.None;
                                            cmbTeacherName.Text = "";
                                            cmbSubjectName.Text = "";
                                        }
                                    }
                                    // Overwrite path in edit mode: the row chosen through the grid
                                    // is replaced after checking it against every other row.
                                    if (isrowselet == true)
                                    {
                                        foreach (DataGridViewRow dr in dgvCombinedperiod.Rows)
                                        {


                                            if (dr != dgvCombinedperiod.CurrentRow)
                                            {
                                                if ((dr.Cells[2].Value.ToString() == cmbTeacherName.Text) && (dr.Cells[3].Value.ToString() != cmbSubjectName.Text))
                                                {
                                                    XtraMessageBox.Show("Combined entry not possible for same teacher with different subject", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    cmbTeacherName.Focus();
                                                    intSamerow = 1;
                                                    break;
                                                }
                                                else if ((dr.Cells[1].Value.ToString() == cmbClassName.Text))
                                                {
                                                    XtraMessageBox.Show("Combined entry not possible for same class", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    cmbClassName.Focus();
                                                    intSamerow = 1;
                                                    break;
                                                }
                                                else
                                                {
                                                    intSamerow = 0;
                                                }
                                            }
                                        }


                                        if (intSamerow == 0)
                                        {
                                            // The block's master record supplies its stored
                                            // NoOfPeriods for the adjustment below.
                                            objCombMasterInfo = objCombMasterSP.CombinedTeacherClassMasterView(cmbSearch.SelectedValue.ToString());
                                            if (intValue > SetPeriod)
                                            {
                                                XtraMessageBox.Show(cmbClassName.Text + " has " + remPeriod + " periods free", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                txtNoOfPeriod.Focus();
                                                txtNoOfPeriod.Text = "";
                                                intSamerow = 1;
                                            }
                                            else
                                            {
                                                // Same adjustment as for a newly added row in edit
                                                // mode: when the class holds a detail of this block,
                                                // the block's current NoOfPeriods is removed before
                                                // the entered value is added back. The check then
                                                // compares against SetPeriod.
                                                int intHeldPeriod = 0;
                                                // Saved details carry the class name in column 3,
                                                // the column cmbSearch_SelectedIndexChanged copies
                                                // into grid cell 1; a match means the class sum
                                                // already includes this block.
                                                foreach (DataRow drDetail in new CombinedTeacherClassDetailsSP().CombinedTeacherClassDetailsViewByCombinedMasterId(cmbSearch.SelectedValue.ToString()).Rows)
                                                {
                                                    if (drDetail.ItemArray[3].ToString() == cmbClassName.Text)
                                                    {
                                                        intHeldPeriod = objCombMasterInfo.NoOfPeriods;
                                                    }
                                                }
                                                // Example: room total 40, class sum 40 with 5 from
                                                // this block, entry 5 gives intCount 35, remPeriod 5
                                                // and intPeriod 40, which passes; an entry of 6
                                                // would be refused.
                                                intCount = intValue - intHeldPeriod;

                                                intEditValue = Int32.Parse(txtNoOfPeriod.Text);
                                                remPeriod = SetPeriod - intCount;
                                                intPeriod = intCount + intEditValue;

                                                if (intPeriod > SetPeriod)
                                                {
                                                    XtraMessageBox.Show(cmbClassName.Text + " has " + remPeriod + " periods left", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    txtNoOfPeriod.Focus();
                                                    txtNoOfPeriod.Text = "";
                                                    intSamerow = 1;
                                                }
                                                else
                                                {
                                                    intSamerow = 0;
                                                }
                                            }
                                        }
                                        if (intSamerow == 0)
                                        {
                                            // The current row is replaced; isDelete becomes true
                                            // so the next Add appends unless another row is
                                            // picked, and isrowselet is cleared.
                                            currentRow = dgvCombinedperiod.CurrentRow.Index;
                                            dgvCombinedperiod.Rows[currentRow].Cells[1].Value = cmbClassName.Text;
                                            dgvCombinedperiod.Rows[currentRow].Cells[2].Value = teacherName;
                                            dgvCombinedperiod.Rows[currentRow].Cells[3].Value = subjectName;
                                            dgvCombinedperiod.Rows[currentRow].Cells[4].Value = txtNoOfPeriod.Text;
                                            cmbClassName.Focus();
                                            cmbTeacherName.Text = "";
                                            cmbSubjectName.Text = "";

                                            cmbClassName.SelectedIndex = -1;
                                            cmbSubjectName.SelectedIndex = -1;
                                            cmbTeacherName.SelectedIndex = -1;
                                            txtNoOfPeriod.Text = "";
                                            isDelete = true;
                                            isrowselet = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Reset so a failed teacher or subject check does not block the next click;
                    // reached only when day settings exist.
                    intLeave = 0;
                }
            }
            else
            {
                XtraMessageBox.Show("Incomplete details", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// Closes only after a Yes answer; rows still in the grid are not written.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult res;
            res = XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Deletes the block chosen in cmbSearch after confirmation and then resets the form; with
        /// no block chosen nothing happens. Any exception is shown in full in a message box instead
        /// of ending the click.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult res;
                if (cmbSearch.Text != "")
                {
                    res = XtraMessageBox.Show("Do you want to delete?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                    {
                        Delete();
                        Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Checks the grid and writes the block: queued detail deletions first, then Save for a new
        /// block or Edit for a loaded one, then the teacher timetable slots. Clear comes last
        /// because Save, Edit and SaveTimetable all read the grid, and Clear empties it along with
        /// the deletion queue.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                int noOfRows = dgvCombinedperiod.Rows.Count, intRow, i;

                CombinedTeacherClassDetailsSP objDetails = new CombinedTeacherClassDetailsSP();
                CombinedTeacherClassMasterSP objMaster = new CombinedTeacherClassMasterSP();
                DataTable dtCheckOrder = new DataTable();

                // Pairwise comparison of period cells: every block row must carry the same count,
                // because the master record stores one NoOfPeriods taken from row 0. Null or empty
                // cells are not compared. With counts 4, 4, 5 the pair of rows 0 and 2 differs and
                // the save stops.
                for (intRow = 0, i = 0; i < noOfRows - 1; i++)
                {
                    for (int j = i + 1; j < noOfRows; j++)
                    {
                        if (dgvCombinedperiod.Rows[j].Cells[4].Value != null && dgvCombinedperiod.Rows[i].Cells[4].Value != null)
                        {
                            if (dgvCombinedperiod.Rows[j].Cells[4].Value.ToString() != "" && dgvCombinedperiod.Rows[i].Cells[4].Value.ToString() != "")
                            {
                                if (dgvCombinedperiod.Rows[i].Cells[4].Value.ToString() != dgvCombinedperiod.Rows[j].Cells[4].Value.ToString())
                                {
                                    XtraMessageBox.Show("Number of periods should be same for combined entry", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    isPeriodMismatch = true;
                                    intRow = i;
                                    break;
                                }
                                else
                                {
                                    isPeriodMismatch = false;
                                }
                            }
                        }
                    }
                    if (isPeriodMismatch == true)
                    {
                        break;
                    }
                }

                if (isPeriodMismatch == false)
                {
                    DivisionSP objDivSP = new DivisionSP();
                    DataTable dtSubjectId = new DataTable();
                    DivisionInfo objDivInfo = new DivisionInfo();


                    RoomDaySettingsSP objSP = new RoomDaySettingsSP();
                    // A block needs an id and at least two rows; a single row is refused with its
                    // own warning.
                    if (txtCombinedNo.Text != "" && noOfRows > 0)
                    {
                        if (noOfRows == 1)
                        {
                            XtraMessageBox.Show("Cannot save,Combined entry should contain atleast 2 entry", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            // isEdit chooses between Save and Edit; both branches run the same
                            // surrounding deletion, timetable and reset steps.
                            if (isEdit == false)
                            {
                                DeleteSelectedCombnedPeriodId();
                                Save();
                                SaveTimetable();
                                Clear();
                                XtraMessageBox.Show("Saved successfully", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            if (isEdit == true)
                            {
                                DeleteSelectedCombnedPeriodId();
                                Edit();
                                SaveTimetable();
                                Clear();
                                XtraMessageBox.Show("Saved successfully", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                isEdit = false;
                            }
                        }
                        cmbClassName.Focus();
                    }
                    else
                    {
                        XtraMessageBox.Show("Incomplete details", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Returns the period total that ViewSumOfTotalPeriodsByRoomID gives for the selected
        /// class's room, or 0. It also sets isDaySet, which btnAdd_Click reads right after the
        /// call: false when the room has day settings, true with a message when it has none. With
        /// no class selected it returns 0 and leaves isDaySet unchanged.
        /// </summary>
        public int CheckPeriod()
        {
            RoomDaySettingsSP objRoomSp = new RoomDaySettingsSP();
            DivisionSP objDivSP = new DivisionSP();
            DivisionInfo objDivInfo = new DivisionInfo();
            DataTable dtSubId = new DataTable();
            int SetPeriod = 0;
            if (cmbClassName.Text != "")
            {
                // The division record gives the room id, and the day settings are looked up by
                // that room id.
                objDivInfo = objDivSP.DivisionView(cmbClassName.SelectedValue.ToString());
                if (cmbClassName.Text != "")
                {
                    if (objRoomSp.RoomDaySettingsViewByRoomId(objDivInfo.RoomId).Rows.Count > 0)
                    {
                        SetPeriod = objRoomSp.ViewSumOfTotalPeriodsByRoomID(objDivInfo.RoomId);
                        isDaySet = false;
                        return SetPeriod;
                    }
                    else
                    {
                        XtraMessageBox.Show("Day settings not done for this class", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        isDaySet = true;
                    }
                }
            }
            return SetPeriod;
        }

        /// <summary>
        /// Returns the form to a new, empty block: a fresh block id, reloaded lists, an empty grid
        /// and deletion queue, and the mode flags switched off. isDelete, intLeave and intSamerow
        /// are not changed here.
        /// </summary>
        public void Clear()
        {
            try
            {
                CombinedTeacherClassMasterSP master = new CombinedTeacherClassMasterSP();
                // FillSearchCombo runs first, so any block its rebinding loads through
                // cmbSearch_SelectedIndexChanged is wiped again by the grid, queue and flag resets
                // that follow.
                FillSearchCombo();
                // The shown id is whatever MaxOfCombinedMasterId returns; Save asks again just
                // before inserting.
                txtCombinedNo.Text = master.MaxOfCombinedMasterId();
                txtNoOfPeriod.Text = "";
                FillClassCombo();
                FillSubjectCombo();
                FillTeacherCombo();
                dtGridValue.Rows.Clear();
                dgvCombinedperiod.Rows.Clear();
                cmbSearch.SelectedIndex = -1;
                dgvCombinedperiod.ReadOnly = true;
                isDaySet = false;
                isrowselet = false;
                isEdit = false;
                isCellEnter = false;
                cmbSubjectName.Text = "";
                cmbTeacherName.Text = "";
                isAddSame = false;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// On Enter, refuses a class already used by another grid row and otherwise moves on to the
        /// teacher combo. It applies btnAdd_Click's class rule early, and btnAdd_Click still checks
        /// again.
        /// </summary>
        private void cmbClassName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && cmbClassName.Text != "")
            {
                if (dgvCombinedperiod.Rows.Count > 0)
                {
                    if (isEdit == false)
                    {
                        // Each non-matching row moves focus to the teacher combo; a match moves it
                        // back to the class combo and ends the scan, so focus stays on the class
                        // combo whenever any row matches.
                        foreach (DataGridViewRow dr in dgvCombinedperiod.Rows)
                        {
                            if (dr.Cells[1].Value != null)
                            {
                                if (dr.Cells[1].Value.ToString() == cmbClassName.Text)
                                {
                                    XtraMessageBox.Show("Combined entry not possible for same class", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    cmbClassName.Focus();
                                    break;
                                }
                                else
                                {
                                    cmbTeacherName.Focus();
                                }
                            }
                        }
                    }
                    else
                    {
                        int currentRow = dgvCombinedperiod.CurrentRow.Index;

                        // With a row selected for change, that row's own class is accepted; only
                        // another row's class counts as a clash.
                        if (isrowselet == true)
                        {
                            if (dgvCombinedperiod.CurrentRow != null)
                            {
                                if (dgvCombinedperiod.CurrentRow.Cells[1].Value.ToString() == cmbClassName.Text)
                                {
                                    cmbTeacherName.Focus();
                                }
                                else
                                {
                                    foreach (DataGridViewRow dr in dgvCombinedperiod.Rows)
                                    {
                                        if (dr.Cells[1].Value != null)
                                        {
                                            if (dr.Cells[1].Value.ToString() == cmbClassName.Text)
                                            {
                                                XtraMessageBox.Show("Combined entry not possible for same class", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                cmbClassName.Focus();
                                                break;
                                            }
                                            else
                                            {
                                                cmbTeacherName.Focus();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (DataGridViewRow dr in dgvCombinedperiod.Rows)
                            {
                                if (dr.Cells[1].Value != null)
                                {
                                    if (dr.Cells[1].Value.ToString() == cmbClassName.Text)
                                    {
                                        XtraMessageBox.Show("Combined entry not possible for same class", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        cmbClassName.Focus();
                                        break;
                                    }
                                    else
                                    {
                                        cmbTeacherName.Focus();
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Empty grid: nothing to clash with.
                    cmbTeacherName.Focus();
                }
            }
        }

        /// <summary>
        /// Loads the chosen saved block into the grid and puts the form into edit mode with
        /// isDelete true, so the next Add appends to that block. The deletion queue is emptied on
        /// every selection change, even to no selection, since its ids belong to the block that was
        /// loaded before.
        /// </summary>
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isSearch == true)
                {
                    dtGridValue.Rows.Clear();
                    if (cmbSearch.SelectedIndex != -1)
                    {
                        txtNoOfPeriod.Text = "";
                        cmbTeacherName.SelectedIndex = -1;
                        cmbSubjectName.SelectedIndex = -1;
                        cmbClassName.SelectedIndex = -1;

                        if (cmbSearch.Text != "")
                        {
                            // The grid is cleared only when a block is chosen; a change to no
                            // selection keeps its rows.
                            dgvCombinedperiod.Rows.Clear();

                            CombinedTeacherClassDetailsInfo objDetailsInfo = new CombinedTeacherClassDetailsInfo();
                            CombinedTeacherClassDetailsSP objDetailsSP = new CombinedTeacherClassDetailsSP();

                            CombinedTeacherClassMasterInfo objMasterInfo = new CombinedTeacherClassMasterInfo();
                            CombinedTeacherClassMasterSP objMasterSP = new CombinedTeacherClassMasterSP();

                            DataTable dt = new DataTable();

                            int i = 0;

                            // The block's master record gives its id and the single period count
                            // every row displays.
                            objMasterInfo = objMasterSP.CombinedTeacherClassMasterView(cmbSearch.SelectedValue.ToString());

                            txtCombinedNo.Text = objMasterInfo.CombinedMasterId;

                            dt = objDetailsSP.CombinedTeacherClassDetailsViewByCombinedMasterId(cmbSearch.SelectedValue.ToString());

                            if (dt.Rows.Count > 0)
                            {
                                foreach (DataRow drow in dt.Rows)
                                {
                                    // Detail columns map to grid cells as 0 to 0 (id), 3 to 1
                                    // (class), 2 to 2 (teacher) and 1 to 3 (subject); the period
                                    // cell gets the master's NoOfPeriods, since all rows of a
                                    // block share it.
                                    dgvCombinedperiod.Rows.Add();
                                    dgvCombinedperiod.Rows[i].Cells[0].Value = drow.ItemArray[0].ToString();
                                    dgvCombinedperiod.Rows[i].Cells[1].Value = drow.ItemArray[3].ToString();
                                    dgvCombinedperiod.Rows[i].Cells[2].Value = drow.ItemArray[2].ToString();
                                    dgvCombinedperiod.Rows[i].Cells[3].Value = drow.ItemArray[1].ToString();
                                    dgvCombinedperiod.Rows[i].Cells[4].Value = objMasterInfo.NoOfPeriods.ToString();
                                    i++;
                                }
                            }
                            // isDelete true means the next Add appends; picking a row later
                            // switches Add to overwrite.
                            isEdit = true;
                            isDelete = true;
                            dgvCombinedperiod.ReadOnly = true;
                            dgvCombinedperiod.Columns[1].ReadOnly = true;
                            dgvCombinedperiod.Columns[2].ReadOnly = true;
                            dgvCombinedperiod.Columns[3].ReadOnly = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// On Enter, accepts the typed subject only when CheckDuplicateSubjectCode returns true and
        /// moves to the period box; otherwise the list is reloaded and focus stays. btnAdd_Click
        /// repeats this check, so skipping Enter does not skip it.
        /// </summary>
        private void cmbSubjectName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && cmbSubjectName.Text != "")
            {
                SubjectInfo objInfo = new SubjectInfo();
                SubjectSP objSP = new SubjectSP();

                string subjectName = cmbSubjectName.Text.Trim();

                if (subjectName != "")
                {
                    if (objSP.CheckDuplicateSubjectCode(subjectName))
                    {
                        cmbSubjectName.AutoCompleteMode = AutoCompleteMode.None;
                        txtNoOfPeriod.Focus();
                    }
                    else
                    {
                        XtraMessageBox.Show("Select a valid subject", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        FillSubjectCombo();
                        cmbSubjectName.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// On Enter, accepts the typed teacher only when CheckDuplicateTeacherCode returns true and
        /// moves to the subject combo; otherwise the list is reloaded and focus stays. btnAdd_Click
        /// repeats the same check.
        /// </summary>
        private void cmbTeacherName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && cmbTeacherName.Text != "")
            {
                TeacherInfo objTeaInfo = new TeacherInfo();
                TeacherSP objTeaSP = new TeacherSP();

                string teacherName = cmbTeacherName.Text.Trim();

                if (teacherName != "")
                {
                    if (objTeaSP.CheckDuplicateTeacherCode(teacherName))
                    {
                        cmbTeacherName.AutoCompleteMode = AutoCompleteMode.None;
                        cmbSubjectName.Focus();
                    }
                    else
                    {
                        XtraMessageBox.Show("Select an existing teacher", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        FillTeacherCombo();
                        cmbTeacherName.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Adds the one column the deletion queue uses; it must run before DeleteCombinedPeriodId,
        /// whose column name must match. A second call would fail, since a DataTable refuses a
        /// duplicate column name.
        /// </summary>
        public void CreatingDatatable()
        {
            DataColumn colvalue = new DataColumn("Combined Period Id");
            dtGridValue.Columns.Add(colvalue);
        }

        /// <summary>
        /// Removes the block chosen in cmbSearch: first the allotment tied to each of its saved
        /// details, found by detail id, then the master record, and finally empties txtCombinedNo.
        /// Timetable slots are not touched here.
        /// </summary>
        public void Delete()
        {
            if (cmbSearch.Text != "")
            {
                AllotmentSP objAllotSP = new AllotmentSP();
                DataTable dt = new DataTable();

                CombinedTeacherClassDetailsInfo objDetailsInfo = new CombinedTeacherClassDetailsInfo();
                CombinedTeacherClassDetailsSP objDetailsSP = new CombinedTeacherClassDetailsSP();

                CombinedTeacherClassMasterInfo objMasterInfo = new CombinedTeacherClassMasterInfo();
                CombinedTeacherClassMasterSP objMasterSP = new CombinedTeacherClassMasterSP();

                dt = objDetailsSP.CombinedTeacherClassDetailsViewByCombinedMasterId(cmbSearch.SelectedValue.ToString());

                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow drow in dt.Rows)
                    {
                        if (drow.ItemArray[0].ToString() != "")
                        {
                            objAllotSP.AllotmentDeleteByCombinedDetailsId(drow.ItemArray[0].ToString());
                        }
                    }
                }
                // The master goes last, after its details were read to find the allotments.
                objMasterSP.CombinedTeacherClassMasterDelete(cmbSearch.SelectedValue.ToString());
                txtCombinedNo.Text = "";
            }
        }

        /// <summary>
        /// Queues a saved detail id for removal at the next save; nothing is deleted from the store
        /// here.
        /// </summary>
        public void DeleteCombinedPeriodId(string CombinedPeriodId)
        {
            DataRow dr = dtGridValue.NewRow();
            dtGridValue.Rows.Add(dr);
            dr["Combined Period Id"] = CombinedPeriodId;
        }

        /// <summary>
        /// Deletes each queued detail id from the store and then empties the queue, so a later save
        /// does not send the same ids again; btnSave_Click calls it before Save or Edit.
        /// </summary>
        public void DeleteSelectedCombnedPeriodId()
        {
            CombinedTeacherClassDetailsSP objDetailsSP = new CombinedTeacherClassDetailsSP();
            foreach (DataRow dr in dtGridValue.Rows)
            {
                objDetailsSP.CombinedTeacherClassDetailsDelete(dr.ItemArray[0].ToString());
            }
            dtGridValue.Rows.Clear();
        }

        /// <summary>
        /// Loads the current row into the inputs so it can be changed, and sets the flag that makes
        /// the next Add overwrite it: isrowselet in edit mode, isAddSame otherwise. Does nothing
        /// while isCellEnter is set after a deletion.
        /// </summary>
        private void dgvCombinedperiod_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            CombinedTeacherClassDetailsSP objDetailsSP = new CombinedTeacherClassDetailsSP();
            CombinedTeacherClassDetailsInfo objDetailsInfo = new CombinedTeacherClassDetailsInfo();

            CombinedTeacherClassMasterInfo objMasterInfo = new CombinedTeacherClassMasterInfo();
            CombinedTeacherClassMasterSP objMasterSP = new CombinedTeacherClassMasterSP();

            if (isCellEnter == false)
            {
                if (isEdit == true)
                {
                    // A row with a saved id is loaded only when its detail record still names a
                    // block; the block id shown then comes from that record.
                    if (dgvCombinedperiod.CurrentRow.Cells[0].Value != null)
                    {
                        objDetailsInfo = objDetailsSP.CombinedTeacherClassDetailsView(dgvCombinedperiod.CurrentRow.Cells[0].Value.ToString());

                        if (objDetailsInfo.CombinedMasterId != "")
                        {
                            // The lists are reloaded before the texts are set, so the drop-down
                            // class combo can select the matching item and give btnAdd_Click a
                            // SelectedValue.
                            FillClassCombo();
                            FillSubjectCombo();
                            FillTeacherCombo();
                            cmbClassName.Text = dgvCombinedperiod.CurrentRow.Cells[1].Value.ToString();
                            cmbTeacherName.Text = dgvCombinedperiod.CurrentRow.Cells[2].Value.ToString();
                            cmbSubjectName.Text = dgvCombinedperiod.CurrentRow.Cells[3].Value.ToString();
                            txtCombinedNo.Text = objDetailsInfo.CombinedMasterId;
                            objMasterInfo = objMasterSP.CombinedTeacherClassMasterView(objDetailsInfo.CombinedMasterId);
                            txtNoOfPeriod.Text = dgvCombinedperiod.CurrentRow.Cells[4].Value.ToString();

                            // isDelete false switches Add from appending to overwriting this row.
                            isDelete = false;
                            isEdit = true;
                            isrowselet = true;
                        }
                    }
                    else
                    {
                        // Rows added in this edit session have no id; they are loaded straight
                        // from the grid once all three name cells are filled.
                        if (dgvCombinedperiod.Rows.Count > 0 && txtCombinedNo.Text != "" && dgvCombinedperiod.CurrentRow.Cells[1].Value != null && dgvCombinedperiod.CurrentRow.Cells[2].Value != null && dgvCombinedperiod.CurrentRow.Cells[3].Value != null)
                        {
                            FillClassCombo();
                            FillSubjectCombo();
                            FillTeacherCombo();
                            cmbClassName.Text = dgvCombinedperiod.CurrentRow.Cells[1].Value.ToString();
                            cmbTeacherName.Text = dgvCombinedperiod.CurrentRow.Cells[2].Value.ToString();
                            cmbSubjectName.Text = dgvCombinedperiod.CurrentRow.Cells[3].Value.ToString();
                            txtNoOfPeriod.Text = dgvCombinedperiod.CurrentRow.Cells[4].Value.ToString();

                            isDelete = false;
                            isEdit = true;
                            isrowselet = true;
                        }
                    }
                }
                else
                {
                    // Outside edit mode the picked row is marked through isAddSame, and isEdit
                    // stays false.
                    if (dgvCombinedperiod.Rows.Count > 0 && txtCombinedNo.Text != "" && dgvCombinedperiod.CurrentRow.Cells[1].Value != null && dgvCombinedperiod.CurrentRow.Cells[2].Value != null && dgvCombinedperiod.CurrentRow.Cells[3].Value != null)
                    {
                        FillClassCombo();
                        FillSubjectCombo();
                        FillTeacherCombo();
                        cmbClassName.Text = dgvCombinedperiod.CurrentRow.Cells[1].Value.ToString();
                        cmbTeacherName.Text = dgvCombinedperiod.CurrentRow.Cells[2].Value.ToString();
                        cmbSubjectName.Text = dgvCombinedperiod.CurrentRow.Cells[3].Value.ToString();
                        txtNoOfPeriod.Text = dgvCombinedperiod.CurrentRow.Cells[4].Value.ToString();

                        isEdit = false;
                        isAddSame = true;
                    }
                }
            }
        }

        /// <summary>
        /// Enter, arrow and page keys lift the suppression set by a row deletion, so moving through
        /// the grid loads rows again.
        /// </summary>
        private void dgvCombinedperiod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown)
            {
                isCellEnter = false;
            }
        }

        /// <summary>
        /// Any mouse click in the grid lifts the same suppression.
        /// </summary>
        private void dgvCombinedperiod_MouseClick(object sender, MouseEventArgs e)
        {
            isCellEnter = false;
        }

        /// <summary>
        /// A row header click in edit mode loads that row the way dgvCombinedperiod_CellEnter does,
        /// but without the isCellEnter gate; outside edit mode it does nothing.
        /// </summary>
        private void dgvCombinedperiod_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            CombinedTeacherClassDetailsSP objDetailsSP = new CombinedTeacherClassDetailsSP();
            CombinedTeacherClassDetailsInfo objDetailsInfo = new CombinedTeacherClassDetailsInfo();

            CombinedTeacherClassMasterInfo objMasterInfo = new CombinedTeacherClassMasterInfo();
            CombinedTeacherClassMasterSP objMasterSP = new CombinedTeacherClassMasterSP();

            if (isEdit == true)
            {
                if (dgvCombinedperiod.CurrentRow.Cells[0].Value != null)
                {
                    objDetailsInfo = objDetailsSP.CombinedTeacherClassDetailsView(dgvCombinedperiod.CurrentRow.Cells[0].Value.ToString());

                    if (objDetailsInfo.CombinedMasterId != "")
                    {
                        FillClassCombo();
                        FillSubjectCombo();
                        FillTeacherCombo();
                        cmbClassName.Text = dgvCombinedperiod.CurrentRow.Cells[1].Value.ToString();
                        cmbTeacherName.Text = dgvCombinedperiod.CurrentRow.Cells[2].Value.ToString();
                        cmbSubjectName.Text = dgvCombinedperiod.CurrentRow.Cells[3].Value.ToString();
                        txtCombinedNo.Text = objDetailsInfo.CombinedMasterId;
                        objMasterInfo = objMasterSP.CombinedTeacherClassMasterView(objDetailsInfo.CombinedMasterId);
                        txtNoOfPeriod.Text = dgvCombinedperiod.CurrentRow.Cells[4].Value.ToString();

                        isDelete = false;
                        isEdit = true;
                        isrowselet = true;
                    }
                }
                else
                {
                    if (dgvCombinedperiod.Rows.Count > 0 && txtCombinedNo.Text != "")
                    {
                        FillClassCombo();
                        FillSubjectCombo();
                        FillTeacherCombo();
                        cmbClassName.Text = dgvCombinedperiod.CurrentRow.Cells[1].Value.ToString();
                        cmbTeacherName.Text = dgvCombinedperiod.CurrentRow.Cells[2].Value.ToString();
                        cmbSubjectName.Text = dgvCombinedperiod.CurrentRow.Cells[3].Value.ToString();
                        txtNoOfPeriod.Text = dgvCombinedperiod.CurrentRow.Cells[4].Value.ToString();

                        isDelete = false;
                        isEdit = true;
                        isrowselet = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs as the user deletes a grid row and lets the deletion go ahead; the store is not
        /// touched here. In edit mode a saved row's detail id is queued so btnSave_Click deletes
        /// it. Each branch clears the period box, sets isCellEnter to stop reloading a row, and
        /// sets the flags that put Add back into append mode.
        /// </summary>
        private void dgvCombinedperiod_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            AllotmentSP objAllotSP = new AllotmentSP();
            AllotmentInfo objAllotInfo = new AllotmentInfo();

            TimeTableSP objTimetableSP = new TimeTableSP();

            CombinedTeacherClassDetailsSP objDetailsSP = new CombinedTeacherClassDetailsSP();
            if (isEdit == true)
            {
                if (dgvCombinedperiod.CurrentRow.Cells[0].Value != null)
                {
                    // Only rows with a saved id need removal from the store; unsaved rows simply
                    // leave the grid.
                    DeleteCombinedPeriodId(dgvCombinedperiod.CurrentRow.Cells[0].Value.ToString());
                    FillClassCombo();
                    FillSubjectCombo();
                    FillTeacherCombo();
                    txtNoOfPeriod.Text = "";
                    isDelete = true;
                    isrowselet = false;
                    isCellEnter = true;
                }
                else
                {
                    if (dgvCombinedperiod.Rows.Count > 0)
                    {
                        FillClassCombo();
                        FillSubjectCombo();
                        FillTeacherCombo();
                        txtNoOfPeriod.Text = "";
                        isDelete = true;
                        isrowselet = false;
                        isCellEnter = true;
                    }
                }
            }
            else
            {
                if (dgvCombinedperiod.Rows.Count > 0)
                {
                    FillClassCombo();
                    FillSubjectCombo();
                    FillTeacherCombo();
                    txtNoOfPeriod.Text = "";
                    isCellEnter = true;
                    isAddSame = false;
                    isEdit = false;
                }
            }
        }

        /// <summary>
        /// Writes a loaded block back: the master gets row 0's period count, unsaved rows with an
        /// empty cell 0 become new details with new allotments, and saved rows update their detail
        /// and allotment. Nothing runs unless row 0 has a period count. Deleted rows are handled
        /// earlier by DeleteSelectedCombnedPeriodId in btnSave_Click.
        /// </summary>
        public void Edit()
        {
            if (dgvCombinedperiod.Rows.Count > 0)
            {
                string DivisionId = "";
                string TeacherId = "";
                string SubjectId = "";

                DivisionSP objDivSP = new DivisionSP();
                SubjectSP objSubSP = new SubjectSP();
                AllotmentInfo objAllotmentInfo = new AllotmentInfo();
                AllotmentSP objAllotmentSP = new AllotmentSP();

                TeacherSP objTeaSp = new TeacherSP();

                CombinedTeacherClassDetailsInfo objDetailsInfo = new CombinedTeacherClassDetailsInfo();
                CombinedTeacherClassMasterInfo objMasterInfo = new CombinedTeacherClassMasterInfo();

                CombinedTeacherClassDetailsSP objDetailsSP = new CombinedTeacherClassDetailsSP();
                CombinedTeacherClassMasterSP objMasterSP = new CombinedTeacherClassMasterSP();

                if (dgvCombinedperiod.Rows[0].Cells[4].Value != null && dgvCombinedperiod.Rows[0].Cells[4].Value.ToString() != "")
                {
                    objMasterInfo.CombinedMasterId = txtCombinedNo.Text;
                    // Row 0 stands for the whole block, because btnSave_Click has already required
                    // every row to carry the same count.
                    objMasterInfo.NoOfPeriods = Int32.Parse(dgvCombinedperiod.Rows[0].Cells[4].Value.ToString());

                    objMasterSP.CombinedTeacherClassMasterEdit(objMasterInfo);

                    foreach (DataGridViewRow DataGridRow in dgvCombinedperiod.Rows)
                    {
                        // New row: MaxOfCombinedDetailsId and MaxOfAllotmentId are called just
                        // before this row's inserts and their values are used directly as the new
                        // ids, so each row's inserts finish before the next row asks for ids.
                        if (DataGridRow.Cells[0].Value == null && DataGridRow.Cells[4].Value != null && DataGridRow.Cells[4].Value.ToString() != "")
                        {
                            string TcdId = objDetailsSP.MaxOfCombinedDetailsId();
                            objDetailsInfo.CombinedDetailsId = TcdId;
                            objDetailsInfo.CombinedMasterId = txtCombinedNo.Text;
                            // Grid cells hold names and codes while the store needs ids, so each
                            // id is looked up from the text shown.
                            DivisionId = objDivSP.DivisionIdIdReturnsByName(DataGridRow.Cells[1].Value.ToString());
                            objDetailsInfo.DivisionId = DivisionId;
                            TeacherId = objTeaSp.TeacherIdIdReturnsByCode(DataGridRow.Cells[2].Value.ToString());
                            objDetailsInfo.TeacherId = TeacherId;
                            SubjectId = objSubSP.SubjectReturnsId(DataGridRow.Cells[3].Value.ToString());
                            objDetailsInfo.SubjectId = SubjectId;
                            objDetailsInfo.Description = "";

                            objAllotmentInfo.AllotmentId = objAllotmentSP.MaxOfAllotmentId();
                            objAllotmentInfo.DivisionId = DivisionId;
                            objAllotmentInfo.SubjectId = SubjectId;
                            objAllotmentInfo.CombinedDetailsId = TcdId;
                            objAllotmentInfo.BifurcationDetailsId = "";
                            objAllotmentInfo.TeacherId = TeacherId;
                            objAllotmentInfo.LabDivisionId = "";
                            objAllotmentInfo.Charge = false;
                            // A new allotment starts with all its periods remaining and a
                            // continuous length of 1; Charge is false and the lab and bifurcation
                            // links are empty.
                            objAllotmentInfo.NoOfPeriods = Int32.Parse(DataGridRow.Cells[4].Value.ToString());
                            objAllotmentInfo.RemainingPeriods = Int32.Parse(DataGridRow.Cells[4].Value.ToString());
                            objAllotmentInfo.ContinousPeriods = 1;
                            objAllotmentInfo.Description = "";

                            objDetailsSP.CombinedTeacherClassDetailsAdd(objDetailsInfo);
                            objAllotmentSP.AllotmentAdd(objAllotmentInfo);
                        }

                        // Saved row: the existing allotment is loaded by detail id so its
                        // AllotmentId and RemainingPeriods carry over.
                        if (DataGridRow.Cells[0].Value != null && DataGridRow.Cells[4].Value != null && DataGridRow.Cells[4].Value.ToString() != "")
                        {
                            objDetailsInfo.CombinedDetailsId = DataGridRow.Cells[0].Value.ToString();
                            objDetailsInfo.CombinedMasterId = txtCombinedNo.Text;
                            DivisionId = objDivSP.DivisionIdIdReturnsByName(DataGridRow.Cells[1].Value.ToString());
                            objDetailsInfo.DivisionId = DivisionId;
                            TeacherId = objTeaSp.TeacherIdIdReturnsByCode(DataGridRow.Cells[2].Value.ToString());
                            objDetailsInfo.TeacherId = TeacherId;
                            SubjectId = objSubSP.SubjectReturnsId(DataGridRow.Cells[3].Value.ToString());
                            objDetailsInfo.SubjectId = SubjectId;
                            objDetailsInfo.Description = "";


                            objAllotmentInfo = objAllotmentSP.AllotmentViewByCombinedDetailsId(DataGridRow.Cells[0].Value.ToString());

                            objAllotmentInfo.AllotmentId = objAllotmentInfo.AllotmentId;
                            objAllotmentInfo.DivisionId = DivisionId;
                            objAllotmentInfo.SubjectId = SubjectId;
                            objAllotmentInfo.CombinedDetailsId = DataGridRow.Cells[0].Value.ToString();
                            objAllotmentInfo.BifurcationDetailsId = "";
                            objAllotmentInfo.TeacherId = TeacherId;
                            objAllotmentInfo.LabDivisionId = "";
                            objAllotmentInfo.Charge = false;
                            // The stored count is kept before being overwritten, because the
                            // remaining-period adjustment below needs the difference.
                            int oldNoOfPeriods = objAllotmentInfo.NoOfPeriods;
                            objAllotmentInfo.NoOfPeriods = Int32.Parse(DataGridRow.Cells[4].Value.ToString());

                            int val, res;
                            val = objAllotmentInfo.RemainingPeriods;
                            // The remaining periods move by the change in the period count: with
                            // val 3, a stored count of 4 and a grid value of 5 it gives
                            // 3 + (5 - 4) = 4, so already scheduled periods stay accounted for.
                            res = val + (Int32.Parse(DataGridRow.Cells[4].Value.ToString()) - oldNoOfPeriods);
                            objAllotmentInfo.RemainingPeriods = res;
                            objAllotmentInfo.ContinousPeriods = 1;
                            objAllotmentInfo.Description = "";

                            objDetailsSP.CombinedTeacherClassDetailsEdit(objDetailsInfo);
                            objAllotmentSP.AllotmentEdit(objAllotmentInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Binds the class list to the table DivisionViewAllExceptLab returns, showing 'Division
        /// Name' and carrying 'Division Id' as the value that btnAdd_Click and CheckPeriod read; no
        /// item is selected afterwards.
        /// </summary>
        public void FillClassCombo()
        {
            DivisionSP objDivSP = new DivisionSP();
            DataTable dt = new DataTable();

            dt = objDivSP.DivisionViewAllExceptLab();

            cmbClassName.DataSource = dt;
            cmbClassName.DisplayMember = "Division Name";
            cmbClassName.ValueMember = "Division Id";
            cmbClassName.SelectedIndex = -1;
        }

        /// <summary>
        /// Binds the search list to the saved block ids, used as both display text and value; once
        /// isSearch is true, rebinding and the reset to no selection can raise
        /// cmbSearch_SelectedIndexChanged.
        /// </summary>
        public void FillSearchCombo()
        {
            CombinedTeacherClassMasterSP objMasterSP = new CombinedTeacherClassMasterSP();
            DataTable dt = new DataTable();

            dt = objMasterSP.CombinedTeacherClassMasterViewAll();

            cmbSearch.DataSource = dt;
            cmbSearch.DisplayMember = "Combined Master Id";
            cmbSearch.ValueMember = "Combined Master Id";
            cmbSearch.SelectedIndex = -1;
        }

        /// <summary>
        /// Binds subjects by 'Subject Code', the text later passed to CheckDuplicateSubjectCode and
        /// SubjectReturnsId, with 'Subject Id' as value and nothing selected.
        /// </summary>
        public void FillSubjectCombo()
        {
            SubjectInfo objSubInfo = new SubjectInfo();
            SubjectSP objSubSP = new SubjectSP();
            DataTable dt = new DataTable();

            dt = objSubSP.SubjectViewAll();

            cmbSubjectName.DataSource = dt;
            cmbSubjectName.DisplayMember = "Subject Code";
            cmbSubjectName.ValueMember = "Subject Id";
            cmbSubjectName.SelectedIndex = -1;
        }

        /// <summary>
        /// Binds teachers by 'Teacher Code', the text later passed to CheckDuplicateTeacherCode and
        /// TeacherIdIdReturnsByCode, with 'Teacher Id' as value and nothing selected.
        /// </summary>
        public void FillTeacherCombo()
        {
            TeacherInfo objTeaInfo = new TeacherInfo();
            TeacherSP objTeaSP = new TeacherSP();
            DataTable dt = new DataTable();

            dt = objTeaSP.TeacherViewAll();

            cmbTeacherName.DataSource = dt;
            cmbTeacherName.DisplayMember = "Teacher Code";
            cmbTeacherName.ValueMember = "Teacher Id";
            cmbTeacherName.SelectedIndex = -1;
        }

        /// <summary>
        /// Order matters: FillSearchCombo binds the search list while isSearch is still false, so
        /// no block loads at startup, and CreatingDatatable adds the queue column before any row
        /// deletion can use it. The form starts as a new block showing the next block id.
        /// </summary>
        private void frmCombinedPeriod_Load(object sender, EventArgs e)
        {
            try
            {
                dgvCombinedperiod.ReadOnly = true;
                FillClassCombo();
                FillSubjectCombo();
                FillTeacherCombo();
                FillSearchCombo();
                CreatingDatatable();
                txtCombinedNo.Text = new CombinedTeacherClassMasterSP().MaxOfCombinedMasterId();
                isEdit = false;
                isDaySet = false;
                isSearch = true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Inserts a new block: the master first, with row 0's period count, then for each row with
        /// class, teacher and subject a detail and an allotment that starts with all periods
        /// remaining. Detail and allotment ids are fetched just before each row's inserts, so each
        /// call follows the previous row's inserts.
        /// </summary>
        public void Save()
        {
            if (dgvCombinedperiod.Rows.Count > 0)
            {
                AllotmentInfo objAllotmentInfo = new AllotmentInfo();
                AllotmentSP objAllotmentSP = new AllotmentSP();

                string DivisionId = "";
                string TeacherId = "";
                string SubjectId = "";

                DivisionSP objDivSP = new DivisionSP();
                SubjectSP objSubSP = new SubjectSP();
                TeacherSP objTeaSp = new TeacherSP();

                CombinedTeacherClassDetailsInfo objDetailsInfo = new CombinedTeacherClassDetailsInfo();
                CombinedTeacherClassMasterInfo objMasterInfo = new CombinedTeacherClassMasterInfo();

                CombinedTeacherClassDetailsSP objDetailsSP = new CombinedTeacherClassDetailsSP();
                CombinedTeacherClassMasterSP objMasterSP = new CombinedTeacherClassMasterSP();

                // The block id is fetched again here instead of read from the box, and the box is
                // updated to show it.
                txtCombinedNo.Text = objMasterSP.MaxOfCombinedMasterId();

                objMasterInfo.CombinedMasterId = txtCombinedNo.Text;
                objMasterInfo.NoOfPeriods = Int32.Parse(dgvCombinedperiod.Rows[0].Cells[4].Value.ToString());

                objMasterSP.CombinedTeacherClassMasterAdd(objMasterInfo);

                foreach (DataGridViewRow DataGridRow in dgvCombinedperiod.Rows)
                {
                    // Rows lacking class, teacher or subject are skipped; the master has already
                    // been written with row 0's count.
                    if (DataGridRow.Cells[1].Value != null && DataGridRow.Cells[2].Value != null && DataGridRow.Cells[3].Value != null)
                    {
                        string TcdId = objDetailsSP.MaxOfCombinedDetailsId();
                        objDetailsInfo.CombinedDetailsId = TcdId;
                        objDetailsInfo.CombinedMasterId = txtCombinedNo.Text;
                        DivisionId = objDivSP.DivisionIdIdReturnsByName(DataGridRow.Cells[1].Value.ToString());
                        objDetailsInfo.DivisionId = DivisionId;
                        TeacherId = objTeaSp.TeacherIdIdReturnsByCode(DataGridRow.Cells[2].Value.ToString());
                        objDetailsInfo.TeacherId = TeacherId;
                        SubjectId = objSubSP.SubjectReturnsId(DataGridRow.Cells[3].Value.ToString());
                        objDetailsInfo.SubjectId = SubjectId;
                        objDetailsInfo.Description = "";

                        objAllotmentInfo.AllotmentId = objAllotmentSP.MaxOfAllotmentId();
                        objAllotmentInfo.DivisionId = DivisionId;
                        objAllotmentInfo.SubjectId = SubjectId;
                        objAllotmentInfo.CombinedDetailsId = TcdId;
                        objAllotmentInfo.BifurcationDetailsId = "";
                        objAllotmentInfo.TeacherId = TeacherId;
                        objAllotmentInfo.LabDivisionId = "";
                        objAllotmentInfo.Charge = false;
                        objAllotmentInfo.NoOfPeriods = Int32.Parse(DataGridRow.Cells[4].Value.ToString());
                        objAllotmentInfo.RemainingPeriods = Int32.Parse(DataGridRow.Cells[4].Value.ToString());
                        objAllotmentInfo.ContinousPeriods = 1;
                        objAllotmentInfo.Description = "";

                        objDetailsSP.CombinedTeacherClassDetailsAdd(objDetailsInfo);
                        objAllotmentSP.AllotmentAdd(objAllotmentInfo);

                    }
                }
            }
        }

        /// <summary>
        /// For each grid row with a class and teacher, makes sure the teacher has a timetable slot
        /// for every period of each day set for that class's room, adding empty, unlocked,
        /// unblocked slots where numbers are missing. This method only adds slots, per teacher and
        /// day, and leaves existing ones as they are.
        /// </summary>
        public void SaveTimetable()
        {
            TimeTableSP objTimetableSP = new TimeTableSP();
            TimeTableInfo objTimetableInfo = new TimeTableInfo();

            RoomDaySettingsSP objRoomDaySP = new RoomDaySettingsSP();

            DivisionSP objDivSP = new DivisionSP();
            DivisionInfo objDivInfo = new DivisionInfo();
            DataTable dtroomid = new DataTable();
            TeacherSP objTeaSp = new TeacherSP();

            foreach (DataGridViewRow DataGridRow in dgvCombinedperiod.Rows)
            {
                if (DataGridRow.Cells[1].Value != null && DataGridRow.Cells[2].Value != null)
                {
                    string divId = objDivSP.DivisionIdIdReturnsByName(DataGridRow.Cells[1].Value.ToString());
                    objDivInfo = objDivSP.DivisionView(divId);
                    // Day rows give the day id in column 0 and that day's period count in column
                    // 1.
                    dtroomid = objRoomDaySP.ViewDayAndPeriodsByRoomID(objDivInfo.RoomId);
                    if (dtroomid.Rows.Count != 0)
                    {
                        foreach (DataRow dr in dtroomid.Rows)
                        {
                            string TeachersId = objTeaSp.TeacherIdIdReturnsByCode(DataGridRow.Cells[2].Value.ToString());
                            // Highest period number the teacher already holds on this day, with 0
                            // taken as none.
                            int MaxPeriod = objTimetableSP.MaxOfPeriodNoByDayAndTeacherIDs(TeachersId, dr.ItemArray[0].ToString());
                            int SetPeriod = Int32.Parse(dr.ItemArray[1].ToString());
                            if (MaxPeriod == 0)
                            {
                                // No slots yet: one is added per period from SetPeriod down to 1,
                                // such as 8, 7 and so on to 1 for an 8-period day.
                                for (int i = SetPeriod; i > 0; i--)
                                {
                                    // Each slot takes its id from MaxOfTimetableId just before its
                                    // own insert.
                                    objTimetableInfo.TimetableId = objTimetableSP.MaxOfTimetableId();
                                    objTimetableInfo.TeacherId = TeachersId;
                                    objTimetableInfo.DayId = dr.ItemArray[0].ToString();
                                    objTimetableInfo.PeriodNo = i;
                                    objTimetableInfo.AllotmentId = "";
                                    objTimetableInfo.SubjectId = "";
                                    objTimetableInfo.LabDivisionId = "";
                                    objTimetableInfo.DivisionId = "";
                                    objTimetableInfo.CombinedMasterId = "";
                                    objTimetableInfo.BifurcationMasterId = "";
                                    objTimetableInfo.Lock = false;
                                    objTimetableInfo.Block = false;
                                    objTimetableInfo.Description = "";
                                    objTimetableSP.TimetableAdd(objTimetableInfo);
                                }

                            }
                            else
                            {
                                // Only the missing top periods are added: an 8-period day where
                                // the teacher already reaches 6 gets slots 8 and 7. When MaxPeriod
                                // is at or above SetPeriod nothing is added, so a teacher on two
                                // rows whose rooms have the same day settings does not receive the
                                // slots twice.
                                int MinPeriod = SetPeriod - MaxPeriod;
                                if (MinPeriod > 0)
                                {
                                    for (int j = MinPeriod; j > 0; j--)
                                    {
                                        objTimetableInfo.TimetableId = objTimetableSP.MaxOfTimetableId();
                                        objTimetableInfo.TeacherId = TeachersId;
                                        objTimetableInfo.DayId = dr.ItemArray[0].ToString();
                                        objTimetableInfo.PeriodNo = MaxPeriod + j;
                                        objTimetableInfo.AllotmentId = "";
                                        objTimetableInfo.SubjectId = "";
                                        objTimetableInfo.LabDivisionId = "";
                                        objTimetableInfo.DivisionId = "";
                                        objTimetableInfo.CombinedMasterId = "";
                                        objTimetableInfo.BifurcationMasterId = "";
                                        objTimetableInfo.Lock = false;
                                        objTimetableInfo.Block = false;
                                        objTimetableInfo.Description = "";
                                        objTimetableSP.TimetableAdd(objTimetableInfo);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enter moves from the block id to the class combo, following the entry order.
        /// </summary>
        private void txtCombinedNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbClassName.Focus();
            }
        }

        /// <summary>
        /// Enter moves on to the Add button only once a count is typed.
        /// </summary>
        private void txtNoOfPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && txtNoOfPeriod.Text != "")
            {
                btnAdd.Focus();
            }
        }

        /// <summary>
        /// Keyboard input is limited to the digits 0 to 9 (character codes 48 to 57) and Backspace
        /// (8); any other key is swallowed by marking it handled.
        /// </summary>
        private void txtNoOfPeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar > 47 && e.KeyChar < 58) || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
    }
}
