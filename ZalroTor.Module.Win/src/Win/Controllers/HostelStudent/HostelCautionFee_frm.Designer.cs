namespace ZalroTor.Module.Win.Controllers.HostelStudent
{
    partial class HostelCautionFee_frm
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
            this.cboAdmissionNo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCboAdmissionNo = new DevExpress.XtraEditors.LabelControl();
            this.dctDate = new DevExpress.XtraEditors.DateEdit();
            this.labelDctDate = new DevExpress.XtraEditors.LabelControl();
            this.txtAmount = new DevExpress.XtraEditors.TextEdit();
            this.labelTxtAmount = new DevExpress.XtraEditors.LabelControl();
            this.cboExpensesType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCboExpensesType = new DevExpress.XtraEditors.LabelControl();
            this.txtReason = new DevExpress.XtraEditors.TextEdit();
            this.labelTxtReason = new DevExpress.XtraEditors.LabelControl();
            this.txtRemarks = new DevExpress.XtraEditors.TextEdit();
            this.labelTxtRemarks = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cboAdmissionNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dctDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboExpensesType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemarks.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cboAdmissionNo
            // 
            this.cboAdmissionNo.Location = new System.Drawing.Point(120, 12);
            this.cboAdmissionNo.Name = "cboAdmissionNo";
            this.cboAdmissionNo.Size = new System.Drawing.Size(288, 20);
            this.cboAdmissionNo.TabIndex = 0;
            // 
            // labelCboAdmissionNo
            // 
            this.labelCboAdmissionNo.Location = new System.Drawing.Point(12, 15);
            this.labelCboAdmissionNo.Name = "labelCboAdmissionNo";
            this.labelCboAdmissionNo.Size = new System.Drawing.Size(100, 13);
            this.labelCboAdmissionNo.TabIndex = 1;
            this.labelCboAdmissionNo.Text = "Admission No";
            // 
            // dctDate
            // 
            this.dctDate.Location = new System.Drawing.Point(120, 40);
            this.dctDate.Name = "dctDate";
            this.dctDate.Size = new System.Drawing.Size(288, 20);
            this.dctDate.TabIndex = 2;
            // 
            // labelDctDate
            // 
            this.labelDctDate.Location = new System.Drawing.Point(12, 43);
            this.labelDctDate.Name = "labelDctDate";
            this.labelDctDate.Size = new System.Drawing.Size(100, 13);
            this.labelDctDate.TabIndex = 3;
            this.labelDctDate.Text = "Date";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(120, 68);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(288, 20);
            this.txtAmount.TabIndex = 4;
            // 
            // labelTxtAmount
            // 
            this.labelTxtAmount.Location = new System.Drawing.Point(12, 71);
            this.labelTxtAmount.Name = "labelTxtAmount";
            this.labelTxtAmount.Size = new System.Drawing.Size(100, 13);
            this.labelTxtAmount.TabIndex = 5;
            this.labelTxtAmount.Text = "Amount";
            // 
            // cboExpensesType
            // 
            this.cboExpensesType.Location = new System.Drawing.Point(120, 96);
            this.cboExpensesType.Name = "cboExpensesType";
            this.cboExpensesType.Size = new System.Drawing.Size(288, 20);
            this.cboExpensesType.TabIndex = 6;
            // 
            // labelCboExpensesType
            // 
            this.labelCboExpensesType.Location = new System.Drawing.Point(12, 99);
            this.labelCboExpensesType.Name = "labelCboExpensesType";
            this.labelCboExpensesType.Size = new System.Drawing.Size(100, 13);
            this.labelCboExpensesType.TabIndex = 7;
            this.labelCboExpensesType.Text = "Expenses Type";
            // 
            // txtReason
            // 
            this.txtReason.Location = new System.Drawing.Point(120, 124);
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new System.Drawing.Size(288, 20);
            this.txtReason.TabIndex = 8;
            // 
            // labelTxtReason
            // 
            this.labelTxtReason.Location = new System.Drawing.Point(12, 127);
            this.labelTxtReason.Name = "labelTxtReason";
            this.labelTxtReason.Size = new System.Drawing.Size(100, 13);
            this.labelTxtReason.TabIndex = 9;
            this.labelTxtReason.Text = "Reason";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(120, 152);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(288, 20);
            this.txtRemarks.TabIndex = 10;
            // 
            // labelTxtRemarks
            // 
            this.labelTxtRemarks.Location = new System.Drawing.Point(12, 155);
            this.labelTxtRemarks.Name = "labelTxtRemarks";
            this.labelTxtRemarks.Size = new System.Drawing.Size(100, 13);
            this.labelTxtRemarks.TabIndex = 11;
            this.labelTxtRemarks.Text = "Remarks";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(250, 184);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(332, 184);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            // 
            // HostelCautionFee_frm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 223);
            this.Controls.Add(this.cboAdmissionNo);
            this.Controls.Add(this.labelCboAdmissionNo);
            this.Controls.Add(this.dctDate);
            this.Controls.Add(this.labelDctDate);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.labelTxtAmount);
            this.Controls.Add(this.cboExpensesType);
            this.Controls.Add(this.labelCboExpensesType);
            this.Controls.Add(this.txtReason);
            this.Controls.Add(this.labelTxtReason);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.labelTxtRemarks);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HostelCautionFee_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hostel Caution Fee";
            this.Load += new System.EventHandler(this.HostelCautionFee_frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cboAdmissionNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dctDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboExpensesType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemarks.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.ComboBoxEdit cboAdmissionNo;
        private DevExpress.XtraEditors.LabelControl labelCboAdmissionNo;
        public DevExpress.XtraEditors.DateEdit dctDate;
        private DevExpress.XtraEditors.LabelControl labelDctDate;
        public DevExpress.XtraEditors.TextEdit txtAmount;
        private DevExpress.XtraEditors.LabelControl labelTxtAmount;
        public DevExpress.XtraEditors.ComboBoxEdit cboExpensesType;
        private DevExpress.XtraEditors.LabelControl labelCboExpensesType;
        public DevExpress.XtraEditors.TextEdit txtReason;
        private DevExpress.XtraEditors.LabelControl labelTxtReason;
        public DevExpress.XtraEditors.TextEdit txtRemarks;
        private DevExpress.XtraEditors.LabelControl labelTxtRemarks;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
