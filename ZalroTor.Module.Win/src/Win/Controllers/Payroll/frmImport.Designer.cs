namespace ZalroTor.Module.Win.Controllers.Payroll
{
    partial class frmImport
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
            this.cboMonth = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCboMonth = new DevExpress.XtraEditors.LabelControl();
            this.cboYear = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCboYear = new DevExpress.XtraEditors.LabelControl();
            this.cboStaffGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCboStaffGroup = new DevExpress.XtraEditors.LabelControl();
            this.txtStaffCode = new DevExpress.XtraEditors.TextEdit();
            this.labelTxtStaffCode = new DevExpress.XtraEditors.LabelControl();
            this.txtWorkingDays = new DevExpress.XtraEditors.TextEdit();
            this.labelTxtWorkingDays = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cboMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStaffGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStaffCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkingDays.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cboMonth
            // 
            this.cboMonth.Location = new System.Drawing.Point(120, 12);
            this.cboMonth.Name = "cboMonth";
            this.cboMonth.Size = new System.Drawing.Size(288, 20);
            this.cboMonth.TabIndex = 0;
            // 
            // labelCboMonth
            // 
            this.labelCboMonth.Location = new System.Drawing.Point(12, 15);
            this.labelCboMonth.Name = "labelCboMonth";
            this.labelCboMonth.Size = new System.Drawing.Size(100, 13);
            this.labelCboMonth.TabIndex = 1;
            this.labelCboMonth.Text = "Month";
            // 
            // cboYear
            // 
            this.cboYear.Location = new System.Drawing.Point(120, 40);
            this.cboYear.Name = "cboYear";
            this.cboYear.Size = new System.Drawing.Size(288, 20);
            this.cboYear.TabIndex = 2;
            // 
            // labelCboYear
            // 
            this.labelCboYear.Location = new System.Drawing.Point(12, 43);
            this.labelCboYear.Name = "labelCboYear";
            this.labelCboYear.Size = new System.Drawing.Size(100, 13);
            this.labelCboYear.TabIndex = 3;
            this.labelCboYear.Text = "Year";
            // 
            // cboStaffGroup
            // 
            this.cboStaffGroup.Location = new System.Drawing.Point(120, 68);
            this.cboStaffGroup.Name = "cboStaffGroup";
            this.cboStaffGroup.Size = new System.Drawing.Size(288, 20);
            this.cboStaffGroup.TabIndex = 4;
            // 
            // labelCboStaffGroup
            // 
            this.labelCboStaffGroup.Location = new System.Drawing.Point(12, 71);
            this.labelCboStaffGroup.Name = "labelCboStaffGroup";
            this.labelCboStaffGroup.Size = new System.Drawing.Size(100, 13);
            this.labelCboStaffGroup.TabIndex = 5;
            this.labelCboStaffGroup.Text = "Staff Group";
            // 
            // txtStaffCode
            // 
            this.txtStaffCode.Location = new System.Drawing.Point(120, 96);
            this.txtStaffCode.Name = "txtStaffCode";
            this.txtStaffCode.Size = new System.Drawing.Size(288, 20);
            this.txtStaffCode.TabIndex = 6;
            // 
            // labelTxtStaffCode
            // 
            this.labelTxtStaffCode.Location = new System.Drawing.Point(12, 99);
            this.labelTxtStaffCode.Name = "labelTxtStaffCode";
            this.labelTxtStaffCode.Size = new System.Drawing.Size(100, 13);
            this.labelTxtStaffCode.TabIndex = 7;
            this.labelTxtStaffCode.Text = "Staff Code";
            // 
            // txtWorkingDays
            // 
            this.txtWorkingDays.Location = new System.Drawing.Point(120, 124);
            this.txtWorkingDays.Name = "txtWorkingDays";
            this.txtWorkingDays.Size = new System.Drawing.Size(288, 20);
            this.txtWorkingDays.TabIndex = 8;
            // 
            // labelTxtWorkingDays
            // 
            this.labelTxtWorkingDays.Location = new System.Drawing.Point(12, 127);
            this.labelTxtWorkingDays.Name = "labelTxtWorkingDays";
            this.labelTxtWorkingDays.Size = new System.Drawing.Size(100, 13);
            this.labelTxtWorkingDays.TabIndex = 9;
            this.labelTxtWorkingDays.Text = "Working Days";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(250, 156);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(332, 156);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            // 
            // frmImport
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 195);
            this.Controls.Add(this.cboMonth);
            this.Controls.Add(this.labelCboMonth);
            this.Controls.Add(this.cboYear);
            this.Controls.Add(this.labelCboYear);
            this.Controls.Add(this.cboStaffGroup);
            this.Controls.Add(this.labelCboStaffGroup);
            this.Controls.Add(this.txtStaffCode);
            this.Controls.Add(this.labelTxtStaffCode);
            this.Controls.Add(this.txtWorkingDays);
            this.Controls.Add(this.labelTxtWorkingDays);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import Attendance";
            this.Load += new System.EventHandler(this.frmImport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cboMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStaffGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStaffCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkingDays.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.ComboBoxEdit cboMonth;
        private DevExpress.XtraEditors.LabelControl labelCboMonth;
        public DevExpress.XtraEditors.ComboBoxEdit cboYear;
        private DevExpress.XtraEditors.LabelControl labelCboYear;
        public DevExpress.XtraEditors.ComboBoxEdit cboStaffGroup;
        private DevExpress.XtraEditors.LabelControl labelCboStaffGroup;
        public DevExpress.XtraEditors.TextEdit txtStaffCode;
        private DevExpress.XtraEditors.LabelControl labelTxtStaffCode;
        public DevExpress.XtraEditors.TextEdit txtWorkingDays;
        private DevExpress.XtraEditors.LabelControl labelTxtWorkingDays;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
