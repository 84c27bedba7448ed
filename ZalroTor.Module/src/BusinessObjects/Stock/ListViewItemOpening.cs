/*
 * Limits ItemOpening list views to the departments assigned in UserAccess to the user named by
 * Captions.GlobalUserName, by adding an In criterion on Department when the view activates.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Win.Model;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Linq;
using System.Linq;
using DevExpress.Data.Linq.Helpers;
using ZalroTor.Module.BusinessObjects.Stock;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Data.Filtering;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    public class ListViewItemOpening : ViewController<ListView>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            TargetObjectType = typeof(ItemOpening);
            string iid = Captions.Customer_PID;
            // Applies only to views whose Id contains ItemOpening.
            if (View.Id.Contains("ItemOpening"))
            {
                CriteriaOperator CriteriaDepartment;
                UserAccess objAccess = View.ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
                if (objAccess != null)
                {
                    ERPMaster[] objDepts = objAccess.UserDepts.AsEnumerable().Select(row => row.Department).ToArray();
                    // When there is no UserAccess record or no assigned department, no filter is
                    // set and the list shows every opening.
                    if (objDepts.Count() > 0)
                    {
                        CriteriaDepartment = new InOperator("Department", objDepts);
                        // The criterion is stored under the FilterByItem key, so a later
                        // activation replaces it rather than adding a second one.
                        if (string.Compare(View.GetType().Name, "DetailView", false) != 0)
                            View.CollectionSource.Criteria["FilterByItem"] = CriteriaDepartment;
                    }
                }
            }
        }
    }
}
