namespace ZalroTor.Module.TT
{
    partial class frmSubstitution
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.lblDate = new DevExpress.XtraEditors.LabelControl();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.lblLeaveTeacher = new DevExpress.XtraEditors.LabelControl();
            this.cmbLeaveTeacher = new System.Windows.Forms.ComboBox();
            this.lblDivision = new DevExpress.XtraEditors.LabelControl();
            this.cmbDivision = new System.Windows.Forms.ComboBox();
            this.lblPeriodNo = new DevExpress.XtraEditors.LabelControl();
            this.nudPeriodNo = new System.Windows.Forms.NumericUpDown();
            this.lblAssignTeacher = new DevExpress.XtraEditors.LabelControl();
            this.cmbAssignTeacher = new System.Windows.Forms.ComboBox();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.dgvSubstitution = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeriodNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSubstitution)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(20, 23);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(110, 13);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = "Date";
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Location = new System.Drawing.Point(140, 20);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(200, 21);
            this.dtpDate.TabIndex = 1;
            this.dtpDate.ValueChanged += new System.EventHandler(this.dtpDate_ValueChanged);
            // 
            // lblLeaveTeacher
            // 
            this.lblLeaveTeacher.Location = new System.Drawing.Point(20, 53);
            this.lblLeaveTeacher.Name = "lblLeaveTeacher";
            this.lblLeaveTeacher.Size = new System.Drawing.Size(110, 13);
            this.lblLeaveTeacher.TabIndex = 2;
            this.lblLeaveTeacher.Text = "Teacher on Leave";
            // 
            // cmbLeaveTeacher
            // 
            this.cmbLeaveTeacher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLeaveTeacher.Location = new System.Drawing.Point(140, 50);
            this.cmbLeaveTeacher.Name = "cmbLeaveTeacher";
            this.cmbLeaveTeacher.Size = new System.Drawing.Size(200, 21);
            this.cmbLeaveTeacher.TabIndex = 3;
            // 
            // lblDivision
            // 
            this.lblDivision.Location = new System.Drawing.Point(20, 83);
            this.lblDivision.Name = "lblDivision";
            this.lblDivision.Size = new System.Drawing.Size(110, 13);
            this.lblDivision.TabIndex = 4;
            this.lblDivision.Text = "Class";
            // 
            // cmbDivision
            // 
            this.cmbDivision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDivision.Location = new System.Drawing.Point(140, 80);
            this.cmbDivision.Name = "cmbDivision";
            this.cmbDivision.Size = new System.Drawing.Size(200, 21);
            this.cmbDivision.TabIndex = 5;
            // 
            // lblPeriodNo
            // 
            this.lblPeriodNo.Location = new System.Drawing.Point(20, 113);
            this.lblPeriodNo.Name = "lblPeriodNo";
            this.lblPeriodNo.Size = new System.Drawing.Size(110, 13);
            this.lblPeriodNo.TabIndex = 6;
            this.lblPeriodNo.Text = "Period";
            // 
            // nudPeriodNo
            // 
            this.nudPeriodNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPeriodNo.Location = new System.Drawing.Point(140, 110);
            this.nudPeriodNo.Name = "nudPeriodNo";
            this.nudPeriodNo.Size = new System.Drawing.Size(60, 21);
            this.nudPeriodNo.TabIndex = 7;
            // 
            // lblAssignTeacher
            // 
            this.lblAssignTeacher.Location = new System.Drawing.Point(20, 143);
            this.lblAssignTeacher.Name = "lblAssignTeacher";
            this.lblAssignTeacher.Size = new System.Drawing.Size(110, 13);
            this.lblAssignTeacher.TabIndex = 8;
            this.lblAssignTeacher.Text = "Substitute Teacher";
            // 
            // cmbAssignTeacher
            // 
            this.cmbAssignTeacher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAssignTeacher.Location = new System.Drawing.Point(140, 140);
            this.cmbAssignTeacher.Name = "cmbAssignTeacher";
            this.cmbAssignTeacher.Size = new System.Drawing.Size(200, 21);
            this.cmbAssignTeacher.TabIndex = 9;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(20, 173);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(110, 13);
            this.lblDescription.TabIndex = 10;
            this.lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Multiline = true;
            this.txtDescription.Location = new System.Drawing.Point(140, 170);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(200, 40);
            this.txtDescription.TabIndex = 11;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(20, 230);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 27);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(100, 230);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 27);
            this.btnClear.TabIndex = 13;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(180, 230);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 27);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(260, 230);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 27);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dgvSubstitution
            // 
            this.dgvSubstitution.AllowUserToAddRows = false;
            this.dgvSubstitution.ReadOnly = true;
            this.dgvSubstitution.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSubstitution.Location = new System.Drawing.Point(360, 20);
            this.dgvSubstitution.Name = "dgvSubstitution";
            this.dgvSubstitution.Size = new System.Drawing.Size(340, 360);
            this.dgvSubstitution.TabIndex = 16;
            this.dgvSubstitution.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSubstitution_CellClick);
            // 
            // frmSubstitution
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(720, 400);
            this.Controls.Add(this.dgvSubstitution);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.cmbAssignTeacher);
            this.Controls.Add(this.lblAssignTeacher);
            this.Controls.Add(this.nudPeriodNo);
            this.Controls.Add(this.lblPeriodNo);
            this.Controls.Add(this.cmbDivision);
            this.Controls.Add(this.lblDivision);
            this.Controls.Add(this.cmbLeaveTeacher);
            this.Controls.Add(this.lblLeaveTeacher);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.lblDate);
            this.Name = "frmSubstitution";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Substitution";
            this.Load += new System.EventHandler(this.frmSubstitution_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudPeriodNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSubstitution)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblDate;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private DevExpress.XtraEditors.LabelControl lblLeaveTeacher;
        private System.Windows.Forms.ComboBox cmbLeaveTeacher;
        private DevExpress.XtraEditors.LabelControl lblDivision;
        private System.Windows.Forms.ComboBox cmbDivision;
        private DevExpress.XtraEditors.LabelControl lblPeriodNo;
        private System.Windows.Forms.NumericUpDown nudPeriodNo;
        private DevExpress.XtraEditors.LabelControl lblAssignTeacher;
        private System.Windows.Forms.ComboBox cmbAssignTeacher;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.Windows.Forms.DataGridView dgvSubstitution;
    }
}
