/*
 * Restricts the purchase inward master list to the departments granted to the current user. On
 * activation, when the view id contains PurchaseInWardMaster_ListView, it looks up the UserAccess
 * record by Captions.GlobalUserName and gathers its department descriptions. It then sets an
 * InOperator on Department.Description as the collection-source criterion named FilterByItem. If
 * the user is not found or has no departments, no filter is applied and every record is listed.
 */
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Stock;

using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;

using System;
using System.Linq;

namespace ZalroTor.Module.Controllers
{
    public class ListViewPurchaseInWardMaster : ViewController<ListView>
    {
        public ListViewPurchaseInWardMaster()
        {
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            TargetObjectType = typeof(PurchaseInWardMaster);
            string orderBy = Captions.Customer_PID;
            if (View.Id.Contains("PurchaseInWardMaster_ListView"))
            {
                IObjectSpace os = View.ObjectSpace;
                UserAccess user = os.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
                if (user != null)
                {
                    string[] depts = user.UserDepts.AsEnumerable<UserRightDept>().Select<UserRightDept, string>(delegate (UserRightDept row)
                    {
                        return row.Department.Description;
                    }).ToArray<string>();
                    if (depts.Count<string>() > 0)
                    {
                        // Assigning under a fixed key replaces any earlier entry, so repeated
                        // activations keep a single department filter.
                        CriteriaOperator criteria = new InOperator("Department.Description", depts);
                        if (string.Compare(View.GetType().Name, "DetailView", false) != 0)
                        {
                            base.View.CollectionSource.Criteria["FilterByItem"] = criteria;
                        }
                    }

                }
            }
        }
    }
}
