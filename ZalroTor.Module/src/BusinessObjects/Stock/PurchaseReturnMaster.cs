/*
 * Models a supplier purchase return as an XPO persistent object whose detail lines drive its
 * totals and, on save, its accounting entries. Quantity, gross, item-discount and tax totals are
 * cached in nullable fields, cleared on load and recomputed lazily from the details. Cash
 * discount, round-off and net amount are derived on every read, and the value from the latest read
 * is kept in a field. When the object is saved and Captions.ShowAccounts is false, the return code
 * is copied into strReturnNo. VAT register rows are then rebuilt into myAddDataList, and ledger
 * rows are rebuilt from that list and the cached amounts, so the two postings must run in that
 * order. Once OnDeleting has set IsDelete, both postings only remove old rows.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.RupeesInWords;
using ZalroTor.Module.BusinessObjects.Master;


namespace ZalroTor.Module.BusinessObjects.Stock
{
    /// <summary>
    /// Saving requires at least one detail line. The combination of return number, date, school,
    /// finance year and supplier must also be unique, and empty values are still compared.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Inventory")]
    [RuleCriteria("RuleCriteria for PurchaseReturnMaster", DefaultContexts.Save, "PurchaseReturnDetails.Count > 0", CustomMessageTemplate = "PurchaseReturnMaster not enclosed for the Bill No: '{TargetObject}'")]
    [System.ComponentModel.DefaultProperty("InvoiceNo")]
    [System.ComponentModel.DisplayName("Purchase Return (Supplier)")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For PurchaseReturnMaster.ReturnNo", DefaultContexts.Save, "ReturnNo, ReturnDate,SchoolId,FinanceYearId,SupplierName", SkipNullOrEmptyValues = false)]
    public class PurchaseReturnMaster : BasePersistentObject, ISchoolDependent, IFinanceYearDependent, IDataInputDependent
    {
        /// <summary>
        /// This is the object space that owns this object. It is looked up on construction and
        /// again by each posting routine. When the object belongs to no object space it stays null,
        /// and both posting routines then return without touching anything.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        // System.Collections.Generic 
        List<VATRegister> myAddDataList = new List<VATRegister>();

        /// <summary>
        /// This is the payment mode of the return. TransType is required on save but is not read by
        /// either posting routine.
        /// </summary>
        public enum eTransactionType
        {
            Cash = 0,
            Cheque = 1,
            Credit = 2,
        };

        //Variable Declarations
        private string strReturnNo = "";
        private DateTime dtpReturnDate;
        /// <summary>
        /// This field backs SupplierName. The ledger posting reads it directly for the party ledger
        /// and its group on every row it writes.
        /// </summary>
        private AccountLedger refAccountLedger;

        /// <summary>
        /// Holds the last value computed by RoundOffAmount. The ledger posting reads this field
        /// rather than the property, so it reflects whatever the getter produced on its latest
        /// read.
        /// </summary>
        private double dblRoundOff = 0;
        /// <summary>
        /// Holds the last value computed by NetAmount. It becomes the debit of the first ledger
        /// row, so it reflects the latest read of the property.
        /// </summary>
        private double dblNetAmount = 0;

        private string strReference;
        private eTransactionType refTransType;

        private PurchaseInWardMaster objInvoiceNo;

        /// <summary>
        /// Holds the last value computed by CashDiscountAmount. The ledger posting uses it both to
        /// decide whether a cash discount row is written and as that row's amount.
        /// </summary>
        private double dblCashDiscountAmount = 0;
        private double dblAdvancedPaid;
        /// <summary>
        /// A null value means the total has not been computed yet, and the matching getter then
        /// sums the details. Reset() sets all four back to null after loading.
        /// </summary>
        private Nullable<double> dblTotalQuantity = null;
        private Nullable<double> dblGrossTotal = null;
        private Nullable<double> dblItemDiscTotal = null;
        private Nullable<double> dblTaxAmount = null;
        private double dblLessAddAmount = 0;
        /// <summary>
        /// These are running sums for the current tax-name group while fnPostingToVatRegister walks
        /// the sorted details. They are zeroed after each group row written inside the loop.
        /// </summary>
        private string strTempVatName = "";
        private double dblTempTaxRate = 0;
        private double dblTempTaxValue = 0;
        private double dblTempTaxAmount = 0;
        private double dblTempNetAmount = 0;

        /// <summary>
        /// Set by OnDeleting. When true, both posting routines delete this return's existing rows
        /// and stop before writing new ones.
        /// </summary>
        private bool IsDelete;

        private bool boolCancel;

        /// <summary>
        /// This TaxType is written on every VAT register row this class posts.
        /// </summary>
        private const string strTempTaxType = "DebitNote";

        public PurchaseReturnMaster(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// This runs for new objects only. It sets the default date and records the current user.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // The date comes from the database server's clock, obtained by evaluating the Now()
            // function through the session, so every workstation gets the same date. The time part
            // is dropped.
            DateTime serverNow = (DateTime)Session.Evaluate(typeof(XPObjectType), new FunctionOperator(FunctionOperatorType.Now), null);
            ReturnDate = serverNow.Date;
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            // For an object outside any object space, UserInput is left unset.
            if (ObjectSpace == null) return;
            // CurrentUserId() is resolved by the framework's criteria functions. If no UserAccess
            // matches, FindObject returns null and so does UserInput.
            UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
        }
        protected override void OnLoaded()
        {
            // Clearing the caches makes the next read of TotalQuantity, GrossTotal, ItemDiscTotal
            // or TaxAmount sum the loaded details again.
            Reset();
            base.OnLoaded();
        }
        private void Reset()
        {
            // Only the four cached totals are cleared. Cash discount, round-off and net amount are
            // recomputed on every read anyway.
            dblTotalQuantity = null;
            dblGrossTotal = null;
            dblItemDiscTotal = null;
            dblTaxAmount = null;
        }
        protected override void OnSaving()
        {
            base.OnSaving();
            // Stores the month number of ReturnDate, from 1 to 12, alongside the date.
            CMonth = ReturnDate.Month;
            // The register and ledger rows are posted under the return's code, its prefix and
            // padded number, as the return list shows it.
            strReturnNo = ReturnCode;
            // Postings run only during an actual save, never while XPO is loading the object. A
            // details collection is also required.
            if (!(IsLoading) && (IsSaving) && (PurchaseReturnDetails != null))
            {
                if (Captions.ShowAccounts == false)
                {
                    // The VAT posting must come first because it refills myAddDataList, which the
                    // ledger posting iterates to write its tax rows. In the other order, the
                    // ledger would use the list left from an earlier save or the initial empty
                    // one.
                    fnPostingToVatRegister();
                    fnPostingToLedgerBook();
                }
            }
        }
        protected override void OnDeleting()
        {
            base.OnDeleting();
            // Deleting only raises the flag. The posting routines read it and then clear this
            // return's rows without posting new ones.
            IsDelete = true;
        }

        /// <summary>
        /// This read-only number is evaluated from the SequentialNumber alias, and its text form is
        /// parsed back to an int.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PurchaseReturnMaster.ReturnNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public int ReturnNo
        {
            get
            {
                string temp = Convert.ToString(EvaluateAlias("ReturnNo"));
                if (temp != null) { return Convert.ToInt32(temp); } else { return 0; };
            }
        }

        public string ReturnCode
        {
            get
            {
                string prefix = PrefixCode(this.ClassInfo, "");
                string refCSRNo = Convert.ToString(EvaluateAlias("ReturnNo"));
                // The code is the prefix returned by PrefixCode followed by the number zero-padded
                // to five digits. For example, number 42 gives the prefix plus "00042". PadLeft
                // never shortens, so a six-digit number keeps all six digits.
                refCSRNo = prefix + refCSRNo.PadLeft(5, '0');
                return refCSRNo;
            }
        }

        [RuleRequiredField("RuleRequiredField for PurchaseReturnMaster.ReturnDate", DefaultContexts.Save)]
        public DateTime ReturnDate
        {
            get
            {
                return dtpReturnDate;
            }
            set
            {
                SetPropertyValue("ReturnDate", ref dtpReturnDate, value);
            }
        }
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public int CMonth { get; set; }

        /// <summary>
        /// Only ERPMaster rows with MasterName 14 and a positive DepartmentType are offered. The
        /// InvoiceNo choices filter on this value, but as a plain auto-property it raises no change
        /// notification when set.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PurchaseReturnMaster.Department", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName = 14 and DepartmentType >0")]
        public ERPMaster Department { get; set; }

        /// <summary>
        /// Only Sundry Creditors ledgers of the current user's school are offered.
        /// ImmediatePostData sends a change at once, so the InvoiceNo list, which filters on this
        /// supplier, can refresh.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PurchaseReturnMaster.SupplierName", DefaultContexts.Save)]
        [DataSourceCriteria("GroupName.GroupName In('Sundry Creditors') And SchoolId = CurrentUserSchoolId()")]
        [ImmediatePostData()]
        public AccountLedger SupplierName
        {
            get
            {
                return refAccountLedger;
            }
            set
            {
                SetPropertyValue<AccountLedger>(nameof(SupplierName), ref refAccountLedger, value);
            }
        }

        /// <summary>
        /// This is the inward purchase being returned, chosen among those with this return's
        /// supplier and department. Its CashDiscountPer feeds the cash discount below.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PurchaseReturnMaster.InvoiceNo", DefaultContexts.Save)]
        [ImmediatePostData()]
        [DataSourceCriteria("SupplierName='@This.SupplierName' and Department='@This.Department'")]
        public PurchaseInWardMaster InvoiceNo
        {
            get
            {
                return objInvoiceNo;
            }
            set
            {
                SetPropertyValue<PurchaseInWardMaster>(nameof(InvoiceNo), ref objInvoiceNo, value);
            }
        }

        public string Reference
        {
            get
            {
                return strReference;
            }
            set
            {
                SetPropertyValue<string>(nameof(Reference), ref strReference, value);
            }
        }

        [RuleRequiredField("RuleRequiredField for PurchaseReturnMaster.TransType", DefaultContexts.Save)]
        public eTransactionType TransType
        {
            get
            {
                return refTransType;
            }
            set
            {
                SetPropertyValue<eTransactionType>(nameof(TransType), ref refTransType, value);
            }
        }
        /// <summary>
        /// The value is read through the alias InvoiceNo.CashDiscountPer. With no invoice set, the
        /// alias evaluates to null and 0 is returned.
        /// </summary>
        [PersistentAlias("InvoiceNo.CashDiscountPer")]
        public double CashDiscountPer
        {
            get
            {
                var temp = EvaluateAlias(nameof(CashDiscountPer));
                if (temp != null) { return (double)temp; } else { return 0; };
            }
        }
        [ImmediatePostData(true)]
        [VisibleInListView(false)]
        public double CashDiscountAmount
        {
            get
            {
                // Cash discount = (gross − item discounts + tax − less/add) × CashDiscountPer /
                // 100, rounded to 2 places. For example, gross 1000, item discount 50, tax 95,
                // less/add 5 at 2% gives 1040 × 0.02 = 20.8. Each read also stores the result in
                // dblCashDiscountAmount.
                var temp = ((GrossTotal ?? 0) - (ItemDiscTotal ?? 0)) + (TaxAmount ?? 0) - dblLessAddAmount;
                temp = (double)temp * ((double)CashDiscountPer / 100);
                temp = Math.Round((double)temp, 2);
                dblCashDiscountAmount = temp != null ? (double)temp : 0;
                return dblCashDiscountAmount;
            }
        }

        /// <summary>
        /// Although hidden from both views, this amount is subtracted in RoundOffAmount and in the
        /// NetAmount alias.
        /// </summary>
        [ImmediatePostData(true)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public double AdvancedPaid
        {
            get
            {
                return dblAdvancedPaid;
            }
            set
            {
                SetPropertyValue<double>(nameof(AdvancedPaid), ref dblAdvancedPaid, value);
            }
        }

        [RuleRequiredField("RuleRequiredField for PurchaseReturnMaster.TotalQuantity", DefaultContexts.Save)]
        [PersistentAlias("dblTotalQuantity")]
        public Nullable<double> TotalQuantity
        {
            get
            {
                // A null cache outside load and save triggers UpdateTotalQuantity without change
                // events. During load or save the cached value is returned as it is, even when it
                // is null.
                if (!IsLoading && !IsSaving && !dblTotalQuantity.HasValue)
                    UpdateTotalQuantity(false);
                return dblTotalQuantity;
            }
        }

        [RuleRequiredField("RuleRequiredField for PurchaseReturnMaster.GrossTotal", DefaultContexts.Save)]
        [ImmediatePostData(true)]
        [PersistentAlias("dblGrossTotal")]
        public Nullable<double> GrossTotal
        {
            get
            {
                // This uses the same lazy fill as TotalQuantity, summing Quantity × Rate over the
                // details when the cache is empty.
                if (!IsLoading && !IsSaving && !dblGrossTotal.HasValue)
                    UpdateGrossTotal(false);
                return dblGrossTotal;
            }
        }

        [ImmediatePostData(true)]
        [PersistentAlias("dblItemDiscTotal")]
        public Nullable<double> ItemDiscTotal
        {
            get
            {
                // Lazily filled from the details' DiscountAmount values, under the same load and
                // save conditions.
                if (!IsLoading && !IsSaving && !dblItemDiscTotal.HasValue)
                    UpdateItemDiscTotal(false);
                return dblItemDiscTotal;
            }
        }

        [ImmediatePostData(true)]
        [PersistentAlias("dblTaxAmount")]
        public Nullable<double> TaxAmount
        {
            get
            {
                // Lazily filled from the details' TaxAmount values, under the same load and save
                // conditions.
                if (!IsLoading && !IsSaving && !dblTaxAmount.HasValue)
                    UpdateTaxTotal(false);
                return dblTaxAmount;
            }
        }

        /// <summary>
        /// This manual adjustment is subtracted from the subtotal. In the ledger, a positive value
        /// posts as a debit to the Less / Add ledger and a negative one as a credit.
        /// </summary>
        [ImmediatePostData(true)]
        [VisibleInListView(false)]
        public double LessAddAmount
        {
            get
            {
                return dblLessAddAmount;
            }
            set
            {
                SetPropertyValue<double>(nameof(LessAddAmount), ref dblLessAddAmount, value);
            }
        }
        [ImmediatePostData(true)]
        [VisibleInListView(false)]
        public double RoundOffAmount
        {
            get
            {
                // Round-off brings the net to a whole number. In the example above, 1040 − 20.8 −
                // 0 advance = 1019.2, which rounds to 1019, so −0.2 is returned. Math.Round uses
                // banker's rounding here, so 1018.5 becomes 1018 and gives −0.5. The result is
                // also cached in dblRoundOff.
                var temp = (((GrossTotal ?? 0) - (ItemDiscTotal ?? 0)) + (TaxAmount ?? 0) - dblLessAddAmount - CashDiscountAmount) - dblAdvancedPaid;
                temp = Math.Round((double)temp) - temp;
                temp = Math.Round((double)temp, 2);
                dblRoundOff = temp != null ? (double)temp : 0;
                return dblRoundOff;
            }
        }

        [RuleRequiredField("RuleRequiredField for PurchaseReturnMaster.NetAmount", DefaultContexts.Save)]
        [PersistentAlias("((((((GrossTotal - ItemDiscTotal) + TaxAmount)-(LessAddAmount))+(RoundOffAmount))-CashDiscountAmount)-AdvancedPaid)")]
        public double NetAmount
        {
            get
            {
                // A null alias result, for instance from a null total, yields 0. The rounded value
                // is cached in dblNetAmount for the ledger posting.
                var temp = EvaluateAlias(nameof(NetAmount));
                return dblNetAmount = temp != null ? Math.Round((double)temp, 2) : 0;
            }
        }

        [RuleRequiredField("RuleRequiredField for PurchaseReturnMaster.RupeesInWords", DefaultContexts.Save)]
        [VisibleInListView(false)]
        public string RupeesInWords
        {
            get
            {
                // The cast to int drops the fraction, so a net of 1019.75 is spelled out as 1019.
                var temp = global::ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords((int)NetAmount);
                return temp != null ? (string)temp : "";
            }
        }

        /// <summary>
        /// Once Cancel is true, this rule disables the Cancel editor itself.
        /// </summary>
        [Appearance("Disable ItemComsumption.Cancel", Enabled = false, Criteria = "Cancel = 'True'")]
        public bool Cancel
        {
            get
            {
                return boolCancel;
            }
            set
            {
                SetPropertyValue<bool>(nameof(Cancel), ref boolCancel, value);
                // Every call to the setter stamps CancelDate with the local clock. This happens
                // whether or not the value changed, and also when Cancel is set back to false.
                CancelDate = DateTime.Now;
            }
        }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [Appearance("Disable ItemGeneralMaster.CancelDate", Enabled = false)]
        public DateTime CancelDate { get; set; }

        /// <summary>
        /// The posting routines do not read this property. They look up the current user's school
        /// through CurrentUserSchoolId() instead, and do the same for the finance year.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PurchaseReturnMaster.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        [RuleRequiredField("RuleRequiredField for PurchaseReturnMaster.FinanceYearId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public FinanceYearMaster FinanceYearId { get; set; }

        /// <summary>
        /// DataInput is copied onto every ledger row this return posts.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PurchaseReturnMaster.DataInput", DefaultContexts.Save)]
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
        #region Methods

        /// <summary>
        /// Sums Quantity over all detail lines and rounds to 2 places, so with no details the total
        /// is 0 rather than null. When forceChangeEvents is true, it raises OnChanged with the old
        /// and new values so bound views refresh.
        /// </summary>
        public void UpdateTotalQuantity(bool forceChangeEvents)
        {
            Nullable<double> oldTotalQuantity = dblTotalQuantity;
            double quantity = 0;
            foreach (PurchaseReturnDetail current in PurchaseReturnDetails)
                quantity += current.Quantity;
            dblTotalQuantity = Math.Round(quantity, 2);
            if (forceChangeEvents)
                OnChanged("TotalQuantity", oldTotalQuantity, dblTotalQuantity);
        }
        /// <summary>
        /// Gross is the sum of Quantity × Rate, rounded to 2 places. For example, 2 × 150 + 3 × 100
        /// = 600.
        /// </summary>
        public void UpdateGrossTotal(bool forceChangeEvents)
        {
            Nullable<double> oldGrossTotal = dblGrossTotal;
            double grossTotal = 0;
            foreach (PurchaseReturnDetail current in PurchaseReturnDetails)
                grossTotal += System.Convert.ToDouble(current.Quantity * current.Rate);
            dblGrossTotal = Math.Round(grossTotal, 2);
            if (forceChangeEvents)
                OnChanged("GrossTotal", oldGrossTotal, dblGrossTotal);
        }
        /// <summary>
        /// Sums each detail's DiscountAmount. The change event, when requested, is raised under
        /// ItemDiscTotal.
        /// </summary>
        public void UpdateItemDiscTotal(bool forceChangeEvents)
        {
            Nullable<double> oldItemDiscountTotal = dblItemDiscTotal;
            double itemDiscountTotal = 0;
            foreach (PurchaseReturnDetail current in PurchaseReturnDetails)
                itemDiscountTotal += System.Convert.ToDouble(current.DiscountAmount);
            dblItemDiscTotal = Math.Round(itemDiscountTotal, 2);
            if (forceChangeEvents)
                OnChanged("ItemDiscTotal", oldItemDiscountTotal, dblItemDiscTotal);
        }
        /// <summary>
        /// Sums each detail's TaxAmount. The change event, when requested, is raised under
        /// TaxAmount.
        /// </summary>
        public void UpdateTaxTotal(bool forceChangeEvents)
        {
            Nullable<double> oldItemDiscountTotal = dblTaxAmount;
            double itemDiscountTotal = 0;
            foreach (PurchaseReturnDetail current in PurchaseReturnDetails)
                itemDiscountTotal += System.Convert.ToDouble(current.TaxAmount);
            dblTaxAmount = Math.Round(itemDiscountTotal, 2);
            if (forceChangeEvents)
                OnChanged("TaxAmount", oldItemDiscountTotal, dblTaxAmount);
        }
        #endregion

        /// <summary>
        /// Aggregated means the details are owned by this return and deleted with it. The totals
        /// and both postings read this collection, and fnPostingToVatRegister adds a TaxPer sort to
        /// it.
        /// </summary>
        [Aggregated, Association("PurchaseReturnMasterReferencesDetail")]
        public XPCollection<PurchaseReturnDetail> PurchaseReturnDetails
        {
            get
            {
                return GetCollection<PurchaseReturnDetail>(nameof(PurchaseReturnDetails));
            }
        }
        /// <summary>
        /// Rebuilds this return's VAT register rows, one per tax-name group, and records each row
        /// it writes in a fresh myAddDataList for fnPostingToLedgerBook.
        /// </summary>
        private void fnPostingToVatRegister()
        {
            myAddDataList = new List<VATRegister>();
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            // Without a return code no rows can be matched, so nothing is deleted or written.
            if (string.IsNullOrEmpty(strReturnNo)) return;
            // School and finance year come from the current user's context, not from SchoolId and
            // FinanceYearId. Both must resolve, since their Oid values are read below.
            School objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            FinanceYearMaster objFinanceYear = ObjectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));
            VATRegister objPostingToVatRegister = ObjectSpace.FindObject<VATRegister>(CriteriaOperator.Parse("[InvoiceNo] = ? And SchoolId = ? And [FinanceYearId]=?", strReturnNo, objSchool.Oid, objFinanceYear.Oid));
            // Earlier rows for this code, school and year are all deleted before rows are written
            // again, so re-saving does not add a second set.
            if (objPostingToVatRegister != null)
            {
                using (XPCollection<VATRegister> currentInvoice = new XPCollection<VATRegister>(Session, CriteriaOperator.Parse("[InvoiceNo] = ? And SchoolId = ? And [FinanceYearId]=?", strReturnNo, objSchool.Oid, objFinanceYear.Oid)))
                {
                    Session.Delete(currentInvoice);
                }
            }
            // On delete, removing the old rows is all this routine does.
            if (IsDelete == true) return;
            strTempVatName = "";
            // Sorting by tax percent places lines with the same tax next to each other. The
            // grouping below starts a new group whenever a taxed line's tax name differs from the
            // previous one.
            PurchaseReturnDetails.Sorting.Add(new DevExpress.Xpo.SortProperty("TaxPer", DevExpress.Xpo.DB.SortingDirection.Ascending));
            foreach (PurchaseReturnDetail item in PurchaseReturnDetails)
            {
                // Lines without a tax are skipped and add to no group.
                if (item.TaxName != null)
                {
                    // A return with exactly one line posts that line's figures directly and
                    // returns. Count includes untaxed lines, so a single untaxed line posts
                    // nothing.
                    if (PurchaseReturnDetails.Count == 1)
                    {
                        var objPostingEqlVatInvoice = ObjectSpace.FindObject<VATRegister>(CriteriaOperator.Parse("[InvoiceNo] = ? And [TaxName] = ? And SchoolId = ? And [FinanceYearId]=?", strReturnNo, item.TaxName.TaxName, objSchool.Oid, objFinanceYear.Oid));
                        if (objPostingEqlVatInvoice == null) objPostingEqlVatInvoice = ObjectSpace.CreateObject<VATRegister>();
                        objPostingEqlVatInvoice.TaxName = item.TaxName.TaxName;
                        objPostingEqlVatInvoice.TaxRate = item.TaxName.TaxPer;
                        objPostingEqlVatInvoice.TaxType = strTempTaxType;
                        // TaxValue holds the tax itself and TaxAmount the taxable value (line net
                        // minus its tax). The ledger posting uses them in that sense.
                        objPostingEqlVatInvoice.TaxValue = item.TaxAmount;
                        objPostingEqlVatInvoice.TaxAmount = item.NetAmount - item.TaxAmount;
                        objPostingEqlVatInvoice.TaxDate = dtpReturnDate;
                        objPostingEqlVatInvoice.InvoiceNo = strReturnNo;
                        objPostingEqlVatInvoice.NetAmount = item.NetAmount;
                        objPostingEqlVatInvoice.SchoolId = objSchool;
                        objPostingEqlVatInvoice.FinanceYearId = objFinanceYear;
                        myAddDataList.Add(objPostingEqlVatInvoice);
                        return;
                    }
                    else if (string.Compare(strTempVatName, item.TaxName.TaxName, false) != 0 && string.Compare(strTempVatName, "", false) != 0)
                    {
                        var objPostingEqlVatInvoice = ObjectSpace.FindObject<VATRegister>(CriteriaOperator.Parse("[InvoiceNo] = ? And [TaxName] = ? And SchoolId = ? And [FinanceYearId]=?", strReturnNo, strTempVatName, objSchool.Oid, objFinanceYear.Oid));
                        if (objPostingEqlVatInvoice == null) objPostingEqlVatInvoice = ObjectSpace.CreateObject<VATRegister>();
                        objPostingEqlVatInvoice.TaxName = strTempVatName;
                        objPostingEqlVatInvoice.TaxRate = dblTempTaxRate;
                        objPostingEqlVatInvoice.TaxType = strTempTaxType;
                        objPostingEqlVatInvoice.TaxValue = dblTempTaxValue;
                        objPostingEqlVatInvoice.TaxAmount = dblTempTaxAmount;
                        objPostingEqlVatInvoice.TaxDate = dtpReturnDate;
                        objPostingEqlVatInvoice.InvoiceNo = strReturnNo;
                        objPostingEqlVatInvoice.NetAmount = dblTempNetAmount;
                        objPostingEqlVatInvoice.SchoolId = objSchool;
                        objPostingEqlVatInvoice.FinanceYearId = objFinanceYear;
                        myAddDataList.Add(objPostingEqlVatInvoice);
                        dblTempTaxValue = 0;
                        dblTempTaxAmount = 0;
                        dblTempNetAmount = 0;
                    }
                    // Start or continue the group for this line: its name and rate replace the
                    // held ones and its amounts are added to the running sums.
                    strTempVatName = item.TaxName.TaxName;
                    dblTempTaxRate = item.TaxName.TaxPer;
                    dblTempTaxValue += item.TaxAmount;
                    dblTempTaxAmount += item.NetAmount - item.TaxAmount;
                    dblTempNetAmount += item.NetAmount;
                }
            }
            // Writes the group still open after the loop. The single-line case has already
            // returned, hence the Count > 1 test.
            if (PurchaseReturnDetails.Count > 1 && strTempVatName != "")
            {
                var objPostingEqlVatInvoice = ObjectSpace.FindObject<VATRegister>(CriteriaOperator.Parse("[InvoiceNo] = ? And [TaxName] = ? And SchoolId = ? And [FinanceYearId]=?", strReturnNo, strTempVatName, objSchool.Oid, objFinanceYear.Oid));
                if (objPostingEqlVatInvoice == null) objPostingEqlVatInvoice = ObjectSpace.CreateObject<VATRegister>();
                objPostingEqlVatInvoice.TaxName = strTempVatName;
                objPostingEqlVatInvoice.TaxRate = dblTempTaxRate;
                objPostingEqlVatInvoice.TaxType = strTempTaxType;
                objPostingEqlVatInvoice.TaxValue = dblTempTaxValue;
                objPostingEqlVatInvoice.TaxAmount = dblTempTaxAmount;
                objPostingEqlVatInvoice.TaxDate = dtpReturnDate;
                objPostingEqlVatInvoice.InvoiceNo = strReturnNo;
                objPostingEqlVatInvoice.NetAmount = dblTempNetAmount;
                objPostingEqlVatInvoice.SchoolId = objSchool;
                objPostingEqlVatInvoice.FinanceYearId = objFinanceYear;
                myAddDataList.Add(objPostingEqlVatInvoice);
            }
        }
        /// <summary>
        /// Rebuilds this return's ledger rows as one Debit Note voucher, numbering the rows in
        /// VoucherSNo from 1 through i.
        /// </summary>
        private void fnPostingToLedgerBook()
        {
            int i = 1;
            if (string.IsNullOrEmpty(strReturnNo)) return;
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            if (PurchaseReturnDetails == null) return;
            School objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            FinanceYearMaster objFinanceYear = ObjectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));
            LedgerBook objPostingToLedgerBook = ObjectSpace.FindObject<LedgerBook>(CriteriaOperator.Parse("[VoucherNo] = ? And SchoolId = ? And [FinanceYearId]=?", strReturnNo, objSchool.Oid, objFinanceYear.Oid));
            // Old rows with this voucher number, school and year are deleted before posting, so
            // each save replaces the voucher instead of adding to it.
            if (objPostingToLedgerBook != null)
            {
                using (XPCollection<LedgerBook> currentInvoice = new XPCollection<LedgerBook>(Session, CriteriaOperator.Parse("[VoucherNo] = ? And SchoolId = ? And [FinanceYearId]=?", strReturnNo, objSchool.Oid, objFinanceYear.Oid)))
                {
                    Session.Delete(currentInvoice);
                }
            }
            if (IsDelete == true) return;

            // The Purchase Returns A/c ledger is found by name within the school. If it is
            // missing, it is created under the Purchase Accounts group.
            AccountGroup objAccountGroupDL = ObjectSpace.FindObject<AccountGroup>(new BinaryOperator("GroupName", "Purchase Accounts"));
            AccountLedger objAccountLedgerPR = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse("[LedgerName] = ? And SchoolId = ?", "Purchase Returns A/c", objSchool.Oid));
            if (objAccountLedgerPR == null)
            {
                objAccountLedgerPR = ObjectSpace.CreateObject<AccountLedger>();
                objAccountLedgerPR.LedgerName = "Purchase Returns A/c";
                objAccountLedgerPR.GroupName = objAccountGroupDL;
                objAccountLedgerPR.SchoolId = objSchool;
            }
            // Row 1 has the supplier as party (LedgerName and GroupName) and the Purchase Returns
            // ledger as AccountLedger. It is debited with the net amount cached by the last
            // NetAmount read.
            objPostingToLedgerBook = ObjectSpace.CreateObject<LedgerBook>();
            objPostingToLedgerBook.VoucherNo = strReturnNo;
            objPostingToLedgerBook.VoucherDate = dtpReturnDate;
            objPostingToLedgerBook.AccountLedger = objAccountLedgerPR;
            objPostingToLedgerBook.VoucherName = "Debit Note";
            objPostingToLedgerBook.VoucherSNo = i;
            objPostingToLedgerBook.DebitAmount = dblNetAmount;
            objPostingToLedgerBook.CreditAmount = 0;
            objPostingToLedgerBook.Narration = "";
            objPostingToLedgerBook.GroupName = this.refAccountLedger.GroupName;
            objPostingToLedgerBook.LedgerName = this.refAccountLedger;
            objPostingToLedgerBook.IsAdvance = false;
            objPostingToLedgerBook.VoucherType = (int)VoucherType.DebitVoucher;
            objPostingToLedgerBook.SchoolId = objSchool;
            objPostingToLedgerBook.DataInput = DataInput;
            objPostingToLedgerBook.FinanceYearId = objFinanceYear;
            // Each VAT row from the previous step adds two credit rows against the supplier: the
            // taxable value to the tax's purchase VAT ledger and the tax to its input VAT ledger.
            // For example, two tax groups take serial numbers 2 to 5.
            this.myAddDataList.ForEach(delegate (VATRegister item)
            {
                objPostingToLedgerBook = ObjectSpace.CreateObject<LedgerBook>();
                // Both ledgers are read from this VATClause, so a clause with the same tax name
                // must exist in the school for every posted tax.
                var objVatClause = ObjectSpace.FindObject<VATClause>(CriteriaOperator.Parse("TaxName = ? And SchoolId = ?", item.TaxName, objSchool.Oid));
                i++;
                objPostingToLedgerBook.VoucherNo = strReturnNo;
                objPostingToLedgerBook.VoucherDate = dtpReturnDate;
                objPostingToLedgerBook.AccountLedger = refAccountLedger;
                objPostingToLedgerBook.VoucherName = "Debit Note";
                objPostingToLedgerBook.VoucherSNo = i;
                objPostingToLedgerBook.DebitAmount = 0;
                objPostingToLedgerBook.CreditAmount = item.TaxAmount;
                objPostingToLedgerBook.Narration = "";
                objPostingToLedgerBook.GroupName = objVatClause.PurchaseVATLedger.GroupName;
                objPostingToLedgerBook.LedgerName = objVatClause.PurchaseVATLedger;
                objPostingToLedgerBook.IsAdvance = false;
                objPostingToLedgerBook.VoucherType = (int)VoucherType.DebitVoucher;
                objPostingToLedgerBook.SchoolId = objSchool;
                objPostingToLedgerBook.FinanceYearId = objFinanceYear;
                objPostingToLedgerBook.DataInput = DataInput;

                objPostingToLedgerBook = ObjectSpace.CreateObject<LedgerBook>();
                i++;
                objPostingToLedgerBook.VoucherNo = strReturnNo;
                objPostingToLedgerBook.VoucherDate = dtpReturnDate;
                objPostingToLedgerBook.AccountLedger = refAccountLedger;
                objPostingToLedgerBook.VoucherName = "Debit Note";
                objPostingToLedgerBook.VoucherSNo = i;
                objPostingToLedgerBook.DebitAmount = 0;
                objPostingToLedgerBook.CreditAmount = item.TaxValue;
                objPostingToLedgerBook.Narration = "";
                objPostingToLedgerBook.GroupName = objVatClause.InputVATLedger.GroupName;
                objPostingToLedgerBook.LedgerName = objVatClause.InputVATLedger;
                objPostingToLedgerBook.IsAdvance = false;
                objPostingToLedgerBook.VoucherType = (int)VoucherType.DebitVoucher;
                objPostingToLedgerBook.SchoolId = objSchool;
                objPostingToLedgerBook.DataInput = DataInput;
                objPostingToLedgerBook.FinanceYearId = objFinanceYear;
            });
            // The cash discount row uses the amount cached by the last CashDiscountAmount read. It
            // is debited to the CD Dr ledger, which is created under Indirect Expenses if the
            // school lacks it.
            if (dblCashDiscountAmount > 0)
            {
                AccountGroup objAccountGroupID = ObjectSpace.FindObject<AccountGroup>(new BinaryOperator("GroupName", "Indirect Expenses"));
                AccountLedger objAccountLedgerCD = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse("[LedgerName] = ? And SchoolId = ?", "CD Dr", objSchool.Oid));
                if (objAccountLedgerCD == null)
                {
                    objAccountLedgerCD = ObjectSpace.CreateObject<AccountLedger>();
                    objAccountLedgerCD.LedgerName = "CD Dr";
                    objAccountLedgerCD.GroupName = objAccountGroupID;
                    objAccountLedgerCD.SchoolId = objSchool;
                }
                i = i + 1;
                objPostingToLedgerBook = ObjectSpace.CreateObject<LedgerBook>();
                objPostingToLedgerBook.VoucherNo = strReturnNo;
                objPostingToLedgerBook.VoucherDate = dtpReturnDate;
                objPostingToLedgerBook.AccountLedger = refAccountLedger;
                objPostingToLedgerBook.VoucherName = "Debit Note";
                objPostingToLedgerBook.VoucherSNo = i;
                objPostingToLedgerBook.DebitAmount = dblCashDiscountAmount;
                objPostingToLedgerBook.CreditAmount = 0;
                objPostingToLedgerBook.Narration = "";
                objPostingToLedgerBook.GroupName = objAccountLedgerCD.GroupName;
                objPostingToLedgerBook.LedgerName = objAccountLedgerCD;
                objPostingToLedgerBook.IsAdvance = false;
                objPostingToLedgerBook.VoucherType = (int)VoucherType.DebitVoucher;
                objPostingToLedgerBook.SchoolId = objSchool;
                objPostingToLedgerBook.DataInput = DataInput;
                objPostingToLedgerBook.FinanceYearId = objFinanceYear;
            }

            // For the less/add row, a positive amount is debited and a negative one is credited as
            // its absolute value; for example, −5 gives a credit of 5.
            if (dblLessAddAmount!=0)
            {
                AccountGroup objAccountGroupID = ObjectSpace.FindObject<AccountGroup>(new BinaryOperator("GroupName", "Indirect Expenses"));
                AccountLedger objAccountLedgerLA = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse("[LedgerName] = ? And SchoolId = ?", "Less / Add", objSchool.Oid));
                if (objAccountLedgerLA == null)
                {
                    objAccountLedgerLA = ObjectSpace.CreateObject<AccountLedger>();
                    objAccountLedgerLA.LedgerName = "Less / Add";
                    objAccountLedgerLA.GroupName = objAccountGroupID;
                    objAccountLedgerLA.SchoolId = objSchool;
                }
                i = i + 1;
                objPostingToLedgerBook = ObjectSpace.CreateObject<LedgerBook>();
                objPostingToLedgerBook.VoucherNo = strReturnNo;
                objPostingToLedgerBook.VoucherDate = dtpReturnDate;
                objPostingToLedgerBook.AccountLedger = refAccountLedger;
                objPostingToLedgerBook.VoucherName = "Debit Note";
                objPostingToLedgerBook.VoucherSNo = i;
                objPostingToLedgerBook.DebitAmount = (double)(dblLessAddAmount >= 0 ? dblLessAddAmount : 0);
                objPostingToLedgerBook.CreditAmount = (double)(dblLessAddAmount < 0 ? Math.Abs(dblLessAddAmount) : 0);
                objPostingToLedgerBook.Narration = "";
                objPostingToLedgerBook.GroupName = objAccountLedgerLA.GroupName;
                objPostingToLedgerBook.LedgerName = objAccountLedgerLA;
                objPostingToLedgerBook.IsAdvance = false;
                objPostingToLedgerBook.VoucherType =(int)VoucherType.DebitVoucher;
                objPostingToLedgerBook.SchoolId = objSchool;
                objPostingToLedgerBook.DataInput = DataInput;
                objPostingToLedgerBook.FinanceYearId = objFinanceYear;
            }

            // The round-off signs are reversed compared with less/add, so −0.2 is debited as 0.2
            // and +0.3 is credited as 0.3. Like the other optional rows, it takes the next serial
            // number.
            if (dblRoundOff != 0)
            {
                AccountGroup objAccountGroupID = ObjectSpace.FindObject<AccountGroup>(new BinaryOperator("GroupName", "Indirect Expenses"));
                AccountLedger objAccountLedgerRO = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse("[LedgerName] = ? And SchoolId = ?", "Rounding Off", objSchool.Oid));
                if (objAccountLedgerRO == null)
                {
                    objAccountLedgerRO = ObjectSpace.CreateObject<AccountLedger>();
                    objAccountLedgerRO.LedgerName = "Rounding Off";
                    objAccountLedgerRO.GroupName = objAccountGroupID;
                    objAccountLedgerRO.SchoolId = objSchool;
                }
                i = i + 1;
                objPostingToLedgerBook = ObjectSpace.CreateObject<LedgerBook>();
                objPostingToLedgerBook.VoucherNo = strReturnNo;
                objPostingToLedgerBook.VoucherDate = dtpReturnDate;
                objPostingToLedgerBook.AccountLedger = refAccountLedger;
                objPostingToLedgerBook.VoucherName = "Debit Note";
                objPostingToLedgerBook.VoucherSNo = i;
                objPostingToLedgerBook.DebitAmount = (double)(dblRoundOff < 0 ? Math.Abs(dblRoundOff) : 0);
                objPostingToLedgerBook.CreditAmount = (double)(dblRoundOff >= 0 ? dblRoundOff : 0);
                objPostingToLedgerBook.Narration = "";
                objPostingToLedgerBook.GroupName = objAccountLedgerRO.GroupName;
                objPostingToLedgerBook.LedgerName = objAccountLedgerRO;
                objPostingToLedgerBook.IsAdvance = false;
                objPostingToLedgerBook.VoucherType =(int)VoucherType.DebitVoucher;
                objPostingToLedgerBook.SchoolId = objSchool;
                objPostingToLedgerBook.DataInput = DataInput;
                objPostingToLedgerBook.FinanceYearId = objFinanceYear;
            }         
        }
    }
}
