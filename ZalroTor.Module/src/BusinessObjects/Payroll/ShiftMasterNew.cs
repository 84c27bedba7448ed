/*
 * Defines two XAF domain components for work shifts. One is a shift master with start and end
 * times, up to three breaks, an optional half day, and late-coming and permission times. The other
 * is a rotation that names four shifts in order. A shift's name must be unique within its school.
 * The half-day fields are shown and required only when IsHalfDay is set. The rotation's change day
 * is shown and required only when IsWeeklyChange is set.
 */
using System;

using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "School Master")]
    [VisibleInReports(true)]
    [ImageName("BO_Scheduler")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For ShiftName", DefaultContexts.Save, "Name, SchoolId", SkipNullOrEmptyValues = false)]
    public interface IShiftMaster : ISchoolDependent, IRestrictForUserDependent
    {
        /// <summary>
        /// ShiftType has no validation rule. A new shift keeps the enum's zero value unless a user
        /// picks another.
        /// </summary>
        eShiftType ShiftType { get; set; }
        [RuleRequiredField("ShiftNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "ShiftName Is Required")]
        string Name { get; set; }

        [RuleRequiredField("ShiftStartTimeIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Shift StartTime Is Required")]
        DateTime StartTime { get; set; }

        [RuleRequiredField("ShiftEndTimeIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Shift EndTime Is Required")]
        DateTime EndTime { get; set; }

        /// <summary>
        /// Duration has no setter here, so its text comes from the implementing class and not from
        /// user input.
        /// </summary>
        string Duration { get; }

        #region BreakI Tile
        /// <summary>
        /// Start Time, End Time and Duration repeat as display names across the three break groups
        /// and the half-day group. Only the property name tells them apart in criteria and code.
        /// </summary>
        [XafDisplayName("Start Time")]
        DateTime BreakIStartTime { get; set; }

        [XafDisplayName("End Time")]
        DateTime BreakIEndTime { get; set; }

        [XafDisplayName("Duration")]
        string BreakIDuration { get; }
        #endregion BreakI Tile

        #region BreakII Tile
        [XafDisplayName("Start Time")]
        DateTime BreakIIStartTime { get; set; }

        [XafDisplayName("End Time")]
        DateTime BreakIIEndTime { get; set; }

        [XafDisplayName("Duration")]
        string BreakIIDuration { get; }
        #endregion BreakII Tile

        #region BreakIII Tile
        [XafDisplayName("Start Time")]
        DateTime BreakIIIStartTime { get; set; }

        [XafDisplayName("End Time")]
        DateTime BreakIIIEndTime { get; set; }

        [XafDisplayName("Duration")]
        string BreakIIIDuration { get; }
        #endregion BreakIII Tile

        #region Half Day Tile
        [XafDisplayName("Half Day")]
        bool IsHalfDay { get; set; }

        /// <summary>
        /// TargetCriteria applies the rule only when IsHalfDay = 1. The Appearance rule hides the
        /// field when IsHalfDay = 0. Together they mean a hidden field is never demanded on save.
        /// </summary>
        [RuleRequiredField("HalfDayStartTimeIsRequired", DefaultContexts.Save, TargetCriteria = "IsHalfDay = 1", CustomMessageTemplate = "HalfDay StartTime Is Required")]
        [Appearance("ShowHide HalfDayStartTime", Criteria = "IsHalfDay = 0", Visibility = ViewItemVisibility.Hide)]
        [XafDisplayName("Start Time")]
        DateTime HalfDayStartTime { get; set; }

        [RuleRequiredField("HalfDayEndTimeIsRequired", DefaultContexts.Save, TargetCriteria = "IsHalfDay = 1", CustomMessageTemplate = "HalfDay EndTime Is Required")]
        [Appearance("ShowHide HalfDayEndTime", Criteria = "IsHalfDay = 0", Visibility = ViewItemVisibility.Hide)]
        [XafDisplayName("End Time")]
        DateTime HalfDayEndTime { get; set; }

        [Appearance("ShowHide HalfDayDuration", Criteria = "IsHalfDay = 0", Visibility = ViewItemVisibility.Hide)]
        [XafDisplayName("Duration")]
        string HalfDayDuration { get; }
        #endregion Half Day Tile

        /// <summary>
        /// Day hides under the same IsHalfDay = 0 condition as the half-day times but has no
        /// required rule. A half-day shift can therefore be saved without a day chosen.
        /// </summary>
        [Appearance("ShowHide HalfDay", Criteria = "IsHalfDay = 0", Visibility = ViewItemVisibility.Hide)]
        eDay Day { get; set; }

        /// <summary>
        /// Times of day for late coming, morning permission and early permission; the generated class
        /// shows each also as its total minutes.
        /// </summary>
        DateTime LCTime { get; set; }
        /// <summary>
        /// MPTime is the morning-permission time described in the summary on LCTime.
        /// </summary>
        DateTime MPTime { get; set; }
        /// <summary>
        /// EPTime is the early-permission time described in the summary on LCTime.
        /// </summary>
        DateTime EPTime { get; set; }
    }

    /// <summary>
    /// Unlike IShiftMaster, this component does not extend ISchoolDependent. RuleUniqueValue
    /// therefore checks RotationName against every rotation record, not per school.
    /// </summary>
    [DomainComponent]
    [NavigationItem(true, GroupName = "School Master")]
    [VisibleInReports(true)]
    [ImageName("Action_Reload")]
    public interface IShiftRotationMaster
    {
        #region Shift Rotation Name
        [RuleRequiredField("RotationNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Shift RotationName Is Required")]
        [RuleUniqueValue]
        string RotationName { get; set; }
        #endregion Shift Rotation Name

        #region Sheft1
        /// <summary>
        /// All four shift slots are required on save. No rule compares them, so the same shift may
        /// fill more than one slot.
        /// </summary>
        [RuleRequiredField("FirstShiftIsRequired", DefaultContexts.Save, CustomMessageTemplate = "First Shift Is Required")]
        [XafDisplayName("1st Shift")]
        IShiftMaster ShiftI { get; set; }
        #endregion Sheft1


        #region Sheft2
        [RuleRequiredField("SecondShiftIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Second Shift Is Required")]
        [XafDisplayName("2nd Shift")]
        IShiftMaster ShiftII { get; set; }
        #endregion Sheft2

        #region Sheft3
        [RuleRequiredField("ThirdShiftIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Third Shift Is Required")]
        [XafDisplayName("3rd Shift")]
        IShiftMaster ShiftIII { get; set; }
        #endregion Sheft3

        #region Sheft4
        [RuleRequiredField("FourthShiftIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Fourth Shift Is Required")]
        [XafDisplayName("4th Shift")]
        IShiftMaster ShiftIIV { get; set; }
        #endregion Sheft4
        #region Weekly Change Tile
        bool IsWeeklyChange { get; set; }

        /// <summary>
        /// The rule applies only when IsWeeklyChange = 1, and the field is hidden when it is 0. The
        /// two conditions keep a hidden day from blocking a save.
        /// </summary>
        [RuleRequiredField("ShiftChangeOnIsRequired", DefaultContexts.Save, TargetCriteria = "IsWeeklyChange = 1", CustomMessageTemplate = "ShiftChangeOn Is Required")]
        [Appearance("ShowHide For ShiftChangeOn", Criteria = "IsWeeklyChange = 0", Visibility = ViewItemVisibility.Hide)]
        eDay ShiftChangeOn { get; set; }
        #endregion Weekly Change Tile
    }
}
