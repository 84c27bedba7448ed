/*
 * Narrows AttendanceMaster list views to the classes and sections the signed-in user is
 * responsible for. It finds the user by the global user name, then that user's department right of
 * type 4. If that right has academic assignments, rows are filtered to those class and section
 * pairs. Otherwise the filter comes from the staff member's class-subject handling records. The
 * filter is stored under the single key "FilterBySubject", so reactivation replaces it rather than
 * stacking another. No filter is applied when there is no matching department right, or when
 * neither source yields anything.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Master;


namespace ZalroTor.Module.BusinessObjects.StudentAttendance
{
    public class ListViewAttendanceMaster : ViewController<DevExpress.ExpressApp.ListView>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            this.TargetObjectType = typeof(AttendanceMaster);
            string strCustPID = Captions.Customer_PID;
            // A substring test, so any list view whose Id contains this text is filtered.
            if (this.View.Id.Contains("AttendanceMaster_ListView"))
            {
                if ((string.Compare(View.GetType().Name, "DetailView", false) == 0)) return;

                CriteriaOperator co;
                IObjectSpace os = View.ObjectSpace;
                // The criteria below are built as text holding object references and parsed back.
                // This session lets those references resolve to persistent objects.
                Session ss = ((XPObjectSpace)os).Session;

                UserAccess User = os.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
                // With no right of this kind, temp is null and the list stays unfiltered.
                UserRightDept temp = os.FindObject<UserRightDept>(CriteriaOperator.Parse("UserAccess = ? and Department.DepartmentType = 4", User));
                if (temp != null)
                {

                    // One entry per assignment row, so a class assigned with two sections appears
                    // twice.
                    ClassMaster[] ClassIDs = temp.UserDeptAcademic.AsEnumerable().Select(row => row.ClassName).ToArray();
                    if (ClassIDs.Count() > 0)
                    {
                        // Built from the same rows as ClassIDs, so it has the same count, with one
                        // section per assignment.
                        SectionMaster[] SectionIDs = temp.UserDeptAcademic.AsEnumerable().Select(row => row.SectionName).ToArray();

                        if (SectionIDs.Count() > 0)
                        {
                            // Class and section are filtered as assigned pairs. For example, if
                            // only 1A and 2B were assigned, class 1 section B is not let through.
                            co = DevExpress.Xpo.XpoObjectInCriteriaProcessingHelper.ParseCriteria(ss, new GroupOperator(GroupOperatorType.Or, temp.UserDeptAcademic.AsEnumerable().Select(row => (CriteriaOperator)new GroupOperator(GroupOperatorType.And, new BinaryOperator("Class", row.ClassName), new BinaryOperator("Section", row.SectionName)))).ToString());
                            // Setting a named entry in the collection source criteria refilters
                            // the list.
                            View.CollectionSource.Criteria["FilterBySubject"] = co;
                        }
                        else
                        {
                            co = DevExpress.Xpo.XpoObjectInCriteriaProcessingHelper.ParseCriteria(ss, string.Format("{0}", new InOperator("Class", ClassIDs)));
                            View.CollectionSource.Criteria["FilterBySubject"] = co;
                        }
                    }
                    else if (User.StaffName != null)
                    {
                        // Staff handling records are the fallback when the department right has no
                        // academic assignments.
                        XPQuery<StaffClassSubjectHandling> query = new XPQuery<StaffClassSubjectHandling>(ss);
                        if (query != null)
                        {
                            var aheadClasses = query.Where(e => e.StaffName == User.StaffName).OrderBy(e => e.ClassName).Select(e => e.ClassName);
                            var aheadSections = query.Where(e => e.StaffName == User.StaffName).OrderBy(e => e.SectionName).Select(e => e.SectionName);
                            // Loaded into memory so the count decides between pair matching and
                            // the fallback below.
                            var handled = query.Where(e => e.StaffName == User.StaffName).ToList();
                            // With handled rows, each one becomes a Class And Section pair joined
                            // by Or. With none, the text falls back to separate In lists of
                            // classes and of sections.
                            string pairText = handled.Count > 0 ? new GroupOperator(GroupOperatorType.Or, handled.Select(e => (CriteriaOperator)new GroupOperator(GroupOperatorType.And, new BinaryOperator("Class", e.ClassName), new BinaryOperator("Section", e.SectionName)))).ToString() : string.Format("{0} And {1}", new InOperator("Class", aheadClasses), new InOperator("Section", aheadSections));
                            co = DevExpress.Xpo.XpoObjectInCriteriaProcessingHelper.ParseCriteria(ss, pairText);
                            if (string.Compare(View.GetType().Name, "DetailView", false) != 0)
                            View.CollectionSource.Criteria["FilterBySubject"] = co;
                        }
                    }
                }
            }

        }
    }
}
