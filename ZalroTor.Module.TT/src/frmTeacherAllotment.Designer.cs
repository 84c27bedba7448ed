namespace ZalroTor.Module.TT
{
    partial class frmTeacherAllotment
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTeacherAllotment));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.imgLock = new DevExpress.XtraEditors.PictureEdit();
            this.lblTotal = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnClr = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.dgvTeacherAllotment = new frmClassAllotment.DataGridViewEnter();
            this.teacherSubject = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.teacherClass = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.teacherPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.teacherCharge = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.teacherLab = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.teacherContinuousPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SlNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnBlockstgs = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBox2 = new DevExpress.XtraEditors.PictureEdit();
            this.cmbTeacher = new System.Windows.Forms.ComboBox();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.tltpGenerator = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTeacherAllotment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Appearance.Options.UseBackColor = true;
            this.groupBox1.Appearance.Options.UseFont = true;
            this.groupBox1.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.AppearanceCaption.Options.UseFont = true;
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(843, 571);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "Teacher Allotment";
            // 
            // groupBox2
            // 
            this.groupBox2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Appearance.Options.UseFont = true;
            this.groupBox2.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.AppearanceCaption.Options.UseFont = true;
            this.groupBox2.Controls.Add(this.imgLock);
            this.groupBox2.Controls.Add(this.lblTotal);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.btnClose);
            this.groupBox2.Controls.Add(this.btnClr);
            this.groupBox2.Controls.Add(this.btnDelete);
            this.groupBox2.Controls.Add(this.btnSave);
            this.groupBox2.Controls.Add(this.dgvTeacherAllotment);
            this.groupBox2.Controls.Add(this.btnBlockstgs);
            this.groupBox2.Controls.Add(this.pictureBox2);
            this.groupBox2.Controls.Add(this.cmbTeacher);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(2, 23);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(12);
            this.groupBox2.ShowCaption = false;
            this.groupBox2.Size = new System.Drawing.Size(839, 546);
            this.groupBox2.TabIndex = 2;
            // 
            // imgLock
            // 
            this.imgLock.EditValue = global::ZalroTor.Module.TT.Properties.Resources._lock;
            this.imgLock.Location = new System.Drawing.Point(312, 10);
            this.imgLock.Name = "imgLock";
            this.imgLock.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.imgLock.Properties.Appearance.Options.UseBackColor = true;
            this.imgLock.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.imgLock.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.imgLock.Size = new System.Drawing.Size(24, 24);
            this.imgLock.TabIndex = 3;
            this.imgLock.Visible = false;
            // 
            // lblTotal
            // 
            this.lblTotal.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(104, 513);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(28, 15);
            this.lblTotal.TabIndex = 151;
            this.lblTotal.Text = "Total";
            // 
            // label1
            // 
            this.label1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 513);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 15);
            this.label1.TabIndex = 150;
            this.label1.Text = "Total Periods :";
            // 
            // btnClose
            // 
            this.btnClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(742, 502);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 37);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "&Close";
            this.tltpGenerator.SetToolTip(this.btnClose, "Close");
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnClr
            // 
            this.btnClr.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClr.Appearance.Options.UseFont = true;
            this.btnClr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnClr.Image = ((System.Drawing.Image)(resources.GetObject("btnClr.Image")));
            this.btnClr.Location = new System.Drawing.Point(650, 502);
            this.btnClr.Margin = new System.Windows.Forms.Padding(0);
            this.btnClr.Name = "btnClr";
            this.btnClr.Size = new System.Drawing.Size(87, 37);
            this.btnClr.TabIndex = 4;
            this.btnClr.Text = "C&lear";
            this.tltpGenerator.SetToolTip(this.btnClr, "Clear");
            this.btnClr.Click += new System.EventHandler(this.btnClr_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Appearance.Options.UseFont = true;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(558, 502);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(87, 37);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "&Delete";
            this.tltpGenerator.SetToolTip(this.btnDelete, "Delete All");
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(465, 502);
            this.btnSave.Margin = new System.Windows.Forms.Padding(0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 37);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "&Save";
            this.tltpGenerator.SetToolTip(this.btnSave, "Save/Edit");
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dgvTeacherAllotment
            // 
            this.dgvTeacherAllotment.AllowUserToResizeColumns = false;
            this.dgvTeacherAllotment.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvTeacherAllotment.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTeacherAllotment.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTeacherAllotment.BackgroundColor = System.Drawing.Color.White;
            this.dgvTeacherAllotment.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvTeacherAllotment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTeacherAllotment.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.teacherSubject,
            this.teacherClass,
            this.teacherPeriod,
            this.teacherCharge,
            this.teacherLab,
            this.teacherContinuousPeriod,
            this.SlNo});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(202)))), ((int)(((byte)(113)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.DarkBlue;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTeacherAllotment.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTeacherAllotment.Location = new System.Drawing.Point(10, 43);
            this.dgvTeacherAllotment.MultiSelect = false;
            this.dgvTeacherAllotment.Name = "dgvTeacherAllotment";
            this.dgvTeacherAllotment.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvTeacherAllotment.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTeacherAllotment.Size = new System.Drawing.Size(819, 456);
            this.dgvTeacherAllotment.TabIndex = 1;
            this.dgvTeacherAllotment.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTeacherAllotment_CellEndEdit);
            this.dgvTeacherAllotment.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTeacherAllotment_CellEnter);
            this.dgvTeacherAllotment.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvTeacherAllotment_EditingControlShowing);
            this.dgvTeacherAllotment.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTeacherAllotment_RowHeaderMouseClick);
            this.dgvTeacherAllotment.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvTeacherAllotment_RowsRemoved);
            this.dgvTeacherAllotment.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvTeacherAllotment_UserDeletingRow);
            // 
            // teacherSubject
            // 
            this.teacherSubject.HeaderText = "Subject";
            this.teacherSubject.Name = "teacherSubject";
            this.teacherSubject.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // teacherClass
            // 
            this.teacherClass.HeaderText = "Class";
            this.teacherClass.Name = "teacherClass";
            this.teacherClass.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // teacherPeriod
            // 
            this.teacherPeriod.HeaderText = "No of Period";
            this.teacherPeriod.MaxInputLength = 2;
            this.teacherPeriod.Name = "teacherPeriod";
            this.teacherPeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // teacherCharge
            // 
            this.teacherCharge.HeaderText = "Charge";
            this.teacherCharge.Name = "teacherCharge";
            this.teacherCharge.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // teacherLab
            // 
            this.teacherLab.HeaderText = "Lab Room";
            this.teacherLab.Name = "teacherLab";
            this.teacherLab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // teacherContinuousPeriod
            // 
            this.teacherContinuousPeriod.HeaderText = "Continuous Period";
            this.teacherContinuousPeriod.MaxInputLength = 1;
            this.teacherContinuousPeriod.Name = "teacherContinuousPeriod";
            this.teacherContinuousPeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SlNo
            // 
            this.SlNo.HeaderText = "SlNo";
            this.SlNo.Name = "SlNo";
            this.SlNo.ReadOnly = true;
            this.SlNo.Visible = false;
            // 
            // btnBlockstgs
            // 
            this.btnBlockstgs.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBlockstgs.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(71)))), ((int)(((byte)(70)))));
            this.btnBlockstgs.Appearance.Options.UseFont = true;
            this.btnBlockstgs.Appearance.Options.UseForeColor = true;
            this.btnBlockstgs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBlockstgs.Location = new System.Drawing.Point(712, 9);
            this.btnBlockstgs.Name = "btnBlockstgs";
            this.btnBlockstgs.Size = new System.Drawing.Size(117, 27);
            this.btnBlockstgs.TabIndex = 130;
            this.btnBlockstgs.Text = "Block Settings";
            this.btnBlockstgs.Click += new System.EventHandler(this.btnBlockstgs_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.EditValue = global::ZalroTor.Module.TT.Properties.Resources.SlicerLock_Small;
            this.pictureBox2.Location = new System.Drawing.Point(683, 11);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pictureBox2.Properties.Appearance.Options.UseBackColor = true;
            this.pictureBox2.Properties.Appearance.Options.UseFont = true;
            this.pictureBox2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureBox2.Size = new System.Drawing.Size(23, 23);
            this.pictureBox2.TabIndex = 129;
            // 
            // cmbTeacher
            // 
            this.cmbTeacher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTeacher.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTeacher.FormattingEnabled = true;
            this.cmbTeacher.Location = new System.Drawing.Point(64, 11);
            this.cmbTeacher.Name = "cmbTeacher";
            this.cmbTeacher.Size = new System.Drawing.Size(242, 23);
            this.cmbTeacher.TabIndex = 0;
            this.cmbTeacher.SelectedIndexChanged += new System.EventHandler(this.cmbTeacher_SelectedIndexChanged);
            this.cmbTeacher.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTeacher_KeyDown);
            // 
            // label2
            // 
            this.label2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(10, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 15);
            this.label2.TabIndex = 127;
            this.label2.Text = "Teacher :";
            // 
            // frmTeacherAllotment
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(843, 571);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmTeacherAllotment";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmTeacherAllotment_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTeacherAllotment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.GroupControl groupBox2;
        private DevExpress.XtraEditors.PictureEdit imgLock;
        private DevExpress.XtraEditors.LabelControl lblTotal;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnClr;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private frmClassAllotment.DataGridViewEnter dgvTeacherAllotment;
        private System.Windows.Forms.DataGridViewComboBoxColumn teacherSubject;
        private System.Windows.Forms.DataGridViewComboBoxColumn teacherClass;
        private System.Windows.Forms.DataGridViewTextBoxColumn teacherPeriod;
        private System.Windows.Forms.DataGridViewCheckBoxColumn teacherCharge;
        private System.Windows.Forms.DataGridViewComboBoxColumn teacherLab;
        private System.Windows.Forms.DataGridViewTextBoxColumn teacherContinuousPeriod;
        private System.Windows.Forms.DataGridViewTextBoxColumn SlNo;
        private DevExpress.XtraEditors.SimpleButton btnBlockstgs;
        private DevExpress.XtraEditors.PictureEdit pictureBox2;
        private System.Windows.Forms.ComboBox cmbTeacher;
        private DevExpress.XtraEditors.LabelControl label2;
        private System.Windows.Forms.ToolTip tltpGenerator;
    }
}
