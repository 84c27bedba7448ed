/*
 * Keeps a student's hostel and mess record for one academic year and school, and splits its yearly
 * hostel fee and mess bill into instalments. Hostel owns HostelFees, HostelDetail and
 * HostelCautionFee rows as aggregated children. Changing FeeType, or setting ConvertMonthly to
 * true, runs fnConvertIntoMonth, which deletes existing instalments and adds a HostelFees row per
 * instalment constant for each yearly amount above zero. CautionFeeBalance is the caution deposit
 * taken from fee receipts minus the non-cancelled spending entries. Each method that reads data
 * first finds the record's object space and keeps it in the ObjectSpace property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Fees;

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    /// <summary>
    /// At save, no two records may share the same StudentName, AcademicYearId and SchoolId, and
    /// SkipNullOrEmptyValues = false keeps null values in that check. Both yearly amounts must be
    /// zero or more, and the list view offers filters on the status short codes A, D and R.
    /// </summary>
    [DefaultClassOptions, NavigationItem("Hostel & Mess")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For Hostel.StudentName,AcademicYearId,SchoolId", DefaultContexts.Save, "StudentName, AcademicYearId, SchoolId", SkipNullOrEmptyValues = false)]
    [RuleCriteria("Hostel.YearlyHostelFees and YearlyMessBill", DefaultContexts.Save, "YearlyHostelFees>=0  and YearlyMessBill>=0")]
    [ListViewFilter("Hostel.Active", "Status.ShortDesc='A'", "Active", Index = 0)]
    [ListViewFilter("Hostel.Discontinue", "Status.ShortDesc='D'", "Discontinue", Index = 1)]
    [ListViewFilter("Hostel.Canceled", "Status.ShortDesc='R'", "Canceled", Index = 2)]
    [System.ComponentModel.DisplayName("Student Hostel & Mess Details")]
    [DefaultProperty("StudentName")]

    public class Hostel : BaseObject, IAcademicYearDependent, ISchoolDependent
    {
        /// <summary>
        /// Reassigned from XPObjectSpace.FindObjectSpaceByObject at the start of every method that
        /// queries data. While the record belongs to no object space this is null, and those
        /// methods then return early or return 0.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        /// <summary>
        /// Backing field for FeeType. Its numeric value is used as the constantName when
        /// fnConvertIntoMonth looks up instalment constants.
        /// </summary>
        private eFeeType ObjFeeType;
        public Hostel(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Captions.TmpDt is set to DateTime.MinValue here and to HostelAdmissionDate in
            // OnLoaded, so it follows whichever record was last created or loaded.
            Captions.TmpDt = new DateTime();
            // A new record gets its default status from fnAssignStatus. If no object space is
            // found yet, Status stays null and the required-field rule on Status blocks saving
            // until one is picked.
            if (Session.IsNewObject(this))
            {
                fnAssignStatus();
            }
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            Captions.TmpDt = HostelAdmissionDate;
        }
        /// <summary>
        /// Only StudentSection records whose Hostel flag is true are offered, and the field cannot
        /// be edited in the UI.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for Hostel.StudentName", DefaultContexts.Save)]
        [DataSourceCriteria("Hostel='True'")]
        [ModelDefault("AllowEdit", "false")]
        public StudentSection StudentName
        {
            get { return objStudentid; }
            set { SetPropertyValue("Oid", ref objStudentid, value); }
        }
        StudentSection objStudentid;

        [RuleRequiredField("RuleRequiredField for Hostel.HostelAdmissionDate", DefaultContexts.Save)]
        public DateTime HostelAdmissionDate
        {
            get { return dtpHostelAdmissionDate; }
            set
            {
                SetPropertyValue("HostelAdmissionDate", ref dtpHostelAdmissionDate, value);
            }
        }
        DateTime dtpHostelAdmissionDate;
        public string RoomNo
        {
            get { return strRoomNo; }
            set { SetPropertyValue("RoomNo", ref strRoomNo, value); }
        }
        string strRoomNo;
        /// <summary>
        /// This method drives an appearance rule: the Status item is shown in the detail view while
        /// the record has not been saved yet.
        /// </summary>
        [Appearance("Hostel.Status", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "Status", Visibility = ViewItemVisibility.Show)]
        protected bool IsNew()
        {
            return Session.IsNewObject(this);
        }
        /// <summary>
        /// ImmediatePostData sends a Status change at once, so rules that depend on
        /// Status.ShortDesc, such as the DiscontinueDate requirement, are checked again. The
        /// offered short codes A, D and R are the ones the list filters use.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for Hostel.Status", DefaultContexts.Save)]
        [DataSourceCriteria("constantName = 34 and ShortDesc in ('A','D','R')")]
        [ImmediatePostData]
        public ConstantInfo Status
        {
            get { return objStatus; }
            set
            {
                SetPropertyValue("Status", ref objStatus, value);
            }
        }
        ConstantInfo objStatus;

        /// <summary>
        /// Required at save only while Status.ShortDesc is 'D'. For other statuses it may stay at
        /// DateTime's default.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for Hostel.DiscontinueDate", DefaultContexts.Save, TargetCriteria = "Status.ShortDesc='D'")]
        [Appearance("Hostel.DiscontinueDate", Visibility = ViewItemVisibility.Show, Criteria = "Status.ShortDesc<>'D'")]
        public DateTime DiscontinueDate
        {
            get { return dtpHostelDiscountinueDate; }
            set { SetPropertyValue("DiscontinueDate", ref dtpHostelDiscountinueDate, value); }
        }
        DateTime dtpHostelDiscountinueDate;
        public double YearlyHostelFees
        {
            get { return dblYearlyHostelFees; }
            set { SetPropertyValue("YearlyFees", ref dblYearlyHostelFees, value); }
        }

        double dblYearlyHostelFees;
        public double YearlyMessBill
        {
            get { return dblYearlyMessBill; }
            set { SetPropertyValue("MessBill", ref dblYearlyMessBill, value); }
        }
        double dblYearlyMessBill;
        public double CautionFee
        {

            get
            {
                // Sums Payable minus RefundAmount over receipt lines for this student whose fee is
                // the HostelCautionFee from the YearlySettings of this record's year and school,
                // skipping cancelled receipts. It returns 0 when there is no object space or no
                // settings, or when the sum comes back null. Example: deposits of 5000 and 2000,
                // with 500 refunded on the second, give 6500.
                var cautionFee = 0.0;
                ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                if (ObjectSpace == null) return cautionFee;
                YearlySettings settings = ObjectSpace.FindObject<YearlySettings>(CriteriaOperator.Parse("AcademicYearId = ? and SchoolId=?", AcademicYearId, SchoolId));
                if (settings == null) return cautionFee;
                object cautionfeePaid = Session.Evaluate<FeeReceiptDetail>(CriteriaOperator.Parse("Sum(Payable-RefundAmount)"), CriteriaOperator.Parse("ReceiptNo.StudentName=? and FeeName=? and ReceiptNo.Cancel ='False'", StudentName, settings.HostelCautionFee));
                if(cautionfeePaid!=null)cautionFee = System.Convert.ToDouble(cautionfeePaid);
                return cautionFee;
            }
        }

        public double CautionFeeUtilized
        {
            get
            {
                double cautionRefundedAmount = 0;
                // Looks up the object space for this record and returns 0 when there is none.
                // Cancelled caution entries are left out.
                ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                if (ObjectSpace == null) return cautionRefundedAmount;
                // Matches entries by their StudentName reference to this Hostel and adds up
                // Amount. The query runs on every read of the property.
                IList<HostelCautionFee> objOtherLedgerTransactions = ObjectSpace.GetObjects<HostelCautionFee>(CriteriaOperator.Parse("StudentName = ? and Cancel=0", this));
                foreach (var current in objOtherLedgerTransactions)
                {
                    cautionRefundedAmount += current.Amount;
                }
                return cautionRefundedAmount;
            }


        }
        /// <summary>
        /// Evaluated from the alias CautionFee - CautionFeeUtilized and rounded to two decimals,
        /// with a null result read as 0. Example: 6500 received and 1234.567 used give 5265.433,
        /// returned as 5265.43.
        /// </summary>
        [PersistentAlias("CautionFee-CautionFeeUtilized")]
        public double CautionFeeBalance
        {
            get
            {
                object tempObject = EvaluateAlias("CautionFeeBalance");
                return Math.Round(tempObject != null ? (double)tempObject : 0, 2);
            }
        }

        [ImmediatePostData]
        public eFeeType FeeType
        {
            get { return ObjFeeType; }
            set
            {
                SetPropertyValue("FeeType", ref ObjFeeType, value);
                // Instalments are rebuilt only for changes made outside loading and saving, so
                // reading a stored record does not regenerate its HostelFees.
                if (!IsLoading && !IsSaving  )
                {
                    fnConvertIntoMonth();
                }
            }
        }
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [ImmediatePostData]
        public bool ConvertMonthly
        {
            get
            {
                return boolConvertMonthly;
            }
            set
            {
                SetPropertyValue("ConvertMonthly", ref boolConvertMonthly, value);
                // Hidden from both views. Setting it to true rebuilds the instalments the same way
                // a FeeType change does, and setting it to false triggers nothing.
                if (!IsLoading && !IsSaving)
                    if (ConvertMonthly) fnConvertIntoMonth();

            }
        }

        bool boolConvertMonthly;

        [Size(4906)]
        public string Remarks
        {
            get { return strRemarks; }
            set { SetPropertyValue("Remarks", ref strRemarks, value); }
        }
        string strRemarks;
        public bool verified { get; set; }
        /// <summary>
        /// Required at save but hidden from both views, so the UI offers no way to enter it.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for Hostel.AcademicYearId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }
        [RuleRequiredField("RuleRequiredField for Hostel.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
        /// <summary>
        /// Filled by fnConvertIntoMonth, and AllowAdd = false removes the UI's Add action for it.
        /// Being aggregated, these rows are deleted together with their Hostel.
        /// </summary>
        [Association("HostelFeesReferenceHostel", typeof(HostelFees)), Aggregated]
        [CollectionOperationSet(AllowAdd = false)]
        public XPCollection<HostelFees> HostelFees
        {
            get { return GetCollection<HostelFees>("HostelFees"); }
        }

        [Association("HostelDetailFeesReferenceHostel", typeof(HostelDetail)), Aggregated]
        public XPCollection<HostelDetail> HostelDetails
        {
            get { return GetCollection<HostelDetail>("HostelDetails"); }
        }

        [Association("HostelCautionFeeReferenceHostel", typeof(HostelCautionFee)), Aggregated]

        public XPCollection<HostelCautionFee> HostelCautionFee
        {
            get
            {
                return GetCollection<HostelCautionFee>("HostelCautionFee");
            }
        }

        /// <summary>
        /// Returns without changes when there is no object space, no current academic year, no
        /// school for the current user, or no constant list.
        /// </summary>
        public void fnConvertIntoMonth()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            AcademicYearMaster objAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            if (objAcademicYear == null) return;
            School objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            if (objSchool == null) return;
            // The instalment slots are the ConstantInfo rows whose constantName equals the numeric
            // FeeType value. The same query runs again to get intFeeTypeCount, the divisor for
            // each instalment.
            IList<ConstantInfo> objEMIList = ObjectSpace.GetObjects<ConstantInfo>(CriteriaOperator.Parse("constantName= ?", Convert.ToInt32(ObjFeeType)));
            if (objEMIList == null) return;
            int intFeeTypeCount = 0;
            IList<ConstantInfo> objFeeTypeList = ObjectSpace.GetObjects<ConstantInfo>(CriteriaOperator.Parse("constantName= ?", Convert.ToInt32(ObjFeeType)));
            if (objFeeTypeList != null) intFeeTypeCount = objFeeTypeList.Count;
            if (HostelFees.Count > 0)
            {
                // Each pass deletes HostelFees[0]. The counter is reset to 0 when one row is left
                // or when it has reached the current count, and the loop ends once it passes the
                // count.
                for (int i = 0; i <= HostelFees.Count; i++)
                {
                    HostelFees[0].Delete();
                    if (HostelFees.Count == 1 || i >= HostelFees.Count)
                    {
                        i = 0;
                    }
                }
            }
            // This lookup comes after the deletions. When no YearlySettings exist for the current
            // year and school, the old instalments are deleted and none are created.
            YearlySettings objYearlySetting = ObjectSpace.FindObject<YearlySettings>(CriteriaOperator.Parse("AcademicYearId = CurrentAcademicYearId() and SchoolId = CurrentUserSchoolId()"));
            if (objYearlySetting == null) return;
            // A yearly amount of 0 creates no rows for that fee. If the hostel FeeMaster named in
            // the settings is missing, the method returns before the mess bill is handled.
            if (YearlyHostelFees > 0)
            {
                FeeMaster objHostelFee = ObjectSpace.FindObject<FeeMaster>(CriteriaOperator.Parse("Oid=?", objYearlySetting.HostelFee));
                if (objHostelFee == null) return;
                foreach (ConstantInfo _EMI in objEMIList)
                {
                    // An existing row for this record, slot and fee is left as it is, and only
                    // missing combinations get a new row.
                    HostelFees obj = ObjectSpace.FindObject<HostelFees>(CriteriaOperator.Parse("StudentName=? and FeeIndex=? and FeeName=?", this, _EMI, objHostelFee));
                    if (obj == null)
                    {
                        obj = ObjectSpace.CreateObject<HostelFees>();
                        obj.StudentName = this;
                        obj.FeeIndex = _EMI;
                        obj.FeeName = objHostelFee;
                        // The yearly amount is rounded to an int and split with integer division,
                        // which drops the remainder: 10000 over 3 slots gives 3333 each, 9999 in
                        // total. An empty slot list skips this loop, so the divisor here is never
                        // 0.
                        obj.FeeAmount = System.Convert.ToInt32(YearlyHostelFees) / intFeeTypeCount;
                        HostelFees.Add(obj);
                    }
                }
            }
            if (YearlyMessBill > 0)
            {
                FeeMaster objMessBill = ObjectSpace.FindObject<FeeMaster>(CriteriaOperator.Parse("Oid=?", objYearlySetting.MessBillFee));
                if (objMessBill == null) return;
                foreach (ConstantInfo _EMI in objEMIList)
                {
                    HostelFees obj = ObjectSpace.FindObject<HostelFees>(CriteriaOperator.Parse("StudentName=? and FeeIndex=? and FeeName=?", this, _EMI, objMessBill));
                    if (obj == null)
                    {
                        obj = ObjectSpace.CreateObject<HostelFees>();
                        obj.StudentName = this;
                        obj.FeeIndex = _EMI;
                        obj.FeeName = objMessBill;
                        // Same split for the mess bill. A bill smaller than the slot count, such
                        // as 3 over 4 slots, gives 0, which fails the FeeAmount>0 rule on
                        // HostelFees at save.
                        obj.FeeAmount = System.Convert.ToInt32(YearlyMessBill) / intFeeTypeCount;
                        HostelFees.Add(obj);
                    }
                }
            }
        }
        /// <summary>
        /// Sets Status to the ConstantInfo with constantName 34 and ShortDesc 'A', the code the
        /// Active list filter selects. Status is left unchanged when there is no object space or no
        /// such constant.
        /// </summary>
        public void fnAssignStatus()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace != null)
            {
                ConstantInfo obj = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc = '{1}'", 34, 'A')));
                if (obj != null) Status = obj;
            }
        }
    }


    /// <summary>
    /// One spending entry against a hostel caution deposit. Non-cancelled entries add their Amount
    /// to Hostel.CautionFeeUtilized.
    /// </summary>
    [DefaultClassOptions, NavigationItem(false)]
    [DefaultProperty("StudentName")]
    public class HostelCautionFee : BaseObject
    {
        private Hostel objStudentid;
        public HostelCautionFee(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        [RuleRequiredField("RuleRequiredField for HostelCautionFee.StudentName", DefaultContexts.Save)]
        [Association("HostelCautionFeeReferenceHostel")]
        public Hostel StudentName
        {
            get { return objStudentid; }
            set { SetPropertyValue("StudentName", ref objStudentid, value); }
        }
        [RuleRequiredField("RuleRequiredField for HostelCautionFee.ExpensesType", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName = 79")]
        public ERPMaster ExpensesType { get; set; }
        /// <summary>
        /// Once RefBillNo holds a value, Date, Amount, Reason, RefBillNo and Cancel are all
        /// disabled, which locks entries tied to a bill in the UI.
        /// </summary>
        [Appearance("Disable HostelCautionFee.Date", Enabled = false, Criteria = "RefBillNo!=null")]
        [RuleRequiredField("RuleRequiredField for HostelCautionFee.Date", DefaultContexts.Save)]
        public DateTime Date { get; set; }
        [Appearance("Disable HostelCautionFee.Amount", Enabled = false, Criteria = "RefBillNo!=null")]
        [RuleRequiredField("RuleRequiredField for HostelCautionFee.Amount", DefaultContexts.Save)]
        public Double Amount { get; set; }
        [Appearance("Disable HostelCautionFee.Reason", Enabled = false, Criteria = "RefBillNo!=null")]
        [RuleRequiredField("RuleRequiredField for HostelCautionFee.Reason", DefaultContexts.Save)]
        public string Reason { get; set; }
        public string Remarks { get; set; }
        [Appearance("Disable HostelCautionFee.RefBillNo", Enabled = false, Criteria = "RefBillNo!=null")]
        [ModelDefault("AllowEdit", "false")]
        public string RefBillNo { get; set; }
        /// <summary>
        /// Setting Cancel to true drops this entry's Amount from CautionFeeUtilized and so raises
        /// CautionFeeBalance.
        /// </summary>
        [Appearance("Disable HostelCautionFee.Cancel", Enabled = false, Criteria = "RefBillNo!=null")]
        public bool Cancel { get; set; }

    }

    /// <summary>
    /// One instalment of the hostel fee or mess bill for a Hostel, as created by
    /// Hostel.fnConvertIntoMonth. FeeAmount must be above zero at save.
    /// </summary>
    [DefaultClassOptions, NavigationItem(false)]
    [DefaultProperty("StudentName")]
    [RuleCriteria("HostelFees.FeeAmount", DefaultContexts.Save, "FeeAmount>0")]
    public class HostelFees : BaseObject
    {
        private Hostel objStudentid;
        private FeeMaster objFeeName;
        public HostelFees(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        [RuleRequiredField("RuleRequiredField for HostelFees.StudentName", DefaultContexts.Save)]
        [Association("HostelFeesReferenceHostel")]
        public Hostel StudentName
        {
            get { return objStudentid; }
            set { SetPropertyValue("StudentName", ref objStudentid, value); }
        }
        [RuleRequiredField("RuleRequiredField for HostelFees.FeeName", DefaultContexts.Save)]
        [Appearance("Disable  FeeName", Enabled = false)]
        public FeeMaster FeeName
        {
            get { return objFeeName; }
            set
            {
                SetPropertyValue("FeeName", ref objFeeName, value);
            }
        }
        [RuleRequiredField("RuleRequiredField for HostelFees.FeeIndex", DefaultContexts.Save)]
        [DataSourceCriteria("constantName =50")]
        [Appearance("Disable FeeIndex", Enabled = false)]
        public ConstantInfo FeeIndex { get; set; }
        double dblFeeAmount;
        [RuleRequiredField("RuleRequiredField for HostelFees.FeeAmount", DefaultContexts.Save)]
        [Appearance("Disable Fee Amount", Enabled = false)]
        public double FeeAmount
        {
            get { return dblFeeAmount; }
            set { SetPropertyValue("FeeAmount", ref dblFeeAmount, value); }
        }
        double dblPaidAmount;
        /// <summary>
        /// PaidAmount and Paid are disabled in the UI, and nothing in this class sets them.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for HostelFees.PaidAmount", DefaultContexts.Save)]
        [Appearance("HostelFees.PaidAmount", Enabled = false)]
        public double PaidAmount
        {
            get { return dblPaidAmount; }
            set { SetPropertyValue("PaidAmount", ref dblPaidAmount, value); }
        }
        bool boolPaid;
        [Appearance("HostelFees.Paid", Enabled = false)]
        public bool Paid
        {
            get { return boolPaid; }
            set { SetPropertyValue("Paid", ref boolPaid, value); }
        }
    }
}
