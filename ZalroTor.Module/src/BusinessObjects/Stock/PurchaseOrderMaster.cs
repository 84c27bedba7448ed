/*
 * Models a supplier purchase order stored through XPO and shown in XAF's Inventory navigation: a
 * header with supplier, department, date, tax and discount fields that owns a collection of
 * PurchaseOrderDetail lines. The money fields form one chain: GrossTotal, ItemDiscTotal and
 * TaxAmount are aliases summed over the lines, CashDiscountAmount and RoundOffAmount build on
 * them, and NetAmount and RupeesInWords are evaluated from those on every read. AfterConstruction
 * sets the defaults for a new order, and OnLoaded works out the edit lock and which approval
 * fields to show from the ApprovalSetting for the PurchaseOrder screen. OnSaving fills CMonth and,
 * on the first save only, starts the approval chain through AllocateNextUser. Cancel_Edit and the
 * shared Captions.POItemEdit flag carry the lock to the appearance rules of both the header and
 * the item lines, while FnGetItemList rebuilds the lines from approved price lists for quoted-rate
 * orders.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.Collections.Generic;
using ZalroTor.Module.BusinessObjects.Accounts;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.Security;
using ZalroTor.Module.BusinessObjects.Stock;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using DevExpress.ExpressApp.Demos;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    /// <summary>
    /// The class-level appearance rules colour every item in the view: a cancelled order is struck
    /// out in red, ApprovalStatus 1 is shown in green and ApprovalStatus 2 in red. The save rule
    /// refuses any order that has no detail lines.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Inventory")]
    [System.ComponentModel.DisplayName("Purchase Order (Supplier)")]
    [Appearance("PurchaseOrderDetails Cancel PO No ", TargetItems = "*", Criteria = "Cancel = true", FontColor = "Red", FontStyle = System.Drawing.FontStyle.Strikeout)]
    [Appearance("PurchaseOrderDetails ApprovalStatus Approvel ", TargetItems = "*", Criteria = "ApprovalStatus = 1", FontColor = "Green", FontStyle = System.Drawing.FontStyle.Regular)]
    [Appearance("PurchaseOrderDetails ApprovalStatus Rejected ", TargetItems = "*", Criteria = "ApprovalStatus = 2", FontColor = "Red", FontStyle = System.Drawing.FontStyle.Regular)]
    [RuleCriteria("RuleCriteria for New PurchaseOrderDetails", DefaultContexts.Save, "Purchase_Details.Count > 0", CustomMessageTemplate = "PurchaseOrderDetails not enclosed for the Order Item: '{TargetObject}'")]
    [DefaultProperty("PONo")]
    [Hint("Cancel Receipt Red Colour & Strikeout / Approvel Purchase Order Red Colour/ Rejected Purchase Order Item Green Colour")]
    public class PurchaseOrderMaster : BasePersistentObject, ISchoolDependent, IFinanceYearDependent, IDataInputDependent
    {
        /// <summary>
        /// Set by AfterConstruction and FnGetItemList from the object space that holds this object.
        /// OnLoaded does not set it, so on a loaded order it stays null until FnGetItemList runs.
        /// AvailableSupplier and RefreshAvailableSupplier use whatever value was set last.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        
        /// <summary>
        /// Holds the Store department found in AfterConstruction. It is only copied into
        /// objDepartment there.
        /// </summary>
        private ERPMaster DefaultDept;
        private DateTime dtpPOdate;
        private AccountLedger objAccountLedger;
        private VenderPriceListDetail objPartyName;
        private ERPMaster objDepartment;
        private bool boolCancel;
        /// <summary>
        /// Non-persistent lock flag. When it is true, the appearance criteria "Cancel_Edit =
        /// 'True'" disable most header fields. AfterConstruction resets it to false and OnLoaded
        /// recomputes it.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool Cancel_Edit { get; private set; } = false;
        private bool Ispurchased = false;
        /// <summary>
        /// When this is false, the PODate editor is disabled. New orders set it to true. Loaded
        /// orders that are not cancelled copy Captions.GlobalSeqDateChange into it, and cancelled
        /// orders keep false.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool DateVisible { get; private set; } = false;
        /// <summary>
        /// New orders start as Manual, so the rule that requires SupplierName (RateType 0) applies
        /// until the user switches to QRate.
        /// </summary>
        private RType objRateType = RType.Manual;
        private bool blStatus;
        private double dblCashDiscountPer;
        private double dblLessAddAmount;
        private double dblCashDiscountAmount;
        private double dblAdvancedPaid;
        private VATClause refVATName;
        private double dblRoundOff;
        private double dblNetAmount;
        /// <summary>
        /// AllocateNextUser writes this field directly rather than through the ApprovalStatus
        /// setter.
        /// </summary>
        private eApprovalstatus objAppStatus;
        private UserAccess objCreateUser;
        private UserAccess objFirstApproval;
        private UserAccess objSecondApproval;
        private UserAccess objThirdApproval;
        private UserAccess objFourthApproval;
        private UserAccess objFinalApproval;
        private UserAccess objNextUser;
        private string strDetails;
        /// <summary>
        /// Only VisibleApprovel sets these five flags, and only ever to true. The approval-field
        /// appearance rules test them.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool objFirst { get; private set; } = false;
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool objSecond { get; private set; } = false;
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool objThird { get; private set; } = false;
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool objFourth { get; private set; } = false;
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool objFinal { get; private set; } = false;
        /// <summary>
        /// Cache for AvailableSupplier. RefreshAvailableSupplier does nothing while it is null.
        /// </summary>
        private XPCollection<AccountLedger> _LedgerName;


        public enum RType { Manual, QRate };
        /// <summary>
        /// XPO uses this constructor both for new and for loaded objects. Defaults belong in
        /// AfterConstruction, which runs only for new ones.
        /// </summary>
        public PurchaseOrderMaster(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Takes "now" from the database server rather than the client clock, so the order date
            // does not depend on the workstation's time.
            CriteriaOperator customFunctionCriteriaOperatorForOIDServerMode = new FunctionOperator(FunctionOperatorType.Now);
            // Evaluate runs the Now() function against the data store, and the result is cast to
            // DateTime. Only its date part is kept as PODate further down.
            DateTime dt = (DateTime)Session.Evaluate(typeof(XPObjectType), customFunctionCriteriaOperatorForOIDServerMode, null);

            // New orders start unlocked. The static caption flag is shared with the item editing
            // screens.
            Captions.POItemEdit = false;
            // Mirrors the flag that was just cleared, so a new order begins with its header
            // unlocked.
            Cancel_Edit = Captions.POItemEdit;
            DateVisible = true;
            // The lookup returns null when the object was created directly in a Session that has
            // no object space.
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            // Without an object space the defaults below, such as the department, date, person and
            // user, are left unset.
            if (ObjectSpace == null) return;
            // This writes the field directly, so no change notification is raised for Status.
            this.blStatus = false;
            // Defaults the department to the Store entry of the Department master when that entry
            // exists.
            DefaultDept = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName = ? and Description = ?", "Department", "Store"));
            // If there is no Store entry, Department stays null, and its required-field rule
            // blocks the save until the user picks one.
            this.objDepartment = DefaultDept;
            this.dtpPOdate = dt.Date;
            // The user is matched by the name held in Captions.GlobalUserName. POPerson stays
            // unset when no UserAccess has that name.
            var curUser = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?",Captions.GlobalUserName));
            if (curUser!=null) this.POPerson = curUser.StaffName;
            // CurrentUserId() in the criteria resolves to the logged-in user's key, so UserInput
            // records who created the order.
            this.UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
        }
        protected override void OnLoaded()
        {
            base.OnLoaded();
            // A cancelled order stays locked for editing, both here and for its item lines.
            Captions.POItemEdit = Cancel;
            Cancel_Edit = Cancel;
            // Cancelled orders skip both the lock computation and the visibility flags, so
            // Cancel_Edit stays true for them.
            if (!Cancel)
            {
                // The approval lock is worked out only when the object is not being loaded from
                // the database.
                if (!IsLoading)
                {
                    // The user and the approval setting are read from the Session, since a loaded
                    // order has no ObjectSpace set here.
                    UserAccess CurUser = Session.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
                    ApprovalSetting objLeaveApp = Session.FindObject<ApprovalSetting>(CriteriaOperator.Parse("ScreenName = ?", eScreenName.PurchaseOrder));
                    if (objLeaveApp != null)
                    {
                        // Cancel_Edit = true locks the header fields. Everyone starts locked, and
                        // the checks below unlock only whoever may still act on this order.
                        Cancel_Edit = true;
                        // The creator keeps edit rights only until the first approval is recorded.
                        if (CreateUser == CurUser && FirstApproval == null) Cancel_Edit = false;
                        // This is an else-if chain, so a user named at several levels is tested
                        // only against the first level that matches them.
                        if (objLeaveApp.FirstLevelApproval == CurUser && FirstApproval == null) Cancel_Edit = false;
                        else if (objLeaveApp.SecondlevelApproval == CurUser && SecondApproval == null) Cancel_Edit = false;
                        else if (objLeaveApp.ThirdLevelApproval == CurUser && ThirdApproval == null) Cancel_Edit = false;
                        else if (objLeaveApp.FourthlevelApproval == CurUser && FourthApproval == null) Cancel_Edit = false;
                        else if (objLeaveApp.FinalApproval == CurUser && FinalApproval == null) Cancel_Edit = false;
                        // The result is copied to the shared flag so the item-line screens follow
                        // the same lock. When no ApprovalSetting exists, Cancel_Edit keeps the
                        // false it got from Cancel.
                        Captions.POItemEdit = Cancel_Edit;
                    }
                }
                DateVisible = Captions.GlobalSeqDateChange;
                // Called only for orders that are not cancelled, so a cancelled order keeps all
                // five approval-level flags false.
                VisibleApprovel();
            }
        }
        protected override void OnSaving()
        {
            base.OnSaving();
            // Stores the order month (1 to 12) so it can be filtered without date functions.
            CMonth = PODate.Month;
            // The approval chain is assigned only on the first save of a new order. Later saves
            // leave NextUser and the status alone.
            if (!IsLoading && Session.IsNewObject(this)) { AllocateNextUser(); }
            CheckPurchasedQty();
        }
        protected override void OnDeleted()
        {
            base.OnDeleted();
            if (!IsLoading && !IsSaving) CheckPurchasedQty();
        }

        /// <summary>
        /// PONo is a read-only alias of SequentialNumber. It passes through a string before it is
        /// converted to an int.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PurchaseOrderMaster.PONo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public int PONo
        {
            get
            {
                string temp = Convert.ToString(EvaluateAlias("PONo"));
                if (temp != null) return Convert.ToInt32(temp); else return 0;
            }
        }

        /// <summary>
        /// The display code joins the prefix that PrefixCode returns for this class with the
        /// zero-padded PONo alias.
        /// </summary>
        public string POCode
        {
            get
            {
                // A 5-digit pad gives 42 as prefix + "00042". Numbers longer than five digits are
                // kept whole, not cut.
                string PrifixCd =  PrefixCode(ClassInfo, "");
                string poNo = Convert.ToString(EvaluateAlias("PONo"));
                poNo = PrifixCd + poNo.PadLeft(5, '0');
                return poNo;
            }
        }

      
        /// <summary>
        /// The date is disabled either when DateVisible is false or when the order is cancelled.
        /// PartyName's lookup also compares price-list validity against it.
        /// </summary>
        [Appearance("Appearance Disable Edit PurchaseOrderMaster.PODate ", Enabled = false, Criteria = "DateVisible= 'False'")]
        [Appearance("Disable PurchaseOrderMaster.PODate", Enabled = false, Criteria = "Cancel = 'True'")]
        [RuleRequiredField("RuleRequiredField for PurchaseOrderMaster.PODate", DefaultContexts.Save)]
        public DateTime PODate
        {
            get { return dtpPOdate; }
            set { SetPropertyValue("PODate", ref dtpPOdate, value); }
        }
        /// <summary>
        /// CMonth is hidden from both views and written only in OnSaving.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public int CMonth { get; set; }

        /// <summary>
        /// The rate type and supplier fields are frozen once lines exist, because the lines were
        /// built from that supplier's price lists.
        /// </summary>
        [Appearance("Appearance Disable PurchaseOrderMaster.RateType", Enabled = false, Criteria = "Purchase_Details.Count > 0 or Cancel_Edit = 'True'")]
        [ImmediatePostData()]
        public RType RateType
        {
            get { return objRateType; }
            set {
                // Changing the rate type clears both supplier fields before storing the new value,
                // because a manual supplier and a price-list party are picked from different
                // sources.
                if (objRateType != value)
                {
                    SupplierName = null;
                    PartyName = null;
                }
                    // Clearing through the two setters runs their logic. Setting PartyName to null
                    // does not refill SupplierName, because the refill is skipped for a null
                    // entry.
                    SetPropertyValue<RType>("RateType", ref objRateType, value);
                    
                }
            }
        

        /// <summary>
        /// SupplierName is required only for manual orders (RateType 0). For QRate orders the
        /// PartyName setter fills it in. The lookup offers only ledgers in the Sundry Creditors
        /// group, and the field is locked once lines exist.
        /// </summary>
        [Appearance("Appearance Disable PurchaseOrderMaster.SupplierName", Enabled = false, Criteria = "Purchase_Details.Count > 0 or Cancel_Edit = 'True'")]
        [Appearance("SupplierName", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "'@This.RateType'=1")]
        [RuleRequiredField("RuleRequiredField for PurchaseOrderMaster.SupplierName", DefaultContexts.Save, TargetCriteria = "'@This.RateType'=0")]
        [ImmediatePostData(true)]
        [DataSourceCriteria("GroupName.GroupName In('Sundry Creditors')")]
        public AccountLedger SupplierName
        {
            get { return objAccountLedger; }
            set { SetPropertyValue("SupplierName", ref objAccountLedger, value); }
        }

        /// <summary>
        /// PartyName is required only for QRate orders. The lookup offers approved price-list rows
        /// valid on or after PODate that belong to the current user's finance year and school.
        /// </summary>
        [Appearance("Disable PurchaseOrderMaster.PartyName", Enabled = false, Criteria = "Purchase_Details.Count > 0 or Cancel_Edit = 'True'")]
        [RuleRequiredField("RuleRequiredField for PurchaseOrderMaster.PartyName", DefaultContexts.Save, TargetCriteria = "'@This.RateType'=1")]
        [Appearance("PartyName", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show,Criteria ="'@This.RateType'=0")]
        [DataSourceCriteria("ValidDate>='@This.PODate' and Approved = 1 and PriceReqNo.FinanceYearId = CurrentFinanceYearId() and PriceReqNo.SchoolId = CurrentUserSchoolId()")]
        [ImmediatePostData()]
        public VenderPriceListDetail PartyName {
            get { return objPartyName; }
            set {
                // Picking a price-list entry also fills SupplierName with that entry's supplier,
                // so SupplierName stays the single supplier used by the rest of the order.
                SetPropertyValue("PartyName", ref objPartyName, value);
                OnChanged("PartyName");
                // Both the entry and its SupplierName link must be present. Otherwise SupplierName
                // keeps its previous value.
                if (objPartyName != null && objPartyName.SupplierName != null)
                     SupplierName = objPartyName.SupplierName.Supplier;
            }
        }

        /// <summary>
        /// Department is required on save and locked once lines exist or the header is locked. Its
        /// lookup uses the criteria on the DataSourceCriteria attribute.
        /// </summary>
        [Appearance("Appearance Disable PurchaseOrderMaster.Department", Enabled = false, Criteria = "Purchase_Details.Count > 0 or Cancel_Edit = 'True'")]
        [RuleRequiredField("RuleRequiredField for PurchaseOrderMaster.Department", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName = 14 and DepartmentType >0")]
        public ERPMaster Department
        {
            get { return objDepartment; }
            set { SetPropertyValue("Department", ref objDepartment, value); }
        }

        /// <summary>
        /// The save rule keeps the percentage between 0 and 100. CashDiscountAmount reads it on
        /// every evaluation.
        /// </summary>
        [Appearance("Disable PurchaseOrderMaster.CashDiscountPer", Enabled = false, Criteria = "Cancel_Edit = 'True'")]
        [RuleRange("RuleRange for Purchase Order Invoice DiscountPer 0 - 100", DefaultContexts.Save, 0, 100, CustomMessageTemplate = "Enter The Value 0 To 100")]
        [ImmediatePostData(true)]
        [VisibleInListView(false)]
        public double CashDiscountPer
        {
            get { return dblCashDiscountPer; }
            set { SetPropertyValue("CashDiscountPer", ref dblCashDiscountPer, value); }
        }


        /// <summary>
        /// CashDiscountAmount is read-only and recomputed on each read. ImmediatePostData refreshes
        /// dependent editors when its inputs change.
        /// </summary>
        [ImmediatePostData(true)]
        [VisibleInListView(false)]
        public double CashDiscountAmount
        {
            get
            {
                object tmpCashDiscRate = null;
                try
                {
                    // Cash discount applies after item discount, tax and the less/add amount. For
                    // example, gross 1000, item discount 100, tax 90, less 40 gives 950, and 2% of
                    // that is 19.00.
                    double? tmpGrossTotal = (GrossTotal - ItemDiscTotal) + TaxAmount - LessAddAmount;
                    tmpCashDiscRate = tmpGrossTotal;
                    tmpCashDiscRate = (tmpCashDiscRate != null) ? (double)tmpCashDiscRate * (CashDiscountPer / 100) : 0;
                    tmpCashDiscRate = (tmpCashDiscRate != null) ? Math.Round((double)tmpCashDiscRate, 2) : 0;
                }
                catch { }
                // Any exception inside the try block is swallowed. The value reached so far is
                // returned, or 0 if there is none, and it is also copied into
                // dblCashDiscountAmount.
                return dblCashDiscountAmount = (tmpCashDiscRate != null) ? (double)tmpCashDiscRate : 0;
            }
        }

        /// <summary>
        /// AdvancedPaid is hidden from both views, yet it is subtracted in both RoundOffAmount and
        /// NetAmount.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [ImmediatePostData(true)]
        [Appearance("Appearance Disable PurchaseOrderMaster.AdvancedPaid", Enabled = false, Criteria = "Cancel_Edit = 'True'")]
        public double AdvancedPaid
        {
            get
            { return dblAdvancedPaid; }
            set
            { SetPropertyValue("AdvancedPaid", ref dblAdvancedPaid, value); }
        }

        /// <summary>
        /// With no lines the alias yields null, which is returned as 0. The sum is rounded to two
        /// places.
        /// </summary>
        [PersistentAlias("Purchase_Details.Sum(OrderQty)")]
        public double? TotalQuantity
        {
            get
            {
                object tempTotalQty = EvaluateAlias("TotalQuantity");
                return Math.Round((tempTotalQty != null ? (double)tempTotalQty : 0), 2);
            }
        }

        /// <summary>
        /// GrossTotal is the sum of quantity times price over the lines. For example, lines of 10 x
        /// 20 and 3 x 5 give 215.
        /// </summary>
        [ImmediatePostData(true)]
        [PersistentAlias("Purchase_Details.Sum(OrderQty*OrderPrice)")]
        public double? GrossTotal
        {
            get
            {
                object tempGrossTotal = EvaluateAlias("GrossTotal");
                return Math.Round((tempGrossTotal != null ? (double)tempGrossTotal : 0), 2);
            }
        }

        /// <summary>
        /// This is each line's percentage discount on quantity times price. For example, 10 x 20 at
        /// 5% gives 10.
        /// </summary>
        [PersistentAlias("Purchase_Details.Sum((OrderQty*OrderPrice)*DiscountPer / 100)")]
        [ImmediatePostData(true)]
        public double? ItemDiscTotal
        {
            get
            {
                object tempitemdisc = EvaluateAlias("ItemDiscTotal");
                return Math.Round((tempitemdisc != null ? (double)tempitemdisc : 0), 2);
            }
        }

        /// <summary>
        /// The lookup offers only tax clauses marked Active. TaxPer and TaxAmount read the chosen
        /// clause's percentage.
        /// </summary>
        [Appearance("Disable PurchaseOrderMaster TaxName", Enabled = false, Criteria = "Cancel_Edit = 'True'")]
        [ImmediatePostData(true)]
        [DataSourceCriteria("Active = 'True'")]
        public VATClause TaxName
        {
            get { return refVATName; }
            set { if (SetPropertyValue("Oid", ref refVATName, value))
                        OnChanged("TaxName");
            }
        }
        [PersistentAlias("TaxName.TaxPer")]
        [ImmediatePostData(true)]
        public double TaxPer
        {
            get
            {
                // With no tax selected the alias yields null, which is treated as 0%.
                object temptaxper = EvaluateAlias("TaxPer");
                return temptaxper != null ? (double)temptaxper : 0;                
            }
        }

        [PersistentAlias("Purchase_Details.Sum(TaxAmount)")]
        [ImmediatePostData(true)]
        public double? TaxAmount
        {
            get
            {
                object tempTaxAmt = EvaluateAlias("TaxAmount");
                // Order-level tax is added to the line taxes. For example, line taxes of 50 on a
                // gross of 1000 with TaxPer 5 give 50 + 50 = 100.
                return Math.Round((tempTaxAmt != null ? (double)tempTaxAmt : 0), 2) + (GrossTotal * (TaxPer / 100));
            }
        }

        /// <summary>
        /// LessAddAmount is subtracted in every total, so a negative value raises the amount
        /// instead of lowering it.
        /// </summary>
        [VisibleInListView(false)]
        [Appearance("Appearance Disable PurchaseOrderMaster.LessAddAmount", Enabled = false, Criteria = "Cancel_Edit = 'True'")]
        [ImmediatePostData(true)]
        public double LessAddAmount
        {
            get { return dblLessAddAmount; }
            set { SetPropertyValue("LessAddAmount", ref dblLessAddAmount, value); }
        }

        [ImmediatePostData(true)]
        [VisibleInListView(false)]
        public double RoundOffAmount
        {
            get
            {
                object tmpRoundOff = null;
                try
                {
                    // Round-off is the step to the nearest whole amount. For example, 931.40
                    // rounds to 931, so the round-off is -0.40.
                    tmpRoundOff = ((GrossTotal - ItemDiscTotal) + TaxAmount - LessAddAmount - CashDiscountAmount) - AdvancedPaid;
                    // Math.Round with no mode rounds halves to even, so 930.5 becomes 930 and
                    // 931.5 becomes 932.
                    tmpRoundOff = Math.Round((double)tmpRoundOff) - (double)tmpRoundOff;
                    // Rounding to two places trims floating-point noise. For example, 931 - 931.4
                    // gives about -0.3999…, which is kept as -0.4.
                    tmpRoundOff = Math.Round((double)tmpRoundOff, 2);
                }
                catch { }
                // As with CashDiscountAmount, an exception leaves 0 or the value reached so far,
                // which is also copied into dblRoundOff.
                return dblRoundOff = tmpRoundOff != null ? (double)tmpRoundOff : 0;
            }
        }

        /// <summary>
        /// NetAmount repeats RoundOffAmount's chain and adds the round-off, so it lands on a whole
        /// number. Worked example: gross 1000, item discount 100, tax 90.40 and less 40 give
        /// 950.40. A 2% cash discount is 19.01, which leaves 931.39 before rounding, and the
        /// round-off of -0.39 brings the net to 931.00.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PurchaseOrderMaster.NetAmount", DefaultContexts.Save)]
        [PersistentAlias("((((((GrossTotal - ItemDiscTotal) + TaxAmount)-(LessAddAmount))+(RoundOffAmount))-CashDiscountAmount)-AdvancedPaid)")]
        public double NetAmount
        {
            get
            {
                object temp = EvaluateAlias("NetAmount");
                return dblNetAmount = temp != null ? Math.Round((double)temp, 2) : 0;
            }
        }


        [RuleRequiredField("RuleRequiredField for PurchaseOrderMaster.RupeesInWords", DefaultContexts.Save)]
        [VisibleInListView(false)]
        public string RupeesInWords
        {
            get
            {
                // The cast drops any fraction, so only the whole part of the net amount is spelled
                // out.
                object temp = ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords((int)NetAmount);
                return temp != null ? (string)temp : "";
            }
        }

        [Size(SizeAttribute.Unlimited)]
        public string TermCondition { get; set; }

        /// <summary>
        /// ModeOfPayments is disabled only when both conditions hold: the mail status is 1 and the
        /// header is locked.
        /// </summary>
        [Appearance("Appearance Disable PurchaseOrderMaster.ModeOfPayments", Enabled = false, Criteria = "MailStatus = 1 and Cancel_Edit = 'True'")]
        public eModeOfPayment ModeOfPayments { get; set; }

        public enum ReportType { WithRate, OnlyQty };
        [Appearance("Appearance Disable PurchaseOrderMaster.POReportType", Enabled = false, Criteria = "MailStatus = 1 and Cancel_Edit = 'True'")]
        public ReportType POReportType { get; set; }

        public DevExpress.Persistent.BaseImpl.FileData POCopyDocument { get; set; }
        
        /// <summary>
        /// FinanceYearId is hidden from both views yet required on save, so code must assign it
        /// before the order is saved.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PurchaseOrderMaster.FinanceYear", DefaultContexts.Save)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public FinanceYearMaster FinanceYearId
        {
            get { return GetPropertyValue<FinanceYearMaster>("FinanceYearId"); }
            set { SetPropertyValue("FinanceYearId", value); }
        }

        /// <summary>
        /// SchoolId is hidden from both views yet required on save, so code must assign it before
        /// saving.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PurchaseOrderMaster.SchoolId", DefaultContexts.Save)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue("SchoolId", value); }
        }

        /// <summary>
        /// UserInput is filled from the current user in AfterConstruction and shown only in list
        /// views.
        /// </summary>
        [VisibleInListView(true)]
        [VisibleInDetailView(false)]
        public UserAccess UserInput
        {
            get { return GetPropertyValue<UserAccess>("UserInput"); }
            set { SetPropertyValue("UserInput", value); }
        }

        /// <summary>
        /// Cancel is disabled while the header is locked. Once an order is cancelled, OnLoaded
        /// keeps both the header and the item lines locked.
        /// </summary>
        [Appearance("Appearance Disable PurchaseOrderMaster.Cancel", Enabled = false, Criteria = "Cancel_Edit = 'True'")]
        public bool Cancel
        {
            get { return boolCancel; }
            set { SetPropertyValue("Cancel", ref boolCancel, value);
                // The cancel date is stamped on every assignment, including unticking Cancel and
                // loading the value.
                CancelDate = DateTime.Now; 
            }
        }
        /// <summary>
        /// CancelDate is hidden from both views and always disabled. It is written only by the
        /// Cancel setter.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [Appearance("Disable PurchaseOrderMaster.CancelDate", Enabled = false)]
        public DateTime CancelDate { get; set; }

        /// <summary>
        /// POPerson is always disabled and hidden. AfterConstruction fills it from the staff record
        /// of the user named in Captions.GlobalUserName.
        /// </summary>
        [Appearance("Disable PurchaseOrderMaster.POPerson", Enabled = false)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public StaffMaster POPerson { get; set; }

        /// <summary>
        /// Status is always disabled. AfterConstruction sets it to false.
        /// </summary>
        [Appearance("Status", Enabled = false)]
        public bool Status
        {
            get { return blStatus; }
            set { SetPropertyValue("Status", ref blStatus, value);}
        }

        [Appearance("MailStatus", Enabled = false)]
        public EmailStatus MailStatus { get; set; }

        [Size(SizeAttribute.Unlimited)]
        public string MailBodyMessage { get; set; }

        public string Remarks { get; set; }

        /// <summary>
        /// DataInput is required on save but hidden from the detail view, so code must assign it.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PurchaseOrderMaster.DataInput", DefaultContexts.Save)]
        [VisibleInListView(true)]
        [VisibleInDetailView(false)]
        
        public DataLocation DataInput
        {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue("DataInput", value); }
        }

        /// <summary>
        /// ApprovalStatus is always read-only here and is written by AllocateNextUser. The second
        /// rule shows it while objFinal is false.
        /// </summary>
        [Appearance("Appearance Disable PurchaseOrderMaster Status 1", Enabled = false)]
        [Appearance("Appearance Disable PurchaseOrderMaster Status 2", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "objFinal == false")]
        public eApprovalstatus ApprovalStatus
        {
            get { return objAppStatus; }
            set { SetPropertyValue("ApprovalStatus", ref objAppStatus, value); }
        }

        /// <summary>
        /// CreateUser is filled by AllocateNextUser only when an approval setting exists. OnLoaded
        /// compares it with the current user to keep the creator's edit rights.
        /// </summary>
        [Appearance("Appearance Disable PurchaseOrderMaster CreateUser", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Enabled = false)]
        [VisibleInListView(false)]
        public UserAccess CreateUser
        {
            get
            {
                return objCreateUser;
            }
            set { SetPropertyValue("CreateUser", ref objCreateUser, value); }
        }

        /// <summary>
        /// FirstApproval is read-only in the view. OnLoaded treats a null value as meaning this
        /// level has not yet acted, which keeps its approver unlocked. The same applies to the
        /// Second, Third, Fourth and Final fields below.
        /// </summary>
        [Appearance("Appearance Disable PurchaseOrderMaster FirstApproval 1", Enabled = false)]
        [Appearance("Appearance Disable PurchaseOrderMaster FirstApproval 2", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show,Criteria = "objFirst == false")]
        [VisibleInListView(false)]
        public UserAccess FirstApproval
        {
            get { return objFirstApproval; }
            set { SetPropertyValue("FirstApproval", ref objFirstApproval, value); }
        }

        /// <summary>
        /// SecondApproval is read-only. While it is null, a second-level approver whose earlier
        /// test failed stays unlocked.
        /// </summary>
        [Appearance("Appearance Disable PurchaseOrderMaster SecondApproval 1", Enabled = false)]
        [Appearance("Appearance Disable PurchaseOrderMaster SecondApproval 2", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "objSecond == false")]
        [VisibleInListView(false)]
        public UserAccess SecondApproval
        {
            get { return objSecondApproval; }
            set { SetPropertyValue("SecondApproval", ref objSecondApproval, value); }
        }

        /// <summary>
        /// ThirdApproval is read-only. While it is null, the third-level approver stays unlocked.
        /// </summary>
        [Appearance("Appearance Disable PurchaseOrderMaster ThirdApproval1", Enabled = false)]
        [Appearance("Appearance Disable PurchaseOrderMaster ThirdApproval", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "objThird == false")]
        [VisibleInListView(false)]
        public UserAccess ThirdApproval
        {
            get { return objThirdApproval; }
            set { SetPropertyValue("ThirdApproval", ref objThirdApproval, value); }
        }

        /// <summary>
        /// FourthApproval is read-only. While it is null, the fourth-level approver stays unlocked.
        /// </summary>
        [Appearance("Appearance Disable PurchaseOrderMaster FourthApproval 1", Enabled = false)]
        [Appearance("Appearance Disable PurchaseOrderMaster FourthApproval 2", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "objFourth == false")]
        [VisibleInListView(false)]
        public UserAccess FourthApproval
        {
            get { return objFourthApproval; }
            set { SetPropertyValue("FourthApproval", ref objFourthApproval, value); }
        }

        /// <summary>
        /// FinalApproval is read-only. While it is null, the final approver stays unlocked.
        /// </summary>
        [Appearance("Disable PurchaseOrderMaster FinalApproval 1", Enabled = false)]
        [Appearance("Disable PurchaseOrderMaster FinalApproval 2", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "objFinal == false")]
        [VisibleInListView(false)]
        public UserAccess FinalApproval
        {
            get { return objFinalApproval; }
            set { SetPropertyValue("FinalApproval", ref objFinalApproval, value); }
        }

        /// <summary>
        /// On the first save, NextUser is set to the lowest configured approval level. It is left
        /// alone on later saves.
        /// </summary>
        [Appearance("Appearance Disable PurchaseOrderMaster NextUser 1", Enabled = false)]
        [Appearance("Appearance Disable PurchaseOrderMaster NextUser 2", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "objFinal == false")]
        [VisibleInListView(false)]
        public UserAccess NextUser
        {
            get
            {
                return objNextUser;
            }
            set { SetPropertyValue("NextUser", ref objNextUser, value); }
        }

        /// <summary>
        /// When no approval setting exists, the first save writes text here of the form status,
        /// "by", the user name and the date as dd/MM/yyyy, followed by " ; ".
        /// </summary>
        [Appearance("Appearance Disable PurchaseOrderMaster ApprovalDetails 1", Enabled = false)]
        [Appearance("Appearance Disable PurchaseOrderMaster ApprovalDetails 2", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "objFinal == false")]
        [Size(SizeAttribute.Unlimited)]
        [VisibleInListView(false)]
        public string ApprovalDetails
        {
            get { return strDetails; }
            set { SetPropertyValue("ApprovalDetails", ref strDetails, value); }
        }

        /// <summary>
        /// Unlike the other header fields, PurchaseUnit locks on Cancel itself rather than on
        /// Cancel_Edit. The lookup offers Purchase Accounts ledgers of the current user's school.
        /// </summary>
        [Appearance("Appearance Disable PurchaseOrderMaster.PurchaseUnit", Enabled = false, Criteria = "Purchase_Details.Count > 0 or Cancel = 'True'")]
        [RuleRequiredField("RuleRequiredField for PurchaseOrderMaster.PurchaseUnit", DefaultContexts.Save)]
        [DataSourceCriteria("GroupName.GroupName In('Purchase Accounts') And SchoolId = CurrentUserSchoolId()")]
        [ImmediatePostData()]
        public AccountLedger PurchaseUnit
        {
            get { return refunitLedger; }
            set { SetPropertyValue("PurchaseUnit", ref refunitLedger, value); }
        }
        private AccountLedger refunitLedger;



        /// <summary>
        /// Aggregated makes the lines part of this order, so they are deleted with it. The
        /// association name pairs this collection with the matching reference on
        /// PurchaseOrderDetail.
        /// </summary>
        [CollectionOperationSet(AllowAdd = true, AllowRemove = true)]
        [Association(@"PUrchaseMaster_PurchaseDetail"), Aggregated]
        public XPCollection<PurchaseOrderDetail> Purchase_Details
        {
            get { return GetCollection<PurchaseOrderDetail>("Purchase_Details"); }
        }

        

        /// <summary>
        /// FnGetItemList rebuilds the order's lines. It needs an object space to create objects,
        /// and it clears the existing lines before checking the supplier.
        /// </summary>
        public void FnGetItemList()
        {
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
            {
                return;
            }
            // The existing lines are removed before regenerating from the supplier's price lists.
            if (Purchase_Details.Count > 0)
            {
                for (int i = 0; i <= Purchase_Details.Count; i++)
                {
                    Purchase_Details[0].Delete();
                }
            }
            // After the clearing step, an order with no supplier ends up with no lines.
            if (SupplierName == null) return;

            // Manual orders get no generated lines. Only QRate orders are filled from price lists.
            if (RateType == RType.QRate && PODate != null)
            {
                // This fetches every approved price-list row for the chosen supplier that is valid
                // on or after the order date.
                IList<VenderPriceListDetail> objVndPriceList = ObjectSpace.GetObjects<VenderPriceListDetail>(
                    CriteriaOperator.Parse("SupplierName.Supplier=? and  ValidDate>=? and Approved=true", SupplierName, PODate));

                if (objVndPriceList.Count > 0)
                {
                    foreach (VenderPriceListDetail sp in objVndPriceList)
                    {
                        // An item already on this order for that price-list entry is not added
                        // again.
                        PurchaseOrderDetail ObjpoDtl = ObjectSpace.FindObject<PurchaseOrderDetail>(
                            CriteriaOperator.Parse("PONo=? and ItemName=? and SupplierName=?", this, sp.PriceReqNo.ItemName, sp));
                        if (ObjpoDtl == null)
                        {
                            ObjpoDtl = ObjectSpace.CreateObject<PurchaseOrderDetail>();
                            // The back-reference is set before the line is added to the
                            // collection, linking both ends of the association.
                            ObjpoDtl.PONo = this;
                            ObjpoDtl.ItemName = sp.PriceReqNo.ItemName;
                            // Generated lines start at quantity 1 for the user to adjust.
                            ObjpoDtl.OrderQty = 1;
                            ObjpoDtl.Remarks = null;
                            Purchase_Details.Add(ObjpoDtl);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// AvailableSupplier is hidden, and it reads ObjectSpace, which must already be set when
        /// the collection is first built.
        /// </summary>
        [Browsable(false)]
        public XPCollection<AccountLedger> AvailableSupplier
        {
            get
            {
                // Built once and then only re-filtered. AllowNone stops the lookup from adding or
                // removing ledgers.
                if (_LedgerName == null)
                {
                    // GetObjects returns an IList, and the as-cast turns it into the XPCollection
                    // whose Criteria RefreshAvailableSupplier later changes.
                    _LedgerName = (ObjectSpace.GetObjects<AccountLedger>()) as XPCollection<AccountLedger>;
                    // Compares the enum by its name, so renaming RType.Manual would silently send
                    // every order down the price-list branch.
                    _LedgerName.BindingBehavior = CollectionBindingBehavior.AllowNone;
                }
                return _LedgerName;
            }
        }

        /// <summary>
        /// RefreshAvailableSupplier narrows the cached ledger collection by rate type. It does
        /// nothing until AvailableSupplier has built the collection.
        /// </summary>
        private void RefreshAvailableSupplier()
        {
            if (_LedgerName == null) return;
            if (objRateType.ToString() == "Manual")
            {
                // If no Sundry Creditors group exists, the collection keeps its previous criteria.
                AccountGroup ObjGrp = ObjectSpace.FindObject<AccountGroup>(new BinaryOperator("GroupName", "Sundry Creditors"));
                if (ObjGrp != null)
                    _LedgerName.Criteria = new BinaryOperator("GroupName", ObjGrp);
            }
            else
            {
                // Quoted-rate suppliers come only from approved price lists still valid on the
                // order date. Manual orders use the Sundry Creditors group instead.
                if (PODate == null) return;
                IList<VenderPriceListDetail> objVndPriceList = ObjectSpace.GetObjects<VenderPriceListDetail>(
                    CriteriaOperator.Parse("ValidDate>=? and Approved = true", PODate));
                // In the quoted-rate branch the result is a list built by the object space, so
                // this check stops further work only on a null result.
                if (objVndPriceList == null) return;
                int VTotalCount = objVndPriceList.Count;
                string[] sp = new string[VTotalCount];
                if (objVndPriceList.Count > 0)
                {
                    for (int i = 0; i < objVndPriceList.Count; i++)
                    {
                        // Keeps one supplier Oid per approved price-list row, so a supplier with
                        // several valid rows appears more than once in the In list.
                        sp[i] = objVndPriceList[i].SupplierName.Supplier.Oid.ToString();
                    }
                    // For example, valid rows for suppliers A, A and B give In(A, A, B), which
                    // matches the two ledgers A and B.
                    _LedgerName.Criteria = new InOperator("Oid", sp);
                }
                else
                {
                    AccountGroup ObjGrp = ObjectSpace.FindObject<AccountGroup>(new BinaryOperator("GroupName", "Sundry Creditors"));
                    if (ObjGrp != null)
                        _LedgerName.Criteria = new BinaryOperator("GroupName", ObjGrp);
                    // The criteria is reset to the creditor group before the exception, so the
                    // supplier list still falls back to all Sundry Creditors after the user sees
                    // the message.
                    throw new UserFriendlyException("Approvel Supplier Not Avaiable");
                }
            }
        }
        /// <summary>
        /// AllocateNextUser is called from OnSaving only on the first save of a new order. It sets
        /// the status, the next approver and the creator for the approval chain.
        /// </summary>
        public void AllocateNextUser()
        {
            ApprovalSetting objLeaveApp = Session.FindObject<ApprovalSetting>(CriteriaOperator.Parse("ScreenName = ?", eScreenName.PurchaseOrder));
            // With no approval setting for this screen, the order counts as approved on its first
            // save and the approver is stamped into the details text.
            if (objLeaveApp == null)
            {
                objAppStatus = eApprovalstatus.Approved;
                // The status name, the current user name and the date in day/month/year form are
                // written straight into the backing field.
                strDetails = objAppStatus + " by " + SecuritySystem.CurrentUserName + " On " + DateTime.Now.Date.ToString("dd/MM/yyyy") + " ; ";
            }
            else
            {
                // Writes the backing fields directly, so no change notification is raised for
                // status, next user or creator.
                objAppStatus = eApprovalstatus.Submitted;
                // The order goes to the lowest approval level that has a user set. Empty levels
                // are skipped.
                if (objLeaveApp.FirstLevelApproval != null)
                    objNextUser = objLeaveApp.FirstLevelApproval;
                else if (objLeaveApp.SecondlevelApproval != null)
                    objNextUser = objLeaveApp.SecondlevelApproval;
                else if (objLeaveApp.ThirdLevelApproval != null)
                    objNextUser = objLeaveApp.ThirdLevelApproval;
                else if (objLeaveApp.FourthlevelApproval != null)
                    objNextUser = objLeaveApp.FourthlevelApproval;
                else if (objLeaveApp.FinalApproval != null)
                    objNextUser = objLeaveApp.FinalApproval;
                // The creator is looked up by the current user name. It is set only on this
                // approval path, so orders without an approval setting keep CreateUser null.
                objCreateUser = Session.FindObject<UserAccess>(new BinaryOperator("UserName", SecuritySystem.CurrentUserName));
            }
        }

        /// <summary>
        /// VisibleApprovel is called from OnLoaded for orders that are not cancelled. Without an
        /// ApprovalSetting, all five flags stay false.
        /// </summary>
        public void VisibleApprovel()
        {
            ApprovalSetting objLeaveApp = Session.FindObject<ApprovalSetting>(CriteriaOperator.Parse("ScreenName = ?", eScreenName.PurchaseOrder));
            if (objLeaveApp == null) return;
            // These flags drive the visibility of the approval fields. A level appears only when
            // the setting names a user for it.
            if (objLeaveApp.FirstLevelApproval != null)
                objFirst = true;
            if (objLeaveApp.SecondlevelApproval != null)
                objSecond = true;
            if (objLeaveApp.ThirdLevelApproval != null)
                objThird = true;
            if (objLeaveApp.FourthlevelApproval != null)
                objFourth = true;
            if (objLeaveApp.FinalApproval != null)
                objFinal = true;
        }

        public void CheckPurchasedQty()
        {
            foreach (PurchaseOrderDetail ar in Purchase_Details)
            {
            }
        }
    }
    
}
