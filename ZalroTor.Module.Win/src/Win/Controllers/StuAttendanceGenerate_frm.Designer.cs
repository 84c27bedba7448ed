namespace ZalroTor.Module.Win.Controllers
{
    partial class StuAttendanceGenerate_frm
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
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.cboClass = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCboClass = new DevExpress.XtraEditors.LabelControl();
            this.cboSection = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCboSection = new DevExpress.XtraEditors.LabelControl();
            this.Dt1 = new System.Windows.Forms.DateTimePicker();
            this.labelDt1 = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSection.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // radioGroup1
            // 
            this.radioGroup1.Location = new System.Drawing.Point(12, 12);
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Size = new System.Drawing.Size(396, 60);
            this.radioGroup1.TabIndex = 0;
            // 
            // cboClass
            // 
            this.cboClass.Location = new System.Drawing.Point(120, 80);
            this.cboClass.Name = "cboClass";
            this.cboClass.Size = new System.Drawing.Size(288, 20);
            this.cboClass.TabIndex = 1;
            // 
            // labelCboClass
            // 
            this.labelCboClass.Location = new System.Drawing.Point(12, 83);
            this.labelCboClass.Name = "labelCboClass";
            this.labelCboClass.Size = new System.Drawing.Size(100, 13);
            this.labelCboClass.TabIndex = 2;
            this.labelCboClass.Text = "Class";
            // 
            // cboSection
            // 
            this.cboSection.Location = new System.Drawing.Point(120, 108);
            this.cboSection.Name = "cboSection";
            this.cboSection.Size = new System.Drawing.Size(288, 20);
            this.cboSection.TabIndex = 3;
            // 
            // labelCboSection
            // 
            this.labelCboSection.Location = new System.Drawing.Point(12, 111);
            this.labelCboSection.Name = "labelCboSection";
            this.labelCboSection.Size = new System.Drawing.Size(100, 13);
            this.labelCboSection.TabIndex = 4;
            this.labelCboSection.Text = "Section";
            // 
            // Dt1
            // 
            this.Dt1.Location = new System.Drawing.Point(120, 136);
            this.Dt1.Name = "Dt1";
            this.Dt1.Size = new System.Drawing.Size(288, 20);
            this.Dt1.TabIndex = 5;
            // 
            // labelDt1
            // 
            this.labelDt1.Location = new System.Drawing.Point(12, 139);
            this.labelDt1.Name = "labelDt1";
            this.labelDt1.Size = new System.Drawing.Size(100, 13);
            this.labelDt1.TabIndex = 6;
            this.labelDt1.Text = "Date";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(250, 168);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(332, 168);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            // 
            // StuAttendanceGenerate_frm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 207);
            this.Controls.Add(this.radioGroup1);
            this.Controls.Add(this.cboClass);
            this.Controls.Add(this.labelCboClass);
            this.Controls.Add(this.cboSection);
            this.Controls.Add(this.labelCboSection);
            this.Controls.Add(this.Dt1);
            this.Controls.Add(this.labelDt1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StuAttendanceGenerate_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Generate Attendance";
            this.Load += new System.EventHandler(this.StuAttendanceGenerate_frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSection.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.RadioGroup radioGroup1;
        public DevExpress.XtraEditors.ComboBoxEdit cboClass;
        private DevExpress.XtraEditors.LabelControl labelCboClass;
        public DevExpress.XtraEditors.ComboBoxEdit cboSection;
        private DevExpress.XtraEditors.LabelControl labelCboSection;
        public System.Windows.Forms.DateTimePicker Dt1;
        private DevExpress.XtraEditors.LabelControl labelDt1;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
