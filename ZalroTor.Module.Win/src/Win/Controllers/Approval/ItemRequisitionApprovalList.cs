/*
 * Narrows XAF list views of four business object types so that, unless Captions.IsAdministrator is
 * true, only rows tied to the logged-in user appear. OnActivated matches the view's object type
 * against each action's type, enables that action and runs it at once. Each handler then looks up
 * an ApprovalSetting for its screen and the UserAccess for the current user name, and returns
 * without filtering if either is missing. Otherwise it writes a criterion under the shared key
 * "FilterByNextUser" on the view's collection source. Because every handler uses that one key, a
 * later assignment replaces the earlier one instead of adding to it.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Stock;
using DevExpress.ExpressApp.Win.Editors;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects.Settings;

namespace ZalroTor.Module.Win.Controllers.Approval
{
    public class ItemRequisitionApprovalList : ViewController<ListView>
    {
        /// <summary>
        /// Each action is tied to one business type through TargetObjectType in the constructor,
        /// and OnActivated runs it with DoExecute rather than waiting for a click.
        /// </summary>
        private readonly SimpleAction actionItemRequisitionFilter;
        private readonly SimpleAction actionRecruitmentFilter;
        private readonly SimpleAction actionVenderPriceFilter;
        private readonly SimpleAction actionPurchaseOrderFilter;
        private System.ComponentModel.IContainer components = null;
        
        public ItemRequisitionApprovalList()
        {
            InitializeComponent();
            RegisterActions(components);
            actionRecruitmentFilter = new SimpleAction();
            actionRecruitmentFilter.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.StaffInfo.RecruitmentSpecification);
            actionRecruitmentFilter.Execute += new SimpleActionExecuteEventHandler(actionRecruitmentFilter_Execute);

            actionItemRequisitionFilter = new SimpleAction();
            actionItemRequisitionFilter.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.Stock.ItemRequisitionMaster);
            actionItemRequisitionFilter.Execute += new SimpleActionExecuteEventHandler(actionItemRequisitionFilter_Execute);

            actionVenderPriceFilter = new SimpleAction();
            actionVenderPriceFilter.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.Stock.VenderPriceListMaster);
            actionVenderPriceFilter.Execute += new SimpleActionExecuteEventHandler(actionVenderPriceFilter_Execute);

            actionPurchaseOrderFilter = new SimpleAction();
            actionPurchaseOrderFilter.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.Stock.PurchaseOrderMaster);
            actionPurchaseOrderFilter.Execute += new SimpleActionExecuteEventHandler(actionPurchaseOrderFilter_Execute);
        }

        

        protected override void OnActivated()
        {
            base.OnActivated();

            // This compares the simple name of the view's runtime class, so a view whose class is
            // a ListView subclass with another name skips all filtering.
            if (View.GetType().Name == "ListView")
            {
                ListView objectView = View;

                // These four checks are separate ifs that test for an exact type, so a view of a
                // subclass of one of these business classes matches none of them.
                if (objectView.ObjectTypeInfo.Type == typeof(ZalroTor.Module.BusinessObjects.StaffInfo.RecruitmentSpecification))
                {
                    // This sets the "EditMode" entry of the action's Enabled list to true, and
                    // DoExecute then raises Execute directly, which lands in the matching handler.
                    actionRecruitmentFilter.Enabled.SetItemValue("EditMode", true);
                    actionRecruitmentFilter.DoExecute();
                }

                if (objectView.ObjectTypeInfo.Type == typeof(ZalroTor.Module.BusinessObjects.Stock.ItemRequisitionMaster))
                {
                    actionItemRequisitionFilter.Enabled.SetItemValue("EditMode", true);
                    actionItemRequisitionFilter.DoExecute();
                }

                if (objectView.ObjectTypeInfo.Type == typeof(ZalroTor.Module.BusinessObjects.Stock.VenderPriceListMaster))
                {
                    actionVenderPriceFilter.Enabled.SetItemValue("EditMode", true);
                    actionVenderPriceFilter.DoExecute();
                }
                if (objectView.ObjectTypeInfo.Type == typeof(ZalroTor.Module.BusinessObjects.Stock.PurchaseOrderMaster))
                {
                    actionPurchaseOrderFilter.Enabled.SetItemValue("EditMode", true);
                    actionPurchaseOrderFilter.DoExecute();
                }
            }
        }

        private void actionPurchaseOrderFilter_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            CriteriaOperator SecurityCriteria = null;

            // An ApprovalSetting row for this screen works as an on/off switch. Without one, the
            // handler returns, and the view keeps whatever "FilterByNextUser" criterion it already
            // had, if any.
            ApprovalSetting approval = ObjectSpace.FindObject<ApprovalSetting>(CriteriaOperator.Parse("ScreenName = ?", eScreenName.PurchaseOrder));
            if (approval == null)
                return;

            // The UserAccess row is found by the security system's current user name, and its Oid
            // is the value compared with the object's user references below.
            UserAccess security = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", SecuritySystem.CurrentUserName));
            if (security == null)
                return;

            if (!Captions.IsAdministrator)
            {
                // For example, if the user's UserAccess Oid is 5, the list shows purchase orders
                // whose NextUser is 5 or whose CreateUser is 5.
                SecurityCriteria = CriteriaOperator.Parse("NextUser =? or CreateUser =?", security.Oid, security.Oid);
                View.CollectionSource.Criteria["FilterByNextUser"] = SecurityCriteria;
            }
        }

        private void actionItemRequisitionFilter_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            CriteriaOperator SecurityCriteria = null;

            ApprovalSetting approval = ObjectSpace.FindObject<ApprovalSetting>(CriteriaOperator.Parse("ScreenName = ?", eScreenName.MaterialRequisition));
            if (approval == null)
                return;

            UserAccess security = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", SecuritySystem.CurrentUserName));
            if (security == null)
                return;

            if (!Captions.IsAdministrator)
            {
                // Requisitions use the same rule as purchase orders: the user sees rows where they
                // are the next user or the creator.
                SecurityCriteria = CriteriaOperator.Parse("NextUser =? or CreateUser = ?", security.Oid, security.Oid );
                View.CollectionSource.Criteria["FilterByNextUser"] = SecurityCriteria;
            }
        }

        private void actionRecruitmentFilter_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            CriteriaOperator SecurityCriteria = null;

            ApprovalSetting approval = ObjectSpace.FindObject<ApprovalSetting>(CriteriaOperator.Parse("ScreenName = ?", eScreenName.RecruitmentSpecification));
            if (approval == null)
                return;

            UserAccess security = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", SecuritySystem.CurrentUserName));
            if (security == null)
                return;

            if (!Captions.IsAdministrator)
            {
                // Recruitment rows are matched on NextUser alone, so a user who created a
                // specification but is not its next user does not see it here.
                SecurityCriteria = CriteriaOperator.Parse("NextUser =?", security.Oid);
                View.CollectionSource.Criteria["FilterByNextUser"] = SecurityCriteria;
            }
        }

        private void actionVenderPriceFilter_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            CriteriaOperator SecurityCriteria = null;

            ApprovalSetting approval = ObjectSpace.FindObject<ApprovalSetting>(CriteriaOperator.Parse("ScreenName = ?", eScreenName.VenderPrice));
            if (approval == null)
                return;

            UserAccess security = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", SecuritySystem.CurrentUserName));
            if (security == null)
                return;

            if (!Captions.IsAdministrator)
            {
                // Vendor price lists ignore NextUser and match on CreateUser or FinalApproval
                // instead.
                SecurityCriteria = CriteriaOperator.Parse("CreateUser =? or FinalApproval =?", security.Oid , security.Oid);
                View.CollectionSource.Criteria["FilterByNextUser"] = SecurityCriteria;
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose and only when it was
            // created, while base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
