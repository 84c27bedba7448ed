/*
 * Restricts the marks-entry list view to the marks rows the current user may see. When the view
 * activates, the code looks up the user by the name in Captions.GlobalUserName and finds that
 * user's department-right row whose DepartmentType is 4. It takes the allowed classes, sections
 * and subjects from that row's academic entries. If there are no academic entries, it takes them
 * from the StaffClassSubjectHandling rows for the user's linked staff record. The result becomes
 * one collection-source criterion. When no department-right row matches, no filter is added and
 * the list stays unfiltered.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Web;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.Messaging;
using DevExpress.Persistent.Base.General;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;

namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    #region Other using directives
    using ZalroTor.Module.Utils;
    using ZalroTor.Module.BusinessObjects.Settings;
    using ZalroTor.Module.BusinessObjects.Master;
    using ZalroTor.Module.BusinessObjects.StaffInfo;
    #endregion

    #region ListViewMarksEntry
    public class ListViewMarksEntry : ViewController<ListView>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            // Ties this controller's activation to views of MarksEntry objects.
            TargetObjectType = typeof(MarksEntry);

            string CustPID = Captions.Customer_PID;

            //ListViewMarksEntry
            //Filter Class Wise when Assesment Planned
            if (View.Id.Contains("MarksEntry_ListView"))
            {
                if (String.Compare(View.GetType().Name, "DetailView", false) == 0) return;

                CriteriaOperator criteria;
                IObjectSpace objectSpace = View.ObjectSpace;
                // Both the XPQuery lookups and the criteria parsing below need the XPO Session, so
                // the object space is cast to XPObjectSpace to reach it.
                Session session = ((XPObjectSpace)objectSpace).Session;

                UserAccess User = objectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
                // Only a right row for a department of type 4 switches filtering on; without one
                // the method ends with no criterion set.
                UserRightDept dept = objectSpace.FindObject<UserRightDept>(CriteriaOperator.Parse("UserAccess = ? and Department.DepartmentType = 4", User));

                if (dept != null)
                {
                    // Yields one class per academic entry, so duplicates stay in the array; the
                    // section and subject arrays below are built the same way and in the same
                    // order.
                    var classes = (from row in dept.UserDeptAcademic.AsEnumerable()
                                   select row.ClassName).ToArray();
                    if (classes.Count() > 0)
                    {
                        var sections = (from row in dept.UserDeptAcademic.AsEnumerable()
                                        select row.SectionName).ToArray();
                        if (sections.Count() > 0)
                        {
                            var subjects = (from row in dept.UserDeptAcademic.AsEnumerable()
                                            select row.SubjectName).ToArray();
                            if (classes.Count() > 0)
                            {
                                // Each InOperator is rendered to criteria text, the parts are
                                // joined with And, and the text is parsed back against the session
                                // so the object values resolve. The three lists are checked
                                // independently: entries (Class 6, A, Maths) and (Class 7, B,
                                // Science) also admit a Class 6, section B, Science row.
                                criteria = XpoObjectInCriteriaProcessingHelper.ParseCriteria(session, String.Format("{0} And {1} And {2}",
                                            new InOperator("PlanningName.MasterId.ClassName", classes),
                                            new InOperator("PlanningName.SectionName", sections),
                                            new InOperator("SubjectMarkName.SubjectName", subjects)));

                                // Storing the criterion under the fixed key "FilterByMark" means a
                                // later activation replaces this filter rather than adding a
                                // second one.
                                View.CollectionSource.Criteria["FilterByMark"] = criteria;
                            }
                            else
                            {
                                criteria = XpoObjectInCriteriaProcessingHelper.ParseCriteria(session, String.Format("{0} And {1}",
                                        new InOperator("PlanningName.MasterId.ClassName", classes),
                                        new InOperator("PlanningName.SectionName", sections)));

                                View.CollectionSource.Criteria["FilterByMark"] = criteria;
                            }
                        }
                        else
                        {
                            // Narrows by class alone, so every section and subject of the allowed
                            // classes is listed.
                            criteria = XpoObjectInCriteriaProcessingHelper.ParseCriteria(session, String.Format("{0}",
                                            new InOperator("PlanningName.MasterId.ClassName", classes)));

                            View.CollectionSource.Criteria["FilterByMark"] = criteria;
                        }
                    }
                    else
                    {
                        // Fallback for a right row with no academic entries: the staff assignments
                        // decide the filter, and a user with no linked staff record gets no
                        // filter.
                        if (User.StaffName != null)
                        {
                            // These queries are deferred and run when the InOperator below
                            // enumerates them; duplicates are not removed, and the ordering does
                            // not change which rows match.
                            var classesList = (from e in new XPQuery<StaffClassSubjectHandling>(session)
                                               where e.StaffName == User.StaffName
                                               orderby e.ClassName ascending
                                               select e.ClassName);

                            var sectionList = (from e in new XPQuery<StaffClassSubjectHandling>(session)
                                               where e.StaffName == User.StaffName
                                               orderby e.SectionName ascending
                                               select e.SectionName);

                            var subjectList = (from e in new XPQuery<StaffClassSubjectHandling>(session)
                                               where e.StaffName == User.StaffName
                                               orderby e.SubjectName ascending
                                               select e.SubjectName);

                            // Builds the same three-part criterion as the academic-entry branch,
                            // with the staff assignments as the source lists.
                            criteria = XpoObjectInCriteriaProcessingHelper.ParseCriteria(session, String.Format("{0} And {1} And {2}",
                                            new InOperator("PlanningName.MasterId.ClassName", classesList),
                                            new InOperator("PlanningName.SectionName", sectionList),
                                            new InOperator("SubjectMarkName.SubjectName", subjectList)));

                            if (String.Compare(View.GetType().Name, "DetailView", false) != 0)
                                View.CollectionSource.Criteria["FilterByMark"] = criteria;
                        }
                    }
                }
            }
        }
    }
    #endregion
}
