/*
 * Offers a month filter on list views of the stock and purchase master types checked in
 * OnActivated. The choices are an All entry followed by the ConstantInfo records with constantName
 * 69, sorted by IndexValue. The entry whose description matches the current month name is
 * preselected and executed as soon as the view activates. Executing a month sets
 * FilterByIssueMonth to CMonth equal to that record's IndexValue, and executing All removes the
 * key. Other list views, and lookup list views of these types, get the action deactivated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Globalization;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects.Stock;

namespace ZalroTor.Module.Controllers
{
    public partial class DisplayIssueMonth : DevExpress.ExpressApp.ViewController<ListView>
    {
        /// <summary>
        /// Items carry the month constant's IndexValue as data; All carries the string ALL.
        /// </summary>
        private DevExpress.ExpressApp.Actions.SingleChoiceAction IssueMonth;

        public DisplayIssueMonth()
        {
            InitializeComponent();
            RegisterActions(components);
            IssueMonth = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this, "IssueMonth", PredefinedCategory.Filters);
            IssueMonth.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(IssueMonth_Execute);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // Lookup list views are excluded by id even for the listed types, so pickers show
            // every record.
            if (!this.View.Id.Contains("LookupListView") && 
                (this.View.ObjectTypeInfo.Type == typeof(ItemRequisitionMaster) || 
                this.View.ObjectTypeInfo.Type == typeof(ItemGeneralMaster) || this.View.ObjectTypeInfo.Type == typeof(ItemIssueReturnMaster) || 
                this.View.ObjectTypeInfo.Type == typeof(ItemConsumption) || this.View.ObjectTypeInfo.Type == typeof(SalesBill) ||
                this.View.ObjectTypeInfo.Type == typeof(ItemFineReceipt) || this.View.ObjectTypeInfo.Type == typeof(VenderPriceListMaster) || 
                this.View.ObjectTypeInfo.Type == typeof(PurchaseOrderMaster) || this.View.ObjectTypeInfo.Type == typeof(PurchaseInWardMaster) || 
                this.View.ObjectTypeInfo.Type == typeof(PurchaseReturnMaster)))
            {
                // The EditMode key is set true or false on every activation, so the action's
                // visibility follows the view this controller was last activated for.
                IssueMonth.Active.SetItemValue("EditMode", true);
                PopulateItemsCollection();
                

            }
            else IssueMonth.Active.SetItemValue("EditMode", false);
        }
        private void PopulateItemsCollection()
        {
            DevExpress.ExpressApp.IObjectSpace os = this.View.ObjectSpace;
            // Sorting by IndexValue fixes the item order, and the positional index below depends
            // on that order.
            SortingCollection sorting = new SortingCollection();
            sorting.Add(new SortProperty("IndexValue", DevExpress.Xpo.DB.SortingDirection.Ascending));            
            Session session = ((DevExpress.ExpressApp.Xpo.XPObjectSpace)os).Session;
            // Loads through the XPO session directly; 0 returns all matching rows and deleted
            // objects are left out.
            var months = session.GetObjects(session.GetClassInfo(typeof(ConstantInfo)), CriteriaOperator.Parse("constantName = 69"), sorting, 0, false, true);
            if (months.Count == 0)
            {
                return;
            }
            // The default is the All item at 0, and itemIndex starts at 1 because All occupies
            // position 0. Example: with sorted constants January, February, March and today in
            // March, March gets itemIndex 3 and is preselected.
            int selectedItemIndex = 0;
            int itemIndex = 1;
            string stdStatus = "";
            IssueMonth.Items.Clear();
            IssueMonth.Items.Add(new DevExpress.ExpressApp.Actions.ChoiceActionItem("-----All-----", "ALL"));
            DateTime today = DateTime.Today;
            // The month name comes from the current culture, so a match needs Description in the
            // same language and spelling; with no match All stays selected.
            string month = DateTimeFormatInfo.CurrentInfo.GetMonthName(today.Month);
            
            foreach (ConstantInfo ci in months)
            {               
                
                if (ci.Description == month)
                {
                    selectedItemIndex = itemIndex;
                    stdStatus = ci.Description;
                }
                IssueMonth.Items.Add(new DevExpress.ExpressApp.Actions.ChoiceActionItem(ci.Description, ci.IndexValue));
                itemIndex++;
            }
            IssueMonth.SelectedIndex = selectedItemIndex;
            if (IssueMonth.SelectedIndex == -1)
            {
                return;
            }

            // Executes the preselected item so the list opens already filtered.
            IssueMonth.DoExecute(IssueMonth.SelectedItem);

        }
        private void IssueMonth_Execute(object sender, DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventArgs e)
        {
            DevExpress.ExpressApp.IObjectSpace os = this.View.ObjectSpace;
            // All is recognised by comparing the item's string form with its caption, not by its
            // data.
            if (e.SelectedChoiceActionItem.ToString() == "-----All-----")
            {
                // Removing the key drops only the month condition and leaves other named criteria
                // in place.
                View.CollectionSource.Criteria.Remove("FilterByIssueMonth");
                
            }
            else
            {
                CriteriaOperator criteria;

                // BinaryOperator defaults to equality, giving CMonth = IndexValue of the chosen
                // month.
                if (e.SelectedChoiceActionItem != null && e.SelectedChoiceActionItem.Data != null)
                    criteria = new BinaryOperator("CMonth", e.SelectedChoiceActionItem.Data);
                else
                    criteria = null;

                // Skipped only when the runtime view class is exactly DetailView.
                if (string.Compare(View.GetType().Name, "DetailView") != 0)
                {
                    View.CollectionSource.Criteria["FilterByIssueMonth"] = criteria;
                }
            }
        }
    }
}
