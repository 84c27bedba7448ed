/*
 * Defines two XPO persistent business objects for school fees. StudentFeeDetails holds one fee
 * line for a student section: the fee, concession, exclusion, net, paid, refund and balance
 * amounts, plus challan-side paid and balance figures. Progress ratios are computed from the net
 * and balance amounts. The last receipt and challan dates are queried live from receipt and
 * challan detail records, and a private routine resolves the fee amount through a chain of
 * fallback lookups. StudentSpeciality links a student master to a speciality entry with free-text
 * remarks and keeps each student and speciality pair unique on save.
 */
using System;
using System.Linq;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Demos;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Stock;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.Transport;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Xpo.DB;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.TimeTable;
using System.Drawing;
using DevExpress.Xpo.Metadata;

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    /// <summary>
    /// Fee line for one student section and one fee name and index. The Appearance rules colour
    /// BalanceAmount red and CBalanceAmount blue when the value is above zero and DueDate has
    /// passed or is null. Each colour has two rules, one for ChallanType 2 and one for any other
    /// value, with identical styling, so the colour shows whatever ChallanType is.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Fees")]
    [Hint("Red Colour Fee Amount Balance", ViewType.Any)]
    [DefaultProperty("StudentName")]
    //Balance Amount For  Receipt
    [Appearance("StudentFeeDetails Cancel Balance Amount Receipt1", TargetItems = "BalanceAmount", Criteria = "BalanceAmount > 0 and (DueDate < Today() or DueDate is null) and ChallanType <> 2", FontColor = "Red", FontStyle = System.Drawing.FontStyle.Regular)]
    [Appearance("StudentFeeDetails Cancel Balance Amount Receipt2", TargetItems = "BalanceAmount", Criteria = "BalanceAmount > 0 and (DueDate < Today() or DueDate is null) and ChallanType = 2", FontColor = "Red", FontStyle = System.Drawing.FontStyle.Regular)]

    //Balance Amount For Challan Credit
    [Appearance("StudentFeeDetails Cancel Balance Amount Challan Credit1", TargetItems = "CBalanceAmount", Criteria = "CBalanceAmount > 0 and (DueDate < Today() or DueDate is null) and ChallanType <> 2", FontColor = "Blue", FontStyle = System.Drawing.FontStyle.Regular)]
    [Appearance("StudentFeeDetails Cancel Balance Amount Challan Credit2", TargetItems = "CBalanceAmount", Criteria = "CBalanceAmount > 0 and (DueDate < Today() or DueDate is null) and ChallanType = 2", FontColor = "Blue", FontStyle = System.Drawing.FontStyle.Regular)]
    public class StudentFeeDetails : BaseObject, IAcademicYearDependent, ISchoolDependent
    {
        public StudentFeeDetails(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// Editor alias shared by Completed and ChallanCompleted, so both ratios render with
        /// whatever property editor is registered under this name instead of as plain numbers.
        /// </summary>
        public const string ProgressPropertyAlias = "ProgressProperty";

        /// <summary>
        /// Backing field for StudentName, written through SetPropertyValue so change notification
        /// fires.
        /// </summary>
        private StudentSection objStudentName;
        private eFeeType objFeeType;
        private ZalroTor.Module.BusinessObjects.Master.ConstantInfo objFeeIndex;
        private ZalroTor.Module.BusinessObjects.Master.FeeMaster objFeeName;
        /// <summary>
        /// Backing field for FeeAmount. Fee_Amount writes it directly, which skips
        /// SetPropertyValue's notification unless that routine raises OnChanged itself.
        /// </summary>
        private double dbFeeAmount;
        private double dblBalanceAmount;
        private double dbNetAmount;

        /// <summary>
        /// Read once when the object is constructed and hidden from views. The Appearance rules on
        /// Percentage, FeeDate, DueDate and ChalanPercentage test Due = 'False' to decide
        /// visibility.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool Due { get; } = Captions.OverAllFeeDate;

        /// <summary>
        /// Captured at construction as an int so the balance Appearance criteria can compare it
        /// with 2 like an ordinary column.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public int ChallanType { get; } = (int)Captions.ChallanType;

        private double? dbConcession = null;
        private double? dbExclusion = null;
        private double? dbPaidAmount = null;
        private double? dbRefundAmount = null;

        protected IObjectSpace ObjectSpace { get; set; }

        /// <summary>
        /// Reads through StudentName.StudentName, so it needs StudentName to be set before it is
        /// read.
        /// </summary>
        public string AdmissionNo
        {
            get
            {
                return objStudentName.StudentName.AdmissionNo;
            }
        }

        /// <summary>
        /// Shown read-only in views, and the value can only be set in code.
        /// </summary>
        [Appearance("Disable StudentFeeDetails.StudentName", Enabled = false)]
        public StudentSection StudentName
        {
            get { return objStudentName; }
            set { SetPropertyValue<StudentSection>("StudentName", ref objStudentName, value); }
        }

        /// <summary>
        /// Follows StudentName.ClassName through EvaluateAlias, so it can be used in criteria and
        /// changes when StudentName changes. It is null when StudentName is null.
        /// </summary>
        [PersistentAlias("StudentName.ClassName")]
        [ImmediatePostData]
        public ZalroTor.Module.BusinessObjects.Master.ClassMaster ClassName
        {
            get
            {
                object tempObject = EvaluateAlias("ClassName");
                return (ZalroTor.Module.BusinessObjects.Master.ClassMaster)tempObject;
            }
        }

        /// <summary>
        /// Same alias pattern as ClassName, for the section, and hidden from both view types.
        /// </summary>
        [PersistentAlias("StudentName.SectionName")]
        [ImmediatePostData]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public ZalroTor.Module.BusinessObjects.Master.SectionMaster SectionName
        {
            get
            {
                object tempObject = EvaluateAlias("SectionName");
                return (ZalroTor.Module.BusinessObjects.Master.SectionMaster)tempObject;
            }
        }

        /// <summary>
        /// The lookup is limited to fee masters whose StudentWiseFee entry matches the constant and
        /// ShortDesc 'Y' given in the criteria.
        /// </summary>
        [Appearance("Disable StudentFeeDetails.FeeName", Enabled = false)]
        [ImmediatePostData]
        [DataSourceCriteria("StudentWiseFee.constantName = 29 And StudentWiseFee.ShortDesc = 'Y'")]
        public ZalroTor.Module.BusinessObjects.Master.FeeMaster FeeName
        {
            get;
            set;
        }

        [VisibleInDetailView(false), VisibleInListView(false)]
        [Appearance("Disable StudentFeeDetails.FeeType", Enabled = false)]
        [ImmediatePostData(true)]
        public eFeeType FeeType
        {
            get;
            set;
        }

        [Appearance("Disable StudentFeeDetails.FeeIndex", Enabled = false)]
        [ImmediatePostData]
        [DataSourceCriteria("constantName = '@This.FeeType'")]
        public ZalroTor.Module.BusinessObjects.Master.ConstantInfo FeeIndex
        {
            get;
            set;
        }

        [Appearance("Disable StudentFeeDetails.FeeAmount", Enabled = false)]
        public double FeeAmount
        {
            get { return dbFeeAmount; }
            set { SetPropertyValue("FeeAmount", ref dbFeeAmount, value); }
        }

        [Appearance("Disable StudentFeeDetails.ConcessionAmt", Enabled = false)]
        public double ConcessionAmt
        {
            get;
            set;
        }

        [Appearance("Disable StudentFeeDetails.ExclusionAmount", Enabled = false)]
        public double ExclusionAmount
        {
            get;
            set;
        }

        [Appearance("Disable StudentFeeDetails.NetAmount", Enabled = false)]
        public double NetAmount
        {
            get;
            set;
        }

        [Appearance("Disable StudentFeeDetails.ClosingAmount", Enabled = false)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public double ClosingAmount
        {
            get;
            set;
        }

        [Appearance("Disable StudentFeeDetails.PaidAmount", Enabled = false)]
        public double PaidAmount
        {
            get;
            set;
        }

        [Appearance("Disable StudentFeeDetails.RefundAmount", Enabled = false)]
        public double RefundAmount
        {
            get;
            set;
        }

        [Appearance("Disable StudentFeeDetails.BalanceAmount", Enabled = false)]
        public double BalanceAmount
        {
            get;
            set;
        }

        //Standard Fee
        [VisibleInDetailView(false), VisibleInListView(false)]
        [Appearance("Disable Settings.Percentage)", Visibility = ViewItemVisibility.Show, Criteria = "Due = 'False'")]
        [ModelDefault("DisplayFormat", "{0:#0.#}")]
        [ModelDefault("EditMask", "N")]
        public double Percentage
        {
            get;
            set;
        }

        /// <summary>
        /// Fraction of NetAmount already settled on the receipt side, used by the progress editor.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false)]
        [EditorAlias(ProgressPropertyAlias)]
        [ModelDefault("DisplayFormat", "{0:#0.#}")]
        [ModelDefault("EditMask", "{N}")]
        public float Completed
        {
            get
            {
                // A zero net amount counts as fully settled and returns 1, which also avoids
                // dividing by zero.
                if (this.NetAmount == 0)
                {
                    return 1;
                }
                else
                {
                    // Example: NetAmount 1000 and BalanceAmount 250 give (1000 - 250) / 1000 =
                    // 0.75. The result is not clamped, so a negative balance gives more than 1.
                    return (float)((this.NetAmount - this.BalanceAmount) / this.NetAmount);
                }
            }
        }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get
            {
                return GetPropertyValue<AcademicYearMaster>("AcademicYearId");
            }
            set
            {
                SetPropertyValue<AcademicYearMaster>("AcademicYearId", value);
            }
        }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get
            {
                return GetPropertyValue<School>("SchoolId");
            }
            set
            {
                SetPropertyValue<School>("SchoolId", value);
            }
        }

        /// <summary>
        /// Cache for LastReceiptDate. It keeps the last value found and starts as
        /// DateTime.MinValue.
        /// </summary>
        DateTime ObjLastReceiptDate;

        /// <summary>
        /// Cache for LastChallanDate, handled the same way as ObjLastReceiptDate.
        /// </summary>
        DateTime ObjLastChallanDate;

        /// <summary>
        /// Latest receipt date for this student, fee name and fee index in this academic year and
        /// school, counting only receipts that are not cancelled.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false)]
        public DateTime LastReceiptDate
        {
            get
            {
                // Inside XPO load or save the query is skipped and the cached value is returned,
                // so the database is not hit while the object is being materialised or persisted.
                if (!IsLoading && !IsSaving)
                {
                    // Max over FeeReceiptDetail rows matched by their parent ReceiptNo's year,
                    // school, student and Cancel = false, together with the row's own FeeIndex and
                    // FeeName.
                    object _maxDocValue = Session.Evaluate<FeeReceiptDetail>(CriteriaOperator.Parse("Max(ReceiptNo.ReceiptDate)"), CriteriaOperator.Parse("ReceiptNo.AcademicYearId = ? and ReceiptNo.SchoolId = ? and FeeIndex = ? And FeeName = ? And ReceiptNo.StudentName =? and ReceiptNo.Cancel = false", AcademicYearId, SchoolId, FeeIndex, FeeName, StudentName));
                    // With no matching receipt the aggregate is null and the earlier cached date
                    // stays in place.
                    if (_maxDocValue != null)
                        ObjLastReceiptDate = Convert.ToDateTime(_maxDocValue);

                }
                return ObjLastReceiptDate;
            }
        }

        /// <summary>
        /// Visibility is forced on by the Appearance rule only while Due is false.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false)]
        [Appearance("Disable Settings.FeeDueDate", Visibility = ViewItemVisibility.Show, Criteria = "Due = 'False'")]
        public DateTime FeeDate
        {
            get;
            set;
        }

        [VisibleInDetailView(false), VisibleInListView(false)]
        [Appearance("Disable Settings.DueDate)", Visibility = ViewItemVisibility.Show, Criteria = "Due = 'False'")]
        public DateTime DueDate
        {
            get;
            set;
        }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public ConcessionMaster ConcessionName
        {
            get;
            set;
        }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public FeeReceiptScreenType CollectOn
        {
            get;
            set;
        }

        [Appearance("Disable StudentFeeDetails.CPaidAmount", Enabled = false)]
        public double CPaidAmount
        {
            get;
            set;
        }

        [Appearance("Disable StudentFeeDetails.CBalanceAmount", Enabled = false)]
        public double CBalanceAmount
        {
            get;
            set;
        }

        [VisibleInDetailView(false), VisibleInListView(false)]
        [Appearance("Disable Settings.ChalanPercentage", Visibility = ViewItemVisibility.Show, Criteria = "Due = 'False'")]
        [ModelDefault("DisplayFormat", "{0:#0.#}")]
        [ModelDefault("EditMask", "N")]
        public double ChalanPercentage
        {
            get;
            set;
        }

        /// <summary>
        /// Challan-side counterpart of Completed, measured against CBalanceAmount with the same
        /// NetAmount denominator.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false)]
        [EditorAlias(ProgressPropertyAlias)]
        [ModelDefault("DisplayFormat", "{0:#0.#}")]
        [ModelDefault("EditMask", "{N}")]
        public float ChallanCompleted
        {
            get
            {
                // Zero NetAmount again reports full completion, which avoids division by zero.
                if (this.NetAmount == 0)
                {
                    return 1;
                }
                else
                {
                    // Example: NetAmount 800 and CBalanceAmount 200 give 600 / 800 = 0.75.
                    return (float)((this.NetAmount - this.CBalanceAmount) / this.NetAmount);
                }
            }
        }

        /// <summary>
        /// Latest non-cancelled challan date for this student, fee name and index, year and school,
        /// cached and skipped during load or save like LastReceiptDate.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false)]
        public DateTime LastChallanDate
        {
            get
            {
                if (!IsLoading && !IsSaving)
                {
                    object _maxDocValue = Session.Evaluate<ChallanDetail>(CriteriaOperator.Parse("Max(ChallanNo.ChallanDate)"), CriteriaOperator.Parse("ChallanNo.AcademicYearId = ? and ChallanNo.SchoolId = ? and FeeIndex = ? And FeeName = ? And ChallanNo.StudentName =? and ChallanNo.Cancel = false", AcademicYearId, SchoolId, FeeIndex, FeeName, StudentName));
                    // A null Max, meaning no challan, leaves the previous cached date in place.
                    if (_maxDocValue != null)
                        ObjLastChallanDate = Convert.ToDateTime(_maxDocValue);

                }
                return ObjLastChallanDate;
            }
        }

        /// <summary>
        /// Resolves dbFeeAmount by trying sources in a fixed order: the optional-subject fee
        /// structure, then the standard fee structure, then a per-student extra fee, then
        /// fee-specific rules from the current yearly settings. The first source that matches wins.
        /// If none matches, dbFeeAmount keeps its old value. StudentName and ClassName must be set,
        /// because both are dereferenced.
        /// </summary>
        private void Fee_Amount(bool forceChangeEvents)
        {
            // The prior amount is kept so OnChanged can report the old and new values.
            double? oldFeeAmount = dbFeeAmount;

            SubjectMaster objOptionalSubject = null;
            // Only a student with an optional subject gets the optional-subject lookup. Otherwise
            // objOptionalSubject stays null and that step is skipped.
            if (StudentName.OptionalSubjectName != null)
                objOptionalSubject = StudentName.OptionalSubjectName;

            // Optional subject fee
            FeeStructure objOptionalFee = null;
            if (objOptionalSubject != null)
            {
                // When the class uses section groups, the student's SectionGroup is added to the
                // match. Otherwise the structure is matched by class alone.
                if (ClassName.IsSectionGroupAvailable)
                    objOptionalFee = Session.FindObject<FeeStructure>(CriteriaOperator.Parse("AcademicYearId=? and SchoolId=? and FeeType=? and FeeIndex=? and FeeName=? and ClassName=? and SectionGroup=? and OptionalSubject=? ", StudentName.AcademicYearId, StudentName.SchoolId, FeeType, FeeIndex, FeeName, ClassName, StudentName.SectionGroup, objOptionalSubject));
                else
                    objOptionalFee = Session.FindObject<FeeStructure>(CriteriaOperator.Parse("AcademicYearId=? and SchoolId=? and FeeType=? and FeeIndex=? and FeeName=? and ClassName=? and OptionalSubject=?", StudentName.AcademicYearId, StudentName.SchoolId, FeeType, FeeIndex, FeeName, ClassName, objOptionalSubject));
            }

            // An optional-subject price takes precedence over the general class fee.
            if (objOptionalFee != null)
            {
                dbFeeAmount = objOptionalFee.Amount;
            }
            else
            {
                // Standard fee structure
                FeeStructure objFee = null;
                // The standard structure must have no optional subject, so rows priced for a
                // subject are not picked up here. Section groups are handled as in the optional
                // lookup.
                if (ClassName.IsSectionGroupAvailable)
                    objFee = Session.FindObject<FeeStructure>(CriteriaOperator.Parse("AcademicYearId=? and SchoolId=? and FeeType=? and FeeIndex=? and FeeName=? and ClassName=? and SectionGroup=? and  OptionalSubject is null", StudentName.AcademicYearId, StudentName.SchoolId, FeeType, FeeIndex, FeeName, ClassName, StudentName.SectionGroup));
                else
                    objFee = Session.FindObject<FeeStructure>(CriteriaOperator.Parse("AcademicYearId=? and SchoolId=? and FeeType=? and FeeIndex=? and FeeName=? and ClassName=? and  OptionalSubject is null", StudentName.AcademicYearId, StudentName.SchoolId, FeeType, FeeIndex, FeeName, ClassName));

                // FindObject returns the first match, so each combination is expected to have at
                // most one fee structure.
                if (objFee != null)
                {
                    dbFeeAmount = objFee.Amount;
                }
                else
                {
                    // Extra Fees
                    ExtraFees objExFee = Session.FindObject<ExtraFees>(CriteriaOperator.Parse("StudentName.AcademicYearId=? and StudentName.SchoolId=? and FeeType=? and FeeIndex=? and FeeName=? and StudentName= ?", StudentName.AcademicYearId, StudentName.SchoolId, FeeType, FeeIndex, FeeName, StudentName));
                    // Extra fees are set per student, so this lookup also filters on StudentName.
                    if (objExFee != null)
                    {
                        dbFeeAmount = objExFee.FeeAmount;
                    }
                    else
                    {
                        // From this point the lookups use the current user's academic year and
                        // school functions rather than the student's own year and school.
                        YearlySettings objSettings = Session.FindObject<YearlySettings>(CriteriaOperator.Parse("AcademicYearId = CurrentAcademicYearId() and SchoolId = CurrentUserSchoolId()"));
                        if (objSettings != null)
                        {
                            // The fee name is compared in turn with each special fee defined in
                            // the yearly settings. Only the first branch that matches runs.
                            if (objSettings.TransportFee == FeeName)
                            {
                                // Transport
                                TransportEntryDetail objTED = Session.FindObject<TransportEntryDetail>(CriteriaOperator.Parse("StudentName.AcademicYearId = CurrentAcademicYearId() and StudentName.SchoolId = CurrentUserSchoolId() and StudentName.StudentName=? and Status.ShortDesc = 'A' ", StudentName));
                                // With no matching transport entry for the student, the fee amount
                                // is left unchanged.
                                if (objTED != null)
                                {
                                    // When the pickup and drop points are the same stop, the
                                    // single both-ways rate for that stop and fee index is used.
                                    if (objTED.PickupPoint == objTED.DropPoint)
                                    {
                                        TransportFeeStructureDetail objBothRate = Session.FindObject<TransportFeeStructureDetail>(CriteriaOperator.Parse("BusStopName=? and TransportFeeStructure.AcademicYearId =? and TransportFeeStructure.SchoolId =? and FeeIndex=?", objTED.PickupPoint, objTED.StudentName.AcademicYearId, objTED.StudentName.SchoolId, FeeIndex));
                                        if (objBothRate != null)
                                            dbFeeAmount = objBothRate.BothRate;
                                    }
                                    else
                                    {
                                        // For different stops, the pickup stop's PickupRate is
                                        // found first and used alone if no drop rate exists.
                                        TransportFeeStructureDetail objPickupRate = Session.FindObject<TransportFeeStructureDetail>(CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =? and TransportFeeStructure.SchoolId =? and FeeIndex=?", objTED.PickupPoint, objTED.StudentName.AcademicYearId, objTED.StudentName.SchoolId, FeeIndex));
                                        if (objPickupRate != null)
                                            dbFeeAmount = objPickupRate.PickupRate;

                                        TransportFeeStructureDetail objDropRate = Session.FindObject<TransportFeeStructureDetail>(CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =? and TransportFeeStructure.SchoolId =? and FeeIndex=?", objTED.DropPoint, objTED.StudentName.AcademicYearId, objTED.StudentName.SchoolId, FeeIndex));
                                        // Example: a pickup rate of 300 and a drop rate of 200
                                        // give 500. With no pickup row but a drop rate of 200, the
                                        // result is 0 + 200 = 200.
                                        if (objDropRate != null)
                                            dbFeeAmount = (objPickupRate != null ? objPickupRate.PickupRate : 0) + objDropRate.DropRate;
                                    }
                                }
                            }
                            else if (objSettings.TransportDeposit == FeeName)
                            {
                                // Transport Caution Money
                                TransportEntryDetail objTED = Session.FindObject<TransportEntryDetail>(CriteriaOperator.Parse("StudentName.AcademicYearId = CurrentAcademicYearId() and StudentName.SchoolId = CurrentUserSchoolId() and StudentName.StudentName=? and Status.ShortDesc = 'A' ", StudentName));
                                // The caution-money fee is taken from the Deposit on the student's
                                // transport entry.
                                if (objTED != null)
                                    dbFeeAmount = objTED.Deposit;
                            }
                            else if (objSettings.TextBookFee == FeeName)
                            {
                                object objItemAmount = Session.Evaluate<StudentItemDetail>(CriteriaOperator.Parse("Sum(NetAmount)"), CriteriaOperator.Parse("StudentItemMaster.AcademicYearId = CurrentAcademicYearId() and StudentItemMaster.SchoolId = CurrentUserSchoolId() and StudentItemMaster.StudentName = ? and ItemName.ItemName.ItemType=?", StudentName, eItemType.TextBook));
                                dbFeeAmount = Convert.ToDouble(objItemAmount);
                            }
                            else if (objSettings.NoteBookFee == FeeName)
                            {
                                // Same summing rule for notebook items.
                                object objItemAmount = Session.Evaluate<StudentItemDetail>(CriteriaOperator.Parse("Sum(NetAmount)"), CriteriaOperator.Parse("StudentItemMaster.AcademicYearId = CurrentAcademicYearId() and StudentItemMaster.SchoolId = CurrentUserSchoolId() and StudentItemMaster.StudentName = ? and ItemName.ItemName.ItemType=?", StudentName, eItemType.NoteBook));
                                dbFeeAmount = Convert.ToDouble(objItemAmount);
                            }
                            else if (objSettings.StationaryFee == FeeName)
                            {
                                // Same summing rule for stationery items.
                                object objItemAmount = Session.Evaluate<StudentItemDetail>(CriteriaOperator.Parse("Sum(NetAmount)"), CriteriaOperator.Parse("StudentItemMaster.AcademicYearId = CurrentAcademicYearId() and StudentItemMaster.SchoolId = CurrentUserSchoolId() and StudentItemMaster.StudentName = ? and ItemName.ItemName.ItemType=?", StudentName, eItemType.Stationary));
                                dbFeeAmount = Convert.ToDouble(objItemAmount);
                            }
                            else if (objSettings.UniformFee == FeeName)
                            {
                                // Same summing rule for uniform items.
                                object objItemAmount = Session.Evaluate<StudentItemDetail>(CriteriaOperator.Parse("Sum(NetAmount)"), CriteriaOperator.Parse("StudentItemMaster.AcademicYearId = CurrentAcademicYearId() and StudentItemMaster.SchoolId = CurrentUserSchoolId() and StudentItemMaster.StudentName = ? and ItemName.ItemName.ItemType=?", StudentName, eItemType.Uniform));
                                dbFeeAmount = Convert.ToDouble(objItemAmount);
                            }
                            else
                            {
                                // Arrear Fees
                                FeeArrearDetail objArrear = Session.FindObject<FeeArrearDetail>(CriteriaOperator.Parse("AcademicYearId = CurrentAcademicYearId() and SchoolId = CurrentUserSchoolId() and StudentName = ? and ArrearFeeName=?", StudentName, FeeName));
                                // The arrear amount is applied first for any other fee name.
                                if (objArrear != null)
                                    dbFeeAmount = objArrear.ArrearAmount;

                                // Hostel Fees
                                HostelFees objHF = Session.FindObject<HostelFees>(CriteriaOperator.Parse("StudentName.AcademicYearId = CurrentAcademicYearId() and StudentName.SchoolId = CurrentUserSchoolId() and StudentName.StudentName=? and FeeName=? and  FeeIndex=?", StudentName, FeeName, FeeIndex));
                                // The hostel fee is checked after the arrear, so when both exist
                                // the hostel amount overwrites the arrear amount.
                                if (objHF != null)
                                    dbFeeAmount = objHF.FeeAmount;
                            }
                        }
                    }
                }
            }

            // Raising OnChanged is needed because dbFeeAmount was written directly. Without it,
            // bound views and dependent logic would not see the new FeeAmount.
            if (forceChangeEvents)
                OnChanged("FeeAmount", oldFeeAmount, dbFeeAmount);
        }
    }

    /// <summary>
    /// Each row gives one speciality to a student. On save, the pair StudentName and Speciality
    /// must be unique, and because SkipNullOrEmptyValues is false, rows with empty values are still
    /// compared.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem(false)]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For Speciality.StudentName,Speciality", DefaultContexts.Save, "StudentName,Speciality", SkipNullOrEmptyValues = false)]
    public class StudentSpeciality : BaseObject
    {
        public StudentSpeciality(Session session) : base(session) { }
        private StudentMaster objStudentid;
        private ZalroTor.Module.BusinessObjects.Master.ERPMaster objSpeciality;
        private string strRemarks;

        /// <summary>
        /// Adds nothing beyond the base initialisation, so new rows start with no student,
        /// speciality or remarks.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Required on save. XPO expects the other end of this association to be declared under the
        /// same association name.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for Speciality.StudentName", DefaultContexts.Save)]
        [Association("SpecialityDetailReferenceStudentMaster")]
        public StudentMaster StudentName
        {
            get
            {
                return objStudentid;
            }
            set
            {
                SetPropertyValue<StudentMaster>("StudentName", ref objStudentid, value);
            }
        }

        /// <summary>
        /// Required on save. The lookup is filtered to ERPMaster rows with MasterName 16.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for SpecialtyMaster.Speciality", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName=16")]
        public ZalroTor.Module.BusinessObjects.Master.ERPMaster Speciality
        {
            get
            {
                return objSpeciality;
            }
            set
            {
                SetPropertyValue<ZalroTor.Module.BusinessObjects.Master.ERPMaster>("Speciality", ref objSpeciality, value);
            }
        }

        /// <summary>
        /// Stored with the explicit column size given in the Size attribute instead of XPO's
        /// default string length.
        /// </summary>
        [Size(4906)]
        public string Remarks
        {
            get
            {
                return strRemarks;
            }
            set
            {
                SetPropertyValue<string>("Remarks", ref strRemarks, value);
            }
        }
    }
}
