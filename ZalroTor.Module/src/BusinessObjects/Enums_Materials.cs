/*
 * Declares value lists for stock items, stock movements, sales bills, payments, library material,
 * mark evaluation, approvals and fee types. Only eItemType is a [Flags] set; the others are single
 * choices. Several carry explicit numbers that differ from declaration order, so a member's number
 * must be read from its initializer, not from its position.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Persistent.Base;

namespace ZalroTor.Module.BusinessObjects
{
    /// <summary>
    /// Bit flags: the explicit values are powers of two, so an item or store can cover several
    /// categories. A new member needs the next free bit (1048576).
    /// </summary>
    [Flags]
    public enum eItemType
    {
        /// <summary>
        /// None gets 0 implicitly and stands for the empty set; each member from TextBook up to
        /// Present is one bit, so Uniform | Stationary is 12.
        /// </summary>
        None,
        [ImageName("_textbook")]
        TextBook = 1,
        [ImageName("_notebook")]
        NoteBook = 2,
        [ImageName("_uniform")]
        Uniform = 4,
        [ImageName("_Stationary")]
        Stationary = 8,
        [ImageName("_library")]
        LibraryBooks = 16,
        [ImageName("_kitchen")]
        Kitchen = 32,
        [ImageName("_IDCard")]
        IDCard = 64,
        [ImageName("_CCA")]
        CCA = 128,
        [ImageName("_ChemistryLab")]
        ChemistryLab = 256,
        [ImageName("_PhysicsLab")]
        PhysicsLab = 512,
        [ImageName("_BiologyLab")]
        BiologyLab = 1024,
        [ImageName("_MathsLab")]
        MathsLab = 2048,
        [ImageName("_Sports")]
        Sports = 4096,
         [ImageName("_SocialLab")]
        SocialLab = 8192,
         [ImageName("R_Bus")]
        Transport = 16384,
        [ImageName("_Floor")]
        FloorCleaner = 32768,
        [ImageName("ModelEditor_Links")]
        Others = 65536,
        InventoryItem = 131072,
        /// <summary>
        /// All is its own bit, not the union of the bits above it, so HasFlag(All) is true only
        /// when that bit itself is set.
        /// </summary>
        All = 262144,
        Present = 524288
    };
    public enum eFIFOType
    {
        Recevied,
        Purchase,
        Inward,
        Issue,
        FIFO
    };
    public enum eConsumptionType
    {
        Used,
        Damaged,
        lost,
        Transfer,
        StudentIssue
    };
    public enum eSalesBillStatus
    {
        NotPaid,
        Cancel,
        Paid,
        Balance,
        Issued,
        Processed
    }
    public enum eReturnType
    {
        Issue,
        SalesBill
    };
    public enum ePaymentMode
    {
        /// <summary>
        /// None is -1, so Cash takes 0 and is the value of an unset field.
        /// </summary>
        None = -1,
        Cash,
        Bank,
        Cheque,
        Challan,
        DD,
        Online
    };
    public enum eModeOfPayment
    {
        CashPayemnt,
        TelegraphicTransfer,
        MoneyOrders,
        BillOfExchange,
        PromissoryNotes,
        Cheque,
        BankDraft
    };
    public enum eLibararyBookType
    {
        [ImageName("_Book")]
        books,
        [ImageName("_Mag")]
        Magazines,
        [ImageName("_jou")]
        Journals,
        [ImageName("_RefBooks")]
        Referencebooks,
        [ImageName("_CD")]
        CDs,
        [ImageName("_DVD")]
        DVDs,
        [ImageName("_Book")]
        ebooks
    };
    public enum eMarksEvaluationMethod
    {

        /// <summary>
        /// BestOne to BestThree hold 1 to 3, matching the number in each name; Sum is 0 and so the
        /// default although it is listed fourth.
        /// </summary>
        [ImageName("_BestOne")]
        BestOne = 1,
        [ImageName("_BestTwo")]
        BestTwo = 2,
        [ImageName("_BestThree")]
        BestThree = 3,
        [ImageName("_Sum")]
        Sum = 0,
        Average = 4,
        Mark_Based = 5
    };
    public enum eExtraActivityType
    {
        SportsActivity,
        ClubActivity,
        ScoutActivity,
    };
    public enum eAcademicYearStatus
    {
        AllAccess,
        ReadOnly,
        EditOnly,
        OpenforEntry,
        Running
    };
    public enum eApprovalstatus
    {
        Submitted,
        Approved,
        Rejected,
        FirstApproval,
        SecondApproval,
        ThirdApproval,
        FourthApproval
    }


    public enum eFASA
    {
        FA1,
        FA2,
        FA3,
        FA4,
        SA1, 
        SA2
    }
    public enum eTallyPost
    {
        Active,
        Posted,
        TallyCreatePending,
        TallyCreatePosting,
        TallyAlterPending,
        TallyAlterPosting
    }
    public enum eFuelRunning
    {
        RunningOnly,
        RunningWithFuelEntry,
        RunningWithPurchaseBill
    }
    public enum eParticipation
    {
        ClassExam,
        SchoolExam,
        ActivityDone,
        InterClass,
        InterSchool,
        InterDistrict,
        InterStateAndBeyond,
        All,
    }

     
    public enum eFeeRefundReversal
    {
        Refund,
        Reversal
    }
    public enum eFeeType
    {
        Month = 50,
        Term = 121,
        /// <summary>
        /// Month and Term take the explicit values 50 and 121; Other follows Term and so is 122.
        /// </summary>
        Other
    }
    
}
