/*
 * Declares the enumerations used as dropdown values by payroll, attendance, leave, loan, device
 * and shift objects. No member has an explicit number, so each stored value is the member's
 * position counted from zero. Reordering or inserting members changes the meaning of values
 * already saved. XafDisplayName changes only the text shown in editors: eChargeBy.Percent shows as
 * "%" but is still stored as 0.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    /// <summary>
    /// BasicSalary is 0, so a field of this type that was never set reads as BasicSalary.
    /// </summary>
    public enum eCalculateOn
    {
        BasicSalary,
        GrossSalary,
        Fixed,
        Formula,
        CTC,
        Variant,
        Percentage
    }

    public enum eStatus
    {
        Active,
        Inactive
    }

    public enum eChargeBy
    {
        [XafDisplayName("%")]
        Percent,
        [XafDisplayName("Rs")]
        Amount
    }

    /// <summary>
    /// The holiday and week-off members record work on a non-working day, as a full presence or as
    /// a half day.
    /// </summary>
    public enum eAttendanceStatus
    {
        Present,
        Absent,
        HolidayPresent,
        WeekOffPresent,
        HolidayHalfDay,
        WeekOffHalfDay
    }

    public enum ePunchStatus
    {
        Present,
        NotPresent
    }
    
    public enum eConnectionType
    {
        TcpIP,
        USB,
    }

    public enum eDeviceType
    {
        /// <summary>
        /// AttendanceAccess, at 0, is shown as "Attendance + Access". The other two members show
        /// their own names.
        /// </summary>
        [XafDisplayName("Attendance + Access")]
        AttendanceAccess,
        CanteenReader,
        AccessOnly,
    }

    public enum eDeviceDirection
    {
        [XafDisplayName("In/Out Device")]
        InOutDevice,
        [XafDisplayName("Alternate In/Out Device")]
        AlternateInOutDevice,
        InDevice,
        OutDevice,
    }

    /// <summary>
    /// The display names spell out each overtime method: OutPunchShiftEndTime shows as "Out Punch -
    /// Shift End Time". The enum itself holds no calculation.
    /// </summary>
    public enum eOTFormula
    {
        [XafDisplayName("OT Not Applicable")]
        OTNotApplicable,
        [XafDisplayName("Out Punch - Shift End Time")]
        OutPunchShiftEndTime,
        [XafDisplayName("Total Duration - Shift Hours")]
        TotalDurationShiftHours,
        [XafDisplayName("Early Coming + Late Going")]
        EarlyComingLateGoing
    }

    public enum eOtType
    {
        Day,
        Hour,
        FullDay,
        StartDay
    }

    public enum eDatabase
    {
        MSSqlServer,
        MySQL,
        Oracle
    }

    /// <summary>
    /// None is 0, so an unset voucher type stays apart from every real voucher kind. TravelAdvance
    /// is 7.
    /// </summary>
    public enum eVoucherType
    {
        None,
        GradeMaster,
        NewApplication,
        EmployeeMaster,
        LeaveApplicationYear,
        LoanApplication,
        SalaryAdvance,
        TravelAdvance,
        Incentives,
        Devices,
        LoanRepayment
    }

    public enum eDeductionType
    {
        Day,
        Hour
    }

    public enum eWagesType
    {
        Monthly,
        Weekly
    }

    public enum eConsiderAs
    {
        Paid,
        Unpaid
    }

    /// <summary>
    /// NoPayDay through DoublePayday are stored as 0 to 3, in the order listed.
    /// </summary>
    public enum ePayTerms
    {
        NoPayDay,
        HalfDay,
        FullDay,
        DoublePayday
    }

    public enum eInterestType
    {
        FlatInterest,
        ReducingInterest
    }

    public enum ePaymenyType
    {
        Cash,
        Cheque
    }

    public enum eLatePaymentEMI
    {
        [XafDisplayName("E M I")]
        EMI,
        [XafDisplayName("EMI Payment Due")]
        EMIPaymentDue
    }

    public enum eLeavetype
    {
        EveryMonth,
        YearlyOnce
    }

    public enum eLeaveCF
    {
        Monthly,
        Quaterly,
        HalfYearly,
        Yearly
    }

    public enum eAppointAs
    {
        Fresher,
        Trainee,
        Experience
    }

    /// <summary>
    /// Active is 0. Relieve, Cancel and InActive follow Unknown at 5, 6 and 7.
    /// </summary>
    public enum eEmployeeStatus
    {
        Active,
        Resigned,
        Suspended,
        Dismissed,
        Unknown,
        // Relieve and Cancel joined from the second declaration of this enum in ZalroTor.Module.BusinessObjects.
        Relieve,
        Cancel,
        InActive
    }

    public enum eLeaveSession
    {
        FirstHalf,
        SecondHalf
    }

    public enum eLeaveStatus
    {
        Applied,
        Grant,
        Reject
    }

    /// <summary>
    /// Each stored number is one less than the day count: OneDay is 0 and FiveDays is 4.
    /// </summary>
    public enum eDays
    {
        OneDay,
        TwoDays,
        ThreeDays,
        FourDays,
        FiveDays
    }

    public enum eHolidayRange
    {
        Single,
        Multiple
    }

    public enum eCompOffStatus
    {
        Active,
        Approved,
        Rejected,
        Expired
    }

    public enum eAbsentType
    {
        HalfDay,
        FullDay
    }

    public enum eLoanPayType
    {
        Partial,
        ForeClose
    }

    public enum eLoanStatus
    {
        Applied,
        Approved,
        Rejected,
        Hold
    }

    public enum eLoanRepayStatus
    {
        Accept,
        Cancel
    }

    public enum eAlign
    {
        leftAlign,
        CenterAlign,
        RightAlign
    }

    public enum eAllowDeductType
    {
        Earning,
        Deduction
    }

    /// <summary>
    /// Members run from Sunday at 0 to Saturday at 6, the same order and numbers as
    /// System.DayOfWeek.
    /// </summary>
    public enum eDay
    {
        Sunday,
        Monday,
        TuesDay,
        Wednesday,
        Thursday,
        Friday,
        Saturday
    }

    /// <summary>
    /// The display text and the stored number match: Three is stored as 3 and shows as "3".
    /// </summary>
    public enum eLevel
    {
        [XafDisplayName("0")]
        Zero,
        [XafDisplayName("1")]
        One,
        [XafDisplayName("2")]
        Two,
        [XafDisplayName("3")]
        Three,
        [XafDisplayName("4")]
        Four,
        [XafDisplayName("5")]
        Five,
        [XafDisplayName("6")]
        Six,
        [XafDisplayName("7")]
        Seven,
        [XafDisplayName("8")]
        Eight,
        [XafDisplayName("9")]
        Nine,
        [XafDisplayName("10")]
        Ten
    }
}
