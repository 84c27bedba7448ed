namespace ZalroTor.Module.Win.Controllers
{
    partial class StudExternalTransfer_frm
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
            this.txtAdmnNo = new DevExpress.XtraEditors.TextEdit();
            this.labelTxtAdmnNo = new DevExpress.XtraEditors.LabelControl();
            this.txtNewAdmnNo = new DevExpress.XtraEditors.TextEdit();
            this.labelTxtNewAdmnNo = new DevExpress.XtraEditors.LabelControl();
            this.EYear = new DevExpress.XtraEditors.LabelControl();
            this.cboClassName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCboClassName = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cboExDB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdmnNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewAdmnNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClassName.Properties)).BeginInit();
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
            // txtAdmnNo
            // 
            this.txtAdmnNo.Location = new System.Drawing.Point(120, 40);
            this.txtAdmnNo.Name = "txtAdmnNo";
            this.txtAdmnNo.Size = new System.Drawing.Size(288, 20);
            this.txtAdmnNo.TabIndex = 2;
            // 
            // labelTxtAdmnNo
            // 
            this.labelTxtAdmnNo.Location = new System.Drawing.Point(12, 43);
            this.labelTxtAdmnNo.Name = "labelTxtAdmnNo";
            this.labelTxtAdmnNo.Size = new System.Drawing.Size(100, 13);
            this.labelTxtAdmnNo.TabIndex = 3;
            this.labelTxtAdmnNo.Text = "Admission No";
            // 
            // txtNewAdmnNo
            // 
            this.txtNewAdmnNo.Location = new System.Drawing.Point(120, 68);
            this.txtNewAdmnNo.Name = "txtNewAdmnNo";
            this.txtNewAdmnNo.Size = new System.Drawing.Size(288, 20);
            this.txtNewAdmnNo.TabIndex = 4;
            // 
            // labelTxtNewAdmnNo
            // 
            this.labelTxtNewAdmnNo.Location = new System.Drawing.Point(12, 71);
            this.labelTxtNewAdmnNo.Name = "labelTxtNewAdmnNo";
            this.labelTxtNewAdmnNo.Size = new System.Drawing.Size(100, 13);
            this.labelTxtNewAdmnNo.TabIndex = 5;
            this.labelTxtNewAdmnNo.Text = "New Admission No";
            // 
            // EYear
            // 
            this.EYear.Location = new System.Drawing.Point(12, 96);
            this.EYear.Name = "EYear";
            this.EYear.Size = new System.Drawing.Size(396, 16);
            this.EYear.TabIndex = 6;
            // 
            // cboClassName
            // 
            this.cboClassName.Location = new System.Drawing.Point(120, 120);
            this.cboClassName.Name = "cboClassName";
            this.cboClassName.Size = new System.Drawing.Size(288, 20);
            this.cboClassName.TabIndex = 7;
            // 
            // labelCboClassName
            // 
            this.labelCboClassName.Location = new System.Drawing.Point(12, 123);
            this.labelCboClassName.Name = "labelCboClassName";
            this.labelCboClassName.Size = new System.Drawing.Size(100, 13);
            this.labelCboClassName.TabIndex = 8;
            this.labelCboClassName.Text = "Class";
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
            // StudExternalTransfer_frm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 191);
            this.Controls.Add(this.cboExDB);
            this.Controls.Add(this.labelCboExDB);
            this.Controls.Add(this.txtAdmnNo);
            this.Controls.Add(this.labelTxtAdmnNo);
            this.Controls.Add(this.txtNewAdmnNo);
            this.Controls.Add(this.labelTxtNewAdmnNo);
            this.Controls.Add(this.EYear);
            this.Controls.Add(this.cboClassName);
            this.Controls.Add(this.labelCboClassName);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StudExternalTransfer_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Student External Transfer";
            this.Load += new System.EventHandler(this.StudExternalTransfer_frm_Load);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            ((System.ComponentModel.ISupportInitialize)(this.cboExDB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdmnNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewAdmnNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClassName.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.ComboBoxEdit cboExDB;
        private DevExpress.XtraEditors.LabelControl labelCboExDB;
        public DevExpress.XtraEditors.TextEdit txtAdmnNo;
        private DevExpress.XtraEditors.LabelControl labelTxtAdmnNo;
        public DevExpress.XtraEditors.TextEdit txtNewAdmnNo;
        private DevExpress.XtraEditors.LabelControl labelTxtNewAdmnNo;
        public DevExpress.XtraEditors.LabelControl EYear;
        public DevExpress.XtraEditors.ComboBoxEdit cboClassName;
        private DevExpress.XtraEditors.LabelControl labelCboClassName;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
