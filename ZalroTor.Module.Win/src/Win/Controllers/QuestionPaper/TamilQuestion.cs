/*
 * Adds a toolbar action to QuestionMaster detail views that opens a modal TamilQuestion_frm for
 * editing four related text values. When the action runs, the text of the current object's class,
 * subject, subject type and syllabus references is copied into the form's controls. If the user
 * confirms with OK, the edited text is written back onto those same referenced objects. Any other
 * dialog result writes nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.XtraGrid;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.QuestionPaper;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Blending;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.Xpo.DB;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Win;
using DevExpress.XtraLayout;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Grid;
using System.Diagnostics.Eventing.Reader;

namespace ZalroTor.Module.Win.Controllers.QuestionPaper
{
    public class TamilQuestion : ViewController<DetailView>
    {
        SimpleAction actionTamilQuestion;
        public TamilQuestion()
        {
            InitializeComponent();
            RegisterActions(components);
            // Target required Views (via the TargetXXX properties) and create their Actions.
            TargetViewType = ViewType.DetailView;
            TargetObjectType = typeof(QuestionMaster);
            // The action sits in the Export category with an image-only paint style, so the
            // toolbar shows the BO_Category icon without caption text.
            actionTamilQuestion = new SimpleAction(this, "Tamil Editor", DevExpress.Persistent.Base.PredefinedCategory.Export);
            actionTamilQuestion.ImageName = "BO_Category";
            actionTamilQuestion.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            actionTamilQuestion.Execute += new SimpleActionExecuteEventHandler(actionTamilQuestion_Execute);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // An explicit Active item keyed "ObjectType" is set on top of the TargetObjectType
            // filter: true for QuestionMaster views (the inner condition is always true in this
            // branch), false for any other type.
            if (View.ObjectTypeInfo.Type == typeof(QuestionMaster))
            {
                actionTamilQuestion.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(QuestionMaster));
            }
            else
            {
                actionTamilQuestion.Active.SetItemValue("ObjectType", false);
            }
        }
        DevExpress.Xpo.Session mySession;
        TamilQuestion_frm fTamilQuestion;
        QuestionMaster Currentobj;
        public static GridView myGridView;
        private IContainer components = null;

        private void actionTamilQuestion_Execute(object sender, SimpleActionExecuteEventArgs e)
        {

            mySession = ((XPObjectSpace)ObjectSpace).Session;

            // The cast succeeds only for QuestionMaster instances, which is the type this
            // controller's TargetObjectType limits it to.
            Currentobj = (QuestionMaster)e.CurrentObject;
            
            // A new form is built on every execution, so each dialog shows only the values loaded
            // below.
            fTamilQuestion = new TamilQuestion_frm();
            // Each reference is checked for null before its text is read; a null reference leaves
            // the matching control at whatever value the form sets itself.
            if (Currentobj.ClassName != null) fTamilQuestion.cboClassName.Text = Currentobj.ClassName.ClassName;
            if (Currentobj.SubjectName != null) fTamilQuestion.cboSubjectName.Text = Currentobj.SubjectName.SubjectName;
            if (Currentobj.SubjectType != null) fTamilQuestion.cboSubjectType.Text = Currentobj.SubjectType.Description;
            if (Currentobj.SyllabusName != null) fTamilQuestion.txtSyllabusName.Text = Currentobj.SyllabusName.Description;

            // ShowDialog blocks until the form closes, and only DialogResult.OK leads to the
            // write-back.
            if (fTamilQuestion.ShowDialog() == DialogResult.OK)
            {
                // Edits go to the referenced objects themselves, not to Currentobj, so any other
                // object pointing at the same instance sees the new text. Fields whose reference
                // is null are skipped, so text typed into them is discarded.
                if (Currentobj.ClassName != null) Currentobj.ClassName.ClassName = fTamilQuestion.cboClassName.Text;
                if (Currentobj.SubjectName != null) Currentobj.SubjectName.SubjectName = fTamilQuestion.cboSubjectName.Text;
                if (Currentobj.SubjectType != null) Currentobj.SubjectType.Description = fTamilQuestion.cboSubjectType.Text;
                if (Currentobj.SyllabusName != null) Currentobj.SyllabusName.Description = fTamilQuestion.txtSyllabusName.Text;
            }
        }

        /// <summary>
        /// Disposes the components container created in InitializeComponent, then runs the base
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }

}
