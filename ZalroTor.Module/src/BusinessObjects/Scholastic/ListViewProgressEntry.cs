/*
 * Narrows the progress-entry list view to the classes and sections the signed-in user may see.
 * When the view activates, it puts one criterion under the key "FilterBySubject" of the view's
 * collection source. The user is found by the global user name, then their department rights for a
 * department whose type is 4. Without such rights no filter is set and every entry stays listed.
 * Staff marked as category in-charge see the classes of their staff category. Otherwise the
 * academic rows of the rights decide, and when there are none the staff member's class-in-charge
 * assignments are used.
 */
using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects.Scholastic;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using DevExpress.ExpressApp.SystemModule;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    public class ListViewProgressEntry : ViewController<ListView>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            TargetObjectType = typeof(ProgressEntry);
            String CusPID = Captions.Customer_PID;
            // The controller targets ProgressEntry, but only views whose Id contains this text get
            // a filter; other list views of the type are left unfiltered.
            if (View.Id.Contains("ProgressEntry_ListView"))
            {
                if (string.Compare(View.GetType().Name, "DetailView", false) == 0)
                    return;

                CriteriaOperator c; IObjectSpace os = View.ObjectSpace; Session session = ((XPObjectSpace)os).Session;
                UserAccess User = os.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));

                // The lookup is keyed on the user found above and on DepartmentType 4; only the
                // first matching rights object is used.
                UserRightDept DepartmentRights = os.FindObject<ZalroTor.Module.BusinessObjects.Master.UserRightDept>(CriteriaOperator.Parse("UserAccess = ? and Department.DepartmentType = 4", User));

                // No matching rights means no criterion is added at all, so the list is not
                // narrowed.
                if (DepartmentRights != null)
                {
                    // Category in-charge staff are filtered by every class whose StaffCategories
                    // equals their own, taken from section-subject rows.
                    if (User.StaffName != null && User.StaffName.CategoriesIncharge)
                    {
                        XPQuery<SectionSubject> ss = new XPQuery<SectionSubject>(session);
                        if (ss != null)
                        {
                            // Class names and section names are gathered as two separate lists, so
                            // the criterion below matches any listed class combined with any
                            // listed section.
                            var categoriesin = ss.Where(e => e.SectionName.ClassID.StaffCategories == User.StaffName.StaffCategories).OrderBy(e => e.SectionName.ClassID.ClassName).Select(e => e.SectionName.ClassID.ClassName);
                            var categoriessec = ss.Where(e => e.SectionName.ClassID.StaffCategories == User.StaffName.StaffCategories).OrderBy(e => e.SectionName.SectionName).Select(e => e.SectionName.SectionName);

                           
                            // Each InOperator is formatted into text and reparsed with the
                            // session; writing the same key replaces any earlier filter instead of
                            // adding to it.
                            c = XpoObjectInCriteriaProcessingHelper.ParseCriteria(session, $"{new InOperator("ClassName.ClassName", categoriesin)} And {new InOperator("SectionName.SectionName", categoriessec)}");
                            {
                                if (string.Compare(View.GetType().Name, "DetailView", false) != 0)
                                    View.CollectionSource.Criteria["FilterBySubject"] = c;
                            }
                        }


                    }
                    else
                    {                   
                        // One element is produced per granted row, including null for a row
                        // without a class, so the count only tests whether any row exists.
                        string[] CategoriesInRights = DepartmentRights.UserDeptAcademic.AsEnumerable().Select(row => row.ClassName?.ClassName).ToArray();
                        if (CategoriesInRights.Count() > 0)
                        {
                            string[] SectionRights = DepartmentRights.UserDeptAcademic.AsEnumerable().Select(row => row.SectionName?.SectionName).ToArray();
                            if (SectionRights.Count() > 0)
                            {
                                // Each granted row's class and section are matched as one pair.
                                c = CriteriaOperator.Or(DepartmentRights.UserDeptAcademic.AsEnumerable().Select(row => CriteriaOperator.And(new BinaryOperator("ClassName.ClassName", row.ClassName?.ClassName), new BinaryOperator("SectionName.SectionName", row.SectionName?.SectionName))));
                                // Example: rows (6, A) and (7, B) give (class 6 and section A) or
                                // (class 7 and section B), so class 6 with section B is not shown.
                                View.CollectionSource.Criteria["FilterBySubject"] = c;
                            }
                            else
                            {
                                c = XpoObjectInCriteriaProcessingHelper.ParseCriteria(session, $"{new InOperator("ClassName", CategoriesInRights)}");
                                View.CollectionSource.Criteria["FilterBySubject"] = c;
                            }
                        }
                        else
                        {
                            // With no academic rows, the staff member's own class-in-charge
                            // records decide; a user without StaffName gets no filter.
                            if (User.StaffName != null)
                            {
                                XPQuery<StaffClassInCharge> cc = new XPQuery<StaffClassInCharge>(session);
                                if (cc != null)
                                {
                                    // As with the category branch, classes and sections are
                                    // collected independently, not as pairs.
                                    var categoriesin = cc.Where(e => e.StaffName == User.StaffName).OrderBy(e => e.InChargeClass.ClassName).Select(e => e.InChargeClass.ClassName);
                                    var categoriessec = cc.Where(e => e.StaffName == User.StaffName).OrderBy(e => e.InChargeSection.SectionName).Select(e => e.InChargeSection.SectionName);


                                    c = XpoObjectInCriteriaProcessingHelper.ParseCriteria(session, $"{new InOperator("ClassName.ClassName", categoriesin)} And {new InOperator("SectionName.SectionName", categoriessec)}");
                                    {
                                        if (string.Compare(View.GetType().Name, "DetailView", false) != 0)
                                            View.CollectionSource.Criteria["FilterBySubject"] = c;
                                    }
                                }
                            }

                        }
                    }
                }
            }

        }
    }
}
