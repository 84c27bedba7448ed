namespace ZalroTor.Module.Win.Controllers {
    partial class ShowCustomXtraReport {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction ShowReportWithParameters5;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction Stud_M;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction Fee;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction Exam;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction Stud_A;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction Stud_E;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction Stud_D;
        private DevExpress.ExpressApp.Actions.ChoiceActionItem Stud_A_Form = null;
        private DevExpress.ExpressApp.Actions.ChoiceActionItem Stud_M_BO = null;
        private DevExpress.ExpressApp.Actions.ChoiceActionItem Stud_D_TC = null;
        private DevExpress.ExpressApp.Actions.ChoiceActionItem Stud_E_Form = null;
        private DevExpress.ExpressApp.Actions.ChoiceActionItem Fee_Rec = null;
        private DevExpress.ExpressApp.Actions.ChoiceActionItem Fee_Mis = null;
        private DevExpress.ExpressApp.Actions.ChoiceActionItem Exam_Ans = null;
        private DevExpress.ExpressApp.Actions.ChoiceActionItem Exam_Ques = null;
        private DevExpress.ExpressApp.Actions.ChoiceActionItem Inward_Stock = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.Stud_M = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.Fee = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.Exam = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.Stud_A = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.Stud_E = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.Stud_D = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            // 
            // Stud_M
            // 
            this.Stud_M.Caption = "Reports";
            this.Stud_M.Category = "Reports";
            this.Stud_M.ConfirmationMessage = null;
            this.Stud_M.DefaultItemMode = DevExpress.ExpressApp.Actions.DefaultItemMode.LastExecutedItem;
            this.Stud_M.Id = "Stud_M";
            this.Stud_M.ImageMode = DevExpress.ExpressApp.Actions.ImageMode.UseItemImage;
            this.Stud_M.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsMode;
            this.Stud_M.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.Stud_M.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.Stud_M.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.StudentInfo.StudentMaster);
            this.Stud_M.ToolTip = "Last Open Report  :";
            this.Stud_M.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.Stud_M_Execute);
            // 
            // Fee
            // 
            this.Fee.Caption = "Reports";
            this.Fee.Category = "Reports";
            this.Fee.ConfirmationMessage = null;
            this.Fee.DefaultItemMode = DevExpress.ExpressApp.Actions.DefaultItemMode.LastExecutedItem;
            this.Fee.Id = "Fee";
            this.Fee.ImageMode = DevExpress.ExpressApp.Actions.ImageMode.UseItemImage;
            this.Fee.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsMode;
            this.Fee.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.Fee.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.Fee.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.Fees.FeeReceipt);
            this.Fee.ToolTip = "Last Open Report  :";
            this.Fee.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.Fee_Rec_Execute);
            // 
            // Exam
            // 
            this.Exam.Caption = "Reports";
            this.Exam.Category = "Reports";
            this.Exam.ConfirmationMessage = null;
            this.Exam.DefaultItemMode = DevExpress.ExpressApp.Actions.DefaultItemMode.LastExecutedItem;
            this.Exam.Id = "Exam";
            this.Exam.ImageMode = DevExpress.ExpressApp.Actions.ImageMode.UseItemImage;
            this.Exam.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsMode;
            this.Exam.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.Exam.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.Exam.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.QuestionPaper.ExamQuestionPaper);
            this.Exam.ToolTip = "Last Open Report  :";
            this.Exam.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.Exam_Ques_Execute);
            // 
            // Stud_A
            // 
            this.Stud_A.Caption = "Reports";
            this.Stud_A.Category = "Reports";
            this.Stud_A.ConfirmationMessage = null;
            this.Stud_A.DefaultItemMode = DevExpress.ExpressApp.Actions.DefaultItemMode.LastExecutedItem;
            this.Stud_A.Id = "Stud_A";
            this.Stud_A.ImageMode = DevExpress.ExpressApp.Actions.ImageMode.UseItemImage;
            this.Stud_A.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsMode;
            this.Stud_A.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.Stud_A.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.Stud_A.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.StudentInfo.StudentApplication);
            this.Stud_A.ToolTip = "Last Open Report  :";
            this.Stud_A.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.Stud_App_Execute);
            // 
            // Stud_E
            // 
            this.Stud_E.Caption = "Reports";
            this.Stud_E.Category = "Reports";
            this.Stud_E.ConfirmationMessage = null;
            this.Stud_E.DefaultItemMode = DevExpress.ExpressApp.Actions.DefaultItemMode.LastExecutedItem;
            this.Stud_E.Id = "Stud_E";
            this.Stud_E.ImageMode = DevExpress.ExpressApp.Actions.ImageMode.UseItemImage;
            this.Stud_E.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsMode;
            this.Stud_E.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.Stud_E.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.Stud_E.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.StudentInfo.StudentEnquiry);
            this.Stud_E.ToolTip = "Last Open Report  :";
            this.Stud_E.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.Stud_Enq_Execute);
            // 
            // Stud_D
            // 
            this.Stud_D.Caption = "Reports";
            this.Stud_D.Category = "Reports";
            this.Stud_D.ConfirmationMessage = null;
            this.Stud_D.DefaultItemMode = DevExpress.ExpressApp.Actions.DefaultItemMode.LastExecutedItem;
            this.Stud_D.Id = "Stud_D";
            this.Stud_D.ImageMode = DevExpress.ExpressApp.Actions.ImageMode.UseItemImage;
            this.Stud_D.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsMode;
            this.Stud_D.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.Stud_D.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.Stud_D.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.StudentInfo.StudentDiscontinue);
            this.Stud_D.ToolTip = "Last Open Report  :";
            this.Stud_D.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.Stud_D_Execute);
            // 
            // ShowCustomXtraReport
            // 
            this.TypeOfView = typeof(DevExpress.ExpressApp.View);
        }

        #endregion
    }
}
