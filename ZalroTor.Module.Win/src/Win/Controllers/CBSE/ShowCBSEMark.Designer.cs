namespace ZalroTor.Module.Win.Controllers.CBSE
{
    partial class ShowCBSEMark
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
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.lblClass = new DevExpress.XtraEditors.LabelControl();
            this.lblSubject = new DevExpress.XtraEditors.LabelControl();
            this.lblType = new DevExpress.XtraEditors.LabelControl();
            this.lblMark = new DevExpress.XtraEditors.LabelControl();
            this.PreviousExamChk = new DevExpress.XtraEditors.CheckEdit();
            this.gcStudMarkList = new DevExpress.XtraGrid.GridControl();
            this.gvStudMarkList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.PreviousExamChk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStudMarkList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStudMarkList)).BeginInit();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(776, 16);
            this.label8.TabIndex = 0;
            // 
            // lblClass
            // 
            this.lblClass.Location = new System.Drawing.Point(12, 36);
            this.lblClass.Name = "lblClass";
            this.lblClass.Size = new System.Drawing.Size(776, 16);
            this.lblClass.TabIndex = 1;
            // 
            // lblSubject
            // 
            this.lblSubject.Location = new System.Drawing.Point(12, 60);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(776, 16);
            this.lblSubject.TabIndex = 2;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(12, 84);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(776, 16);
            this.lblType.TabIndex = 3;
            // 
            // lblMark
            // 
            this.lblMark.Location = new System.Drawing.Point(12, 108);
            this.lblMark.Name = "lblMark";
            this.lblMark.Size = new System.Drawing.Size(776, 16);
            this.lblMark.TabIndex = 4;
            // 
            // PreviousExamChk
            // 
            this.PreviousExamChk.Location = new System.Drawing.Point(120, 132);
            this.PreviousExamChk.Name = "PreviousExamChk";
            this.PreviousExamChk.Size = new System.Drawing.Size(668, 19);
            this.PreviousExamChk.TabIndex = 5;
            this.PreviousExamChk.Properties.Caption = "Evaluate from previous exam";
            // 
            // gcStudMarkList
            // 
            this.gcStudMarkList.Location = new System.Drawing.Point(12, 159);
            this.gcStudMarkList.Name = "gcStudMarkList";
            this.gcStudMarkList.Size = new System.Drawing.Size(776, 360);
            this.gcStudMarkList.TabIndex = 6;
            this.gcStudMarkList.MainView = this.gvStudMarkList;
            this.gcStudMarkList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStudMarkList});
            // 
            // gvStudMarkList
            // 
            this.gvStudMarkList.GridControl = this.gcStudMarkList;
            this.gvStudMarkList.Name = "gvStudMarkList";
            this.gvStudMarkList.OptionsView.ShowGroupPanel = false;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(630, 531);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(712, 531);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            // 
            // ShowCBSEMark
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(800, 570);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblClass);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblMark);
            this.Controls.Add(this.PreviousExamChk);
            this.Controls.Add(this.gcStudMarkList);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowCBSEMark";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mark Entry";
            ((System.ComponentModel.ISupportInitialize)(this.PreviousExamChk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStudMarkList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStudMarkList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.LabelControl label8;
        public DevExpress.XtraEditors.LabelControl lblClass;
        public DevExpress.XtraEditors.LabelControl lblSubject;
        public DevExpress.XtraEditors.LabelControl lblType;
        public DevExpress.XtraEditors.LabelControl lblMark;
        public DevExpress.XtraEditors.CheckEdit PreviousExamChk;
        public DevExpress.XtraGrid.GridControl gcStudMarkList;
        public DevExpress.XtraGrid.Views.Grid.GridView gvStudMarkList;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
