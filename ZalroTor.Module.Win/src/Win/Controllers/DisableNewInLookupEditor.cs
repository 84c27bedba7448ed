/*
 * Adjusts which create and delete commands are available for particular views each time a view
 * controller activates. It first records in the shared Captions state whether the root view is a
 * detail or list view. It then turns off New and Delete for fixed view ids and sets New for
 * hostel, transport and membership views from Captions flags. Last, it hides the New action in a
 * listed set of lookup list views.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Win.SystemModule;
using System.ComponentModel;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Win.Controllers
{
    public class DisableNewInLookupEditor : ViewController
    {
        private IContainer components = null;
        public DisableNewInLookupEditor()
        {
            this.InitializeComponent();
            // Registers the actions held in the components container, which InitializeComponent
            // must create before this call.
            this.RegisterActions(this.components);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            var myObjectSpace = Captions.myObjectSpace;
            // Matches the exact runtime type name and root views only, so a list view nested
            // inside a detail view never changes the recorded view type.
            if (View.GetType().Name == "DetailView" && View.IsRoot) Captions.CurrentViewType = ViewType.DetailView;
            if (View.GetType().Name == "ListView" && View.IsRoot) Captions.CurrentViewType = ViewType.ListView;
            switch (View.Id)
            {
                case "IStockConsolidateValue_ListView":
                case "IStockConsolidateValue_DetailView":
                    // Each case uses its own key, and these false items combine with any other
                    // keys on AllowNew and AllowDelete; the command stays blocked while any item
                    // is false.
                    View.AllowNew.SetItemValue("DataNew1", false);
                    this.View.AllowDelete.SetItemValue("DataDelete1", false);
                    break;
                case "DataLocation_ListView":
                case "DataLocation_DetailView":
                    View.AllowNew.SetItemValue("DataNew", false);
                    this.View.AllowDelete.SetItemValue("DataDelete", false);
                    break;
                case "StudentSection_ListView":
                case "StudentSection_DetailView":
                case "StudentSection_StudentFeeConcessions_ListView":
                    View.AllowNew.SetItemValue("Section", false);
                    break;
                case "Hostel_ListView":
                case "Hostel_DetailView":
                case "Hostel_HostelFees_ListView":
                    // When Captions.NewHostel is true, New is blocked; otherwise the "Hos" item is
                    // true and does not block it, though other keys still can.
                    if (Captions.NewHostel) View.AllowNew.SetItemValue("Hos", false);
                    else View.AllowNew.SetItemValue("Hos", true);
                    break;
                case "TransportEntryMaster_ListView":
                case "TransportEntryMaster_DetailView":
                case "TransportEntryMaster_TransportEntryDetail_ListView":
                    if (Captions.NewTransport) View.AllowNew.SetItemValue("Trans", false);
                    else View.AllowNew.SetItemValue("Trans", true);
                    break;
                case "Membership_ListView":
                case "Membership_DetailView":
                case "Membership_StudentMembershipDetails_ListView":
                    if (Captions.NewMember) View.AllowNew.SetItemValue("Mem", false);
                    else View.AllowNew.SetItemValue("Mem", true);
                    break;
            }
            // Lookup list views in this list lose the New action of the current frame's
            // WinNewObjectViewController, so users can only pick existing records there.
            switch (View.Id)
            {
                case "StaffMaster_LookupListView":
                case "PurchaseOrderDetail_LookupListView":
                case "LibraryItems_LookupListView":
                case "ConstantInfo_LookupListView":
                case "SectionMaster_LookupListView":
                case "School_LookupListView":
                case "UserAccess_LookupListView":
                case "ItemSupplier_LookupListView":
                case "StudentSection_LookupListView":
                case "ItemIssueMaster_LookupListView":
                case "FeeReceiptDetail_LookupListView":
                case "PurchaseInWardDetails_LookupListView":
                    ((DevExpress.ExpressApp.Win.SystemModule.WinNewObjectViewController)(Frame.GetController<DevExpress.ExpressApp.Win.SystemModule.WinNewObjectViewController>())).NewObjectAction.Active.SetItemValue("LookupListView", false);
                    break;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
