/*
 * Enumerations shared by the business objects for shifts, certificates, staff kind, bill types,
 * concessions, divisions, fee bill status, gate pass entries, import source, months, online fee
 * status, RTE payment mode, SMS language, sales bill screens, shift change scope and trip types.
 * Members without explicit numbers take 0, 1, 2 and onward in declaration order, so any stored or
 * compared integer value depends on that order. XafDisplayName and ImageName only change the
 * caption and icon XAF shows.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;

namespace ZalroTor.Module.BusinessObjects
{
    public enum eShiftType
    {
        AmToPM,
        PMTOAm
    }

    public enum eCertificate
    {
        BonafideCertificate,
        ConductCertificate,
        AttandanceCertificate,
        StatementOfMarks,
        StatementOfFees
    }

    public enum StaffTeacNon
    {
        None,
        [XafDisplayName("Teaching")]
        Teaching,
        [XafDisplayName("NonTeaching")]
        NonTeaching
    }

    public enum eBillType
    {
        SalesReceipt,
        FeeReceipt,
        SalesBill
    }

    public enum eConcession_Type
    {
        None,
        Staff,
        Drivers,
        Mark,
        Scholarship,
        RTE
    }

    public enum eDivision
    {
        Regular,
        Solrenor,
        PrePrimary
    }

    public enum eFeeBillStatus
    {
        BillNone,
        BillPending,
        BillGenerate,
        FromChallan
    }

    public enum eGatePassType
    {
        PhoneCallLog,
        Complaint,
        Visitors,
        PostalReceive,
        PostalDispatch
    }

    public enum eGatepassConsumption
    {
        Used,
        Damaged,
        lost,
        Transfer,
        StudentIssue,
        Returned,
        Service
    }

    public enum eImportType
    {
        None,
        External,
        Internal
    }

    /// <summary>
    /// None takes 0, so Jan through Dec are 1 through 12.
    /// </summary>
    public enum eMonthName
    {
        None,
        Jan,
        Feb,
        Mar,
        Apr,
        May,
        Jun,
        Jul,
        Aug,
        Sep,
        Oct,
        Nov,
        Dec
    }

    /// <summary>
    /// OnlinePayment list filters compare Status with 0 for Pending and 1 for Receipt, so
    /// reordering these members changes what those filters show.
    /// </summary>
    public enum eOnlineFeeStatus
    {
        Pending,
        Receipt,
        Success
    }

    /// <summary>
    /// NoPay has no caption or image attribute.
    /// </summary>
    public enum eRTEtype
    {
        NoPay,
        [XafDisplayName("OnPayment")]
        [ImageName("State_Validation_Valid")]
        OnPayment,
        [XafDisplayName("OnAjustment")]
        [ImageName("State_Validation_Information")]
        OnAjustment
    }

    public enum eSMSLang
    {
        English = 0,
        Tamil = 8
    }

    public enum eSalesBillCheckScreen
    {
        None,
        Challan,
        Receipt
    }

    /// <summary>
    /// IDailyShiftChange rules compare ShiftChangeType with 0, 1 and 2 (Employee, Category,
    /// Category_Shift), so the order here drives its validation and appearance.
    /// </summary>
    public enum eShiftChange
    {
        Employee,
        Category,
        Category_Shift
    }

    public enum eTripType
    {
        Pickup = 0,
        Drop = 1,
        Both = 2
    }
}
