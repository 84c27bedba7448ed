/*
 * Narrows list views of objects that depend on a subject name to the subjects the signed-in user
 * may see. It makes the same three-way choice as the section filter. A category in-charge gets the
 * subjects of their staff categories; anyone else gets the subjects on their department-type-4
 * rights record, or, if that lists none, the subjects they handle. The action runs once from
 * OnActivated. Every branch writes its InOperator on the SubjectName reference under the single
 * "FilterBySubject" key, so a later run replaces the earlier filter.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.StaffInfo;


namespace ZalroTor.Module.Controllers
{
    public class DisplaySubjectName : ViewController
    {
        SimpleAction SubjectAction;
        IContainer components = null;

        public DisplaySubjectName()
        {
            InitializeComponent();
            RegisterActions(components);
            // The controller activates for any view whose object type implements this interface.
            TargetObjectType = typeof(ZalroTor.Module.Utils.ISubjectNameDependent);
            SubjectAction = new SimpleAction();
            SubjectAction.Execute += new SimpleActionExecuteEventHandler(SubjectAction_Execute);
        }
        protected override void OnActivated()
        {
            base.OnActivated();

            //  And also, if you need to have it enabled in a certain period of Detail View mode,
            SubjectAction.Enabled.SetItemValue("EditMode", true);

            // or you need to make it works when window starts
            SubjectAction.DoExecute();
        }
        private void SubjectAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            IObjectSpace objOS = View.ObjectSpace;

            Session Xpo = ((XPObjectSpace)objOS).Session;

            ZalroTor.Module.BusinessObjects.Master.UserAccess User = objOS.FindObject<ZalroTor.Module.BusinessObjects.Master.UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));

            // A rights record tied to a department of type 4 is required; if it is missing, or the
            // user has no staff member, no criteria are set.
            UserRightDept UserRightDept = objOS.FindObject<UserRightDept>(CriteriaOperator.Parse("UserAccess = ? and Department.DepartmentType = 4", User));

            SectionSubject[] teams;
            CriteriaOperator crit;

            if (UserRightDept != null && User.StaffName != null)
            {
                if (User.StaffName.CategoriesIncharge) // Caregory tanzimli bolsa 
                {
                    XPQuery<SectionSubject> tmpTeam = new XPQuery<SectionSubject>(Xpo);
                    if (tmpTeam != null)
                    {
                        
                        // Unlike the other branches, this one selects SectionSubject Oids rather
                        // than objects, and the InOperator compares the SubjectName reference with
                        // those key values.
                        var sectionSubjectOids = tmpTeam.Where(S => S.SectionName.ClassID.StaffCategories == User.StaffName.StaffCategories).OrderBy(S => S.SubjectName).Select(S => S.Oid).ToArray();

                        crit = new InOperator("SubjectName", sectionSubjectOids);
                        // Skipped for detail views, which have no collection source criteria.
                        if (string.Compare(View.GetType().Name, "DetailView") != 0) 
                            ((ListView)View).CollectionSource.Criteria["FilterBySubject"] = crit;
                    }
                }
                else
                {
                    // Takes the SectionSubject referenced by each academic rights row; three rows
                    // give three operands, duplicates included.
                    teams = UserRightDept.UserDeptAcademic.AsEnumerable().Select(row => row.SubjectName).ToArray();
                    // Any entry, even a null one from a row with no subject, makes the count
                    // positive and stops the fallback below.
                    if (teams.Count() > 0)
                    {
                        crit = new InOperator("SubjectName", teams);                       
                        if (string.Compare(View.GetType().Name, "DetailView") != 0) 
                            ((ListView)View).CollectionSource.Criteria["FilterBySubject"] = crit;
                    }
                    else
                    {
                        // Used only when the rights record has no academic rows: subjects come
                        // from the staff member's class-subject handling records, ordered by
                        // subject.
                        XPQuery<StaffClassSubjectHandling> tmpTeam = new XPQuery<StaffClassSubjectHandling>(Xpo);
                        if (tmpTeam != null)
                        {
                            teams = tmpTeam.Where(S => S.StaffName == User.StaffName).OrderBy(S => S.SubjectName).Select(S => S.SubjectName).ToArray();
                            crit = new InOperator("SubjectName", teams);
                            if (string.Compare(View.GetType().Name, "DetailView") != 0) 
                                ((ListView)View).CollectionSource.Criteria["FilterBySubject"] = crit;
                        }
                    }
                }

            }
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
            components = new System.ComponentModel.Container();
        }
    }
}
