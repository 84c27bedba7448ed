namespace ZalroTor.Module.TT
{
    partial class frmClassAllotment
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmClassAllotment));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gcClassAllotment = new DevExpress.XtraEditors.GroupControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.cmbClassName = new System.Windows.Forms.ComboBox();
            this.dgvClassAllotment = new System.Windows.Forms.DataGridView();
            this.classSubject = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.classTeacher = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.classNoPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.classCharge = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.classLab = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.continuousPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SlNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BifurMastrID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblClassName = new DevExpress.XtraEditors.LabelControl();
            this.imgLock = new System.Windows.Forms.PictureBox();
            this.lblTotals = new DevExpress.XtraEditors.LabelControl();
            this.dgvClassAllotmentLab = new System.Windows.Forms.DataGridView();
            this.lblTotalPeriods = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcClassAllotment)).BeginInit();
            this.gcClassAllotment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClassAllotment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClassAllotmentLab)).BeginInit();
            this.SuspendLayout();
            // 
            // gcClassAllotment
            // 
            this.gcClassAllotment.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcClassAllotment.Appearance.Options.UseFont = true;
            this.gcClassAllotment.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcClassAllotment.AppearanceCaption.Options.UseFont = true;
            this.gcClassAllotment.Controls.Add(this.btnSave);
            this.gcClassAllotment.Controls.Add(this.btnClear);
            this.gcClassAllotment.Controls.Add(this.btnExit);
            this.gcClassAllotment.Controls.Add(this.btnDelete);
            this.gcClassAllotment.Controls.Add(this.cmbClassName);
            this.gcClassAllotment.Controls.Add(this.dgvClassAllotment);
            this.gcClassAllotment.Controls.Add(this.lblClassName);
            this.gcClassAllotment.Controls.Add(this.imgLock);
            this.gcClassAllotment.Controls.Add(this.lblTotals);
            this.gcClassAllotment.Controls.Add(this.dgvClassAllotmentLab);
            this.gcClassAllotment.Controls.Add(this.lblTotalPeriods);
            this.gcClassAllotment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcClassAllotment.Location = new System.Drawing.Point(0, 0);
            this.gcClassAllotment.Name = "gcClassAllotment";
            this.gcClassAllotment.Size = new System.Drawing.Size(843, 573);
            this.gcClassAllotment.TabIndex = 0;
            this.gcClassAllotment.Text = "Class Allotment";
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(464, 527);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 37);
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Appearance.Options.UseFont = true;
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.Location = new System.Drawing.Point(650, 527);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(87, 37);
            this.btnClear.TabIndex = 17;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnExit
            // 
            this.btnExit.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Appearance.Options.UseFont = true;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(743, 527);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(87, 37);
            this.btnExit.TabIndex = 18;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Appearance.Options.UseFont = true;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(557, 527);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(87, 37);
            this.btnDelete.TabIndex = 16;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // cmbClassName
            // 
            this.cmbClassName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClassName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbClassName.FormattingEnabled = true;
            this.cmbClassName.Location = new System.Drawing.Point(79, 32);
            this.cmbClassName.Name = "cmbClassName";
            this.cmbClassName.Size = new System.Drawing.Size(315, 23);
            this.cmbClassName.TabIndex = 130;
            this.cmbClassName.SelectedIndexChanged += new System.EventHandler(this.cmbClassName_SelectedIndexChanged);
            this.cmbClassName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbClassName_KeyDown);
            // 
            // dgvClassAllotment
            // 
            this.dgvClassAllotment.AllowUserToResizeColumns = false;
            this.dgvClassAllotment.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dgvClassAllotment.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvClassAllotment.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvClassAllotment.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(202)))), ((int)(((byte)(113)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvClassAllotment.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvClassAllotment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvClassAllotment.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.classSubject,
            this.classTeacher,
            this.classNoPeriod,
            this.classCharge,
            this.classLab,
            this.continuousPeriod,
            this.SlNo,
            this.BifurMastrID});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(202)))), ((int)(((byte)(113)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.DarkBlue;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvClassAllotment.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvClassAllotment.Location = new System.Drawing.Point(12, 62);
            this.dgvClassAllotment.MultiSelect = false;
            this.dgvClassAllotment.Name = "dgvClassAllotment";
            this.dgvClassAllotment.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dgvClassAllotment.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvClassAllotment.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvClassAllotment.Size = new System.Drawing.Size(818, 462);
            this.dgvClassAllotment.TabIndex = 7;
            this.dgvClassAllotment.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvClassAllotment_CellEndEdit);
            this.dgvClassAllotment.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvClassAllotment_CellEnter);
            this.dgvClassAllotment.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvClassAllotment_EditingControlShowing);
            this.dgvClassAllotment.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvClassAllotment_RowHeaderMouseClick);
            this.dgvClassAllotment.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvClassAllotment_RowsRemoved);
            this.dgvClassAllotment.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvClassAllotment_UserDeletingRow);
            this.dgvClassAllotment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvClassAllotment_KeyDown);
            // 
            // classSubject
            // 
            this.classSubject.HeaderText = "Subject";
            this.classSubject.Name = "classSubject";
            // 
            // classTeacher
            // 
            this.classTeacher.HeaderText = "Teacher";
            this.classTeacher.Name = "classTeacher";
            this.classTeacher.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // classNoPeriod
            // 
            dataGridViewCellStyle2.Format = "C0";
            this.classNoPeriod.DefaultCellStyle = dataGridViewCellStyle2;
            this.classNoPeriod.HeaderText = "No of Period";
            this.classNoPeriod.MaxInputLength = 2;
            this.classNoPeriod.Name = "classNoPeriod";
            this.classNoPeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // classCharge
            // 
            this.classCharge.HeaderText = "Charge";
            this.classCharge.Name = "classCharge";
            this.classCharge.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // classLab
            // 
            this.classLab.HeaderText = "Lab Room";
            this.classLab.Name = "classLab";
            this.classLab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // continuousPeriod
            // 
            dataGridViewCellStyle3.Format = "N0";
            this.continuousPeriod.DefaultCellStyle = dataGridViewCellStyle3;
            this.continuousPeriod.HeaderText = "Continuous Period";
            this.continuousPeriod.MaxInputLength = 1;
            this.continuousPeriod.Name = "continuousPeriod";
            this.continuousPeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SlNo
            // 
            this.SlNo.HeaderText = "SlNo";
            this.SlNo.Name = "SlNo";
            this.SlNo.ReadOnly = true;
            this.SlNo.Visible = false;
            // 
            // BifurMastrID
            // 
            this.BifurMastrID.HeaderText = "BifurMastrID";
            this.BifurMastrID.Name = "BifurMastrID";
            this.BifurMastrID.ReadOnly = true;
            this.BifurMastrID.Visible = false;
            // 
            // lblClassName
            // 
            this.lblClassName.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClassName.Location = new System.Drawing.Point(12, 36);
            this.lblClassName.Name = "lblClassName";
            this.lblClassName.Size = new System.Drawing.Size(62, 15);
            this.lblClassName.TabIndex = 5;
            this.lblClassName.Text = "Class Name";
            // 
            // imgLock
            // 
            this.imgLock.Image = global::ZalroTor.Module.Win.Properties.Resources._lock;
            this.imgLock.Location = new System.Drawing.Point(400, 32);
            this.imgLock.Name = "imgLock";
            this.imgLock.Size = new System.Drawing.Size(24, 24);
            this.imgLock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgLock.TabIndex = 4;
            this.imgLock.TabStop = false;
            this.imgLock.Visible = false;
            // 
            // lblTotals
            // 
            this.lblTotals.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotals.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblTotals.Location = new System.Drawing.Point(102, 540);
            this.lblTotals.Name = "lblTotals";
            this.lblTotals.Size = new System.Drawing.Size(33, 15);
            this.lblTotals.TabIndex = 7;
            this.lblTotals.Text = "Totals";
            // 
            // dgvClassAllotmentLab
            // 
            this.dgvClassAllotmentLab.AllowUserToAddRows = false;
            this.dgvClassAllotmentLab.AllowUserToDeleteRows = false;
            this.dgvClassAllotmentLab.AllowUserToResizeColumns = false;
            this.dgvClassAllotmentLab.AllowUserToResizeRows = false;
            this.dgvClassAllotmentLab.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvClassAllotmentLab.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.dgvClassAllotmentLab.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(202)))), ((int)(((byte)(113)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.DarkBlue;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvClassAllotmentLab.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvClassAllotmentLab.Location = new System.Drawing.Point(12, 62);
            this.dgvClassAllotmentLab.Name = "dgvClassAllotmentLab";
            this.dgvClassAllotmentLab.ReadOnly = true;
            this.dgvClassAllotmentLab.Size = new System.Drawing.Size(818, 462);
            this.dgvClassAllotmentLab.TabIndex = 129;
            // 
            // lblTotalPeriods
            // 
            this.lblTotalPeriods.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalPeriods.Location = new System.Drawing.Point(12, 540);
            this.lblTotalPeriods.Name = "lblTotalPeriods";
            this.lblTotalPeriods.Size = new System.Drawing.Size(75, 15);
            this.lblTotalPeriods.TabIndex = 6;
            this.lblTotalPeriods.Text = "Total Periods ";
            // 
            // frmClassAllotment
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(843, 573);
            this.ControlBox = false;
            this.Controls.Add(this.gcClassAllotment);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmClassAllotment";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmClassAllotment_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcClassAllotment)).EndInit();
            this.gcClassAllotment.ResumeLayout(false);
            this.gcClassAllotment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClassAllotment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClassAllotmentLab)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl gcClassAllotment;
        private System.Windows.Forms.PictureBox imgLock;
        private DevExpress.XtraEditors.LabelControl lblClassName;
        private System.Windows.Forms.DataGridView dgvClassAllotment;
        private System.Windows.Forms.DataGridView dgvClassAllotmentLab;
        private System.Windows.Forms.DataGridViewComboBoxColumn classSubject;
        private System.Windows.Forms.DataGridViewComboBoxColumn classTeacher;
        private System.Windows.Forms.DataGridViewTextBoxColumn classNoPeriod;
        private System.Windows.Forms.DataGridViewCheckBoxColumn classCharge;
        private System.Windows.Forms.DataGridViewComboBoxColumn classLab;
        private System.Windows.Forms.DataGridViewTextBoxColumn continuousPeriod;
        private System.Windows.Forms.DataGridViewTextBoxColumn SlNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn BifurMastrID;
        private DevExpress.XtraEditors.LabelControl lblTotalPeriods;
        private DevExpress.XtraEditors.LabelControl lblTotals;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private System.Windows.Forms.ComboBox cmbClassName;
    }
}
