using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;
namespace ZalroTor.Module.TT
{
    partial class frmLabBifurcation
    {
        private IContainer components = null;
        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLabBifurcation));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.lblSearch = new DevExpress.XtraEditors.LabelControl();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.dgvLabBifurcation = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.periodTeacher = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labRoom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lapSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.cmbsubject = new System.Windows.Forms.ComboBox();
            this.lblSubjectName = new DevExpress.XtraEditors.LabelControl();
            this.cmbLabroom = new System.Windows.Forms.ComboBox();
            this.lblLabRoom = new DevExpress.XtraEditors.LabelControl();
            this.cmbTeacher = new System.Windows.Forms.ComboBox();
            this.lblTeacherName = new DevExpress.XtraEditors.LabelControl();
            this.txtContinuousPeriod = new DevExpress.XtraEditors.TextEdit();
            this.lblContinuousPeriod = new DevExpress.XtraEditors.LabelControl();
            this.txtNoOfPeriod = new DevExpress.XtraEditors.TextEdit();
            this.lblNoOfPeriod = new DevExpress.XtraEditors.LabelControl();
            this.cmbClass = new System.Windows.Forms.ComboBox();
            this.lblClassName = new DevExpress.XtraEditors.LabelControl();
            this.txtBifurcationNo = new DevExpress.XtraEditors.TextEdit();
            this.lblBifurcationNo = new DevExpress.XtraEditors.LabelControl();
            this.tlLabBifurcation = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLabBifurcation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContinuousPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoOfPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBifurcationNo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl1.Appearance.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.groupControl2);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(843, 636);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Lab Bifurcation";
            // 
            // groupControl2
            // 
            this.groupControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl2.Appearance.Options.UseFont = true;
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.btnExit);
            this.groupControl2.Controls.Add(this.btnClear);
            this.groupControl2.Controls.Add(this.btnDelete);
            this.groupControl2.Controls.Add(this.btnSave);
            this.groupControl2.Controls.Add(this.lblSearch);
            this.groupControl2.Controls.Add(this.cmbSearch);
            this.groupControl2.Controls.Add(this.dgvLabBifurcation);
            this.groupControl2.Controls.Add(this.btnAdd);
            this.groupControl2.Controls.Add(this.cmbsubject);
            this.groupControl2.Controls.Add(this.lblSubjectName);
            this.groupControl2.Controls.Add(this.cmbLabroom);
            this.groupControl2.Controls.Add(this.lblLabRoom);
            this.groupControl2.Controls.Add(this.cmbTeacher);
            this.groupControl2.Controls.Add(this.lblTeacherName);
            this.groupControl2.Controls.Add(this.txtContinuousPeriod);
            this.groupControl2.Controls.Add(this.lblContinuousPeriod);
            this.groupControl2.Controls.Add(this.txtNoOfPeriod);
            this.groupControl2.Controls.Add(this.lblNoOfPeriod);
            this.groupControl2.Controls.Add(this.cmbClass);
            this.groupControl2.Controls.Add(this.lblClassName);
            this.groupControl2.Controls.Add(this.txtBifurcationNo);
            this.groupControl2.Controls.Add(this.lblBifurcationNo);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(2, 23);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.ShowCaption = false;
            this.groupControl2.Size = new System.Drawing.Size(839, 611);
            this.groupControl2.TabIndex = 2;
            this.groupControl2.Paint += new System.Windows.Forms.PaintEventHandler(this.groupControl2_Paint);
            // 
            // btnExit
            // 
            this.btnExit.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Appearance.Options.UseFont = true;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(743, 566);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(87, 37);
            this.btnExit.TabIndex = 143;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnClear
            // 
            this.btnClear.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Appearance.Options.UseFont = true;
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.Location = new System.Drawing.Point(650, 566);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(87, 37);
            this.btnClear.TabIndex = 142;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Appearance.Options.UseFont = true;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(557, 566);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(87, 37);
            this.btnDelete.TabIndex = 141;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(464, 566);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 37);
            this.btnSave.TabIndex = 140;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblSearch
            // 
            this.lblSearch.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearch.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblSearch.Appearance.Image")));
            this.lblSearch.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSearch.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblSearch.Location = new System.Drawing.Point(9, 565);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(106, 36);
            this.lblSearch.TabIndex = 139;
            this.lblSearch.Text = "Search By Id";
            // 
            // cmbSearch
            // 
            this.cmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSearch.FormattingEnabled = true;
            this.cmbSearch.Location = new System.Drawing.Point(121, 572);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(165, 23);
            this.cmbSearch.TabIndex = 138;
            this.cmbSearch.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_SelectedIndexChanged);
            // 
            // dgvLabBifurcation
            // 
            this.dgvLabBifurcation.AllowUserToAddRows = false;
            this.dgvLabBifurcation.AllowUserToResizeColumns = false;
            this.dgvLabBifurcation.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvLabBifurcation.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLabBifurcation.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLabBifurcation.BackgroundColor = System.Drawing.Color.White;
            this.dgvLabBifurcation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvLabBifurcation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLabBifurcation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.periodTeacher,
            this.labRoom,
            this.lapSubject});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(202)))), ((int)(((byte)(113)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.DarkBlue;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLabBifurcation.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvLabBifurcation.Location = new System.Drawing.Point(9, 96);
            this.dgvLabBifurcation.MultiSelect = false;
            this.dgvLabBifurcation.Name = "dgvLabBifurcation";
            this.dgvLabBifurcation.ReadOnly = true;
            this.dgvLabBifurcation.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dgvLabBifurcation.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvLabBifurcation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLabBifurcation.Size = new System.Drawing.Size(821, 463);
            this.dgvLabBifurcation.TabIndex = 15;
            this.dgvLabBifurcation.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLabBifurcation_CellEnter);
            this.dgvLabBifurcation.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvLabBifurcation_RowHeaderMouseClick);
            this.dgvLabBifurcation.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvLabBifurcation_UserDeletingRow);
            this.dgvLabBifurcation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvLabBifurcation_KeyDown);
            this.dgvLabBifurcation.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvLabBifurcation_MouseClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "LabbifurcationDetailsId";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // periodTeacher
            // 
            this.periodTeacher.HeaderText = "Teacher";
            this.periodTeacher.Name = "periodTeacher";
            this.periodTeacher.ReadOnly = true;
            // 
            // labRoom
            // 
            this.labRoom.HeaderText = "Lab Room";
            this.labRoom.Name = "labRoom";
            this.labRoom.ReadOnly = true;
            // 
            // lapSubject
            // 
            this.lapSubject.HeaderText = "Subject";
            this.lapSubject.Name = "lapSubject";
            this.lapSubject.ReadOnly = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Appearance.Options.UseFont = true;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(753, 46);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(77, 44);
            this.btnAdd.TabIndex = 14;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // cmbsubject
            // 
            this.cmbsubject.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbsubject.FormattingEnabled = true;
            this.cmbsubject.Location = new System.Drawing.Point(439, 67);
            this.cmbsubject.Name = "cmbsubject";
            this.cmbsubject.Size = new System.Drawing.Size(211, 23);
            this.cmbsubject.TabIndex = 13;
            this.cmbsubject.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbsubject_KeyDown);
            // 
            // lblSubjectName
            // 
            this.lblSubjectName.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubjectName.Location = new System.Drawing.Point(439, 46);
            this.lblSubjectName.Name = "lblSubjectName";
            this.lblSubjectName.Size = new System.Drawing.Size(74, 15);
            this.lblSubjectName.TabIndex = 12;
            this.lblSubjectName.Text = "Subject Name";
            // 
            // cmbLabroom
            // 
            this.cmbLabroom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLabroom.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbLabroom.FormattingEnabled = true;
            this.cmbLabroom.Location = new System.Drawing.Point(204, 67);
            this.cmbLabroom.Name = "cmbLabroom";
            this.cmbLabroom.Size = new System.Drawing.Size(216, 23);
            this.cmbLabroom.TabIndex = 11;
            this.cmbLabroom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbLabroom_KeyDown);
            // 
            // lblLabRoom
            // 
            this.lblLabRoom.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLabRoom.Location = new System.Drawing.Point(204, 46);
            this.lblLabRoom.Name = "lblLabRoom";
            this.lblLabRoom.Size = new System.Drawing.Size(54, 15);
            this.lblLabRoom.TabIndex = 10;
            this.lblLabRoom.Text = "Lab Room";
            // 
            // cmbTeacher
            // 
            this.cmbTeacher.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTeacher.FormattingEnabled = true;
            this.cmbTeacher.Location = new System.Drawing.Point(10, 67);
            this.cmbTeacher.Name = "cmbTeacher";
            this.cmbTeacher.Size = new System.Drawing.Size(187, 23);
            this.cmbTeacher.TabIndex = 9;
            this.cmbTeacher.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTeacher_KeyDown);
            // 
            // lblTeacherName
            // 
            this.lblTeacherName.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTeacherName.Location = new System.Drawing.Point(9, 46);
            this.lblTeacherName.Name = "lblTeacherName";
            this.lblTeacherName.Size = new System.Drawing.Size(77, 15);
            this.lblTeacherName.TabIndex = 8;
            this.lblTeacherName.Text = "Teacher Name";
            // 
            // txtContinuousPeriod
            // 
            this.txtContinuousPeriod.Location = new System.Drawing.Point(701, 6);
            this.txtContinuousPeriod.Name = "txtContinuousPeriod";
            this.txtContinuousPeriod.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContinuousPeriod.Properties.Appearance.Options.UseFont = true;
            this.txtContinuousPeriod.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.False;
            this.txtContinuousPeriod.Size = new System.Drawing.Size(129, 22);
            this.txtContinuousPeriod.TabIndex = 7;
            this.txtContinuousPeriod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtContinuousPeriod_KeyDown);
            this.txtContinuousPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtContinuousPeriod_KeyPress);
            // 
            // lblContinuousPeriod
            // 
            this.lblContinuousPeriod.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContinuousPeriod.Location = new System.Drawing.Point(596, 9);
            this.lblContinuousPeriod.Name = "lblContinuousPeriod";
            this.lblContinuousPeriod.Size = new System.Drawing.Size(99, 15);
            this.lblContinuousPeriod.TabIndex = 6;
            this.lblContinuousPeriod.Text = "Continuous Period";
            // 
            // txtNoOfPeriod
            // 
            this.txtNoOfPeriod.Location = new System.Drawing.Point(514, 5);
            this.txtNoOfPeriod.Name = "txtNoOfPeriod";
            this.txtNoOfPeriod.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNoOfPeriod.Properties.Appearance.Options.UseFont = true;
            this.txtNoOfPeriod.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.False;
            this.txtNoOfPeriod.Size = new System.Drawing.Size(64, 22);
            this.txtNoOfPeriod.TabIndex = 5;
            this.txtNoOfPeriod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNoOfPeriod_KeyDown);
            this.txtNoOfPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNoOfPeriod_KeyPress);
            // 
            // lblNoOfPeriod
            // 
            this.lblNoOfPeriod.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoOfPeriod.Location = new System.Drawing.Point(439, 8);
            this.lblNoOfPeriod.Name = "lblNoOfPeriod";
            this.lblNoOfPeriod.Size = new System.Drawing.Size(69, 15);
            this.lblNoOfPeriod.TabIndex = 4;
            this.lblNoOfPeriod.Text = "No Of Period";
            // 
            // cmbClass
            // 
            this.cmbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClass.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbClass.FormattingEnabled = true;
            this.cmbClass.Location = new System.Drawing.Point(275, 5);
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Size = new System.Drawing.Size(145, 23);
            this.cmbClass.TabIndex = 3;
            this.cmbClass.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbClass_KeyDown);
            // 
            // lblClassName
            // 
            this.lblClassName.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClassName.Location = new System.Drawing.Point(204, 9);
            this.lblClassName.Name = "lblClassName";
            this.lblClassName.Size = new System.Drawing.Size(62, 15);
            this.lblClassName.TabIndex = 2;
            this.lblClassName.Text = "Class Name";
            // 
            // txtBifurcationNo
            // 
            this.txtBifurcationNo.Location = new System.Drawing.Point(94, 5);
            this.txtBifurcationNo.Name = "txtBifurcationNo";
            this.txtBifurcationNo.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBifurcationNo.Properties.Appearance.Options.UseFont = true;
            this.txtBifurcationNo.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.False;
            this.txtBifurcationNo.Size = new System.Drawing.Size(103, 22);
            this.txtBifurcationNo.TabIndex = 1;
            this.txtBifurcationNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBifurcationNo_KeyDown);
            // 
            // lblBifurcationNo
            // 
            this.lblBifurcationNo.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBifurcationNo.Location = new System.Drawing.Point(9, 9);
            this.lblBifurcationNo.Name = "lblBifurcationNo";
            this.lblBifurcationNo.Size = new System.Drawing.Size(77, 15);
            this.lblBifurcationNo.TabIndex = 0;
            this.lblBifurcationNo.Text = "Bifurcation No";
            // 
            // frmLabBifurcation
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(843, 636);
            this.ControlBox = false;
            this.Controls.Add(this.groupControl1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmLabBifurcation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmLabBifurcation_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmLabBifurcation_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLabBifurcation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContinuousPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoOfPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBifurcationNo.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.TextEdit txtBifurcationNo;
        private DevExpress.XtraEditors.LabelControl lblBifurcationNo;
        private System.Windows.Forms.ComboBox cmbClass;
        private DevExpress.XtraEditors.LabelControl lblClassName;
        private DevExpress.XtraEditors.TextEdit txtNoOfPeriod;
        private DevExpress.XtraEditors.LabelControl lblNoOfPeriod;
        private DevExpress.XtraEditors.LabelControl lblContinuousPeriod;
        private DevExpress.XtraEditors.TextEdit txtContinuousPeriod;
        private DevExpress.XtraEditors.LabelControl lblTeacherName;
        private System.Windows.Forms.ComboBox cmbTeacher;
        private DevExpress.XtraEditors.LabelControl lblLabRoom;
        private System.Windows.Forms.ComboBox cmbLabroom;
        private DevExpress.XtraEditors.LabelControl lblSubjectName;
        private System.Windows.Forms.ComboBox cmbsubject;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private System.Windows.Forms.DataGridView dgvLabBifurcation;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn periodTeacher;
        private System.Windows.Forms.DataGridViewTextBoxColumn labRoom;
        private System.Windows.Forms.DataGridViewTextBoxColumn lapSubject;
        private System.Windows.Forms.ComboBox cmbSearch;
        private DevExpress.XtraEditors.LabelControl lblSearch;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private ToolTip tlLabBifurcation;
    }
}
