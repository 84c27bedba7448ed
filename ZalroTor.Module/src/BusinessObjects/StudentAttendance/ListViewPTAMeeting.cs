/*
 * Narrows the PTAMeeting list to the classes the signed-in user may see. It looks up the
 * UserAccess matching Captions.GlobalUserName, then that user's UserRightDept for a department of
 * type 4. If those rights hold academic rows, their classes become the filter. If there are no
 * academic rows and the user has a staff record, the classes come from that staff member's
 * StaffClassSubjectHandling rows instead. When no matching rights record exists, no filter is
 * added and the list is left as it was.
 */
using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects;
using DevExpress.ExpressApp.Win.Layout;
using DevExpress.ExpressApp.Win;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraLayout;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using DevExpress.Persistent.Base;
using ZalroTor.Module.BusinessObjects.StudentAttendance;

namespace ZalroTor.Module.BusinessObjects.StudentAttendance
{
    public class ListViewPTAMeeting : ViewController<ListView>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            TargetObjectType = typeof(PTAMeeting);
            // Only views whose Id contains "PTAMeeting_ListView" are filtered; every other list
            // view returns untouched.
            if (View.Id.Contains("PTAMeeting_ListView"))
            {
                if (string.Compare(View.GetType().Name, "DetailView", false) == 0)
                    return;
                CriteriaOperator co;
                IObjectSpace obs = View.ObjectSpace;
                Session session = ((XPObjectSpace)(obs)).Session;
                UserAccess User = obs.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
                UserRightDept UserR = obs.FindObject<UserRightDept>(CriteriaOperator.Parse("UserAccess = ? and Department.DepartmentType = 4", User));
                if (UserR != null)
                {
                    // Takes the class of each academic row in the user's rights; repeated classes
                    // don't change the In filter.
                    var classID = UserR.UserDeptAcademic.AsEnumerable().Select(row => row.ClassName).ToArray();
                    if (classID.Count() > 0)
                    {
                        // The section list only picks a branch, and both branches build the same
                        // class-only filter, so sections never narrow the list.
                        var sectionID = UserR.UserDeptAcademic.AsEnumerable().Select(row => row.SectionName).ToArray();
                        if (sectionID.Count() > 0)
                        {
                            // The InOperator is written out as text and parsed again through the
                            // XPO helper against this session. The result is stored under the key
                            // "FilterBySubject", which replaces any earlier filter under that key
                            // and leaves filters under other keys alone.
                            co = XpoObjectInCriteriaProcessingHelper.ParseCriteria(session, string.Format("{0}", new InOperator("Class", classID)));
                            View.CollectionSource.Criteria["FilterBySubject"] = co;
                        }
                        else
                        {
                            co = XpoObjectInCriteriaProcessingHelper.ParseCriteria(session, string.Format("{0}", new InOperator("Class", classID)));
                            View.CollectionSource.Criteria["FilterBySubject"] = co;
                        }
                    }
                    else if (User.StaffName != null)
                    {

                        XPQuery<StaffClassSubjectHandling> cs = new XPQuery<StaffClassSubjectHandling>(session);
                        if (cs != null)
                        {
                            // Built on an XPQuery, so the staff member's class assignments feed
                            // the In criterion rather than being listed one by one here. A class
                            // handled for several subjects simply appears more than once.
                            var staffClassID = cs.Where(e => e.StaffName == User.StaffName).OrderBy(e => e.ClassName).Select(e => e.ClassName);
                            co = XpoObjectInCriteriaProcessingHelper.ParseCriteria(session, string.Format("{0}", new InOperator("Class", staffClassID)));
                            if (string.Compare(View.GetType().Name, "DetailView", false) != 0)
                                View.CollectionSource.Criteria["FilterBySubject"] = co;
                        }
                    }
                }
            }
        }
    }
}
