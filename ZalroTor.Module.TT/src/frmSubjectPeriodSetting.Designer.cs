namespace ZalroTor.Module.TT
{
    partial class frmSubjectPeriodSetting
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSubjectPeriodSetting));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gcSubjectPeriodSetting = new DevExpress.XtraEditors.GroupControl();
            this.gcSetting = new DevExpress.XtraEditors.GroupControl();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.lblTotal = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalPeriod = new DevExpress.XtraEditors.LabelControl();
            this.dgvSubjectperiod = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.txtNoOfPeriod = new DevExpress.XtraEditors.TextEdit();
            this.lblNoOfPeriod = new DevExpress.XtraEditors.LabelControl();
            this.cmbSubject = new System.Windows.Forms.ComboBox();
            this.lblSubject = new DevExpress.XtraEditors.LabelControl();
            this.cmbClassName = new System.Windows.Forms.ComboBox();
            this.lblClassName = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcSubjectPeriodSetting)).BeginInit();
            this.gcSubjectPeriodSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSetting)).BeginInit();
            this.gcSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSubjectperiod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoOfPeriod.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gcSubjectPeriodSetting
            // 
            this.gcSubjectPeriodSetting.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.gcSubjectPeriodSetting.Appearance.Options.UseFont = true;
            this.gcSubjectPeriodSetting.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.gcSubjectPeriodSetting.AppearanceCaption.Options.UseFont = true;
            this.gcSubjectPeriodSetting.Controls.Add(this.gcSetting);
            this.gcSubjectPeriodSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSubjectPeriodSetting.Location = new System.Drawing.Point(0, 0);
            this.gcSubjectPeriodSetting.Name = "gcSubjectPeriodSetting";
            this.gcSubjectPeriodSetting.Size = new System.Drawing.Size(975, 643);
            this.gcSubjectPeriodSetting.TabIndex = 0;
            this.gcSubjectPeriodSetting.Text = "Subject Period Setting";
            // 
            // gcSetting
            // 
            this.gcSetting.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.gcSetting.Appearance.Options.UseFont = true;
            this.gcSetting.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.gcSetting.AppearanceCaption.Options.UseFont = true;
            this.gcSetting.Controls.Add(this.btnExit);
            this.gcSetting.Controls.Add(this.btnCancel);
            this.gcSetting.Controls.Add(this.btnDelete);
            this.gcSetting.Controls.Add(this.btnSave);
            this.gcSetting.Controls.Add(this.lblTotal);
            this.gcSetting.Controls.Add(this.lblTotalPeriod);
            this.gcSetting.Controls.Add(this.dgvSubjectperiod);
            this.gcSetting.Controls.Add(this.btnAdd);
            this.gcSetting.Controls.Add(this.txtNoOfPeriod);
            this.gcSetting.Controls.Add(this.lblNoOfPeriod);
            this.gcSetting.Controls.Add(this.cmbSubject);
            this.gcSetting.Controls.Add(this.lblSubject);
            this.gcSetting.Controls.Add(this.cmbClassName);
            this.gcSetting.Controls.Add(this.lblClassName);
            this.gcSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSetting.Location = new System.Drawing.Point(2, 23);
            this.gcSetting.Name = "gcSetting";
            this.gcSetting.ShowCaption = false;
            this.gcSetting.Size = new System.Drawing.Size(971, 618);
            this.gcSetting.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnExit.Appearance.Options.UseFont = true;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(879, 577);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(87, 33);
            this.btnExit.TabIndex = 110;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(784, 577);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 33);
            this.btnCancel.TabIndex = 109;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnDelete.Appearance.Options.UseFont = true;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(690, 577);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(87, 33);
            this.btnDelete.TabIndex = 108;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(595, 577);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 33);
            this.btnSave.TabIndex = 107;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblTotal
            // 
            this.lblTotal.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblTotal.Location = new System.Drawing.Point(102, 586);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(0, 15);
            this.lblTotal.TabIndex = 106;
            // 
            // lblTotalPeriod
            // 
            this.lblTotalPeriod.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblTotalPeriod.Location = new System.Drawing.Point(11, 586);
            this.lblTotalPeriod.Name = "lblTotalPeriod";
            this.lblTotalPeriod.Size = new System.Drawing.Size(67, 15);
            this.lblTotalPeriod.TabIndex = 105;
            this.lblTotalPeriod.Text = "Total Period";
            // 
            // dgvSubjectperiod
            // 
            this.dgvSubjectperiod.AllowUserToAddRows = false;
            this.dgvSubjectperiod.AllowUserToResizeColumns = false;
            this.dgvSubjectperiod.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dgvSubjectperiod.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSubjectperiod.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSubjectperiod.BackgroundColor = System.Drawing.Color.White;
            this.dgvSubjectperiod.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvSubjectperiod.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSubjectperiod.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(202)))), ((int)(((byte)(113)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.DarkBlue;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSubjectperiod.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSubjectperiod.Location = new System.Drawing.Point(10, 64);
            this.dgvSubjectperiod.MultiSelect = false;
            this.dgvSubjectperiod.Name = "dgvSubjectperiod";
            this.dgvSubjectperiod.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dgvSubjectperiod.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSubjectperiod.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSubjectperiod.ShowCellToolTips = false;
            this.dgvSubjectperiod.Size = new System.Drawing.Size(956, 507);
            this.dgvSubjectperiod.TabIndex = 104;
            this.dgvSubjectperiod.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSubjectperiod_CellEndEdit);
            this.dgvSubjectperiod.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSubjectperiod_CellEnter);
            this.dgvSubjectperiod.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvSubjectperiod_EditingControlShowing);
            this.dgvSubjectperiod.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSubjectperiod_RowHeaderMouseClick);
            this.dgvSubjectperiod.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvSubjectperiod_UserDeletingRow);
            this.dgvSubjectperiod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSubjectperiod_KeyDown);
            this.dgvSubjectperiod.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvSubjectperiod_MouseClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Subject Period ID";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Visible = false;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Class Name";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Subject Name";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "No Of Periods";
            this.Column4.MaxInputLength = 2;
            this.Column4.Name = "Column4";
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnAdd
            // 
            this.btnAdd.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnAdd.Appearance.Options.UseFont = true;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(897, 13);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(69, 44);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtNoOfPeriod
            // 
            this.txtNoOfPeriod.Location = new System.Drawing.Point(524, 35);
            this.txtNoOfPeriod.Name = "txtNoOfPeriod";
            this.txtNoOfPeriod.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtNoOfPeriod.Properties.Appearance.Options.UseFont = true;
            this.txtNoOfPeriod.Properties.LookAndFeel.TouchUIMode = DevExpress.LookAndFeel.TouchUIMode.False;
            this.txtNoOfPeriod.Size = new System.Drawing.Size(231, 22);
            this.txtNoOfPeriod.TabIndex = 5;
            this.txtNoOfPeriod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNoOfPeriod_KeyDown);
            this.txtNoOfPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNoOfPeriod_KeyPress);
            // 
            // lblNoOfPeriod
            // 
            this.lblNoOfPeriod.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblNoOfPeriod.Location = new System.Drawing.Point(524, 14);
            this.lblNoOfPeriod.Name = "lblNoOfPeriod";
            this.lblNoOfPeriod.Size = new System.Drawing.Size(72, 15);
            this.lblNoOfPeriod.TabIndex = 4;
            this.lblNoOfPeriod.Text = "No Of Period";
            // 
            // cmbSubject
            // 
            this.cmbSubject.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmbSubject.FormattingEnabled = true;
            this.cmbSubject.Items.AddRange(new object[] {
            "Class",
            "Lab",
            "Room"});
            this.cmbSubject.Location = new System.Drawing.Point(241, 35);
            this.cmbSubject.MaxLength = 50;
            this.cmbSubject.Name = "cmbSubject";
            this.cmbSubject.Size = new System.Drawing.Size(277, 23);
            this.cmbSubject.TabIndex = 3;
            this.cmbSubject.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSubject_KeyDown);
            // 
            // lblSubject
            // 
            this.lblSubject.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblSubject.Location = new System.Drawing.Point(241, 14);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(78, 15);
            this.lblSubject.TabIndex = 2;
            this.lblSubject.Text = "Subject Name";
            // 
            // cmbClassName
            // 
            this.cmbClassName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClassName.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmbClassName.FormattingEnabled = true;
            this.cmbClassName.Items.AddRange(new object[] {
            "Class",
            "Lab",
            "Room"});
            this.cmbClassName.Location = new System.Drawing.Point(10, 35);
            this.cmbClassName.Name = "cmbClassName";
            this.cmbClassName.Size = new System.Drawing.Size(225, 23);
            this.cmbClassName.TabIndex = 1;
            this.cmbClassName.SelectedIndexChanged += new System.EventHandler(this.cmbClassName_SelectedIndexChanged);
            this.cmbClassName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbClassName_KeyDown);
            // 
            // lblClassName
            // 
            this.lblClassName.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblClassName.Location = new System.Drawing.Point(10, 14);
            this.lblClassName.Name = "lblClassName";
            this.lblClassName.Size = new System.Drawing.Size(62, 15);
            this.lblClassName.TabIndex = 0;
            this.lblClassName.Text = "Class Name";
            // 
            // frmSubjectPeriodSetting
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(975, 643);
            this.ControlBox = false;
            this.Controls.Add(this.gcSubjectPeriodSetting);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmSubjectPeriodSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmSubjectPeriodSetting_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSubjectPeriodSetting_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gcSubjectPeriodSetting)).EndInit();
            this.gcSubjectPeriodSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSetting)).EndInit();
            this.gcSetting.ResumeLayout(false);
            this.gcSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSubjectperiod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoOfPeriod.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.GroupControl gcSubjectPeriodSetting;
        private DevExpress.XtraEditors.GroupControl gcSetting;
        private DevExpress.XtraEditors.LabelControl lblClassName;
        private System.Windows.Forms.ComboBox cmbClassName;
        private DevExpress.XtraEditors.LabelControl lblSubject;
        private System.Windows.Forms.ComboBox cmbSubject;
        private DevExpress.XtraEditors.LabelControl lblNoOfPeriod;
        private DevExpress.XtraEditors.TextEdit txtNoOfPeriod;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private System.Windows.Forms.DataGridView dgvSubjectperiod;
        private DevExpress.XtraEditors.LabelControl lblTotalPeriod;
        private DevExpress.XtraEditors.LabelControl lblTotal;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private System.Data.DataTable dbtlgrid = new System.Data.DataTable();
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        bool isCheckForExistence = false;
        bool issubjectexistentence = false;
        bool isCellEnter = false;
        bool isSelectionChanged = false;
        bool isClearFlag = false;
        bool isRowSelected = false;
        bool isSearch = false;
        int inSumPeriod;
        bool isDayset = false;
        bool isSubject = false;
        int isPeriod = 0;
        int isSumOfperiods = 0;

    }
}
