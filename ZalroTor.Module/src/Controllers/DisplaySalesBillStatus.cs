/*
 * View controller that adds a BillStatus filter drop-down to SalesBill list views. On activation
 * it refills the drop-down with five eSalesBillStatus values and executes the first, so a matching
 * list opens showing NotPaid bills. Each later choice replaces the FilterByStatus criterion with
 * Status equal to the chosen value. The drop-down has no entry that removes the filter.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Editors;
using ZalroTor.Module.BusinessObjects.Stock;
using ZalroTor.Module.BusinessObjects;

namespace ZalroTor.Module.Controllers
{
    public class DisplaySalesBillStatus : ViewController
    {
        private SingleChoiceAction SalesBillStatus;
        private System.ComponentModel.IContainer components = null;
        public DisplaySalesBillStatus()
        {
            InitializeComponent();
            RegisterActions(components);
            // Id FilterSalesBill with caption BillStatus; the target properties below keep it to
            // SalesBill list views.
            this.SalesBillStatus = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this, "FilterSalesBill", DevExpress.Persistent.Base.PredefinedCategory.Filters);
            this.SalesBillStatus.Caption = "BillStatus";
            this.SalesBillStatus.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.Stock.SalesBill);
            this.SalesBillStatus.TargetViewType = ViewType.ListView;
            this.SalesBillStatus.Execute += new SingleChoiceActionExecuteEventHandler(SalesBillStatus_Execute);
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            // Population runs before the action is switched on; the guards inside decide whether
            // any items or filter are set.
            PopulateItemsCollection();
            // Sets only the FilterSalesBill key of the Active list to true, which does not
            // override other keys that may hide the action.
            this.SalesBillStatus.Active.SetItemValue("FilterSalesBill", true);
        }
        private void PopulateItemsCollection()
        {
            // Detail views, other types and the SalesBill lookup list view return here before any
            // items or filter are set.
            if (this.View.GetType().Name != "ListView") return;
            if (this.View.ObjectTypeInfo.Type != typeof(ZalroTor.Module.BusinessObjects.Stock.SalesBill))
                return;
            if (this.View.Id == "SalesBill_LookupListView")
                return;
            // The items list is cleared first, so each activation holds the same five entries;
            // Data holds the enum value that is compared with Status.
            SalesBillStatus.Items.Clear();
            SalesBillStatus.Items.Add(new ChoiceActionItem("NotPaid", eSalesBillStatus.NotPaid));
            SalesBillStatus.Items.Add(new ChoiceActionItem("Cancel", eSalesBillStatus.Cancel));
            SalesBillStatus.Items.Add(new ChoiceActionItem("Paid", eSalesBillStatus.Paid));
            SalesBillStatus.Items.Add(new ChoiceActionItem("Balance", eSalesBillStatus.Balance));
            SalesBillStatus.Items.Add(new ChoiceActionItem("Issued", eSalesBillStatus.Issued));
           
            // Index 0 is NotPaid, so executing it sets Status = NotPaid on the list.
            SalesBillStatus.SelectedIndex = 0;
            if (SalesBillStatus.SelectedIndex == -1) return;
            //Next execute the filter action for the first item so that all the related grids are loaded
            SalesBillStatus.DoExecute(SalesBillStatus.SelectedItem);
        }
        /// <summary>
        /// A choice without Data gives a null criterion, which clears the status filter under the
        /// same key.
        /// </summary>
        private void SalesBillStatus_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            CriteriaOperator searchCriteria = null;
            if (e.SelectedChoiceActionItem != null && e.SelectedChoiceActionItem.Data != null)
                searchCriteria = new BinaryOperator("Status", e.SelectedChoiceActionItem.Data);
            else
                searchCriteria = null;
            // The base ViewController types View loosely, so the cast to ListView happens only
            // after detail views are ruled out.
            if (String.Compare(View.GetType().Name, "DetailView", false) != 0)
            {
                ((ListView)View).CollectionSource.Criteria["FilterByStatus"] = searchCriteria;
            }

        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            components = new System.ComponentModel.Container();
		}
        #endregion
    }
}
