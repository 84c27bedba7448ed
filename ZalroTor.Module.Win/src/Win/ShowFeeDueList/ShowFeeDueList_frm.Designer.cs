namespace ZalroTor.Module.Win.ShowFeeDueList
{
    partial class ShowFeeDueList_frm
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
            this.gcFeeDueList = new DevExpress.XtraGrid.GridControl();
            this.gvFeeDueList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFeeDueList)).BeginInit();
            this.SuspendLayout();
            // 
            // gcFeeDueList
            // 
            this.gcFeeDueList.Location = new System.Drawing.Point(12, 12);
            this.gcFeeDueList.Name = "gcFeeDueList";
            this.gcFeeDueList.Size = new System.Drawing.Size(676, 360);
            this.gcFeeDueList.TabIndex = 0;
            this.gcFeeDueList.MainView = this.gvFeeDueList;
            this.gcFeeDueList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFeeDueList});
            // 
            // gvFeeDueList
            // 
            this.gvFeeDueList.GridControl = this.gcFeeDueList;
            this.gvFeeDueList.Name = "gvFeeDueList";
            this.gvFeeDueList.OptionsView.ShowGroupPanel = false;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(530, 384);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(612, 384);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // ShowFeeDueList_frm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(700, 423);
            this.Controls.Add(this.gcFeeDueList);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowFeeDueList_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fee Due List";
            ((System.ComponentModel.ISupportInitialize)(this.gcFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFeeDueList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraGrid.GridControl gcFeeDueList;
        public DevExpress.XtraGrid.Views.Grid.GridView gvFeeDueList;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
