/*
 * Stores one purchase inward receipt from a supplier, totals it from its detail lines, and keeps
 * matching tax register and ledger book rows in step with it. Totals such as GrossTotal,
 * ItemDiscTotal, TaxAmount and NetAmount come from persistent-alias sums over InWardDetails.
 * CashDiscountAmount, RoundOffAmount and NetAmount also cache their last result in fields.
 * OnSaving calls fnPostingToVatRegister before fnPostingToLedgerBook, and the order matters: the
 * VAT step fills myAddDataList, and the ledger step posts one tax debit per row in that list.
 * Choosing a purchase order rebuilds the detail lines from its outstanding lines, and toggling
 * Cancel spreads the flag to the lines and removes library copies.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Collections;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.Utils;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Demos;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.RupeesInWords;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Accounts;
using System.Data;
using DevExpress.ExpressApp.Model;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Library;
using ZalroTor.Module.BusinessObjects.Stock.Payment;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    // Row colours depend on Cancel and on InwardType, whose criteria values 0 and 1 are the
    // ordinal positions of PO and General in the enum below. The save rules require at least one
    // detail line and a non-negative advance and less amount. They also require invoice number,
    // invoice date, school, finance year and supplier to be unique together, with empty values
    // taking part in that comparison.
    [DefaultClassOptions]
    [NavigationItem("Inventory")]
    [System.ComponentModel.DisplayName("Purchase Inward (Supplier)")]
    [Appearance("PurchaseInWardMaster Cancel PO No ", AppearanceItemType = "ViewItem", TargetItems = "*",
      Context = "Any", Criteria = "Cancel = true", FontColor = "Red", FontStyle = FontStyle.Strikeout)]
    [Appearance("PurchaseInWardMaster InwardType PO ", AppearanceItemType = "ViewItem", TargetItems = "*",
      Context = "Any", Criteria = "InwardType = 0", FontColor = "Blue", FontStyle = FontStyle.Regular)]
    [Appearance("PurchaseInWardMaster InwardType General ", AppearanceItemType = "ViewItem", TargetItems = "*",
      Context = "Any", Criteria = "InwardType = 1", FontColor = "Green", FontStyle = FontStyle.Regular)]
    [RuleCriteria("RuleCriteria for PurchaseDetailEntry", DefaultContexts.Save, "InWardDetails.Count > 0", CustomMessageTemplate = "InWardDetails '{TargetObject}'")]
    [RuleCriteria("RuleCriteria for Advanced Paid Amount", DefaultContexts.Save, "AdvancedPaid >= 0", CustomMessageTemplate = "Nagative Advance Paid Amount Not Allowed")]
    [RuleCriteria("RuleCriteria for Less  Amount", DefaultContexts.Save, "LessAddAmount >= 0", CustomMessageTemplate = "Nagative Less Ammount Not Allowed")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For PurchaseInWardMaster.InvoiceNo", DefaultContexts.Save, "InvoiceNo, InvoiceDate,SchoolId,FinanceYearId,SupplierName", SkipNullOrEmptyValues = false)]
    [DefaultProperty("InwardCode")]
    [Hint("Cancel Receipt Red Colour & Strikeout /  Purchase Order Inward Blue Colour/ General Purchase Inward Green Colour")]
    public class PurchaseInWardMaster : BasePersistentObject, ISchoolDependent, IFinanceYearDependent, IDataInputDependent
    {
       #region Declaration Variable
        // Each method that uses this first reassigns it from XPObjectSpace.FindObjectSpaceByObject
        // and returns early when the object is not held by an object space.
        protected IObjectSpace ObjectSpace { get; set; }
        // Set by OnDeleting. Both posting methods then remove their existing rows and return
        // before writing new ones.
        private bool IsDelete;
        // Backing field of TaxName, the tax clause applied at header level on top of the per-line
        // taxes.
        private VATClause refVATName;
        // Invoice number captured in OnLoaded, or in OnSaving when still null. Register and ledger
        // rows are looked up and written with this value, so it keeps the number seen at load even
        // if InvoiceNo is edited afterwards.
        private string strInvoiceNo;
        // Backs InwardDate, not InvoiceDate. The per-line tax rows and every ledger row take their
        // date from this field.
        private DateTime dtpInvoiceDate;
        // Backs SupplierName. fnPostingToLedgerBook reads the field directly for the supplier
        // legs.
        private AccountLedger refAccountLedger;
        private string strReference;
        private eTransactionType refTransType;
        private PurchaseOrderMaster objPONo;
        private double dblCashDiscountPer;
        private double dblAdvancedPaid;
        private double dblLessAddAmount;
        private InwardTypes ObjInwardType;
        private Boolean boolCancel;
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool AuditChangeHistory { get; } = Captions.IsAdministrator;
        private XPCollection<AuditDataItemPersistent> changeHistory;
        // Header tax name as it was at load. It locates the existing MasterTax register row even
        // after TaxName is changed.
        private string strMastVatName = "";
        // Used both as the tax register TaxType and as the ledger VoucherName. Ledger rows are
        // also found for deletion by this name.
        private const string strTempTaxType = "Purchase";
        private AccountLedger refunitLedger;
        // Tax register rows written during the current save. The list is rebuilt by
        // fnPostingToVatRegister only when Captions.ShowAccounts is set, and fnPostingToLedgerBook
        // then turns each row into an input tax debit.
        private List<VATRegister> myAddDataList = new List<VATRegister>();
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool DateVisible { get; private set; } = false;
        // Backing fields for the supplier credit figures, whose getters hide the stored value
        // behind the flags checked there.
        private double objInvoiceAmount;
        private double objInvoiceBalance;
        private double objPaymentApproval;
        private double objInvoicePaid;
        // Caches written by the RoundOffAmount, NetAmount and CashDiscountAmount getters. The
        // ledger posting reads these fields rather than recomputing them.
        private double dblRoundOff = 0;
        private double dblNetAmount = 0;
        private double dblCashDiscountAmount = 0;
        // Cleared back to null by Reset every time the object is loaded.
        private double? dblTotalQuantity = null;
        private double? dblGrossTotal = null;
        private double? dblItemDiscTotal = null;
        private double? dblTaxAmount = null;
        // Value of Cancel at load. OnSaving compares it with the current Cancel to detect that the
        // receipt was cancelled in this edit.
        protected bool CancelEdit = false;
        private bool FromInward = Captions.VerifyQuantity;
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public bool edit = Captions.EditReceiptPayable;
        // Accumulators that fnPostingToVatRegister uses to merge consecutive lines sharing a tax
        // name into one register row. They are reset at the start of each run.
        private string strTempVatName = "";
        private double dblTempTaxRate = 0;
        private double dblTempTaxValue = 0;
        private double dblTempTaxAmount = 0;
        private double dblTempNetAmount = 0;
        #endregion

        #region Constructor
        public PurchaseInWardMaster(Session session)
            : base(session)
        {
        }
        // Fills defaults for a new receipt. IssuePerson and UserInput stay unset when the object
        // is not in an object space.
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Evaluates the Now function through the session, so the dates come from the database
            // server's clock rather than the client's. Only the date part is kept.
            DateTime serverDate = (DateTime)Session.Evaluate(typeof(XPObjectType), new FunctionOperator(FunctionOperatorType.Now), null);
            InvoiceDate = serverDate.Date;
            InwardDate = serverDate.Date;
            FuelEntry = false;
            edit = true;
            DateVisible = true;
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            // Looks up the staff member by the global user name; if no access record matches,
            // IssuePerson stays null.
            UserAccess objUserAccess = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
            if (objUserAccess != null)
                IssuePerson = objUserAccess.StaffName;
            // CurrentUserId() is resolved by the framework to the logged-on user, which is
            // recorded as the creator.
            UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
        }
        #endregion

        #region FnLoaded & Save & Validate
        // Takes snapshots that OnSaving later compares against the current values: the cancel
        // flag, the invoice number and the header tax name.
        protected override void OnLoaded()
        {
            // Runs before base.OnLoaded so the cached totals start from null for every load.
            Reset();
            base.OnLoaded();
            CancelEdit = Cancel;
            strInvoiceNo = InvoiceNo;
            if (TaxName != null)
                strMastVatName = TaxName.TaxName;
            // A loaded receipt's date stays editable only when the global sequence-date setting
            // allows it. New receipts are always editable.
            DateVisible = Captions.GlobalSeqDateChange;
        }

        private void Reset()
        {
            dblTotalQuantity = null;
            dblGrossTotal = null;
            dblItemDiscTotal = null;
            dblTaxAmount = null;
        }
        // While saving a receipt that is not cancelled, this rewrites the tax register and then,
        // when accounts are shown, the ledger book. When Cancel differs from its value at load,
        // the lines get the new flag and UpdatetBookEntryDetails(true) runs the library-copy
        // removal branch, whichever way the flag moved.
        protected override void OnSaving()
        {
            base.OnSaving();
            // Stored before the loading check, so CMonth (1 to 12) follows InwardDate on every
            // save.
            CMonth = InwardDate.Month;
            if (IsLoading || !IsSaving) return;
            if (Cancel == false)
            {
                // Only fills the snapshot when OnLoaded never set it, as for a new receipt. A
                // value captured at load is kept.
                if (strInvoiceNo == null)
                    strInvoiceNo = InvoiceNo;
                if (strMastVatName == "" && TaxName != null)
                    strMastVatName = TaxName.TaxName;
                fnPostingToVatRegister();
                if (Captions.ShowAccounts)
                {
                    fnPostingToLedgerBook();
                }
            }
            if (CancelEdit != Cancel)
            {
                UpdateDetailCancel();
                UpdatetBookEntryDetails(true);
            }
        }
        // The flag only affects posting code that runs after this point in the same object's
        // lifetime.
        protected override void OnDeleting()
        {
            base.OnDeleting();
            IsDelete = true;
        }
        #endregion

        #region Property & Aliases Field
        // Reads the SequentialNumber alias and converts it to an int through its string form.
        [RuleRequiredField("RuleRequiredField for PurchaseInWardMaster.InvoiceNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public int InwardNo
        {
            get
            {
                string item = Convert.ToString(EvaluateAlias("InwardNo"));
                return item != null ? Convert.ToInt32(item) : 0;
            }
        }
        // Left-pads the sequence number with zeros to five characters, so 42 becomes "00042".
        // Longer numbers are not cut. Being Persistent, the padded text is also stored as a
        // column.
        [Persistent]
        public string InwardCode
        {
            get
            {
                String strTemp = "";
                String strSeq = Convert.ToString(EvaluateAlias("InwardNo"));
                strSeq = strTemp + strSeq.PadLeft(5, '0');
                return strSeq;
            }
        }
        // Locked when sequence-date editing is off, or once the receipt is cancelled or posted.
        [Appearance("Appearance Disable Edit PurchaseInWardMaster.InwardDate",
         AppearanceItemType = "ViewItem", TargetItems = "InwardDate", Enabled = false, Criteria = "DateVisible= 'False'")]
        [Appearance("Appearance Disable PurchaseInWardMaster.InwardDate",
         AppearanceItemType = "ViewItem", TargetItems = "InwardDate", Enabled = false, Criteria = "Cancel = 'True' or Posted= 'True'")]
        [RuleRequiredField("RuleRequiredField for PurchaseInWardMaster.InwardDate", DefaultContexts.Save)]
        public DateTime InwardDate
        {
            get { return dtpInvoiceDate; }
            set { SetPropertyValue("InvoiceDate", ref dtpInvoiceDate, value); }
        }
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public int CMonth { get; set; }
        [Appearance("Appearance Disable PurchaseInWardMaster.InvoiceNo",
              AppearanceItemType = "ViewItem", TargetItems = "InvoiceNo", Enabled = false, Criteria = "Cancel = 'True' or Posted= 'True'")]
        public string InvoiceNo { get; set; }
        [Appearance("Appearance Disable PurchaseInWardMaster.InvoiceDate",
          AppearanceItemType = "ViewItem", TargetItems = "InvoiceDate", Enabled = false, Criteria = "Cancel = 'True' or Posted= 'True'")]
        public DateTime InvoiceDate { get; set; }
        [Appearance("Appearance Disable PurchaseInWardMaster.Reference",
        AppearanceItemType = "ViewItem", TargetItems = "Reference", Enabled = false, Criteria = "Cancel = 'True' or Posted= 'True'")]
        public string Reference
        {
            get { return strReference; }
            set { SetPropertyValue("Reference", ref strReference, value); }
        }
        // Offers only ledgers in the Sundry Creditors group of the user's school. It is locked
        // once detail lines exist, because the PONo list is filtered by supplier.
        [Appearance("Appearance Disable PurchaseInWardMaster.SupplierName",
        AppearanceItemType = "ViewItem", TargetItems = "SupplierName", Enabled = false, Criteria = "InWardDetails.Count > 0 or Cancel = 'True' or Posted= 'True'")]
        [RuleRequiredField("RuleRequiredField for PurchaseInWardMaster.SupplierName", DefaultContexts.Save)]
        [DataSourceCriteria("GroupName.GroupName In('Sundry Creditors') And SchoolId = CurrentUserSchoolId()")]
        [ImmediatePostData]
        public AccountLedger SupplierName
        {
            get { return refAccountLedger; }
            set
            {
                SetPropertyValue("SupplierName", ref refAccountLedger, value);
            }
        }
        // Choosing General looks up the ledger named "General Purchase A/c" for this receipt's
        // school and makes it the supplier. Any exception from that lookup, including one when
        // ObjectSpace has not been assigned, is swallowed and the supplier is left as it was.
        // Outside loading and saving, the detail list is then rebuilt.
        [Appearance("Appearance Disable PurchaseInWardMaster.InwardType",
        AppearanceItemType = "ViewItem", TargetItems = "InwardType", Enabled = false, Criteria = "InWardDetails.Count > 0 or Cancel = 'True' or Posted= 'True'")]
        [ImmediatePostData]
        public InwardTypes InwardType
        {
            get { return ObjInwardType; }
            set
            {
                SetPropertyValue("InwardType", ref ObjInwardType, value);
                if (ObjInwardType == InwardTypes.General && !IsLoading && !IsSaving)
                {
                    try
                    {
                        AccountLedger consultationLedger = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse("LedgerName = ? and SchoolId = ?", "General Purchase A/c", SchoolId));
                        if (consultationLedger != null)
                            SupplierName = consultationLedger;
                    }
                    catch
                    {
                    }
                }
                if (!IsLoading && !IsSaving)
                    FnGetItemList();
            }
        }

        // Offers only the supplier's orders that are open and approved, and hides the field for
        // General inwards. Picking an order copies its Department and PurchaseUnit and reloads the
        // lines from it.
        [Appearance("Appearance Disable PurchaseInWardMaster.PONo", AppearanceItemType = "ViewItem", TargetItems = "PONo", Enabled = false, Criteria = "InWardDetails.Count > 0 or Cancel = 'True' or Posted= 'True'")]
        [DataSourceCriteria("SupplierName='@This.SupplierName' and (Status= 'False' or Status Is Null) and ApprovalStatus=1")]
        [Appearance("Appearance Disable PONo", AppearanceItemType = "ViewItem", TargetItems = "PONo", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "InwardType = 1")]
        [ImmediatePostData]
        public PurchaseOrderMaster PONo
        {
            get { return objPONo; }
            set
            {
                SetPropertyValue("PONO", ref objPONo, value);
                if (!IsLoading && !IsSaving && objPONo != null)
                {
                    Department = PONo.Department;
                    PurchaseUnit = PONo.PurchaseUnit;
                    FnGetItemList();
                }
            }
        }

        // Disabled for PO inwards because the value is copied from the chosen purchase order.
        [Appearance("Appearance Disable Department", AppearanceItemType = "ViewItem", TargetItems = "Department", Enabled = false, Criteria = "InwardType = 0 or Posted= 'True'")]
        [RuleRequiredField("RuleRequiredField for PurchaseInWardMaster.Department", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName = 14 and DepartmentType >0")]
        public ERPMaster Department { get; set; }

        [Appearance("Appearance Disable PurchaseInWardMaster.TransType",
        AppearanceItemType = "ViewItem", TargetItems = "TransType", Enabled = false, Criteria = "InWardDetails.Count > 0 or Cancel = 'True' or Posted= 'True'")]
        [RuleRequiredField("RuleRequiredField for PurchaseInWardMaster.TransType", DefaultContexts.Save)]
        public eTransactionType TransType
        {
            get { return refTransType; }
            set { SetPropertyValue("TransType", ref refTransType, value); }
        }
        // Save rule keeps the percentage between 0 and 100. It is locked when the receipt is
        // cancelled, posted or the edit flag is off.
        [Appearance("Disable PurchaseInWardMaster.CashDiscountPer",
        AppearanceItemType = "ViewItem", TargetItems = "CashDiscountPer", Enabled = false, Criteria = "Cancel = 'True' or edit= 'False' or Posted ='True'")]
        [RuleRange("RuleRange for Purchase Invoice DiscountPer 0 - 100", DefaultContexts.Save, 0, 100, CustomMessageTemplate = "Enter The Value 0 To 100")]
        [ImmediatePostData(true), VisibleInListView(false)]
        public double CashDiscountPer
        {
            get { return dblCashDiscountPer; }
            set { SetPropertyValue("CashDiscountPer", ref dblCashDiscountPer, value); }
        }
        // Applies the percentage to gross minus item discount plus tax minus LessAddAmount, then
        // rounds to 2 places. Example: gross 1000, item discount 50, tax 95 and less 45 give a
        // base of 1000, and 2% of that is 20.00. Any exception yields 0. The result is cached for
        // fnPostingToLedgerBook.
        [ImmediatePostData(true), VisibleInListView(false)]
        public double CashDiscountAmount
        {
            get
            {
                object item = null;
                try
                {
                    item = (double?)(((GrossTotal - ItemDiscTotal) + TaxAmount) - LessAddAmount);
                    item = item != null ? (double?)item * (Convert.ToDouble(CashDiscountPer) / 100) : 0;
                    item = item != null ? (double?)Math.Round(Convert.ToDouble(item), 2) : 0;
                }
                catch { }
                dblCashDiscountAmount = item != null ? Convert.ToDouble(item) : 0;
                return dblCashDiscountAmount;

            }
        }
        [Appearance("Appearance Disable PurchaseInWardMaster.AdvancedPaid",
        AppearanceItemType = "ViewItem", TargetItems = "AdvancedPaid", Enabled = false, Criteria = "Cancel = 'True' or edit= 'False' or Posted = 'True'")]
        [ImmediatePostData(true), VisibleInListView(false), VisibleInDetailView(false)]
        public double AdvancedPaid
        {
            get { return dblAdvancedPaid; }
            set { SetPropertyValue("AdvancedPaid", ref dblAdvancedPaid, value); }
        }
        // This alias and the ones that follow sum a detail-line expression over InWardDetails. A
        // null sum, as with no lines, counts as 0, and every result is rounded to 2 places.
        [PersistentAlias("InWardDetails.Sum(GiftedQuantity)")]
        public double? TotalGiftQty
        {
            get
            {
                object item = EvaluateAlias("TotalGiftQty");
                return Math.Round(item != null ? Convert.ToDouble(item) : 0, 2);
            }
        }
        [PersistentAlias("InWardDetails.Sum(BilledQuantity)")]
        public double? TotalQuantity
        {
            get
            {
                object item = EvaluateAlias("TotalQuantity");
                return Math.Round(item != null ? Convert.ToDouble(item) : 0, 2);
            }
        }
        [PersistentAlias("InWardDetails.Sum(MissingQuantity)")]
        public double? TotalNotReceivedQty
        {
            get
            {
                object item = EvaluateAlias("TotalNotReceivedQty");
                return Math.Round(item != null ? Convert.ToDouble(item) : 0, 2);
            }
        }
        // Missing quantity valued at the line rate. Example: 2 missing at rate 50 gives 100.
        [ImmediatePostData(true), PersistentAlias("InWardDetails.Sum(MissingQuantity*Rate)")]
        public double? CreditNoteAmount
        {
            get
            {
                object item = EvaluateAlias("CreditNoteAmount");
                return Math.Round(item != null ? Convert.ToDouble(item) : 0, 2);
            }
        }
        [ImmediatePostData(true), PersistentAlias("InWardDetails.Sum(BilledQuantity*Rate)")]
        public double? TotalBilledAmount
        {
            get
            {
                object item = EvaluateAlias("TotalBilledAmount");
                return Math.Round(item != null ? Convert.ToDouble(item) : 0, 2);
            }
        }
        [ImmediatePostData(true), PersistentAlias("InWardDetails.Sum(ReturnAmount)")]
        public double? ReturnAmount
        {
            get
            {
                object item = EvaluateAlias("ReturnAmount");
                return Math.Round(item != null ? Convert.ToDouble(item) : 0, 2);
            }
        }
        // Gross includes the missing quantity, while ItemDiscTotal discounts only the billed
        // quantity. Example: billed 8, missing 2, rate 50 and 10% discount give a gross of 500 and
        // an item discount of 40.
        [ImmediatePostData(true), PersistentAlias("InWardDetails.Sum((BilledQuantity+MissingQuantity)*Rate)")]
        public double? GrossTotal
        {
            get
            {
                object item = EvaluateAlias("GrossTotal");
                return Math.Round(item != null ? Convert.ToDouble(item) : 0, 2);
            }
        }
        [ImmediatePostData(true), PersistentAlias("InWardDetails.Sum((BilledQuantity*Rate)*DiscountPer / 100)")]
        public double? ItemDiscTotal
        {
            get
            {
                object item = EvaluateAlias("ItemDiscTotal");
                return Math.Round(item != null ? Convert.ToDouble(item) : 0, 2);
            }
        }
        // SetPropertyValue is called with the name "Oid", so the explicit OnChanged("TaxName") is
        // what announces the change under this property's own name. It is only raised when the
        // value actually changed.
        [Appearance("Disable PurchaseInWardMaster TaxName", AppearanceItemType = "ViewItem", TargetItems = "TaxName", Enabled = false, Criteria = "Cancel = 'True' or Posted= 'True'")]
        [ImmediatePostData(true)]
        [DataSourceCriteria("Active = 'True'")]
        public VATClause TaxName
        {
            get { return refVATName; }
            set
            {
                if (SetPropertyValue("Oid", ref refVATName, value))
                    OnChanged("TaxName");
            }
        }
        // Header tax percentage, or 0 when no header tax is chosen. This value is not rounded.
        [PersistentAlias("TaxName.TaxPer")]
        [ImmediatePostData(true)]
        public double TaxPer
        {
            get
            {
                object item = EvaluateAlias("TaxPer");
                return item != null ? Convert.ToDouble(item) : 0;
            }
        }
        // Adds the rounded sum of the line taxes to the header percentage applied to GrossTotal.
        // Example: line taxes 60, gross 1000 and TaxPer 5 give 60 + 50 = 110. The final sum is not
        // rounded again.
        [ImmediatePostData(true), PersistentAlias("InWardDetails.Sum(TaxAmount)")]
        public double? TaxAmount
        {
            get
            {
                object item = EvaluateAlias("TaxAmount");
                double? _test = GrossTotal;
                return _test = (double?)Math.Round(item != null ? Convert.ToDouble(item) : 0, 2) + (GrossTotal * Convert.ToDouble(TaxPer / 100));
            }
        }
        [Appearance("Appearance Disable PurchaseInWardMaster.LessAddAmount",
        AppearanceItemType = "ViewItem", TargetItems = "LessAddAmount", Enabled = false, Criteria = "Cancel = 'True' or Posted= 'True'")]
        [ImmediatePostData(true), VisibleInListView(false)]
        public double LessAddAmount
        {
            get { return dblLessAddAmount; }
            set { SetPropertyValue("LessAddAmount", ref dblLessAddAmount, value); }
        }
        // Difference between the nearest whole number and the running total (gross − item discount
        // + tax − less − cash discount − advance), rounded to 2 places. Example: 1234.56 gives
        // 0.44 and 1234.40 gives −0.40. Math.Round sends midpoints to the even whole number, so
        // 1234.5 gives −0.5. The result is cached for the ledger posting.
        [ImmediatePostData(true), VisibleInListView(false)]
        public double RoundOffAmount
        {
            get
            {
                object item = null;
                try
                {
                    item = (double?)((((GrossTotal - ItemDiscTotal) + TaxAmount) - LessAddAmount) - CashDiscountAmount) - AdvancedPaid;
                    item = Math.Round(Convert.ToDouble(item)) - Convert.ToDouble(item);
                    item = Math.Round(Convert.ToDouble(item), 2);
                }
                catch { }
                dblRoundOff = item != null ? Convert.ToDouble(item) : 0;
                return dblRoundOff;
            }
        }
        // Added after the round-off in NetAmount, so a fractional value here leaves the net amount
        // fractional.
        public double Others { get; set; }
        // Same chain as RoundOffAmount with the round-off and Others added. Example: a total of
        // 1234.56 with round-off 0.44 and Others 0 nets to 1235. The getter also stores the value
        // in dblNetAmount, which the ledger posting uses for the supplier credit.
        [RuleRequiredField("RuleRequiredField for PurchaseInWardMaster.NetAmount", DefaultContexts.Save)]
        [PersistentAlias("((((((GrossTotal - ItemDiscTotal) + TaxAmount)-(LessAddAmount))+(RoundOffAmount))-CashDiscountAmount)-AdvancedPaid) + Others")]
        public double NetAmount
        {
            get
            {
                object item = EvaluateAlias("NetAmount");
                return dblNetAmount = item != null ? Math.Round(Convert.ToDouble(item), 2) : 0;
            }
        }
        // Converts the net amount truncated to an int, so 1235.75 is worded as 1235. A net amount
        // of zero or below gives an empty string.
        [RuleRequiredField("RuleRequiredField for PurchaseInWardMaster.RupeesInWords", DefaultContexts.Save)]
        [VisibleInListView(false)]
        public string RupeesInWords
        {
            get
            {
                object item = null;
                if (NetAmount > 0)
                    item = global::ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords((int)NetAmount);
                return item != null ? Convert.ToString(item) : "";
            }
        }
        // Every run of the setter stamps CancelDate with the local machine time, not the server
        // time used in AfterConstruction. Once Cancel is true, the appearance rule locks it in the
        // view.
        [Appearance("Appearance Disable PurchaseInWardMaster.Cancel",
        AppearanceItemType = "ViewItem", TargetItems = "Cancel", Enabled = false, Criteria = "Cancel = 'True'")]
        [ImmediatePostData(true)]
        public Boolean Cancel
        {
            get { return boolCancel; }
            set
            {
                SetPropertyValue("Cancel", ref boolCancel, value);
                CancelDate = DateTime.Now;

            }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        [Appearance("Appearance Disable PurchaseInWardMaster.CancelDate", AppearanceItemType = "ViewItem", TargetItems = "CancelDate", Enabled = false)]
        public DateTime CancelDate { get; set; }
        [Appearance("Disable PurchaseInWardMaster.IssuePerson", AppearanceItemType = "ViewItem", TargetItems = "IssuePerson", Enabled = false)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public StaffMaster IssuePerson { get; set; }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public bool FuelEntry { get; set; }
        // Limited to ledgers in the Purchase Accounts group of the user's school. The ledger
        // posting looks up a ledger with this one's name in the current school.
        [RuleRequiredField("RuleRequiredField for PurchaseInWardMaster.PurchaseUnit", DefaultContexts.Save)]
        [DataSourceCriteria("GroupName.GroupName In('Purchase Accounts') And SchoolId = CurrentUserSchoolId()")]
        [ImmediatePostData]
        public AccountLedger PurchaseUnit
        {
            get { return refunitLedger; }
            set { SetPropertyValue("PurchaseUnit", ref refunitLedger, value); }
        }
        [Appearance("Appearance Disable PurchaseInWardMaster.Remark",
        AppearanceItemType = "ViewItem", TargetItems = "Remark", Enabled = false, Criteria = "Cancel = 'True' or Posted = 'True'")]
        public string Remark { get; set; }
        [RuleRequiredField("RuleRequiredField for PurchaseInWardMaster.SchoolId", DefaultContexts.Save)]
        [VisibleInListView(false), VisibleInDetailView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
        [RuleRequiredField("RuleRequiredField for PurchaseInWardMaster.FinanceYearId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public FinanceYearMaster FinanceYearId { get; set; }
        [RuleRequiredField("RuleRequiredField for PurchaseInWardMaster.DataInput", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(true)]
        public DataLocation DataInput
        {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue<DataLocation>("DataInput", value); }
        }
        [VisibleInDetailView(false), VisibleInListView(true)]
        public UserAccess UserInput
        {
            get { return GetPropertyValue<UserAccess>("UserInput"); }
            set { SetPropertyValue<UserAccess>("UserInput", value); }
        }

        // Appearance rules throughout lock most editable fields once this is true.
        [VisibleInDetailView(false), VisibleInListView(true)]
        public bool Posted { get; set; }
        // The getter returns the stored figure only while supplier credit is shown, and 0
        // otherwise. The setter always stores the value.
        [VisibleInDetailView(false), VisibleInListView(false), ModelDefault("AllowEdit", "false")]
        public double InvoiceAmount
        {
            get
            {
                if (Captions.ShowSupplierCredit)
                    return objInvoiceAmount;
                else
                    return 0;
            }
            set { SetPropertyValue("InvoiceAmount", ref objInvoiceAmount, value); }
        }
        // This getter and the next two also require an administrator, and return 0 to anyone else.
        [VisibleInDetailView(false), VisibleInListView(false), ModelDefault("AllowEdit", "false")]
        public double InvoicePaid
        {
            get
            {
                if (Captions.ShowSupplierCredit && Captions.IsAdministrator)
                    return objInvoicePaid;
                else
                    return 0;
            }
            set { SetPropertyValue("InvoicePaid", ref objInvoicePaid, value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false), ModelDefault("AllowEdit", "false")]
        public double PaymentApproval
        {
            get
            {
                if (Captions.ShowSupplierCredit && Captions.IsAdministrator)
                    return objPaymentApproval;
                else
                    return 0;
            }
            set { SetPropertyValue("PaymentApproval", ref objPaymentApproval, value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false), ModelDefault("AllowEdit", "false")]
        public double InvoiceBalance
        {
            get
            {
                if (Captions.ShowSupplierCredit && Captions.IsAdministrator)
                    return objInvoiceBalance;
                else
                    return 0;
            }
            set { SetPropertyValue("InvoiceBalance", ref objInvoiceBalance, value); }
        }
        // Sums PreClosingAmount over payment approval lines that reference this inward and belong
        // to approvals not cancelled. The result is 0 without the supplier credit and
        // administrator flags, or when nothing matches.
        [VisibleInDetailView(false), VisibleInListView(false), ModelDefault("AllowEdit", "false")]
        [Persistent]
        public double Preclose
        {
            get
            {
                double dPreclose = 0;
                if (Captions.ShowSupplierCredit && Captions.IsAdministrator)
                {
                    object objInvoicePaid = Session.Evaluate<PaymentApprovalDetails>(CriteriaOperator.Parse("Sum(PreClosingAmount)"), CriteriaOperator.Parse("InwardNo=? and PaymentApprovalId.Cancel = 0", this));
                    if (objInvoicePaid != null )
                        dPreclose =  Convert.ToDouble(objInvoicePaid);
                }
                return dPreclose;
            }
        }

        #endregion

        #region Public Function
        // Rebuilds the detail lines from the chosen purchase order. General inwards may add lines
        // by hand, while other types may only remove them. Without a purchase order only the
        // binding behaviour changes.
        public void FnGetItemList()
        {
          
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            if (InwardType == InwardTypes.General)
                InWardDetails.BindingBehavior = CollectionBindingBehavior.AllowNew;
            else
                InWardDetails.BindingBehavior = CollectionBindingBehavior.AllowRemove;
            if (PONo == null)
                return;
            if (this.InWardDetails.Count > 0)
            {
                // Always deletes the first line and resets the index as the list shrinks. Example
                // when each Delete drops the line from InWardDetails: with 3 lines, deletions at i
                // = 0 and i = 1 leave 1 line, i is reset and the last delete happens, and the loop
                // ends once i exceeds a count of 0.
                for (int i = 0; i <= InWardDetails.Count; i++)
                {
                    InWardDetails[0].Delete();
                    if (InWardDetails.Count == 1 || i >= InWardDetails.Count)
                        i = 0;
                }
            }

            // Copies only order lines that are not cancelled and still have a positive quantity to
            // be purchased. Each new line starts with that outstanding quantity.
            IList<PurchaseOrderDetail> lstPOList = ObjectSpace.GetObjects<PurchaseOrderDetail>(CriteriaOperator.Parse("PONo=? and TobePurchased>0 and Cancel=0", PONo));
            if (lstPOList.Count > 0)
            {
                foreach (PurchaseOrderDetail objPODetail in lstPOList)
                {
                    PurchaseInWardDetails objWardDetails = ObjectSpace.CreateObject<PurchaseInWardDetails>();
                    objWardDetails.PurchaseMasterId = this;
                    objWardDetails.PoItemName = objPODetail;
                    objWardDetails.Quantity = objPODetail.TobePurchased;
                    objWardDetails.Save();
                    InWardDetails.Add(objWardDetails);
                }
            }
        }
        // Pushes the header flag down to every line, whether it was switched on or off.
        public void UpdateDetailCancel()
        {
            foreach (PurchaseInWardDetails objItemDetails in InWardDetails)
            {
                objItemDetails.Cancel = Cancel;
            }
        }

        // Aggregated, so the lines are owned by this receipt and deleted together with it.
        [Aggregated, Association("PurchaseMasterReferencesDetail")]
        public XPCollection<PurchaseInWardDetails> InWardDetails
        {
            get
            {
                double Test = AdvancedPaid;
                AdvancedPaid = Test;
                return GetCollection<PurchaseInWardDetails>("InWardDetails");
            }
        }
        [Appearance("Appearance for PurchaseInWardMaster.AuditDataItemPersistent.ChangeHistory", AppearanceItemType = "ViewItem", TargetItems = "ChangeHistory", Context = "Any", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "AuditChangeHistory = 'False'")]
        public XPCollection<AuditDataItemPersistent> ChangeHistory
        {
            // Loads the audit trail on first access and caches it for the lifetime of this object.
            get
            {
                if (changeHistory == null)
                {
                    changeHistory = AuditedObjectWeakReference.GetAuditTrail(Session, this);
                }
                return changeHistory;
            }
        }
        // For each line whose item is a library book, either creates one library copy per unit of
        // quantity or, when IsDeleting is true, removes the copies stamped with this inward
        // number. If copies for a line's title and inward number already exist, the method returns
        // without handling the remaining lines.
        public void UpdatetBookEntryDetails(bool IsDeleting)
        {

            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            // Status given to every created copy. The removal branch also filters on it, so copies
            // whose status has since changed are not deleted.
            ConstantInfo objStatus = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(String.Format("constantName = 138 And ShortDesc = 'R'")));
            int coutDetails = 0;
            int intRowBase = 0, intLastAccNo = 0;

            foreach (PurchaseInWardDetails item in InWardDetails)
            {
                if (item.ItemName.ItemType == eItemType.LibraryBooks)
                {
                    coutDetails++;
                    if (IsDeleting == false)
                    {
                        LibraryItems objLibraryItems = ObjectSpace.FindObject<LibraryItems>(CriteriaOperator.Parse("TitleOfBook=? and IssueNo=? ", item.ItemName, InwardNo));
                        if (objLibraryItems != null) return;
                        // The stored Max(AccessionNo) does not include copies created earlier in
                        // this run, so the last number handed out is carried forward. Example:
                        // stored max 100 and a first line of 2 copies give 101 and 102; the second
                        // line starts from 102 and gets 103 and 104.
                        intRowBase = intLastAccNo;
                        for (int i = 1; i <= item.Quantity; i++)
                        {
                            int PadLength;
                            if (Convert.ToString(item.ItemName.ItemName).Length > 7)
                                PadLength = 6;
                            else
                                PadLength = Convert.ToString(item.ItemName.ItemName).Length;
                            string StartChar = Convert.ToString(item.ItemName.ItemName).Substring(0, PadLength);

                            object My_MaxAge = Session.Evaluate<LibraryItems>(CriteriaOperator.Parse("Max(AccessionNo)"), null);
                            if (Convert.ToInt32(My_MaxAge) < intRowBase)
                                My_MaxAge = intRowBase;

                            // Barcode digits are the finance year text without dashes, then the
                            // accession number, then the count of library lines so far, then the
                            // copy index. Example: accession 102 on the third library line for
                            // copy 2 appends "102", "3" and "2".
                            Int64 objAccNo = Convert.ToInt64(FinanceYearId.FinanceYear.Replace("-", "") + (Convert.ToInt32(My_MaxAge) + i).ToString() + (coutDetails).ToString() + i.ToString());
                            // A copy with this title, inward number and computed number is reused;
                            // otherwise a new one is created.
                            LibraryItems objLib = Session.FindObject<LibraryItems>(CriteriaOperator.Parse("TitleOfBook=? and IssueNo=? and AccessionNo=? ", item.ItemName, InwardNo, objAccNo));
                            if (objLib == null)
                                objLib = ObjectSpace.CreateObject<LibraryItems>();
                            objLib.BookName = item.ItemName;
                            objLib.TitleOfBook = item.ItemName;

                            objLib.AccessionNo = Convert.ToInt32(My_MaxAge) + i;
                            intLastAccNo = Convert.ToInt32(My_MaxAge) + i;
                            objLib.Barcode = objAccNo.ToString();
                            objLib.Edition = item.Edition;
                            objLib.YearOfEdition = item.YearOfEdition;
                            objLib.PurchaseDate = InwardDate;
                            objLib.ReceivedType = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(String.Format("constantName = 63 And ShortDesc = 'SR'")));
                            // Price comes from the item's sales rate, not from the rate on the
                            // inward line.
                            objLib.Price = item.ItemName.SalesRate;
                            objLib.Status = objStatus;
                            objLib.IssueNo = InwardNo.ToString();
                            objLib.DataInput = DataInput;
                        }
                    }
                    else
                    {
                        // Removes every copy with this inward number and status. Finding
                        // none ends the whole method.
                        IList<LibraryItems> lstLibraryItems = ObjectSpace.GetObjects<LibraryItems>(CriteriaOperator.Parse("IssueNo=? and Status=?", InwardNo, objStatus));
                        if (lstLibraryItems.Count == 0) return;
                        // ToList takes a copy first, so deleting does not change the list while it
                        // is being enumerated.
                        foreach (LibraryItems objLibraryItems in lstLibraryItems.ToList())
                            objLibraryItems.Delete();
                    }
                }
            }
        }

        #endregion

        #region Function
        // Replaces this invoice's per-line tax register rows for the current school and finance
        // year, then writes one row per group of consecutive lines sharing a tax name. The header
        // tax is written as a separate MasterTax row, which is updated in place rather than
        // deleted. Every row gets TaxValue as the tax, TaxAmount as the taxable base (net minus
        // tax) and NetAmount as the net.
        private void fnPostingToVatRegister()
        {
            // The list is reset only when accounts are shown, which is also the only case in which
            // the ledger posting reads it.
            if (Captions.ShowAccounts)
                myAddDataList = new List<VATRegister>();
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            if (InvoiceNo == null) return;
            School objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("oid = CurrentUserSchoolId()"));
            FinanceYearMaster objFinanceYear = ObjectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));
            VATRegister vatregister = ObjectSpace.FindObject<VATRegister>(CriteriaOperator.Parse("InvoiceNo=? And SchoolId=? And FinanceYearId=? and MasterTax= 'False' ", strInvoiceNo, objSchool, objFinanceYear));

            if (vatregister != null)
            {
                // The rows are deleted through the session. The using block disposes the temporary
                // collection afterwards.
                using (XPCollection<VATRegister> vregister = new XPCollection<VATRegister>(Session, CriteriaOperator.Parse("[InvoiceNo] = ? And SchoolId = ?  And [FinanceYearId] = ?  and [MasterTax]= 'False'", strInvoiceNo, objSchool.Oid, objFinanceYear.Oid), null))
                {
                    Session.Delete(vregister);
                }
            }
            // On delete, the old rows are removed and nothing new is written.
            if (IsDelete) return;
            strTempVatName = "";
            dblTempTaxRate = 0;
            dblTempTaxValue = 0;
            dblTempTaxAmount = 0;
            dblTempNetAmount = 0;
            // Groups are built from adjacent lines, so sorting by TaxPer is what brings lines with
            // the same tax together.
            InWardDetails.Sorting.Add(new SortProperty("TaxPer", SortingDirection.Ascending));
            foreach (PurchaseInWardDetails item in InWardDetails)
            {
                if (item.TaxName != null && item.TaxName.TaxName != "")
                {
                    // A single-line inward writes one row from that line and leaves the
                    // loop.
                    if (InWardDetails.Count == 1)
                    {
                        // Reuses an existing register row for this invoice and tax name if one is
                        // found, otherwise creates one.
                        VATRegister objVATRegister = ObjectSpace.FindObject<VATRegister>(CriteriaOperator.Parse("[InvoiceNo] = ? And [TaxName] = ? And SchoolId = ? And [FinanceYearId] = ? and [MasterTax]= 'False' ", strInvoiceNo, item.TaxName.TaxName, objSchool.Oid, objFinanceYear.Oid));
                        if (objVATRegister == null)
                            objVATRegister = ObjectSpace.CreateObject<VATRegister>();
                        objVATRegister.TaxName = item.TaxName.TaxName;
                        objVATRegister.TaxRate = item.TaxName.TaxPer;
                        objVATRegister.TaxType = strTempTaxType;
                        objVATRegister.TaxValue = item.TaxAmount;
                        objVATRegister.TaxAmount = item.NetAmount - item.TaxAmount;
                        objVATRegister.TaxDate = dtpInvoiceDate;
                        objVATRegister.InvoiceNo = strInvoiceNo;
                        objVATRegister.NetAmount = item.NetAmount;
                        objVATRegister.SchoolId = objSchool;
                        objVATRegister.FinanceYearId = objFinanceYear;
                        if (Captions.ShowAccounts)
                            myAddDataList.Add(objVATRegister);
                        break;
                    }
                    else
                    {
                        // A change of tax name after a non-empty group writes out the finished
                        // group. Example: two lines under one name with nets 105 and 210 and taxes
                        // 5 and 10 give a row with TaxValue 15, TaxAmount 300 and NetAmount 315.
                        if (String.Compare(strTempVatName, item.TaxName.TaxName, false) != 0 && String.Compare(strTempVatName, "", false) != 0)
                        {
                            VATRegister objVATRegister = ObjectSpace.FindObject<VATRegister>(CriteriaOperator.Parse("[InvoiceNo] = ? And [TaxName] = ? And SchoolId = ? And [FinanceYearId] = ? and [MasterTax]= 'False'", strInvoiceNo, strTempVatName, objSchool.Oid, objFinanceYear.Oid));
                            if (objVATRegister == null)
                                objVATRegister = ObjectSpace.CreateObject<VATRegister>();
                            objVATRegister.TaxName = strTempVatName;
                            objVATRegister.TaxRate = dblTempTaxRate;
                            objVATRegister.TaxType = strTempTaxType;
                            objVATRegister.TaxValue = dblTempTaxValue;
                            objVATRegister.TaxAmount = dblTempTaxAmount;
                            objVATRegister.TaxDate = dtpInvoiceDate;
                            objVATRegister.InvoiceNo = strInvoiceNo;
                            objVATRegister.NetAmount = dblTempNetAmount;
                            objVATRegister.SchoolId = objSchool;
                            objVATRegister.FinanceYearId = objFinanceYear;
                            if (Captions.ShowAccounts)
                                myAddDataList.Add(objVATRegister);
                            dblTempTaxValue = 0;
                            dblTempTaxAmount = 0;
                            dblTempNetAmount = 0;
                        }
                        // Starts or extends the current group. After a flush the rate is taken
                        // from the new line.
                        strTempVatName = item.TaxName.TaxName;
                        dblTempTaxRate = item.TaxName.TaxPer;
                        dblTempTaxValue += item.TaxAmount;
                        dblTempTaxAmount += item.NetAmount - item.TaxAmount;
                        dblTempNetAmount += item.NetAmount;
                    }
                }
            }

            // Writes the last open group. With more than one line this happens only when the last
            // group's rate is above zero, so a trailing 0% group gets no row.
            if (InWardDetails.Count > 1 && (strTempVatName != null || strTempVatName == "") && dblTempTaxRate > 0)
            {
                vatregister = ObjectSpace.FindObject<VATRegister>(CriteriaOperator.Parse("[InvoiceNo] = ? And [TaxName] = ? And SchoolId = ? And [FinanceYearId] = ? and [MasterTax]= 'False'", strInvoiceNo, strTempVatName, objSchool.Oid, objFinanceYear.Oid));
                if (vatregister == null)
                    vatregister = ObjectSpace.CreateObject<VATRegister>();
                vatregister.TaxName = strTempVatName;
                vatregister.TaxRate = dblTempTaxRate;
                vatregister.TaxType = strTempTaxType;
                vatregister.TaxValue = dblTempTaxValue;
                vatregister.TaxAmount = dblTempTaxAmount;
                vatregister.TaxDate = dtpInvoiceDate;
                vatregister.InvoiceNo = strInvoiceNo;
                vatregister.NetAmount = dblTempNetAmount;
                vatregister.SchoolId = objSchool;
                vatregister.FinanceYearId = objFinanceYear;
                if (Captions.ShowAccounts)
                    myAddDataList.Add(vatregister);
            }
            // Header tax row, found by the name seen at load. Its TaxValue is the header
            // percentage of GrossTotal, for example 5% of 1000 is 50. TaxAmount is the net minus
            // all tax, line and header. This row is dated with InvoiceDate, while the line rows
            // use the inward date field.
            if (TaxName != null && TaxName.TaxName != "" && TaxName.TaxPer > 0)
            {
                vatregister = ObjectSpace.FindObject<VATRegister>(CriteriaOperator.Parse("[InvoiceNo] = ? And [TaxName] = ? And SchoolId = ? And [FinanceYearId] = ? and [MasterTax]= 'True'", strInvoiceNo, strMastVatName, objSchool.Oid, objFinanceYear.Oid));
                if (vatregister == null)
                    vatregister = ObjectSpace.CreateObject<VATRegister>();
                vatregister.TaxName = TaxName.TaxName;
                vatregister.TaxRate = TaxName.TaxPer;
                vatregister.TaxType = strTempTaxType;
                vatregister.TaxValue = Convert.ToDouble(GrossTotal * (TaxPer / 100));
                vatregister.TaxAmount = NetAmount - (double)TaxAmount;
                vatregister.TaxDate = InvoiceDate;
                vatregister.InvoiceNo = InvoiceNo;
                vatregister.NetAmount = NetAmount;
                vatregister.SchoolId = objSchool;
                vatregister.FinanceYearId = objFinanceYear;
                vatregister.MasterTax = true;
                if (Captions.ShowAccounts)
                    myAddDataList.Add(vatregister);
            }

        }
        // Removes this invoice's "Purchase" vouchers for the current school and finance year, then
        // posts numbered legs. The supplier is credited with the net, the purchase ledger is
        // debited with net minus tax, and each tax row is debited to its input tax ledger.
        // Optional legs cover cash discount, less/add and round-off. Nothing is posted without
        // school settings or when PurchaseInwardPosting is off. Example: net 1050 of which tax 50
        // credits the supplier 1050, debits purchase 1000 and debits tax 50.
        private void fnPostingToLedgerBook()
        {
            int i = 1;
            if (strInvoiceNo == null) return;
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            if (InWardDetails == null) return;
            School objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("oid = CurrentUserSchoolId()"));
            Settings.Settings settings = ObjectSpace.FindObject<Settings.Settings>(CriteriaOperator.Parse("SchoolId = ?", objSchool));
            if (settings == null) return;
            if (!settings.PurchaseInwardPosting) return;
            FinanceYearMaster objFinanceYear = ObjectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));
            LedgerBook objPostingToLedgerBook = ObjectSpace.FindObject<LedgerBook>(CriteriaOperator.Parse("[VoucherNo] = ? And SchoolId = ? and VoucherName = 'Purchase' And [FinanceYearId] = ?", strInvoiceNo, objSchool.Oid, objFinanceYear.Oid));
            // IsDelete forces the delete path even when no existing voucher was found.
            if (objPostingToLedgerBook != null || IsDelete)
            {
                using (XPCollection<LedgerBook> ledgerbook = new XPCollection<LedgerBook>(Session, CriteriaOperator.Parse("[VoucherNo] = ? And SchoolId = ? and VoucherName = 'Purchase' And [FinanceYearId] = ?", strInvoiceNo, objSchool.Oid, objFinanceYear.Oid), null))
                {
                    Session.Delete(ledgerbook);
                }
            }
            if (IsDelete) return;
            objPostingToLedgerBook = ObjectSpace.CreateObject<LedgerBook>();
            AccountGroup account_group = ObjectSpace.FindObject<AccountGroup>(new BinaryOperator("GroupName", "Purchase Accounts"));
            // Falls back to a ledger named "Purchase A/c" in the current school. If that is
            // missing too, it creates one under the Purchase Accounts group.
            AccountLedger objLedgerPurchase = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse("[LedgerName] = ? And SchoolId = ?", PurchaseUnit.LedgerName, objSchool.Oid));
            if (objLedgerPurchase == null)
            {
                AccountLedger objLedgerPurchaseAc = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse(String.Format("[LedgerName] = '{0}' And SchoolId = '{1}'", "Purchase A/c", objSchool.Oid)));

                if (objLedgerPurchaseAc == null)
                {
                    objLedgerPurchase = ObjectSpace.CreateObject<AccountLedger>();
                    objLedgerPurchase.LedgerName = "Purchase A/c";
                    objLedgerPurchase.GroupName = account_group;
                    objLedgerPurchase.SchoolId = objSchool;
                }
                else
                    objLedgerPurchase = objLedgerPurchaseAc;
            }
            objPostingToLedgerBook.VoucherNo = strInvoiceNo;
            objPostingToLedgerBook.InvoiceNo = strInvoiceNo;
            objPostingToLedgerBook.VoucherDate = dtpInvoiceDate;
            objPostingToLedgerBook.AccountLedger = objLedgerPurchase;
            objPostingToLedgerBook.VoucherName = strTempTaxType;
            objPostingToLedgerBook.VoucherSNo = i;
            objPostingToLedgerBook.DebitAmount = 0;
            // Uses the net amount cached by the last NetAmount read, not a fresh evaluation.
            objPostingToLedgerBook.CreditAmount = Math.Round(dblNetAmount, 2);
            objPostingToLedgerBook.Narration = Remark;
            objPostingToLedgerBook.GroupName = refAccountLedger.GroupName;
            objPostingToLedgerBook.LedgerName = refAccountLedger;
            objPostingToLedgerBook.IsAdvance = false;
            objPostingToLedgerBook.VoucherType = (int)VoucherType.Purchase;
            objPostingToLedgerBook.RupeesInWord = this.RupeesInWords;
            objPostingToLedgerBook.DataInput = DataInput;
            objPostingToLedgerBook.PaidThrough = IssuePerson == null ? " " : IssuePerson.StaffName;
            objPostingToLedgerBook.SchoolId = objSchool;
            objPostingToLedgerBook.FinanceYearId = objFinanceYear;
            i = i + 1;

            objPostingToLedgerBook = ObjectSpace.CreateObject<LedgerBook>();
            objPostingToLedgerBook.VoucherNo = strInvoiceNo;
            objPostingToLedgerBook.VoucherDate = dtpInvoiceDate;
            objPostingToLedgerBook.AccountLedger = refAccountLedger;
            objPostingToLedgerBook.VoucherName = strTempTaxType;
            objPostingToLedgerBook.VoucherSNo = i;
            objPostingToLedgerBook.DebitAmount = Math.Round(Convert.ToDouble(NetAmount - TaxAmount), 2);
            objPostingToLedgerBook.CreditAmount = 0;
            objPostingToLedgerBook.Narration = Remark;
            objPostingToLedgerBook.GroupName = objLedgerPurchase.GroupName;
            objPostingToLedgerBook.LedgerName = objLedgerPurchase;
            objPostingToLedgerBook.IsAdvance = false;
            objPostingToLedgerBook.VoucherType = (int)VoucherType.Purchase;
            objPostingToLedgerBook.SchoolId = objSchool;
            objPostingToLedgerBook.DataInput = DataInput;
            objPostingToLedgerBook.PaidThrough = IssuePerson == null ? " " : IssuePerson.StaffName;
            objPostingToLedgerBook.RupeesInWord = this.RupeesInWords;
            objPostingToLedgerBook.FinanceYearId = objFinanceYear;
            // Tax legs are posted only if the school has at least one tax clause. Each register
            // row is matched to its clause by name, and the clause's InputVATLedger receives the
            // debit.
            VATClause objVATSetup = ObjectSpace.FindObject<VATClause>(CriteriaOperator.Parse(String.Format("SchoolId = '{0}'", objSchool.Oid)));
            if (objVATSetup != null)
            {
                myAddDataList.ForEach(item =>
                {
                    if (item.TaxName != null && item.TaxName != "")
                    {
                        VATClause objVATRegister = ObjectSpace.FindObject<VATClause>(CriteriaOperator.Parse("TaxName = ? And SchoolId = ?", item.TaxName, objSchool.Oid));
                        objPostingToLedgerBook = ObjectSpace.CreateObject<LedgerBook>();
                        // The sequence number is raised before it is assigned, so the tax legs
                        // continue numbering after the purchase leg.
                        i = i + 1;
                        objPostingToLedgerBook.VoucherNo = strInvoiceNo;
                        objPostingToLedgerBook.VoucherDate = dtpInvoiceDate;
                        objPostingToLedgerBook.AccountLedger = refAccountLedger;
                        objPostingToLedgerBook.VoucherName = strTempTaxType;
                        objPostingToLedgerBook.VoucherSNo = i;
                        objPostingToLedgerBook.DebitAmount = Math.Round(item.TaxValue, 2);
                        objPostingToLedgerBook.CreditAmount = 0;
                        objPostingToLedgerBook.Narration = "";
                        objPostingToLedgerBook.GroupName = objVATRegister.InputVATLedger.GroupName;
                        objPostingToLedgerBook.LedgerName = objVATRegister.InputVATLedger;
                        objPostingToLedgerBook.IsAdvance = false;
                        objPostingToLedgerBook.RupeesInWord = this.RupeesInWords;
                        objPostingToLedgerBook.VoucherType = (int)VoucherType.Purchase;
                        objPostingToLedgerBook.DataInput = DataInput;
                        objPostingToLedgerBook.SchoolId = objSchool;
                        objPostingToLedgerBook.FinanceYearId = objFinanceYear;
                    }
                });
            }
            // Reads the amount cached by the last CashDiscountAmount read. The "Cash Discount"
            // ledger is created under Indirect Incomes when the school has none.
            if (dblCashDiscountAmount > 0)
            {
                AccountGroup AccountGroup = ObjectSpace.FindObject<AccountGroup>(new BinaryOperator("GroupName", "Indirect Incomes"));
                AccountLedger objLedgerTrade = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse(String.Format("[LedgerName] = '{0}' And SchoolId = '{1}'", "Cash Discount", objSchool.Oid)));
                if (objLedgerTrade == null)
                {
                    objLedgerTrade = ObjectSpace.CreateObject<AccountLedger>();
                    objLedgerTrade.LedgerName = "Cash Discount";
                    objLedgerTrade.GroupName = AccountGroup;
                    objLedgerTrade.SchoolId = objSchool;
                }

                i += 1;
                objPostingToLedgerBook = ObjectSpace.CreateObject<LedgerBook>();
                objPostingToLedgerBook.VoucherNo = strInvoiceNo;
                objPostingToLedgerBook.VoucherDate = dtpInvoiceDate;
                objPostingToLedgerBook.AccountLedger = refAccountLedger;
                objPostingToLedgerBook.VoucherName = strTempTaxType;
                objPostingToLedgerBook.VoucherSNo = i;
                objPostingToLedgerBook.DebitAmount = 0;
                objPostingToLedgerBook.CreditAmount = Math.Round(dblCashDiscountAmount, 2);
                objPostingToLedgerBook.Narration = "";
                objPostingToLedgerBook.RupeesInWord = this.RupeesInWords;
                objPostingToLedgerBook.GroupName = objLedgerTrade.GroupName;
                objPostingToLedgerBook.LedgerName = objLedgerTrade;
                objPostingToLedgerBook.IsAdvance = false;
                objPostingToLedgerBook.VoucherType = (int)VoucherType.Purchase;
                objPostingToLedgerBook.SchoolId = objSchool;
                objPostingToLedgerBook.DataInput = DataInput;
                objPostingToLedgerBook.FinanceYearId = objFinanceYear;
            }
            
            // A positive amount is posted as a credit to "Less / Add" and a negative one as a
            // debit of its absolute value. The ledger is created under Indirect Expenses when it
            // is missing.
            if (dblLessAddAmount != 0)
            {
                AccountGroup AccountGroup = ObjectSpace.FindObject<AccountGroup>(new BinaryOperator("GroupName", "Indirect Expenses"));
                AccountLedger objLedgerTrade = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse(String.Format("[LedgerName] = '{0}' And SchoolId = '{1}'", "Less / Add", objSchool.Oid)));
                if (objLedgerTrade == null)
                {
                    objLedgerTrade = ObjectSpace.CreateObject<AccountLedger>();
                    objLedgerTrade.LedgerName = "Less / Add";
                    objLedgerTrade.GroupName = AccountGroup;
                    objLedgerTrade.SchoolId = objSchool;
                }

                i += 1;
                objPostingToLedgerBook = ObjectSpace.CreateObject<LedgerBook>();
                objPostingToLedgerBook.VoucherNo = strInvoiceNo;
                objPostingToLedgerBook.VoucherDate = dtpInvoiceDate;
                objPostingToLedgerBook.AccountLedger = refAccountLedger;
                objPostingToLedgerBook.VoucherName = strTempTaxType;
                objPostingToLedgerBook.VoucherSNo = i;
                objPostingToLedgerBook.DebitAmount = dblLessAddAmount < 0 ? Math.Round(Math.Abs(dblLessAddAmount), 2) : 0;
                objPostingToLedgerBook.CreditAmount = dblLessAddAmount >= 0 ? Math.Round(dblLessAddAmount, 2) : 0;
                objPostingToLedgerBook.Narration = "";
                objPostingToLedgerBook.GroupName = objLedgerTrade.GroupName;
                objPostingToLedgerBook.LedgerName = objLedgerTrade;
                objPostingToLedgerBook.RupeesInWord = this.RupeesInWords;
                objPostingToLedgerBook.IsAdvance = false;
                objPostingToLedgerBook.VoucherType = (int)VoucherType.Purchase;
                objPostingToLedgerBook.SchoolId = objSchool;
                objPostingToLedgerBook.DataInput = DataInput;
                objPostingToLedgerBook.FinanceYearId = objFinanceYear;

            }

            // A positive round-off is debited to "Rounding Off" and a negative one is credited as
            // its absolute value. For example, 0.44 debits 0.44 and −0.40 credits 0.40.
            if (dblRoundOff != 0)
            {
                AccountGroup AccountGroup = ObjectSpace.FindObject<AccountGroup>(new BinaryOperator("GroupName", "Indirect Expenses"));
                AccountLedger objLedgerTrade = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse(String.Format("[LedgerName] = '{0}' And SchoolId = '{1}'", "Rounding Off", objSchool.Oid)));
                if (objLedgerTrade == null)
                {
                    objLedgerTrade = ObjectSpace.CreateObject<AccountLedger>();
                    objLedgerTrade.LedgerName = "Rounding Off";
                    objLedgerTrade.GroupName = AccountGroup;
                    objLedgerTrade.SchoolId = objSchool;
                }

                i += 1;
                objPostingToLedgerBook = ObjectSpace.CreateObject<LedgerBook>();
                objPostingToLedgerBook.VoucherNo = strInvoiceNo;
                objPostingToLedgerBook.VoucherDate = dtpInvoiceDate;
                objPostingToLedgerBook.GroupName = objLedgerTrade.GroupName;
                objPostingToLedgerBook.LedgerName = objLedgerTrade;
                objPostingToLedgerBook.VoucherName = strTempTaxType;
                objPostingToLedgerBook.VoucherSNo = i;
                objPostingToLedgerBook.DebitAmount = Convert.ToDouble(dblRoundOff >= 0 ? Math.Round(dblRoundOff, 2) : 0);
                objPostingToLedgerBook.CreditAmount = Convert.ToDouble(dblRoundOff < 0 ? Math.Round(Math.Abs(dblRoundOff), 2) : 0);
                objPostingToLedgerBook.Narration = "";
                objPostingToLedgerBook.AccountLedger = refAccountLedger;
                objPostingToLedgerBook.RupeesInWord = this.RupeesInWords;
                objPostingToLedgerBook.IsAdvance = false;
                objPostingToLedgerBook.VoucherType = (int)VoucherType.Purchase;
                objPostingToLedgerBook.SchoolId = objSchool;
                objPostingToLedgerBook.DataInput = DataInput;
                objPostingToLedgerBook.FinanceYearId = objFinanceYear;
            }
        }
        #endregion

        #region Enum
        public enum eTransactionType
        {
            Cash,
            Cheque,
            Credit,
            
        }

        // Declaration order sets the stored values PO = 0, General = 1 and Others = 2, which the
        // appearance criteria depend on.
        public enum InwardTypes
        {
            PO,
            General,
            Others
        }
        #endregion

        #region setconverted Query

        // Groups every inward detail line in the session by item and sums the quantity, with no
        // filter on school, finance year or cancellation. The projection attribute names the two
        // result columns.
        [QueryProjections("ItemName;Quantity")]
        public static IQueryable OrdersLinq(Session s)
        {
            var orders = new XPQuery<PurchaseInWardDetails>(s);
            var queryResults = from o in orders.OrderBy( o => o.PurchaseMasterId.InvoiceDate)
                               group o.Quantity by o.ItemName into g
                               select new
                               {
                                   ItemName = g.Key,
                                   Quantity= g.Sum()
                               };
            return queryResults;
        }
        #endregion
    }
}
