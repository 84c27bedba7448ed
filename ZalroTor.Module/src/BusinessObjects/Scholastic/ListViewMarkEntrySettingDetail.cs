/*
 * Applies the same per-user narrowing to the mark-entry-setting detail list. It reaches the class,
 * section and subject through the detail's MasterId and then through each referenced object's name
 * property. On activation it looks up the user by the global user name and that user's rights
 * record in a department of type 4; if there is no such record, no criterion is set. Academic rows
 * on the record produce a per-row match of all three names. Without rows, the staff member's
 * class-subject handling records supply three independent In lists, stored under the
 * FilterBySubject key of the view's collection source.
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
    /// This ListView controller does its filtering only in OnActivated; the empty constructor adds
    /// no setup.
    /// </summary>
    public class ListViewMarkEntrySettingDetail : ViewController<ListView>
    {
        public ListViewMarkEntrySettingDetail()
        {
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            base.TargetObjectType = typeof(MarkEntrySettingDetail);
            string customer_PID = Captions.Customer_PID;
            // Filtering applies only to list views whose id contains this text.
            if (View.Id.Contains("MarkEntrySettingDetail_ListView"))
            {
                if (string.Compare(View.GetType().Name, "DetailView", false) == 0)
                {
                    return;
                }

                CriteriaOperator crit;
                IObjectSpace currentObjectSpace = View.ObjectSpace;
                // The cast gives the XPO Session used by ParseCriteria and XPQuery; it throws for
                // an object space of another kind.
                Session currentSession = ((XPObjectSpace)currentObjectSpace).Session;
                UserAccess User = currentObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", new object[] { Captions.GlobalUserName }));
                // When no rights record exists in a department of type 4, the method ends without
                // setting FilterBySubject.
                UserRightDept superUsers = currentObjectSpace.FindObject<UserRightDept>(CriteriaOperator.Parse("UserAccess = ? and Department.DepartmentType = 4", new object[] { User }));

                if (superUsers != null)
                {
                    // Each value is read through its reference. A row with an empty ClassName,
                    // SectionName or SubjectName reference gives no name and grants nothing.
                    var classNames = superUsers.UserDeptAcademic.AsEnumerable().Select(row => row.ClassName?.ClassName).ToArray();
                    // classNames has one entry per academic row, nulls included, so its count
                    // equals the row count and the counts of the section and subject arrays below.
                    if (classNames.Count() > 0)
                    {
                        var sectionNames = superUsers.UserDeptAcademic.AsEnumerable().Select(row => row.SectionName?.SectionName).ToArray();
                        if (sectionNames.Count() > 0)
                        {
                            var subjectNames = superUsers.UserDeptAcademic.AsEnumerable().Select(row => row.SubjectName?.SubjectName.SubjectName).ToArray();
                            if (subjectNames.Count() > 0)
                            {
                                // Each granted row's class, section and subject are matched together,
                                // so a detail row passes only when one granted row holds all three.
                                crit = CriteriaOperator.Or(superUsers.UserDeptAcademic.AsEnumerable().Select(row => CriteriaOperator.And(new BinaryOperator("MasterId.PlanningName.MasterId.ClassName.ClassName", row.ClassName?.ClassName), new BinaryOperator("MasterId.PlanningName.SectionName.SectionName", row.SectionName?.SectionName), new BinaryOperator("MasterId.SubjectName.SubjectName.SubjectName", row.SubjectName?.SubjectName.SubjectName))));
                                // Example: granted rows (Class 5, A, Maths) and (Class 6, B,
                                // Science) give (5 and A and Maths) or (6 and B and Science), so a
                                // detail with Class 5, B, Science is excluded.
                                View.CollectionSource.Criteria["FilterBySubject"] = crit;
                            }
                            else
                            {
                                // Both In lists hold names and are compared with the ClassName and
                                // SectionName name properties; each list is matched independently
                                // of the other.
                                crit = currentSession.ParseCriteria(String.Format("{0} And {1}", new InOperator("MasterId.PlanningName.MasterId.ClassName.ClassName", classNames), new InOperator("MasterId.PlanningName.SectionName.SectionName", sectionNames)));
                                View.CollectionSource.Criteria["FilterBySubject"] = crit;
                            }
                        }
                        else
                        {
                            crit = currentSession.ParseCriteria(String.Format("{0}", new InOperator("MasterId.PlanningName.MasterId.ClassName", classNames)));
                            View.CollectionSource.Criteria["FilterBySubject"] = crit;
                        }
                    }
                    else
                    {
                        // This branch runs only when the rights record has no academic rows; a
                        // user without a StaffName gets no criterion.
                        if (User.StaffName != null)
                        {
                            XPQuery<StaffClassSubjectHandling> staffHandling = new XPQuery<StaffClassSubjectHandling>(currentSession);
                            if (staffHandling != null)
                            {
                                // Each handling record is read through its ClassName, SectionName
                                // and SubjectName references; the ordering only sets the order of
                                // values in each list.
                                var staffClassNames = staffHandling.Where(e => e.StaffName == User.StaffName).OrderBy(e => e.ClassName.ClassName).Select(e => e.ClassName.ClassName).ToArray();
                                var staffSectionNames = staffHandling.Where(e => e.StaffName == User.StaffName).OrderBy(e => e.SectionName.SectionName).Select(e => e.SectionName.SectionName).ToArray();
                                var staffSubjectNames = staffHandling.Where(e => e.StaffName == User.StaffName).OrderBy(e => e.SubjectName.SubjectName.SubjectName).Select(e => e.SubjectName.SubjectName.SubjectName).ToArray();
                                // The three lists are matched separately, so handling records (C1,
                                // S1) and (C2, S2) also let C1 with S2 through, unlike the per-row
                                // filter used for academic rows.
                                crit = currentSession.ParseCriteria(String.Format("{0} And {1} And {2}", new InOperator("MasterId.PlanningName.MasterId.ClassName.ClassName", staffClassNames), new InOperator("MasterId.PlanningName.SectionName.SectionName", staffSectionNames),new InOperator("MasterId.SubjectName.SubjectName.SubjectName", staffSubjectNames)));
                                if (string.Compare(View.GetType().Name, "DetailView", false) != 0)
                                    View.CollectionSource.Criteria["FilterBySubject"] = crit;
                            }
                        }
                    }
                }
            }
        }
    }
}
