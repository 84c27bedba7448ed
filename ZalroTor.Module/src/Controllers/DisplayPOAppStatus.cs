/*
 * Adds an ApprovalStatus choice action in the Tools category to PurchaseOrderMaster views, with
 * fixed Pending, Approved and Reject entries. Activation selects Pending and runs it at once, so a
 * list first shows orders that are not rejected and have no FinalApproval. The other entries
 * filter on ApprovalStatus equal to 1 or 2. The result is stored under the FilterByStatus key of
 * the list's collection source.
 */
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp;
using ZalroTor.Module.BusinessObjects.Stock;

namespace ZalroTor.Module.Controllers
{
    public partial class DisplayPOAppStatus : DevExpress.ExpressApp.ViewController
    {
        private DevExpress.ExpressApp.Actions.SingleChoiceAction SectionStatus;

        public DisplayPOAppStatus()
        {
            InitializeComponent();

            RegisterActions(components);
            // No TargetViewType is set, so the controller also activates on detail views; the
            // DetailView name check in the handler keeps the ListView cast off them.
            TargetObjectType = typeof(PurchaseOrderMaster);
            SectionStatus = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this, "ApprovalStatus", PredefinedCategory.Tools);
            SectionStatus.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(SectionStatus_Execute);
            
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            PopulateItemsCollection();
            SectionStatus.Active.SetItemValue("ApprovalStatus", true);
        }
        private void PopulateItemsCollection()
        {
            DevExpress.ExpressApp.IObjectSpace os = this.View.ObjectSpace;
            // The lookup list view returns before the items are built, so it gets no filter.
            if (this.View.Id == @"PurchaseOrderMaster_LookupListView")
            {
                return;
            }

            SectionStatus.Items.Clear();
            // These numeric data values are compared directly with ApprovalStatus, so they must
            // match the stored codes.
            SectionStatus.Items.Add(new DevExpress.ExpressApp.Actions.ChoiceActionItem("Pending", 0));
            SectionStatus.Items.Add(new DevExpress.ExpressApp.Actions.ChoiceActionItem("Approved", 1));
            SectionStatus.Items.Add(new DevExpress.ExpressApp.Actions.ChoiceActionItem("Reject", 2));
            SectionStatus.SelectedIndex = 0;
            if (SectionStatus.SelectedIndex == -1)
            {
                return;
            }

            SectionStatus.DoExecute(SectionStatus.SelectedItem);

        }
        private void SectionStatus_Execute(object sender, DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventArgs e)
        {
            DevExpress.ExpressApp.IObjectSpace os = this.View.ObjectSpace;
            CriteriaOperator criteria=null;

            if (e.SelectedChoiceActionItem != null && e.SelectedChoiceActionItem.Data != null)
            {
                // Pending is matched by the item's string form and uses a combined condition
                // instead of ApprovalStatus = 0, so an order with status 1 but no FinalApproval
                // still counts as pending.
                if (e.SelectedChoiceActionItem.ToString() == "Pending")
                {
                    // If the signed-in name has no UserAccess record, the handler returns and the
                    // previous filter stays in force.
                    UserAccess currentUser = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", SecuritySystem.CurrentUserName));

                    if (currentUser == null)
                        return;
                    criteria = CriteriaOperator.Parse("(ApprovalStatus <> 2 and FinalApproval Is null)");                    
                    
                }                
                else
                {
                    criteria = new BinaryOperator("ApprovalStatus", e.SelectedChoiceActionItem.Data);
                }
                if (string.Compare(View.GetType().Name, "DetailView") != 0)
                {
                    ((DevExpress.ExpressApp.ListView)View).CollectionSource.Criteria["FilterByStatus"] = criteria;                    
                }
            }
        }
    }
}
