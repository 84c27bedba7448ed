namespace ZalroTor.Module.Win.Controllers.CBSE
{
    partial class MarkEntrySetting_Frm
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
            this.cboClass = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCboClass = new DevExpress.XtraEditors.LabelControl();
            this.cboAssess = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCboAssess = new DevExpress.XtraEditors.LabelControl();
            this.cboScaleType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCboScaleType = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cboClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAssess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboScaleType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // cboClass
            // 
            this.cboClass.Location = new System.Drawing.Point(120, 12);
            this.cboClass.Name = "cboClass";
            this.cboClass.Size = new System.Drawing.Size(468, 20);
            this.cboClass.TabIndex = 0;
            this.cboClass.SelectedIndexChanged += new System.EventHandler(this.cboClassAssess_SelectedIndexChanged);
            // 
            // labelCboClass
            // 
            this.labelCboClass.Location = new System.Drawing.Point(12, 15);
            this.labelCboClass.Name = "labelCboClass";
            this.labelCboClass.Size = new System.Drawing.Size(100, 13);
            this.labelCboClass.TabIndex = 1;
            this.labelCboClass.Text = "Class";
            // 
            // cboAssess
            // 
            this.cboAssess.Location = new System.Drawing.Point(120, 40);
            this.cboAssess.Name = "cboAssess";
            this.cboAssess.Size = new System.Drawing.Size(468, 20);
            this.cboAssess.TabIndex = 2;
            this.cboAssess.SelectedIndexChanged += new System.EventHandler(this.cboClassAssess_SelectedIndexChanged);
            // 
            // labelCboAssess
            // 
            this.labelCboAssess.Location = new System.Drawing.Point(12, 43);
            this.labelCboAssess.Name = "labelCboAssess";
            this.labelCboAssess.Size = new System.Drawing.Size(100, 13);
            this.labelCboAssess.TabIndex = 3;
            this.labelCboAssess.Text = "Assessment";
            // 
            // cboScaleType
            // 
            this.cboScaleType.Location = new System.Drawing.Point(120, 68);
            this.cboScaleType.Name = "cboScaleType";
            this.cboScaleType.Size = new System.Drawing.Size(468, 20);
            this.cboScaleType.TabIndex = 4;
            // 
            // labelCboScaleType
            // 
            this.labelCboScaleType.Location = new System.Drawing.Point(12, 71);
            this.labelCboScaleType.Name = "labelCboScaleType";
            this.labelCboScaleType.Size = new System.Drawing.Size(100, 13);
            this.labelCboScaleType.TabIndex = 5;
            this.labelCboScaleType.Text = "Scale Type";
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(12, 96);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(576, 260);
            this.gridControl1.TabIndex = 6;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(430, 368);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(512, 368);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            // 
            // MarkEntrySetting_Frm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(600, 407);
            this.Controls.Add(this.cboClass);
            this.Controls.Add(this.labelCboClass);
            this.Controls.Add(this.cboAssess);
            this.Controls.Add(this.labelCboAssess);
            this.Controls.Add(this.cboScaleType);
            this.Controls.Add(this.labelCboScaleType);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MarkEntrySetting_Frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mark Entry Setting";
            ((System.ComponentModel.ISupportInitialize)(this.cboClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAssess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboScaleType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.ComboBoxEdit cboClass;
        private DevExpress.XtraEditors.LabelControl labelCboClass;
        public DevExpress.XtraEditors.ComboBoxEdit cboAssess;
        private DevExpress.XtraEditors.LabelControl labelCboAssess;
        public DevExpress.XtraEditors.ComboBoxEdit cboScaleType;
        private DevExpress.XtraEditors.LabelControl labelCboScaleType;
        public DevExpress.XtraGrid.GridControl gridControl1;
        public DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
