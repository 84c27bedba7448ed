/*
 * Records one fine payment receipt against a LendingBooks loan, through the association the loan
 * aggregates. The edit flag starts from Captions.EditReceiptPayable, and AfterConstruction forces
 * it true for new receipts only. That flag, Cancel and the loan's Paid flag decide which fields
 * the appearance rules lock. Saving copies the loan's academic year when none is set and writes
 * today's date into the loan's Remarks. Setting Verifed outside loading records the current user's
 * staff as verifier.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.Model;
using System.ComponentModel;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Settings;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace ZalroTor.Module.BusinessObjects.Library
{
    [DefaultClassOptions]
    [NavigationItem(false)]
    [DefaultProperty("PaidDate")]
    public class LibraryFineAmount : BasePersistentObject
    {
        bool objverfi;
        protected IObjectSpace ObjectSpace { get; set; }
        /// <summary>
        /// Loaded receipts keep the global setting, while new ones are always editable.
        /// </summary>
        bool edit = Captions.EditReceiptPayable;
        [NonPersistent]
        [Browsable(false)]
        public bool EditAllowed { get { return edit; } }
        public LibraryFineAmount(Session session)
            : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            edit = true;
        }
        protected override void OnSaving()
        {
            base.OnSaving();
            
            // A receipt takes the loan's academic year when none is set. LendingID's required-field
            // rule keeps a receipt with no loan from being saved.
            if (AcademicYearId == null) AcademicYearId = LendingID.AcademicYearId;
            // The date lands in the loan's Remarks; if the loan is saved too, its own OnSaving
            // replaces it with the full date and time.
            LendingID.Remarks = DateTime.Now.Date.ToString();
            
        }

        [Association("LibraryFineAmountReferences")]
        [RuleRequiredField("RuleRequiredField for LibraryFineAmount.LendingID", DefaultContexts.Save)]
        [ImmediatePostData]
        public LendingBooks LendingID
        {
            get;
            set;
        }
        int receiptNo;
        /// <summary>
        /// And binds tighter than Or in the criteria language, so the field locks when the loan is
        /// Paid, or when the receipt is both cancelled and not editable.
        /// </summary>
        [Appearance("Disable LibraryFineAmount.ReceiptNo", Enabled = false, Criteria = "LendingID.Paid='True' or Cancel = 'True' and EditAllowed = 'False'")]
        public int ReceiptNo
        {
            get { return receiptNo; }
            set { SetPropertyValue("ReceiptNo", ref receiptNo, value); }
        }
        DateTime paidDate;
        [Appearance("Disable LibraryFineAmount.PaidDate", Enabled = false, Criteria = "LendingID.Paid='True' or Cancel = 'True' and EditAllowed = 'False'")]
        public DateTime PaidDate
        {
            get { return paidDate; }
            set { SetPropertyValue("PaidDate", ref paidDate, value); }
        }
        double paidAmount;
        [Appearance("Disable LibraryFineAmount.PaidAmount", Enabled = false, Criteria = "LendingID.Paid='True' or Cancel = 'True' and EditAllowed = 'False'")]
        public double PaidAmount
        {
            get { return paidAmount; }
            set { SetPropertyValue("PaidAmount", ref paidAmount, value); }
        }

        /// <summary>
        /// The loan's balance, so every receipt of one loan shows the same figure.
        /// </summary>
        [PersistentAlias("LendingID.BalanceAmount")]
        public double BalanceAmount
        {
            get
            {
                object balanceamt = EvaluateAlias("BalanceAmount");
                // The alias evaluates to null when the receipt has no loan; the balance then
                // reads as zero.
                return balanceamt == null ? 0 : (double)(balanceamt);
            }
        }

        [Appearance("Disable LendingBooks Verifed", Enabled = false, Criteria = "Cancel = 'True' or EditAllowed= 'False'")]
        public bool Verifed
        {
            get { return objverfi; }
            set
            {
                SetPropertyValue("Verifed", ref objverfi, value);
                // The IsLoading check keeps a receipt read from the database from being restamped
                // with whoever opened it; users without a staff link leave VerifyStaff unchanged.
                if (!IsLoading && Verifed == true)
                {
                    UserAccess userName = SecuritySystem.CurrentUser as UserAccess;
                    if (userName != null && userName.StaffName != null)
                        VerifyStaff = userName.StaffName;
                }
            }
        }
        [Appearance("Disable LendingBooks.VerifyStaff", Enabled = false)]
        public StaffMaster VerifyStaff { get; set; }
        /// <summary>
        /// Once set true the field locks, so a cancellation cannot be undone in the view.
        /// </summary>
        [Appearance("Disable LibraryFineAmount.Cancel", Enabled = false, Criteria = "Cancel = 'True' or EditAllowed= 'False'")]
        public bool Cancel { get; set; }
        [Appearance("Disable LibraryFineAmount.CancelDate", Enabled = false)]
        public DateTime CancelDate { get; set; }
        #region ISchoolDependent
        /// <summary>
        /// Hidden in both views, so it is filled in code, from the loan in OnSaving when empty.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for LibraryFineAmount.AcademicYearId", DefaultContexts.Save)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public AcademicYearMaster AcademicYearId { get; set; }
        #endregion
    }
}
