namespace ZalroTor.Module.Win.Controllers.CBSE
{
    partial class CBSEMark
    {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CBSE_Mark = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // CBSE_Mark
            // 
            this.CBSE_Mark.Caption = "Exam Mark";
            this.CBSE_Mark.Category = "RecordEdit";
            this.CBSE_Mark.ConfirmationMessage = null;
            this.CBSE_Mark.Id = "CBSEMark";
            this.CBSE_Mark.ImageName = "Action_Paste";
            this.CBSE_Mark.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.CBSE_Mark.ToolTip = null;
            this.CBSE_Mark.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.CBSE_Mark_Execute);
            // 
            // CBSEMark
            // 
            this.Activated += new System.EventHandler(this.CBSEMark_Activated);
        }

        #endregion

        private DevExpress.ExpressApp.Actions.SimpleAction CBSE_Mark;

    }
}
