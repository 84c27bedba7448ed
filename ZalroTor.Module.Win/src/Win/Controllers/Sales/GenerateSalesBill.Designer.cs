namespace ZalroTor.Module.Win.Controllers.Sales
{
    partial class GenerateSalesBill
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
            this.FindByAdminNoAction = new DevExpress.ExpressApp.Actions.ParametrizedAction(this.components);
            // 
            // FindByAdminNoAction
            // 
            this.FindByAdminNoAction.Caption = "Create Sales Bill Admission No";
            this.FindByAdminNoAction.Category = "Filters";
            this.FindByAdminNoAction.NullValuePrompt = "Type Admn No ...";
            this.FindByAdminNoAction.Execute += new DevExpress.ExpressApp.Actions.ParametrizedActionExecuteEventHandler(this.GenerateSalesBill_Execute);
            this.FindByAdminNoAction.Id = "FindByAdminNoAction";
            this.FindByAdminNoAction.ImageName = "Action_Search_Object_FindObjectByID";
            this.FindByAdminNoAction.ToolTip = null;
            
            this.Activated += new System.EventHandler(GenerateSalesBill_Activated);


        }

        #endregion

        private DevExpress.ExpressApp.Actions.SimpleAction GenerateItemDue;
        private DevExpress.ExpressApp.Actions.ParametrizedAction FindByAdminNoAction;
    }
}
