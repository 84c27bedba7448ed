/*
 * Defines the persistent XPO staff record for a school. It reads most personal details through
 * aliases on its linked StaffApplication and adds its own job, medical, photo and library data. A
 * new record gets the status whose ShortDesc is 'A' and a library membership pass. Each save
 * rebuilds the image file name, clears HRUpdate and, for a new record, sets an 'Appt' status on
 * the linked application. The photo lives in a delayed database column or, when automatic loading
 * is on, is read from a file under an Images folder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.SystemModule;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Library;
using ZalroTor.Module.BusinessObjects.StudentInfo;

namespace ZalroTor.Module.BusinessObjects.StaffInfo
{
    /// <summary>
    /// The two list filters split records by Status.ShortDesc, 'A' for Active and 'R' for Relieve.
    /// The save-time criteria rule rejects a JoiningDate earlier than AppointmentDate, so a record
    /// saved with JoiningDate left at DateTime.MinValue fails once AppointmentDate holds today's
    /// date.
    /// </summary>
    [DefaultClassOptions, NavigationItem("Staff Info"), System.ComponentModel.DisplayName("Staff Master"), DefaultProperty("StaffName")]
    [ListViewFilter("StaffMaster.Active", "Status.ShortDesc='A'", "Active", Index = 0)]
    [ListViewFilter("StaffMaster.Relieve", "Status.ShortDesc='R'", "Relieve", Index = 1)]
    [RuleCriteria("RuleCriteriaObject For JoiningDate", DefaultContexts.Save, "JoiningDate >= AppointmentDate")]
    public class StaffMaster : BaseObject,ISchoolDependent
    {
        /// <summary>
        /// Backing fields for the properties below. Each is written through SetPropertyValue, so
        /// changes raise XPO change notifications and are tracked for saving.
        /// </summary>
        StaffApplication saApplno; string strStaffCode; DateTime dtAppointmentDate; DateTime dtJoiningDate; ERPMaster erpmDesignation, erpmStaffCategories,
        erpmDepartment, erpSubDivision;
        int intHierarchy; ERPMaster erpmEducationGrade; ConstantInfo constBloodGroup;
        string strIdentityMark1, strIdentityMark2, strPhyDisability, strDoctorName, strDoctorAddress, strDoctorphoneno;
        ConstantInfo objStatus;
        Image _image;
        /// <summary>
        /// Filled by fnAssignStatus and UpdateLibrary from the object space that holds this object.
        /// It stays null when the object is not tracked by any object space.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        /// <summary>Constructors of Class</summary>
        public StaffMaster(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // The status and library setup runs only for a record that has not been saved yet, not
            // for objects XPO builds again while loading.
            if (Session.IsNewObject(this))
            {
                fnAssignStatus();
                UpdateLibrary();
            }                
            // AppointmentDate starts as today's date without a time after those steps; JoiningDate
            // must later be on or after it to save.
            AppointmentDate = DateTime.Today;
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
        }
        /// <summary>OnSaving - Used to Execute the code before Object Save </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            // This runs on every save and replaces whatever GetNewImageFileName set earlier. For
            // example, StaffImageFile "Photos", StaffCode "T100" and ImageType "jpg" give
            // "Photos\T100.jpg".
            ImageFileName = Captions.StaffImageFile + @"\" + StaffCode + "." + Captions.ImageType;
            // HRUpdate is cleared on every save, so it only stays true between being set and the
            // next save.
            HRUpdate =  false;

            // The objStatus check means a new record whose status could not be found at
            // construction is saved without touching its application. fnAssignStatus runs again
            // here because it may not have found an object space when the object was constructed.
            if (!IsLoading && Session.IsNewObject(this) && objStatus!=null)
            {
                fnAssignStatus();                
                if (objStatus.ShortDesc == "A")
                {
                    // ConstantInfo is looked up by ShortDesc 'Appt' in constant group 6, the same
                    // group that the ApplicationNo picker filters on. If nothing matches, the
                    // application's status becomes null.
                    ConstantInfo objStaffAppStatus = Session.FindObject<ConstantInfo>(CriteriaOperator.Parse("ShortDesc = 'Appt' And constantName = 6"));
                    ApplicationNo.ApplicationStatus = objStaffAppStatus;
                }
            }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public ZalroTor.Module.BusinessObjects.Settings.DataLocation DataInput
        {
            get { return GetPropertyValue<ZalroTor.Module.BusinessObjects.Settings.DataLocation>("DataInput"); }
            set { SetPropertyValue<ZalroTor.Module.BusinessObjects.Settings.DataLocation>("DataInput", value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public UserAccess UserInput
        {
            get { return GetPropertyValue<UserAccess>("UserInput"); }
            set { SetPropertyValue<UserAccess>("UserInput", value); }
        }
        /// <summary>Properties Region Starts</summary>
        [ValueConverter(typeof(ImageValueConverter))]
        [Delayed("picture0Delayed")]
        public Image Photo
        {
            get { return (Image)picture0Delayed.Value; }
            set
            {
                picture0Delayed.Value = value;
                // OnChanged has to be called by hand because the value is stored in the delayed
                // holder rather than through SetPropertyValue.
                OnChanged("Photo");
            }
        }

        private readonly XPDelayedProperty picture0Delayed = new XPDelayedProperty();
        /// <summary>RuleRequiredField for StaffMaster.StaffCode - Checks whether StaffCode is null or empty on saving.  Parameters : DefaultContexts.Save= used to Specifies when the rule must be validated.</summary>
        [RuleRequiredField("RuleRequiredField for StaffMaster.StaffCode", DefaultContexts.Save)]
        public string StaffCode
        {
            get { return strStaffCode; }
            set { SetPropertyValue("StaffCode", ref strStaffCode, value); }
        }
        /// <summary>RuleRequiredField for StaffMaster.AppointmentDate - Checks whether AppointmentDate is null or empty on saving.  Parameters : DefaultContexts.Save= used to Specifies when the rule must be validated.</summary>
        [RuleRequiredField("RuleRequiredField for StaffMaster.AppointmentDate", DefaultContexts.Save)]
        public DateTime AppointmentDate
        {
            get { return dtAppointmentDate; }
            set { SetPropertyValue("AppointmentDate", ref dtAppointmentDate, value); }
        }
        /// <summary>RuleRequiredField for StaffMaster.JoiningDate - Checks whether JoiningDate is null or empty on saving.  Parameters : DefaultContexts.Save= used to Specifies when the rule must be validated.</summary>
        [RuleRequiredField("RuleRequiredField for StaffMaster.JoiningDate", DefaultContexts.Save)]
        public DateTime JoiningDate
        {
            get { return dtJoiningDate; }
            set { SetPropertyValue("JoiningDate", ref dtJoiningDate, value); }
        }
        /// <summary>RuleRequiredField for StaffMaster.ApplicationNo - Checks whether ApplicationNo is null or empty on saving.  Parameters : DefaultContexts.Save= used to Specifies when the rule must be validated.</summary>
        /// <summary>RuleUniqueValue for StaffMaster.ApplicationNo - Checks whether ApplicationNo is unique in the business class on saving.  Parameters : DefaultContexts.Save= used to Specifies when the rule must be validated.</summary>
        [RuleRequiredField("RuleRequiredField for StaffMaster.ApplicationNo", DefaultContexts.Save)]
        [RuleUniqueValue("RuleUniqueValue for StaffMaster.ApplicationNo", DefaultContexts.Save)]
        [DataSourceCriteria("ApplicationStatus.constantName = 6 And ApplicationStatus.ShortDesc In('A', 'S')")]
        [ImmediatePostData]
        public StaffApplication ApplicationNo
        {
            get { return saApplno; }
            set { SetPropertyValue("ApplicationNo", ref saApplno, value); }
        }
        [PersistentAlias("ApplicationNo.Title")]
        public PersonTitle Title
        {
            get
            {
                // EvaluateAlias returns null when ApplicationNo is null. In that case the getter
                // falls back to default(PersonTitle).
                object tempObject = EvaluateAlias("Title");
                if (tempObject != null)
                {
                    return (PersonTitle)tempObject;
                }
                else
                {
                    return default(PersonTitle);
                }
            }
        }
        /// <summary>Get the Name of Staff from the ApplicationNo</summary>
        /// <remarks>Returns Staff Name</remarks>
        [PersistentAlias("concat(ApplicationNo.FirstName, ' ', ApplicationNo.MiddleName, ' ', ApplicationNo.LastName)")]
        public string StaffName
        {
            get
            {
                object tempObject = EvaluateAlias("StaffName");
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
        /// <summary>Gets the Gender of the Staff from the ApplicationNo</summary>
        /// <remarks>Returns Gender</remarks>
        [PersistentAlias("ApplicationNo.Gender.Description")]
        public string Gender
        {
            get
            {
                object tempObject = EvaluateAlias("Gender");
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
        /// <summary>Gets the Staff Age from the ApplicationNo</summary>
        /// <remarks>Returns Staff Age</remarks>
        [PersistentAlias("ApplicationNo.Age")]
        public int Age
        {
            get
            {
                // The null fallback of 0 covers a missing ApplicationNo. Without it, the cast
                // would be unboxing null.
                object tempObject = EvaluateAlias("Age");
                if (tempObject != null)
                {
                    return (int)tempObject;
                }
                else
                {
                    return 0;
                }
            }
        }

        [PersistentAlias("ApplicationNo.AppliedFor.Description")]
        public string AppliedFor
        {
            get
            {
                object tempObject = EvaluateAlias("AppliedFor");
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

        public int Hierarchy { get { return intHierarchy; } set { SetPropertyValue("Hierarchy", ref intHierarchy, value); } }
        [DataSourceCriteria("MasterName=14")]
        public ERPMaster Department
        {
            get { return erpmDepartment; }
            set { SetPropertyValue("Department", ref erpmDepartment, value); }
        }

        [DataSourceCriteria("MasterName=69")]
        public ERPMaster SubDivision
        {
            get { return erpSubDivision; }
            set { SetPropertyValue("SubDivision", ref erpSubDivision, value); }
        }
        [DataSourceCriteria("MasterName = 11 and Department = '@This.Department'")]
        public ERPMaster Designation { get { return erpmDesignation; } set { SetPropertyValue("Designation", ref erpmDesignation, value); } }
        [DataSourceCriteria("MasterName = 13")]
        public ERPMaster StaffCategories { get { return erpmStaffCategories; } set { SetPropertyValue("StaffCategories", ref erpmStaffCategories, value); } }
        public bool CategoriesIncharge { get; set; }
        [DataSourceCriteria("MasterName = 15")]
        public ERPMaster EducationGrade { get { return erpmEducationGrade; } set { SetPropertyValue("EducationGrade", ref erpmEducationGrade, value); } }
        [DataSourceCriteria("constantName = 13")]
        public ConstantInfo BloodGroup { get { return constBloodGroup; } set { SetPropertyValue("BloodGroup", ref constBloodGroup, value); } }
        [Size(250)]
        public string IndentificationMark1 { get { return strIdentityMark1; } set { SetPropertyValue("IdentiticationMark1", ref strIdentityMark1, value); } }
        [Size(250)]
        public string IndentificationMark2 { get { return strIdentityMark2; } set { SetPropertyValue("IdentiticationMark2", ref strIdentityMark2, value); } }
        [Size(250)]
        public string PhysicalDisability { get { return strPhyDisability; } set { SetPropertyValue("PhysicalDisability", ref strPhyDisability, value); } }
        /// <summary>Gets the Doctor Name</summary>
        /// <remarks>Returns Doctor Name</remarks>
        [Size(100)]
        public string DoctorName { get { return strDoctorName; } set { SetPropertyValue("DoctorName", ref strDoctorName, value); } }
        /// <summary>Gets the Doctor Address</summary>
        /// <remarks>Returns Doctor Address</remarks>
        [Size(250)]
        public string DoctorAddress { get { return strDoctorAddress; } set { SetPropertyValue("DoctorAddress", ref strDoctorAddress, value); } }
        /// <summary>Gets the Doctor Phone No</summary>
        /// <remarks>Returns Doctor Phone No</remarks>
        [Size(50)]
        public string DoctorPhoneNo { get { return strDoctorphoneno; } set { SetPropertyValue("DoctorPhoneNo", ref strDoctorphoneno, value); } }

        [ToolTip("Library Access Point")]
        public bool Library { get; set; }
        /// <summary>RuleRequiredField for StaffMaster.Status - Checks whether Status is null or empty on saving.  Parameters : DefaultContexts.Save= used to Specifies when the rule must be validated.</summary>
        [RuleRequiredField("RuleRequiredField for StaffMaster.Status", DefaultContexts.Save)]
        [DataSourceCriteria("constantName = 35")]
        [DevExpress.ExpressApp.Model.ModelDefault("AllowEdit", "false")]
        public ConstantInfo Status
        {
            get { return objStatus; }
            set { SetPropertyValue<ConstantInfo>("Status", ref objStatus, value); }
        }

        /// <summary>
        /// The getter runs a new query on each read. It matches StudentSection rows that point to
        /// this staff member in the current academic year and the user's school. It joins their
        /// admission numbers with " / " inside brackets, for example "( 101 / 205 )", and returns
        /// an empty string when none match.
        /// </summary>
        public string ConcessionFeeChildrens
        {
            get
            {
                string strRet = "";
                XPCollection<StudentSection> colStudentSection = new XPCollection<StudentSection>(Session, CriteriaOperator.Parse("StaffName=? and AcademicYearId = CurrentAcademicYearId() and SchoolId = CurrentUserSchoolId() ",this));
                if(colStudentSection.Count>0)
                {
                    strRet = "( ";
                    foreach(StudentSection studentSection in colStudentSection)
                    {
                        // Only the opening "( " marks the first entry. Every later entry gets a
                        // separator in front of it.
                        if(strRet != "( ")
                            strRet += " / ";
                        strRet += studentSection.StudentName.AdmissionNo;
                    }
                    strRet += " )";
                }
                return strRet;
            }
        }
        [Browsable(false), VisibleInListView(false), VisibleInDetailView(false)]
        public int PersistentColor { get; set; }
        /// <summary>
        /// The color is kept only as the ARGB integer in PersistentColor. Color.Red is stored as
        /// -65536. An unset 0 reads back as Color.FromArgb(0), a fully transparent black.
        /// </summary>
        [NonPersistent]
        public Color ColorCode
        {
            get { return Color.FromArgb(PersistentColor); }
            set { PersistentColor = value.ToArgb(); }
        }
        [VisibleInListView(false), VisibleInDetailView(false)]
        public string ColourCode { get; set; }

        public string Description { get; set; }
        public int MaxPeriods { get; set; }
        public int StaffOrder { get; set; }
        public string PANCardNo { get; set; }
        public string AadharNo { get; set; }
        public estaffDoc DocStatus { get; set; }
        [Browsable(false)]
        public string ImageFileName
        {
            get { return GetPropertyValue<string>("ImageFileName"); }
            set { SetPropertyValue("ImageFileName", value); }
        }
        public Image Image
        {
            get
            {
                // Lazy loading from disk applies only when AutoPhotoLoading is on and no Photo is
                // stored. A successful load is copied into Photo, and the loaded image is cached
                // in _image.
                if (Captions.AutoPhotoLoading && Photo == null)
                {
                    if (_image == null && !string.IsNullOrEmpty(ImageFileName))
                    {
                        // A missing or unreadable file is ignored, leaving _image null. The load
                        // is tried again on the next read.
                        try
                        {
                            _image = Image.FromFile(GetImageFilePath(ImageFileName));
                            Photo = _image;
                        }
                        catch
                        {
                        }
                    }
                }
                return _image;
            }
            set
            {
                // Under the same condition as the getter, a new image replaces the cached one and
                // gets a fresh 32-character GUID file name. Clearing it sets the name to null.
                // When the condition is false, the assigned value is dropped.
                if (Captions.AutoPhotoLoading && Photo == null)
                {
                    // Object.Equals treats two nulls as equal, so clearing an already empty image
                    // changes nothing.
                    if (AreImagesEqual(value, _image)) return;
                    _image = value;
                    ImageFileName = _image == null ? null : GetNewImageFileName();
                    // No change notification is raised while the object is loading or saving. The
                    // cached value and file name are still updated.
                    if ((IsLoading || IsSaving)) return;
                    OnChanged("Image");
                }
            }
        }
        [VisibleInDetailView(false), VisibleInListView(true)]
        public bool HRUpdate { get; set; }
        [VisibleInListView(false), VisibleInDetailView(false)]
        public School SchoolId
        {
            get;
            set;
        }
        /// <summary>
        /// Aggregated marks the child rows as owned by this record, so they are saved and deleted
        /// together with it.
        /// </summary>
        [Association("StaffDocReferenceStaffMaster"), Aggregated]
        public XPCollection<StaffDoc> StaffDoc
        {
            get { return GetCollection<StaffDoc>("StaffDoc"); }
        }
        [Association("StaffPayReferenceStaffApplication", typeof(StaffPay)), Aggregated]
        public XPCollection<StaffPay> StaffPay
        {
            get { return GetCollection<StaffPay>("StaffPay"); }
        }
        [Association("StaffSpecialityReferenceStaffApplication", typeof(StaffSpeciality)), Aggregated]
        public XPCollection<StaffSpeciality> StaffSpeciality
        {
            get { return GetCollection<StaffSpeciality>("StaffSpeciality"); }
        }
        [Association("StaffDrivingLicenseReferenceStaffApplication", typeof(StaffDrivingLicense)), Aggregated]
        public XPCollection<StaffDrivingLicense> StaffDrivingLicense
        {
            get { return GetCollection<StaffDrivingLicense>("StaffDrivingLicense"); }
        }
        [Association("StaffAwardRewardReferenceStaffApplication", typeof(StaffAwardReward)), Aggregated]
        public XPCollection<StaffAwardReward> StaffAwardReward
        {
            get { return GetCollection<StaffAwardReward>("StaffAwardReward"); }
        }
        [Association("StaffTamilReferenceStaffMaster", typeof(StaffTamil)), Aggregated]
        public XPCollection<StaffTamil> Tamils
        {
            get { return GetCollection<StaffTamil>("Tamils"); }
        }

        public void fnAssignStatus()
        {
            // The object space is looked up from this object each time, not passed in. The method
            // returns without changes when the object is not yet tracked.
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            // The criteria text is built with string.Format. With 35 and 'A' it becomes
            // "constantName = '35' and ShortDesc = 'A'", which picks the same entry as the
            // "Active" list filter.
            ConstantInfo objStaffStatus = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc = '{1}'", 35, 'A')));
            if (objStaffStatus != null)
                Status = objStaffStatus;
        }
        public void UpdateLibrary()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            // A Membership is matched by member type, this record's StaffCategories and SchoolId,
            // and the current academic year. At construction, StaffCategories and SchoolId are
            // still null, so the search looks for a membership with those values null.
            Membership objMembership = ObjectSpace.FindObject<Membership>(CriteriaOperator.Parse("MemberType =? and StaffCategories =? and SchoolId= ? and AcademicYearId = CurrentAcademicYearId()",
                eStudentStaffType.Student, StaffCategories, SchoolId));
            if (objMembership == null)
            {
                // With no matching membership and Library off, nothing is created. Library is
                // false right after construction, so the AfterConstruction call stops here unless
                // a membership already matches.
                if (!Library) return;
                objMembership = ObjectSpace.CreateObject<Membership>();
                objMembership.MemberType = eStudentStaffType.Student;
                objMembership.StaffCategories = StaffCategories;
                objMembership.SchoolId = SchoolId;
                // A new Membership takes its academic year from Captions.GlobalAcademicYear by
                // matching the AcademicYear field. If no year matches, AcademicYearId is null.
                AcademicYearMaster objAcaYear = ObjectSpace.FindObject<AcademicYearMaster>(new BinaryOperator("AcademicYear", Captions.GlobalAcademicYear));
                objMembership.AcademicYearId = objAcaYear;
            }
            // Each staff record is meant to have one StaffMembershipD per membership. Repeated
            // calls reuse the existing row instead of adding another.
            StaffMembershipD objStaffMembership = ObjectSpace.FindObject<StaffMembershipD>(CriteriaOperator.Parse("Membership = ? and StaffName = ?", objMembership, this));
            if (objStaffMembership == null)
            {
                objStaffMembership = ObjectSpace.CreateObject<StaffMembershipD>();
                objStaffMembership.Membership = objMembership;
                objStaffMembership.StaffName = this;
                // The membership number copies StaffCode as it is at this moment. It is not
                // updated when StaffCode changes later.
                objStaffMembership.MembershipNo = StaffCode;
            }
            else
            {
                // An existing pass is only cancelled here, never re-enabled. Turning Library back
                // on leaves Cancel set to true.
                if (!Library)
                {
                    objStaffMembership.Cancel = true;
                }
            }
        }

        private bool AreImagesEqual(Image img1, Image img2)
        {
            return Object.Equals(img1, img2);
        }
        private string GetNewImageFileName()
        {
            // The "N" format gives 32 hex digits with no dashes, and GetImageFilePath relies on
            // that to nest the file.
            return Guid.NewGuid().ToString("N");
        }
        private string GetImageFilePath(string fileName)
        {
            string path = "Images";
            Guid result;
            // A GUID name is spread over four nested one-character folders. "3f2a…" becomes
            // Images\3\f\2\a\3f2a…. Other names, such as the one built in OnSaving, are combined
            // straight under Images, and a rooted name is returned by Path.Combine unchanged.
            if (Guid.TryParseExact(fileName, "N", out result))
            {
                path = Path.Combine(path, fileName.Substring(0, 1), fileName.Substring(1, 1), fileName.Substring(2, 1), fileName.Substring(3, 1));
            }
            // CreateDirectory does nothing when the folder already exists, so it is safe to call
            // on every read.
            Directory.CreateDirectory(path);
            return Path.Combine(path, fileName);
        }

        /// <summary>
        /// Builds a text summary with bold tags and \r\n line breaks. Labels come from
        /// CaptionHelper member captions. ApplicationNo, its AcademicYearId and
        /// CommunicationAddress, and Status are read without null checks, so they must be set
        /// before this is called.
        /// </summary>
        public string GetCustomerInfoHtml()
        {
            string toRet = "";

            string strAcademicYear = "";
            
            string strCategories = "";
            string strDepartment = "";
            string strStatus = "";
            strAcademicYear = " (" + ApplicationNo.AcademicYearId.AcademicYear + ")";
            strCategories = StaffCategories == null ? "-" : StaffCategories.Description;
            strDepartment = Department == null ? "-" : Department.Description;
            strStatus = " (" + Status.Description + ")";
            string strDesignation = Designation == null ? "-" : Designation.Description;
            string strAppNo = ApplicationNo.ApplicationNo;
            string strAppliedFor = AppliedFor;
            // The header is code, name and gender. StaffCode "T100", StaffName "A  B" and Gender
            // "Female" give "<b>T100-A  B / Female</b>".
            toRet = string.Format("<b>{1}-{0} / {2}</b>", StaffName, StaffCode, Gender);
            toRet += string.Format("\r\n{4} : <b>{0} / {1} / {2} / {3}</b>", JoiningDate.ToString("dd/MMM/yyyy"), strAppNo, strDepartment, strAppliedFor, CaptionHelper.GetMemberCaption(GetType(), "Join"));
            // The category and status slots fall back to "-" when not set. The status already
            // carries its own brackets, for example " (Active)".
            toRet += string.Format("\r\n{4} : <b>{0} / {1} / {2} / {3}</b>", strCategories, strDepartment, strDesignation, strStatus, CaptionHelper.GetMemberCaption(GetType(), "Persent"));
            // DateTime.MinValue stands for an unset birth date, so that line is left out rather
            // than showing year 0001.
            if (ApplicationNo.DateOfBirth != DateTime.MinValue)
                toRet += string.Format("\r\n{1}          : <b>{0:d}</b>", ApplicationNo.DateOfBirth, CaptionHelper.GetMemberCaption(GetType(), "Birth Date"));
            if (!string.IsNullOrEmpty(ApplicationNo.EmailId))
                toRet += string.Format("\r\n{1}                 : <b>{0}</b>", ApplicationNo.EmailId, CaptionHelper.GetMemberCaption(GetType(), "E-mail"));
            if (!string.IsNullOrEmpty(ApplicationNo.MobileNo))
                toRet += string.Format("\r\n{2}   : <b>{0} / {1}</b>", "", ApplicationNo.MobileNo, CaptionHelper.GetMemberCaption(GetType(), "Mobile No"));
            if (!string.IsNullOrEmpty(ApplicationNo.CommunicationAddress.FullAddress))
                toRet += string.Format("\r\n{1} : <b>{0}</b>", ApplicationNo.CommunicationAddress.FullAddress, CaptionHelper.GetMemberCaption(GetType(), "Address"));
            return toRet;
        }
    }
}
