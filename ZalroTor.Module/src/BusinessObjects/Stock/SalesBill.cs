/*
 * Defines a persisted sales bill: a header with date, department, transaction type, student and
 * tax choice, plus an aggregated set of detail lines whose net amounts drive the totals.
 * GrossTotal sums the lines and TaxAmount applies the tax percentage. RoundOffAmount brings the
 * result to a whole number, and BillAmount adds LessAddAmount and Others on top. A new bill takes
 * its date from the session and its issuing staff and input user from the current login. Saving
 * pushes the cancel flag to the lines and keeps a matching HostelCautionFee entry for hostel
 * students; deleting the bill removes that entry.
 */
using System;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Demos;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Stock;
namespace ZalroTor.Module.BusinessObjects.Stock
{
    /// <summary>
    /// Cancelled bills are drawn in red strikeout across every item of the view.
    /// </summary>
    [DefaultClassOptions]
    [Hint("Create Sales Receipt ( Key F12 )", ViewType.ListView)]
    [NavigationItem("Inventory")]
    [System.ComponentModel.DisplayName("Sales Bill Entry")]
    [DefaultProperty("BillNo")]
    [Appearance("SalesBill Cancel Bill No ", TargetItems = "*", Criteria = "Cancel = true", FontColor = "Red", FontStyle = FontStyle.Strikeout)]
    public class SalesBill : BasePersistentObject, ISupportSequentialNumber, ISchoolDependent, IFinanceYearDependent, IDataInputDependent
    {
        #region Declaration
        /// <summary>
        /// Set from the object space holding this bill, both in AfterConstruction and in
        /// fnInsertHostelCautionFee; it stays null when the object has no object space.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        /// <summary>
        /// Compared with Cancel in OnSaving; when the two differ, the detail lines are updated.
        /// </summary>
        bool Cancel_Edit;
        /// <summary>
        /// Appearance rules read this as 'edit'; when it is false they disable the date,
        /// department, tax and less/add amount. New bills reset it to true in AfterConstruction.
        /// </summary>
        public bool edit = Captions.EditReceiptPayable;
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool DateVisible { get; private set; }
        DateTime dtpBillDate;
        string strRemarks;
        ERPMaster objDepartment;
        bool boolCancel;
        VATClause refVATName;
        double dblBillAmount;
        double dblRoundOff;
        double dblLessAddAmount;
        string objRefNo;
        /// <summary>
        /// The values are explicit and skip 1, and StudentIssue takes 4. Criteria compare against
        /// these numbers, so TransactionType = 2 means CreditSales.
        /// </summary>
        public enum eTransactionType
        {
            CashSales = 0,
            CreditSales = 2,
            CautionDeposit = 3,
            StudentIssue
        }
        #endregion Declaration

        public SalesBill(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            edit = true;
            BillDate = System.DateTime.Now.Date;
            // The local date is set first and then replaced by the Now function evaluated through
            // the session. The bill date therefore follows that evaluation, not the workstation
            // clock.
            DateTime dttry = (DateTime)(Session.Evaluate(typeof(XPObjectType), new FunctionOperator(FunctionOperatorType.Now), null));
            BillDate = dttry.Date;

            DateVisible = true;
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            // Without an object space, IssuePerson and UserInput are left unset.
            if (ObjectSpace == null) return;
            // IssuePerson comes from the UserAccess matched by the global user name, and UserInput
            // from the one matched by the current user id. The two lookups are independent, and
            // either may find nothing.
            UserAccess loginUser = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
            if (loginUser != null)
                IssuePerson = loginUser.StaffName;
            UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
        }
        protected override void OnSaving()
        {
            base.OnSaving();
            // CMonth is refreshed on every save, so changing BillDate and saving moves the bill to
            // the new month (1 to 12).
            CMonth = BillDate.Month;

            // Syncing the detail lines and the caution fee runs only during a real save, not while
            // the object is loading.
            if (!IsLoading && IsSaving && SalesBillDetails != null)
            {
                // When Cancel differs from Cancel_Edit, each detail line receives the header's
                // Cancel value.
                if (Cancel_Edit != Cancel)
                    UpdateDetailCancel();
                if (Cancel)
                {
                    Status = eSalesBillStatus.Cancel;
                }


                // Runs after the cancel handling, so the caution fee entry copies the bill's
                // current Cancel flag and amount.
                fnInsertHostelCautionFee("I");
            }
        }

        protected override void OnDeleting()
        {
            base.OnDeleting();
            // Removes the HostelCautionFee entry linked to this bill, if one exists, as the bill
            // is deleted.
            fnInsertHostelCautionFee("D");
        }

        [RuleRequiredField("RuleRequiredField for SalesBill.BillNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public int BillNo
        {
            // Reads SequentialNumber through the alias and converts it to an int by way of its
            // string form.
            get
            {
                string tmpColumnContent = Convert.ToString(EvaluateAlias("BillNo"));
                if (tmpColumnContent != null)
                    return Convert.ToInt32(tmpColumnContent);
                return 0;
            }
        }
        public string BillCode
        {
            get
            {
                // Joins the class prefix to the bill number padded to four digits: prefix P with
                // bill 27 gives P0027. Numbers of five or more digits are kept whole, because
                // PadLeft never truncates.
                string strPrefix = PrefixCode(ClassInfo, "");
                string strValue;
                strValue = Convert.ToString(EvaluateAlias("BillNo"));
                strValue = strPrefix + strValue.PadLeft(4, '0');
                return strValue;
            }
        }

        [Appearance("Appearance Disable Edit SalesBill.BillDate", Enabled = false, Criteria = "DateVisible= 'False'")]
        [Appearance("Appearance Disable SalesBill.BillDate", Enabled = false, Criteria = "Cancel = 'True' or edit ='False'")]
        [RuleRequiredField("RuleRequiredField for SalesBill.Billdate", DefaultContexts.Save)]
        public DateTime BillDate
        {
            get { return dtpBillDate; }
            set { SetPropertyValue("Billdate", ref dtpBillDate, value); }
        }

        [Appearance("Appearance Disable SalesBill.RefNo1", Enabled = false, Criteria = "TransactionType = 2")]
        [Appearance("Appearance Disable SalesBill.RefNo2", Enabled = false, Criteria = "SalesBillDetails.Count > 0 or Cancel = 'True'")]
        public string RefNo
        {
            get
            {
                // While a credit sales bill is loading, the getter overwrites the stored value
                // with the challan reference looked up for IssuedStudent. The value read can
                // therefore differ from the one last stored.
                if ((TransactionType == eTransactionType.CreditSales) && IsLoading)
                {
                    string tmpRefNo = StudentInfo.Func.ChallanRefNo(IssuedStudent);
                    objRefNo = (tmpRefNo != null ? tmpRefNo : null);
                }
                return objRefNo;
            }
            set
            {
                SetPropertyValue("RefNo", ref objRefNo, value);
            }
        }

        /// <summary>
        /// In the UI, Department is locked once detail lines exist, after cancellation, or when
        /// edit is false. The lookup offers only ERPMaster rows matching the DataSourceCriteria.
        /// </summary>
        [Appearance("Appearance Disable Edit SalesBill.Department", Enabled = false, Criteria = "SalesBillDetails.Count > 0 or Cancel = 'True' or edit ='False'")]
        [RuleRequiredField("RuleRequiredField for SalesBill.Department", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName=14 and DepartmentType > 0")]
        [ImmediatePostData(true)]
        public ERPMaster Department
        {
            get { return objDepartment; }
            set { SetPropertyValue("Department", ref objDepartment, value); }
        }

        [Appearance("Appearance Disable SalesBill.TransactionType", Enabled = false, Criteria = "SalesBillDetails.Count > 0 or Cancel = 'True'")]
        [DataSourceCriteria("eTransactionType in ('Cash','Deposit')")]
        public eTransactionType TransactionType { get; set; }

        /// <summary>
        /// Required only when TransactionType is 2 (CreditSales). The lookup offers students of the
        /// current academic year whose status short description is N, A or T.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for SalesBill.NetAmount", DefaultContexts.Save, TargetCriteria = "TransactionType = 2")]
        [DataSourceCriteria("AcademicYearId = CurrentAcademicYearId() and Status.ShortDesc In ('N','A','T')")]
        [ImmediatePostData(true)]
        [Appearance("Appearance Disable SalesBill.IssuedStudent", Enabled = false, Criteria = "SalesBillDetails.Count > 0 or Cancel = 'True'")]
        public StudentSection IssuedStudent { get; set; }

        [ImmediatePostData(true)]
        [PersistentAlias("SalesBillDetails.Sum(NetAmount)")]
        public Nullable<double> GrossTotal
        {
            get
            {
                // The alias sums NetAmount over the detail lines. With no lines it yields null and
                // the property returns 0; any other result is rounded to two decimals.
                object tmpTotal = EvaluateAlias("GrossTotal");
                return Math.Round(tmpTotal != null ? (double)tmpTotal : 0, 2);
            }
        }

        [Appearance("Disable SalesBill TaxName", Enabled = false, Criteria = "Cancel = 'True' or edit= 'False'")]
        [ImmediatePostData(true)]
        public VATClause TaxName
        {
            get { return refVATName; }
            set
            {
                if (SetPropertyValue("Oid", ref refVATName, value))
                    OnChanged("TaxName");
            }
        }

        [PersistentAlias("TaxName.TaxPer")]
        [ImmediatePostData(true)]
        public double TaxPer
        {
            get
            {
                // Follows TaxName; when no tax clause is selected the alias yields null and the
                // percentage is 0.
                object tmpTaxPer = EvaluateAlias("TaxPer");
                return tmpTaxPer != null ? (double)tmpTaxPer : 0;
            }
        }

        [ImmediatePostData(true)]
        public double? TaxAmount
        {
            get
            {
                // GrossTotal times TaxPer as a fraction: a gross of 200 at 18 percent gives 36.
                // GrossTotal never returns null, so the result stays a number.
                double? result = 0;
                result += GrossTotal * (TaxPer / 100);
                return result;
            }
        }


        [Appearance("Appearance Disable SalesBill.LessAddAmount", Enabled = false, Criteria = "Cancel = 'True' or edit= 'False'")]
        [ImmediatePostData(true)]
        [VisibleInListView(false)]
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
                // Gives the gap between the bill rounded to a whole number and the bill itself.
                // With gross 100, tax 5 and less 0.4 the bill is 104.6; Math.Round gives 105, so
                // the round-off is 0.4. Math.Round rounds halves to even, so 104.5 becomes 104 and
                // the round-off is -0.5. An exception is swallowed, and whatever value was reached
                // is returned, or 0 if none.
                object value = null;
                double? TBillAmount = 0;
                double TLessAmount = 0;
                try
                {
                    TBillAmount = GrossTotal + TaxAmount;
                    TLessAmount = LessAddAmount;

                    value = (TBillAmount - TLessAmount);
                    value = Math.Round((double)value) - (double)value;
                    value = Math.Round((double)value, 2);
                }
                catch { }
                return dblRoundOff= value != null ? (double)value : 0;
            }
        }

        /// <summary>
        /// Added after rounding, so a fractional Others makes BillAmount fractional again.
        /// </summary>
        public double Others { get; set; }

        /// <summary>
        /// Evaluated as an expression over the other properties and rounded to two decimals. Gross
        /// 100, tax 5, less 0.4, round-off 0.4 and Others 0 give 105.00. Each read also caches the
        /// result in dblBillAmount.
        /// </summary>
        [PersistentAlias("(((GrossTotal + TaxAmount)-(LessAddAmount))+(RoundOffAmount)) + Others")]
        public double BillAmount
        {
            get
            {
                object tmpBill = EvaluateAlias("BillAmount");
                return dblBillAmount = tmpBill != null ? Math.Round((double)tmpBill, 2) : 0;
            }
        }

        [Size(-1)]
        public string Remarks
        {
            get { return strRemarks; }
            set { SetPropertyValue("Remarks", ref strRemarks, value); }
        }

        [Appearance("Disable SalesBill.Cancel", Enabled = false, Criteria = "Cancel = 'True'")]
        public bool Cancel
        {
            get
            {
                return boolCancel;
            }
            set
            {
                // The cancel date is stamped only when a bill is newly marked as cancelled, not on
                // load.
                if (SetPropertyValue("Cancel", ref boolCancel, value) && value && !IsLoading)
                    CancelDate = System.DateTime.Now;
            }
        }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [Appearance("Disable SalesBill.CancelDate", Enabled = false)]
        public DateTime CancelDate { get; set; }

        [Appearance("Disable SalesBill.Status", Enabled = false)]
        public eSalesBillStatus Status
        {
            // OnSaving sets this to Cancel when the bill is cancelled; the field is read-only in
            // the UI.
            get { return GetPropertyValue<eSalesBillStatus>("Status"); }
            set { SetPropertyValue<eSalesBillStatus>("Status", value); }
        }

        [Appearance("Disable SalesBill.IssuePerson", Enabled = false)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public StaffMaster IssuePerson { get; set; }

        [RuleRequiredField("RuleRequiredField for SalesBill.FinanceYearId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public FinanceYearMaster FinanceYearId
        {
            get { return GetPropertyValue<FinanceYearMaster>("FinanceYearId"); }
            set { SetPropertyValue<FinanceYearMaster>("FinanceYearId", value); }
        }

        [RuleRequiredField("RuleRequiredField for SalesBill.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        [Appearance("Disable SalesBill.UserInput", Enabled = false)]
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public UserAccess UserInput
        {
            get { return GetPropertyValue<UserAccess>("UserInput"); }
            set { SetPropertyValue<UserAccess>("UserInput", value); }
        }

        [RuleRequiredField("RuleRequiredField for SalesBill.DataInput", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public BusinessObjects.Settings.DataLocation DataInput
        {
            get { return GetPropertyValue<BusinessObjects.Settings.DataLocation>("DataInput"); }
            set { SetPropertyValue<BusinessObjects.Settings.DataLocation>("DataInput", value); }
        }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [Appearance("Disable SalesBill.GenerateType", Enabled = false)]
        public eSalesBillGenerateType GenerateType { get; set; }

        /// <summary>
        /// The bill owns its detail lines, and their NetAmount values feed GrossTotal.
        /// </summary>
        [Aggregated, Association("SalesBillDetailReference", typeof(SalesBillDetail))]
        public XPCollection<SalesBillDetail> SalesBillDetails
        {
            get { return GetCollection<SalesBillDetail>("SalesBillDetails"); }
        }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public int CMonth { get; set; }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public int CBillNo
        {
            get { return intCBillNo; }
            set { SetPropertyValue("CBillNo", ref intCBillNo, value); }
        }
        int intCBillNo;

        public eBillType BillType
        {
            get { return objBillType; }
            set { SetPropertyValue("BillType", ref objBillType, value); }
        }
        eBillType objBillType;

        public FeeReceiptScreenType CollectOn
        {
            get { return objCollectOn; }
            set { SetPropertyValue("CollectOn", ref objCollectOn, value); }
        }
        FeeReceiptScreenType objCollectOn;

        public eDivision Division
        {
            get { return objDivision; }
            set { SetPropertyValue("Division", ref objDivision, value); }
        }
        eDivision objDivision;

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public ZalroTor.Module.BusinessObjects.Fees.Challan ChallanNo
        {
            get { return objChallanNo; }
            set { SetPropertyValue("ChallanNo", ref objChallanNo, value); }
        }
        ZalroTor.Module.BusinessObjects.Fees.Challan objChallanNo;

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public ZalroTor.Module.BusinessObjects.Fees.FeeReceipt FeeReceipt
        {
            get { return objFeeReceipt; }
            set { SetPropertyValue("FeeReceipt", ref objFeeReceipt, value); }
        }
        ZalroTor.Module.BusinessObjects.Fees.FeeReceipt objFeeReceipt;

        public eChallanStatus BillStatus
        {
            get { return objBillStatus; }
            set { SetPropertyValue("BillStatus", ref objBillStatus, value); }
        }
        eChallanStatus objBillStatus;

        public double GSTAmount
        {
            get { return dblGSTAmount; }
            set { SetPropertyValue("GSTAmount", ref dblGSTAmount, value); }
        }
        double dblGSTAmount;

        public void UpdateDetailCancel()
        {
            // OnSaving calls this when the cancel flag changes; every detail line takes the
            // header's Cancel value.
            foreach (SalesBillDetail item in SalesBillDetails)
                item.Cancel = Cancel;
        }
        private void fnInsertHostelCautionFee(string Mode)
        {
            // Fetches the object space again, because the one set in AfterConstruction exists only
            // for bills constructed in this session.
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
                return;

            // An entry is made only for a student flagged as hostel who has a Hostel record. A
            // caution deposit bill with no student passes this outer test but does nothing.
            if ((IssuedStudent != null || TransactionType == eTransactionType.CautionDeposit))
            {
                if (IssuedStudent != null && IssuedStudent.Hostel == true)
                {
                    Hostel stuName = ObjectSpace.FindObject<Hostel>(CriteriaOperator.Parse("StudentName = ?", IssuedStudent));
                    if (stuName == null)
                        return;
                    // An existing entry for this hostel record and bill number is updated instead
                    // of a second one being created.
                    HostelCautionFee tmpHostCau = ObjectSpace.FindObject<HostelCautionFee>(CriteriaOperator.Parse("StudentName = ? and RefBillNo=?", stuName, BillNo));
                    if (Mode == "I")
                    {
                        if (tmpHostCau == null)
                        {
                            // A new entry stores the bill number as text and takes its date,
                            // amount and cancel flag from the bill. Its expense type is the
                            // ERPMaster with MasterName 79 and description 'Stationery Expenses',
                            // or null if none matches.
                            tmpHostCau = ObjectSpace.CreateObject<HostelCautionFee>();
                            tmpHostCau.StudentName = stuName;
                            tmpHostCau.RefBillNo = BillNo.ToString();
                            tmpHostCau.Date = BillDate;
                            tmpHostCau.Amount = Convert.ToDouble(BillAmount);
                            tmpHostCau.Reason = "SalesBill";
                            tmpHostCau.ExpensesType = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName=79 and Description='Stationery Expenses'"));
                            tmpHostCau.Cancel = this.Cancel;
                            tmpHostCau.Save();
                        }
                        else
                        {
                            // The update path refreshes the same values but keeps the student and
                            // bill number.
                            tmpHostCau.Date = BillDate;
                            tmpHostCau.Amount = Convert.ToDouble(BillAmount);
                            tmpHostCau.Reason = "SalesBill";
                            tmpHostCau.ExpensesType = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName=79 and Description='Stationery Expenses'"));
                            tmpHostCau.Cancel = this.Cancel;
                            tmpHostCau.Save();
                        }

                    }
                    else if (Mode == "D" && tmpHostCau != null)
                    {
                        // In delete mode the entry is removed only if one was found; any other
                        // Mode value changes nothing.
                        tmpHostCau.Delete();
                        tmpHostCau.Save();
                    }
                }
            }
        }
    }
}
