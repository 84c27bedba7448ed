namespace ZalroTor.Module.Win.Controllers.Payroll
{
    partial class frmGenerateAttendance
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
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cboMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboYear.Properties)).BeginInit();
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
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(250, 72);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(332, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // frmGenerateAttendance
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 111);
            this.Controls.Add(this.cboMonth);
            this.Controls.Add(this.labelCboMonth);
            this.Controls.Add(this.cboYear);
            this.Controls.Add(this.labelCboYear);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGenerateAttendance";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Generate Attendance";
            this.Load += new System.EventHandler(this.frmGenerateAttendance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cboMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboYear.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.ComboBoxEdit cboMonth;
        private DevExpress.XtraEditors.LabelControl labelCboMonth;
        public DevExpress.XtraEditors.ComboBoxEdit cboYear;
        private DevExpress.XtraEditors.LabelControl labelCboYear;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
