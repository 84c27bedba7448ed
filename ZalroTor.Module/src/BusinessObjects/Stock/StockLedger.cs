/*
 * Persists one stock movement as an XPO object. Each record holds an item, the issuing and
 * receiving departments, in and out quantities, the running stock figure, and links to a
 * ClosingStock, a School, a financial year and the source row that produced it. Most fields are
 * read-only on screen, so the values come from code. After a deletion is saved, OnSaved hands
 * "Issue" and "Consumed" entries to DeleteRef, which sends raw SQL updates through
 * Func.ExecuteQuery to flag the linked source detail row and its FIFO rows.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using System;
using System.ComponentModel;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.StudentInfo;
namespace ZalroTor.Module.BusinessObjects.Stock
{
    [DefaultClassOptions]
    [NavigationItem("Inventory")]
    [System.ComponentModel.DisplayName("Stock Ledger")]
    public class StockLedger : BaseObject
    {
        private ERPMaster objDepartment;
        private ERPMaster objReceivedDept;
        private ItemMaster objItem;
        protected IObjectSpace ObjectSpace { get; set; }
        private ClosingStock objClosingID;
        public StockLedger(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        protected override void OnDeleting()
        {
            base.OnDeleting();
        }

        protected override void OnSaved()
        {
            base.OnSaved();

            // OnSaved runs after the session has committed, so IsDeleted is true here only when
            // this save was a delete. The string match is exact and case-sensitive. Any other
            // Source value, including null, leaves the source rows untouched.
            if (this.IsDeleted && (this.Source == "Issue" || this.Source == "Consumed"))
                DeleteRef();
        }

        /// <summary>
        /// Saving fails validation unless a ClosingStock is set. The association places this entry
        /// in that ClosingStock's collection. ImmediatePostData sends a change to the UI as soon as
        /// it is picked.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StockLedger.ClosingID", DefaultContexts.Save)]
        [Association(@"ClosingStock_StockLedgerReference")]
        [ImmediatePostData()]
        public ClosingStock ClosingID
        {
            get { return objClosingID; }
            set { SetPropertyValue<ClosingStock>("ClosingID", ref objClosingID, value); }
        }

        /// <summary>
        /// An Appearance rule with Enabled = false and no criteria disables the editor in every
        /// state, so users cannot change SNo and it must be filled in by code.
        /// </summary>
        [Appearance("Appearance Disable Edit StockLedger.SNo", Enabled = false)]
        public int SNo { get; set; }

        /// <summary>
        /// This and the other plain auto-properties bypass SetPropertyValue, so changing them
        /// raises no property-changed notification.
        /// </summary>
        [Appearance("Appearance Disable Edit StockLedger.TransDate", Enabled = false)]
        public DateTime TransDate { get; set; }

        [VisibleInDetailView(false), VisibleInListView(false)]
        [Appearance("Appearance Disable Edit StockLedger.TransNo", Enabled = false)]
        public int TransNo { get; set; }

        [Appearance("Appearance Disable Edit StockLedger.Department", Enabled = false)]
        public ERPMaster Department
        {
            get
            {
                return objDepartment;
            }
            set
            {
                SetPropertyValue<ERPMaster>("Department", ref objDepartment, value);
            }
        }
        [Appearance("Appearance Disable Edit StockLedger.ReceivedDept", Enabled = false)]
        public ERPMaster ReceivedDept
        {
            get
            {
                return objReceivedDept;
            }
            set
            {
                SetPropertyValue<ERPMaster>("ReceivedDept", ref objReceivedDept, value);
            }
        }
        [Appearance("Appearance Disable Edit StockLedger.ItemName", Enabled = false)]
        public ItemMaster ItemName
        {
            get
            {
                return objItem;
            }
            set
            {
                SetPropertyValue<ItemMaster>("ItemName", ref objItem, value);
            }
        }

        [Appearance("Appearance Disable Edit StockLedger.Source", Enabled = false)]
        public string Source { get; set; }

        [Appearance("Appearance Disable Edit StockLedger.InQty", Enabled = false)]
        public double InQty { get; set; }

        [Appearance("Appearance Disable Edit StockLedger.OutQty", Enabled = false)]
        public double OutQty { get; set; }

        [Appearance("Appearance Disable Edit StockLedger.StockQty", Enabled = false)]
        public double StockQty { get; set; }

        [VisibleInDetailView(false), VisibleInListView(false)]
        [Appearance("Appearance Disable Edit StockLedger.TransQty", Enabled = false)]
        public double TransQty { get; set; }

        /// <summary>
        /// These three hidden links point back to the row that created the entry. DeleteRef reads
        /// only IssueID and ConsID, choosing between them by Source.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false)]
        public PurchaseInWardDetails InwardID { get; set; }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public ItemGeneralDetail IssueID { get; set; }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public ItemConsumptionDetail ConsID { get; set; }

        /// <summary>
        /// The value is kept in XPO's internal property store rather than in a field. Because the
        /// property is hidden in both views, code must set it, or the required-field rule blocks
        /// the save.
        /// </summary>
        [Appearance("Appearance Disable Edit StockLedger.IssueType", Enabled = false)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        [RuleRequiredField("RuleRequiredField for StockLedger.SchoolId",DefaultContexts.Save)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public FinanceYearMaster FinanceYearId
        {
            get { return GetPropertyValue<FinanceYearMaster>("FinanceYearId"); }
            set { SetPropertyValue<FinanceYearMaster>("FinanceYearId", value); }
        }


        /// <summary>
        /// Marks the source rows of this entry as deleted by writing a GCRecord value directly in
        /// the database, outside the session. It is called once the deletion of this entry has
        /// been saved.
        /// </summary>
        public void DeleteRef()
        {
            // For "Issue", the detail row is matched by its Oid, and the FIFO rows are matched
            // through an IGD column that holds the same Oid as text.
            if (this.Source == "Issue")
            {

                Func.ExecuteQuery("Update ItemGeneralDetail set gcrecord ='90000' where oid = '" + this.IssueID.Oid.ToString() + "'");
                Func.ExecuteQuery("Update ItemGeneralFIFO set GCRecord ='90000' where IGD = '" + this.IssueID.Oid.ToString() + "'");
            }
            else if (this.Source == "Consumed")
            {
                // For "Consumed", the FIFO rows are found through the IssueItemName column, which
                // is compared with the ConsID Oid.
                Func.ExecuteQuery("Update ItemConsumptionDetail set GCRecord = '90000' where Oid = '" + this.ConsID.Oid.ToString() + "'");
                Func.ExecuteQuery("Update ItemConsumptionFIFO set GCRecord = '90000' where IssueItemName = '" + this.ConsID.Oid.ToString() + "'");
            }
        }
    }
}
