namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    partial class StudentChangeHostel_frm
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
            this.txtAdmnNo = new DevExpress.XtraEditors.TextEdit();
            this.labelTxtAdmnNo = new DevExpress.XtraEditors.LabelControl();
            this.lbStudentlDetails = new DevExpress.XtraEditors.LabelControl();
            this.cboType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCboType = new DevExpress.XtraEditors.LabelControl();
            this.cboFeeType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCboFeeType = new DevExpress.XtraEditors.LabelControl();
            this.cboFeeIndexFrom = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCboFeeIndexFrom = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdmnNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFeeType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFeeIndexFrom.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtAdmnNo
            // 
            this.txtAdmnNo.Location = new System.Drawing.Point(120, 12);
            this.txtAdmnNo.Name = "txtAdmnNo";
            this.txtAdmnNo.Size = new System.Drawing.Size(288, 20);
            this.txtAdmnNo.TabIndex = 0;
            // 
            // labelTxtAdmnNo
            // 
            this.labelTxtAdmnNo.Location = new System.Drawing.Point(12, 15);
            this.labelTxtAdmnNo.Name = "labelTxtAdmnNo";
            this.labelTxtAdmnNo.Size = new System.Drawing.Size(100, 13);
            this.labelTxtAdmnNo.TabIndex = 1;
            this.labelTxtAdmnNo.Text = "Admission No";
            // 
            // lbStudentlDetails
            // 
            this.lbStudentlDetails.Location = new System.Drawing.Point(12, 40);
            this.lbStudentlDetails.Name = "lbStudentlDetails";
            this.lbStudentlDetails.Size = new System.Drawing.Size(396, 16);
            this.lbStudentlDetails.TabIndex = 2;
            // 
            // cboType
            // 
            this.cboType.Location = new System.Drawing.Point(120, 64);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(288, 20);
            this.cboType.TabIndex = 3;
            // 
            // labelCboType
            // 
            this.labelCboType.Location = new System.Drawing.Point(12, 67);
            this.labelCboType.Name = "labelCboType";
            this.labelCboType.Size = new System.Drawing.Size(100, 13);
            this.labelCboType.TabIndex = 4;
            this.labelCboType.Text = "Action";
            // 
            // cboFeeType
            // 
            this.cboFeeType.Location = new System.Drawing.Point(120, 92);
            this.cboFeeType.Name = "cboFeeType";
            this.cboFeeType.Size = new System.Drawing.Size(288, 20);
            this.cboFeeType.TabIndex = 5;
            // 
            // labelCboFeeType
            // 
            this.labelCboFeeType.Location = new System.Drawing.Point(12, 95);
            this.labelCboFeeType.Name = "labelCboFeeType";
            this.labelCboFeeType.Size = new System.Drawing.Size(100, 13);
            this.labelCboFeeType.TabIndex = 6;
            this.labelCboFeeType.Text = "Fee Type";
            // 
            // cboFeeIndexFrom
            // 
            this.cboFeeIndexFrom.Location = new System.Drawing.Point(120, 120);
            this.cboFeeIndexFrom.Name = "cboFeeIndexFrom";
            this.cboFeeIndexFrom.Size = new System.Drawing.Size(288, 20);
            this.cboFeeIndexFrom.TabIndex = 7;
            // 
            // labelCboFeeIndexFrom
            // 
            this.labelCboFeeIndexFrom.Location = new System.Drawing.Point(12, 123);
            this.labelCboFeeIndexFrom.Name = "labelCboFeeIndexFrom";
            this.labelCboFeeIndexFrom.Size = new System.Drawing.Size(100, 13);
            this.labelCboFeeIndexFrom.TabIndex = 8;
            this.labelCboFeeIndexFrom.Text = "From";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(250, 152);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(332, 152);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            // 
            // StudentChangeHostel_frm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 191);
            this.Controls.Add(this.txtAdmnNo);
            this.Controls.Add(this.labelTxtAdmnNo);
            this.Controls.Add(this.lbStudentlDetails);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.labelCboType);
            this.Controls.Add(this.cboFeeType);
            this.Controls.Add(this.labelCboFeeType);
            this.Controls.Add(this.cboFeeIndexFrom);
            this.Controls.Add(this.labelCboFeeIndexFrom);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StudentChangeHostel_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Student Change Hostel";
            this.Load += new System.EventHandler(this.StudentChangeHostel_frm_Load);
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            this.cboFeeType.SelectedIndexChanged += new System.EventHandler(this.cboFeeType_SelectedIndexChanged);
            ((System.ComponentModel.ISupportInitialize)(this.txtAdmnNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFeeType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFeeIndexFrom.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.TextEdit txtAdmnNo;
        private DevExpress.XtraEditors.LabelControl labelTxtAdmnNo;
        public DevExpress.XtraEditors.LabelControl lbStudentlDetails;
        public DevExpress.XtraEditors.ComboBoxEdit cboType;
        private DevExpress.XtraEditors.LabelControl labelCboType;
        public DevExpress.XtraEditors.ComboBoxEdit cboFeeType;
        private DevExpress.XtraEditors.LabelControl labelCboFeeType;
        public DevExpress.XtraEditors.ComboBoxEdit cboFeeIndexFrom;
        private DevExpress.XtraEditors.LabelControl labelCboFeeIndexFrom;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
