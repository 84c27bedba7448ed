namespace ZalroTor.Module.Win.Controllers.QuestionPaper
{
    partial class GenerateQuestion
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
            components = new System.ComponentModel.Container();
            this.GenerateQuestions = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // GenerateQuestions
            // 
            this.GenerateQuestions.Caption = "Generate Questions";
            this.GenerateQuestions.Category = "RecordEdit";
            this.GenerateQuestions.Id = "GenerateQuestion";
            this.GenerateQuestions.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.GenerateQuestion_Execute);
            // 
            // GenerateQuestion
            // 
            this.Activated += new System.EventHandler(this.GenerateQuestion_Activated);

        }

        #endregion

        private DevExpress.ExpressApp.DetailView dv;
        private DevExpress.ExpressApp.Actions.SimpleAction GenerateQuestions;
    }
}
