/*
 * Defines a persistent XPO business object for one student admission application, holding
 * applicant, parent, guardian and previous-school details and linking the record to a
 * registration-fee receipt. New objects get their application date, entering user and some lookup
 * defaults in AfterConstruction. On every save that is not a load, OnSaving does three things in
 * order. First it gives a new record without a status an application status, chosen by whether a
 * StudentEnquiry has the same application number. Next it checks the yearly settings for the
 * record's year and school for a registration fee with a positive amount, and if one exists it
 * calls fnInsertRegistrationFee, which creates or updates the RegistrationFee receipt through the
 * object space and sets the private pay flag. Last, OnSaving reads that flag to default the
 * payment mode.
 */
using System;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Demos;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Validation;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects.Settings;
using System.Windows.Forms;
using ZalroTor.Module.BusinessObjects.Fees;

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    /// <summary>
    /// The three Appearance rules colour every item by ApplicationStatus.ShortDesc: RoyalBlue bold
    /// for 'A', Blue bold for 'S4I' and Green bold for 'S'. OnSaving assigns the 'A' and 'S4I'
    /// statuses, so a new record shows one of those two colours after its first save.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Student Application")]
    [System.ComponentModel.DisplayName("Student Application")]
    [Hint(@"Applied Student RoyalBlue Colour & Bold /  Selected Student Green Colour & Bold ",
        ViewType.Any)]
    [DefaultProperty("ApplicationNo")]
    [Appearance("StudentApplication ApplicationStatus A", TargetItems = "*",
        Criteria = "ApplicationStatus.ShortDesc In('A')", FontColor = "RoyalBlue", FontStyle = FontStyle.Bold)]
    [Appearance("StudentApplication ApplicationStatus SAI", TargetItems = "*",
        Criteria = "ApplicationStatus.ShortDesc In('S4I')", FontColor = "Blue", FontStyle = FontStyle.Bold)]
    [Appearance("StudentApplication ApplicationStatus S", TargetItems = "*",
        Criteria = "ApplicationStatus.ShortDesc In('S')", FontColor = "Green", FontStyle = FontStyle.Bold)]
    public class StudentApplication : BaseObject, ISchoolDependent, IAcademicYearDependent, IDataInputDependent
    {
        /// <summary>
        /// Assigned from the object space that owns this object each time fnInsertRegistrationFee
        /// runs, and null before that. Within this class it is read only by that method.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        private string strFirstname;
        private string strLastName;
        private string strEmail;
        private string strMobileNo;
        private DateTime dtdob;
        private BaseAddress strCommuAddress;
        private BaseAddress strPerAddress;
        private string strApplno;
        private DateTime dtApplDate;
        private ConstantInfo constSex;
        private ClassMaster CMClassApplied;
        private ERPMaster ERPMPreferredGroup;
        private ERPMaster ERPMMotherTongue;
        private ERPMaster ERPMNatinality;
        private ERPMaster ERPMReligion;
        private ERPMaster ERPMCommunity;
        private ERPMaster ERPMCaste;
        private string StrFatherName;
        private string strFatherqualification;
        private string strFatherOccupation;
        private string strFatherMobileNo;
        private string strFatherEmail;
        private int intAnnualIncome;
        private string strMotherName;
        private string strMotherQualification;
        private string strmotherOccupation;
        private string strMotherMobileNo;
        private string strmotherEmail;
        private string strGuardianName;
        private ConstantInfo constGuardianRelation;
        private string strGuardianMobileNo;
        private string strGuardianEmail;
        private string strPrevSchool;
        private ConstantInfo constPrevBoard;
        /// <summary>
        /// Backs ApplicationStatus. OnSaving writes this field directly, not the property, when a
        /// new record is saved without a status.
        /// </summary>
        private ConstantInfo conststatus;
        /// <summary>
        /// Becomes true only in fnInsertRegistrationFee, just before a receipt is saved. OnSaving
        /// checks it after the fee step, so a Cash default is applied only once a receipt has been
        /// written.
        /// </summary>
        private bool pay = false;
        /// <summary>
        /// Drives the Appearance rules on PaymentMode and PaymentRef: when it is false, both fields
        /// are disabled. XPO calls AfterConstruction only for new objects, so a new application is
        /// always editable, while a loaded one keeps the value taken from
        /// Captions.EditReceiptPayable.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool PayableEdit { get; private set; } = Captions.EditReceiptPayable;
        public StudentApplication(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Runs once when a new application is created in code, and fills defaults before the user
        /// sees the form.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            ApplicationDate = DateTime.Now;
            PayableEdit = true;
            // Sets the entering user to the logged-in account; fnInsertRegistrationFee later
            // copies this user and its StaffName onto the receipt.
            UserInput = Session.FindObject<UserAccess>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Oid = CurrentUserId()"));
            // Each lookup picks a row by a fixed constantName number and short code. If a lookup
            // throws, the empty catch swallows the exception, and that lookup and any after it in
            // the block leave their fields null.
            try
            {
                PhysicallyChallenged = Session.FindObject<ConstantInfo>(DevExpress.Data.Filtering.CriteriaOperator.Parse("constantName = 100  and ShortDesc = 'N'"));
                MotherTongue = Session.FindObject<ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("constantName = 9 and ShortDesc = 'Tam'"));
                Nationality = Session.FindObject<ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("constantName = 1 and ShortDesc = 'Ind'"));
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs on every save of this object, new or existing, and can create or update the fee
        /// receipt as a side effect.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            // Only a new record with no status gets one. An existing record, or one whose status
            // was already set, keeps its status.
            if (!(IsLoading) && Session.IsNewObject(this) && conststatus == null)
            {
                // The application number is trimmed before matching, so an enquiry numbered "12"
                // matches an application typed as " 12 ". A match gives 'S4I'; otherwise the
                // record gets 'A', both under constantName 6.
                StudentEnquiry objEnquiry = Session.FindObject<StudentEnquiry>(CriteriaOperator.Parse("ApplicationNo = ?", ApplicationNo.Trim()));
                if (objEnquiry != null)
                    conststatus = Session.FindObject<ConstantInfo>(CriteriaOperator.Parse("ShortDesc = 'S4I' And constantName = 6"));
                else
                    conststatus = Session.FindObject<ConstantInfo>(CriteriaOperator.Parse("ShortDesc = 'A' And constantName = 6"));
            }

            // Unlike the status step, the fee step is not limited to new objects, so a later edit
            // and save can reach fnInsertRegistrationFee again. On that path the method refreshes
            // the existing receipt's amount instead of adding a second receipt.
            if (!(IsLoading))
            {
                // Uses this record's own year and school. fnInsertRegistrationFee later searches
                // again by the current session's year and school.
                YearlySettings objYearlySettings = Session.FindObject<YearlySettings>
                    (CriteriaOperator.Parse("AcademicYearId = ? and SchoolId=?",
                    this.AcademicYearId, this.SchoolId));
                if (objYearlySettings != null)
                {
                    // The fee row must be the one referenced by the yearly settings and must also
                    // have CollectOn 4 and Hide 0; any other fee row is ignored.
                    FeeMaster objRegFee = Session.FindObject<FeeMaster>(CriteriaOperator.Parse("Oid=? and CollectOn = 4 and Hide=0", objYearlySettings.RegistrationFee));
                    if (objRegFee != null)
                    {
                        // The amount column depends on the class. For example, with FixedAmount
                        // 500 and FixedAmountX 0, a class without section groups passes the first
                        // clause. A class with section groups fails both clauses, so no receipt
                        // step runs for it.
                        if ((objRegFee.FixedAmount > 0 & ClassApplied.IsSectionGroupAvailable == false) || (objRegFee.FixedAmountX > 0 & ClassApplied.IsSectionGroupAvailable == true))
                        {
                            // When Captions.NewRegFee is true, the receipt is written without
                            // asking. Otherwise a modal Windows Forms box asks the user, and only
                            // Yes writes it; No leaves pay untouched.
                            if (Captions.NewRegFee)
                                fnInsertRegistrationFee();
                            else
                            {
                                if (MessageBox.Show("Do U Want Need a Receipt Entry?", "Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    fnInsertRegistrationFee();
                            }
                        }
                    }
                }

                // pay is set only inside fnInsertRegistrationFee and is never cleared in this
                // class. Once a receipt has been written, a save with no mode chosen sets Cash,
                // and a chosen mode is kept. The receipt copied PaymentMode before this line runs,
                // so it keeps the mode the form had at that moment.
                if (pay == true && PaymentMode == ePaymentMode.None)
                    PaymentMode = ePaymentMode.Cash;
            }
        }
        /// <summary>
        /// XPO loads the image only on first access through the delayed holder named in the
        /// attribute, and ImageValueConverter converts it for storage.
        /// </summary>
        [DelayedAttribute("picture0Delayed"),
        ValueConverter(typeof(ImageValueConverter))]
        public System.Drawing.Image Photo
        {
            get
            {
                return (System.Drawing.Image)(picture0Delayed.Value);
            }
            set
            {
                // The value goes into the delayed holder, and OnChanged is called by hand because
                // the holder does not raise a change notification itself.
                picture0Delayed.Value = value;
                OnChanged("Photo");
            }
        }
        readonly XPDelayedProperty picture0Delayed = new XPDelayedProperty();

        /// <summary>
        /// Must be present and unique among applications at Save. OnSaving also uses the trimmed
        /// value to look for a matching StudentEnquiry.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentApplication.ApplicationNo", DefaultContexts.Save)]
        [RuleUniqueValue("RuleUniqueValue for StudentApplication.ApplicationNo", DefaultContexts.Save)]
        public string ApplicationNo
        {
            get { return strApplno; }
            set { SetPropertyValue("ApplicationNo", ref strApplno, value); }
        }
        /// <summary>
        /// Defaults to the creation time in AfterConstruction, and it becomes the ReceiptDate of a
        /// newly created registration-fee receipt.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentApplication.ApplicationDate", DefaultContexts.Save)]
        public DateTime ApplicationDate
        {
            get { return dtApplDate; }
            set
            {
                SetPropertyValue("ApplicationDate", ref dtApplDate, value);
            }
        }

        [RuleRequiredField("RuleRequiredField for StudentApplication.Title", DefaultContexts.Save)]
        public StudTitle Title { get; set; }
        /// <summary>
        /// After storing the value, any null MiddleName or LastName is replaced with an empty
        /// string, so ApplicantName always concatenates strings.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentApplication.FirstName", DefaultContexts.Save), ImmediatePostData]
        public string FirstName
        {
            get { return strFirstname; }
            set { SetPropertyValue("strStaffName", ref strFirstname, value);
            if (MiddleName == null)
                MiddleName = "";
            if (LastName == null)
                LastName = "";
            }
        }
        [RuleRequiredField("RuleRequiredField for StudentApplication.LastName", DefaultContexts.Save), ImmediatePostData]
        public string LastName
        {
            get { return strLastName; }
            set { SetPropertyValue("LastName", ref strLastName, value); }
        }

        public string MiddleName { get; set; }
        /// <summary>
        /// Read-only, yet Persistent, so XPO stores the computed name in a column on save. For
        /// first "A", middle "" and last "B" it yields "A  B", with two spaces, because both
        /// separators are always added.
        /// </summary>
        [Persistent, ImmediatePostData]
        public string ApplicantName
        {
            get
            {
                return FirstName + ' ' + MiddleName + ' ' + LastName;
            }
        }
        [Appearance("Appearance TamilApplicantName", Enabled = false)]
        public string TamilApplicantName { get; set; }
        /// <summary>
        /// A new receipt copies this mode, and OnSaving changes None to Cash once a receipt has
        /// been written.
        /// </summary>
        [Appearance("Disable StudentApplication.PaymentMode", Enabled = false, Criteria = "PayableEdit= 'False'")]
        public ePaymentMode PaymentMode { get; set; }
        [Appearance("Disable StudentApplication.PaymentRef", Enabled = false, Criteria = "PayableEdit= 'False'")]
        public string PaymentRef { get; set; }
        [RuleRequiredField("RuleRequiredField for StudentApplication.DateOfBirth", DefaultContexts.Save)]
        public DateTime Birthday
        {
            get { return dtdob; }
            set
            { SetPropertyValue("DOB", ref dtdob, value); }
        }
        /// <summary>
        /// Counts whole years. For example, with birth in June and today in March of a year 14
        /// later, age starts at 14. The cutoff today.AddYears(-14) falls in March of the birth
        /// year, and the birthday is later than that, so the result is 13.
        /// </summary>
        public int Age
        {
            get
            {
                DateTime today = DateTime.Today;

                int age = today.Year - Birthday.Year;

                if (Birthday > today.AddYears(-age)) age--;
                return age;
            }
        }

        public string Email
        {
            get { return strEmail; }
            set { SetPropertyValue("EmailId", ref strEmail, value); }
        }
        public string MobileNo
        {
            get { return strMobileNo; }
            set { SetPropertyValue("MobileNo", ref strMobileNo, value); }
        }

        /// <summary>
        /// Lookup limited to constantName 109.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentApplication.Gender", DefaultContexts.Save)]
        [DataSourceCriteria("constantName = 109")]
        public ConstantInfo Gender
        {
            get { return constSex; }
            set
            {
                SetPropertyValue("Gender", ref constSex, value);
                // Skipped while loading, so stored Title values are not overwritten. "M" sets Boy,
                // "F" sets Girl and any other code sets None, while a null Gender or ShortDesc
                // leaves Title unchanged.
                if (!IsLoading)
                {
                    if (Gender != null && Gender.ShortDesc != null)
                    {
                        if (Gender.ShortDesc == "M")
                            Title = StudTitle.Boy;
                        else if (Gender.ShortDesc == "F")
                            Title = StudTitle.Girl;
                        else
                            Title = StudTitle.None;

                    }
                }
            }
        }

        /// <summary>
        /// Posts at once so that rules depending on IsSectionGroupAvailable react immediately.
        /// OnSaving and fnInsertRegistrationFee read IsSectionGroupAvailable to choose between
        /// FixedAmount and FixedAmountX.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentApplication.ClassApplied", DefaultContexts.Save), ImmediatePostData(true),
        DataSourceCriteria("SchoolId = CurrentUserSchoolId() and RoomCategory.ShortName = 'CR'")]
        public ClassMaster ClassApplied
        {
            get { return CMClassApplied; }
            set { SetPropertyValue("ClassApplied", ref CMClassApplied, value); }
        }

        /// <summary>
        /// Required only when the applied class has section groups available; for other classes it
        /// may stay empty.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentApplication.PreferredGroup", DefaultContexts.Save, SkipNullOrEmptyValues = false, TargetCriteria = "ClassApplied.IsSectionGroupAvailable = 'True'")]
        [Appearance("PreferredGroup", Criteria = "ClassApplied.IsSectionGroupAvailable = 'False' Or ClassApplied Is Null", Context = "DetailView",
            Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show)]
        [DataSourceCriteria("MasterName=8")]
        public ERPMaster PreferredGroup
        {
            get { return ERPMPreferredGroup; }
            set { SetPropertyValue("PreferredGroup", ref ERPMPreferredGroup, value); }
        }

        [DataSourceCriteria("MasterName = 9")]
        public ERPMaster MotherTongue
        {
            get { return ERPMMotherTongue; }
            set { SetPropertyValue("MotherTongue", ref ERPMMotherTongue, value); }
        }
        [DataSourceCriteria("MasterName=1")]
        public ERPMaster Nationality
        {
            get { return ERPMNatinality; }
            set { SetPropertyValue("Nationlaity", ref ERPMNatinality, value); }
        }
        [DataSourceCriteria("MasterName=2")]
        public ERPMaster Religion
        {
            get { return ERPMReligion; }
            set { SetPropertyValue("Religion", ref ERPMReligion, value); }
        }
        [DataSourceCriteria("MasterName=3")]
        public ERPMaster Community
        {
            get { return ERPMCommunity; }
            set { SetPropertyValue("Community", ref ERPMCommunity, value); }
        }
        /// <summary>
        /// The list shows only entries with MasterName 7 whose Community matches this application's
        /// chosen Community.
        /// </summary>
        [DataSourceCriteria("MasterName=7 and Community = '@This.Community'")]
        public ERPMaster Caste
        {
            get { return ERPMCaste; }
            set { SetPropertyValue("Caste", ref ERPMCaste, value); }
        }
        [DataSourceCriteria("constantName = 100")]
        public ConstantInfo PhysicallyChallenged { get; set; }

        public string FatherName
        {
            get { return StrFatherName; }
            set { SetPropertyValue("FatherName", ref StrFatherName, value); }
        }
        [Appearance("Appearance TamilFatherName", Enabled = false)]
        public string TamilFatherName { get; set; }
        [Size(500)]
        public string FatherAddress { get; set; }
        public string FatherQualification
        {
            get { return strFatherqualification; }
            set { SetPropertyValue("FatherQualification", ref strFatherqualification, value); }
        }
        public string FatherOccupation
        {
            get { return strFatherOccupation; }
            set { SetPropertyValue("FatherOccupation", ref strFatherOccupation, value); }
        }
        public string FatherMobileNo
        {
            get { return strFatherMobileNo; }
            set { SetPropertyValue("FatherMobileNo", ref strFatherMobileNo, value); }
        }
        public string FatherEmail
        {
            get { return strFatherEmail; }
            set { SetPropertyValue("FatherEmail", ref strFatherEmail, value); }
        }
        public string FatherIncome { get; set; }
        public string MotherName
        {
            get { return strMotherName; }
            set { SetPropertyValue("MotherName", ref strMotherName, value); }
        }
        [Appearance("Appearance TamilMotherName", Enabled = false)]
        public string TamilMotherName { get; set; }
        public string MotherAddress { get; set; }
        public string MotherQualification
        {
            get { return strMotherQualification; }
            set { SetPropertyValue("MotherQualification", ref strMotherQualification, value); }
        }
        public string MotherOccupation
        {
            get { return strmotherOccupation; }
            set { SetPropertyValue("MotherOccupation", ref strmotherOccupation, value); }
        }
        public string MotherMobileNo
        {
            get { return strMotherMobileNo; }
            set { SetPropertyValue("MotherMobileNo", ref strMotherMobileNo, value); }
        }
        public string MotherEmail
        {
            get { return strmotherEmail; }
            set { SetPropertyValue("MotherEmail", ref strmotherEmail, value); }
        }
        public string MotherIncome { get; set; }
        public string GuardianName
        {
            get { return strGuardianName; }
            set { SetPropertyValue("GuardianName", ref strGuardianName, value); }
        }
        public string GuardianAddress { get; set; }
        [DataSourceCriteria("constantName=92")]
        public ConstantInfo GuardianRelation
        {
            get { return constGuardianRelation; }
            set { SetPropertyValue("GuardianRelation", ref constGuardianRelation, value); }
        }
        public string GuardianMobileNo
        {
            get { return strGuardianMobileNo; }
            set { SetPropertyValue("GuardianMobileNo", ref strGuardianMobileNo, value); }
        }
        public string GuardianEmail
        {
            get { return strGuardianEmail; }
            set { SetPropertyValue("GuardianEmail", ref strGuardianEmail, value); }
        }
        public string GuardianIncome { get; set; }
        public string Income
        {
            get { return strIncome; }
            set { SetPropertyValue("Income", ref strIncome, value); }
        }
        private string strIncome;
        public int AnnualIncome
        {
            get { return intAnnualIncome; }
            set { SetPropertyValue("AnnualIncome", ref intAnnualIncome, value); }
        }
        public string PreviousSchool
        {
            get { return strPrevSchool; }
            set { SetPropertyValue("PreviousSchool", ref strPrevSchool, value); }
        }
        public string PreviousClass { get; set; }
        /// <summary>
        /// The three import fields are hidden from both detail and list views, so the form never
        /// shows them.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false)]
        public eImportType ImportType
        {
            get { return objImportType; }
            set { SetPropertyValue("ImportType", ref objImportType, value); }
        }
        private eImportType objImportType;
        [VisibleInDetailView(false), VisibleInListView(false)]
        public string ImportAdmissionNo
        {
            get { return strImportAdmissionNo; }
            set { SetPropertyValue("ImportAdmissionNo", ref strImportAdmissionNo, value); }
        }
        private string strImportAdmissionNo;
        [VisibleInDetailView(false), VisibleInListView(false)]
        public SchoolBranch ImportFrom
        {
            get { return objImportFrom; }
            set { SetPropertyValue("ImportFrom", ref objImportFrom, value); }
        }
        private SchoolBranch objImportFrom;
        [DataSourceCriteria("constantName=111")]
        public ConstantInfo PreviousBoard
        {
            get { return constPrevBoard; }
            set { SetPropertyValue("PreviousBoard", ref constPrevBoard, value); }
        }

        /// <summary>
        /// Shown but not editable; a new record gets its value in OnSaving.
        /// </summary>
        [Appearance("ApplicationStatus", Enabled = false)]
        [DataSourceCriteria("constantName = 6")]
        public ConstantInfo ApplicationStatus
        {
            get { return conststatus; }
            set { SetPropertyValue("ApplicationStatus", ref conststatus, value); }
        }

        /// <summary>
        /// Stored through XPO's name-keyed property storage, without a backing field.
        /// fnInsertRegistrationFee acts only when this equals the current academic year.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false), RuleRequiredField("RuleRequiredField for StudentApplication.AcademicYearId", DefaultContexts.Save)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }
        /// <summary>
        /// OnSaving pairs this school with AcademicYearId to find the yearly settings.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false), RuleRequiredField("RuleRequiredField for StudentApplication.SchoolId", DefaultContexts.Save)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        [RuleRequiredField("RuleRequiredField for StudentApplication.DataInput", DefaultContexts.Save), VisibleInDetailView(false), VisibleInListView(true)]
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
        /// <summary>
        /// Aggregated makes the address part of this application, so XPO treats it as owned by the
        /// application instead of a shared object.
        /// </summary>
        [Aggregated, ExpandObjectMembers(ExpandObjectMembers.Never)]
        public BaseAddress CommunicationAddress
        {
            get { return strCommuAddress; }
            set { SetPropertyValue<BaseAddress>("CommunicationAddress", ref strCommuAddress, value); }
        }
        [Aggregated, ExpandObjectMembers(ExpandObjectMembers.Never)]
        public BaseAddress PermanentAddress
        {
            get { return strPerAddress; }
            set { SetPropertyValue<BaseAddress>("PermanentAddress", ref strPerAddress, value); }
        }
        /// <summary>
        /// Both collections are the many side of named associations and are populated by XPO from
        /// the related objects.
        /// </summary>
        [Association("GeoLocationReferenceStudentApplication", typeof(GeoLocation))]
        public XPCollection<GeoLocation> MapLocation
        {
            get { return GetCollection<GeoLocation>("MapLocation"); }

        }

        [Association("PrevSubjectReferenceStudentApplication", typeof(StudentPrevSubjectMarks))]
        public XPCollection<StudentPrevSubjectMarks> StudentPreviousSubjectMarks
        {
            get { return GetCollection<StudentPrevSubjectMarks>("StudentPreviousSubjectMarks"); }
        }


        /// <summary>
        /// Creates or updates the RegistrationFee receipt for this application, working inside the
        /// object space that holds this object. Each guard returns early without touching pay, so
        /// OnSaving then leaves PaymentMode as it is.
        /// </summary>
        public void fnInsertRegistrationFee()
        {
            // Returns quietly if this object is not loaded in any XPO object space.
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
                return;
            AcademicYearMaster _currentAcdYear = ObjectSpace.FindObject<AcademicYearMaster>
                (CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            // An application for any year other than the current academic year never gets a
            // receipt from this method.
            if (_currentAcdYear != AcademicYearId)
                return;

            // Receipts take the school and data input of the current session, not this record's
            // SchoolId or DataInput.
            School _currentSchool = ObjectSpace.FindObject<School>
                (CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            DataLocation _currentDataInput = ObjectSpace.FindObject<DataLocation>
                (CriteriaOperator.Parse("Oid = CurrentDataInput()"));
            YearlySettings objYearlySettings = ObjectSpace.FindObject<YearlySettings>
                (CriteriaOperator.Parse("AcademicYearId = ? and SchoolId=?",
                    _currentAcdYear, _currentSchool));
            // Any exception inside this block, such as one raised by a null yearly setting, class
            // or user, is replaced by the ArgumentNullException thrown in the catch.
            try
            {
                if (objYearlySettings.RegistrationFee == null)
                    return;
                FeeMaster objRegFee = ObjectSpace.FindObject<FeeMaster>(CriteriaOperator.Parse("Oid=? and CollectOn = 4 and Hide=0", objYearlySettings.RegistrationFee));
                if (objRegFee == null)
                    return;
                // One receipt per applicant, year and school. If that receipt already exists, only
                // its amount is refreshed.
                RegistrationFee objRegister = ObjectSpace.FindObject<RegistrationFee>
                    (CriteriaOperator.Parse("ApplicantName = ? And AcademicYearId = ? and SchoolId=?", this,
                        _currentAcdYear, _currentSchool));
                if (objRegister == null)
                {
                    // A new receipt copies the date, payment mode and reference, user and session
                    // context from this application at this moment.
                    objRegister = ObjectSpace.CreateObject<RegistrationFee>();
                    objRegister.ReceiptDate = this.ApplicationDate;
                    objRegister.ApplicantName = this;
                    objRegister.FeeName = objRegFee;
                    objRegister.PaymentMode = this.PaymentMode;
                    objRegister.PaymentRef = this.PaymentRef;
                    if (ClassApplied.IsSectionGroupAvailable == true)
                        objRegister.Amount = objRegFee.FixedAmountX;
                    else
                        objRegister.Amount = objRegFee.FixedAmount;
                    objRegister.AcademicYearId = _currentAcdYear;
                    objRegister.SchoolId = _currentSchool;
                    objRegister.DataInput = _currentDataInput;
                    objRegister.UserInput = UserInput;
                    // ReceiptPerson is set only when the user has a StaffName; otherwise it is
                    // left as the receipt's default.
                    if (UserInput.StaffName != null)
                        objRegister.ReceiptPerson = UserInput.StaffName;
                    // pay is set before Save, so OnSaving sees it as true even if Save then throws
                    // and the catch converts the error.
                    pay = true;
                    objRegister.Save();
                }
                else
                {
                    // Only the amount is updated here. Changes to PaymentMode, PaymentRef or
                    // ApplicationDate after the first receipt do not reach this receipt.
                    if (ClassApplied.IsSectionGroupAvailable == true)
                        objRegister.Amount = objRegFee.FixedAmountX;
                    else
                        objRegister.Amount = objRegFee.FixedAmount;
                    pay = true;
                    objRegister.Save();
                }
            }
            catch
            {
                // The two strings are passed as the exception's parameter name and message.
                throw new ArgumentNullException("Yearly Setting Not Applied", "Please Contact Application School Administrator ...");
            }
        }
    }
}
