/*
 * Represents a cultural programme and owns its agenda lines and participant list as two aggregated
 * XPO collections, so CulturalEntryDetail and CulturalParticipants records are edited within it
 * and deleted together with it. Header fields name the programme from the ERPMaster lookup and
 * record its date, place, honouree, special guest and remarks; all but remarks are required on
 * save. New instances start with ProgramDate set to the current date and time. Academic year and
 * school are also required but hidden from the views, so they have to be given values before a
 * save can pass validation.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    /// <summary>
    /// Listed under the Student Admission navigation group with the caption Student Cultural.
    /// </summary>
    [DefaultClassOptions()]
    [NavigationItem("Student Admission")]
    [System.ComponentModel.DisplayName("Student Cultural")]
    public class CulturalEntryMaster : BaseObject, ISchoolDependent, IAcademicYearDependent
    {
        private ERPMaster objCulturalName;
        private DateTime dtpProgramDate;
        private string strHonouredBy;
        private string strSpecialGuest;
        private string strPlace;
        private string strRemarks;

        public CulturalEntryMaster(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            ProgramDate = DateTime.Now;
        }

        /// <summary>
        /// The lookup is restricted to ERPMaster rows whose MasterName is 47.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for CulturalEntryMaster.CulturalName", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName = 47")]
        public ERPMaster CulturalName
        {
            get
            {
                return objCulturalName;
            }
            set
            {
                SetPropertyValue(nameof(CulturalName), ref objCulturalName, value);
            }
        }

        [RuleRequiredField("RuleRequiredField for CulturalEntryMaster.ProgramDate", DefaultContexts.Save)]
        public DateTime ProgramDate
        {
            get
            {
                return dtpProgramDate;
            }
            set
            {
                SetPropertyValue(nameof(ProgramDate), ref dtpProgramDate, value);
            }
        }

        [RuleRequiredField("RuleRequiredField for CulturalEntryMaster.Place", DefaultContexts.Save)]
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

        [RuleRequiredField("RuleRequiredField for CulturalEntryMaster.HonouredBy", DefaultContexts.Save)]
        public string HonouredBy
        {
            get
            {
                return strHonouredBy;
            }
            set
            {
                SetPropertyValue(nameof(HonouredBy), ref strHonouredBy, value);
            }
        }

        [RuleRequiredField("RuleRequiredField for CulturalEntryMaster.SpecialGuest", DefaultContexts.Save)]
        public string SpecialGuest
        {
            get
            {
                return strSpecialGuest;
            }
            set
            {
                SetPropertyValue(nameof(SpecialGuest), ref strSpecialGuest, value);
            }
        }

        /// <summary>
        /// Size(4096) allows longer text than the 1400 used for remarks in ClubActivity and
        /// Competition.
        /// </summary>
        [Size(4096)]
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

        #region specific variables

        /// <summary>
        /// Kept in XPO's own property storage via GetPropertyValue/SetPropertyValue rather than a
        /// backing field; the setter still raises change notification.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [RuleRequiredField("RuleRequiredField for CulturalEntryMaster.AcademicYearId", DefaultContexts.Save)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>(nameof(AcademicYearId)); }
            set { SetPropertyValue<AcademicYearMaster>(nameof(AcademicYearId), value); }
        }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [RuleRequiredField("RuleRequiredField for CulturalEntryMaster.SchoolId", DefaultContexts.Save)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>(nameof(SchoolId)); }
            set { SetPropertyValue<School>(nameof(SchoolId), value); }
        }
        #endregion

        /// <summary>
        /// Pairs with CulturalEntryDetail.CulturalId by association name. Aggregated makes the
        /// details part of this object, so deleting the master deletes them too.
        /// </summary>
        [DevExpress.Xpo.Aggregated, DevExpress.Xpo.Association("CulturalEntryDetailReferencesCulturalEntryMaster", typeof(CulturalEntryDetail))]
        public XPCollection<CulturalEntryDetail> CulturalEntryDetail
        {
            get { return GetCollection<CulturalEntryDetail>(nameof(CulturalEntryDetail)); }
        }

        /// <summary>
        /// Pairs with CulturalParticipants.CulturalName; each participant row belongs to this
        /// programme and is removed with it.
        /// </summary>
        [DevExpress.Xpo.Aggregated, DevExpress.Xpo.Association("CulturalParticipantsReferencesCulturalEntryMaster", typeof(CulturalParticipants))]
        public XPCollection<CulturalParticipants> CulturalParticipants
        {
            get { return GetCollection<CulturalParticipants>(nameof(CulturalParticipants)); }
        }
    }

}
