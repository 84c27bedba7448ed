/*
 * Holds one school's settings record: mail, SMS gateway, fee and ledger-posting switches, image
 * locations, print fonts and module toggles, persisted through XPO as a BaseObject. On each save,
 * OnSaving first reconciles the fee switches and then copies a chosen subset of these values into
 * the Captions members, so those members hold the values of the record last saved. The Provider
 * setter fills the SMS gateway fields with defaults when the provider is changed interactively.
 * Reading a font property unpacks a pipe-separated value into its hidden bold and size companions.
 * The SchoolId rules allow at most one record per school.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Validation;
using System.Drawing;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Settings {
    /// <summary>
    /// Registered as a default class and listed under the Settings navigation group.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Settings")]
    [System.ComponentModel.DisplayName("Settings")]
    public class Settings : BaseObject, ISchoolDependent {
        /// <summary>
        /// Backing field for FontName; it holds either a packed "name|style|size" string or, once
        /// FontName has been read, just the name part.
        /// </summary>
        string Fname;
        /// <summary>
        /// Backing field for TamilFontName, packed and unpacked the same way as Fname.
        /// </summary>
        string TamilFname;

        public Settings(Session session)
            : base(session) {
        }

        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        /// <summary>
        /// Runs before XPO writes the record. The base call comes first, then the fee switches are
        /// reconciled, then values are mirrored into Captions.
        /// </summary>
        protected override void OnSaving() {
            base.OnSaving();
            // The combined separate-entry option overrides the two single options: with
            // TransportHostelFee true, both are cleared and saved as false. This must come before
            // the Captions copy so that ShowTransportFee and ShowHotelFee receive the cleared
            // values.
            if (TransportHostelFee) {
                HostelAndMessFee = false;
                TransportFee = false;
            }
            // Several targets are named differently from their sources: Transport feeds
            // NewTransport, Library feeds NewMember, ApplicationFee feeds AppliFeeLedger and
            // PassWord feeds FromPassword. Keep each pair in step when renaming.
            Captions.AutoPhotoLoading = AutoPhotoLoading;
            Captions.OverAllFeeDetail = OverAllFeeDetail;
            Captions.ShowTransportFee = TransportFee;
            Captions.ShowHotelFee = HostelAndMessFee;
            Captions.ShowAccounts = Accounts;
            Captions.OverAllFeeDate = OverAllFeeDate;
            Captions.TransportHostelFee = TransportHostelFee;
            Captions.NewTransport = Transport;
            Captions.NewMember = Library;
            Captions.NewHostel = Hostel;
            Captions.NewIIT = IIT;
            Captions.NewAppliFee = AppliFee;
            Captions.NewRegFee = RegFee;
            Captions.AppliFeeLedger = ApplicationFee;
            Captions.NewRegFeeLedger = RegistrationFee;
            Captions.NewConcessions = ConcessionsFee;
            Captions.StaffImageFile = StaffImageFile; ;
            Captions.StudentImageFile = StudentImageFile; ;
            Captions.ImageType = ImageType;
            Captions.DomainName = DomainName;
            Captions.FromEmailID = EMailID;
            Captions.FromPassword = PassWord;
            // With no SMTP master chosen, the server name becomes an empty string instead of
            // dereferencing null; otherwise the master's Description is used.
            Captions.SMPTName = SMTP == null ? "" : SMTP.Description;
            Captions.SMPTPort = PortNo;
            Captions.CCEmail = CCEmail;
            Captions.CopyFolder = MailCopyFolder;
            Captions.FIFO = Fifo;
            Captions.DeptWiseStock = DeptWiseStock;
            Captions.OptionalSubjectFeeStrcture = OptionalSubjectFeeStructure;
            Captions.FeeReceiptSMS = FeeReceiptSMS;
            Captions.SRToken = SRToken;
            Captions.JessiDownloadUrl = JessiDownloadURL;
            Captions.UpdateLocation = UpdateLocation;
            Captions.TallyExport = TallyExport;
            Captions.PhotoGallery = PhotoGallery;
            Captions.AlertMessageOn = AlertMessageOn;
            Captions.VerifyQuantity = VerifyQuantity;
            Captions.Attend = Attend;
            Captions.ShowDetail = ShowDetail;
            Captions.SkipShortageItems = SkipShortageItems;
            Captions.ClassPromotionToSection = ClassPromotionToSection;

        }

        /// <summary>
        /// SMTP
        /// </summary>
        public string DomainName { get; set; }
        /// <summary>
        /// The SMTP lookup offers only ERPMaster rows that match this MasterName criterion.
        /// </summary>
        [DataSourceCriteria("MasterName = 65")]
        public ERPMaster SMTP { get; set; }
        public string EMailID { get; set; }
        public string PassWord { get; set; }
        /// <summary>
        /// The port is kept as text and passed unchanged to Captions.SMPTPort.
        /// </summary>
        public string PortNo { get; set; }

        /// <summary>
        /// SMS
        /// </summary>
        eSMSProvider objProvider;
        public eSMSProvider Provider {
            get { return objProvider; }
            set {
                // SetPropertyValue returns false when the value is unchanged, so re-selecting the
                // same provider keeps hand edits. IsLoading is true while XPO fills the object
                // from storage, so loaded records keep their saved gateway fields.
                if (!SetPropertyValue("Provider", ref objProvider, value) || IsLoading) return;
                // Changing Provider outside loading replaces the URL, send format, route, flash and
                // channel with this provider's defaults. Edits made to those fields before
                // choosing a provider are lost. This format takes nine placeholders, {0} to {8}.
                if (objProvider == eSMSProvider.JS) {
                    SMSUrl = "https://sms-gateway.example/api/mt";
                    SMSSendForamt = "{0}/SendSMS?user={1}&password={2}&senderid={3}&channel={4}&DCS=0&flashsms={5}&number={6}&text={7}&route={8}";
                    SMSRoute = "2";
                    SMSFlash = "0";
                    SMSChennel = "Trans";
                }
                else {
                    // Any provider other than JS gets this six-placeholder format, {0} to {5}, and
                    // blank route, flash and channel values.
                    SMSUrl = "http://sms.f9cs.com";
                    SMSSendForamt = "{0}={1}&password={2}&mobiles={3}&senderid={4}&sms={5}";
                    SMSRoute = "";
                    SMSFlash = "";
                    SMSChennel = "";
                }
            }
        }
        public string SMSUrl { get; set; }
        public string SMSSendForamt { get; set; }
        public string SMSUserName { get; set; }
        public string SMSPassword { get; set; }
        public string SMSSenderName { get; set; }
        public string SMSChennel { get; set; }
        public string SMSFlash { get; set; }
        public string SMSRoute { get; set; }
        public string SMSToken { get; set; }
        public string SMSMobileNo { get; set; }
        public string SMSSendEmailID { get; set; }
        public string TestSMSMessage { get; set; }
        /// <summary>
        /// Has no setter. Func.SMSBalance recomputes it from Provider, SMSUrl, SMSUserName and
        /// SMSPassword on every read, so changing any of those changes what it shows.
        /// </summary>
        [ImmediatePostData]
        public string SMSBalDetails {
            get { return Func.SMSBalance(Provider, SMSUrl, SMSUserName, SMSPassword); }
        }
        /// <summary>
        /// Copied to Captions.FeeReceiptSMS on save. The message templates and StudentLeaveSMS stay
        /// on this record only.
        /// </summary>
        public bool FeeReceiptSMS { get; set; }
        public string FeeReceiptSMSMsg { get; set; }
        public string LibraryBookDueSMSMsg { get; set; }
        public bool StudentLeaveSMS { get; set; }
        public string StudentLeaveSMSMsg { get; set; }


        [DisplayName("Optional Subject Wise Fee Structure")]
        public bool OptionalSubjectFeeStructure { get; set; }
        /// <summary>
        /// When true, OnSaving forces TransportFee and HostelAndMessFee to false and copies this
        /// flag to Captions.TransportHostelFee.
        /// </summary>
        [DisplayName("Tuition & Transport & Hostel & Mess Fee (Entry Separately) ")]
        public bool TransportHostelFee { get; set; }


        [DisplayName("OverAll Fee Detail")]
        public bool OverAllFeeDetail { get; set; }
        [DisplayName("OverAll Fee Due Date")]
        public bool OverAllFeeDate { get; set; }

        [DisplayName("Alert Message On")]
        public bool AlertMessageOn { get; set; }
        [DisplayName("Show Detail Record")]
        public bool ShowDetail { get; set; }
        /// <summary>
        /// Not copied to Captions in OnSaving.
        /// </summary>
        [DisplayName("School Album")]
        public bool ShowAblum { get; set; }

        /// <summary>
        /// Applies Visibility Show to TransportFee while TransportHostelFee is true. In that state
        /// OnSaving still saves the field as false.
        /// </summary>
        [Appearance("Disable Settings.TransportFee", Visibility = ViewItemVisibility.Show, Criteria = "TransportHostelFee = 'True'")]

        [DisplayName("Transport Fee (Separately) ")]
        public bool TransportFee { get; set; }
        [Appearance("Disable Settings.HostelAndMessFee", Visibility = ViewItemVisibility.Show, Criteria = "TransportHostelFee = 'True'")]

        [DisplayName("Hostel & Mess Fee (Separately) ")]
        public bool HostelAndMessFee { get; set; }
        /// <summary>
        /// Not copied to Captions in OnSaving.
        /// </summary>
        [DisplayName("library With Member Ship")]
        public bool libraryWithMemberShip { get; set; }  

        [DisplayName("Department Wise Stock")]
        public bool DeptWiseStock { get; set; }
        /// <summary>
        /// MaterialRequisition, Payroll, TimeTable and ShowExamModule are stored here only;
        /// OnSaving does not copy them.
        /// </summary>
        [DisplayName("Base Material Requisition")]
        public bool MaterialRequisition { get; set; }       
        [DisplayName("Show HR Module")]
        public bool Payroll { get; set; }
        [DisplayName("Show Time Table Module")]
        public bool TimeTable { get; set; }

        [DisplayName("Show Exam Module")]
        public bool ShowExamModule { get; set; }
        [DisplayName("Default Verify Inward Quantity")]
        public bool VerifyQuantity { get; set; }
        [DisplayName("Direct Entry Total Attendance")]
        public bool Attend { get; set; }
        [DisplayName("Automatically Inward Wise Stock Issue First-In First-Out (FIFO) Method")]
        public bool Fifo { get; set; }

        /// <summary>
        /// Typed as an enum despite the yes/no caption, and copied as is to
        /// Captions.SkipShortageItems.
        /// </summary>
        [DisplayName("Skip Shortage Items in Sales Bill Generate")]
        public eSalesBillGenerateType SkipShortageItems { get; set; }
        public eSalesBillCheckScreen SalesBillCheckScreen { get; set; }
        public bool BulkConvertOnlineFeeToReceipt { get; set; }
        public bool ExternalDataImport { get; set; }
        public bool SingleXlForAllSubjects { get; set; }
        /// <summary>
        /// Size(-1) maps to an unlimited-length column, so long connection strings are not cut to
        /// the default column size.
        /// </summary>
        [Size(-1)]
        public string WebConnectionString { get; set; }

        /// <summary>
        /// The lookup is limited to ConstantInfo rows that match this constantName and have a
        /// ShortDesc of 'A' or 'P'.
        /// </summary>
        [DataSourceCriteria("constantName = 34 and ShortDesc in ('A','P')")]
        [DisplayName("Default Promotion Status for CurrentYear ")]
        public ConstantInfo PromotionStatusCurrentYear { get; set; }
        [DisplayName("Enable ToSection in ClassPromotion")]
        public bool ClassPromotionToSection { get; set; }

        [DisplayName("Accounts (Separately) Not Direct Tally Export ")]
        public bool Accounts { get; set; }
        [DisplayName("Direct Tally Export ")]
        public bool TallyExport { get; set; }
        [DisplayName("Automatically IIT Fee Entry Generated")]
        public bool IIT { get; set; }
        [DisplayName("Automatically Hostel Fee Entry Generated")]
        public bool Hostel { get; set; }
        [DisplayName("Automatically Transport Fee Entry Generated")]
        public bool Transport { get; set; }
        [DisplayName("Automatically Library Fee Entry Generated")]
        public bool Library { get; set; }


        [DisplayName("Automatically Application Fee Entry Generated ")]
        public bool AppliFee { get; set; }
        /// <summary>
        /// Applies Visibility Show to this field while Accounts is false. The other three ledger
        /// options below carry the same rule.
        /// </summary>
        [Appearance("Disable Settings.ApplicationFee", Visibility = ViewItemVisibility.Show, Criteria = "Accounts = 'false'")]
        [DisplayName("Automatically Application Fee Legder Posting Generated ")]
        public ePostLedger ApplicationFee { get; set; }
        [DisplayName("Automatically Registration Fee Entry Generated ")]
        public bool RegFee { get; set; }
        [Appearance("Disable Settings.RegistrationFee", Visibility = ViewItemVisibility.Show, Criteria = "Accounts = 'false'")]
        [DisplayName("Automatically Registration Fee Legder Posting Generated ")]
        public ePostLedger RegistrationFee { get; set; }
        /// <summary>
        /// Unlike ApplicationFee and RegistrationFee, MiscellaneousFee and FeeReceipt are not
        /// copied to Captions in OnSaving.
        /// </summary>
        [Appearance("Disable Settings.MiscellaneousFee", Visibility = ViewItemVisibility.Show, Criteria = "Accounts = 'false'")]
        [DisplayName("Automatically MiscellaneousFee Fee Legder Posting Generated ")]
        public ePostLedger MiscellaneousFee { get; set; }
        [Appearance("Disable Settings.FeeReceipt", Visibility = ViewItemVisibility.Show, Criteria = "Accounts = 'false'")]
        [DisplayName("Automatically FeeReceipt Fee Legder Posting Generated ")]
        public ePostLedger FeeReceipt { get; set; }
        /// <summary>
        /// These three posting switches are stored on this record only.
        /// </summary>
        public bool PurchaseInwardPosting { get; set; }
        public bool FuelPurchasePosting { get; set; }
        public bool DebitNotePosting { get; set; }   
        [DisplayName("Automatically Concessions Fee Entry Generated ")]
        public bool ConcessionsFee { get; set; }


        [DisplayName("Automatically Student & Staff Photo UPloading ")]
        public bool AutoPhotoLoading { get; set; }
        [DisplayName("Automatically Student Image Upload Location")]
        public string StudentImageFile { get; set; }
        [DisplayName("Automatically Staff Image Upload Location")]
        public string StaffImageFile { get; set; }
        [DisplayName("PhotoGallery Location")]
        public string PhotoGallery { get; set; }
        /// <summary>
        /// Free text, copied unchanged to Captions.ImageType.
        /// </summary>
        [DisplayName("Automatically Upload Image Type")]
        public string ImageType { get; set; }

        [DisplayName("Automatically Stationery Receipt Token")]
        public bool SRToken { get; set; }
        [DisplayName("Jessi Download IP")]
        public string JessiDownloadURL { get; set; }

        [DisplayName("Print Preview Font Name")]
        public string FontName {
            // Reading unpacks a value of the form name|style|size. For "Name|Bold|12", the field
            // becomes "Name", Bold becomes FontStyle.Bold (the parse ignores case) and FontSize
            // becomes 12. The field is overwritten directly, not through SetPropertyValue.
            get {
                if (Fname != null) {
                    String[] f = Fname.Split('|');
                    try {
                        this.Fname = f[0];
                        this.Bold = (FontStyle)Enum.Parse(typeof(FontStyle), f[1], true);
                        this.FontSize = Convert.ToDouble(f[2]);
                    } catch { }
                }
                return Fname;
            }
            // The setter stores the raw string; unpacking happens only on the next read.
            set { SetPropertyValue("FontName", ref Fname, value); }
        }

        /// <summary>
        /// Set only by the FontName getter, and hidden and read-only in views.
        /// </summary>
        [DisplayName("Print Preview Font Bold")]
        [ModelDefault("AllowEdit", "false"), VisibleInDetailView(false), VisibleInListView(false)]
        public FontStyle Bold { get; set; }

        [DisplayName("Print Preview Font Size")]
        [ModelDefault("AllowEdit", "false"), VisibleInDetailView(false), VisibleInListView(false)]
        public double FontSize { get; set; }

        [DisplayName("Tamil Font Name")]
        public string TamilFontName {
            // Same unpacking as FontName, writing TamilBold and TamilFontSize from the second and
            // third parts.
            get {
                if (TamilFname != null) {
                    String[] f = TamilFname.Split('|');
                    try {
                        this.TamilFname = f[0];
                        this.TamilBold = (FontStyle)Enum.Parse(typeof(FontStyle), f[1], true);
                        this.TamilFontSize = Convert.ToDouble(f[2]);
                    } catch { }
                }
                return TamilFname;
            }
            set { SetPropertyValue("TamilFontName", ref TamilFname, value); }
        }

        /// <summary>
        /// Set only by the TamilFontName getter, and hidden and read-only in views.
        /// </summary>
        [DisplayName("Tamil Font Bold")]
        [ModelDefault("AllowEdit", "false"), VisibleInDetailView(false), VisibleInListView(false)]
        public FontStyle TamilBold { get; set; }

        [DisplayName("Tamil Font Size")]
        [ModelDefault("AllowEdit", "false"), VisibleInDetailView(false), VisibleInListView(false)]
        public double TamilFontSize { get; set; }

        /// <summary>
        /// Copied to Captions.CopyFolder on save, and CCEmail is copied to Captions.CCEmail.
        /// </summary>
        [DisplayName("Purchase Order Mail Copy Folder ")]
        public string MailCopyFolder { get; set; }
        [DisplayName("Purchase Order Copy Email ID ")]
        public string CCEmail { get; set; }

        /// <summary>
        /// Not copied to Captions in OnSaving.
        /// </summary>
        [DisplayName("Print Preview Image Alignment")]
        public eAlign ImageAlign { get; set; }

        [DisplayName("Latest Update Share Location")]
        public string UpdateLocation { get; set; }

        /// <summary>
        /// Read-only in the UI, and the lookup is limited to the current user's school. The
        /// required and unique rules run at save, so each Settings record needs a school and no two
        /// records can share one.
        /// </summary>
        [Appearance("SchoolID ", Enabled = false),
        DataSourceCriteria("Oid = CurrentUserSchoolId()"),
        RuleRequiredField("RuleRequiredField for Settings.SchoolId", DefaultContexts.Save),
        RuleUniqueValue("RuleUniqueValue for Settings.SchoolId", DefaultContexts.Save)    ]
        public School SchoolId {
            // The value lives in XPO's property store and is read and written by name through
            // GetPropertyValue and SetPropertyValue.
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        } 
    }
}
