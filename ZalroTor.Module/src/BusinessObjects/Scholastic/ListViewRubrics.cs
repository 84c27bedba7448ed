/*
 * Narrows the Rubrics list for users who are not administrators and who hold a department right
 * whose department type is 4. For them, activation adds a FilterByUserInput criterion, so the list
 * shows only rubrics whose UserInput is the current user's account. Everyone else sees the list
 * unfiltered.
 */
using System;
using System.Linq;
using DevExpress.ExpressApp;
using ZalroTor.Module.BusinessObjects.Scholastic;
using DevExpress.Persistent.Base;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Data.Filtering;

namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    public class ListViewRubrics : ViewController<ListView>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            TargetObjectType = typeof(Rubrics);
            String Customer_PID = Captions.Customer_PID;
            // Contains matches any view id that includes this text, not only the exact id.
            if (View.Id.Contains("Rubrics_ListView"))
            {
                CriteriaOperator criteria;
                DevExpress.ExpressApp.IObjectSpace object_Space = View.ObjectSpace;
                DevExpress.Xpo.Session Session = ((DevExpress.ExpressApp.Xpo.XPObjectSpace)object_Space).Session;
		    UserAccess objDetails = object_Space.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
                // The filter applies only when this lookup finds a right. With no such right the
                // list stays unfiltered.
                UserRightDept objUR = object_Space.FindObject<UserRightDept>(CriteriaOperator.Parse("UserAccess = ? and Department.DepartmentType = 4", objDetails));
                if (objUR != null)
                {
                    if (!Captions.IsAdministrator)
                    {
                        UserAccess objUserAccess = base.ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", SecuritySystem.CurrentUserName));
                        // If no account matches the current user name, the method returns without
                        // adding the filter.
                        if (objUserAccess == null) return;
                        criteria = CriteriaOperator.Parse("UserInput =?", objUserAccess.Oid);     
                        // Writing under a fixed key replaces the earlier entry when the view is
                        // activated again, so the criterion is not stacked.
                        View.CollectionSource.Criteria["FilterByUserInput"] = criteria;
                    }
                }
            }
        }
    }
}
