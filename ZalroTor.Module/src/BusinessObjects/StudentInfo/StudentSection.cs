/*
 * Records one student's class and section placement for one academic year and school, with
 * validation and appearance rules that drive its views. On each save, OnSaving takes the colour
 * from the house group, works out a status code in strStatus and passes it to fnUpdateStatus.
 * Then, depending on the Captions flags, it keeps hostel, transport, library and fee-concession
 * records in step with the Hostel, Transport, Library and Concession ticks. Each of those helpers
 * first looks up the object space holding this object, stores it in ObjectSpace, and does nothing
 * when there is none. Several getters run a query every time they are read, among them
 * OptionalSubject, OptionalGroup and LastYearRef.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Scholastic;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Transport;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using ZalroTor.Module.BusinessObjects.Library;
using L = DevExpress.ExpressApp.Model.ModelDefaultAttribute;
using DevExpress.ExpressApp.Model;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Utils;

#endregion

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    /// <summary>
    /// On save, the optional subject and group must differ from OptionalSubject1 and its group.
    /// Student, year, class and section must also be unique together. Because SkipNullOrEmptyValues
    /// is false, a null section takes part in the check, so two unsectioned records for the same
    /// student, year and class clash.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Student Admission")]
    [System.ComponentModel.DisplayName("Student Class & Section")]
    [DefaultProperty("StudentName")]
    [RuleCriteria("RuleCriteria for StudentSection OptionalGroup",DefaultContexts.Save,"OptionalSubject != OptionalSubject1 and OptionalGroup.OptionalGroup!=OptionalGroup1.OptionalGroup")]
    [RuleCombinationOfPropertiesIsUnique("Uniqueness for Student Section", DefaultContexts.Save, "StudentName, AcademicYearId,ClassName,SectionName", SkipNullOrEmptyValues = false,CustomMessageTemplate = "Student: {StudentName} has already allocated Class: {ClassName} - {SectionName} for the Academic: {AcademicYearId}")]
    public class StudentSection : BaseObject,IAcademicYearDependent,ISchoolDependent,IClassNameDependent,ISectionNameDependent
    {
        #region Object

        /// <summary>
        /// Backing field for StudentName.
        /// </summary>
        StudentMaster objStudentid;
        ClassMaster objClassName;
        SectionMaster objSectionName;
        SectionMaster objChangeFrom;
        string strRollNo;
        string strBoardExamNo;
        ConstantInfo objStudentStatus;
        ERPMaster objHouseGroup;
        /// <summary>
        /// Backing field for CourseCompleted. OnSaving reads it directly to choose between status
        /// codes "C" and "A".
        /// </summary>
        bool boolCompleted;
        bool boolTCIssued;
        private eFeeType objFeeType;
        private ERPMaster objBusStopName ;
        private ConcessionMaster objConcessionName;
        private ERPMaster objModeOfTransport;
        /// <summary>
        /// Carries the short status code from OnSaving into fnUpdateStatus, which looks it up. It
        /// must be set before fnUpdateStatus runs.
        /// </summary>
        [Browsable(false)]
        string strStatus;
        ERPMaster objSectionGroup;
        private SectionSubject objOptionalSubject;
        private SectionSubjectOptionalFor objOptionalGroup;
        private SectionSubject objOptionalSubject1;
        private SectionSubjectOptionalFor objOptionalGroup1;
        /// <summary>
        /// Back the stored OptionalSubjectName and OptionalGroupName. The OptionalSubject and
        /// OptionalGroup getters resolve their lookups from these two.
        /// </summary>
        private SubjectMaster objOptionalSubjectName;
        private SubjectMaster objOptionalGroupName;
        /// <summary>
        /// Caches the transport entry that TransportEntryNo finds or that UpdateTransport assigns.
        /// </summary>
        TransportEntryMaster objTransportEntryNo;
        /// <summary>
        /// Set in AfterConstruction and reassigned at the start of each helper that queries or
        /// creates related objects.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        /// <summary>
        /// Holder named in Photo's Delayed attribute. The getter writes the evaluated alias into it
        /// before reading it back.
        /// </summary>
        readonly XPDelayedProperty picture0Delayed = new XPDelayedProperty();
        #endregion

        /// <summary>
        /// XPO uses this constructor to create or load the object in a given session.
        /// </summary>
        public StudentSection(Session session) : base(session) { }
        public StudentSection() : base() { }

        /// <summary>
        /// XPO calls this only for newly created objects, not for loaded ones. It sets the
        /// defaults: no next-year transfer, and "-NA-" for both activity texts. The transport mode
        /// starts as the TransportMode entry with short name "PWT". If no object space holds the
        /// new object yet, or no such entry exists, ModeOfTransport stays null.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
            // Place here your initialization code.
            NextYearTransfer = TransferStatus.None;
            this.Activities = "-NA-";
            this.ExtraActivities = "-NA-";
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
          this.ModeOfTransport =  ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName = ? and ShortName = ?", ERPMaster.ERPMasterName.TransportMode ,"PWT"));
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
        }
        /// <summary>
        /// Runs the status recalculation and the side-record syncs in that order, so the syncs see
        /// the final Status. Every path below depends on Status being set.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            // Skips the work while the object is loading or being deleted.
            if (!IsLoading && IsSaving && !IsDeleted)
            {
                // Color.FromName turns the house group's Description into a colour, so the
                // description has to hold a colour name for a meaningful result.
                if (HouseGroup != null)
                    this.ColorCode = Color.FromName(HouseGroup.Description);
                // A missing status, or one of the codes "R", "D" or "P", ends the save handling
                // here. No status update runs and none of the hostel, transport, library or
                // concession syncs run either.
                if (Status == null) return;
                if (Status.ShortDesc == "R") return;
                if (Status.ShortDesc == "D") return;
                if (Status.ShortDesc == "P") return;
                // Any code other than "T", "B" or "E" is recomputed. No section gives "N", a
                // completed course gives "C", and anything else gives "A". For example, a record
                // at "A" with a section and CourseCompleted ticked gets strStatus "C", and
                // fnUpdateStatus then switches Status to the "C" constant.
                if (Status.ShortDesc != "T" && Status.ShortDesc != "B" && Status.ShortDesc != "E")
                {
                    if (SectionName == null)
                    {
                        strStatus = "N";
                    }
                    else
                    {
                        strStatus = boolCompleted ? "C" : "A";
                    }

                    this.fnUpdateStatus();
                }
                // "B" and "E" are looked up again under their own code, which re-resolves the same
                // constant. "T" takes neither branch, so its Status is left as it is.
                if (Status.ShortDesc == "B" || Status.ShortDesc == "E")
                {
                    this.strStatus = Status.ShortDesc;
                    this.fnUpdateStatus();
                }
                // Each sync runs only when its Captions feature flag is on. The syncs run after
                // the status update and only on the paths that reach this point.
                if (Captions.NewHostel)
                    this.UpdateHostel();
                if (Captions.NewTransport)
                    this.UpdateTransport();
                if (Captions.NewMember)
                    this.UpdateLibrary();
                if (Captions.NewConcessions)
                    this.UpdateFeeConcession();
            }
        }
        #region Properties
        /// <summary>
        /// Required on save and not editable in the UI. It is set when the record is created.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentSection.StudentName", DefaultContexts.Save)]
        [L("AllowEdit", "false")]
        public StudentMaster StudentName
        {
            get
            {
                return objStudentid;
            }
            set
            {
                SetPropertyValue("StudentName", ref objStudentid, value);
            }
        }
        /// <summary>
        /// The value is kept in XPO's own property store rather than in a field. The Appearance
        /// rule always shows it disabled.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentSection.AcademicYearId", DefaultContexts.Save)]
        [Appearance("Appearance for StudentSection.AcademicYearId",Enabled = false)]
        public AcademicYearMaster AcademicYearId
        {
            get
            {
                return GetPropertyValue<AcademicYearMaster>("AcademicYearId");
            }
            set
            {
                SetPropertyValue("AcademicYearId", value);
            }
        }
        /// <summary>
        /// Read-only alias of the student's photo. EvaluateAlias computes it through StudentName,
        /// so the photo is never stored on this record.
        /// </summary>
        [PersistentAlias("StudentName.Photo"), DevExpress.Xpo.Delayed("picture0Delayed"),
        DevExpress.Xpo.ValueConverter(typeof(ImageValueConverter))]
        public Image Photo
        {
            get
            {
                object tempObject = EvaluateAlias("Photo");
                picture0Delayed.Value = tempObject;
                return (Image)picture0Delayed.Value;
            }
 
        }
        [RuleRequiredField("RuleRequiredField for StudentSection.ClassName", DefaultContexts.Save)]
        [L("AllowEdit", "false")]
        public ClassMaster ClassName
        {
            get
            {
                return objClassName;
            }
            set
            {
                SetPropertyValue("ClassName", ref objClassName, value);
            }
        }
        /// <summary>
        /// A missing section only raises a warning, so the record can still be saved without one.
        /// The choices are limited to the sections of the chosen class.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentSection.SectionJoined", DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [L("AllowEdit", "false")]
        [DataSourceProperty("ClassName.Sections")]
        public SectionMaster SectionName
        {
            get
            {
                return objSectionName;
            }
            
            set
            {
                SetPropertyValue("SectionName", ref objSectionName, value);
            }
        }
     
        /// <summary>
        /// The class's IsSectionGroupAvailable flag hides this field in the detail view.
        /// </summary>
        [Appearance("StudentSection.SectionGroup",Visibility = ViewItemVisibility.Hide,Criteria = "ClassName.IsSectionGroupAvailable = 'False'",Context = "DetailView")]
        [L("AllowEdit","false")]
        public ERPMaster SectionGroup {
            // The getter writes the backing field as a side effect. It prefers the section's group
            // and falls back to the student's group only when there is no section. If the chosen
            // source has no group, the value last stored is returned, for example one set earlier
            // through the setter.
            get {
                if (SectionName == null)
                {
                    if (StudentName != null && StudentName.SectionGroup != null)
                        objSectionGroup = StudentName.SectionGroup;
                }
                else
                {
                    if (SectionName.SectionGroup != null)
                        objSectionGroup = SectionName.SectionGroup;
                }
                return objSectionGroup;
            }
             
            set {
                SetPropertyValue("SectionGroup", ref objSectionGroup, value);
            }
        }
        /// <summary>
        /// Computed with no setter. It finds the open, optional subject of the current section
        /// whose subject is OptionalSubjectName. It returns null when that name is null, when no
        /// object space is found, or when nothing matches.
        /// </summary>
        public SectionSubject OptionalSubject
        {
            get
            {
                SectionSubject _obj = null;
                if(this.OptionalSubjectName == null)
                return _obj;
                ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                if (ObjectSpace == null)
                    return _obj;

                AcademicYearMaster _ay = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                // FindObject returns a single match, so if several rows fit, only one of them is
                // used.
                SectionSubject _ss = ObjectSpace.FindObject<SectionSubject>(CriteriaOperator.Parse("SectionName = ? and SubjectName=? and Optional=1 and SubjectClosing = 'False' ",SectionName,this.OptionalSubjectName));
                if(_ss != null)
                _obj = _ss;
                return _obj;
            }
        }

        /// <summary>
        /// Reads OptionalSubject twice, once in the guard and once in the criteria, and each read
        /// runs that getter's query. The result is null unless both the subject lookup and
        /// OptionalGroupName succeed and a matching row exists.
        /// </summary>
        public SectionSubjectOptionalFor OptionalGroup
        {
            get
            {
                SectionSubjectOptionalFor _obj = null;
                if(this.OptionalSubject == null || this.objOptionalGroupName == null)
                    return _obj;
                ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                if (ObjectSpace == null)
                    return _obj;

                AcademicYearMaster _ay = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                SectionSubjectOptionalFor _ss = ObjectSpace.FindObject<SectionSubjectOptionalFor>(CriteriaOperator.Parse("MasterId = ? and OptionalGroup=?", OptionalSubject, this.objOptionalGroupName));
                if(_ss != null)
                    _obj = _ss;
                return _obj;
            }
           

        }

        /// <summary>
        /// The stored choices from which OptionalSubject and OptionalGroup are resolved. The
        /// class-level RuleCriteria evaluates those computed getters on save.
        /// </summary>
        public SubjectMaster OptionalSubjectName
        {
            get { return objOptionalSubjectName; }
            set { SetPropertyValue("OptionalSubjectName", ref objOptionalSubjectName, value); }
        }

        public SubjectMaster OptionalGroupName
        {
            get { return objOptionalGroupName; }
            set { SetPropertyValue("OptionalGroupName", ref objOptionalGroupName, value); }
        }

        /// <summary>
        /// Choices are restricted to the optional subjects of this record's section.
        /// ImmediatePostData refreshes OptionalGroup1's visibility and list as soon as this value
        /// changes.
        /// </summary>
        [DataSourceCriteria("SectionName='@This.SectionName' and Optional='True'"),ImmediatePostData]
        public SectionSubject OptionalSubject1
        {
            get
            {
                return objOptionalSubject1;
            }
            set
            {
                SetPropertyValue("OptionalSubject1", ref objOptionalSubject1, value);
            } 
        }

        /// <summary>
        /// Required only when OptionalSubject1 is set, and hidden otherwise. Its choices are the
        /// entries whose MasterId is the selected OptionalSubject1.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentSection.OptionalGroup1", DefaultContexts.Save, TargetCriteria = "OptionalSubject1 != null")]
        [Appearance("Appearance StudentSection.OptionalGroup1",Visibility = ViewItemVisibility.Hide,Criteria = "OptionalSubject1 == null",Context = "DetailView" ),DataSourceCriteria("MasterId='@This.OptionalSubject1'")]
        
        public SectionSubjectOptionalFor OptionalGroup1
        {
            get
            {
                return objOptionalGroup1;
            }
            set
            {
                SetPropertyValue("OptionalGroup1", ref objOptionalGroup1, value);
            }
        }

        [L("AllowEdit", "false")]
        public SectionMaster ChangeFrom
        {
            get
            {
                return objChangeFrom;
            }
            set
            {
                SetPropertyValue("ChangeFrom", ref objChangeFrom, value);
            }
        }
        /// <summary>
        /// Required and read-only in the UI. Its choices are filtered by the ConstantInfo
        /// constantName value, and fnUpdateStatus replaces it during saves.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentSection.Status", DefaultContexts.Save)]
        [DataSourceCriteria("constantName = 34")]
        [L("AllowEdit", "false")]
        public ConstantInfo Status
        {
            get
            {
                return objStudentStatus;
            }
            set
            {
                SetPropertyValue("Status", ref objStudentStatus, value);
            }
        }
        /// <summary>
        /// Plain auto-property, so assigning it raises no XPO change notification.
        /// </summary>
        public int StudentOrder { get; set; }
        /// <summary>
        /// Size(25) limits the stored length of the text.
        /// </summary>
        [Size(25), VisibleInListView(false)]
        public string RollNo
        {
            get
            {
                return strRollNo;
            }
            set
            {
                SetPropertyValue("RollNo", ref strRollNo, value);
            }
        }
        [Size(25), VisibleInListView(false)]
        public string BoardExamNo
        {
            get
            {
                return strBoardExamNo;
            }
            set
            {
                SetPropertyValue("BoardExamNo", ref strBoardExamNo, value);
            }
        }

        /// <summary>
        /// Limited to one ERPMaster list by MasterName. ImmediatePostData makes the setter's colour
        /// update appear at once.
        /// </summary>
        [DataSourceCriteria("MasterName = 10")]
        [VisibleInListView(false)]
        [ImmediatePostData]
        public ERPMaster HouseGroup
        {
            get
            {
                return objHouseGroup;
            }
            set
            {
                SetPropertyValue("HouseGroup", ref objHouseGroup, value);
                // Updates the colour only on user edits, not while loading or saving. A null group
                // gives Transparent; otherwise the description is used as a colour name, as
                // OnSaving also does.
                if (!IsLoading && !IsSaving)
                {
                    if (objHouseGroup == null) this.ColorCode = Color.Transparent;
                    else this.ColorCode = Color.FromName(HouseGroup.Description);
                }
            }
        }


        /// <summary>
        /// Hidden whenever IITVisible is false.
        /// </summary>
        [Appearance("Disable StudentSection.IITVisible",Visibility = ViewItemVisibility.Hide,Criteria = "IITVisible ='False'")]
        public bool IIT { get; set; }

        /// <summary>
        /// The initializer copies Captions.NewIIT when each instance is built, so the value stays
        /// fixed for that object's lifetime.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool IITVisible { get; } = Captions.NewIIT;
        public bool RTE { get; set; }
        public bool Library { get; set; }
        public bool Hostel { get; set; }

        /// <summary>
        /// ImmediatePostData makes the appearance rules on BusStopName and ModeOfTransport react as
        /// soon as the box is toggled.
        /// </summary>
        [ImmediatePostData(true)]
        public bool Transport { get; set; }

        /// <summary>
        /// Once ticked, the rule disables this editor, so a user cannot untick it directly.
        /// Clearing ConcessionName is what sets it back to false.
        /// </summary>
        [ImmediatePostData(true),Appearance("Disable StudentSection.Concession",Enabled = false,Criteria = "Concession ='True'")]
        public bool Concession { get; set; } 

        /// <summary>
        /// Feature-flag snapshots read by the appearance criteria below, copied from Captions when
        /// the instance is built.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool BusNameVisible { get; } = Captions.NewTransport;
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool ConcessionsVisible { get; } = Captions.NewConcessions;

        /// <summary>
        /// Required on save when Transport is ticked. It is hidden when the transport feature is
        /// off or Transport is unticked.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentSection.BusStopName", DefaultContexts.Save, TargetCriteria = "Transport = 'True'",CustomMessageTemplate = "Bus Stop Name Not Selected"), Appearance("Disable StudentSection.BusStopName", Enabled = false, Criteria = "Transport ='False'"), Appearance("Disable StudentSection.BusNameVisible", Visibility = ViewItemVisibility.Hide, Criteria = "BusNameVisible ='False' or Transport = 'False'")]
        [DataSourceCriteria("MasterName=36")]
        public ERPMaster BusStopName
        {
            get { return objBusStopName; }
            // Clearing the stop also clears Transport. A null stop therefore never reaches
            // UpdateTransport with Transport still ticked through this setter.
            set { SetPropertyValue("BusStopName", ref objBusStopName, value);
                if (BusStopName == null)
                    this.Transport = false;
            }
        }

        /// <summary>
        /// A plain auto-property that AfterConstruction and UpdateTransport set by looking up the
        /// "PWT" or "ST" entry. It is locked while the transport feature is on and Transport is
        /// ticked.
        /// </summary>
        [Appearance("Disable StudentSection.ModeOfTransport",Enabled = false,Criteria = "BusNameVisible ='True' and Transport = 'True'")]
        [DataSourceCriteria("MasterName=63")]
        public ERPMaster ModeOfTransport { get; set; }

        /// <summary>
        /// Drawn from the same ERPMaster list as BusStopName. UpdateTransport fills both pickup and
        /// drop from BusStopName, not from this field.
        /// </summary>
        [DataSourceCriteria("MasterName=36")]
        public ERPMaster DropBusStopName
        {
            get { return objDropBusStopName; }
            set { SetPropertyValue("DropBusStopName", ref objDropBusStopName, value); }
        }
        private ERPMaster objDropBusStopName;
        public string BusNo
        {
            get { return strBusNo; }
            set { SetPropertyValue("BusNo", ref strBusNo, value); }
        }
        private string strBusNo;
        public string DropBusNo
        {
            get { return strDropBusNo; }
            set { SetPropertyValue("DropBusNo", ref strDropBusNo, value); }
        }
        private string strDropBusNo;
        /// <summary>
        /// Hidden in both list and detail views.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false)]
        public DateTime CreateDate
        {
            get { return dtCreateDate; }
            set { SetPropertyValue("CreateDate", ref dtCreateDate, value); }
        }
        private DateTime dtCreateDate;


        /// <summary>
        /// Hidden and not editable. The link is written by UpdateTransport.
        /// </summary>
        [L("AllowEdit", "false"), VisibleInDetailView(false), VisibleInListView(false)]
        public TransportEntryMaster TransportEntryNo
        {
            get
            {
                // Looks the entry up through the Session only when nothing is cached and Transport
                // is ticked. A found entry stays cached in the field, and with Transport unticked
                // and nothing cached the result is null.
                if (objTransportEntryNo == null && Transport)
                    objTransportEntryNo = base.Session.FindObject<TransportEntryMaster>(CriteriaOperator.Parse("StudentName = ? and SchoolId= ? and AcademicYearId =?", this, SchoolId, AcademicYearId));
                return objTransportEntryNo;
            }
            set
            {
                SetPropertyValue("TransportEntryNo", ref objTransportEntryNo, value);
            }
        }



        /// <summary>
        /// Hidden unless concessions are enabled and Concession is ticked. It is required on save
        /// when Concession is ticked.
        /// </summary>
        [Appearance("Disable StudentSection.ConcessionsVisible",Visibility = ViewItemVisibility.Hide,Criteria = "ConcessionsVisible ='False' or Concession ='False'"),
        Appearance("Disable StudentSection.ConcessionName", Enabled = false, Criteria = "Concession ='False'"),    
        RuleRequiredField("RuleRequiredField for StudentSection.ConcessionName", 
        DefaultContexts.Save, TargetCriteria = "Concession ='True'",CustomMessageTemplate = "Concession Name Not Selected"), 
        ImmediatePostData(true)
        ]
        public ConcessionMaster ConcessionName
        {
            get { return objConcessionName; }
            set
            {
                SetPropertyValue("ConcessionName", ref objConcessionName, value);
                // Clearing the concession name unticks Concession. That is the only way the
                // disabled checkbox goes back to false.
                if (ConcessionName == null)
                    this.Concession = false;
            }
        }

        /// <summary>
        /// Required only for a ticked concession whose category short code is "T". It is hidden or
        /// disabled under the same conditions as ConcessionName.
        /// </summary>
        [Appearance("Disable StudentSection.StaffName", Visibility = ViewItemVisibility.Hide, Criteria = "ConcessionsVisible ='False' or Concession ='False'"),
        Appearance("Disable StudentSection.StaffName1", Enabled = false, Criteria = "Concession ='False'"),
        RuleRequiredField("RuleRequiredField for StudentSection.StaffName",
        DefaultContexts.Save, TargetCriteria = "Concession ='True' and ConcessionName.ConcessionCategory.ShortDesc='T'", CustomMessageTemplate = "Concession Name Not Selected")
        ]
        public StaffMaster StaffName { get; set; }

        /// <summary>
        /// Disabled when the class does not allow course completion and the status code is "D".
        /// OnSaving turns a ticked value into status code "C".
        /// </summary>
        [VisibleInListView(false), Appearance("Completed", Enabled = false, Criteria = "ClassName.AllowToCourseCompletion = 'False' and Status.ShortDesc = 'D'")]
        public bool CourseCompleted
        {
            get
            {
                return boolCompleted;
            }
            set
            {
                SetPropertyValue("CourseCompleted", ref boolCompleted, value);
            }
        }

        /// <summary>
        /// Not editable and hidden in the detail view.
        /// </summary>
        [L("AllowEdit", "false"), VisibleInDetailView(false)]
        public bool TCIssued
        {
            get
            {
                return boolTCIssued;
            }
            set
            {
                SetPropertyValue("TCIssued", ref boolTCIssued, value);
            }
        }

        /// <summary>
        /// Both texts default to "-NA-" in AfterConstruction.
        /// </summary>
        public string Activities { get; set; }
        public string ExtraActivities { get; set; }

        /// <summary>
        /// Stores the colour as a single ARGB integer, because ColorCode itself is not persisted.
        /// For example, Color.Red is saved as -65536 and read back through Color.FromArgb. The
        /// default 0 reads back as ARGB zero, which is fully transparent.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false), Browsable(false)]
        public int PersistentColor { get; set; }
        [NonPersistent]
        public Color ColorCode
        {
            get { return Color.FromArgb(PersistentColor); }
            set { PersistentColor = value.ToArgb(); }
        }

        /// <summary>
        /// Size(500) caps the stored text length. The same applies to the other sized texts below.
        /// </summary>
        [Size(500)]
        public string MyGoals { get; set; }
        [Size(500)]
        public string Strengths { get; set; }
        [Size(500), DevExpress.Xpo.DisplayName("My Interests and Hobbies")]
        public string MyInterestsAndHobbies { get; set; }
        [Size(500), DevExpress.Xpo.DisplayName("Responsibilities Discharged /Exceptional Achievements")]
        public string Achievements { get; set; }
        /// <summary>
        /// Kept as free text, so no numeric check applies to height or weight.
        /// </summary>
        [DevExpress.Xpo.DisplayName("Height (Cms)")]
        public string Height { get; set; }
        [DevExpress.Xpo.DisplayName("Weight (Kg)")]
        public string Weight { get; set; }
        [Size(500)]
        public string Remarks { get; set; }
        /// <summary>
        /// Read-only alias that is evaluated through StudentName on every read.
        /// </summary>
        [PersistentAlias("StudentName.BloodGroup")]
        public ConstantInfo BloodGroup
        {
            get
            {
                object tempObject = EvaluateAlias("BloodGroup");
                return (ConstantInfo)tempObject;
            }
           
        }
        public string VisionLeft { get; set; }
        public string VisionRight { get; set; }
        public string DentalHygiene { get; set; }

        /// <summary>
        /// Hidden in both views. It is part of the key used by every hostel, transport and library
        /// lookup in this class.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get
            {
                return GetPropertyValue<School>("SchoolId");
            }
            set
            {
                SetPropertyValue("SchoolId", value);
            }
        }


        /// <summary>
        /// Not editable, and set to None for new records in AfterConstruction.
        /// </summary>
        [DevExpress.ExpressApp.Model.ModelDefaultAttribute("AllowEdit", "false")]
        public TransferStatus NextYearTransfer
        {
            get
            {
                return GetPropertyValue<TransferStatus>("NextYearTransfer");
            }
            set
            {
                SetPropertyValue("NextYearTransfer", value);
            }
        }

        /// <summary>
        /// Queries on every read for the same student and school in the year whose StartYear is one
        /// less. A year with StartYear N matches a record in year N − 1. AcademicYearId must be set
        /// before this is read.
        /// </summary>
        public StudentSection LastYearRef
        {
            get
            {
                return base.Session.FindObject<StudentSection>(CriteriaOperator.Parse("StudentName=? and SchoolId=? and AcademicYearId.StartYear = ?",StudentName,SchoolId,AcademicYearId.StartYear - 1));
            }
        }
        #endregion
  

        #region TransportationUpdate

        /// <summary>
        /// Keeps one Hostel row per student, school and year in step with the Hostel tick. A
        /// missing row is created only when Hostel is ticked. An existing row is set to status "D"
        /// with today's discontinue date when unticked, or back to "A" with DiscontinueDate reset
        /// to MinValue when ticked.
        /// </summary>
        public void UpdateHostel()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            // Unlike UpdateTransport, this lookup does not pass the in-transaction flag.
            Hostel _old = ObjectSpace.FindObject<Hostel>(CriteriaOperator.Parse("StudentName = ? and SchoolId= ? and AcademicYearId =?", this, SchoolId, AcademicYearId));
           if(_old == null)
           {
               if (!this.Hostel)
                   return;
               ConstantInfo objStatus = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc = '{1}'", ConstantInfo.ConstantName.StudentAdmissionStatus, 'A')));
               // A new row gets today as its admission date. It is created in the same object
               // space, so it is saved along with this record.
               _old = ObjectSpace.CreateObject<Hostel>();
               _old.AcademicYearId = AcademicYearId;
               _old.SchoolId = SchoolId;
               _old.StudentName = this;
               _old.HostelAdmissionDate = DateTime.Now;
           }
           else
           {
               if (!this.Hostel)
               {
                   ConstantInfo objStatus = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc = '{1}'", ConstantInfo.ConstantName.StudentAdmissionStatus, 'D')));
                   _old.Status = objStatus;
                   _old.DiscontinueDate = DateTime.Now;
                   _old.Remarks = "Student Section Unchecked Automatically Hostel Discontinue";
               }
                   
               else if (this.Hostel)
               {
                   ConstantInfo objStatus = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc = '{1}'", ConstantInfo.ConstantName.StudentAdmissionStatus, 'A')));
                   _old.Status = objStatus;
                   _old.DiscontinueDate = DateTime.MinValue;
                   _old.Remarks = "Student Section Checked Automatically Hostel Continue";
               }
           }
        }

        /// <summary>
        /// Keeps the TransportEntryMaster and its dated detail rows in step with Transport and
        /// BusStopName. Pickup and drop are both set from BusStopName. ModeOfTransport is switched
        /// between the "ST" and "PWT" entries, and the entry is linked through TransportEntryNo
        /// only while Transport is ticked.
        /// </summary>
        public void UpdateTransport()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;

            // The entry and its open row are looked up among the unsaved changes too, so that the ones
            // Create Transport adds before this save are not made a second time.
            TransportEntryMaster _old = ObjectSpace.FindObject<TransportEntryMaster>(CriteriaOperator.Parse("StudentName = ? and SchoolId= ? and AcademicYearId =?", this, SchoolId, AcademicYearId), true);
            // With no entry yet, one is created only when transport is ticked with a stop. It
            // starts with one open row effective from now, and the mode becomes "ST".
            if (_old == null)
            {
                if (!this.Transport || BusStopName == null)
                    return;
                _old = ObjectSpace.CreateObject<TransportEntryMaster>();
                _old.AcademicYearId = AcademicYearId;
                _old.SchoolId = SchoolId;
                _old.StudentName = this;
                TransportEntryDetail _new = ObjectSpace.CreateObject<TransportEntryDetail>();
                _new.StudentName = _old;
                _new.PickupPoint = BusStopName;
                _new.DropPoint = BusStopName;
                _new.EffectiveFrom = DateTime.Now;
                _old.TransportEntryDetail.Add(_new);
                this.ModeOfTransport =  ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName = ? and ShortName = ?", ERPMaster.ERPMasterName.TransportMode ,"ST"));
            }
            else
            {
                // The open row is the one with no StopDate.
                TransportEntryDetail _tr = ObjectSpace.FindObject<TransportEntryDetail>(CriteriaOperator.Parse("StudentName=? and StopDate is null", _old), true);
                if (_tr != null)
                {
                    // The open row is closed when the stop has changed or transport is unticked.
                    // Its status becomes the TransportMode constant with short code "S", and its
                    // StopDate is set to now.
                    if (_tr.PickupPoint != BusStopName || !this.Transport)
                    {
                        ConstantInfo by = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc= 'S'", ConstantInfo.ConstantName.TransportMode)));
                        _tr.Status = by;
                        _tr.StopDate = DateTime.Now;
                        _tr.Reason = "Student Section Unchecked Automatically Stopped";

                    }
                    // A changed stop, while still ticked, opens a new row after closing the old
                    // one. For example, an open row at stop X with BusStopName now Y closes X and
                    // adds a row for Y. If the stop is unchanged, neither block runs and only the
                    // mode is refreshed.
                    if (this.Transport && BusStopName != null && _tr.PickupPoint != BusStopName)
                    {
                        TransportEntryDetail _new = ObjectSpace.CreateObject<TransportEntryDetail>();
                        _new.StudentName = _old;
                        _new.PickupPoint = BusStopName;
                        _new.DropPoint = BusStopName;
                        _new.EffectiveFrom = DateTime.Now;
                        _old.TransportEntryDetail.Add(_new);
                    }
                    this.ModeOfTransport =  ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName = ? and ShortName = ?", ERPMaster.ERPMasterName.TransportMode ,this.Transport ? "ST" : "PWT"));
                }
                else
                {
                     // An entry with no open row gets a new row only when transport is ticked with
                     // a stop. The mode is "ST" when ticked and "PWT" otherwise.
                    if (this.Transport && BusStopName != null)
                    {
                     TransportEntryDetail _new = ObjectSpace.CreateObject<TransportEntryDetail>();
                    _new.StudentName = _old;
                    _new.PickupPoint = BusStopName;
                    _new.DropPoint = BusStopName;
                    _new.EffectiveFrom = DateTime.Now;
                    _old.TransportEntryDetail.Add(_new);
                    }
                    this.ModeOfTransport =  ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName = ? and ShortName = ?", ERPMaster.ERPMasterName.TransportMode ,this.Transport ? "ST" : "PWT"));
                }
            }
            // With Transport unticked the link is cleared even though the entry and its closed
            // rows remain.
            if(this.Transport)
            TransportEntryNo = _old;
            else
            TransportEntryNo = null;
        }

        /// <summary>
        /// Library membership is held per class, section, school and year, not per student. Below
        /// it sits one StudentMembershipD row per student. The membership is created only when
        /// Library is ticked, and the student's row carries the admission number as MembershipNo.
        /// </summary>
        public void UpdateLibrary()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            Membership _old = null;
            // A record without a section matches the membership whose SectionName is null, so
            // unsectioned students share one membership per class.
            if (SectionName == null)
             _old = ObjectSpace.FindObject<Membership>(CriteriaOperator.Parse("MemberType =? and ClassName =? and SectionName is null and SchoolId= ? and AcademicYearId =?", eStudentStaffType.Student,ClassName, SchoolId, AcademicYearId));
            else
            _old = ObjectSpace.FindObject<Membership>(CriteriaOperator.Parse("MemberType =? and ClassName =? and SectionName=? and SchoolId= ? and AcademicYearId =?", eStudentStaffType.Student,ClassName,SectionName, SchoolId, AcademicYearId));
            if(_old == null)
            {
                if (!this.Library)
                    return;
                _old = ObjectSpace.CreateObject<Membership>();
                _old.MemberType = eStudentStaffType.Student;
                _old.ClassName = this.ClassName;
                _old.SectionName = this.SectionName;
                _old.SchoolId = SchoolId;
                _old.AcademicYearId = AcademicYearId;
            }
            StudentMembershipD _lb = ObjectSpace.FindObject<StudentMembershipD>(CriteriaOperator.Parse("Membership = ? and StudentName = ?",_old,this)); 
            // An existing student row is not deleted when Library is unticked. Instead Cancel is
            // set to the opposite of Library and the row is saved.
            if(_lb == null)
            {
                _lb = ObjectSpace.CreateObject<StudentMembershipD>();
                _lb.Membership = _old;
                _lb.StudentName = this;
                _lb.MembershipNo = this.StudentName.AdmissionNo;
            }
            else if(!Library)
            {
                _lb.Cancel = true;
                _lb.Save();
            }
            else if (Library)
            {
                _lb.Cancel = false;
                _lb.Save();
            }

        }

        /// <summary>
        /// Keeps StudentFeeConcession rows in step with Concession and ConcessionName, creating one
        /// row for each ConcessionSetting of the chosen name.
        /// </summary>
        public void UpdateFeeConcession()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            // When unticked, the loop deletes the attached rows, always taking index 0, and resets
            // i so it keeps going while rows remain.
            if (!this.Concession && this.StudentFeeConcessions.Count > 0)
            {
                for(int i=0;i <= this.StudentFeeConcessions.Count;i++)
                { 
                    this.StudentFeeConcessions[0].Delete();
                    if (this.StudentFeeConcessions.Count == 1 || i >= this.StudentFeeConcessions.Count)
                        i = 0;
                }

            }
            // A ticked concession that already has rows is left untouched, so changing
            // ConcessionName later adds no rows for the new name.
            if (this.Concession && this.StudentFeeConcessions.Count > 0)
                return;

            if(ConcessionName == null)
            {
                return;
            }
            else
            {
                // Every ConcessionSetting under the chosen name gets a row. A missing row is
                // created, and an existing one has its Cancel flag set from Concession and is
                // saved.
                IList<ConcessionSetting> _cs = ObjectSpace.GetObjects<ConcessionSetting>(CriteriaOperator.Parse("ConcessionName =?", this.ConcessionName));
                if (_cs == null) return;
                foreach(ConcessionSetting _cst in _cs)
                {
                    StudentFeeConcession _new = ObjectSpace.FindObject<StudentFeeConcession>(CriteriaOperator.Parse("StudentName = ? and ConcessionName=?",this,_cst.ConcessionName));
                    if ( _new == null)
                    {
                        _new = ObjectSpace.CreateObject<StudentFeeConcession>();
                        _new.StudentName = this;
                        _new.ConcessionName = _cst;
                    }
                    else if(!Concession)
                    {
                        _new.Cancel = true;
                        _new.Save();
                    }
                    else if (Concession)
                    {
                        _new.Cancel = false;
                        _new.Save();
                    }
                        
                }
            }
           
        }
        #endregion
        #region Method

        /// <summary>
        /// Resolves strStatus to the matching admission-status constant. When none is found it
        /// shows a "Constants Not found" message through the WinForms messaging helper and leaves
        /// Status unchanged. Otherwise it replaces Status, but never when Status is null or already
        /// "D".
        /// </summary>
        public void fnUpdateStatus()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            ConstantInfo by = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc= '{1}'", ConstantInfo.ConstantName.StudentAdmissionStatus, strStatus)));
            if (by == null) DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Null", "Constants Not found");
            else
            {
                if (Status != null && Status.ShortDesc != "D")
                    Status = by;
                
            }
        }
        #endregion

        /// <summary>
        /// Aggregated means XPO deletes these child rows together with this record. The same holds
        /// for the collections below.
        /// </summary>
        [Aggregated, Association("StudentFeeConcessionReferenceStudentSection")]
        public XPCollection<StudentFeeConcession> StudentFeeConcessions
        {
            get
            {
                return GetCollection<StudentFeeConcession>("StudentFeeConcessions");
            }
        }

        [Aggregated, Association("StudentFeeExclusionReferenceStudentSection")]
        public XPCollection<StudentFeeExclusion> StudentFeeExclusions
        {
            get
            {
                return GetCollection<StudentFeeExclusion>("StudentFeeExclusions");
            }
        }


        [Aggregated,Association("StudentReferenceStudentSection")]
        public XPCollection<StudentReference> StudentReferences
        {
            get
            {
                return GetCollection<StudentReference> ("StudentReferences");
            }
        }

        [Aggregated, Association("ExtraActivityReferenceStudentSection")]
        public XPCollection<ExtraActivity> ExtraActivity
        {
            get
            {
                return GetCollection<ExtraActivity>("ExtraActivity");
            }
        }
        [Aggregated, Association("ClubActivityReferenceStudentSection")]
        public XPCollection<ClubActivity> ClubActivity
        {
            get
            {
                return GetCollection<ClubActivity>("ClubActivity");
            }
        }
        [Aggregated, Association("ScoutActivityReferenceStudentSection")]
        public XPCollection<ScoutActivity> ScoutActivity
        {
            get
            {
                return GetCollection<ScoutActivity>("ScoutActivity");
            }
        }
        [Aggregated, Association("CompetitionReferenceStudentSection")]
        public XPCollection<Competition> Competition
        {
            get
            {
                return GetCollection<Competition>("Competition");
            }
        }
        [Aggregated, Association("ExtraFeesReferenceStudentSection")]
        public XPCollection<ExtraFees> ExtraFees
        {
            get
            {
                return GetCollection<ExtraFees>("ExtraFees");
            }
        }
        [Aggregated, Association("StudentSelfReference")]
        public XPCollection<StudentSelf> Selfs
        {
            get
            {
                return GetCollection<StudentSelf>("Selfs");
            }
        }
        [Aggregated, Association("EventStudentListReferenceStudentSection")]
        public XPCollection<EventStudentList> EventStudentLists
        {
            get
            {
                return GetCollection<EventStudentList>("EventStudentLists");
            }
        }



        /// <summary>
        /// Builds a multi-line summary with &lt;b&gt; markup and \r\n line breaks, taking its
        /// captions from CaptionHelper. Any exception is swallowed and the text built so far is
        /// returned. For example, with Status null the line that reads it throws, so the result
        /// holds only the name and EMIS lines.
        /// </summary>
        public string GetCustomerInfoHtml()
        {
            string str = "";
            string _FatherName = "";
            string _MotherName = "";
            try
            {
                // A record without a section shows "-" in the class/section line.
                string _SectionName = SectionName == null ? "-" : SectionName.SectionName;
                str += string.Format("<b>{1} -{0}</b>", StudentName.StudentName, StudentName.AdmissionNo);
                str = str + string.Format("\r\n{0} : <b>{1}</b>", "EMIS", this.StudentName.EMIS);

                // _Sec is always empty, so its slot in the class line prints nothing.
                string _Sec = "";
                string _status = "(" + Status.Description + ")";
                str = str + string.Format("\r\n{4} : <b>{0} / {1}  {2} {3}</b>", ClassName.ClassName, _SectionName, _Sec, _status,CaptionHelper.GetMemberCaption(GetType(), "Persent"));
                if (BusStopName != null)
                    str = str + string.Format("\r\n{1}    : <b>{0}</b>", BusStopName.Description, CaptionHelper.GetMemberCaption(GetType(), "Bus Stop Name"));
                // A birthday left at DateTime.MinValue is treated as unset and skipped.
                if (this.StudentName.ApplicationNo.Birthday != DateTime.MinValue)
                    str = str + string.Format("\r\n{1}          : <b>{0:d}</b>", StudentName.ApplicationNo.Birthday, CaptionHelper.GetMemberCaption(GetType(), "Birth Date"));
                if (!string.IsNullOrEmpty(StudentName.ApplicationNo.Email))
                    str = str + string.Format("\r\n{1}                 : <b>{0}</b>", StudentName.ApplicationNo.Email, CaptionHelper.GetMemberCaption(GetType(), "E-mail"));
                if (!string.IsNullOrEmpty(StudentName.ApplicationNo.FatherName))
                    _FatherName = StudentName.ApplicationNo.FatherName;
                if (!string.IsNullOrEmpty(StudentName.ApplicationNo.MotherName))
                    _MotherName = StudentName.ApplicationNo.MotherName;
                // The father and mother lines appear only when a mobile number exists. The name
                // beside the number may be empty.
                if (!string.IsNullOrEmpty(StudentName.ApplicationNo.FatherMobileNo))
                    str = str + string.Format("\r\n{2}   : <b>{0} / {1}</b>", _FatherName, StudentName.ApplicationNo.FatherMobileNo, CaptionHelper.GetMemberCaption(GetType(), "Father"));
                if (!string.IsNullOrEmpty(StudentName.ApplicationNo.MotherMobileNo))
                    str = str + string.Format("\r\n{2}  : <b>{0} / {1}</b>", _MotherName, StudentName.ApplicationNo.MotherMobileNo, CaptionHelper.GetMemberCaption(GetType(), "Mother"));
                if (!string.IsNullOrEmpty(StudentName.ApplicationNo.CommunicationAddress.FullAddress))
                    str = str + string.Format("\r\n{1} : <b>{0}</b>", StudentName.ApplicationNo.CommunicationAddress.FullAddress, CaptionHelper.GetMemberCaption(GetType(), "Address"));

            }
            catch
            {
            }
            return str;
        }
    }
}
