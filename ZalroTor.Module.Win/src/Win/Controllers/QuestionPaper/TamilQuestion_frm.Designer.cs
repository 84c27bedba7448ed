namespace ZalroTor.Module.Win.Controllers.QuestionPaper
{
    partial class TamilQuestion_frm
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
            this.cboClassName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCboClassName = new DevExpress.XtraEditors.LabelControl();
            this.cboSubjectName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCboSubjectName = new DevExpress.XtraEditors.LabelControl();
            this.cboSubjectType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCboSubjectType = new DevExpress.XtraEditors.LabelControl();
            this.txtSyllabusName = new DevExpress.XtraEditors.TextEdit();
            this.labelTxtSyllabusName = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cboClassName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSubjectName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSubjectType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyllabusName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cboClassName
            // 
            this.cboClassName.Location = new System.Drawing.Point(120, 12);
            this.cboClassName.Name = "cboClassName";
            this.cboClassName.Size = new System.Drawing.Size(288, 20);
            this.cboClassName.TabIndex = 0;
            // 
            // labelCboClassName
            // 
            this.labelCboClassName.Location = new System.Drawing.Point(12, 15);
            this.labelCboClassName.Name = "labelCboClassName";
            this.labelCboClassName.Size = new System.Drawing.Size(100, 13);
            this.labelCboClassName.TabIndex = 1;
            this.labelCboClassName.Text = "Class";
            // 
            // cboSubjectName
            // 
            this.cboSubjectName.Location = new System.Drawing.Point(120, 40);
            this.cboSubjectName.Name = "cboSubjectName";
            this.cboSubjectName.Size = new System.Drawing.Size(288, 20);
            this.cboSubjectName.TabIndex = 2;
            // 
            // labelCboSubjectName
            // 
            this.labelCboSubjectName.Location = new System.Drawing.Point(12, 43);
            this.labelCboSubjectName.Name = "labelCboSubjectName";
            this.labelCboSubjectName.Size = new System.Drawing.Size(100, 13);
            this.labelCboSubjectName.TabIndex = 3;
            this.labelCboSubjectName.Text = "Subject";
            // 
            // cboSubjectType
            // 
            this.cboSubjectType.Location = new System.Drawing.Point(120, 68);
            this.cboSubjectType.Name = "cboSubjectType";
            this.cboSubjectType.Size = new System.Drawing.Size(288, 20);
            this.cboSubjectType.TabIndex = 4;
            // 
            // labelCboSubjectType
            // 
            this.labelCboSubjectType.Location = new System.Drawing.Point(12, 71);
            this.labelCboSubjectType.Name = "labelCboSubjectType";
            this.labelCboSubjectType.Size = new System.Drawing.Size(100, 13);
            this.labelCboSubjectType.TabIndex = 5;
            this.labelCboSubjectType.Text = "Subject Type";
            // 
            // txtSyllabusName
            // 
            this.txtSyllabusName.Location = new System.Drawing.Point(120, 96);
            this.txtSyllabusName.Name = "txtSyllabusName";
            this.txtSyllabusName.Size = new System.Drawing.Size(288, 20);
            this.txtSyllabusName.TabIndex = 6;
            // 
            // labelTxtSyllabusName
            // 
            this.labelTxtSyllabusName.Location = new System.Drawing.Point(12, 99);
            this.labelTxtSyllabusName.Name = "labelTxtSyllabusName";
            this.labelTxtSyllabusName.Size = new System.Drawing.Size(100, 13);
            this.labelTxtSyllabusName.TabIndex = 7;
            this.labelTxtSyllabusName.Text = "Syllabus";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(250, 128);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(332, 128);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            // 
            // TamilQuestion_frm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 167);
            this.Controls.Add(this.cboClassName);
            this.Controls.Add(this.labelCboClassName);
            this.Controls.Add(this.cboSubjectName);
            this.Controls.Add(this.labelCboSubjectName);
            this.Controls.Add(this.cboSubjectType);
            this.Controls.Add(this.labelCboSubjectType);
            this.Controls.Add(this.txtSyllabusName);
            this.Controls.Add(this.labelTxtSyllabusName);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TamilQuestion_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tamil Question";
            ((System.ComponentModel.ISupportInitialize)(this.cboClassName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSubjectName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSubjectType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyllabusName.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.ComboBoxEdit cboClassName;
        private DevExpress.XtraEditors.LabelControl labelCboClassName;
        public DevExpress.XtraEditors.ComboBoxEdit cboSubjectName;
        private DevExpress.XtraEditors.LabelControl labelCboSubjectName;
        public DevExpress.XtraEditors.ComboBoxEdit cboSubjectType;
        private DevExpress.XtraEditors.LabelControl labelCboSubjectType;
        public DevExpress.XtraEditors.TextEdit txtSyllabusName;
        private DevExpress.XtraEditors.LabelControl labelTxtSyllabusName;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
