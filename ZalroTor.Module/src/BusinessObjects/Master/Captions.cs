using System;
using DevExpress.ExpressApp;

namespace ZalroTor.Module.BusinessObjects.Master
{
    /// <summary>
    /// Process-wide session state: the logged-on school, years and user, and the options copied
    /// from Settings, YearlySettings and the user's rights at logon (and on each Settings save).
    /// </summary>
    public static class Captions
    {
        // Session: user, school, years
        public static string GlobalUserName = "";
        public static bool IsAdministrator;
        public static bool GlobalAdmin;
        public static bool GlobalUserIsAdmin;
        public static School School;
        public static string GlobalSchoolName = "";
        public static string GlobalSchoolBoard = "";
        public static string GlobalSchoolBoardSD = "";
        public static AcademicYearMaster Ayear;
        public static string GlobalAcademicYear = "";
        public static DateTime GlobalAcademicYearStartDate;
        public static DateTime GlobalAcademicYearEndDate;
        public static string GlobalFinanceYear = "";
        public static DateTime GlobalFinancialStartDate;
        public static DateTime GlobalFinancialEndDate;
        public static string GlobalYear = "";
        public static DateTime GlobalYearStartDate;
        public static DateTime GlobalYearEndDate;
        public static int WorkingDays = 6;
        public static DateTime LoginDatetime;
        public static string UTOid = "";
        public static IObjectSpace myObjectSpace;

        // Installation and connection
        public static string ConnectionString = "";
        public static DBFormat DBF;
        public static string Server = "";
        public static string StrDBName = "";
        public static string mysqlconn = "";
        public static XAFModeType XAFRunningType;
        public static string SystemName = "";
        public static string IPAdd = "";
        public static string SystemLicensekey = "";
        public static string Customer_PID = "0";
        public static string Customer_PName = "";
        public static JProduct AlbetroProduct;
        public static string AlbetroUrl = "";
        public static string AlbetroDownloadUrl = "";
        public static string JessiDownloadUrl = "";
        public static string UpdateLocation = "";
        public static bool HR_Enable;

        // Options from Settings
        public static bool AutoPhotoLoading;
        public static bool OverAllFeeDetail;
        public static bool OverAllFeeDate;
        public static bool ShowTransportFee;
        public static bool ShowHotelFee;
        public static bool TransportHostelFee;
        public static bool ShowAccounts;
        public static bool TallyExport;
        public static bool NewTransport;
        public static bool NewMember;
        public static bool NewHostel;
        public static bool NewIIT;
        public static bool NewAppliFee;
        public static bool NewRegFee;
        public static bool NewConcessions;
        public static ePostLedger AppliFeeLedger;
        public static ePostLedger NewRegFeeLedger;
        public static string StaffImageFile = "";
        public static string StudentImageFile = "";
        public static string ImageType = "";
        public static string PhotoGallery = "";
        public static string DomainName = "";
        public static string FromEmailID = "";
        public static string FromPassword = "";
        public static string SMPTName = "";
        public static string SMPTPort = "";
        public static string CCEmail = "";
        public static string CopyFolder = "";
        public static bool FIFO;
        public static bool DeptWiseStock;
        public static bool OptionalSubjectFeeStrcture;
        public static bool FeeReceiptSMS;
        public static bool SRToken;
        public static bool AlertMessageOn;
        public static bool VerifyQuantity;
        public static bool Attend;
        public static bool ShowDetail;
        public static eSalesBillGenerateType SkipShortageItems;
        public static bool ClassPromotionToSection;
        public static bool MaterialRequisition;

        // Options from YearlySettings
        public static CCEPattern CCEPattern;
        public static eChallanType ChallanType;
        public static eGroupReceipt GroupReceipt;
        public static ePrintingType GroupReceiptPrintingType;
        public static ePrintingType HiddenFeePrintingType;
        public static bool StudentPromotion;
        public static bool StudentTransfer;
        public static eTranslate TamilOnlineTranslator;
        public static string FeePrintReportName = "";

        // The user's rights
        public static bool EditReceiptPayable;
        public static bool GlobalSeqDateChange;
        public static bool EditBookReader;
        public static bool EditPromotionResult;
        public static bool ExamProgressGenerate;
        public static bool Rescore;
        public static bool StaffPerformanceReport;
        public static bool PhotoBulkUpload;
        public static bool KitchenStock;
        public static bool LibraryStock;
        public static bool StoreStock;
        public static bool ShowSupplierCredit = true;  // no right sets it: an inward's invoice, paid, approval and balance show
        public static bool PermententRemove;
        public static bool WebApplicationDataDownload;
        public static bool RTEControlColor;
        public static bool ControlFont;

        // Screen state shared between views
        public static ViewType CurrentViewType;
        public static int ERPMAsterID;
        public static int AccountsID;
        public static int ItemMasterID;
        public static int ItemReqID;
        public static int FeeReceiptID;
        public static FeeReceiptScreenType ChallanRefundFRST;
        public static string FormCalling = "";
        public static string Enq_App = "";
        public static string SMSJobID = "";
        public static bool ShowQty;
        public static bool DeptStock;
        public static bool POItemEdit;
        public static bool StuTransportEnable;
        public static DateTime TmpDt;
    }
}
