/*
 * Adds graded-subject rows for the student shown in a StudentSelf detail view, for one chosen
 * term, using the object space instead of SQL. On activation the Import2 action is filled with the
 * ConstantInfo rows of group 121. Executing an item finds the term again by its caption, then goes
 * through every ERPMaster row with MasterName 80. A StudentGradedSubject is created only where
 * none exists yet for that student, term and subject, so a second run with the same term adds
 * nothing.
 */
using System.Collections.Generic;

using DevExpress.Xpo;
using DevExpress.ExpressApp;

using DevExpress.Utils;

using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Validation;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Library;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Payroll;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.XtraSplashScreen;


namespace ZalroTor.Module.Controllers
{
    public class LibraryPendingSMS : ViewController
    {
        /// <summary>
        /// The id "Import2" differs from the list view's "Import1", although both actions show the
        /// caption "Import".
        /// </summary>
        private DevExpress.ExpressApp.Actions.SingleChoiceAction loadGraded;
        private System.ComponentModel.IContainer components = null;

        public LibraryPendingSMS()
        {
            InitializeComponent();

            RegisterActions(components);
            // Only detail views are targeted, so CurrentObject is the single StudentSelf being
            // shown.
            this.TargetViewType = ViewType.DetailView;
            this.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.Scholastic.StudentSelf);

            this.loadGraded = new SingleChoiceAction(this, "Import2", DevExpress.Persistent.Base.PredefinedCategory.View);
            this.loadGraded.Caption = "Import";
            this.loadGraded.Execute += loadGraded_Execute;

        }
        protected override void OnActivated()
        {
            base.OnActivated();
            PopulateItemsCollection();                  // Add items to the action.
            loadGraded.Active.SetItemValue("Status", true);
        }


        private void PopulateItemsCollection()
        {
            IObjectSpace objectSpace = View.ObjectSpace;

            IList<ConstantInfo> termList = objectSpace.GetObjects<ConstantInfo>(CriteriaOperator.Parse("constantName = 121"));
            // If there are no terms, this returns before Clear and any earlier items remain.
            if (termList.Count == 0) return;

            loadGraded.Items.Clear();
            foreach (ConstantInfo li in termList)
            {
                // The caption is the term's Description; the handler later matches on that
                // caption, not on the Oid stored here.
                loadGraded.Items.Add(new ChoiceActionItem(li.Description, li.Oid));
            }
            // Nothing runs here unless an item is already selected.
            if (loadGraded.SelectedIndex == -1) return;
            loadGraded.DoExecute(loadGraded.SelectedItem);
        }

        void loadGraded_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            IObjectSpace objectSpace = View.ObjectSpace;

            // The cast relies on TargetObjectType; a null current object would pass the cast and
            // stay null.
            ZalroTor.Module.BusinessObjects.Scholastic.StudentSelf aStudent = (ZalroTor.Module.BusinessObjects.Scholastic.StudentSelf)View.CurrentObject;

            if ((e.SelectedChoiceActionItem != null) && (e.SelectedChoiceActionItem.Data != null))
            {
                // The term is found again by group 121 and description. If two terms share a
                // description, FindObject returns just one of them.
                ConstantInfo term = objectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = ? and Description= ?", 121, e.SelectedChoiceActionItem.ToString()));

                IList<ERPMaster> listGrad = objectSpace.GetObjects<ERPMaster>(CriteriaOperator.Parse("MasterName = 80"));
                foreach (ERPMaster graduatefields in listGrad)
                {
                    // Passing true searches unsaved objects in the object space as well, so rows
                    // created earlier in this loop are found too.
                    ZalroTor.Module.BusinessObjects.Scholastic.StudentGradedSubject aStudentGradedSubject = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Scholastic.StudentGradedSubject>(CriteriaOperator.Parse("GradedId = ? and Term = ? and GradedSubjectName=? ",
                          aStudent, term, graduatefields), true);

                    // Only missing pairs are created. For example, with 8 subjects of which 3
                    // already exist for the term, 5 rows are added.
                    if (aStudentGradedSubject == null)
                    {
                        
                        aStudentGradedSubject = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Scholastic.StudentGradedSubject>();

                        
                        aStudentGradedSubject.GradedId = aStudent;
                        aStudentGradedSubject.Term = term;
                        aStudentGradedSubject.GradedSubjectName = graduatefields;
                        // The new row is also added to the student's GradedSubjects collection,
                        // and Save is called on the student after each row is created.
                        aStudent.GradedSubjects.Add(aStudentGradedSubject);
                        aStudent.Save();
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the component container and then the base controller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container passed to RegisterActions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
