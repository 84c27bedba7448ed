/*
 * Adds an image-only "ExamMark" action to MarksEntry list views that opens the CBSEMarkEdit_frm
 * dialog modally. The constructor creates and wires the action. OnActivated sets the action's
 * "ObjectType" activity flag from the view's object type. The Execute handler only captures the
 * current XPO session before showing the form.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using DevExpress.XtraSplashScreen;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.Xpo.Generators; 
using DevExpress.Data.Utils;
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Data;
using System.Security.Cryptography;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Scholastic;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Exceptions;



namespace ZalroTor.Module.Win.Controllers.CBSE
{
    public class CBSEMarkEdit : DevExpress.ExpressApp.ViewController
    {
        DevExpress.Xpo.Session mySession;
        DataTable dtMain;
        SectionExamPlanning myPlanName;
        FeeReceiptScreenType FeeReceiptScreenType;
        public static GridView myGridView = null;
        SimpleAction actionExamMark = null;
        DevExpress.ExpressApp.ListView dv = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The SimpleAction constructor that takes the controller registers the action with it, so
        /// the action needs no entry in components. components stays null because
        /// InitializeComponent creates nothing.
        /// </summary>
        public CBSEMarkEdit()
        {
            InitializeComponent(); 
            RegisterActions(components);
            TargetViewType = ViewType.ListView;
            TargetObjectType = typeof(MarksEntry);

            actionExamMark = new DevExpress.ExpressApp.Actions.SimpleAction(this, "ExamMark", DevExpress.Persistent.Base.PredefinedCategory.View);
            actionExamMark.ImageName = "Action_Paste";
            actionExamMark.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            actionExamMark.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(CBSE_Mark_Execute);    
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // TargetObjectType already limits activation to MarksEntry views, so the first branch
            // sets the flag to true. The else branch keeps the key at a defined false for any
            // other type.
            if (View.ObjectTypeInfo.Type == typeof(MarksEntry))
            {
                actionExamMark.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(MarksEntry));
            }
            else
            {
                actionExamMark.Active.SetItemValue("ObjectType", false);          
            }       
        }

        private void CBSE_Mark_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // The cast needs ObjectSpace to be an XPObjectSpace and throws InvalidCastException
            // otherwise. The session is stored in a field but is not passed to the form.
            mySession = ((XPObjectSpace)ObjectSpace).Session;
            CBSEMarkEdit_frm frm = new CBSEMarkEdit_frm();
            // ShowDialog blocks until the form closes, so the action returns only after the user
            // has finished in the dialog.
            frm.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
