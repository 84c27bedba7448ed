/*
 * Restricts the section exam planning list to the classes and sections the current user may see.
 * When a matching list view activates, it looks up the signed-in user and that user's department
 * right of type 4, then builds a criterion stored under the FilterBySubject key of the view's
 * collection source. If that right has academic class-section rows, they give an exact pair
 * filter. If it has none, the classes and sections the user's staff record is in charge of are
 * used instead. When no such department right exists, no filter is set.
 */
using System;
using System.ComponentModel; // DefaultValue
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Data;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.Base;
using ZalroTor.Module.BusinessObjects.Scholastic;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using System.Linq;
using DevExpress.ExpressApp.Security;

namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    public class ListViewSectionExamPlanning : ViewController<ListView>
    {
        protected override void OnActivated()
        {
            base.OnActivated();            
            TargetObjectType = typeof(SectionExamPlanning);
            var path = Captions.Customer_PID;
            // Only views whose Id contains this text are filtered; other list views pass through
            // unchanged.
            if (View.Id.Contains("SectionExamPlanning_ListView"))
            {
                if (string.Compare(View.GetType().Name, "DetailView") == 0)
                    return;
                CriteriaOperator cp;
                IObjectSpace os = View.ObjectSpace;
                Session session = ((XPObjectSpace)(os)).Session;
                // The user is matched by the name in Captions.GlobalUserName, so that value has to
                // be set before the view opens.
                var User = os.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));

                var DepartmentAsing = os.FindObject<UserRightDept>(CriteriaOperator.Parse("UserAccess = ? and Department.DepartmentType = 4", User));
                if (null != DepartmentAsing)
                {
                    // Class and section names are gathered separately, but the filter admits only
                    // the class-section pair held in each row.
                    string[] classResult = DepartmentAsing.UserDeptAcademic.AsEnumerable().Select(row => row.ClassName?.ClassName).ToArray();

                    if (classResult.Count() > 0)
                    {
                        string[] sectionResult = DepartmentAsing.UserDeptAcademic.AsEnumerable().Select(row => row.SectionName?.SectionName).ToArray();

                        if (sectionResult.Count() > 0)
                        {
                            // For example, rows (6, A) and (7, B) give (class 6 and section A) or
                            // (class 7 and section B), so a 6-B plan is hidden.
                            cp = new GroupOperator(GroupOperatorType.Or, DepartmentAsing.UserDeptAcademic.AsEnumerable().Select(row => CriteriaOperator.And(new BinaryOperator("MasterId.ClassName.ClassName", row.ClassName?.ClassName), new BinaryOperator("SectionName.SectionName", row.SectionName?.SectionName))).ToArray());
                            // Writing under the same key replaces any earlier FilterBySubject
                            // criterion instead of adding a second one.
                            View.CollectionSource.Criteria["FilterBySubject"] = cp;
                        }
                        else
                        {
                            cp = XpoObjectInCriteriaProcessingHelper.ParseCriteria(session, string.Format("{0}", new InOperator("ClassName", classResult)));
                            View.CollectionSource.Criteria["FilterBySubject"] = cp;
                        }
                    }
                    else
                        if (null != User.StaffName)
                    {
                        var StaffInCharge = new XPQuery<StaffClassInCharge>(session);
                        if (null != StaffInCharge)
                        {
                            // Classes and sections are gathered as two separate lists, so the
                            // criterion below admits any pairing of them. A teacher in charge of
                            // 6-A and 7-B also sees 6-B and 7-A.
                            var StaffSubject = StaffInCharge.Where(e => e.StaffName == User.StaffName).OrderBy(e => e.InChargeClass.ClassName).Select(e => e.InChargeClass.ClassName);
                            var SectionSubject = StaffInCharge.Where(e => e.StaffName == User.StaffName).OrderBy(e => e.InChargeSection.SectionName).Select(e => e.InChargeSection.SectionName);
                            // Each InOperator is turned into text, the two are joined with And,
                            // and the result is parsed back against the session.
                            cp = DevExpress.Xpo.XpoObjectInCriteriaProcessingHelper.ParseCriteria(session, string.Format("{0} And {1}", new InOperator("MasterId.ClassName.ClassName", StaffSubject), new InOperator("SectionName.SectionName", SectionSubject)));
                            if (string.Compare(View.GetType().Name, "DetailView") != 0)
                                View.CollectionSource.Criteria["FilterBySubject"] = cp;
                        }
                    }
                }
            }
        }
    }
}
