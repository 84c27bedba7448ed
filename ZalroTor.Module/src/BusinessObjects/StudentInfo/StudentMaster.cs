/*
 * Models an admitted student as a persisted record tied to one StudentApplication. Most personal
 * details are read-only aliases over that application, while class, section and academic-year
 * placement are stored on the record itself. On construction it stamps the admission date, the
 * current user and the current academic year; on load it decides whether the admission fields stay
 * editable. Saving a new record sets its application's status to the 'Adm' entry, and while the
 * status is still new it creates or updates the StudentSection row for the current academic year.
 * Deleting sets the application's status to the 'S' entry. Several getters run lookups or set
 * Photo when they are read.
 */
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.Properties;
using ZalroTor.Module.Utils;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Demos;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    /// <summary>
    /// The appearance rule shows in royal blue every student who has no section yet. The uniqueness
    /// rule checks the pair AdmissionNo and SchoolId, so one admission number can repeat across
    /// schools. Because SkipNullOrEmptyValues is false, empty values are checked as well.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Student Admission")]
    [System.ComponentModel.DisplayName("Student Master")]
    [DefaultProperty("StudentName")]
    [DevExpress.ExpressApp.Demos.Hint(" Status Wise Student List  /  RoyalBlue Colour Newly Admission")]
    [Appearance("StudentMaster SectionJoined Not Allotted", TargetItems = "*", Criteria = "SectionJoined is null",
        FontColor = "RoyalBlue", FontStyle = FontStyle.Regular)]    
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For StudentMaster.AdmissionNo",
        DefaultContexts.Save, "AdmissionNo, SchoolId", SkipNullOrEmptyValues = false)]
    public class StudentMaster : BasePersistentObject, ISchoolDependent, IDataInputDependent
    {
        #region Student Assidement
        /// <summary>
        /// Set again from this object's own object space by each helper that needs one
        /// (fnCurrentAcademicYearAndClass, fnUpdateApplicantStatus, fnInsertStudentSection,
        /// GetCustomerInfoHtml), so no value carries over between calls.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        /// <summary>
        /// Set by OnDeleting so that the OnSaving run during the delete commit skips creating a
        /// section row and sets the application's status instead.
        /// </summary>
        protected bool IsDelete;
        protected ClassMaster OldClassJoined;
        protected SectionMaster OldSectionJoined;
        AcademicYearMaster AYM;
        /// <summary>
        /// Drives the Enabled state of AdmissionNo and AdmnDate through their Appearance rules. It
        /// starts as Captions.GlobalAdmin, becomes true for new objects, and is recomputed in
        /// OnLoaded.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool Editadminssion { get; private set; } = Captions.GlobalAdmin;
        #endregion

        public StudentMaster(Session session) : base(session) { }

        /// <summary>
        /// New students default to today's date and the current user. AcademicYearJoined is set to
        /// the current academic year, which also fills AYM so that OnSaving's year comparison holds
        /// for new records.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            AdmnDate = DateTime.Now;
            Editadminssion = true;
            UserInput = Session.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
            AYM = Session.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            AcademicYearJoined = AYM;

        }

        /// <summary>
        /// AYM must be looked up again here because AfterConstruction does not run for loaded
        /// objects. Admission fields are locked once a section is allotted or when the student
        /// joined in a different year than the current one, and administrators always get them
        /// back.
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();
            AYM = Session.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            if (SectionJoined != null || AcademicYearJoined != AYM) Editadminssion = false;            
            if (Captions.IsAdministrator) Editadminssion = true;
        }

        /// <summary>
        /// Runs on both ordinary saves and the save that commits a delete, so the branches below
        /// are split by IsDelete.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            // Rebuilds the image file name from the image folder caption, the admission number and
            // the image type on every save. For example, admission number 1234 gives folder\1234
            // plus '.' and the type.
            ImageFileName = Captions.StudentImageFile + "\\" + AdmissionNo + "." + Captions.ImageType;
            
            // Only the first save of a record that has an application sets that application's
            // status to the 'Adm' entry. That status falls outside the ApplicationNo data source
            // filter, so the same application cannot be picked again.
            if (!IsLoading && Session.IsNewObject(this) && ApplicationNo != null)
            {
                fnUpdateApplicantStatus("Adm");
            }

            // A missing Status is treated as "N", so a brand new student counts as not yet placed.
            string strConstantStatus = "N";
            if (Status != null) strConstantStatus = Status.ShortDesc;
            // The section row is written only while the status is "N", a class is chosen, the
            // record is not being deleted and the joining year equals the cached current year.
            // Students already marked 'A' or joined in another year are left alone.
            if (strConstantStatus == "N" && ClassJoined != null && IsDelete == false && AcademicYearJoined == AYM)
            {
                fnInsertStudentSection();
            }

            // During a delete, the linked application's status is set to the 'S' entry. This path
            // reads ApplicationNo, so a linked application is expected here.
            if (IsDelete)
            {
                fnUpdateApplicantStatus("S");
            }
            
        }

        /// <summary>
        /// Only raises the IsDelete flag; the status change happens later, in OnSaving during the
        /// commit.
        /// </summary>
        protected override void OnDeleting()
        {
            base.OnDeleting();
            IsDelete = true;
        }

        #region Photo Properties
        /// <summary>
        /// The photo bytes load only when Photo is first read, so list views do not fetch every
        /// image.
        /// </summary>
        private readonly XPDelayedProperty picture0Delayed = new XPDelayedProperty();

        /// <summary>
        /// The value converter maps the Image to its stored form, and Delayed ties the property to
        /// the holder field above.
        /// </summary>
        [ValueConverter(typeof(ImageValueConverter)),
        DelayedAttribute("picture0Delayed")]
        public Image Photo
        {
            get
            {
                return (Image)(picture0Delayed.Value);                
            }
            set
            {
                picture0Delayed.Value = value;
                OnChanged("Photo");
            }
        }

        #endregion

        /// <summary>
        /// The backing field is overwritten on every read and never read back, so the getter is the
        /// only source of the value.
        /// </summary>
        string strSNo;
        /// <summary>
        /// The rules demand a non-empty, unique value, which the alias over SequentialNumber
        /// supplies.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false)]
        [RuleRequiredField("RuleRequiredField for StudentMaster.SNo", DefaultContexts.Save)]
        [RuleUniqueValue("RuleUniqueValue for StudentMaster.SNo", DefaultContexts.Save)]
        [PersistentAlias("ToStr(SequentialNumber)")]
        public string SNo   {
            // Formats the sequential number as "A" plus five padded digits. For example, 42
            // becomes "A00042", and a number of six digits or more gets no padding.
            get
            {
                strSNo = Convert.ToString(EvaluateAlias("SNo"));
                strSNo = "A" + strSNo.PadLeft(5, '0');
                return strSNo;
            }
        }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public string Code
        {
            // Prepends the prefix PrefixCode returns for this class to SNo. Since SNo already has
            // at least six characters, the PadLeft(4) never adds zeros. For example, prefix "X"
            // gives "XA00042". strReceiptNo is left holding only the prefix.
            get
            {
                string sPrefix = PrefixCode(ClassInfo, "");
                strReceiptNo = Convert.ToString(this.SNo);
                string sReceiptNo = sPrefix + strReceiptNo.PadLeft(4, '0');
                strReceiptNo = sPrefix;
                return sReceiptNo;
            }
        }

        string strAdmissionNo;
        [Appearance("StudentMaster.AdmissionNo", 
            Criteria = "Editadminssion = False", Enabled = false)]
        [RuleRequiredField("RuleRequiredField for StudentMaster.AdmissionNo", DefaultContexts.Save)]
        public string AdmissionNo
        {
            get { return strAdmissionNo; }
            // Assigning the same value returns before SetPropertyValue, so no change notification
            // fires.
            set
            {
                if (strAdmissionNo == value) return;
                SetPropertyValue<string>("AdmissionNo", ref strAdmissionNo, value);
            }
        }

        public string Email
        {
            get { return strEmail; }
            set { SetPropertyValue("Email", ref strEmail, value); }
        }
        string strEmail;
        public string MobileNo
        {
            get { return strMobileNo; }
            set { SetPropertyValue("MobileNo", ref strMobileNo, value); }
        }
        string strMobileNo;

        DateTime dtAdmissionDate;
        [Appearance("StudentMaster.AdmnDate",
            Criteria = "Editadminssion = False", Enabled = false)]
        [RuleRequiredField("RuleRequiredField for StudentMaster.AdmnDate", DefaultContexts.Save)]
        public DateTime AdmnDate
        {
            get { return dtAdmissionDate; }
            set { SetPropertyValue("AdmnDate", ref dtAdmissionDate, value); }
        }

        /// <summary>
        /// Only applications whose status short description is A, S or S4I can be chosen. Once the
        /// chosen application's status moves outside that set (for example after the save sets
        /// 'Adm'), the field is disabled. ImmediatePostData makes the alias-based fields below
        /// refresh as soon as an application is picked.
        /// </summary>
        StudentApplication saApplno;
        [RuleRequiredField("RuleRequiredField for StudentMaster.ApplicationNo", DefaultContexts.Save)]
        [RuleUniqueValue("RuleUniqueValue for StudentMaster.ApplicationNo", DefaultContexts.Save)]  
        [Appearance("Appearance for StudentMaster.ApplicationNo", TargetItems = "ApplicationNo", Enabled = false,
        Criteria = "ApplicationNo Is Not Null And Not(ApplicationNo.ApplicationStatus.ShortDesc In('A', 'S','S4I'))")]     
        [DataSourceCriteria("ApplicationStatus.ShortDesc In('A', 'S','S4I')")]
        [ImmediatePostData]        
        public StudentApplication ApplicationNo
        {
            get { return saApplno; }
            set
            {                
                SetPropertyValue<StudentApplication>("ApplicationNo", ref saApplno, value); 
            }
        }        

        [PersistentAlias("concat(ApplicationNo.FirstName, ' ', ApplicationNo.MiddleName, ' ', ApplicationNo.LastName)")]
        public string StudentName {
            // Joins first, middle and last name from the application with single spaces. A missing
            // application yields the empty string.
            get
            {
                object tempObject = EvaluateAlias("StudentName");
                // Reading the name on an unsaved record also copies the application's photo when
                // this record has none. This side effect runs whenever the view reads the name.
                if (!IsLoading && Session.IsNewObject(this) && ApplicationNo != null)
                {
                    // Photo
                    if (Photo == null && ApplicationNo.Photo != null) Photo = ApplicationNo.Photo;
                }
                    
                if (tempObject != null)
                {                    
                    return (string)tempObject;
                }
                else
                {
                    return string.Empty;
                }

            }            
        }
        [PersistentAlias("ApplicationNo.Title")]
        public StudTitle Title
        {
            get
            {
                // The alias is cast straight to StudTitle without the null check the other alias
                // getters make.
                object tempObject = EvaluateAlias("Title");                
                    return (StudTitle)tempObject;                
            }
        }

        [PersistentAlias("ApplicationNo.ClassApplied.ClassName")]
        public string ClassApplied
        {
            get
            {
                object tempObject = EvaluateAlias("ClassApplied");

                if (tempObject != null)
                {
                    return (string)tempObject;
                }
                else
                {
                    return string.Empty;
                }

            }
        }

        /// <summary>
        /// Plain auto-properties hold their value only in memory; they do not go through
        /// SetPropertyValue and raise no change notification.
        /// </summary>
        public bool TransferCertificate { get; set; }                
        public bool BirthCertificate { get; set; }        
        public bool RulesAndRegulations { get; set; }       

        [PersistentAlias("ApplicationNo.PreferredGroup.Description")]
        public string PreferredGroup
        {
            get
            {
                object tempObject = EvaluateAlias("PreferredGroup");

                if (tempObject != null)
                {
                    return (string)tempObject;
                }
                else
                {
                    return string.Empty;
                }

            }
        }

        [PersistentAlias("ApplicationNo.CommunicationAddress")]
        public BaseAddress CommunicationAddress
        {
            // Returns the application's own address object, not a copy, or null when there is no
            // application or address.
            get
            {
                object tempObject = EvaluateAlias("CommunicationAddress");

                if (tempObject != null)
                {
                    return (BaseAddress)tempObject;
                }
                else
                {
                    return null;
                }

            }
        }

        [PersistentAlias("ApplicationNo.PermanentAddress")]
        public BaseAddress PermanentAddress
        {
            get
            {
                object tempObject = EvaluateAlias("PermanentAddress");

                if (tempObject != null)
                {
                    return (BaseAddress)tempObject;
                }
                else
                {
                    return null;
                }

            }
        }

        [PersistentAlias("ApplicationNo.FatherName")]
        public string FatherName {
            get
            {
                object tempObject = EvaluateAlias("FatherName");

                if (tempObject != null)
                {
                    return (string)tempObject;
                }
                else
                {
                    return string.Empty;
                }

            }            
        }

        [PersistentAlias("ApplicationNo.MotherName")]
        public string MotherName {
            get
            {
                object tempObject = EvaluateAlias("MotherName");

                if (tempObject != null)
                {
                    return (string)tempObject;
                }
                else
                {
                    return string.Empty;
                }

            }          
        }

        [PersistentAlias("ApplicationNo.GuardianName")]
        public string GuardianName {
            get
            {
                object tempObject = EvaluateAlias("GuardianName");

                if (tempObject != null)
                {
                    return (string)tempObject;
                }
                else
                {
                    return string.Empty;
                }

            }            
        }

        [PersistentAlias("ApplicationNo.GuardianRelation")]
        public string GuardianRelation
        {
            get
            {
                object tempObject = EvaluateAlias("GuardianRelation");

                if (tempObject != null)
                {
                    return (string)tempObject;
                }
                else
                {
                    return string.Empty;
                }

            }
        }

        /// <summary>
        /// Changing the class always clears the section (see the setter). The field is locked once
        /// a section is set or when the student joined in a year other than the cached current one.
        /// </summary>
        ClassMaster objClassJoined;
        [Appearance("StudentMaster.ClassJoined",
            Criteria = "SectionJoined !=null or AcademicYearJoined != '@This.AYM'", Enabled = false)]
        [RuleRequiredField("RuleRequiredField for StudentMaster.ClassJoined", DefaultContexts.Save)]        
        [DataSourceCriteria("SchoolId = CurrentUserSchoolId() and RoomCategory.ShortName = 'CR'")]
        public ClassMaster ClassJoined
        {
            get { return objClassJoined; }
            set
            {
                // Clearing the section after every assignment, even of the same class, keeps the
                // section belonging to the chosen class, which SectionJoined's data source also
                // requires.
                SetPropertyValue<ClassMaster>("ClassJoined", ref objClassJoined, value);
                SectionJoined = null;
            }
        }

        /// <summary>
        /// A missing section is reported at Information level, so saving still goes ahead.
        /// fnInsertStudentSection then sets the status to "N" instead of "A".
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentMaster.SectionJoined", DefaultContexts.Save, ResultType = ValidationResultType.Information)]
        [Appearance("StudentMaster.SectionJoined", Enabled = false,
            Criteria = "SectionJoined !=null or AcademicYearJoined != '@This.AYM'")]
        [DataSourceCriteria("ClassID = '@This.ClassJoined'")]        
        public SectionMaster SectionJoined { get;  set; }

        /// <summary>
        /// The required rule applies only when the chosen class has section groups enabled. The
        /// value list is limited to ERPMaster entries with MasterName 8.
        /// </summary>
        ERPMaster objSectionGroup;
        [RuleRequiredField("RuleRequiredField for StudentMaster.SectionGroup", DefaultContexts.Save, SkipNullOrEmptyValues = false, TargetCriteria = "ClassJoined.IsSectionGroupAvailable = 'True'")]
        [Appearance("StudentMaster.SectionGroup", Criteria = "ClassJoined.IsSectionGroupAvailable = 'False'", Context = "DetailView", Visibility = ViewItemVisibility.Show)]
        [Appearance("StudentMaster.SectionGroup1", Enabled =false,
            Criteria = "SectionJoined !=null or AcademicYearJoined != '@This.AYM'")]
        [DataSourceCriteria("MasterName = 8")]        
        public ERPMaster SectionGroup { get {
                // Once a section is allotted, its own group replaces whatever was stored, so the
                // section decides the group.
                if (SectionJoined != null) objSectionGroup = SectionJoined.SectionGroup;
                return objSectionGroup;
            } set
            {
                SetPropertyValue<ERPMaster>("SectionGroup", ref objSectionGroup, value);
            }
        }

        SectionSubject objOptionalSubject;
        /// <summary>
        /// Offers only optional, still-open subjects of the joined section. With no section there
        /// is nothing to choose.
        /// </summary>
        [DataSourceCriteria("SectionName='@This.SectionJoined' and Optional='True' and SubjectClosing = 'False'")]
        [ImmediatePostData]
        public SectionSubject OptionalSubject
        {
            get {
                return objOptionalSubject;
            } set
            {
                SetPropertyValue<SectionSubject>("OptionalSubject", ref objOptionalSubject, value);
            }
        }

        ConstantInfo constBloodGroup;
        /// <summary>
        /// The choices are the ConstantInfo entries with constantName 13.
        /// </summary>
        [DataSourceCriteria("constantName = 13")]
        public ConstantInfo BloodGroup
        {
            get { return constBloodGroup; }
            set { SetPropertyValue<ConstantInfo>("BloodGroup", ref constBloodGroup, value); }
        }

        string strIdentityMark1;
        [Size(250)]
        public string IndentificationMark1
        {
            get { return strIdentityMark1; }
            // The setter reports a change under a name that differs from the property's own name.
            set { SetPropertyValue<String>("IdentiticationMark1", ref strIdentityMark1, value); }
        }

        string strIdentityMark2;
        [Size(250)]
        public string IndentificationMark2
        {
            get { return strIdentityMark2; }
            set { SetPropertyValue<String>("IdentiticationMark2", ref strIdentityMark2, value); }
        }

        string strPhyDisability;
        [Size(250)]
        public string PhysicalDisability
        {
            get { return strPhyDisability; }
            set { SetPropertyValue<String>("PhysicalDisability", ref strPhyDisability, value); }
        }

        string strDoctorName;
        [Size(100)]
        public string DoctorName
        {
            get { return strDoctorName; }
            set { SetPropertyValue<String>("DoctorName", ref strDoctorName, value); }
        }
        /// <summary>
        /// Aggregated makes the doctor's address part of this record, and its fields are shown
        /// inline in the view.
        /// </summary>
        [Aggregated, ExpandObjectMembers(ExpandObjectMembers.Always)]
        public Address DoctorAddress { get; set; }

        string strDoctorphoneno;
        [Size(50)]
        public string DoctorPhoneNo
        {
            get { return strDoctorphoneno; }
            set { SetPropertyValue<String>("DoctorPhoneNo", ref strDoctorphoneno, value); }
        }

        ConstantInfo constMediumStudied;
        /// <summary>
        /// The choices are the ConstantInfo entries with constantName 3.
        /// </summary>
        [DataSourceCriteria("constantName = 3")]
        public ConstantInfo MediumStudied
        {
            get { return constMediumStudied; }
            set { SetPropertyValue<ConstantInfo>("MediumStudied", ref constMediumStudied, value); }
        }

        public string AadharNo { get; set; }

        public string TCNo { get; set; }

        public StaffTitle WhoisWorking { get; set; }

        public string StaffName {
            // Picks the parent names according to WhoisWorking. Both joins father and mother as
            // "Father / Mother", and any other value returns null.
            get {
                if (WhoisWorking == StaffTitle.Father) return FatherName;
                else if (WhoisWorking == StaffTitle.Mother) return MotherName;
                else if (WhoisWorking == StaffTitle.Guardian) return GuardianName;
                else if (WhoisWorking == StaffTitle.Both) return FatherName + " / " + MotherName;
                else return null;
            }
        
        }

        public string EMIS { get; set; }        

        [PersistentAlias("ApplicationNo.AcademicYearId")]
        public AcademicYearMaster AppliedYear
        {
            get
            {
                // Null when there is no application or it has no academic year.
                object aYearMaster = EvaluateAlias("AppliedYear");
                return (aYearMaster != null) ? (AcademicYearMaster)aYearMaster : null;
            }
        }

        AcademicYearMaster ObjAcademicYearJoined;
        /// <summary>
        /// Locked by the same rule as ClassJoined; AfterConstruction fills it with the current
        /// academic year.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentMaster.AcademicYearJoined", DefaultContexts.Save)]
        [Appearance("StudentMaster.AcademicYearJoined",
            Criteria = "SectionJoined !=null or AcademicYearJoined != '@This.AYM'", Enabled = false)]
        public AcademicYearMaster AcademicYearJoined
        {
            get { return ObjAcademicYearJoined; }
            set
            {
                SetPropertyValue<AcademicYearMaster>("AcademicYearJoined", ref ObjAcademicYearJoined, value);
            }
        }

        [PersistentAlias("strOldNewAdmissionStudent"), VisibleInDetailView(false), VisibleInListView(false)]
        public string OldNew
        {
            // Each read outside load and save recomputes the backing field first, so the value
            // follows the current academic year.
            get
            {
                // Skipped during load and save because fnOldNewAdmissionStudent queries the
                // session and needs AcademicYearJoined to be set.
                if (!IsLoading && !IsSaving)
                {
                    fnOldNewAdmissionStudent();
                }
                object tempObject = EvaluateAlias("OldNew");
                return ((tempObject != null) ? (string)tempObject : string.Empty);  
            }
        }

        [Browsable(false)]
        public string ImageFileName
        {
            // Kept as a persisted value without a typed backing field; OnSaving overwrites it on
            // every save.
            get { return GetPropertyValue<string>("ImageFileName"); }
            set { SetPropertyValue<string>("ImageFileName", value); }
        }

        Image _image;
        /// <summary>
        /// Aggregated, so these rows belong to the student and are deleted with it. SiblingDetails
        /// below is not aggregated.
        /// </summary>
        [Association("SpecialityDetailReferenceStudentMaster", typeof(StudentSpeciality)), Aggregated]
        public XPCollection<StudentSpeciality> Speciality
        {
            get
            {
                return GetCollection<StudentSpeciality>("Speciality");
            }
        }

        [Association("StudentTamilReferenceStudentMaster", typeof(StudentTamil)), Aggregated]
        public XPCollection<StudentTamil> Tamils
        {
            get
            {
                return GetCollection<StudentTamil>("Tamils");
            }
        }

        [Association("SiblingDetailsReferenceStudentMaster")]
        public XPCollection<SiblingDetails> SiblingDetails
        {
            get
            {
                return GetCollection<SiblingDetails>("SiblingDetails");
            }
        }

        public Image Image
        {
            // Acts only when auto photo loading is on and no stored Photo exists; otherwise it
            // returns the cached image as is, which may be null.
            get
            {
                if (Captions.AutoPhotoLoading && Photo == null)
                {
                    // Loads the file once and copies it into Photo. If the load throws, the empty
                    // catch leaves _image null, so the next read tries the file again.
                    if (_image == null && !string.IsNullOrEmpty(ImageFileName))
                    {
                        try
                        {
                            _image = Image.FromFile(GetImageFilePath(ImageFileName));
                            Photo = _image;
                        }
                        catch { }

                    }
                    else if (_image == null) _image = Resources.NoImage;
                }
                return _image;
            }
            set
            {
                // Ignored unless auto photo loading is on and Photo is empty. Assigning the cached
                // image again returns early, and null clears ImageFileName.
                if (Captions.AutoPhotoLoading && Photo == null)
                {
                    if (AreImagesEqual(value, _image))
                    {
                        return;
                    }
                    _image = value;
                    // A new image gets a fresh GUID name in "N" format, which GetImageFilePath
                    // spreads into nested folders. OnSaving later replaces this name with the
                    // admission-number path.
                    ImageFileName = _image == null ? null : GetNewImageFileName();
                    // No change notification fires while the object loads or saves.
                    if (IsLoading || IsSaving) return;
                    OnChanged("Image");
                }
            }
        }
        
        [RuleRequiredField("RuleRequiredField for StudentMaster.SchoolId", DefaultContexts.Save)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        private bool AreImagesEqual(Image img1, Image img2)
        {
            // object.Equals is true when both arguments are null; for two images it decides by the
            // Image type's own equality.
            return Equals(img1, img2);
        }
        private string GetNewImageFileName()
        {
            // The "N" format yields 32 hex digits with no dashes, the only form GetImageFilePath
            // nests into subfolders.
            return Guid.NewGuid().ToString("N");
        }
        /// <summary>
        /// Builds a relative path under "Images". A 32-digit "N" GUID name is nested by its first
        /// four characters; for example "3fa9..." goes to Images/3/f/a/9/3fa9.... Any other name
        /// goes straight into Images.
        /// </summary>
        private String GetImageFilePath(String fileName)
        {
            String folderName = "Images";
            Guid id;
            if (Guid.TryParseExact(fileName, "N", out id))
            {
                folderName = Path.Combine(folderName, fileName.Substring(0, 1), fileName.Substring(1, 1), fileName.Substring(2, 1), fileName.Substring(3, 1));
            }
            // Creates the folder before the caller opens the file. CreateDirectory does nothing
            // when the folder already exists.
            Directory.CreateDirectory(folderName);
            return Path.Combine(folderName, fileName);
        }

        #region "<System Pupose>"
        [VisibleInDetailView(false), VisibleInListView(false)]
        [Browsable(false)]
        public int PersistentColor { get; set; }

        /// <summary>
        /// Packs the colour into the stored int as ARGB. For example, opaque red is 0xFFFF0000,
        /// stored as -65536.
        /// </summary>
        [NonPersistent]
        public Color ColorCode {
            get { return Color.FromArgb(PersistentColor); }
            set { PersistentColor = value.ToArgb(); }
        }
        
        /// <summary>
        /// Set by fnInsertStudentSection from the constantName 34 entries: "N" until a section is
        /// allotted, then "A". Users cannot edit it.
        /// </summary>
        [DataSourceCriteria("constantName = 34"), ModelDefault("AllowEdit", "false")]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public ConstantInfo Status { get; set; }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster CurrentAcademicYear { get; set; }
                   

        /// <summary>
        /// Required on save and shown only in lists.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentMaster.DataInput", DefaultContexts.Save)]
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

        #endregion
        #region Calculation Funcation        

        /// <summary>
        /// Builds a text of the form "Year ( Class - Section ) " from the student's StudentSection
        /// with the latest AcademicYearId.StartYear. It stays empty when there is no object space
        /// or no section row, and a missing section prints as a blank.
        /// </summary>
        public void fnCurrentAcademicYearAndClass()
        {
            StrCurrentAcademicYearClass = string.Empty;
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            // The student is matched by Oid, and the rows are sorted by start year descending so
            // that index 0 is the latest year.
            System.Collections.IList lstStudentSection = ObjectSpace.CreateCollection(typeof(StudentSection), CriteriaOperator.Parse(string.Format("StudentName = '{0}'", this.Oid)), new SortProperty[] { new SortProperty("[AcademicYearId.StartYear]", DevExpress.Xpo.DB.SortingDirection.Descending) });
            StudentSection objStudentSection = lstStudentSection.Count > 0 ? (StudentSection)lstStudentSection[0] : null;
            if (objStudentSection == null) return;            
            StrCurrentAcademicYearClass = objStudentSection.AcademicYearId.AcademicYear + " ( " + objStudentSection.ClassName.ClassName + " - " + ((objStudentSection.SectionName == null ? " " : objStudentSection.SectionName.SectionName)) + " ) ";
        }

        string StrCurrentAcademicYearClass;
        [PersistentAlias("StrCurrentAcademicYearClass"), VisibleInDetailView(false), VisibleInListView(false)]
        public string CurrentAcademicYearClass
        {
            // Recomputed on each read outside load and save, then returned through the alias over
            // the backing field.
            get {
                if (!IsLoading && !IsSaving)
                {                    
                    fnCurrentAcademicYearAndClass();
                }
                object tempObject = EvaluateAlias("CurrentAcademicYearClass");
                return ((tempObject != null) ? (string)tempObject : string.Empty);
            }
        }

        /// <summary>
        /// Sets the linked application's status to the ConstantInfo with the given ShortDesc in
        /// constantName 6. If no such entry exists, the status becomes null. ApplicationNo must be
        /// set, because its number is read before any check.
        /// </summary>
        public void fnUpdateApplicantStatus(string strStatusValue)
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;

            // Looks the application up again in the object space by its number, so the change is
            // made in the same unit of work that is being saved.
            StudentApplication objApplicationMaster = ObjectSpace.FindObject<StudentApplication>(CriteriaOperator.Parse("ApplicationNo = ?", this.ApplicationNo.ApplicationNo));
            ConstantInfo objApplicantStatus = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("ShortDesc = '{0}' And constantName = 6", strStatusValue)));

            if (objApplicationMaster != null)
            {
                objApplicationMaster.ApplicationStatus = objApplicantStatus;
            }
        }
        #endregion

        #region Module Frame Funcation

        /// <summary>
        /// Keeps one StudentSection row per student for the current academic year in step with this
        /// record. It returns early without an object space, an application or a class. The current
        /// academic year must exist, because its Oid is used below.
        /// </summary>
        public void fnInsertStudentSection()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;

            if (ApplicationNo == null)
            {
                return;
            }

            if (ClassJoined == null)
            {
                return;
            }

            AcademicYearMaster objAcademicYearMaster = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                        
            ConstantInfo objAssignedConstantInfo = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc = '{1}'", 34, "A")));
            ConstantInfo objnewAssignedConstantInfo = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc = '{1}'", 34, "N")));

            // The true argument makes the search include objects created but not yet committed, so
            // a repeated save within one transaction finds the row it already made.
            StudentSection objStudentSectionMaster = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse(string.Format("StudentName = '{0}' And AcademicYearId = '{1}'", this.Oid, objAcademicYearMaster.Oid)), true);

            // Status rules: no section always gives "N"; a section with a missing or "N" status
            // gives "A". Any other status that already has a section is kept.
            if (Status == null || SectionJoined == null)
            {
                if (SectionJoined == null) Status = objnewAssignedConstantInfo;
                else Status = objAssignedConstantInfo;
            }
            else if (SectionJoined != null && Status.ShortDesc == "N")
            {
                Status = objAssignedConstantInfo;
            }

            // A new row takes class, section, optional subject, year, school and status from this
            // record, and is saved in the same object space.
            if (objStudentSectionMaster == null)
            {
                objStudentSectionMaster = ObjectSpace.CreateObject<StudentSection>();
                objStudentSectionMaster.StudentName = this;
                objStudentSectionMaster.ClassName = ClassJoined;
                if (OptionalSubject != null) objStudentSectionMaster.OptionalSubjectName = OptionalSubject.SubjectName;
                if (SectionJoined != null) objStudentSectionMaster.SectionName = SectionJoined;
                objStudentSectionMaster.AcademicYearId = objAcademicYearMaster;
                objStudentSectionMaster.SchoolId = SchoolId;
                objStudentSectionMaster.Status = Status;
                objStudentSectionMaster.Save();
            }
            else
            {
                // A row with ChangeFrom set keeps its class, section and subject; only year,
                // school and status are refreshed.
                if (objStudentSectionMaster.ChangeFrom == null)
                {
                    objStudentSectionMaster.ClassName = ClassJoined;
                    if (OptionalSubject != null) objStudentSectionMaster.OptionalSubjectName = OptionalSubject.SubjectName;
                    if (SectionJoined != null) objStudentSectionMaster.SectionName = SectionJoined;
                }
                objStudentSectionMaster.AcademicYearId = objAcademicYearMaster;
                objStudentSectionMaster.SchoolId = SchoolId;
                objStudentSectionMaster.Status = Status;
                objStudentSectionMaster.Save();
            }
        }
        #endregion

        string strOldNewAdmissionStudent;
        /// <summary>
        /// Compares the first four characters of the joining year and the current year as integers.
        /// For example, "2022-23" against "2024-25" gives 2022 &lt; 2024, so "Old Admission"; an
        /// equal or later year gives "New Admission". Both years must be set and start with four
        /// digits, or the conversion throws.
        /// </summary>
        public void fnOldNewAdmissionStudent()
        {
            strOldNewAdmissionStudent = string.Empty;
            
            AcademicYearMaster objAcademicYearMaster = Session.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            int aYear = Convert.ToInt32(AcademicYearJoined.AcademicYear.Substring(0, 4));
            int currentYear = Convert.ToInt32(objAcademicYearMaster.AcademicYear.Substring(0, 4));
            if (aYear < currentYear)
            {
                strOldNewAdmissionStudent = "Old Admission";
            }
            else
            {
                strOldNewAdmissionStudent = "New Admission";
            }
        }
        
        string strReceiptNo;
        
        /// <summary>
        /// Builds a multi-line summary with bold markup. It shows number and name, EMIS, joined
        /// class/section/year/status, the current-year placement, and then birthday, email, parent
        /// mobiles and address where they are present. Class, academic year, status, application
        /// and communication address must all be set, because each is dereferenced without a check.
        /// </summary>
        public string GetCustomerInfoHtml()
        {
            string strFatherName = "";
            string strMotherName = "";
            string strMapPrsentAcademicYear = "";
            // Stays "Not Transfer" with empty year, section and status when no StudentSection for
            // the current year is found.
            string strMapPrsentClass = "Not Transfer";
            string strMapPrsentSection = "";
            string strCStatus = "";
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace != null)
            {                
                // Finds the current-year placement by admission number rather than by this object.
                StudentSection objStudentSection = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("AcademicYearId = CurrentAcademicYearId() and " +
                " StudentName.AdmissionNo=?", this.AdmissionNo));
                
                
                if (objStudentSection != null)
                {
                    strMapPrsentAcademicYear = " (" + objStudentSection.AcademicYearId.AcademicYear + ")";                    
                    strMapPrsentClass = objStudentSection.ClassName.ClassName;
                    strMapPrsentSection = objStudentSection.SectionName == null ? "-" : objStudentSection.SectionName.SectionName;
                    strCStatus = " (" + objStudentSection.Status.Description + ")";
                }
            }
             // A missing joined section prints as "-".
             string strSection = SectionJoined == null ? "-" : SectionJoined.SectionName;

            string strAyear = " (" + AcademicYearJoined.AcademicYear + ")";
            string strCtatus = " (" + Status.Description + ")";
            string strCLHtml = string.Format("<b>{1}-{0}</b>", StudentName, AdmissionNo);
            strCLHtml += string.Format("\r\n{0} : <b>{1}</b>", "EMIS", EMIS);
            // The labels come from CaptionHelper member captions for this type, such as "Join" and
            // "Persent".
            strCLHtml += string.Format("\r\n{4} : <b>{0} / {1}  {2} {3}</b>", ClassJoined.ClassName, strSection, strAyear, strCtatus, CaptionHelper.GetMemberCaption(this.GetType(), "Join"));
            strCLHtml += string.Format("\r\n{4} : <b>{0} / {1}  {2} {3}</b>", strMapPrsentClass, strMapPrsentSection, strMapPrsentAcademicYear, strCStatus, CaptionHelper.GetMemberCaption(this.GetType(), "Persent"));

            // DateTime.MinValue marks an unset birthday, and the line is left out.
            if (ApplicationNo.Birthday != DateTime.MinValue) strCLHtml += string.Format("\r\n{1}          : <b>{0:d}</b>", this.ApplicationNo.Birthday, CaptionHelper.GetMemberCaption(this.GetType(), "Birth Date"));

            if (!string.IsNullOrEmpty(ApplicationNo.Email)) strCLHtml += string.Format("\r\n{1}                 : <b>{0}</b>", this.ApplicationNo.Email, CaptionHelper.GetMemberCaption(this.GetType(), "E-mail"));

            if (!string.IsNullOrEmpty(ApplicationNo.FatherName))
                strFatherName = ApplicationNo.FatherName;
            if (!string.IsNullOrEmpty(ApplicationNo.MotherName))
                strMotherName = ApplicationNo.MotherName;

            // A parent line appears only when that parent's mobile number exists. A missing name
            // then prints as an empty string before the slash.
            if (!string.IsNullOrEmpty(ApplicationNo.FatherMobileNo))
                strCLHtml += string.Format("\r\n{2}   : <b>{0} / {1}</b>", strFatherName, this.ApplicationNo.FatherMobileNo, CaptionHelper.GetMemberCaption(this.GetType(), "Father"));
            if (!string.IsNullOrEmpty(ApplicationNo.MotherMobileNo))
                strCLHtml += string.Format("\r\n{2}  : <b>{0} / {1}</b>", strMotherName, this.ApplicationNo.MotherMobileNo, CaptionHelper.GetMemberCaption(this.GetType(), "Mother"));

            if (!string.IsNullOrEmpty(ApplicationNo.CommunicationAddress.FullAddress)) strCLHtml += string.Format("\r\n{1} : <b>{0}</b>", this.ApplicationNo.CommunicationAddress.FullAddress, CaptionHelper.GetMemberCaption(this.GetType(), "Address"));
            
            return strCLHtml;
        }
    }
}
