/*
 * Narrows the ItemRequisitionMaster list so that it shows only requisitions whose requisition or
 * received department is assigned to the user matched by Captions.GlobalUserName. If that user is
 * not found or has no departments, no filter is applied and every row stays visible.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    public class ListView_ItemRequisitionMaster : ViewController<ListView>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            base.TargetObjectType = typeof(ItemRequisitionMaster);

            string sCustomerID = Captions.Customer_PID;


            // This is a substring test, so any list view whose id contains this text is filtered.
            if (View.Id.Contains("ItemRequisitionMaster_ListView"))
            {
                CriteriaOperator requisitionDeptOperator = null;
                CriteriaOperator receivedDeptOperator = null;

                IObjectSpace os = View.ObjectSpace;

                Master.UserAccess user = os.FindObject<Master.UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
                if (user != null)
                {
                    // Departments are compared by Description, so all departments sharing a
                    // description match together.
                    string[] odepartments = user.UserDepts.AsEnumerable().Select(row => row.Department.Description).ToArray();

                    if (odepartments.Count() > 0)
                    {
                        requisitionDeptOperator = new InOperator("RequisitionDept.Description", odepartments);
                        receivedDeptOperator = new InOperator("ReceivedDept.Description", odepartments);

                        if (string.Compare(View.GetType().Name, "DetailView") != 0)
                        {
                            // Both department conditions are combined with OR under one key, so a
                            // row shows when either its requisition or its received department is
                            // in the user's list.
                            View.CollectionSource.Criteria["FilterByItem1"] = CriteriaOperator.Or(requisitionDeptOperator, receivedDeptOperator);
                            // Clearing this key ensures that no criterion stored under
                            // FilterByItem2 narrows the list further.
                            View.CollectionSource.Criteria["FilterByItem2"] = null;
                        }


                    }
                }
            }
        }
    }
}
