namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    partial class GenerateItemDueList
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.GenerateItemDue = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // GenerateItemDue
            // 
            this.GenerateItemDue.Caption = "Generate ItemDue";
            this.GenerateItemDue.Category = "RecordEdit";
            this.GenerateItemDue.ConfirmationMessage = null;
            this.GenerateItemDue.Id = "GenerateItemDue";
            this.GenerateItemDue.ImageName = "Action_Edit";
            this.GenerateItemDue.ToolTip = null;
            this.GenerateItemDue.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.GenerateItemDueList_Execute);
            // 
            // GenerateItemDueList
            // 
            this.Activated += new System.EventHandler(this.GenerateItemDueList_Activated);

        }

        #endregion

        private DevExpress.ExpressApp.Actions.SimpleAction GenerateItemDue;
    }
}
