namespace ZalroTor.Module.Win.Forms
{
    partial class frmSalesGenerate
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
            this.txtAdminNo = new DevExpress.XtraEditors.TextEdit();
            this.labelTxtAdminNo = new DevExpress.XtraEditors.LabelControl();
            this.cboTerm = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCboTerm = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdminNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTerm.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtAdminNo
            // 
            this.txtAdminNo.Location = new System.Drawing.Point(120, 12);
            this.txtAdminNo.Name = "txtAdminNo";
            this.txtAdminNo.Size = new System.Drawing.Size(288, 20);
            this.txtAdminNo.TabIndex = 0;
            // 
            // labelTxtAdminNo
            // 
            this.labelTxtAdminNo.Location = new System.Drawing.Point(12, 15);
            this.labelTxtAdminNo.Name = "labelTxtAdminNo";
            this.labelTxtAdminNo.Size = new System.Drawing.Size(100, 13);
            this.labelTxtAdminNo.TabIndex = 1;
            this.labelTxtAdminNo.Text = "Admission No";
            // 
            // cboTerm
            // 
            this.cboTerm.Location = new System.Drawing.Point(120, 40);
            this.cboTerm.Name = "cboTerm";
            this.cboTerm.Size = new System.Drawing.Size(288, 20);
            this.cboTerm.TabIndex = 2;
            // 
            // labelCboTerm
            // 
            this.labelCboTerm.Location = new System.Drawing.Point(12, 43);
            this.labelCboTerm.Name = "labelCboTerm";
            this.labelCboTerm.Size = new System.Drawing.Size(100, 13);
            this.labelCboTerm.TabIndex = 3;
            this.labelCboTerm.Text = "Term";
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
            // frmSalesGenerate
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 111);
            this.Controls.Add(this.txtAdminNo);
            this.Controls.Add(this.labelTxtAdminNo);
            this.Controls.Add(this.cboTerm);
            this.Controls.Add(this.labelCboTerm);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSalesGenerate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Generate Sales";
            ((System.ComponentModel.ISupportInitialize)(this.txtAdminNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTerm.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.TextEdit txtAdminNo;
        private DevExpress.XtraEditors.LabelControl labelTxtAdminNo;
        public DevExpress.XtraEditors.ComboBoxEdit cboTerm;
        private DevExpress.XtraEditors.LabelControl labelCboTerm;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
