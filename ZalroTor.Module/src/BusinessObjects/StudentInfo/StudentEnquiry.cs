/*
 * Defines three XPO business classes for XAF: a student enquiry, a fee concession and a fee
 * exclusion. StudentEnquiry fills in defaults when it is created: the enquiry date, the receipt
 * person and the input user. When it is saved, it keeps its linked ApplicationFee in step by
 * cancelling or deleting it, and it reads and writes shared static values on Captions.
 * StudentFeeConcession and StudentFeeExclusion both point at a StudentSection and show class and
 * section through persistent aliases. The exclusion also works out the standard fee amount, using
 * either the transport fee tables or FeeStructure for the current academic year and school.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using DevExpress.Persistent.Validation;

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    /// <summary>
    /// On save, the uniqueness rule covers ApplicationNo, AcademicYearId and SchoolId together, and
    /// null or empty values are not skipped. While Cancel is true, every item in the view is drawn
    /// red and struck through.
    /// </summary>
    [DefaultClassOptions, NavigationItem("Student Application"), System.ComponentModel.DisplayName("Student Enquiry"), DefaultProperty("ApplicantName")]
    [Appearance("StudentEnquiry Cancel Receipt No", TargetItems = "*", Criteria = "Cancel = true", FontColor = "Red", FontStyle = FontStyle.Strikeout)]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For StudentEnquiry.ApplicationNo", DefaultContexts.Save, "ApplicationNo, AcademicYearId,SchoolId", SkipNullOrEmptyValues = false)]    
    public class StudentEnquiry : BasePersistentObject, ISchoolDependent, IAcademicYearDependent, IDataInputDependent
    {
        DateTime dtpEnquiryDate;
        string strApplicantName;
        string strFatherName;
        string strMotherName;
        string strGuardianName;
        ConstantInfo conststatus;
        ConstantInfo ObjGender;
        DateTime dtpDOB;
        string strPhoneNumber;
        string strMobileNumber;
        string strEMail;
        ClassMaster objClassEnquired;
        string strPreviousAcademic;
        bool boolHostelRequired;
        bool boolVehicleRequired;
        DateTime dtpTimetoCall;
        ConstantInfo objReference;
        string strReferenceName;
        string strNotes;
        /// <summary>
        /// Looked up again from the object in AfterConstruction and OnSaving. It is null when no
        /// object space tracks this object, and both methods then stop early.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool PayableEdit { get; private set; } = Captions.EditReceiptPayable;
        bool boolCancel;
        
        public StudentEnquiry(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            PaymentMode = ePaymentMode.None;
            // The session evaluates Now() as a criteria expression over XPObjectType, so the time
            // comes from the data store rather than the local clock. Taking .Date drops the time
            // part.
            EnquiryDate = ((DateTime)(Session.Evaluate(typeof(XPObjectType), CriteriaOperator.Parse("Now()"), null))).Date;
            PayableEdit = true;
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            // With no object space, ReceiptPerson and UserInput stay unset.
            if (ObjectSpace == null) return;
            // ReceiptPerson becomes the staff record of the UserAccess whose UserName equals
            // Captions.GlobalUserName, but only if that user is found.
            UserAccess objUserAccess = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
            if (objUserAccess != null) ReceiptPerson = objUserAccess.StaffName;
            // Picks the UserAccess whose Oid matches the criteria function CurrentUserId().
            UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
        }
        
        protected override void OnSaving()
        {
            base.OnSaving();
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;

            // Finds the ApplicationFee whose EnquiryApplicantName refers to this enquiry. The
            // steps below use it to decide whether a fee exists and what to do with it.
            ApplicationFee objAppFee = ObjectSpace.FindObject<ApplicationFee>(CriteriaOperator.Parse("EnquiryApplicantName = ?", this));
            
            // Captions.Enq_App is shared static state. It is reset to "Enq1" on every save and
            // switched to "Enq" only by the branch below.
            Captions.Enq_App = "Enq1";

            // Runs only when all three hold: an ApplicationNo is set (it may still be blank), no
            // fee record exists yet, and Captions.NewAppliFee is true. In that case the payment
            // mode is forced to Cash.
            if (ApplicationNo != null && objAppFee == null && Captions.NewAppliFee)
            {
                Captions.Enq_App = "Enq";
                PaymentMode = ePaymentMode.Cash;
            }

            // Cancel takes priority over a blank ApplicationNo. With Cancel true, an existing fee
            // is kept, marked cancelled and saved. With Cancel false and an ApplicationNo of null,
            // "" or "  ", the fee is deleted. With a non-blank number and no cancel, the fee is
            // left alone.
            if (Cancel || (ApplicationNo == null || ApplicationNo.Trim() == "" ))
            {
                if (objAppFee != null)
                {
                    if (Cancel)
                    {
                        objAppFee.Cancel = true;
                        objAppFee.Save();
                    }
                    else Session.Delete(objAppFee);
                } 
            }
        }

        protected override void OnDeleting()
        {
            base.OnDeleting();
        }

        #region Config

        /// <summary>
        /// The alias turns the sequential number into text. The getter then puts the class prefix
        /// from PrefixCode in front and pads the number to five digits. For example, with prefix P,
        /// 42 becomes P00042. Longer numbers are not cut, so 123456 stays 123456 after the prefix.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentEnquiry.EnquiryNo", DefaultContexts.Save)]
        [PersistentAlias("ToStr(SequentialNumber)")]
        public string EnquiryNo
        {
            get
            {
                string strPrefix = PrefixCode(ClassInfo, "");
                string strResult = Convert.ToString(EvaluateAlias("EnquiryNo"));
                strResult = strPrefix + strResult.PadLeft(5, '0');
                return strResult;
            }
        }

        [RuleRequiredField("RuleRequiredField for StudentEnquiry.EnquiryDate", DefaultContexts.Save)]
        public DateTime EnquiryDate
        {
            get { return dtpEnquiryDate; }
            set { SetPropertyValue("EnquiryDate", ref dtpEnquiryDate, value); }
        }

        /// <summary>
        /// Required on save. Like PaymentMode and PaymentRef below, it becomes read-only when
        /// PayableEdit is false. The criteria compares against the text 'False'.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentEnquiry.EnquiryTyoe", DefaultContexts.Save)]
        [Appearance("Disable StudentEnquiry.EnquiryTyoe", Enabled = false, Criteria = "PayableEdit= 'False'")]
        public eEnquiryTyoe EnquiryTyoe { get; set; }

        [Appearance("Disable StudentEnquiry.PaymentMode", Enabled = false, Criteria = "PayableEdit= 'False'")]
        public ePaymentMode PaymentMode { get; set; }

        [Appearance("Disable StudentEnquiry.PaymentRef", Enabled = false, Criteria = "PayableEdit= 'False'")]
        public string PaymentRef { get; set; }


        [RuleRequiredField("RuleRequiredField for StudentEnquiry.ApplicantName", DefaultContexts.Save)]
        
        public string ApplicantName
        {
            get { return strApplicantName; }
            set { SetPropertyValue<string>("ApplicantName", ref strApplicantName, value); }
        }

        /// <summary>
        /// Together with AcademicYearId and SchoolId, it links this enquiry to a StudentApplication
        /// in ApplicationStatus. It is also part of the uniqueness rule and of the fee handling in
        /// OnSaving.
        /// </summary>
        public string ApplicationNo { get; set; }
        
        [RuleRequiredField("RuleRequiredField for StudentEnquiry.Gender", DefaultContexts.Save)]
        [DataSourceCriteria("constantName = 109")]
        public ConstantInfo Gender
        {
            get { return ObjGender; }
            set { SetPropertyValue<ConstantInfo>("Gender", ref ObjGender, value); }
        }

        public DateTime DateOfBirth
        {
            get { return dtpDOB; }
            set { SetPropertyValue("DateOfBirth", ref dtpDOB, value); }
        }

        public string FatherName
        {
            get { return strFatherName; }
            set { SetPropertyValue<string>("FatherName", ref strFatherName, value); }
        }

        public string MotherName
        {
            get { return strMotherName; }
            set { SetPropertyValue<string>("MotherName", ref strMotherName, value); }
        }

        public string GuardianName
        {
            get { return strGuardianName; }
            set { SetPropertyValue<string>("GuardianName", ref strGuardianName, value); }
        }

        /// <summary>
        /// Aggregated, so the Address belongs to this enquiry and is deleted with it.
        /// ExpandObjectMembers.Never shows it as a single reference editor instead of laying out
        /// its fields inline.
        /// </summary>
        [Aggregated]
        [ExpandObjectMembers(ExpandObjectMembers.Never)]
        public Address CommunicationDetails { get; set; }

        public string PhoneNumber
        {
            get { return strPhoneNumber; }
            set { SetPropertyValue<string>("PhoneNumber", ref strPhoneNumber, value); }
        }

        public string MobileNumber
        {
            get { return strMobileNumber; }
            set { SetPropertyValue<string>("MobileNumber", ref strMobileNumber, value); }
        }

        public string EMail
        {
            get { return strEMail; }
            set { SetPropertyValue<string>("EMail", ref strEMail, value); }
        }

        /// <summary>
        /// Choices are limited to classes in the current user's school whose room category short
        /// name is 'CR'. The field is required only when EnquiryTyoe is 0, the enum's underlying
        /// value.
        /// </summary>
        [DataSourceCriteria("SchoolId = CurrentUserSchoolId()  and RoomCategory.ShortName = 'CR'")]
        [RuleRequiredField("RuleRequiredField for StudentEnquiry.ClassEnquired", DefaultContexts.Save, TargetCriteria = "EnquiryTyoe = 0")]
        public ClassMaster ClassEnquired
        {
            get { return objClassEnquired; }
            set { SetPropertyValue<ClassMaster>("ClassEnquired", ref objClassEnquired, value); }
        }

        [Size(4096)]
        public string PreviousAcademics
        {
            get { return strPreviousAcademic; }
            set { SetPropertyValue<string>("PreviousAcademics", ref strPreviousAcademic, value); }
        }

        public bool IsHostelRequired
        {
            get { return boolHostelRequired; }
            set { SetPropertyValue<bool>("IsHostelRequired", ref boolHostelRequired, value); }
        }

        public bool IsVehicleRequired
        {
            get { return boolVehicleRequired; }
            set { SetPropertyValue<bool>("IsVehicleRequired", ref boolVehicleRequired, value); }
        }

        public DateTime TimeToCall
        {
            get { return dtpTimetoCall; }
            set { SetPropertyValue("TimeToCall", ref dtpTimetoCall, value); }
        }

        [DataSourceCriteria("constantName = 67")]
        public ConstantInfo ReferenceType
        {
            get { return objReference; }
            set { SetPropertyValue<ConstantInfo>("ReferenceType", ref objReference, value); }
        }

        public string ReferenceName
        {
            get { return strReferenceName; }
            set { SetPropertyValue<string>("ReferenceName", ref strReferenceName, value); }
        }

        [Size(SizeAttribute.Unlimited)]
        public string Notes
        {
            get { return strNotes; }
            set { SetPropertyValue<string>("Notes", ref strNotes, value); }
        }

        /// <summary>
        /// Recomputed on every read with one or two session queries, and the result is cached in
        /// conststatus. If a StudentApplication with the same number, year and school exists and
        /// the type is Acadmic, its status is used. Otherwise the ConstantInfo with ShortDesc 'A'
        /// in group 6 is used. If that is missing too, the last cached value is returned, which is
        /// null the first time.
        /// </summary>
        [Appearance("ApplicationStatus", Enabled = false)]
        [DataSourceCriteria("constantName = 6")]
        public ConstantInfo ApplicationStatus
        {
            get
            {
                StudentApplication objStudApp = Session.FindObject<StudentApplication>(CriteriaOperator.Parse("ApplicationNo = ? and AcademicYearId =? and SchoolId = ? ",
                                                                                    ApplicationNo, AcademicYearId, SchoolId));
                if (objStudApp != null && EnquiryTyoe == eEnquiryTyoe.Acadmic)
                    conststatus = objStudApp.ApplicationStatus;
                else
                {
                    ConstantInfo objConstInfo = Session.FindObject<ConstantInfo>(CriteriaOperator.Parse("ShortDesc = 'A' And constantName = 6"));
                    if (objConstInfo != null) conststatus = objConstInfo;
                }

                return conststatus;
            }
        }

        [RuleRequiredField("RuleRequiredField for StudentEnquiry.AcademicYearId", DefaultContexts.Save)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }

        /// <summary>
        /// Once Cancel is true, the Appearance rule disables the editor, so it cannot be unticked
        /// from the view.
        /// </summary>
        [Appearance("Disable StudentEnquiry.Cancel", Enabled = false, Criteria = "Cancel = 'True'")]
        public bool Cancel
        {
            get
            {
                return boolCancel;
            }
            set
            {
                // Every assignment through this setter stamps CancelDate with the local clock,
                // even when the value is false. This differs from EnquiryDate, which comes from
                // the data store.
                SetPropertyValue<bool>("Cancel", ref boolCancel, value);
                CancelDate = System.DateTime.Now;
            }
        }

        /// <summary>
        /// Disabled in the detail view. It is written only by the Cancel setter.
        /// </summary>
        [VisibleInDetailView(true)]
        [VisibleInListView(false)]
        [Appearance("Disable StudentEnquiry.CancelDate", Enabled = false)]
        public DateTime CancelDate { get; set; }

        [RuleRequiredField("RuleRequiredField for StudentEnquiry.SchoolId", DefaultContexts.Save)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue("SchoolId", value); }
        }

        /// <summary>
        /// Hidden in both views. It is filled only in AfterConstruction, from the UserAccess found
        /// by user name.
        /// </summary>
        [Appearance("Disable ApplicationFee.ReceiptPerson", Enabled = false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public StaffMaster ReceiptPerson { get; set; }

        /// <summary>
        /// Required on save, although it is hidden in the detail view and shown only in lists.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentEnquiry.DataInput", DefaultContexts.Save)]
        [VisibleInListView(true)]
        [VisibleInDetailView(false)]
        public DataLocation DataInput
        {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue<DataLocation>("DataInput", value); }
        }

        /// <summary>
        /// Set from the current user in AfterConstruction and shown only in list views.
        /// </summary>
        [VisibleInListView(true)]
        [VisibleInDetailView(false)]
        public UserAccess UserInput
        {
            get { return GetPropertyValue<UserAccess>("UserInput"); }
            set { SetPropertyValue<UserAccess>("UserInput", value); }
        }

        #endregion
    }

    /// <summary>
    /// Links a student section to a concession setting. Class, section and fee details are
    /// read-only aliases resolved through those two references.
    /// </summary>
    [DefaultClassOptions, NavigationItem(false), DefaultProperty("StudentName")]
    public class StudentFeeConcession : BaseObject
    {
        StudentSection objStudentName;
        ConcessionSetting objConcessionName;

        public StudentFeeConcession(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        #region Config

        /// <summary>
        /// This is the child end of a one-to-many association with StudentSection.
        /// ImmediatePostData sends changes at once, so the alias columns refresh as soon as the
        /// student changes.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentFeeConcession.StudentName", DefaultContexts.Save)]
        [Association("StudentFeeConcessionReferenceStudentSection")]
        [ImmediatePostData(true), VisibleInListView(false), VisibleInDetailView(false)]
        public StudentSection StudentName
        {
            get { return objStudentName; }
            set { SetPropertyValue<StudentSection>("StudentName", ref objStudentName, value); }
        }

        [PersistentAlias("StudentName.ClassName")]
        public ClassMaster ClassName
        {
            // The alias yields null when StudentName is null, and casting null to ClassMaster
            // gives null rather than throwing.
            get { object tempObject = EvaluateAlias("ClassName"); return (ClassMaster)tempObject; }
        }

        [PersistentAlias("StudentName.SectionName")]
        public SectionMaster SectionName
        {
            get { object tempObject = EvaluateAlias("SectionName"); return (SectionMaster)tempObject; }
        }

        [RuleRequiredField("RuleRequiredField for StudentFeeConcession.ConcessionName", DefaultContexts.Save)]
        [ImmediatePostData(true)]
        public ConcessionSetting ConcessionName
        {
            get { return objConcessionName; }
            set { SetPropertyValue<ConcessionSetting>("ConcessionName", ref objConcessionName, value); }
        }

        [PersistentAlias("ConcessionName.FeeType")]
        public string FeeType
        {
            // ToString converts whatever type the FeeType alias returns. A null result, such as
            // when ConcessionName is unset, becomes an empty string instead.
            get { object tempObject = EvaluateAlias("FeeType"); 
                return tempObject == null ? string.Empty : tempObject.ToString(); }
        }

        [PersistentAlias("ConcessionName.FeeIndex.Description")]
        public string FeeIndex
        {
            // Follows ConcessionName to FeeIndex to Description. A null anywhere along that chain
            // gives an empty string.
            get { object tempObject = EvaluateAlias("FeeIndex");
                return tempObject == null ? string.Empty : (string)tempObject; }
        }

        [PersistentAlias("ConcessionName.FeeName.FeeName")]
        public string FeeName
        {
            // ConcessionName.FeeName.FeeName reads the FeeName text of the FeeName reference on
            // the concession. It returns empty when either link is missing.
            get { object tempObject = EvaluateAlias("FeeName");
                return tempObject == null ? string.Empty : (string)tempObject; }
        }

        public bool Cancel { get; set; }

        #endregion
    }

    /// <summary>
    /// Records an amount excluded from one fee for one student. FeeAmount shows the standard amount
    /// that fnGetAmount finds for comparison.
    /// </summary>
    [DefaultClassOptions, NavigationItem(false), DefaultProperty("StudentName")]
    public class StudentFeeExclusion : BaseObject
    {
        /// <summary>
        /// Set by fnGetAmount each time it runs. It is null when the object is not tracked by an
        /// object space.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }

        public StudentFeeExclusion(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        #region Config

        /// <summary>
        /// The child end of the exclusion association with StudentSection. ImmediatePostData
        /// refreshes the class and section aliases at once.
        /// </summary>
        [Association("StudentFeeExclusionReferenceStudentSection")]
        [ImmediatePostData(true)]
        public StudentSection StudentName { get; set; }

        [PersistentAlias("StudentName.ClassName"), ImmediatePostData]
        public ClassMaster ClassName
        {
            get { object tempObject = EvaluateAlias("ClassName");
                return tempObject == null ? null : (ClassMaster)tempObject; }
        }

        [PersistentAlias("StudentName.SectionName")]
        public SectionMaster SectionName
        {
            get { object tempObject = EvaluateAlias("SectionName");
                return tempObject == null ? null : (SectionMaster)tempObject; }
        }

        [RuleRequiredField("RuleRequiredField for StudentFeeExclusion.FeeName", DefaultContexts.Save)]
        [ImmediatePostData]
        public FeeMaster FeeName { get; set; }

        [RuleRequiredField("RuleRequiredField for StudentFeeExclusion.FeeType", DefaultContexts.Save)]
        [ImmediatePostData]
        public eFeeType FeeType { get; set; }

        [RuleRequiredField("RuleRequiredField for StudentFeeExclusion.FeeIndex", DefaultContexts.Save)]
        [ImmediatePostData]
        [DataSourceCriteria("constantName = '@This.FeeType'")]
        public ConstantInfo FeeIndex { get; set; }

        /// <summary>
        /// Has no setter, so the value is not stored. Each read calls fnGetAmount, which runs
        /// database queries.
        /// </summary>
        public double FeeAmount
        {
            get { return fnGetAmount(); }
        }

        [RuleRequiredField("RuleRequiredField for StudentFeeExclusion.ExclusionAmount", DefaultContexts.Save)]
        public double ExclusionAmount { get; set; }

        [RuleRequiredField("RuleRequiredField for StudentFeeExclusion.Reason", DefaultContexts.Save)]
        [Size(4096)]
        public string Reason { get; set; }

        public bool Cancel { get; set; }
        #endregion

        /// <summary>
        /// Returns 0 when there is no object space, no FeeName, or no matching fee record. Bus fees
        /// and all other fees are looked up in different tables, both scoped by
        /// CurrentAcademicYearId() and CurrentUserSchoolId().
        /// </summary>
        public double fnGetAmount()
        {
            double Result = 0;
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null || FeeName == null) return Result;
            // Fees collected on the bus fee receipt are priced by pickup point rather than by
            // FeeStructure.
            if (FeeName.CollectOn == FeeReceiptScreenType.BusFeeReceipt)
            {
                // Finds the transport entry for this student by matching its nested StudentName
                // reference to this student's Oid. The entry's PickupPoint selects the rate below.
                ZalroTor.Module.BusinessObjects.Transport.TransportEntryDetail objTransEntry = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Transport.TransportEntryDetail>
                                                                                                (CriteriaOperator.Parse("StudentName.StudentName = ?", StudentName.Oid));
                // The fee structure found here is used only as a check that a transport structure
                // exists for the current year and school. If it is missing, the result stays 0.
                ZalroTor.Module.BusinessObjects.Transport.TransportFeeStructure objTransFee = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Transport.TransportFeeStructure>(
                                                                                                CriteriaOperator.Parse(string.Format("AcademicYearId = CurrentAcademicYearId() and SchoolId= CurrentUserSchoolId()")));
                if (objTransFee != null && objTransEntry != null)
                {
                    ZalroTor.Module.BusinessObjects.Transport.TransportFeeStructureDetail objFeeStrucDetail = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Transport.TransportFeeStructureDetail>
                                            (CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =CurrentAcademicYearId() and TransportFeeStructure.SchoolId=CurrentUserSchoolId() and FeeIndex=?", 
                                              objTransEntry.PickupPoint, FeeIndex));
                    // BothRate is taken from the detail that matches the pickup point, the fee
                    // index, and the current year and school.
                    if (objFeeStrucDetail != null) Result = objFeeStrucDetail.BothRate;
                }
            }
            else
            {
                // Matches fee name, type and index within the current year and school. For
                // example, a match with Amount 1500 returns 1500, and no match returns 0.
                FeeStructure objFeeStructure = ObjectSpace.FindObject<FeeStructure>(CriteriaOperator.Parse("FeeName = ? And FeeType = ? And FeeIndex = ? And AcademicYearId = CurrentAcademicYearId() and SchoolId=CurrentUserSchoolId()", FeeName, FeeType, FeeIndex));
                if (objFeeStructure != null) Result = objFeeStructure.Amount;
            }
            return Result;
        }
    }
}
