/*
 * Stores one competition entry for a student: the student, entry date, competition type, staff
 * member, competition or sport, place, prizes and remarks, with Class and Section derived from the
 * chosen student. New objects get the current date and time as EntryDate in AfterConstruction,
 * which XPO runs only for newly created objects, not for ones loaded from the database.
 * CompetitionName and Sports are shown in the detail view by appearance rules keyed to
 * CompetitionType.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Master;


namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    [DefaultClassOptions()]
    [NavigationItem(false)]
    public class Competition : BaseObject, ISchoolDependent, IAcademicYearDependent
    {
        private StudentSection objStudentName;
        private DateTime dtpEntryDate;
        private ERPMaster objCompetitionName;
        private ERPMaster objSports;
        private ERPMaster objCompetitionType;
        private string strPlace;
        private string strPrizes;
        private StaffMaster objStaffName;
        private string strRemarks;

        public Competition(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            EntryDate = DateTime.Now;
        }

        /// <summary>
        /// Links each entry to a StudentSection through the named association. Choosing a student
        /// posts immediately so the Class and Section aliases update, and the lookup shows only
        /// students with Status.ShortDesc equal to 'A'.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for Competition.StudentName", DefaultContexts.Save)]
        [ImmediatePostData(true)]
        [DataSourceCriteria("Status.ShortDesc = 'A'")]
        [Association("CompetitionReferenceStudentSection")]
        public StudentSection StudentName
        {
            get
            {
                return objStudentName;
            }
            set
            {
                if (SetPropertyValue<StudentSection>(nameof(StudentName), ref objStudentName, value))
                {
                    OnChanged(nameof(StudentName));
                }
            }
        }

        [RuleRequiredField("RuleRequiredField for Competition.EntryDate", DefaultContexts.Save)]
        public DateTime EntryDate
        {
            get
            {
                return dtpEntryDate;
            }
            set
            {
                SetPropertyValue(nameof(EntryDate), ref dtpEntryDate, value);
            }
        }
        /// <summary>
        /// Null when no student is chosen, because the alias path StudentName.ClassName then
        /// evaluates to null.
        /// </summary>
        [PersistentAlias("StudentName.ClassName")]
        public ClassMaster Class
        {
            get
            {
                object tempObject = EvaluateAlias(nameof(Class));
                if (tempObject != null)
                {
                    return (ClassMaster)tempObject;
                }
                else
                    return null;
            }
        }

        [PersistentAlias("StudentName.SectionName")]
        public SectionMaster Section
        {
            get
            {
                object tempObject = EvaluateAlias(nameof(Section));
                if (tempObject != null)
                {
                    return (SectionMaster)tempObject;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Required; the lookup is limited to ERPMaster rows with MasterName 48, and the appearance
        /// rules on CompetitionName and Sports read this value.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for Competition.CompetitionType", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName=48")]
        public ERPMaster CompetitionType
        {
            get
            {
                return objCompetitionType;
            }
            set
            {
                SetPropertyValue(nameof(CompetitionType), ref objCompetitionType, value);
            }
        }

        /// <summary>
        /// Required on save here, unlike the optional staff field of ClubActivity;
        /// ImmediatePostData posts the choice to the object as soon as it is picked.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for Competition.StaffName", DefaultContexts.Save)]
        [ImmediatePostData(true)]
        public StaffMaster StaffName
        {
            get
            {
                return objStaffName;
            }
            set
            {
                SetPropertyValue(nameof(StaffName), ref objStaffName, value);
            }
        }

        /// <summary>
        /// Shown in the detail view when the CompetitionType criterion matches 'SP'. It carries no
        /// required rule, so it may be left empty.
        /// </summary>
        [Appearance("RuleRequiredField for Competition.CompetitionName", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "CompetitionType = 'SP'", Context = "DetailView")]
        [DataSourceCriteria("MasterName=49")]
        public ERPMaster CompetitionName
        {
            get
            {
                return objCompetitionName;
            }
            set
            {
                SetPropertyValue(nameof(CompetitionName), ref objCompetitionName, value);
            }
        }

        /// <summary>
        /// Shown in the detail view when CompetitionType matches 'CMP'. The required rule still
        /// runs on every save regardless of that appearance criterion, so a sport must be chosen
        /// for every entry.
        /// </summary>
        [Appearance("Sports", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "CompetitionType = 'CMP'", Context = "DetailView")]
        [RuleRequiredField("RuleRequiredField for Competition.Sports", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName=45")]
        public ERPMaster Sports
        {
            get
            {
                return objSports;
            }
            set
            {
                SetPropertyValue(nameof(Sports), ref objSports, value);
            }
        }

        [Size(1400)]
        public string Remarks
        {
            get
            {
                return strRemarks;
            }
            set
            {
                SetPropertyValue(nameof(Remarks), ref strRemarks, value);
            }
        }

        public string Place
        {
            get
            {
                return strPlace;
            }
            set
            {
                SetPropertyValue(nameof(Place), ref strPlace, value);
            }
        }

        public string Prizes
        {
            get
            {
                return strPrizes;
            }
            set
            {
                SetPropertyValue(nameof(Prizes), ref strPrizes, value);
            }
        }

        /// <summary>
        /// Hidden from both views and stored through a plain auto-property, so assigning it raises
        /// no property-change notification, unlike the SetPropertyValue setters above.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId { get; set; }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId { get; set; }

    }

}
