/*
 * Runs the logon for a user who also picks a school and an academic year. Authenticate validates
 * the CustomLogonParameters held in the field, then checks the user and password. It then copies
 * school, year, user rights and per-school settings into static Captions fields. It finds or
 * creates rows for that school and year: finance and pay years, the workstation record, receipt
 * sequences, a first-term assessment setting and a tracking row. These are saved in one
 * CommitChanges before the sequence generator is set up. Logoff swaps in a fresh parameters
 * object, and RegisterFont installs font files found under the settings' copy folder.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Text;
using Microsoft.Win32;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Scholastic;
using ZalroTor.Module.BusinessObjects.Payroll;
using System.Security.Cryptography;
using System.Drawing;

namespace ZalroTor.Module
{
    public class CustomAuthentication : AuthenticationBase, IAuthenticationStandard
    {
        #region AddFontResource  
        /// <summary>
        /// Native GDI font-resource entry points; RegisterFont calls the private AddFontResource to
        /// load a newly copied font file into the running system.
        /// </summary>
        [DllImport("gdi32", EntryPoint = "AddFontResource")]
        public static extern int AddFontResourceA(string lpFileName);

        [DllImport("gdi32.dll")]
        private static extern int AddFontResource(string lpszFilename);
        [DllImport("gdi32.dll")]
        private static extern int CreateScalableFontResource(uint fdwHidden, string lpszFontRes, string lpszFontFile, string lpszCurrentPath);
        #endregion

        /// <summary>
        /// The logon window edits this object, which LogonParameters exposes; Authenticate reads it
        /// and Logoff replaces it.
        /// </summary>
        private CustomLogonParameters logonParameters;

        public CustomAuthentication()
        {
            logonParameters = new CustomLogonParameters();
        }

        public override void Logoff()
        {
            base.Logoff();
            // A new object drops the school, year and user picked for the session that just ended.
            logonParameters = new CustomLogonParameters();
        }

        public override void ClearSecuredLogonParameters()
        {
            // Only the password is blanked before the base call; the school, year and user name
            // stay filled in on the parameters object.
            logonParameters.Password = String.Empty;
            base.ClearSecuredLogonParameters();
        }
        /// <summary>
        /// Any failed check throws ArgumentNullException or AuthenticationException, so none of the
        /// lookups, creations or the commit below run for a rejected logon. On success it returns
        /// the UserAccess found by user name.
        /// </summary>
        public override object Authenticate(IObjectSpace objectSpace)
        {
            #region Validation 1
            bool LogonSuccess = true;
            CustomLogonParameters currentLogonParameters = logonParameters;

            // School and AcademicYear are checked for null first, so an unset selection raises
            // this message.
            if (currentLogonParameters.School == null || String.IsNullOrEmpty(currentLogonParameters.School.FullName))
            {
                LogonSuccess = false;
                throw new ArgumentNullException("School", "Please Select The School Name . . . ");
            }
            if (currentLogonParameters.AcademicYear == null || String.IsNullOrEmpty(currentLogonParameters.AcademicYear.AcademicYear))
            {
                LogonSuccess = false;
                throw new ArgumentNullException("AcademicYear", "Please Select The Academic Year . . . ");
            }
            if (String.IsNullOrEmpty(currentLogonParameters.AcademicYear.AcademicYear))
            {
                LogonSuccess = false;
                throw new ArgumentNullException("AcademicYear", "Please Select The Academic Year . . . ");
            }
            if (String.IsNullOrEmpty(currentLogonParameters.UserName))
            {
                LogonSuccess = false;
                throw new ArgumentNullException("Login As", "Please Select The Valid User Name . . . ");
            }
            // The user is found by exact UserName, and the stored password is checked with
            // ComparePassword against the typed one.
            UserAccess user = objectSpace.FindObject<UserAccess>(new BinaryOperator("UserName", currentLogonParameters.UserName));
            if (user == null)
            {
                LogonSuccess = false;
                throw new AuthenticationException(currentLogonParameters.LoginAs.UserName, "UserName Not Available");
            }
            if (!user.ComparePassword(currentLogonParameters.Password))
            {
                LogonSuccess = false;
                throw new AuthenticationException(currentLogonParameters.LoginAs.UserName, "Password mismatch.");
            }
            if (!LogonSuccess) return false;
            #endregion

            #region Global Variable Service
            // Captions members are static, so these values are shared by the whole process and
            // overwritten on every logon.
            Captions.GlobalAcademicYearStartDate = currentLogonParameters.AcademicYear.StartDate;
            Captions.GlobalAcademicYearEndDate = currentLogonParameters.AcademicYear.EndDate;
            Captions.GlobalUserName = currentLogonParameters.LoginAs.UserName;
            Captions.GlobalSchoolName = currentLogonParameters.School.Name;
            Captions.GlobalAcademicYear = currentLogonParameters.AcademicYear.AcademicYear;
            Captions.Ayear = currentLogonParameters.AcademicYear;
            Captions.School = currentLogonParameters.School;
            // A school with no Board leaves both board captions at whatever they held before.
            if (currentLogonParameters.School.Board != null)
            {
                Captions.GlobalSchoolBoard = currentLogonParameters.School.Board.Description;
                Captions.GlobalSchoolBoardSD = currentLogonParameters.School.Board.ShortDesc;
            }
            
            Captions.LoginDatetime = DateTime.Now;
            // Zero is treated as unset and becomes 6; a school with 5 keeps 5.
            if (currentLogonParameters.School.WorkingDays == 0) Captions.WorkingDays = 6; else Captions.WorkingDays = currentLogonParameters.School.WorkingDays;
            // Reset first so an administrator flag from an earlier logon in the same process
            // cannot carry over to this user.
            Captions.IsAdministrator = false;

            #endregion

            if (user != null)
            {
                // The flag turns true only if a role's name is exactly "Administrators"; the loop
                // stops at the first match.
                foreach (PermissionPolicyRole role in user.Roles)
                {
                    if (role.Name == "Administrators")
                    {
                        Captions.IsAdministrator = true;
                        break;
                    }
                }
                // Per-user feature rights are copied from the user record into the static
                // captions.
                Captions.StoreStock = user.InventroyItem;
                Captions.LibraryStock = user.LibraryBook;
                Captions.KitchenStock = user.MessItem;
                Captions.PhotoBulkUpload = user.PhotoBulkUpload;
                Captions.PermententRemove = user.PermententRemove;
            }

            #region General Settings
            
            // Settings are per school; when no row exists, every settings caption below keeps its
            // previous value.
            Settings settings = objectSpace.FindObject<Settings>(CriteriaOperator.Parse("SchoolId = ?", currentLogonParameters.School.Oid));
            if (settings != null)
            {
                // An empty download URL is filled from the current caption value, so the Save
                // below stores that value on the row.
                if (settings.JessiDownloadURL == null) settings.JessiDownloadURL = Captions.JessiDownloadUrl;
                Captions.ShowHotelFee = settings.HostelAndMessFee;
                Captions.ShowAccounts = settings.Accounts;
                Captions.OverAllFeeDetail = settings.OverAllFeeDetail;
                Captions.OverAllFeeDate = settings.OverAllFeeDate;
                Captions.ShowTransportFee = settings.TransportFee;
                Captions.JessiDownloadUrl = settings.JessiDownloadURL;

                Captions.NewConcessions = settings.ConcessionsFee;
                Captions.NewAppliFee = settings.AppliFee;
                Captions.NewRegFee = settings.RegFee;
                Captions.AppliFeeLedger = settings.ApplicationFee;
                Captions.NewRegFeeLedger = settings.RegistrationFee;
                Captions.NewTransport = settings.Transport;
                Captions.NewMember = settings.Library;
                Captions.NewHostel = settings.Hostel;
                Captions.NewIIT = settings.IIT;

                Captions.StaffImageFile = settings.StaffImageFile;
                Captions.StudentImageFile = settings.StudentImageFile;
                Captions.ImageType = settings.ImageType;
                Captions.AutoPhotoLoading = settings.AutoPhotoLoading;

                // Email Configuration
                Captions.DomainName = (settings.DomainName == null) ? "" : settings.DomainName;
                Captions.FromEmailID = (settings.EMailID == null) ? "" : settings.EMailID;
                Captions.FromPassword = (settings.PassWord == null) ? "" : settings.PassWord;
                Captions.SMPTName = (settings.SMTP == null) ? "" : settings.SMTP.Description;
                Captions.SMPTPort = (settings.PortNo == null) ? "" : settings.PortNo;
                Captions.CCEmail = settings.CCEmail;
                Captions.CopyFolder = settings.MailCopyFolder;

                Captions.FIFO = settings.Fifo;
                Captions.SRToken = settings.SRToken;
                Captions.DeptWiseStock = settings.DeptWiseStock;
                Captions.OptionalSubjectFeeStrcture = settings.OptionalSubjectFeeStructure;

                Captions.FeeReceiptSMS = settings.FeeReceiptSMS;
                Captions.UpdateLocation = settings.UpdateLocation;
                Captions.TallyExport= settings.TallyExport;
                Captions.PhotoGallery=settings.PhotoGallery;

                Captions.AlertMessageOn = settings.AlertMessageOn;
                Captions.VerifyQuantity = settings.VerifyQuantity;
                Captions.Attend = settings.Attend;
                Captions.ShowDetail = settings.ShowDetail;
                Captions.HR_Enable = settings.Payroll;

                // Fonts are installed only when a copy folder is set, and RegisterFont looks in
                // its Font subfolder.
                if (settings.MailCopyFolder != null) RegisterFont(Captions.CopyFolder);
                // Save only marks the change; it is written by the CommitChanges near the end.
                settings.Save();
            }
            #endregion

            #region Finance Years

            // The finance year is matched on the academic year's StartYear alone.
            FinanceYearMaster FinYear = objectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("StartYear = ? ", currentLogonParameters.AcademicYear.StartYear));
            if (FinYear != null)
            {
                Captions.GlobalFinanceYear = FinYear.FinanceYear;
                Captions.GlobalFinancialStartDate = FinYear.StartDate;
                Captions.GlobalFinancialEndDate = FinYear.EndDate;
            }
            else
            {
                FinYear = objectSpace.CreateObject<FinanceYearMaster>();
                // A new finance year is named from the two years with a hyphen, and both dates are
                // moved one month earlier. For example, a year from the 1st of June to the 31st of
                // May gives the 1st of May to the 30th of April, since AddMonths keeps the day
                // inside the shorter month.
                FinYear.FinanceYear = String.Format("{0}-{1}", currentLogonParameters.AcademicYear.StartYear.ToString(), currentLogonParameters.AcademicYear.EndYear.ToString());
                FinYear.StartDate = currentLogonParameters.AcademicYear.StartDate.AddMonths(-1);
                FinYear.EndDate = currentLogonParameters.AcademicYear.EndDate.AddMonths(-1);
                FinYear.StartYear = currentLogonParameters.AcademicYear.StartYear;
                FinYear.EndYear = currentLogonParameters.AcademicYear.EndYear;
                Captions.GlobalFinanceYear = FinYear.FinanceYear;
                Captions.GlobalFinancialStartDate = FinYear.StartDate;
                Captions.GlobalFinancialEndDate = FinYear.EndDate;

            }
            // A pay year is found or built only when the Payroll setting is on, with the same
            // naming and one-month shift as the finance year.
            if (Captions.HR_Enable)
            {
                IGenericYear PYear = objectSpace.FindObject<IGenericYear>(CriteriaOperator.Parse("StartYear = ? ", currentLogonParameters.AcademicYear.StartYear));
                if (PYear != null)
                {
                    Captions.GlobalYear = PYear.PayYear;
                    Captions.GlobalYearStartDate = PYear.StartDate;
                    Captions.GlobalYearEndDate = PYear.EndDate;
                }
                else
                {
                    PYear = objectSpace.CreateObject<IGenericYear>();
                    PYear.PayYear = String.Format("{0}-{1}", currentLogonParameters.AcademicYear.StartYear.ToString(), currentLogonParameters.AcademicYear.EndYear.ToString());
                    PYear.StartDate = currentLogonParameters.AcademicYear.StartDate.AddMonths(-1);
                    PYear.EndDate = currentLogonParameters.AcademicYear.EndDate.AddMonths(-1);
                    PYear.StartYear = currentLogonParameters.AcademicYear.StartYear;
                    PYear.EndYear = currentLogonParameters.AcademicYear.EndYear;
                    Captions.GlobalYear = PYear.PayYear;
                    Captions.GlobalYearStartDate = PYear.StartDate;
                    Captions.GlobalYearEndDate = PYear.EndDate;

                }
            }
            #endregion         

                    #region Location-System name Captons

           
            // The workstation row is keyed on both system name and IP taken from Captions, so a
            // machine whose IP changes gets a new row.
            DataLocation dataLocation = objectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("SystemName = ? and IP = ?", Captions.SystemName, Captions.IPAdd));
            if (dataLocation == null)
            {
                // A new row is marked as a client, set active, and given port 1 and the default
                // reader rate string.
                dataLocation = objectSpace.CreateObject<DataLocation>();
                dataLocation.Location = "Client";
                dataLocation.SystemName = Captions.SystemName;
                dataLocation.IP = Captions.IPAdd;
                dataLocation.Deactive = false;
                dataLocation.BarcodeReaderPort = 1;
                dataLocation.BarcodeReaderRate = "1200,e,7,1";
                dataLocation.LicenseKey = Captions.SystemLicensekey;
            }
            else
            {
                // Existing rows get the port and rate defaults only where they are 0 or missing;
                // IP, license key and last access time are refreshed each logon.
                if (dataLocation.BarcodeReaderPort == 0)
                    dataLocation.BarcodeReaderPort = 1;
                if (dataLocation.BarcodeReaderRate == null)
                    dataLocation.BarcodeReaderRate = "1200,e,7,1";
                dataLocation.IP = Captions.IPAdd;
                dataLocation.LicenseKey = Captions.SystemLicensekey;
                dataLocation.LastAccessTime = DateTime.Now;
                dataLocation.Save();
            }

            #endregion

            #region SequenceReceipt Number
            // School and year are fetched again through this object space so the new rows below
            // reference objects from the session they are committed in.
            School schoolId = objectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = ?", currentLogonParameters.School.Oid));
                AcademicYearMaster academicYearId = objectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = ?", currentLogonParameters.AcademicYear.Oid));

                // One Sequence per school, academic year and receipt type, with ModelName holding
                // the enum name. A missing one is created with NextSequence 1 and a two-letter
                // prefix; tuition receipts use TU.
                Sequence TFeesequence = ((XPObjectSpace)objectSpace).Session.FindObject<Sequence>(CriteriaOperator.Parse("School = ? and AcademicYear = ? and ModelName= ?", schoolId, academicYearId, FeeReceiptScreenType.TuitionFeeReceipt.ToString()));
                if (TFeesequence == null)
                {
                    TFeesequence = objectSpace.CreateObject<Sequence>();
                    TFeesequence.AcademicYear = academicYearId;
                    TFeesequence.School = schoolId;
                    TFeesequence.SchoolId = schoolId;
                    TFeesequence.ModelName = FeeReceiptScreenType.TuitionFeeReceipt.ToString();
                    TFeesequence.NextSequence = 1;
                    TFeesequence.PreFixCode = "TU";
                }

                // Hostel receipts use the prefix HM.
                Sequence HAMFeesequence = ((XPObjectSpace)objectSpace).Session.FindObject<Sequence>(CriteriaOperator.Parse("School = ? and AcademicYear = ? and ModelName= ?", schoolId, academicYearId, FeeReceiptScreenType.HostelReceipt.ToString()));
                if (HAMFeesequence == null)
                {
                    HAMFeesequence = objectSpace.CreateObject<Sequence>();
                    HAMFeesequence.AcademicYear = academicYearId;
                    HAMFeesequence.School = schoolId;
                    HAMFeesequence.SchoolId = schoolId;
                    HAMFeesequence.ModelName = FeeReceiptScreenType.HostelReceipt.ToString();
                    HAMFeesequence.NextSequence = 1;
                    HAMFeesequence.PreFixCode = "HM";
                }

                // Bus fee receipts use the prefix TF.
                Sequence BusFeesequence = ((XPObjectSpace)objectSpace).Session.FindObject<Sequence>(CriteriaOperator.Parse("School = ? and AcademicYear = ? and ModelName= ?", schoolId, academicYearId, FeeReceiptScreenType.BusFeeReceipt.ToString()));
                if (BusFeesequence == null)
                {
                    BusFeesequence = objectSpace.CreateObject<Sequence>();
                    BusFeesequence.AcademicYear = academicYearId;
                    BusFeesequence.School = schoolId;
                    BusFeesequence.SchoolId = schoolId;
                    BusFeesequence.ModelName = FeeReceiptScreenType.BusFeeReceipt.ToString();
                    BusFeesequence.NextSequence = 1;
                    BusFeesequence.PreFixCode = "TF";
                }

                // Catering, stationery and activity receipts all use the prefix SA.
                Sequence CATFeesequence = ((XPObjectSpace)objectSpace).Session.FindObject<Sequence>(CriteriaOperator.Parse("School = ? and AcademicYear = ? and ModelName= ?", schoolId, academicYearId, FeeReceiptScreenType.CateringReceipt.ToString()));
                if (CATFeesequence == null)
                {
                    CATFeesequence = objectSpace.CreateObject<Sequence>();
                    CATFeesequence.AcademicYear = academicYearId;
                    CATFeesequence.School = schoolId;
                    CATFeesequence.SchoolId = schoolId;
                    CATFeesequence.ModelName = FeeReceiptScreenType.CateringReceipt.ToString();
                    CATFeesequence.NextSequence = 1;
                    CATFeesequence.PreFixCode = "SA";
                }

                Sequence STNFeesequence = ((XPObjectSpace)objectSpace).Session.FindObject<Sequence>(CriteriaOperator.Parse("School = ? and AcademicYear = ? and ModelName= ?", schoolId, academicYearId, FeeReceiptScreenType.StationeryReceipt.ToString()));
                if (STNFeesequence == null)
                {
                    STNFeesequence = objectSpace.CreateObject<Sequence>();
                    STNFeesequence.AcademicYear = academicYearId;
                    STNFeesequence.School = schoolId;
                    STNFeesequence.SchoolId = schoolId;
                    STNFeesequence.ModelName = FeeReceiptScreenType.StationeryReceipt.ToString();
                    STNFeesequence.NextSequence = 1;
                    STNFeesequence.PreFixCode = "SA";
                }

                Sequence EACTFeesequence = ((XPObjectSpace)objectSpace).Session.FindObject<Sequence>(CriteriaOperator.Parse("School = ? and AcademicYear = ? and ModelName= ?", schoolId, academicYearId, FeeReceiptScreenType.ActivityReceipt.ToString()));
                if (EACTFeesequence == null)
                {
                    EACTFeesequence = objectSpace.CreateObject<Sequence>();
                    EACTFeesequence.AcademicYear = academicYearId;
                    EACTFeesequence.School = schoolId;
                    EACTFeesequence.SchoolId = schoolId;
                    EACTFeesequence.ModelName = FeeReceiptScreenType.ActivityReceipt.ToString();
                    EACTFeesequence.NextSequence = 1;
                    EACTFeesequence.PreFixCode = "SA";
                }
            #endregion

            #region 1,2,3 Term Exam Calculation Setting
            // The term and its components are ConstantInfo rows picked by constant number and
            // text; if one is not found, the reference stored below is null.
            ConstantInfo ConstantId = objectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 121 and Description = 'Term1'"));

            // The lookup matches only the term and MainSubjects; the school and year are set only
            // on a row created here.
            AssessmentSetting assessmentsetting = objectSpace.FindObject<AssessmentSetting>(CriteriaOperator.Parse("Assessments = ? and SubjectCategory = ?", ConstantId, SubjectCategory.MainSubjects));
            if (assessmentsetting == null)
            {
                assessmentsetting = objectSpace.CreateObject<AssessmentSetting>();
                assessmentsetting.Assessments = ConstantId;
                assessmentsetting.SubjectCategory = SubjectCategory.MainSubjects;
                assessmentsetting.Description = "First Term Exam Generate Setting";

                assessmentsetting.SchoolId = schoolId;
                assessmentsetting.AcademicYearId = academicYearId;

                ConstantInfo FAConstantId1 = objectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 141 and ShortDesc = 'FA1'"));
                AssessmentSettingDetail AssessFA1 = objectSpace.CreateObject<AssessmentSettingDetail>();
                AssessFA1.Assessments = FAConstantId1;
                AssessFA1.MasterId = assessmentsetting;
                // Each detail row points back to the setting through MasterId; the weights are 10
                // for FA1, 10 for FA2 and 30 for SA1, 50 in all.
                AssessFA1.Percetage = 10;

                ConstantInfo FAConstantId2 = objectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 141 and ShortDesc = 'FA2'"));
                AssessmentSettingDetail AssessFA2 = objectSpace.CreateObject<AssessmentSettingDetail>();
                AssessFA2.Assessments = FAConstantId2;
                AssessFA2.MasterId = assessmentsetting;
                AssessFA2.Percetage = 10;

                ConstantInfo SAConstantId2 = objectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 141 and ShortDesc = 'SA1'"));
                AssessmentSettingDetail AssessSA2 = objectSpace.CreateObject<AssessmentSettingDetail>();
                AssessSA2.Assessments = SAConstantId2;
                AssessSA2.MasterId = assessmentsetting;
                AssessSA2.Percetage = 30;
            }

            #endregion            

            // Yearly settings for the chosen school and year; if none exist, these captions keep
            // earlier values.
            YearlySettings yearlySettings = objectSpace.FindObject<YearlySettings>(CriteriaOperator.Parse("AcademicYearId = ? and SchoolId = ?", currentLogonParameters.AcademicYear.Oid, currentLogonParameters.School.Oid));
            if (yearlySettings != null)
            {
                Captions.ChallanType = yearlySettings.ChallanType;
                Captions.GroupReceipt = yearlySettings.GroupReceiptType;
                Captions.HiddenFeePrintingType = yearlySettings.HiddenFeePrintingType;
                Captions.GroupReceiptPrintingType = yearlySettings.GroupReceiptPrintingType;
                Captions.StudentTransfer = yearlySettings.StudentPromotion;
                Captions.CCEPattern = yearlySettings.CCEPattern;
            }

            // The next year's settings are the row whose year starts in the current EndYear. For
            // example, a year ending 11 matches the year starting 11. Its StudentPromotion feeds
            // Captions.StudentPromotion, while the current year's value went to StudentTransfer.
            YearlySettings nextYearSettings = objectSpace.FindObject<YearlySettings>(CriteriaOperator.Parse("AcademicYearId.StartYear= ? and SchoolId = ?", currentLogonParameters.AcademicYear.EndYear, currentLogonParameters.School.Oid));
            if (nextYearSettings != null)
            {
                Captions.StudentPromotion = nextYearSettings.StudentPromotion;
            }



            // The session's tracking row; closing the program stamps its logout time through
            // Captions.UTOid (MyShowViewStrategy).
            UserTracking userTracking = objectSpace.CreateObject<UserTracking>();
            // The tracking row records school, year, user, login time, machine name and IP for
            // this session.
            userTracking.SchoolId = schoolId;
            userTracking.AcademicYearId = academicYearId;
            userTracking.LoginUser = user;
            userTracking.LoginDateTime = Captions.LoginDatetime;
            userTracking.SystemName = Captions.SystemName;
            userTracking.IP = Captions.IPAdd;

            // One commit saves the settings change, the new year rows, the workstation record, the
            // sequences, the assessment defaults and the tracking row together.
            objectSpace.CommitChanges();
            // Built after the commit so the key carries the saved row's Oid, in the form
            // TypeName(Oid).
            Captions.UTOid = String.Format("{0}({1})", userTracking.GetType().Name, userTracking.Oid);

            // The sequence generator is set up after the commit and registered for every
            // persistent type under this user's name.
            SequenceGeneratorInitializer.Initialize();
            SequenceGenerator.RegisterSequences(XafTypesInfo.Instance.PersistentTypes, currentLogonParameters.UserName);
            // The user is looked up again by name, and the object returned here becomes the
            // logged-on user.
            return objectSpace.FindObject<UserAccess>(new BinaryOperator("UserName", currentLogonParameters.UserName));
        }


        public override IList<Type> GetBusinessClasses()
        {
            // CustomLogonParameters is listed so XAF knows the type behind the logon window.
            return new Type[] { typeof(CustomLogonParameters) };
        }
        public override bool AskLogonParametersViaUI
        {
            // True makes XAF show the logon window to fill in logonParameters before Authenticate
            // runs.
            get { return true; }
        }

        public override object LogonParameters
        {
            get { return logonParameters; }
        }
        public override bool IsLogoffEnabled
        {
            get { return true; }
        }
   

        /// <summary>
        /// A file name that parses as a 32-hex-digit GUID is placed four folders deep by its first
        /// four characters; for example "ab12…" goes to Images\a\b\1\2\ab12…. Any other name goes
        /// directly under Images. The folder is created if missing and the full file path is
        /// returned.
        /// </summary>
        string GetImageFilePath(string fileName)
        {
            string path = "Images";
            Guid guid;
            if (Guid.TryParseExact(fileName, "N", out guid))
            {
                path = Path.Combine(path, fileName.Substring(0, 1), fileName.Substring(1, 1), fileName.Substring(2, 1), fileName.Substring(3, 1));
            }
            Directory.CreateDirectory(path);
            return Path.Combine(path, fileName);
        }

        /// <summary>
        /// Installs each file from FilePath\Font that is not yet in the system Fonts folder. It
        /// copies the file there, reads its family name, loads it with AddFontResource and records
        /// name and file under the machine Fonts registry key. Any failure is rethrown as an
        /// AuthenticationException, which ends the logon that called it.
        /// </summary>
        private static void RegisterFont(string FilePath)
        {
            // Returns quietly when the copy folder has no Font subfolder.
            if (!Directory.Exists(FilePath + "\\Font")) return;

            string fString;
            System.IO.DirectoryInfo theFolder = new System.IO.DirectoryInfo(FilePath + "\\Font");
            foreach (System.IO.FileInfo NextFile in theFolder.GetFiles())
            {
                fString = NextFile.ToString();
                string FontFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), fString);
                // Files already present in the system Fonts folder are skipped, so later logons
                // copy nothing again.
                if (!File.Exists(FontFile))
                {
                    //The file is not already there
                    try
                    {
                        if (FilePath == null)
                            File.Copy(Path.Combine(Directory.GetCurrentDirectory(), fString), FontFile);//must have admin priviliges to write file
                        else
                            File.Copy(NextFile.FullName.ToString(), FontFile);

                        PrivateFontCollection pfc = new PrivateFontCollection();
                        pfc.AddFontFile(FontFile);
                        // The first family name in the font file becomes the registry value name,
                        // with the bare file name as its data.
                        string fontName = pfc.Families[0].Name;

                        AddFontResource(FontFile);
                        Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Fonts", fontName, fString, RegistryValueKind.String);
                    }
                    catch (Exception ex)
                    {
                        throw new AuthenticationException("Information", ex.Message + "Tamil Font Name Not Found");
                    }
                }
            }
        }
    }
}
