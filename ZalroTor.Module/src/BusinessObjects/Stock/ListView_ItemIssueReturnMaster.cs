/*
 * Limits the item issue and return list to records whose return department or received department
 * is one of the logged-in user's departments. On activation it finds the UserAccess row by the
 * global user name and collects the descriptions of that user's departments. It then puts an OR of
 * two In criteria on the view's collection source.
 */
using System;
using System.Linq;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Demos;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Model;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Stock;
namespace ZalroTor.Module.BusinessObjects.Stock
{
    public class ListView_ItemIssueReturnMaster : ViewController<ListView>
    {

        protected override void OnActivated()
        {
            base.OnActivated();

            this.TargetObjectType = typeof(ItemIssueReturnMaster);
            String UserName = Captions.Customer_PID;

            if (View.Id == "ItemIssueReturnMaster_DetailView" || View.Id == "ItemIssueReturnMaster_ListView")
            {
                var ObjectSpace = View.ObjectSpace;
                UserAccess userdetail = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
                // If no user matches, or the user has no departments, no filter is added and every
                // record stays visible.
                if (userdetail != null)
                {
                    var userdept = (from row in userdetail.UserDepts.AsEnumerable() select row.Department.Description).ToArray();
                    if (userdept.Count() > 0)
                    {
                        CriteriaOperator optReturnDept = new InOperator("ReturnDepartment.Description", userdept);
                        CriteriaOperator optReceivedDept = new InOperator("ReceivedDept.Description", userdept);
                        CriteriaOperator optEitherDept = CriteriaOperator.Or(optReturnDept, optReceivedDept);

                        if (string.Compare(View.GetType().Name, "DetailView", false) != 0)
                        {
                            // The criterion is stored under a fixed key, so reactivating the view
                            // replaces the earlier entry instead of adding a second copy.
                            View.CollectionSource.Criteria["FilterByItem2"] = optEitherDept;
                        }
                    }
                }
            }
        }

    }
}
