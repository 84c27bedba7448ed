namespace ZalroTor.Module.Win.Controllers.Email_SMS
{
    partial class SMSCall_frm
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
            this.CboMType = new System.Windows.Forms.ComboBox();
            this.labelCboMType = new DevExpress.XtraEditors.LabelControl();
            this.cboClass = new System.Windows.Forms.ComboBox();
            this.labelCboClass = new DevExpress.XtraEditors.LabelControl();
            this.cboSection = new System.Windows.Forms.ComboBox();
            this.labelCboSection = new DevExpress.XtraEditors.LabelControl();
            this.dtDate = new System.Windows.Forms.DateTimePicker();
            this.labelDtDate = new DevExpress.XtraEditors.LabelControl();
            this.txtMsg = new System.Windows.Forms.TextBox();
            this.labelTxtMsg = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // CboMType
            // 
            this.CboMType.Location = new System.Drawing.Point(120, 12);
            this.CboMType.Name = "CboMType";
            this.CboMType.Size = new System.Drawing.Size(288, 20);
            this.CboMType.TabIndex = 0;
            // 
            // labelCboMType
            // 
            this.labelCboMType.Location = new System.Drawing.Point(12, 15);
            this.labelCboMType.Name = "labelCboMType";
            this.labelCboMType.Size = new System.Drawing.Size(100, 13);
            this.labelCboMType.TabIndex = 1;
            this.labelCboMType.Text = "Message Type";
            // 
            // cboClass
            // 
            this.cboClass.Location = new System.Drawing.Point(120, 40);
            this.cboClass.Name = "cboClass";
            this.cboClass.Size = new System.Drawing.Size(288, 20);
            this.cboClass.TabIndex = 2;
            // 
            // labelCboClass
            // 
            this.labelCboClass.Location = new System.Drawing.Point(12, 43);
            this.labelCboClass.Name = "labelCboClass";
            this.labelCboClass.Size = new System.Drawing.Size(100, 13);
            this.labelCboClass.TabIndex = 3;
            this.labelCboClass.Text = "Class";
            // 
            // cboSection
            // 
            this.cboSection.Location = new System.Drawing.Point(120, 68);
            this.cboSection.Name = "cboSection";
            this.cboSection.Size = new System.Drawing.Size(288, 20);
            this.cboSection.TabIndex = 4;
            // 
            // labelCboSection
            // 
            this.labelCboSection.Location = new System.Drawing.Point(12, 71);
            this.labelCboSection.Name = "labelCboSection";
            this.labelCboSection.Size = new System.Drawing.Size(100, 13);
            this.labelCboSection.TabIndex = 5;
            this.labelCboSection.Text = "Section";
            // 
            // dtDate
            // 
            this.dtDate.Location = new System.Drawing.Point(120, 96);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(288, 20);
            this.dtDate.TabIndex = 6;
            // 
            // labelDtDate
            // 
            this.labelDtDate.Location = new System.Drawing.Point(12, 99);
            this.labelDtDate.Name = "labelDtDate";
            this.labelDtDate.Size = new System.Drawing.Size(100, 13);
            this.labelDtDate.TabIndex = 7;
            this.labelDtDate.Text = "Date";
            // 
            // txtMsg
            // 
            this.txtMsg.Location = new System.Drawing.Point(120, 124);
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.Size = new System.Drawing.Size(288, 20);
            this.txtMsg.TabIndex = 8;
            // 
            // labelTxtMsg
            // 
            this.labelTxtMsg.Location = new System.Drawing.Point(12, 127);
            this.labelTxtMsg.Name = "labelTxtMsg";
            this.labelTxtMsg.Size = new System.Drawing.Size(100, 13);
            this.labelTxtMsg.TabIndex = 9;
            this.labelTxtMsg.Text = "Message";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(250, 156);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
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
            // SMSCall_frm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 195);
            this.Controls.Add(this.CboMType);
            this.Controls.Add(this.labelCboMType);
            this.Controls.Add(this.cboClass);
            this.Controls.Add(this.labelCboClass);
            this.Controls.Add(this.cboSection);
            this.Controls.Add(this.labelCboSection);
            this.Controls.Add(this.dtDate);
            this.Controls.Add(this.labelDtDate);
            this.Controls.Add(this.txtMsg);
            this.Controls.Add(this.labelTxtMsg);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SMSCall_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SMS";
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ComboBox CboMType;
        private DevExpress.XtraEditors.LabelControl labelCboMType;
        public System.Windows.Forms.ComboBox cboClass;
        private DevExpress.XtraEditors.LabelControl labelCboClass;
        public System.Windows.Forms.ComboBox cboSection;
        private DevExpress.XtraEditors.LabelControl labelCboSection;
        public System.Windows.Forms.DateTimePicker dtDate;
        private DevExpress.XtraEditors.LabelControl labelDtDate;
        public System.Windows.Forms.TextBox txtMsg;
        private DevExpress.XtraEditors.LabelControl labelTxtMsg;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
