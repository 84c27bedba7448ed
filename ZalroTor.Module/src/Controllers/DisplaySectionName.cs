/*
 * Narrows list views of objects that depend on a section name to the sections the signed-in user
 * may see. A SimpleAction is executed once from OnActivated, and its handler picks one of three
 * sources for the allowed section names. A staff member who is a category in-charge gets every
 * section of their staff categories. Anyone else gets the sections on their rights record for a
 * department of type 4, or, if that record lists none, the sections they handle in
 * StaffClassSubjectHandling. The chosen names become an InOperator on SectionName.SectionName in
 * the list's collection source criteria.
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
using ZalroTor.Module.BusinessObjects.StaffInfo;

namespace ZalroTor.Module.Controllers
{
    public class DisplaySectionName : ViewController
    {
        SimpleAction SectionAction;
        IContainer components = null; 

        public DisplaySectionName()
        {
            InitializeComponent();
            RegisterActions(components);
            // The controller activates for any view whose object type implements this interface.
            TargetObjectType = typeof(ZalroTor.Module.Utils.ISectionNameDependent);
            SectionAction = new SimpleAction();
            SectionAction.Execute += new SimpleActionExecuteEventHandler(SectionAction_Execute);
        }
        protected override void OnActivated()
        {
            base.OnActivated();

            //  And also, if you need to have it enabled in a certain period of Detail View mode,
            SectionAction.Enabled.SetItemValue("EditMode", true);

            // or you need to make it works when window starts
            SectionAction.DoExecute();

        }
        private void SectionAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            IObjectSpace objOS = View.ObjectSpace;

            Session Xpo = ((XPObjectSpace)objOS).Session;

            ZalroTor.Module.BusinessObjects.Master.UserAccess User = objOS.FindObject<ZalroTor.Module.BusinessObjects.Master.UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));

            // Only a rights record whose department has DepartmentType 4 counts; without one, or
            // without a linked staff member, the handler returns without touching any criteria.
            UserRightDept UserRightDept = objOS.FindObject<UserRightDept>(CriteriaOperator.Parse("UserAccess = ? and Department.DepartmentType = 4", User));

            string[] teams;
            CriteriaOperator crit;

            if (UserRightDept != null && User.StaffName != null)
            {
                if (User.StaffName.CategoriesIncharge) // Caregory tanzimli bolsa 
                {
                    XPQuery<SectionSubject> tmpTeam = new XPQuery<SectionSubject>(Xpo);
                    if (tmpTeam != null)
                    {
                        // Sections are matched through their class's StaffCategories against the
                        // staff member's categories, ordered by subject, and only the section name
                        // strings are kept.
                        teams = tmpTeam.Where(S => S.SectionName.ClassID.StaffCategories == User.StaffName.StaffCategories).OrderBy(S => S.SubjectName).Select(S => S.SectionName.SectionName).ToArray();
                        crit = new InOperator("SectionName.SectionName", teams);
                        // This branch writes under the "FilterBySubject" key, while the other two
                        // branches write under "FilterBySection".
                        if (string.Compare(View.GetType().Name, "DetailView") != 0)
                            ((ListView)View).CollectionSource.Criteria["FilterBySubject"] = crit;
                    }
                    
                }
                else
                {
                    // The null-conditional gives a null entry for an academic rights row that has
                    // no section, and the count below includes such entries.
                    teams = UserRightDept.UserDeptAcademic.AsEnumerable().Select(row => row.SectionName?.SectionName).ToArray();
                    // Any rights rows at all, as when two rows name sections "A" and "B", give the
                    // filter SectionName.SectionName in ("A", "B") and skip the handling lookup.
                    if (teams.Count() > 0)
                    {
                        crit = new InOperator("SectionName.SectionName", teams);
                        if (string.Compare(View.GetType().Name, "DetailView") != 0)
                            ((ListView)View).CollectionSource.Criteria["FilterBySection"] = crit;
                    }
                    else
                    { 

                        // Used only when the rights record lists no academic rows: sections come
                        // from the staff member's class-subject handling records instead.
                        XPQuery<StaffClassSubjectHandling> tmpTeam = new XPQuery<StaffClassSubjectHandling>(Xpo);
                        if (tmpTeam != null)
                        {
                            teams = tmpTeam.Where(S => S.StaffName == User.StaffName).OrderBy(S => S.SectionName).Select(S => S.SectionName.SectionName).ToArray();
                            crit = new InOperator("SectionName.SectionName", teams);
                            // As in the other branches, a detail view gets no filter, since only a
                            // ListView carries collection source criteria.
                            if (string.Compare(View.GetType().Name, "DetailView") != 0) 
                                ((ListView)View).CollectionSource.Criteria["FilterBySection"] = crit;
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
