namespace ZalroTor.Module.Win.Controllers.Payroll
{
    partial class frmFormulaEditor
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
            this.lstSalaryNames = new DevExpress.XtraEditors.ListBoxControl();
            this.labelLstSalaryNames = new DevExpress.XtraEditors.LabelControl();
            this.txtEditor = new DevExpress.XtraEditors.MemoEdit();
            this.labelTxtEditor = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtEditor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lstSalaryNames
            // 
            this.lstSalaryNames.Location = new System.Drawing.Point(12, 32);
            this.lstSalaryNames.Name = "lstSalaryNames";
            this.lstSalaryNames.Size = new System.Drawing.Size(396, 120);
            this.lstSalaryNames.TabIndex = 0;
            // 
            // labelLstSalaryNames
            // 
            this.labelLstSalaryNames.Location = new System.Drawing.Point(12, 15);
            this.labelLstSalaryNames.Name = "labelLstSalaryNames";
            this.labelLstSalaryNames.Size = new System.Drawing.Size(100, 13);
            this.labelLstSalaryNames.TabIndex = 1;
            this.labelLstSalaryNames.Text = "Salary Names";
            // 
            // txtEditor
            // 
            this.txtEditor.Location = new System.Drawing.Point(12, 180);
            this.txtEditor.Name = "txtEditor";
            this.txtEditor.Size = new System.Drawing.Size(396, 80);
            this.txtEditor.TabIndex = 2;
            // 
            // labelTxtEditor
            // 
            this.labelTxtEditor.Location = new System.Drawing.Point(12, 163);
            this.labelTxtEditor.Name = "labelTxtEditor";
            this.labelTxtEditor.Size = new System.Drawing.Size(100, 13);
            this.labelTxtEditor.TabIndex = 3;
            this.labelTxtEditor.Text = "Formula";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(250, 272);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(332, 272);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // frmFormulaEditor
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 311);
            this.Controls.Add(this.lstSalaryNames);
            this.Controls.Add(this.labelLstSalaryNames);
            this.Controls.Add(this.txtEditor);
            this.Controls.Add(this.labelTxtEditor);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFormulaEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Formula Editor";
            ((System.ComponentModel.ISupportInitialize)(this.txtEditor.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.ListBoxControl lstSalaryNames;
        private DevExpress.XtraEditors.LabelControl labelLstSalaryNames;
        public DevExpress.XtraEditors.MemoEdit txtEditor;
        private DevExpress.XtraEditors.LabelControl labelTxtEditor;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
