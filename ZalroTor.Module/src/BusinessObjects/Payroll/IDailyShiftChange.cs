/*
 * A domain component for a shift change over a date range, with the scope set by ShiftChangeType.
 * Employee (0) requires EmployeeName. Category (1) requires Category. Category_Shift (2) requires
 * Category and RegularShift. Fields outside the chosen scope are disabled. The new shift is either
 * picked as ChangeShift or, when NoChangeShift is set, entered as start, end and half times.
 * Cancelled rows show in red strikeout. A save rule keeps Date, EmployeeName, Category, SchoolId
 * and ShiftChangeType unique together.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.Utils;
using System.Drawing;


namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Staff Att'd/Leave/Loan")]
    [XafDefaultProperty("Date")] [VisibleInReports]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique for IDailyShiftChange", DefaultContexts.Save,
    "Date,EmployeeName,Category, SchoolId,ShiftChangeType", SkipNullOrEmptyValues = false)]
    [Appearance("Appearance IDailyShiftChange Cancel", Criteria = "Cancel = 'True'", TargetItems = "*",
    FontStyle = FontStyle.Strikeout, FontColor = "Red")]
    public interface IDailyShiftChange : ISchoolDependent, IAcademicYearDependent, IRestrictForUserDependent
    {
        DateTime Date { get; set; }

        /// <summary>
        /// Hidden in both views, so code fills Month and Year.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false)]
        eMonthName Month { get; set; }

        [VisibleInListView(false), VisibleInDetailView(false)]
        int Year { get; set; }

        eShiftChange ShiftChangeType { get; set; }

        /// <summary>
        /// Required only for type 0 and disabled for type 1. For type 2 it is neither required nor
        /// disabled.
        /// </summary>
        [ImmediatePostData]
        [RuleRequiredField("ShiftChangeIsRequired EmployeeName", DefaultContexts.Save, TargetCriteria = "ShiftChangeType = 0", CustomMessageTemplate = "ShiftChange EmployeeName Is Required")]
        [Appearance("Appearance In Change Shift EmployeeName", Criteria = "ShiftChangeType = 1", Enabled = false)]
        IEmployeeMaster EmployeeName { get; set; }

        /// <summary>
        /// Required for types 1 and 2 and disabled for type 0.
        /// </summary>
        [RuleRequiredField("ShiftChangeIsRequired Category", DefaultContexts.Save, TargetCriteria = "ShiftChangeType in (1,2)", CustomMessageTemplate = "ShiftChange Category Is Required")]
        [Appearance("Appearance In Change Shift Category", Enabled = false, Criteria = "ShiftChangeType = 0")]
        IEmployeeCategory Category { get; set; }
        
        /// <summary>
        /// Required only for type 2 and disabled for types 0 and 1.
        /// </summary>
        [RuleRequiredField("ShiftChangeIsRequired RegularShift", DefaultContexts.Save, TargetCriteria = "ShiftChangeType = 2", CustomMessageTemplate = "ShiftChange RegularShift Is Required")]
        [Appearance("Appearance In Change RegularShift", Enabled = false, Criteria = "ShiftChangeType in (0,1)")]
        IShiftMaster RegularShift { get; set; }

        [RuleRequiredField(" ShiftChangeValidationRules.ShiftChangeIsRequired 1", DefaultContexts.Save, CustomMessageTemplate = "ShiftChange StartTime Is Required")]
        DateTime StartDate { get; set; }

        [RuleRequiredField(" ShiftChangeValidationRules.ShiftChangeIsRequired 2", DefaultContexts.Save, CustomMessageTemplate = "ShiftChange EndTime Is Required")]
        DateTime EndDate { get; set; }
        
        /// <summary>
        /// Disabled while NoChangeShift is true. ImmediatePostData on both fields makes toggling
        /// refresh this state at once.
        /// </summary>
        [Appearance("Appearance In ChangeShift", Enabled = false, Criteria = "NoChangeShift = 'True'")]
        [ImmediatePostData]
        IShiftMaster ChangeShift { get; set; }

        [ImmediatePostData]
        bool NoChangeShift { get; set; }
        
        eShiftType ChangeShiftType { get; set; }

        
        [Size(SizeAttribute.Unlimited)]
        string Comments { get; set; }

        /// <summary>
        /// These time fields are editable only when NoChangeShift is true. Their required rules
        /// have no TargetCriteria, though, so all three must hold a value on save even when a
        /// ChangeShift is picked.
        /// </summary>
        [Appearance("Appearance In ChangeStartTime 1", Enabled = false, Criteria = "NoChangeShift = 'False'")]
        [RuleRequiredField("Appearance In ChangeStartTime2", DefaultContexts.Save, CustomMessageTemplate = "ShiftChange ChangeStartTime Is Required")]
        [ImmediatePostData]
        DateTime ChangeStartTime { get; set; }

        [Appearance("Appearance In ChangeEndTime 1", Enabled = false, Criteria = "NoChangeShift = 'False'")]
        [RuleRequiredField("Appearance In ChangeEndTime 2", DefaultContexts.Save, CustomMessageTemplate = "ShiftChange ChangeEndTime Is Required")]
        [ImmediatePostData]
        DateTime ChangeEndTime { get; set; }

        [Appearance("Appearance In ChangeHalfTime 1", Enabled = false, Criteria = "NoChangeShift = 'False'")]
        [RuleRequiredField("Appearance In ChangeHalfTime 2", DefaultContexts.Save, CustomMessageTemplate = "ShiftChange ChangeHalfTime Is Required")]
        [ImmediatePostData]
        DateTime ChangeHalfTime { get; set; }

        /// <summary>
        /// Locked once true, so a cancel cannot be undone from the UI. CancelDate is always
        /// disabled and is set by code.
        /// </summary>
        [Appearance("Disable IDailyShiftChangeLogic Cancel", Criteria = "Cancel = 'True'", Enabled = false)]
        bool Cancel { get; set; }

        [Appearance("Disable IDailyShiftChangeLogic CancelDate", Enabled = false)]
        DateTime CancelDate { get; set; }
    }
}
