namespace ZalroTor.Module.Win.Controllers.Sales
{
    partial class GenerateSalesReceipt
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
            this.Generate_SalesReceipt = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // Generate_SalesReceipt
            // 
            this.Generate_SalesReceipt.Caption = "Receipt";
            this.Generate_SalesReceipt.Category = "RecordEdit";
            this.Generate_SalesReceipt.ConfirmationMessage = null;
            this.Generate_SalesReceipt.Id = "Generate_SalesReceipt";
            this.Generate_SalesReceipt.ImageName = "Action_Edit";
            this.Generate_SalesReceipt.ToolTip = null;
            this.Generate_SalesReceipt.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.GenerateSalesReceipt_Execute);

        }

        #endregion

        private DevExpress.ExpressApp.Actions.SimpleAction Generate_SalesReceipt;
    }
}
