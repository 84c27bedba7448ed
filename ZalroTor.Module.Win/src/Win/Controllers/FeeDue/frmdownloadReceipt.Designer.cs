namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    partial class frmdownloadReceipt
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
            this.txtStartdate = new DevExpress.XtraEditors.DateEdit();
            this.labelTxtStartdate = new DevExpress.XtraEditors.LabelControl();
            this.txtenddate = new DevExpress.XtraEditors.DateEdit();
            this.labelTxtenddate = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtenddate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtStartdate
            // 
            this.txtStartdate.Location = new System.Drawing.Point(120, 12);
            this.txtStartdate.Name = "txtStartdate";
            this.txtStartdate.Size = new System.Drawing.Size(288, 20);
            this.txtStartdate.TabIndex = 0;
            // 
            // labelTxtStartdate
            // 
            this.labelTxtStartdate.Location = new System.Drawing.Point(12, 15);
            this.labelTxtStartdate.Name = "labelTxtStartdate";
            this.labelTxtStartdate.Size = new System.Drawing.Size(100, 13);
            this.labelTxtStartdate.TabIndex = 1;
            this.labelTxtStartdate.Text = "Start Date";
            // 
            // txtenddate
            // 
            this.txtenddate.Location = new System.Drawing.Point(120, 40);
            this.txtenddate.Name = "txtenddate";
            this.txtenddate.Size = new System.Drawing.Size(288, 20);
            this.txtenddate.TabIndex = 2;
            // 
            // labelTxtenddate
            // 
            this.labelTxtenddate.Location = new System.Drawing.Point(12, 43);
            this.labelTxtenddate.Name = "labelTxtenddate";
            this.labelTxtenddate.Size = new System.Drawing.Size(100, 13);
            this.labelTxtenddate.TabIndex = 3;
            this.labelTxtenddate.Text = "End Date";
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
            // frmdownloadReceipt
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 111);
            this.Controls.Add(this.txtStartdate);
            this.Controls.Add(this.labelTxtStartdate);
            this.Controls.Add(this.txtenddate);
            this.Controls.Add(this.labelTxtenddate);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmdownloadReceipt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Download Receipts";
            ((System.ComponentModel.ISupportInitialize)(this.txtStartdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtenddate.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.DateEdit txtStartdate;
        private DevExpress.XtraEditors.LabelControl labelTxtStartdate;
        public DevExpress.XtraEditors.DateEdit txtenddate;
        private DevExpress.XtraEditors.LabelControl labelTxtenddate;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
