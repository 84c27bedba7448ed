namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    partial class FeeCollection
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
            this.LabelSchool = new DevExpress.XtraEditors.LabelControl();
            this.LabelUserName = new DevExpress.XtraEditors.LabelControl();
            this.LabelDate = new DevExpress.XtraEditors.LabelControl();
            this.LabelReceipts = new DevExpress.XtraEditors.LabelControl();
            this.LabelAmount = new DevExpress.XtraEditors.LabelControl();
            this.LabelNoOfCancel = new DevExpress.XtraEditors.LabelControl();
            this.LabelCancelAmount = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // LabelSchool
            // 
            this.LabelSchool.Location = new System.Drawing.Point(12, 12);
            this.LabelSchool.Name = "LabelSchool";
            this.LabelSchool.Size = new System.Drawing.Size(396, 16);
            this.LabelSchool.TabIndex = 0;
            this.LabelSchool.Text = "School";
            // 
            // LabelUserName
            // 
            this.LabelUserName.Location = new System.Drawing.Point(12, 36);
            this.LabelUserName.Name = "LabelUserName";
            this.LabelUserName.Size = new System.Drawing.Size(396, 16);
            this.LabelUserName.TabIndex = 1;
            this.LabelUserName.Text = "User";
            // 
            // LabelDate
            // 
            this.LabelDate.Location = new System.Drawing.Point(12, 60);
            this.LabelDate.Name = "LabelDate";
            this.LabelDate.Size = new System.Drawing.Size(396, 16);
            this.LabelDate.TabIndex = 2;
            this.LabelDate.Text = "Date";
            // 
            // LabelReceipts
            // 
            this.LabelReceipts.Location = new System.Drawing.Point(12, 84);
            this.LabelReceipts.Name = "LabelReceipts";
            this.LabelReceipts.Size = new System.Drawing.Size(396, 16);
            this.LabelReceipts.TabIndex = 3;
            this.LabelReceipts.Text = "Receipts";
            // 
            // LabelAmount
            // 
            this.LabelAmount.Location = new System.Drawing.Point(12, 108);
            this.LabelAmount.Name = "LabelAmount";
            this.LabelAmount.Size = new System.Drawing.Size(396, 16);
            this.LabelAmount.TabIndex = 4;
            this.LabelAmount.Text = "Amount";
            // 
            // LabelNoOfCancel
            // 
            this.LabelNoOfCancel.Location = new System.Drawing.Point(12, 132);
            this.LabelNoOfCancel.Name = "LabelNoOfCancel";
            this.LabelNoOfCancel.Size = new System.Drawing.Size(396, 16);
            this.LabelNoOfCancel.TabIndex = 5;
            this.LabelNoOfCancel.Text = "Cancelled";
            // 
            // LabelCancelAmount
            // 
            this.LabelCancelAmount.Location = new System.Drawing.Point(12, 156);
            this.LabelCancelAmount.Name = "LabelCancelAmount";
            this.LabelCancelAmount.Size = new System.Drawing.Size(396, 16);
            this.LabelCancelAmount.TabIndex = 6;
            this.LabelCancelAmount.Text = "Cancelled Amount";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(250, 184);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(332, 184);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            // 
            // FeeCollection
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 223);
            this.Controls.Add(this.LabelSchool);
            this.Controls.Add(this.LabelUserName);
            this.Controls.Add(this.LabelDate);
            this.Controls.Add(this.LabelReceipts);
            this.Controls.Add(this.LabelAmount);
            this.Controls.Add(this.LabelNoOfCancel);
            this.Controls.Add(this.LabelCancelAmount);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FeeCollection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "User Fee Collection";
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.LabelControl LabelSchool;
        public DevExpress.XtraEditors.LabelControl LabelUserName;
        public DevExpress.XtraEditors.LabelControl LabelDate;
        public DevExpress.XtraEditors.LabelControl LabelReceipts;
        public DevExpress.XtraEditors.LabelControl LabelAmount;
        public DevExpress.XtraEditors.LabelControl LabelNoOfCancel;
        public DevExpress.XtraEditors.LabelControl LabelCancelAmount;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
