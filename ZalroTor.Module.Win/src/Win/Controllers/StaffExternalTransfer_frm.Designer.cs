namespace ZalroTor.Module.Win.Controllers
{
    partial class StaffExternalTransfer_frm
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
            this.cboExDB = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCboExDB = new DevExpress.XtraEditors.LabelControl();
            this.txtStaffCode = new DevExpress.XtraEditors.TextEdit();
            this.labelTxtStaffCode = new DevExpress.XtraEditors.LabelControl();
            this.txtNewStaffCode = new DevExpress.XtraEditors.TextEdit();
            this.labelTxtNewStaffCode = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cboExDB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStaffCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewStaffCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cboExDB
            // 
            this.cboExDB.Location = new System.Drawing.Point(120, 12);
            this.cboExDB.Name = "cboExDB";
            this.cboExDB.Size = new System.Drawing.Size(288, 20);
            this.cboExDB.TabIndex = 0;
            // 
            // labelCboExDB
            // 
            this.labelCboExDB.Location = new System.Drawing.Point(12, 15);
            this.labelCboExDB.Name = "labelCboExDB";
            this.labelCboExDB.Size = new System.Drawing.Size(100, 13);
            this.labelCboExDB.TabIndex = 1;
            this.labelCboExDB.Text = "Branch";
            // 
            // txtStaffCode
            // 
            this.txtStaffCode.Location = new System.Drawing.Point(120, 40);
            this.txtStaffCode.Name = "txtStaffCode";
            this.txtStaffCode.Size = new System.Drawing.Size(288, 20);
            this.txtStaffCode.TabIndex = 2;
            // 
            // labelTxtStaffCode
            // 
            this.labelTxtStaffCode.Location = new System.Drawing.Point(12, 43);
            this.labelTxtStaffCode.Name = "labelTxtStaffCode";
            this.labelTxtStaffCode.Size = new System.Drawing.Size(100, 13);
            this.labelTxtStaffCode.TabIndex = 3;
            this.labelTxtStaffCode.Text = "Staff Code";
            // 
            // txtNewStaffCode
            // 
            this.txtNewStaffCode.Location = new System.Drawing.Point(120, 68);
            this.txtNewStaffCode.Name = "txtNewStaffCode";
            this.txtNewStaffCode.Size = new System.Drawing.Size(288, 20);
            this.txtNewStaffCode.TabIndex = 4;
            // 
            // labelTxtNewStaffCode
            // 
            this.labelTxtNewStaffCode.Location = new System.Drawing.Point(12, 71);
            this.labelTxtNewStaffCode.Name = "labelTxtNewStaffCode";
            this.labelTxtNewStaffCode.Size = new System.Drawing.Size(100, 13);
            this.labelTxtNewStaffCode.TabIndex = 5;
            this.labelTxtNewStaffCode.Text = "New Staff Code";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(250, 100);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(332, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // StaffExternalTransfer_frm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 139);
            this.Controls.Add(this.cboExDB);
            this.Controls.Add(this.labelCboExDB);
            this.Controls.Add(this.txtStaffCode);
            this.Controls.Add(this.labelTxtStaffCode);
            this.Controls.Add(this.txtNewStaffCode);
            this.Controls.Add(this.labelTxtNewStaffCode);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StaffExternalTransfer_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Staff External Transfer";
            this.Load += new System.EventHandler(this.StaffExternalTransfer_frm_Load);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            ((System.ComponentModel.ISupportInitialize)(this.cboExDB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStaffCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewStaffCode.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.ComboBoxEdit cboExDB;
        private DevExpress.XtraEditors.LabelControl labelCboExDB;
        public DevExpress.XtraEditors.TextEdit txtStaffCode;
        private DevExpress.XtraEditors.LabelControl labelTxtStaffCode;
        public DevExpress.XtraEditors.TextEdit txtNewStaffCode;
        private DevExpress.XtraEditors.LabelControl labelTxtNewStaffCode;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
