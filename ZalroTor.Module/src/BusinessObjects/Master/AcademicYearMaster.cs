/*
 * Defines a saved academic-year record whose StartYear drives the rest. Setting StartYear outside
 * loading makes EndYear the next year, sets a start of 1 April and an end of 31 March, and
 * AcademicYear is rebuilt as "StartYear-EndYear" on every read. Save rules keep the dates inside
 * those years and the two years exactly one apart. Each save clears HRUpdate and then runs
 * CreateYearlySettings. That method finds the signed-in user's school and current year through
 * this record's object space and, if the previous year has settings for that school, copies them
 * into a new YearlySettings for this record.
 */
using System;
using System.Linq;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Data;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp;
using DevExpress.Data;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.Xpo.Metadata;
using DevExpress.Xpo.Metadata.Helpers;
using DevExpress.Xpo.Helpers;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.Utils;
using DevExpress.Xpo.Exceptions;
using ZalroTor.Module.BusinessObjects.Settings;

namespace ZalroTor.Module.BusinessObjects.Master
{
    /// <summary>
    /// Together the three criteria rules mean GetYear(StartDate) must equal StartYear,
    /// GetYear(EndDate) must equal EndYear, and EndYear must be exactly StartYear plus one.
    /// StartYear 2030 with EndYear 2032 therefore fails on save.
    /// </summary>
    [DefaultClassOptions]

    [DefaultProperty("AcademicYear")]
    [System.ComponentModel.DisplayName("Academic Year")]
    [NavigationItem("School Master")]
    [RuleCriteria("RuleCriteriaObject For Start Date", DefaultContexts.Save, "GetYear([StartDate]) = StartYear")]
    [RuleCriteria("RuleCriteriaObject For End Date", DefaultContexts.Save, "GetYear([EndDate]) = EndYear")]
    [RuleCriteria("RuleCriteriaObject For AcademicYearMaster.StartYear", DefaultContexts.Save, "EndYear > StartYear and EndYear-StartYear=1")]
    public class AcademicYearMaster : BaseObject
    {
        private int IntStartYear;
        private int IntEndYear;
        private string strAcademicYear;
        /// <summary>
        /// The StartYear setter also writes this field directly rather than going through
        /// SetPropertyValue, so that assignment raises no change notification for StartDate.
        /// </summary>
        private DateTime DtStartDate;
        private DateTime DtEndDate;
        private bool boolCurrentAcademicYear;
        /// <summary>
        /// Filled by CreateYearlySettings with the object space that holds this record; it stays
        /// null until that method runs.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        public AcademicYearMaster(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Runs during the save, before the data is written. HRUpdate goes back to false on every
        /// save, and the settings copy then runs, so any settings object it creates belongs to the
        /// object space found for this record.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            HRUpdate = false;
            CreateYearlySettings();
        }
        #region-RuleRequiredField for AcademicYearMaster.StartYear
        [RuleRequiredField("RuleRequiredField for AcademicYearMaster.StartYear", DefaultContexts.Save)]
        #endregion-RuleRequiredField for AcademicYearMaster.StartYear
        public int StartYear
        {
            get
            {
                return IntStartYear;
            }
            set
            {
                SetPropertyValue("StartYear", ref IntStartYear, value);
                // Derived values are filled only on user or code changes, not while XPO loads a
                // stored record, so loading never overwrites the stored EndYear and dates.
                if (!IsLoading)
                {
                    // For example, StartYear Y gives EndYear Y+1, StartDate 1 April of Y and
                    // EndDate 31 March of Y+1. If a DateTime cannot be built because a year falls
                    // outside 1 to 9999, the exception is swallowed and the steps before the
                    // failing one stay applied.
                    try
                    {
                        EndYear = StartYear + 1;
                        DtStartDate = new DateTime(StartYear, 4, 1);
                        EndDate = new DateTime(EndYear, 3, 31);
                    }
                    catch
                    {
                    }
                }
            }
        }
        #region-RuleRequiredField for AcademicYearMaster.EndYear
        [RuleRequiredField("RuleRequiredField for AcademicYearMaster.EndYear", DefaultContexts.Save)]
        #endregion-RuleRequiredField for AcademicYearMaster.EndYear
        [DevExpress.ExpressApp.ConditionalAppearance.Appearance("AcademicYearMaster.EndYear", Enabled = false)]
        public int EndYear
        {
            get
            {
                return IntEndYear;
            }
            set
            {
                SetPropertyValue("EndYear", ref IntEndYear, value);
            }
        }

        #region-RuleRequiredField for AcademicYearMaster.Startdate
        [RuleRequiredField("RuleRequiredField for AcademicYearMaster.Startdate", DefaultContexts.Save)]
        #endregion-RuleRequiredField for AcademicYearMaster.Startdate
        public DateTime StartDate
        {
            get
            {
                return DtStartDate;
            }
            set
            {
                SetPropertyValue("Startdate", ref DtStartDate, value);
            }
        }
        #region-RuleRequiredField for AcademicYearMaster.enddate
        [RuleRequiredField("RuleRequiredField for AcademicYearMaster.enddate", DefaultContexts.Save)]
        #endregion-RuleRequiredField for AcademicYearMaster.enddate
        public DateTime EndDate
        {
            get
            {
                return DtEndDate;
            }
            set
            {
                SetPropertyValue("Enddate", ref DtEndDate, value);
            }
        }
        #region-RuleUniqueValue and RuleRequiredField for AcademicYearMaster.AcademicYear
        [RuleUniqueValue("RuleUniqueValue for AcademicYearMaster.AcademicYear", DefaultContexts.Save)]
        [RuleRequiredField("RuleRequiredField for AcademicYearMaster.AcademicYear", DefaultContexts.Save)]
        #endregion-RuleUniqueValue and RuleRequiredField for AcademicYearMaster.AcademicYear
        [Size(150)]
        public string AcademicYear
        {
            // The getter overwrites the stored text and rebuilds it from the two years on each
            // read, so StartYear 2030 and EndYear 2031 read as "2030-2031". Because of the
            // unique-value rule, two records with the same year pair cannot both be saved.
            get
            {
                strAcademicYear = StartYear + "-" + EndYear;
                return strAcademicYear;
            }
            set
            {
                SetPropertyValue<string>("Academicyear ", ref strAcademicYear, value);
            }
        }
        #region-RuleRequiredField and RuleUniqueValue for AcademicYearMaster.CurrentAcademicYear
        /// <summary>
        /// The unique-value rule checks only records where the flag is true, so any number of years
        /// may be false but at most one can be saved as current.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for AcademicYearMaster.CurrentAcademicYear", DefaultContexts.Save)]
        [RuleUniqueValue("RuleUniqueValue for AcademicYearMaster.CurrentAcademicYear", DefaultContexts.Save, TargetCriteria = "CurrentAcademicYear = true")]
        #endregion-RuleRequiredField for AcademicYearMaster.CurrentAcademicYear
        public bool CurrentAcademicYear
        {
            get
            {
                return boolCurrentAcademicYear;
            }
            set
            {
                SetPropertyValue<bool>("CurrentAcademicYear ", ref boolCurrentAcademicYear, value);
            }
        }


        /// <summary>
        /// Academic Year Status for ZalroTor Desktop
        /// </summary>
        public eAcademicYearStatus Status { get; set; }
        /// <summary>
        /// Academic Year Status for ZalroTor Web
        /// </summary>
        public eAcademicYearStatus WebStatus { get; set; }

        /// <summary>
        /// Hidden in detail view but shown in list view; OnSaving resets it to false on every save,
        /// so a true value lasts only until the next save of the record.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public bool HRUpdate { get; set; }

        /// <summary>
        /// Copies fee settings from the year just before the signed-in user's current year, for the
        /// user's school. It does this only when this year has no settings for that school yet. It
        /// returns silently whenever any lookup fails.
        /// </summary>
        public void CreateYearlySettings()
        {
            // FindObjectSpaceByObject looks for the XPObjectSpace that owns this record; if none
            // is found, the method stops before any lookup.
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
                return;
            /*
             * for fetching current users school id 
             */
            School SchoolName = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            if (SchoolName == null)
                return;
            /* 
             *for getting the acadamic year id from cuurent logged academic year  
             */
            AcademicYearMaster currentacademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            if (currentacademicYear == null)
                return;
            //for get previous year from current academic year
            int startdate = Convert.ToInt32(currentacademicYear.StartYear) - 1;
            int enddate = Convert.ToInt32(currentacademicYear.EndYear) - 1;
            // The previous year comes from the signed-in user's current year, not from this
            // record. A current year of 2030-2031 gives 2029 and 2030 here, so settings are looked
            // for under the 2029-2030 record.
            AcademicYearMaster academicyear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("StartYear = ? and EndYear = ?", startdate, enddate));
            if (academicyear == null)
                return;
            // Settings are matched by both year and school, so another school's settings for the
            // same year are never picked up.
            YearlySettings PreviousyearlySettings = ObjectSpace.FindObject<YearlySettings>(CriteriaOperator.Parse("AcademicYearId = ? and SchoolId = ?", academicyear, SchoolName));
            if (PreviousyearlySettings == null)
                return;
            /*
             * for fetching current academic year object 
             */
            YearlySettings yearlySettings = ObjectSpace.FindObject<YearlySettings>(CriteriaOperator.Parse("AcademicYearId=? and SchoolId = ?", this, SchoolName));
            // A new settings object is created only when this record has none for the school, so a
            // year that already has settings keeps them unchanged.
            if (yearlySettings == null)
            {
                YearlySettings CurrentyearlySettings = ObjectSpace.CreateObject<YearlySettings>();
                CurrentyearlySettings.AcademicYearId = this;
                // The previous settings were found with this same school, so the school carries
                // over. EffectiveOn is set to today's date rather than the old value, and the
                // listed fee and arrear fields are copied as they are.
                CurrentyearlySettings.SchoolId = PreviousyearlySettings.SchoolId;
                CurrentyearlySettings.BookFeeArrear = PreviousyearlySettings.BookFeeArrear;
                CurrentyearlySettings.EffectiveOn = DateTime.Now.Date;
                CurrentyearlySettings.GeneralFeearrear = PreviousyearlySettings.GeneralFeearrear;
                CurrentyearlySettings.HostelFee = PreviousyearlySettings.HostelFee;
                CurrentyearlySettings.MessBillFee = PreviousyearlySettings.MessBillFee;
                CurrentyearlySettings.NoteBookFee = PreviousyearlySettings.NoteBookFee;
                CurrentyearlySettings.RegistrationFee = PreviousyearlySettings.RegistrationFee;
                CurrentyearlySettings.StationaryFee = PreviousyearlySettings.StationaryFee;
                CurrentyearlySettings.TextBookFee = PreviousyearlySettings.TextBookFee;
                CurrentyearlySettings.TransportDeposit = PreviousyearlySettings.TransportDeposit;
                CurrentyearlySettings.TransportFee = PreviousyearlySettings.TransportFee;
                CurrentyearlySettings.TransportFeeArrear = PreviousyearlySettings.TransportFeeArrear;
                CurrentyearlySettings.UniformFee = PreviousyearlySettings.UniformFee;
                CurrentyearlySettings.Save();

            }
        }
    }
}
