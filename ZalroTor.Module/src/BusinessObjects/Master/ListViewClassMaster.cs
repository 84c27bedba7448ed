/*
 * A list-view controller for ClassMaster that, on activation, narrows the classes shown to those
 * the signed-in staff member may see. It finds the UserAccess by the global user name and needs
 * both a linked staff record and a UserRightDept row; without either, no filter is added. A staff
 * member in charge of categories sees classes from SectionSubject rows whose class has the same
 * staff category. Anyone else sees the classes in their department rights or, when that list is
 * empty, the classes from their StaffClassSubjectHandling rows. Each case adds an Oid InOperator
 * to the collection source under its own key.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Validation;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo.DB;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StaffInfo;

namespace ZalroTor.Module.BusinessObjects.Master
{
    public class ListViewClassMaster : ViewController<ListView>
    {
        public ListViewClassMaster()
        {
            TargetObjectType = typeof(ClassMaster);
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            string employeeRequestCategory = Captions.Customer_PID;


            // Only views whose Id contains "ClassMaster" get a filter.
            if (View.Id.Contains("ClassMaster"))
            {
                CriteriaOperator cri;
                IObjectSpace objSpace = View.ObjectSpace;
                // The session is needed for the XPQuery lookups below; the cast assumes the view's
                // object space is an XPObjectSpace and throws otherwise.
                Session session = ((XPObjectSpace)objSpace).Session;
                UserAccess User = objSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", global::ZalroTor.Module.BusinessObjects.Master.Captions.GlobalUserName));
                if (User != null && User.StaffName != null)
                {
                    UserRightDept UserRightStaff = objSpace.FindObject<UserRightDept>(CriteriaOperator.Parse("UserAccess = ?", User));
                    if (UserRightStaff != null)
                    {
                        if (User.StaffName.CategoriesIncharge)
                        {

                            var targetSubject = new XPQuery<SectionSubject>(session);
                            if (targetSubject != null)
                            {
                                // The query yields one class per matching SectionSubject, so a
                                // class with several subjects appears several times in the list.
                                var SubjectList = targetSubject.Where(e => e.SectionName.ClassID.StaffCategories == User.StaffName.StaffCategories)
                                    .OrderBy(e => e.SectionName.ClassID)
                                    .Select(e => e.SectionName.ClassID);
                                cri = new InOperator("Oid", SubjectList);

                                if (string.Compare(View.GetType().Name, "DetailView") != 0)
                                    View.CollectionSource.Criteria["FilterBySubject"] = cri;
                            }
                        }
                        else
                        {
                            ClassMaster[] Class = UserRightStaff.UserDeptAcademic.AsEnumerable()
                                    .Select(row => row.ClassName).ToArray();
                            // An empty department list falls through to the per-staff subject
                            // assignments instead of filtering to nothing.
                            if (Class.Count() > 0)
                            {
                                cri = new InOperator("Oid", Class);
                                if (string.Compare(View.GetType().Name, "DetailView") != 0)
                                {
                                    View.CollectionSource.Criteria["FilterByClassName"] = cri;
                                }

                            }
                            else if (User.StaffName != null)
                            {
                                var staff = new XPQuery<StaffClassSubjectHandling>(session);
                                if (staff != null)
                                {
                                    var StaffList = staff.Where(e => e.StaffName == User.StaffName)
                                        .OrderBy(e => e.ClassName)
                                        .Select(e => e.ClassName);

                                    cri = new InOperator("Oid", StaffList);
                                    if (string.Compare(View.GetType().Name, "DetailView") != 0)
                                        View.CollectionSource.Criteria["FilterByMark"] = cri;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
