/*
 * Limits the purchase return list to the current user's departments. On activation it finds the
 * UserAccess record whose UserName equals Captions.GlobalUserName, collects the Department of each
 * of its UserDepts rows, and adds an In criterion on Department to the list's collection source.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using System;
using System.Linq;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    public class ListView_Purchase_ReturnMaster : ViewController<ListView>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            TargetObjectType = typeof(PurchaseReturnMaster);
            var userId = Captions.Customer_PID;
            if (View.Id.Contains("PurchaseReturnMaster_ListView"))
            {
                IObjectSpace currentObjectSpace = View.ObjectSpace;
                UserAccess ObjUserAccess = currentObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
                // If no user record matches, or the user has no departments, the list stays
                // unfiltered.
                if (ObjUserAccess != null)
                {
                    CriteriaOperator criterion;
                    var li = ObjUserAccess.UserDepts.AsEnumerable().Select(row => row.Department).ToArray();
                    if (li.Count() > 0)
                    {
                        criterion = new InOperator("Department", li);
                        if (String.Compare(View.GetType().Name, "DetailView") != 0)
                        {
                            // The criterion is stored under the fixed key FilterByItem, so a later
                            // activation replaces this entry rather than adding a second one.
                            View.CollectionSource.Criteria["FilterByItem"] = criterion;
                        }
                    }
                }
            }
        }
    }
}
