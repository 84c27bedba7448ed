/*
 * Holds plain value lists with no behaviour of their own. XAF reads the ImageName and display-name
 * attributes on members to pick the icon and caption each choice shows. Where an enum relies on
 * implicit numbering, each member's number is its position from the last explicit value. Inserting
 * or reordering members therefore changes what any stored or cast number means. Explicit numbers
 * and the one [Flags] set are noted where they occur.
 */
using System;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Persistent.Base;

using DevExpress.ExpressApp.ConditionalAppearance;

namespace ZalroTor.Module.BusinessObjects
{
    #region enums
    /// <summary>
    /// None is 0 and Payment 1, and the rest count on from there, so Journal is 11 and
    /// TodayCollection 14; adding a member anywhere but the end renumbers those after it.
    /// </summary>
    public enum VoucherType
    {
        None = 0,
        Payment = 1,
        Receipt,
        Purchase,
        PurchaseReturns,
        PurchaseVoucher,
        PurchaseRetVoucher,
        Sales,
        SalesReturns,
        SalesVoucher,
        SalesReturnVoucher,
        Journal,
        Contra,
        DebitVoucher,
        TodayCollection,
    };
    public enum CCEPattern
    {
        CBSE_CM_2013,
        CBSE_CM_2017,
        CCE,
        NEP2020,
    };
    /// <summary>
    /// Bit flags: each value is a distinct power of two, so one setting can allow several receipt
    /// screens together. A new member needs the next free bit (1048576).
    /// </summary>
    [Flags]
    public enum FeeReceiptScreenType
    {
        /// <summary>
        /// None is 0, the empty set; TuitionFeeReceipt | BusFeeReceipt is 9, and HasFlag(None) is
        /// true for every value, so test for None with equality instead.
        /// </summary>
        None = 0,
        [ImageName("R_Tut")]
        TuitionFeeReceipt = 1,
        [ImageName("R_Hostel")]
        HostelReceipt = 2,
        [ImageName("BO_Resume")]
        RegistrationFeeReceipt = 4,
        [ImageName("R_Bus")]
        BusFeeReceipt = 8,
        [ImageName("R_Cat")]
        CateringReceipt = 16,
        [ImageName("R_Sat")]
        StationeryReceipt = 32,
        [ImageName("R_IIT")]
        IITFoundationReceipt = 64,
        [ImageName("R_Act")]
        ActivityReceipt = 128,
        [ImageName("Action_Paste")]
        ApplicationFeeReceipt = 256,
        [ImageName("ActionGroup_EasyTestRecorder")]
        FeeReceipt = 512,
        [ImageName("Miscellaneous.Sum")]
        MiscellaneousFee = 1024,
        /// <summary>
        /// Members from Duplicate down carry no ImageName attribute, so no icon is assigned to them
        /// here.
        /// </summary>
        Duplicate = 2048,
        Schedule = 4096,
        PreAdmissionFees = 8192,
        FineMaster = 16384,
        Library = 32768,
        InventoryItem = 65536,
        Others = 131072,
        Rebate = 262144,
        Rte = 524288
    };
    public enum StudentFailed
    {
        /// <summary>
        /// NotApplicable is 0, so it is the value of an unset field; Once and Twice follow as 1 and
        /// 2.
        /// </summary>
        NotApplicable = 0,
        Once,
        Twice
    }
    public enum XAFModeType
    {
        Desktop,
        WebASP,
        Mobile,
        Tablet
    }
    public enum eGroupReceipt
    {
        None,
        GroupReceipt,
        GroupReceiptData,
        All,
        Cash,
        GridView,
        Individual,
        NOTALLOW
    }
    public enum eScreenName
    {
        /// <summary>
        /// Numbering starts at 1, so default(eScreenName), which is 0, matches no member and an
        /// unset field holds an unnamed value.
        /// </summary>
        RecruitmentSpecification = 1,
        LeaveApplication,
        MaterialRequisition,
        VenderPrice,
        PurchaseOrder,
        PaymentApproval,
        SelectSupplier
    }
    public enum eScholasticEntryType
    {
        Scholastic,
        CoScholastic,
        Curricular,
        CoCurricular,
        Subject,
        Co,
        None
    }
    public enum eScholasticStatus
    {
        [ImageName("Action_HideItemFromDashboard")]
        InVisible,
        [ImageName("Action_ShowItemOnDashboard")]
        Visible,
        [ImageName("Action_Inline_Edit")]
        InCompleted,
        [ImageName("Action_Validation_Validate")]
        Completed,
        [ImageName("Action_Deny")]
        DeActivate
    }
    public enum eDeitNoteType
    {
        Amount,
        Quantity,
        Rate,
        TaxDuties
    }
    public enum eSchoolType
    {
        Matriculation,
        HigherSecondary,
        Montessori_CBSE,
        CBSE
    }
    public enum SubjectCategory
    {
        MainSubjects,
        GradedSubjects,
        PersonalityDevelopment,
        Health,
        Attendance

    };
    public enum eAttendance
    {
        /// <summary>
        /// Values are explicit, so A is 0 and is what an unset field reads as.
        /// </summary>
        [ImageName("State_Validation_Invalid")]
        A = 0,
        [ImageName("State_Validation_Valid")]
        P = 1,
        [ImageName("State_Validation_Information")]
        H = 2
    };
    public enum eAttend
    {
        /// <summary>
        /// Implicit numbering from N at 0 makes P 9 here, not the 1 it has in eAttendance, so
        /// casting a number between the two enums lands on a different member:
        /// (eAttend)(int)eAttendance.P is H.
        /// </summary>
        N,
        /// <summary>
        /// Most members pair an ImageName with an empty display name, so in an editor the image
        /// alone tells them apart.
        /// </summary>
        [ImageName("State_Validation_Skipped")]
        [DisplayName("")]
        H,
        [ImageName("HP")]
        [DisplayName("")]
        HP,
        [ImageName("PH")]
        [DisplayName("")]
        PH,
        [ImageName("AH")]
        [DisplayName("")]
        AH,
        [ImageName("LH")]
        [DisplayName("")]
        LH,
        [ImageName("State_Validation_Invalid")]
        [DisplayName("")]
        A,
        [ImageName("AP")]
        [DisplayName("")]
        AP,
        [ImageName("PA")]
        [DisplayName("")]
        PA,
        [ImageName("State_Validation_Valid")]
        [DisplayName("")]
        P,
        [ImageName("LP")]
        [DisplayName("")]
        LP,
        [ImageName("PL")]
        [DisplayName("")]
        PL,
        /// <summary>
        /// L has an image but no empty display name, so unlike its neighbours it keeps its text
        /// caption.
        /// </summary>
        [ImageName("State_Validation_Information")]
        L,
        [ImageName("EH")]
        [DisplayName("")]
        EH,
        [ImageName("EP")]
        [DisplayName("")]
        EP,
        [ImageName("EL")]
        [DisplayName("")]
        EL,
        [ImageName("EA")]
        [DisplayName("")]
        EA,
        [ImageName("HE")]
        [DisplayName("")]
        HE,
        [ImageName("PE")]
        [DisplayName("")]
        PE,
        [ImageName("LE")]
        [DisplayName("")]
        LE,
        [ImageName("AE")]
        [DisplayName("")]
        AE,
        /// <summary>
        /// E uses the image named EE, not one matching its own name.
        /// </summary>
        [ImageName("EE")]
        [DisplayName("")]
        E,
        /// <summary>
        /// Sa and Su share one image, so they look alike in an editor.
        /// </summary>
        [ImageName("_cancel")]
        [DisplayName("")]
        Sa,
        [ImageName("_cancel")]
        [DisplayName("")]
        Su,
        [ImageName("Action_Deny")]
        [DisplayName("")]
        X,
        /// <summary>
        /// Members from Noon on carry no attributes and show by name with no image.
        /// </summary>
        Noon,
        Late,
        EntrExam,
        ExtraClass,
        PTI,
        Talk,
        Material,
        Extension,
        Test,
        Interview,
        MonthlyTest,
        ConductExam,
        Viva,
        External
    }
    public enum eMonth
    {
        /// <summary>
        /// January is 1, so each value equals DateTime.Month: (eMonth)date.Month names the month of
        /// date, and 0 names no member.
        /// </summary>
        January = 1,
        February,
        March,
        April,
        May,
        June,
        July,
        August,
        September,
        October,
        November,
        December
    }
    public enum TransferMode
    {
        Promoted,
        DoublePromote,
        DePromote,
        DisContinue,
        Promote,
        Normal,
        LeftSchool,
        Class,
        Student,
        In,
        Academic
    }
    public enum PersonTitle
    {
        /// <summary>
        /// None has no image or caption attribute; the others take their caption from
        /// XafDisplayName, so Prof shows as "Prof.".
        /// </summary>
        None,

        [ImageName("Mr")]
        [XafDisplayName("Mr.")]
        Mr,

        [ImageName("Mrs")]
        [XafDisplayName("Mrs.")]
        Mrs,

        [ImageName("Miss")]
        [XafDisplayName("Miss.")]
        Miss,

        [ImageName("Ms")]
        [XafDisplayName("Ms.")]
        Ms,

        [ImageName("Professor")]
        [XafDisplayName("Prof.")]
        Prof,

        [ImageName("Doctor")]
        [XafDisplayName("Dr.")]
        Dr
    };
    public enum StaffTitle
    {
        /// <summary>
        /// Captions come from the DisplayName attributes, not the member names, and Other has none.
        /// </summary>
        None,

        [ImageName("Mr")]
        [DisplayName("Mr.")]
        Father,

        [ImageName("Miss")]
        [DisplayName("Miss.")]
        Mother,

        [ImageName("Mrs")]
        [DisplayName("Miss.")]
        Guardian,

        [ImageName("Ms")]
        [DisplayName("Ms.")]
        Both,
        Other

    };
    public enum StudTitle
    {
        None,

        [ImageName("Mr")]
        Boy,

        [ImageName("Miss")]
        Girl,

    };
    public enum RecruitmentType
    {
        /// <summary>
        /// Replace is 0, so an unset field reads as Replace even though newly is listed first.
        /// </summary>
        newly = 1,
        Replace = 0

    };
    public enum ExamType
    {
        Skills,
        Written
    };
    public enum eEvent
    {
        ReadingSkills,
        WritingSkills,
        SpeakingSkills,
        ListeningSkills,
        ActivityProject,
        WrittenExam,
        FilmReview,
        AdvertisementShow,
        ItineraryIndividualWriting
    }
    public enum RoomType
    {
        None,
        ClassRoom,
        LabRoom,
        PTRoom
    };
    public enum EmailStatus
    {
        /// <summary>
        /// Pending comes first and is 0, so a new status starts as Pending; only Pending and
        /// MailSend carry images.
        /// </summary>
        [ImageName("_Pending")]
        Pending,
        [ImageName("_Send")]
        MailSend,
        Success,
        Failuer
    };
    public enum AnswerType
    {
        Written,
        Choose
    };
    public enum JProduct
    {
        Elite,
        Ultimate,
        Albetro
    }
    public enum DBFormat
    {
        Mdb, Sql, MySql
    }
    public enum TotType
    {
        /// <summary>
        /// False and True come first, so they hold 0 and 1.
        /// </summary>
        False,
        True,
        Single,
        Grade,
        High,
        Low,
        Avg

    };
    public enum estaffDoc
    {
        /// <summary>
        /// Each member pairs a validation image with an empty display name, so only the image shows
        /// which state applies.
        /// </summary>
        [ImageName("State_Validation_Invalid")]
        [DisplayName("")]
        NoDocument,
        [ImageName("State_Validation_Skipped")]
        [DisplayName("")]
        InCompleted,
        [ImageName("State_Validation_Valid")]
        [DisplayName("")]
        Completed,
    }
    public enum ePostLedger
    {
        None,
        ReceiptWise,
        Consolidated,
        NotPost,
        Detail,
        Header
    };
    public enum ePrintingType
    {
        /// <summary>
        /// Preview (1) and PreView (5) are separate members, as are Print, DirectPrint and Direct;
        /// a comparison matches only the exact member used.
        /// </summary>
        None,
        Preview,
        DirectPrint,
        Export,
        View,
        PreView,
        Print,
        Direct,
        NoPrint,
        PDFSave,
        SeparateWindow,
        PrintAllReceiptInSameWindow,
        OpenPdfDocument,
        DevPrinter,
        AdobePdf
    };
    public enum DepartmentType
    {
        None,
        Store,
        Library,
        Kitchen,
        Academic,
        Sports,
        Admin,
        Account,
        Lab,
        Transport
    };

    public enum eChallanStatus
    {
        /// <summary>
        /// Pending is 0 and so the default; None is 5, so a zero value does not mean None here.
        /// </summary>
        Pending,
        Cancel,
        Receipt,
        SomeonePending,
        Open,
        None,
        Generated
    }

    public enum eChallanType
    {
        None,
        Challan,
        ChallanCredit,
        Bank,
        Cash,
        Class,
        BeforeDueDateChallan
    }

    public enum eAlign
    {
        leftAlign,
        CenterAlign,
        RightAlign
    }

    public enum eClassCategory
    {
        KinderGarden,
        Primary,
        HighSchool,
        HigherSecondary,
        Secondary,
        juniorSecondary
    }

    public enum PointScale
    {
        /// <summary>
        /// PrimaryGradingScale is 0 and the default; None is 4.
        /// </summary>
        PrimaryGradingScale,
        GradingPoint9Scale,
        GradingPoint5Scale,
        kinderGradingScale,
        None,
        Marks,
        Mark,
        Percentage,
        GPA,
        TwoBandAlpha,
        ThreebandAlpha,
        FiveBandAlpha,
        Two_Grade,
        Three_Point,
        Five_Grade,
        ConvertToPoint5,
        ConvertToPoint7,
        ConvertToPoint10
    }

    public enum EntryType
    {
        /// <summary>
        /// Marks is 2 and Grade 3, with Applicable and Subject following as 4 and 5; 0 and 1 name
        /// no member, so an unset field holds an unnamed value.
        /// </summary>
        [ImageName("_Mark")]
        Marks = 2,
        [ImageName("_Grade")]
        Grade = 3,
        Applicable,
        Subject
    }


    public enum eScore
    {
        /// <summary>
        /// Each DisplayName gives a short caption in place of the member name, e.g. NoofStudent
        /// shows as "Total".
        /// </summary>
        [DisplayName("Highest")]
        HighestScore,
        [DisplayName("Lowest")]
        LowestScore,
        [DisplayName("Average")]
        SubjectAverage,
        [DisplayName("Pass")]
        NoofPass,
        [DisplayName("Fail")]
        NoofFail,
        [DisplayName("Fail%")]
        FailPercentage,
        [DisplayName("Pass%")]
        PassPercentage,
        [DisplayName("Total")]
        NoofStudent

    }
    public enum eTranslate
    {
        None,
        Online,
        Bluk,
        BlukOnline,
    }

    public enum eEnquiryTyoe
    {
        Acadmic,
        SummerCourse,
        Others,
    }

    public enum eToken
    {
        RegulerUniform,
        SportsUniform,
        OtherStationery,
    }

    public enum eStudentStaffType
    {
        Student,
        Staff
    }

    public enum moduletype
    {
        FuelPurchaseEntry,
        PurchaseInward
    }

    public enum eIssueType
    {
        General,
        Requisistion
    }
    /// <summary>
    /// ConstantInfo groups by number: TransportStatus is the group TransportEntryDetail.Status lists.
    /// </summary>
    public enum eConstantMasterName
    {
        TransportStatus = 120
    }
    /// <summary>
    /// ConstantInfo groups by number: Hostel is the group Hostel.Status lists.
    /// </summary>
    public enum eConstantDescription
    {
        Hostel = 34
    }
    #endregion enums
}
