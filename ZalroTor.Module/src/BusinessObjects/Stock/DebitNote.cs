/*
 * Records a debit note raised against a supplier's purchase inward invoice and, on save, posts it
 * to the ledger book as a two-row voucher. OnSaving first runs fnPostingToLedgerBook when
 * Captions.ShowAccounts is set. Then, for type 0 or TaxDuties, it deletes any detail rows, because
 * those types carry a single Amount instead. IsDelete, set in OnDeleting, and Cancel both make the
 * posting remove the invoice's entries and write no new ones. The appearance rules show Amount for
 * types 0 and 3, and NetAmount with the detail grid for types 1 and 2.
 */
using System;
using System.Drawing;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.Xpo.DB;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Accounts;
using System.ComponentModel.DataAnnotations;
using ZalroTor.Module.BusinessObjects.Stock;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp.ConditionalAppearance;
using System.Linq;
using DevExpress.Xpo.Helpers;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Settings;
namespace ZalroTor.Module.BusinessObjects.Stock
{
    [DefaultClassOptions]
    [NavigationItem("Accounts")]
    [System.ComponentModel.DisplayName("DebitNote")]
    public class DebitNote : BasePersistentObject, IFinanceYearDependent, ISchoolDependent , ISupportSequentialNumber, IDataInputDependent
    {
        #region Variables

        #endregion
        protected IObjectSpace ObjectSpace { get; set; }
        bool IsDelete;
        bool fifo = false;
        bool Cancel_Edit = false;

        private DateTime dtpDate = DateTime.Today;
        private ERPMaster objDepartment;
        private ERPMaster objIssueDepartment;
        private eConsumptionType objConsumptionType;
        private String strRemarks;
        private Boolean boolCancel;

        #region Constructor
        public DebitNote(Session session)
            : base(session)
        {
        }

        #endregion
        #region Events
        /// <summary>
        /// Posting runs before the detail rows are removed. The types that lose their details post
        /// Amount, not NetAmount, so removing the rows does not change the amount just posted.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            if (Captions.ShowAccounts)
            {
                fnPostingToLedgerBook();
            }
            
           if((int)DebitNotetype == 0 || DebitNotetype == eDeitNoteType.TaxDuties)
            {
                if (DebitNoteDetails.Count > 0)
                {
                    for (int cnt = DebitNoteDetails.Count - 1; cnt >= 0; cnt--)
                    {
                        DebitNoteDetails[cnt].Delete();
                    }
                }
            }
        }
        /// <summary>
        /// Only raises the flag. Any posting run after this point takes its removal branch instead
        /// of writing entries.
        /// </summary>
        protected override void OnDeleting()
        {
            base.OnDeleting();
            IsDelete = true;
        }
        #endregion
        #region Properties

        [PersistentAlias("SequentialNumber")]
        [RuleRequiredField("RuleRequiredField for DebitNote.EntryNo", DefaultContexts.Save)]
        public Int32 EntryNo
        {
            // Reads the sequential number through the SequentialNumber alias.
            get
            {
                String strTemp = Convert.ToString(EvaluateAlias("EntryNo"));
                return strTemp != null ? Convert.ToInt32(strTemp) : 0;
            }
        }

        public string EntryCode
        {
            // Builds the display code from PrefixCode and the sequence number padded to four
            // digits. For example, number 7 gives the prefix followed by 0007.
            get
            {
                string strCode = PrefixCode(ClassInfo, "");
                string strTemp = Convert.ToString(EvaluateAlias("EntryNo"));
                strTemp = strCode + strTemp.PadLeft(4, '0');
                return strTemp;
            }
        }

        [RuleRequiredField("RuleRequiredField for DebitNote.Date", DefaultContexts.Save)]
        public DateTime Date
        {
            get
            {
                return dtpDate;
            }
            set
            {
                SetPropertyValue("Date", ref dtpDate, value);
            }
        }

        /// <summary>
        /// Only ledgers in the Sundry Creditors group of the current user's school are offered. The
        /// immediate post lets the InvoiceNo list refilter on the chosen supplier.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for DebitNote.SupplierName", DefaultContexts.Save)]
        [DataSourceCriteria("GroupName.GroupName In('Sundry Creditors') And SchoolId = CurrentUserSchoolId()")]
        [ImmediatePostData]
        public AccountLedger SupplierName { get; set; }

        /// <summary>
        /// Lists only uncancelled inward entries of the selected supplier. Its string form becomes
        /// the voucher and invoice number of the posted entries.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for DebitNote.InvoiceNo", DefaultContexts.Save)]
        [DataSourceCriteria("SupplierName='@This.SupplierName' and Cancel='False'")]
        [ImmediatePostData]
        public PurchaseInWardMaster InvoiceNo { get; set; }

        [RuleRequiredField("RuleRequiredField for DebitNote.DebitNotetype", DefaultContexts.Save)]
        public eDeitNoteType DebitNotetype { get; set; }

        /// <summary>
        /// Required only for the types that post Amount, 0 and 3.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for DebitNote.Amount", DefaultContexts.Save, TargetCriteria = "DebitNotetype in (0,3)")]
        [Appearance("Appearance for DebitNote.Amount", Visibility = ViewItemVisibility.Hide, Criteria = "DebitNotetype in (1,2)")]
        public double Amount { get; set; }

        /// <summary>
        /// Sum of the detail Amounts, rounded to two places, and 0 with no details. For example,
        /// 12.5 plus 3.125 gives 15.625, which Math.Round's default to-even rule makes 15.62.
        /// </summary>
        [Appearance("Appearance for DebitNote.NetAmount", Visibility = ViewItemVisibility.Hide, Criteria = "DebitNotetype in (0,3)")]
        [PersistentAlias("DebitNoteDetails.Sum(Amount)")]
        public double? NetAmount { get { object tempObject = EvaluateAlias("NetAmount"); return Math.Round(tempObject != null ? (double)tempObject : 0, 2); } }

        [Size(SizeAttribute.Unlimited)]
        public String Remarks
        {
            get
            {
                return strRemarks;
            }
            set
            {
                SetPropertyValue<String>("Remarks", ref strRemarks, value);
            }
        }


        /// <summary>
        /// Once saved as true, the appearance rule disables the field.
        /// </summary>
        [Appearance("Disable DebitNote.Cancel", Enabled = false, Criteria = "Cancel = 'True'")]
        public Boolean Cancel
        {
            get
            {
                return boolCancel;
            }
            set
            {
                SetPropertyValue<Boolean>("Cancel", ref boolCancel, value);
                // Every assignment restamps CancelDate with the current time, whether Cancel
                // becomes true or false.
                CancelDate = DateTime.Now;
            }
        }

        [VisibleInDetailView(true)]
        [VisibleInListView(false)]
        [Appearance("Disable DebitNote.CancelDate", Enabled = false)]
        public DateTime CancelDate { get; set; }

        [RuleRequiredField("RuleRequiredField for DebitNote.FinanceYear", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public FinanceYearMaster FinanceYearId
        {
            get { return GetPropertyValue<FinanceYearMaster>("FinanceYearId"); }
            set { SetPropertyValue<FinanceYearMaster>("FinanceYearId", value); }
        }

        [RuleRequiredField("RuleRequiredField for DebitNote.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        [RuleRequiredField("RuleRequiredField for DebitNote.DataInput", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public DataLocation DataInput
        {
            get
            {
                return GetPropertyValue<DataLocation>("DataInput");
            }
            set
            {
                SetPropertyValue<DataLocation>("DataInput", value);
            }
        }

        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public UserAccess UserInput
        {
            get
            {
                return GetPropertyValue<UserAccess>("UserInput");
            }
            set
            {
                SetPropertyValue<UserAccess>("UserInput", value);
            }
        }


        

        
        /// <summary>
        /// Aggregated, so the detail rows belong to the note and are deleted with it.
        /// </summary>
        [Aggregated, DevExpress.Xpo.Association("DebitNoteReferenceDetail", typeof(DebitNoteDetail))]
        [Appearance("Appearance for DebitNote.DebitNoteDetails", Visibility = ViewItemVisibility.Hide, Criteria = "DebitNotetype in (0,3)")]
        public XPCollection<DebitNoteDetail> DebitNoteDetails
        {
            get
            {
                return GetCollection<DebitNoteDetail>("DebitNoteDetails");
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Writes two LedgerBook rows keyed by invoice number, school, finance year and the name
        /// 'DebitNote'. VoucherSNo 1 debits the Purchase A/c ledger, and VoucherSNo 2 credits the
        /// supplier ledger with the same amount.
        /// </summary>
        private void fnPostingToLedgerBook()
        {
            int iVoucherSNo = 1;
            // Without an invoice there is no voucher key, so nothing is posted or removed.
            if (InvoiceNo == null) return;

            // The object space is looked up from this object. Objects outside any object space
            // skip posting entirely.
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            School objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("oid = CurrentUserSchoolId()"));
            FinanceYearMaster financeYear = ObjectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));
            // Existing row 1 for this invoice in the user's current school and year. Because the
            // key is the invoice, a later save of any note on the same invoice finds and
            // overwrites these rows.
            LedgerBook lb = ObjectSpace.FindObject<LedgerBook>(CriteriaOperator.Parse("[VoucherNo] = ? And SchoolId = ? and VoucherName = 'DebitNote' And [FinanceYearId] = ? And [VoucherSNo] = 1", Convert.ToString(InvoiceNo), objSchool.Oid, financeYear.Oid));

            // && binds tighter than ||, so removal runs when a row 1 exists and the note is being
            // deleted, or whenever Cancel is true.
            if (lb != null && IsDelete || Cancel)
            {
                using (XPCollection<LedgerBook> lbColl = new XPCollection<LedgerBook>(Session, CriteriaOperator.Parse("[VoucherNo] = ? And SchoolId = ? and VoucherName = 'DebitNote' And [FinanceYearId] = ?", Convert.ToString(InvoiceNo), objSchool.Oid, financeYear.Oid)))
                {
                    // Deletes every row of the voucher, both serial numbers, not just row 1.
                    Session.Delete(lbColl);
                }
            }
            
            // A deleted or cancelled note ends here with no entries left for its invoice.
            if (IsDelete || Cancel) return;

            if(lb == null) lb = ObjectSpace.CreateObject<LedgerBook>();
            double dblAmount = 0;
            // For example, type 0 with Amount 500 posts 500, while a type-1 note with details of
            // 300 and 200 posts the NetAmount of 500.
            if((int)DebitNotetype == 0 || DebitNotetype == eDeitNoteType.TaxDuties) dblAmount = Amount;
            else dblAmount = Convert.ToDouble(NetAmount);
            // Group for a new Purchase A/c ledger. It is used only when the school has none yet.
            AccountGroup objNssetLed = ObjectSpace.FindObject<AccountGroup>(new BinaryOperator("GroupName", "Purchase Accounts"));
            AccountLedger LogLed = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse(string.Format("[LedgerName] = '{0}' And SchoolId = '{1}'", "Purchase A/c", objSchool.Oid)));
            // Creates the school's Purchase A/c ledger on first use, so both voucher rows always
            // have a counter ledger.
            if (LogLed == null)
            {
                LogLed = ObjectSpace.CreateObject<AccountLedger>();
                LogLed.LedgerName = "Purchase A/c";
                LogLed.GroupName = objNssetLed;
                LogLed.SchoolId = objSchool;
            }
            // Row 1 debits Purchase A/c. LedgerName and GroupName hold the supplier as the other
            // side of the entry.
            lb.VoucherNo = Convert.ToString(InvoiceNo);
            lb.InvoiceNo = Convert.ToString(InvoiceNo);
            lb.VoucherDate = Date;
            lb.AccountLedger = LogLed;
            lb.VoucherName = "DebitNote";
            lb.VoucherSNo = iVoucherSNo;
            lb.DebitAmount = dblAmount;
            lb.CreditAmount = 0;
            lb.Narration = "";
            lb.GroupName = SupplierName.GroupName;
            lb.LedgerName = SupplierName;
            lb.IsAdvance = false;
            lb.VoucherType = 3;
            lb.SchoolId = objSchool;
            lb.FinanceYearId = financeYear;

            // Row 2 is looked up separately, so an existing pair is updated in place rather than
            // duplicated.
            lb = ObjectSpace.FindObject<LedgerBook>(CriteriaOperator.Parse("[VoucherNo] = ? And SchoolId = ? and VoucherName = 'DebitNote' And [FinanceYearId] = ? And [VoucherSNo] = 2", Convert.ToString(InvoiceNo), objSchool.Oid, financeYear.Oid));
            if (lb == null) lb = ObjectSpace.CreateObject<LedgerBook>();
            iVoucherSNo++;
            lb.VoucherNo = Convert.ToString(InvoiceNo);
            lb.InvoiceNo = Convert.ToString(InvoiceNo);
            lb.VoucherDate = Date;
            // Row 2 mirrors row 1. The supplier ledger is credited, and Purchase A/c becomes the
            // other side.
            lb.AccountLedger = SupplierName;
            lb.VoucherName = "DebitNote";
            lb.VoucherSNo = iVoucherSNo;
            lb.DebitAmount = 0;
            lb.CreditAmount = dblAmount;
            lb.Narration = "";
            lb.GroupName = LogLed.GroupName;
            lb.LedgerName = LogLed;
            lb.IsAdvance = false;
            lb.VoucherType = 3;
            lb.SchoolId = objSchool;
            lb.FinanceYearId = financeYear;
        }
        #endregion
    }
}
