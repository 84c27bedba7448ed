/*
 * Restricts the mark-entry-setting list view to the rows the signed-in user may see by putting a
 * criterion under the "FilterBySubject" key of the view's collection source when the view
 * activates. The user is looked up by the global user name, and then that user's rights record in
 * a department of type 4 is found. Without that record, no criterion is set. With academic rows on
 * the record, each row's class, section and subject are matched together. With no academic rows,
 * the filter comes from the staff member's class-subject handling records.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Xpo;
using System.Data;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Utils;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Scholastic;

namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    /// <summary>
    /// All filtering runs inside OnActivated, so each activation rebuilds the criterion from the
    /// data current at that moment.
    /// </summary>
    public class ListViewMarkEntrySetting : ViewController<ListView>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            base.TargetObjectType = typeof(MarkEntrySetting);
            string customer_PID = Captions.Customer_PID;
            // Only views whose id contains this text are filtered; other list views are left
            // unchanged.
            if (View.Id.Contains("MarkEntrySetting_ListView"))
            {
                if (string.Compare(View.GetType().Name, "DetailView", false) == 0)
                {
                    return;
                }

                CriteriaOperator crit;
                IObjectSpace currentObjectSpace = View.ObjectSpace;
                // The XPO Session is needed for ParseCriteria and XPQuery below; the cast throws
                // if the view's object space is not an XPObjectSpace.
                Session currentSession = ((XPObjectSpace)currentObjectSpace).Session;
                // User is the UserAccess whose UserName equals Captions.GlobalUserName; the rest
                // of the method reads its rights record and its StaffName.
                UserAccess User = currentObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", new object[] { Captions.GlobalUserName }));
                UserRightDept superUsers = currentObjectSpace.FindObject<UserRightDept>(CriteriaOperator.Parse("UserAccess = ? and Department.DepartmentType = 4", new object[] { User }));

                // When no rights record exists in a department of type 4, the method ends here
                // without a FilterBySubject criterion, and this controller does not narrow the
                // list.
                if (superUsers != null)
                {
                    // Classes, sections and subjects come from the same UserDeptAcademic rows.
                    // When all three are present, each row is matched as one combination.
                    var classNames = superUsers.UserDeptAcademic.AsEnumerable().Select(row => row.ClassName).ToArray();
                    // Each of the three arrays holds one entry per UserDeptAcademic row, null
                    // values included, so their counts are equal.
                    if (classNames.Count() > 0)
                    {
                        var sectionNames = superUsers.UserDeptAcademic.AsEnumerable().Select(row => row.SectionName).ToArray();
                        if (sectionNames.Count() > 0)
                        {
                            var subjectNames = superUsers.UserDeptAcademic.AsEnumerable().Select(row => row.SubjectName).ToArray();
                            if (subjectNames.Count() > 0)
                            {
                                // Each row's class, section and subject are kept together, so rows
                                // (C1, S1) and (C2, S2) do not admit C1 with S2.
                                crit = CriteriaOperator.Or(superUsers.UserDeptAcademic.AsEnumerable().Select(row => CriteriaOperator.And(new BinaryOperator("PlanningName.MasterId.ClassName", row.ClassName), new BinaryOperator("PlanningName.SectionName", row.SectionName), new BinaryOperator("SubjectName", row.SubjectName))));
                                // Assigning to this key replaces any criterion stored earlier
                                // under FilterBySubject; the collection source combines it with
                                // its other criteria.
                                View.CollectionSource.Criteria["FilterBySubject"] = crit;
                            }
                            else
                            {
                                // Each InOperator is turned into criteria text and parsed back, so
                                // the class list and the section list are matched independently
                                // rather than per row.
                                crit = currentSession.ParseCriteria(String.Format("{0} And {1}", new InOperator("PlanningName.MasterId.ClassName", classNames), new InOperator("PlanningName.SectionName", sectionNames)));
                                View.CollectionSource.Criteria["FilterBySubject"] = crit;
                            }
                        }
                        else
                        {
                            crit = currentSession.ParseCriteria(String.Format("{0}", new InOperator("PlanningName.MasterId.ClassName", classNames)));
                            View.CollectionSource.Criteria["FilterBySubject"] = crit;
                        }
                    }
                    else
                    {
                        // This branch runs only when the rights record has no academic rows; if
                        // the user has no linked StaffName, no criterion is set.
                        if (User.StaffName != null)
                        {
                            XPQuery<StaffClassSubjectHandling> staffHandling = new XPQuery<StaffClassSubjectHandling>(currentSession);
                            if (staffHandling!=null)
                            {
                                // Each of the three queries runs separately for the same staff
                                // member; the ordering only sets the order of values in each In
                                // list.
                                var staffClassNames = staffHandling.Where(e => e.StaffName == User.StaffName).OrderBy(e => e.ClassName).Select(e => e.ClassName).ToArray();
                                var staffSectionNames = staffHandling.Where(e => e.StaffName == User.StaffName).OrderBy(e => e.SectionName).Select(e => e.SectionName).ToArray();
                                var staffSubjectNames = staffHandling.Where(e => e.StaffName == User.StaffName).OrderBy(e => e.SubjectName).Select(e => e.SubjectName).ToArray();
                                // The three lists are matched independently, so assignments (C1,
                                // S1) and (C2, S2) also admit C1 with S2, unlike the per-row
                                // filter used for academic rows.
                                crit = currentSession.ParseCriteria(String.Format("{0} And {1} And {2}", new InOperator("PlanningName.MasterId.ClassName", staffClassNames), new InOperator("PlanningName.SectionName", staffSectionNames), new InOperator("SubjectName", staffSubjectNames)));
                                if(string.Compare(View.GetType().Name, "DetailView", false)!=0)
                                View.CollectionSource.Criteria["FilterBySubject"] = crit;
                            }
                        }
                    }
                }
            }
        }
    }

}
