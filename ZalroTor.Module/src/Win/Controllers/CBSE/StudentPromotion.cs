/*
 * Adds an action to StudentClassPromotion list views that carries each flagged student of a
 * promotion record into the target academic year. Activation, object edits, current-object changes
 * and creation of the Status editor all lead to UpdateView. UpdateView shows the action only while
 * a record is current, enables it only when that record's Status is Completed, and switches its
 * caption on NextYearAllocated. Running the action calls fnInsertStudentSection, which creates or
 * updates a StudentSection per detail row in the target year, moves the StudentMaster's current
 * year and restamps the previous year's section. All of it is then committed or rolled back
 * together.
 */
using System;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Actions;

using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.Validation;
using DevExpress.XtraPrinting;
using DevExpress.XtraPivotGrid;
using DevExpress.ExpressApp.PivotGrid.Controllers;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Settings;
using System.Windows.Forms;


using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.StudentExam;
using ZalroTor.Module.Win.Controllers;

namespace ZalroTor.Module.Win.Controllers.CBSE
{
    public class StudentPromotion : ViewController
    {
        private SimpleAction SAPromotion;
        AcademicYearMaster objAcademicyear;
        School objSchool;
        /// <summary>
        /// The promotion record being processed. StuPromotion_Execute sets it before calling
        /// fnInsertStudentSection, which reads it straight away, so that order must hold.
        /// </summary>
        StudentClassPromotion CurrentObj;
        /// <summary>
        /// Becomes true in fnInsertStudentSection once any detail row goes through the allocation
        /// branch; StuPromotion_Execute then copies it into NextYearAllocated.
        /// </summary>
        Boolean boolTranfer=false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Restricts the controller to StudentClassPromotion list views and creates its single
        /// action, whose Execute runs the promotion.
        /// </summary>
        public StudentPromotion()
        {
            InitializeComponent();
            RegisterActions(components);
            TargetObjectType = typeof(StudentClassPromotion);
            TargetViewType = ViewType.ListView;
            // Target required Views (via the TargetXXX properties) and create their Actions.
            this.SAPromotion = new SimpleAction(this, "AllocateToNextYear", PredefinedCategory.Edit);
            SAPromotion.ImageName = "BO_StateMachine";
            SAPromotion.ToolTip = "Student Allocate to Next Year";
            SAPromotion.Execute += new SimpleActionExecuteEventHandler(StuPromotion_Execute);

        }

        /// <summary>
        /// Subscribed in InitializeComponent. When Captions.StudentPromotion is off, the action is
        /// hidden and none of the handlers below are attached, so nothing re-shows it while the
        /// view is open.
        /// </summary>
        private void StuPromotion_Activated(object sender, EventArgs e)
        {
            if (!Captions.StudentPromotion)
            {
                SAPromotion.Active.SetItemValue("ObjectType", false);
                return;
            }


            // Any change to a StudentClassPromotion in this object space re-evaluates the action's
            // visibility, enabled state and caption.
            this.ObjectSpace.ObjectChanged += new EventHandler<ObjectChangedEventArgs>(ObjectSpace_ObjectChanged);
            DevExpress.ExpressApp.ListView listView = (DevExpress.ExpressApp.ListView)View;

            // If the Status column's control already exists the view is updated now; otherwise the
            // update waits until that control is created.
            PropertyEditor listPropertyEditor = ((DevExpress.ExpressApp.ListView)View).FindItem("Status") as PropertyEditor;
            if (listPropertyEditor != null)
            {
                if (listPropertyEditor.Control != null)
                    UpdateView();
                else
                    listPropertyEditor.ControlCreated += new EventHandler<EventArgs>(listPropertyEditor_ControlCreated);
            }
            // Moving the selection to another record re-runs UpdateView for it.
            listView.CurrentObjectChanged += new EventHandler(detailView_CurrentObjectChanged);

            UpdateView();

        }

        private void ObjectSpace_ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            if (e.Object is StudentClassPromotion)
            {
                UpdateView();
            }
        }

        private void listPropertyEditor_ControlCreated(object sender, EventArgs e)
        {
            UpdateView();
        }

        private void detailView_CurrentObjectChanged(object sender, EventArgs e)
        {
            UpdateView();
        }
        /// <summary>
        /// Runs alongside the Activated event; both reach UpdateView only when the feature flag is
        /// on.
        /// </summary>
        protected override void OnActivated()
        {
            base.OnActivated();
            if (Captions.StudentPromotion)
                UpdateView();

        }
        /// <summary>
        /// The action is hidden first and shown again only when a record is current, so with no
        /// selection it stays hidden. Active and Enabled are separate lists keyed by name, and both
        /// must be true for the action to be usable.
        /// </summary>
        private void UpdateView()
        {
            SAPromotion.Active.SetItemValue("ObjectType", false);

            if (View.CurrentObject == null) return;
            SAPromotion.Active.SetItemValue("ObjectType", true);
            if (View.ObjectTypeInfo.Type == typeof(StudentClassPromotion))
            {
                // Enabled only when the selected record's Status is Completed; any other status
                // leaves the action visible but greyed out.
                if (((StudentClassPromotion)(View.CurrentObject)).Status == TaskStatus.Completed)
                    SAPromotion.Enabled.SetItemValue("ObjectType1", (View.ObjectTypeInfo.Type == typeof(StudentClassPromotion)));
                else
                                       SAPromotion.Enabled.SetItemValue("ObjectType1",false);

                if (View.CurrentObject != null)
                {



                    // The caption tells whether this run is a first allocation or a repeat of an
                    // earlier one.
                    if (((StudentClassPromotion)(View.CurrentObject)).NextYearAllocated == false)
                        SAPromotion.Caption = "Allocate To NextyYear ";
                    else
                        SAPromotion.Caption = "ReAllocate to NextYear";
                }

            }
            else
                SAPromotion.Active.SetItemValue("ObjectType", false);

        }
        /// <summary>
        /// NextYearAllocated takes the value of boolTranfer, and all changes are committed
        /// together. An exception discards the pending changes and shows the error message.
        /// </summary>
        private void StuPromotion_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            try
            {
                // Cast without a type check; UpdateView shows the action only in
                // StudentClassPromotion views.
                CurrentObj = (StudentClassPromotion)e.CurrentObject;
                boolTranfer = false;
                fnInsertStudentSection();
                CurrentObj.NextYearAllocated = boolTranfer;
                CurrentObj.Save();
                ObjectSpace.CommitChanges();

                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Student Promote to Next year", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                ObjectSpace.Rollback();
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Walks CurrentObj's detail rows in this object space and saves objects without
        /// committing; the caller commits. Rows without MoveToNextYear are skipped. A DisContinue
        /// row whose target-year section exists only gets ConstantDisContinue. Otherwise, unless
        /// FromClass allows course completion, the target-year section is created if missing and
        /// given a class, a section, optional subjects and a status. After that, the row's
        /// source-year section may be restamped.
        /// </summary>
        public void fnInsertStudentSection()
        {
            // Returning here leaves boolTranfer false, so the caller records NextYearAllocated as
            // false.
            if (ObjectSpace == null) return;


            // Both years are read again by Oid through this object space and then used as criteria
            // parameters and as assigned values below.
            AcademicYearMaster ToAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid =?", CurrentObj.ToAcademicYear.Oid));
            AcademicYearMaster FromAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid =?", CurrentObj.FromAcademicYear.Oid));


            // Each status constant is looked up in group 34 by ShortDesc;
            // ConstantCurrentYearStatus follows whatever CurrentObj.CurrentYearStatus holds.
            ConstantInfo ToYearActive = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 34 and ShortDesc='T'"));

            ConstantInfo ConstantCurrentYearStatus = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = '34' and ShortDesc= ?", CurrentObj.CurrentYearStatus.ShortDesc));
            ConstantInfo ConstantPromote = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = '34' and ShortDesc= 'A'"));
            ConstantInfo ConstantExpel = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = '34' and ShortDesc= 'E'"));
            ConstantInfo ConstantFailed = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = '34' and ShortDesc= 'P'"));

            ConstantInfo ConstantBackLogProm = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = '34' and ShortDesc= 'B'"));
            ConstantInfo ConstantDisContinue = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = '34' and ShortDesc= 'R'"));

            foreach (StudentClasspromotionDetail each in CurrentObj.StuClassPromotionDetails)
            {
                // Marks a section created in this run; only such rows get the Status text written
                // back at the end.
                Boolean Allow = false;
                // Unflagged rows skip everything below, including the source-year update.
                if (each.MoveToNextYear == false)
                {
                    continue;
                }
                // Finds the student's section in the target year within the current user's school;
                // null means none exists yet.
                StudentSection SecItem = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("StudentName = ? and SchoolId = CurrentUserSchoolId() and AcademicYearId = ?", each.StudentName.StudentName, ToAcademicYear));

                // A DisContinue row with no target-year section is not caught here and falls
                // through to the allocation branch, which creates one.
                if (each.DoublePromotion == TransferMode.DisContinue && SecItem != null)
                {
                    SecItem.Status = ConstantDisContinue;
                    SecItem.Save();
                }
                else if (!CurrentObj.FromClass.AllowToCourseCompletion)
                {
                    // New section: student, school and target year come from the promotion record;
                    // class and section are set below.
                    if (SecItem == null)
                    {
                        SecItem = ObjectSpace.CreateObject<StudentSection>();
                        SecItem.StudentName = each.StudentName.StudentName;
                        SecItem.SchoolId = CurrentObj.SchoolId;
                        SecItem.AcademicYearId = CurrentObj.ToAcademicYear;
                        Allow = true;
                    }

                    // Result "P" picks the class by transfer mode. Any other result keeps the
                    // student in FromClass and FromSection.
                    if (each.Result.ShortDesc == "P")
                    {

                        if (each.DoublePromotion == TransferMode.DoublePromote)
                        {

                            // Takes the class one Hierarchy step above ToClass in the user's
                            // school; e.g. ToClass at Hierarchy 5 looks for 6. If none matches,
                            // ClassName becomes null.
                            ClassMaster doublePromoteClass = ObjectSpace.FindObject<ClassMaster>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId() and Hierarchy = ?", CurrentObj.ToClass.Hierarchy + 1));
                            SecItem.ClassName = doublePromoteClass;
                        }
                        else if (each.DoublePromotion == TransferMode.DePromote)
                            SecItem.ClassName = CurrentObj.FromClass;
                        else
                            SecItem.ClassName = CurrentObj.ToClass;

                        // ToSection is applied only when the section has none yet, so a section
                        // already set in the target year is kept.
                        if (CurrentObj.ToSection != null && SecItem.SectionName == null)
                            SecItem.SectionName = CurrentObj.ToSection;

                    }
                    else
                    {
                        SecItem.ClassName = CurrentObj.FromClass;
                        SecItem.SectionName = CurrentObj.FromSection;
                    }


                    if (each.StudentName.OptionalSubject != null)
                    {
                        // The optional subject carries over only if it is still open
                        // (SubjectClosing false) in the student's current section.
                        SectionSubject optsection = ObjectSpace.FindObject<SectionSubject>(CriteriaOperator.Parse("SubjectName=? and SectionName=? and SubjectClosing = 'False'", each.StudentName.OptionalSubject.SubjectName, each.StudentName.SectionName));
                        if (optsection != null)
                            SecItem.OptionalSubjectName = optsection.SubjectName;

                    }

                    if (each.StudentName.OptionalSubject1 != null)
                    {
                        SectionSubject optsection1 = ObjectSpace.FindObject<SectionSubject>(CriteriaOperator.Parse("SubjectName=? and SectionName=? and SubjectClosing = 'False'", each.StudentName.OptionalSubject1.SubjectName, each.StudentName.SectionName));
                        if (optsection1 != null)
                            SecItem.OptionalSubject1 = optsection1;

                    }


                    // DisContinue always gives ConstantDisContinue. Otherwise a section that has a
                    // SectionName gets ConstantPromote and one without gets ToYearActive.
                    if (each.DoublePromotion == TransferMode.DisContinue)
                        SecItem.Status = ConstantDisContinue;
                    else if (SecItem.SectionName != null)
                    {
                        if (each.MoveToNextYear == true)
                            SecItem.Status = ConstantPromote;
                        else
                            SecItem.Status = ConstantDisContinue;
                    }
                    else
                    {
                        if (each.MoveToNextYear == true)
                            SecItem.Status = ToYearActive;
                        else
                            SecItem.Status = ConstantDisContinue;

                    }

                    if (Allow)
                    {

                        // Builds text such as "Allocated :" + class + " " + section (empty when
                        // none) + "/ " + status, relying on each object's ToString.
                        each.Status = "Allocated :" + SecItem.ClassName + " " + (SecItem.SectionName == null ? "" : (SecItem.SectionName).ToString()) + "/ " + SecItem.Status;
                        each.Save();
                    }
                    // This field is reset at the start of each run of the action.
                    boolTranfer = true;
                    // SecItem.StudentName is matched against the StudentMaster Oid. A flagged row
                    // moves the student's CurrentAcademicYear to ToAcademicYear.
                    StudentMaster Student = ObjectSpace.FindObject<StudentMaster>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId() and Oid = ?", SecItem.StudentName));
                    if (Student != null)
                    {
                        if (each.MoveToNextYear == true)
                            Student.CurrentAcademicYear = CurrentObj.ToAcademicYear;
                        else
                            Student.CurrentAcademicYear = CurrentObj.FromAcademicYear;

                        Student.Save();
                    }
                }


                // The source-year section is restamped only if its status ShortDesc is A, P, E or
                // B and the promotion's current-year status is "P". For Result P: DisContinue
                // gives ConstantPromote, DoublePromote ConstantBackLogProm, DePromote
                // ConstantExpel, any other mode ConstantFailed. For any other result it gives
                // ConstantExpel.
                StudentSection PrevSecItem = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId() and StudentName = ? And AcademicYearId = ?", each.StudentName.StudentName, FromAcademicYear));
                if (PrevSecItem != null)
                {
                    if ((PrevSecItem.Status.ShortDesc == "A" || PrevSecItem.Status.ShortDesc == "P" || PrevSecItem.Status.ShortDesc == "E" || PrevSecItem.Status.ShortDesc == "B") && ConstantCurrentYearStatus.ShortDesc == "P")
                    {
                        if (each.Result.ShortDesc == "P")
                        {
                            if (each.DoublePromotion == TransferMode.DisContinue)
                                PrevSecItem.Status = ConstantPromote;

                            else if (each.DoublePromotion == TransferMode.DoublePromote)
                                PrevSecItem.Status = ConstantBackLogProm;
                            else if (each.DoublePromotion == TransferMode.DePromote)
                                PrevSecItem.Status = ConstantExpel;
                            else
                                PrevSecItem.Status = ConstantFailed;
                        }
                        else
                            PrevSecItem.Status = ConstantExpel;
                        PrevSecItem.Save();
                    }
                }

            }

        }

        /// <summary>
        /// Releases the components container when one exists, then the base controller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only subscribes the Activated handler, which attaches the remaining handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.Activated += new EventHandler(StuPromotion_Activated);
        }
    }
}
