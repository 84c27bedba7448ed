/*
 * Models a job application from a prospective staff member as a persisted XPO object with its own
 * navigation entry and six list filters keyed on the status's ShortDesc. A new record takes the
 * current time as its application date. On its first save without a status, the constant with
 * ShortDesc 'A' in group 6 is attached, and the UI cannot edit that status. Lookups are narrowed
 * by master or constant group numbers. Validation rules run on save. Academic, experience and
 * language rows hang off the application as aggregated child collections.
 */
namespace ZalroTor.Module.BusinessObjects.StaffInfo
{
    using DevExpress.ExpressApp.Editors;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.SystemModule;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;
    using DevExpress.Xpo.Metadata;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using ZalroTor.Module.BusinessObjects.Master;
    using ZalroTor.Module.Utils;


    /// <summary>
    /// Each filter matches one ShortDesc code of ApplicationStatus, and Index sets the order of the
    /// filters. A status whose code is none of these falls under no filter.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Staff Application")]
    [System.ComponentModel.DisplayName("Staff Application")]
    [DefaultProperty("ApplicationNo")]
    [ListViewFilter("StaffApplication.Applied", "ApplicationStatus.ShortDesc='A'", "Applied", Index = 0)]
    [ListViewFilter("StaffApplication.Selected", "ApplicationStatus.ShortDesc='S'", "Selected", Index = 1)]
    [ListViewFilter("StaffApplication.SelectedForInterView", "ApplicationStatus.ShortDesc='S4I'", "SelectedForInterView", Index = 2)]
    [ListViewFilter("StaffApplication.Waiting List", "ApplicationStatus.ShortDesc='W'", "Waiting List", Index = 3)]
    [ListViewFilter("StaffApplication.Admitted", "ApplicationStatus.ShortDesc='Adm'", "Admitted", Index = 4)]
    [ListViewFilter("StaffApplication.Rejected", "ApplicationStatus.ShortDesc='R'", "Rejected", Index = 5)]
    public class StaffApplication : BaseObject, ISchoolDependent
    {
        BaseAddress strCommuAddress, strPerAddress;
        /// <summary>
        /// Backing store for Photo. XPDelayedProperty loads the image data only when Photo is first
        /// read, not with the rest of the row.
        /// </summary>
        readonly XPDelayedProperty picture0Delayed = new XPDelayedProperty();   
        
        string strFirstname, strLastName, strApplno,strStaffName,strQualification,strEmail,strMobileNo,strPhoneNo;
        DateTime dtApplDate, dtdob;
        ERPMaster erpmAppliedFor,ERPMMotherTongue, ERPMNatinality, ERPMReligion, ERPMCommunity, ERPMCaste;
        ConstantInfo constGender, constMaritalStatus, conststatus;        
        RecruitmentSpecification objSpecificationNo;
        PersonTitle objTitle;
        
        int intSalaryExpect;

        string objSpouseName;

        public StaffApplication(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// XPO calls this only for newly created objects, not for loaded ones, so the date defaults
        /// to the moment of creation and can still be edited before saving.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            ApplicationDate = DateTime.Now;
        }

        protected override void OnSaving()
        {
            base.OnSaving();
            // Only a new object that is not being loaded and has no status gets the default, so a
            // status chosen beforehand is kept and existing rows are not reset on later saves.
            if (!(base.IsLoading) && base.Session.IsNewObject(this) && this.conststatus == null)
            {
                // Looks up group 6, the group ApplicationStatus offers, by the code the first list
                // filter uses. If no such constant exists, FindObject returns null and the status
                // stays empty. The field is assigned directly, so no change notification is
                // raised.
                this.conststatus = base.Session.FindObject<ConstantInfo>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ShortDesc = 'A' And constantName = 6"));
            }
        }
        
        /// <summary>
        /// ImageValueConverter turns the Image into a storable value and back. The setter raises
        /// the change itself because it assigns the delayed property directly.
        /// </summary>
        [DelayedAttribute("picture0Delayed"), ValueConverter(typeof(ImageValueConverter))]
        public Image Photo
        {
            get { return (Image)picture0Delayed.Value; }
            set { picture0Delayed.Value = value; OnChanged("Photo"); }  
        }
        

        [RuleRequiredField("RuleRequiredField for StaffApplication.ApplicationNo", DefaultContexts.Save)]
        [RuleUniqueValue("ReleUniqueValue for StaffApplication.ApplicationNo", DefaultContexts.Save)]
        public string ApplicationNo
        {
            get { return strApplno; }
            set { SetPropertyValue<string>("ApplicationNo", ref strApplno, value); }
        }

        [RuleRequiredField("RuleRequiredField for StaffApplication.ApplicationDate", DefaultContexts.Save)]
        
        public DateTime ApplicationDate
        {
            get { return dtApplDate; }
            set { SetPropertyValue("ApplicationDate", ref dtApplDate, value); }
        }
        public RecruitmentSpecification SpecificationNo
        {
            get { return objSpecificationNo; }
            set { SetPropertyValue<RecruitmentSpecification>("SpecificationNo", ref objSpecificationNo, value); }
        }

        /// <summary>
        /// This auto-property uses no SetPropertyValue call, so assigning it raises no change
        /// notification. The same holds for MiddleName.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffApplication.Title", DefaultContexts.Save)]        
        public PersonTitle Title
        {
            get;
            set;
        }
        [RuleRequiredField("RuleRequiredField for StaffApplication.FirstName", DefaultContexts.Save)]
        [ImmediatePostData]
        public string FirstName
        {
            get { return strFirstname; }
            // The change is raised under the name "strStaffName". After storing the value, the
            // setter turns a null MiddleName or LastName into an empty string.
            set { SetPropertyValue<string>("strStaffName", ref strFirstname, value); 
			if (MiddleName == null) MiddleName = "";
			if (LastName == null) LastName = "";
			}
        }

        [RuleRequiredField("RuleRequiredField for StaffApplication.LastName", DefaultContexts.Save)]
        [ImmediatePostData]
        public string LastName
        {
            get { return strLastName; }
            set { SetPropertyValue<string>("LastName", ref strLastName, value); }
        }
        public string MiddleName
        {
            get;
            set;
        }
        [ImmediatePostData]
        [Persistent]
		public string StaffName
		{
			// Joins the parts with single spaces, so an empty middle name leaves two: "F", "" and
			// "L" give "F  L". Persistent has this getter's result stored with the row even though
			// there is no setter.
			get{return FirstName + ' ' + MiddleName + ' ' + LastName;}
		}


        [RuleRequiredField("RuleRequiredField for StaffApplication.Qualification", DefaultContexts.Save)]
        public string Qualification
        {
            get { return strQualification; }
            set { SetPropertyValue<string>("Qualification", ref strQualification, value); }
        }
        [RuleRequiredField("RuleRequiredField for StaffApplication.AppliedFor", DefaultContexts.Save), DataSourceCriteria("MasterName=11")]
        public ERPMaster AppliedFor
        {
            get { return erpmAppliedFor; }
            set { SetPropertyValue<ERPMaster>("AppliedFor", ref erpmAppliedFor, value); }
        }

        [RuleRequiredField("RuleRequiredField for StaffApplication.Gender", DefaultContexts.Save), DataSourceCriteria("constantName = 109")]
        public ConstantInfo Gender
        {
            get { return constGender; }
            set { SetPropertyValue<ConstantInfo>("Gender", ref constGender, value); }
        } 

        [RuleRequiredField("RuleRequiredField for StaffApplication.DateOfBirth", DefaultContexts.Save)]
        public DateTime DateOfBirth
        {
            get { return dtdob; }
            set { SetPropertyValue("DOB", ref dtdob, value); }
        }
        /// <summary>
        /// Computed on each read and not stored. It takes the year difference and subtracts one if
        /// this year's birthday has not come yet. For a March birth and a January today thirty
        /// years on, age starts at 30. today.AddYears(-30) is January of the birth year, which is
        /// before the birthday, so the result is 29.
        /// </summary>
        [NonPersistent]
        public int Age
        {
            get
            {
                DateTime today = DateTime.Today;
                int age = today.Year - DateOfBirth.Year;
                if (DateOfBirth > today.AddYears(-age)) age--;
                return age;
            }

        }

        [DataSourceCriteria("constantName = 64")]
        public ConstantInfo MaritalStatus
        {
            get { return constMaritalStatus; }
            set { SetPropertyValue<ConstantInfo>("MaritalStatus", ref constMaritalStatus, value); }
        }

        public string SpouseName
        {
            get { return objSpouseName; }
            set { SetPropertyValue<string>("SpouseName", ref objSpouseName, value); }
        }
        [DataSourceCriteria("MasterName = 9")]
        public ERPMaster MotherTongue
        {
            get { return ERPMMotherTongue; }
            set { SetPropertyValue<ERPMaster>("MotherTongue", ref ERPMMotherTongue, value); }
        }

        [DataSourceCriteria("MasterName = 1")]
        public ERPMaster Nationality
        {
            get { return ERPMNatinality; }
            // The change is raised under the name "Nationlaity".
            set { SetPropertyValue<ERPMaster>("Nationlaity", ref ERPMNatinality, value); }
        }
        [DataSourceCriteria("MasterName = 2")]
        public ERPMaster Religion
        {
            get { return ERPMReligion; }
            set { SetPropertyValue<ERPMaster>("Religion", ref ERPMReligion, value); }
        }

        [DataSourceCriteria("MasterName = 3")]
        public ERPMaster Community
        {
            get { return ERPMCommunity; }
            // Clears Caste on every assignment, even when the same community is set again. Caste's
            // choices are filtered by the current Community, so a caste picked earlier could
            // belong to another community.
            set { SetPropertyValue<ERPMaster>("Community", ref ERPMCommunity, value); this.Caste = null; }
        }

        [DataSourceCriteria("MasterName=7 and Community = '@This.Community'")]
        public ERPMaster Caste
        {
            get { return ERPMCaste; }
            set { SetPropertyValue<ERPMaster>("Caste", ref ERPMCaste, value); }
        }
       
        /// <summary>
        /// Aggregated makes each address part of this application, so it is deleted along with it.
        /// ExpandObjectMembers.Never keeps the address fields from being flattened into this
        /// object's views.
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
        /// Accepts one run of digits, or two runs joined by a single comma. "98765" and "98,76"
        /// pass, while "1,2,3" and "98-76" fail. PhoneNo uses the same pattern.
        /// </summary>
        [RuleRegularExpression("StaffApplication.MobileNo", DefaultContexts.Save, @"^((\d+)|(\d+),(\d+))$")]
        public string MobileNo
        {
            get { return strMobileNo; }
            set { SetPropertyValue<string>("MobileNo", ref strMobileNo, value); }
        }
        [RuleRegularExpression("StaffApplication.EmailId", DefaultContexts.Save, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$")]
        public string EmailId
        {
            get { return strEmail; }
            set { SetPropertyValue<string>("EmailId", ref strEmail, value); }
        }


        [RuleRegularExpression("StaffApplication.PhoneNo", DefaultContexts.Save, @"^((\d+)|(\d+),(\d+))$")]
        public string PhoneNo
        {
            get { return strPhoneNo; }
            set { SetPropertyValue<string>("PhoneNo", ref strPhoneNo, value); }
        }

        [DevExpress.Xpo.DisplayName("Expected CTC")]
        public int ExpectedSalaryPerMonth
        {
            get { return intSalaryExpect; }
            set { SetPropertyValue("ExpectedSalaryPerMonth", ref intSalaryExpect, value); }
        }

        /// <summary>
        /// Limited to constant group 6 and not editable in the UI. When a new application has no
        /// status, OnSaving fills it. The setter raises its change under the name "Status".
        /// </summary>
        [ModelDefault("AllowEdit", "False"), DataSourceCriteria("constantName = 6")]        
        public ConstantInfo ApplicationStatus
        {
            get { return conststatus; }
            set { SetPropertyValue<ConstantInfo>("Status", ref conststatus, value); }
        }

        /// <summary>
        /// Kept in XPO's value store without a declared field. Both this and SchoolId are required
        /// on save yet hidden from detail and list views, so they must be assigned outside those
        /// editors.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffApplication.AcademicYearId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }

        [RuleRequiredField("RuleRequiredField for StaffApplication.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
       
        /// <summary>
        /// Aggregated child rows are deleted with the application. GetCollection returns the rows
        /// whose back reference carries the same association name.
        /// </summary>
        [Association("AcademicDetailReferenceStaffApplication", typeof(StaffAcademicDetail)), Aggregated]
        public XPCollection<StaffAcademicDetail> StaffAcademicDetail
        {
            get
            {
                return GetCollection<StaffAcademicDetail>("StaffAcademicDetail");
            }
        }

        /// <summary>
        /// Pairs with StaffExperience.StaffName through "ExperienceReferenceStaffApplication".
        /// </summary>
        [Association("ExperienceReferenceStaffApplication", typeof(StaffExperience)), Aggregated]
        public XPCollection<StaffExperience> StaffExperience
        {
            get
            {
                return GetCollection<StaffExperience>("StaffExperience");
            }
        }

        [Association("LanguagesReferenceStaffApplication", typeof(StaffLanguages)), Aggregated]
        public XPCollection<StaffLanguages> StaffLanguages
        {
            get
            {
                return GetCollection<StaffLanguages>("StaffLanguages");
            }
        }
    }
}
