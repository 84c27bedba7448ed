namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    partial class StudentTransfer_frm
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
            this.cboClass = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCboClass = new DevExpress.XtraEditors.LabelControl();
            this.cboSection = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCboSection = new DevExpress.XtraEditors.LabelControl();
            this.cboAdmissionNo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCboAdmissionNo = new DevExpress.XtraEditors.LabelControl();
            this.cboToClass = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCboToClass = new DevExpress.XtraEditors.LabelControl();
            this.Group = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelGroup = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdmnNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAdmissionNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboToClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Group.Properties)).BeginInit();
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
            // cboAdmissionNo
            // 
            this.cboAdmissionNo.Location = new System.Drawing.Point(120, 96);
            this.cboAdmissionNo.Name = "cboAdmissionNo";
            this.cboAdmissionNo.Size = new System.Drawing.Size(288, 20);
            this.cboAdmissionNo.TabIndex = 6;
            // 
            // labelCboAdmissionNo
            // 
            this.labelCboAdmissionNo.Location = new System.Drawing.Point(12, 99);
            this.labelCboAdmissionNo.Name = "labelCboAdmissionNo";
            this.labelCboAdmissionNo.Size = new System.Drawing.Size(100, 13);
            this.labelCboAdmissionNo.TabIndex = 7;
            this.labelCboAdmissionNo.Text = "Student";
            // 
            // cboToClass
            // 
            this.cboToClass.Location = new System.Drawing.Point(120, 124);
            this.cboToClass.Name = "cboToClass";
            this.cboToClass.Size = new System.Drawing.Size(288, 20);
            this.cboToClass.TabIndex = 8;
            // 
            // labelCboToClass
            // 
            this.labelCboToClass.Location = new System.Drawing.Point(12, 127);
            this.labelCboToClass.Name = "labelCboToClass";
            this.labelCboToClass.Size = new System.Drawing.Size(100, 13);
            this.labelCboToClass.TabIndex = 9;
            this.labelCboToClass.Text = "To Class";
            // 
            // Group
            // 
            this.Group.Location = new System.Drawing.Point(120, 152);
            this.Group.Name = "Group";
            this.Group.Size = new System.Drawing.Size(288, 20);
            this.Group.TabIndex = 10;
            // 
            // labelGroup
            // 
            this.labelGroup.Location = new System.Drawing.Point(12, 155);
            this.labelGroup.Name = "labelGroup";
            this.labelGroup.Size = new System.Drawing.Size(100, 13);
            this.labelGroup.TabIndex = 11;
            this.labelGroup.Text = "Group";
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
            // StudentTransfer_frm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 223);
            this.Controls.Add(this.txtAdmnNo);
            this.Controls.Add(this.labelTxtAdmnNo);
            this.Controls.Add(this.cboClass);
            this.Controls.Add(this.labelCboClass);
            this.Controls.Add(this.cboSection);
            this.Controls.Add(this.labelCboSection);
            this.Controls.Add(this.cboAdmissionNo);
            this.Controls.Add(this.labelCboAdmissionNo);
            this.Controls.Add(this.cboToClass);
            this.Controls.Add(this.labelCboToClass);
            this.Controls.Add(this.Group);
            this.Controls.Add(this.labelGroup);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StudentTransfer_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Student Transfer";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            ((System.ComponentModel.ISupportInitialize)(this.txtAdmnNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAdmissionNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboToClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Group.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.TextEdit txtAdmnNo;
        private DevExpress.XtraEditors.LabelControl labelTxtAdmnNo;
        public DevExpress.XtraEditors.ComboBoxEdit cboClass;
        private DevExpress.XtraEditors.LabelControl labelCboClass;
        public DevExpress.XtraEditors.ComboBoxEdit cboSection;
        private DevExpress.XtraEditors.LabelControl labelCboSection;
        public DevExpress.XtraEditors.ComboBoxEdit cboAdmissionNo;
        private DevExpress.XtraEditors.LabelControl labelCboAdmissionNo;
        public DevExpress.XtraEditors.ComboBoxEdit cboToClass;
        private DevExpress.XtraEditors.LabelControl labelCboToClass;
        public DevExpress.XtraEditors.ComboBoxEdit Group;
        private DevExpress.XtraEditors.LabelControl labelGroup;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
