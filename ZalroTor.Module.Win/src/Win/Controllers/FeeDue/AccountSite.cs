/*
 * Pulls school data from a MySQL web portal into the local XAF database and turns online fee
 * payments into ledger vouchers, through three list-view actions chosen by the view's object type.
 * Each action first sets Captions.mysqlconn from the school's Settings row and probes the portal
 * with a query on sm_schools. The student download runs insertProcess three times (classes, then
 * sections, then students). Each row handler finds or creates records by name in
 * Captions.myObjectSpace and commits each record. The receipt download reads daily fee totals for
 * a chosen date range and passes each total to SaveVoucher_fn, which writes a credit row and a
 * debit row in LedgerBook that share one transaction code and one voucher number.
 */
using System;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Payroll;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Templates;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Microsoft.VisualBasic;
using DevExpress.XtraGrid.Localization;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;
using ZalroTor.Module.BusinessObjects.Settings;
using System.Windows.Forms;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.Win.Editors;
using DevExpress.XtraSplashScreen;
using ZalroTor.Module.RupeesInWords;
namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    /// <summary>
    /// WebdataDownload.
    /// </summary>
    public class AccountSite : ViewController<DevExpress.ExpressApp.ListView>
    {
        /// <summary>
        /// The three actions are created in the constructor and shown or hidden per view in
        /// OnActivated. They all use the F1 shortcut, which works because OnActivated enables at
        /// most one of them for any view.
        /// </summary>
        private SimpleAction actionChallanGenStudent;
        private SimpleAction actionStudentSection;
        private SimpleAction actionEmployeeMaster;
        public static GridView myGridView;
        /// <summary>
        /// Set to TodayCollection by SaveVoucher_fn and stored as an int in the VoucherType of each
        /// LedgerBook row it writes.
        /// </summary>
        private VoucherType vhtype = VoucherType.None;
        /// <summary>
        /// Container created by InitializeComponent, passed to RegisterActions and released in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public AccountSite() {
            // InitializeComponent creates the components container, so it has to run before the
            // container is passed to RegisterActions.
            InitializeComponent();
            RegisterActions(components);

            // TargetObjectType is reassigned below and ends as null, so the controller activates
            // for list views of any type. Which action appears is decided in OnActivated, not by
            // these assignments.
            TargetViewType = ViewType.ListView;
            TargetObjectType = typeof(LedgerBook);
            // Made visible only for LedgerBook list views; downloads fee payments for a date range
            // as receipt vouchers.
            actionChallanGenStudent = new SimpleAction(this, "StudentreceiptLedgerBook", PredefinedCategory.View)
            {
                Caption = "Download Receipt",
                Shortcut = "F1",
                ImageName = "BO_Contract",
                PaintStyle = ActionItemPaintStyle.Caption
            };

            actionChallanGenStudent.Execute += actionReceiptDownload_Execute;

            TargetObjectType = typeof(StudentSection);
            // Made visible only for StudentSection list views; imports classes, sections and
            // students.
            actionStudentSection = new SimpleAction(this, "StudentSection", PredefinedCategory.View)
            {
                Caption = "Download Student",
                Shortcut = "F1",
                ImageName = "BO_Contract",
                PaintStyle = ActionItemPaintStyle.Caption
            };

            actionStudentSection.Execute += actionStudentSectionDownload_Execute;


            TargetObjectType = null;
            // Made visible only for views whose object type is exactly IEmployeeMaster.
            actionEmployeeMaster = new SimpleAction(this, "EmployeeMaster", PredefinedCategory.View)
            {
                Caption = "Upload Staff",
                Shortcut = "F1",
                ImageName = "BO_Contract",
                PaintStyle = ActionItemPaintStyle.Caption
            };

            actionEmployeeMaster.Execute += actionEmployeeMasterUpload_Execute;
        }

        protected override void OnActivated() {
            base.OnActivated();
            // All three actions start hidden under the shared "ObjectType" key. A later
            // SetItemValue with the same key replaces this false, so an action becomes visible
            // only if its check below passes.
            actionEmployeeMaster.Active.SetItemValue("ObjectType", false);
            actionChallanGenStudent.Active.SetItemValue("ObjectType", false);
            actionStudentSection.Active.SetItemValue("ObjectType", false);

            // Each check needs both an exact match of the view's object type and the
            // Captions.WebApplicationDataDownload flag. Because the types differ, at most one
            // action is enabled. For example, a StudentSection list view with the flag off leaves
            // all three hidden.
            if (View.ObjectTypeInfo.Type == typeof(LedgerBook) && Captions.WebApplicationDataDownload)
                actionChallanGenStudent.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(LedgerBook));

            if (View.ObjectTypeInfo.Type == typeof(StudentSection) && Captions.WebApplicationDataDownload)
                actionStudentSection.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(StudentSection));

            if (View.ObjectTypeInfo.Type == typeof(IEmployeeMaster) && Captions.WebApplicationDataDownload)
                actionEmployeeMaster.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(IEmployeeMaster));


        }

        private void actionEmployeeMasterUpload_Execute(object sender, SimpleActionExecuteEventArgs e) {
            // The current school's Settings row is read through the view's object space. Without
            // one, the handler stops with a message before anything is sent to MySQL.
            var n = (XPObjectSpace)View.ObjectSpace;
            Settings mySettings = n.FindObject<Settings>(CriteriaOperator.Parse("SchoolId = ?", Captions.School.Oid));
            if (mySettings != null) {
                // A null or empty WebConnectionString falls back to the program's WebConnectionString setting.
                // Either way, the portal must answer a query on sm_schools before any work starts.
                if (mySettings.WebConnectionString == null || mySettings.WebConnectionString == "")
                    Captions.mysqlconn = System.Configuration.ConfigurationManager.AppSettings["WebConnectionString"];
                else
                    Captions.mysqlconn = mySettings.WebConnectionString;

                // The probe comes after Captions.mysqlconn is assigned. A failed probe ends the
                // handler before the wait form is shown.
                if (!Func.MysqlCheckQuery("select * from sm_schools")) {
                    System.Windows.Forms.MessageBox.Show("Web Application Not Avaliable");
                    return;
                }
            }
            else {
                System.Windows.Forms.MessageBox.Show("Web Application Not Config");
                return;
            }


            SplashScreenManager.ShowForm(typeof(WaitForm1));
            SplashScreenManager.Default.SetWaitFormCaption("Connecting Process ");
            SplashScreenManager.Default.SetWaitFormDescription("Verification Process......");

            string querry = "";

            string queury = "";

            using (MySqlConnection MyCon = new MySqlConnection(Captions.mysqlconn)) {
                try {
                    MyCon.Open();
                    using (var command = new MySqlCommand(querry, MyCon)) {
                        command.ExecuteNonQuery();
                    }
                }
                catch {
                }
            }
        }

        private void actionStudentSectionDownload_Execute(object sender, SimpleActionExecuteEventArgs e) {
            // This uses the same Settings lookup, connection fallback and sm_schools probe as the
            // staff action. Any failure returns with a message before data is read.
            var n = (XPObjectSpace)View.ObjectSpace;
            Settings mySettings = n.FindObject<Settings>(CriteriaOperator.Parse("SchoolId = ?", Captions.School.Oid));
            if (mySettings != null) {
                if (mySettings.WebConnectionString == null || mySettings.WebConnectionString == "")
                    Captions.mysqlconn = System.Configuration.ConfigurationManager.AppSettings["WebConnectionString"];
                else
                    Captions.mysqlconn = mySettings.WebConnectionString;

                if (!Func.MysqlCheckQuery("select * from sm_schools")) {
                    System.Windows.Forms.MessageBox.Show("Web Application Not Avaliable");
                    return;
                }
            }
            else {
                System.Windows.Forms.MessageBox.Show("Web Application Not Config");
                return;
            }


            SplashScreenManager.ShowForm(typeof(WaitForm1));
            SplashScreenManager.Default.SetWaitFormCaption("Connecting Process ");
            SplashScreenManager.Default.SetWaitFormDescription("Verification Process......");

            // The order is required. Section_fn looks up ClassMaster by the class name created in
            // the class pass, and Student_Appli looks up both class and section. A row whose class
            // or section was not imported first is linked to a null reference.
            insertProcess("Class", "Select id,Class_name from sm_classes");

            // Section_fn reads these columns by position: 0 is the section id, 1 the class name
            // and 2 the section name. The join runs through sm_class_sections, so a section
            // appears once for each class that uses it.
            insertProcess("Section", "SELECT s.id, c.class_name ,s.section_name FROM sm_class_sections  cs " +
                         "join sm_classes c on c.id = cs.class_id " +
                         "join sm_sections s on s.id = cs.section_id");

            // Student_Appli reads these columns by position: 1 class name, 2 section name, 4
            // admission date, 5 first name, 6 last name, 8 date of birth, 9 gender name, 11
            // academic year, 13 admission number, 14 to 17 parent names and mobiles, 18 current
            // address. The remaining selected columns are not read there.
            var querry = "SELECT class_id,c.class_name,sms.section_name,s.application_no,s.admission_date,s.first_name,s.last_name,s.full_name,s.date_of_birth," +
                        "sb.base_setup_name,s.apply_date,y.year,s.school_id,s.admission_no, " +
                        "sp.fathers_name,sp.mothers_name, sp.fathers_mobile,sp.mothers_mobile, " +
                        " s.current_address FROM sm_students s join sm_classes  c on c.id = s.class_id " +
                        "join sm_academic_years y on y.id = s.academic_id " +
                        "join sm_schools ss on ss.id = s.school_id " +
                        "join sm_base_setups sb on sb.id = s.gender_id " +
                        "join sm_sections sms on sms.id = s.section_id " +
                        "join sm_parents sp on sp.id = s.parent_id";

            insertProcess("Appli", querry);
        }

        /// <summary>
        /// Opens its own MySQL connection, streams every row of Query and hands each row to the
        /// handler picked by QType ("Class", "Section" or "Appli"). Any other QType reads the rows
        /// and does nothing with them. Handlers commit per record, so an exception stops the
        /// remaining rows but keeps those already saved. The catch shows the message and lets the
        /// caller go on to its next insertProcess call.
        /// </summary>
        public void insertProcess(string QType, string Query) {
            using (var Mycon = new MySqlConnection(Captions.mysqlconn)) {
                try {
                    Mycon.Open();
                    // The caption set by the next line is replaced at once by the "Reading Data"
                    // caption.
                    SplashScreenManager.ShowForm(null, typeof(WaitForm1), true, true, false);
                    SplashScreenManager.Default.SetWaitFormCaption("Connecting Process ");

                    SplashScreenManager.Default.SetWaitFormCaption("Reading Data ... ");
                    using (var command = new MySqlCommand(Query, Mycon)) {
                        using (var reader = command.ExecuteReader()) {
                            // j is the 1-based row count shown in the wait form. For example, the
                            // third class row shows " Class Name 3 Verification Process...".
                            int j = 0;
                            while (reader.Read()) {
                                j = j + 1;
                                if (QType == "Class") {
                                    SplashScreenManager.Default.SetWaitFormDescription(" Class Name " + j + " Verification Process...");
                                    Classes_fn(reader);
                                }
                                else if (QType == "Section") {
                                    SplashScreenManager.Default.SetWaitFormDescription(" Section Name " + j + " Verification Process...");
                                    Section_fn(reader);
                                }
                                else if (QType == "Appli") {
                                    SplashScreenManager.Default.SetWaitFormDescription(" Student Name  " + j.ToString() + "  Verification Process...");
                                    Student_Appli(reader);
                                }
                            }
                        }
                    }


                    // The row handlers write through Captions.myObjectSpace, so the view's own
                    // object space is refreshed to load the committed records before the list is
                    // redrawn.
                    var n = (XPObjectSpace)View.ObjectSpace;
                    n.Refresh();
                    View.Refresh();
                    SplashScreenManager.CloseForm(false);
                }
                catch (Exception ex) {
                    SplashScreenManager.CloseForm(false);
                    MessageBox.Show(ex.Message.ToString());
                }
                finally {
                    // The form is closed in every path, including paths where the try or catch has
                    // already closed it.
                    SplashScreenManager.CloseForm(false);
                }
                Mycon.Close();
            }
        }

        /// <summary>
        /// Imports one web class row: reader[0] is the web id and reader[1] the class name.
        /// Matching is by ClassName only, so an existing class with that name is left unchanged and
        /// a repeated name yields one ClassMaster. A new class gets the web id as Hierarchy, the
        /// "CR" room category and the current user's school.
        /// </summary>
        private void Classes_fn(MySqlDataReader reader) {

            var sc = Captions.myObjectSpace.FindObject<BusinessObjects.Master.School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            var rm = Captions.myObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName=67 and ShortName=?", "CR"));
            var sb = Captions.myObjectSpace.FindObject<SubjectGroup>(CriteriaOperator.Parse("SubjectGroupName=?", "-"));
            // A placeholder SubjectGroup named "-" is created and committed on the first row that
            // finds none. Later rows and later runs reuse it.
            if (sb == null) {
                sb = Captions.myObjectSpace.CreateObject<SubjectGroup>();
                sb.SubjectGroupName = "-";
                sb.Save();
                Captions.myObjectSpace.CommitChanges();
            }
            var cn = Captions.myObjectSpace.FindObject<ClassMaster>(CriteriaOperator.Parse("ClassName = ?", reader[1].ToString()));
            if (cn == null) {
                cn = Captions.myObjectSpace.CreateObject<ClassMaster>();
                // reader[0] is parsed through its string form, so web id 7 gives Hierarchy 7. A
                // non-numeric value throws and ends the class pass in insertProcess.
                cn.Hierarchy = Convert.ToInt32(reader[0].ToString());
                cn.ClassName = reader[1].ToString();
                cn.RoomCategory = rm;
                cn.SubjectGroupName = sb;
                cn.ClassNameInWords = "-";
                cn.SchoolId = sc;
                cn.Save();
                Captions.myObjectSpace.CommitChanges();
            }
        }

        /// <summary>
        /// Imports one section row keyed by section name plus class, so two classes can each own a
        /// section called "A". The web section id becomes OrderNo, and the medium is the
        /// ConstantInfo described as "English".
        /// </summary>
        private void Section_fn(MySqlDataReader reader) {

            var cn = Captions.myObjectSpace.FindObject<ClassMaster>(CriteriaOperator.Parse("ClassName = ?", reader[1].ToString()));
            var mm = Captions.myObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 139 and Description=?", "English"));

            // cn is whichever ClassMaster has the name in reader[1]. If none exists, the search
            // and any new section use a null class.
            var sc = Captions.myObjectSpace.FindObject<SectionMaster>(CriteriaOperator.Parse("SectionName = ? and ClassID=?", reader[2].ToString(), cn));
            if (sc == null) {
                sc = Captions.myObjectSpace.CreateObject<SectionMaster>();
                sc.SectionName = reader[2].ToString();
                sc.OrderNo = Convert.ToInt32(reader[0].ToString());
                sc.ClassID = cn;
                sc.Medium = mm;
                sc.Save();
                Captions.myObjectSpace.CommitChanges();
            }
        }

        /// <summary>
        /// Imports one student row as a StudentApplication plus a StudentMaster, creating each only
        /// when it is missing. Re-running the download does not duplicate students already
        /// imported, and existing records are not updated from the portal.
        /// </summary>
        private void Student_Appli(MySqlDataReader reader) {
            var sc = Captions.myObjectSpace.FindObject<BusinessObjects.Master.School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            var yr = Captions.myObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            var user = Captions.myObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", DevExpress.ExpressApp.SecuritySystem.CurrentUserName));
            // The year joined is matched by StartYear against the portal's year column. The
            // application's AcademicYearId instead uses the user's current academic year from yr.
            var acyr = Captions.myObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("StartYear = ?", reader[11].ToString()));
            var cs = Captions.myObjectSpace.FindObject<ClassMaster>(CriteriaOperator.Parse("ClassName = ?", reader[1].ToString()));
            var sm = Captions.myObjectSpace.FindObject<SectionMaster>(CriteriaOperator.Parse("SectionName = ? and ClassID=?", reader[2].ToString(), cs));
            var sg = Captions.myObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 109 and Description=?", reader[9].ToString()));
            var sa = Captions.myObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 6 and Description=?", "Admitted"));
            var rg = Captions.myObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 100 and Description=?", "Normal"));
            var mm = Captions.myObjectSpace.FindObject<DataLocation>(null);
            var edp = Captions.myObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName=8 and Description=?", "-"));
            // A placeholder PreferredGroup ERPMaster with Description "-" is created once and then
            // reused for every application.
            if (edp == null) {
                edp = Captions.myObjectSpace.CreateObject<ERPMaster>();
                edp.MasterName = BusinessObjects.Master.ERPMaster.ERPMasterName.PreferredGroup;
                edp.Description = "-";
                edp.Save();
                Captions.myObjectSpace.CommitChanges();
            }

            // The application is keyed by reader[13], the admission_no column, which also becomes
            // the StudentMaster's AdmissionNo below.
            var sApplication = Captions.myObjectSpace.FindObject<BusinessObjects.StudentInfo.StudentApplication>(CriteriaOperator.Parse("ApplicationNo = ?", reader[13].ToString()));
            if (sApplication == null) {
                sApplication = Captions.myObjectSpace.CreateObject<BusinessObjects.StudentInfo.StudentApplication>();
                sApplication.ClassApplied = cs;
                sApplication.ApplicationNo = reader[13].ToString();
                // A database NULL becomes an empty string through ToString. An empty admission
                // date therefore skips this assignment instead of failing in Convert.ToDateTime.
                if (reader[4].ToString() != "" && reader[4].ToString() != null)
                    sApplication.ApplicationDate = Convert.ToDateTime(reader[4].ToString());
                sApplication.FirstName = reader[5].ToString();
                sApplication.MiddleName = "";
                sApplication.LastName = reader[6].ToString();
                if (reader[8].ToString() != "" && reader[8].ToString() != null)
                    sApplication.Birthday = Convert.ToDateTime(reader[8].ToString());
                sApplication.Gender = sg;
                sApplication.ApplicationStatus = sa;
                sApplication.PreferredGroup = edp;
                sApplication.PaymentMode = BusinessObjects.ePaymentMode.None;
                sApplication.PhysicallyChallenged = rg;
                sApplication.FatherName = reader[14].ToString();
                sApplication.MotherName = reader[15].ToString();
                sApplication.FatherMobileNo = reader[16].ToString();
                sApplication.MotherMobileNo = reader[17].ToString();

                // The current address is stored as the Street of a new BaseAddress, which is saved
                // by the application's commit.
                var adds = Captions.myObjectSpace.CreateObject<BaseAddress>();
                adds.Street = reader[18].ToString();
                adds.Save();
                sApplication.PermanentAddress = adds;
                sApplication.DataInput = mm;
                sApplication.UserInput = user;
                sApplication.AcademicYearId = yr;
                sApplication.SchoolId = sc;
                sApplication.Save();
                Captions.myObjectSpace.CommitChanges();
            }

            // The StudentMaster is matched by its ApplicationNo reference to the application found
            // or created above. An application imported earlier without a student still gets one.
            var sm1 = Captions.myObjectSpace.FindObject<BusinessObjects.StudentInfo.StudentMaster>(CriteriaOperator.Parse("ApplicationNo = ?", sApplication));
            if (sm1 == null) {
                sm1 = Captions.myObjectSpace.CreateObject<BusinessObjects.StudentInfo.StudentMaster>();
                sm1.ApplicationNo = sApplication;
                sm1.AdmissionNo = reader[13].ToString();
                sm1.ClassJoined = cs;
                sm1.RulesAndRegulations = true;
                sm1.BirthCertificate = true;
                sm1.TransferCertificate = true;
                sm1.AdmissionNo = reader[13].ToString();
                // An empty admission date falls back to today here, whereas the application skips
                // the date.
                if (reader[4].ToString() != "" && reader[4].ToString() != null)
                    sm1.AdmnDate = Convert.ToDateTime(reader[4].ToString());
                else
                    sm1.AdmnDate = DateTime.Today;

                sm1.AcademicYearJoined = acyr;
                sm1.CurrentAcademicYear = acyr;
                sm1.DataInput = mm;
                sm1.UserInput = user;
                sm1.SchoolId = sc;

                sm1.Save();
                Captions.myObjectSpace.CommitChanges();
            }
        }


        private void actionReceiptDownload_Execute(object sender, SimpleActionExecuteEventArgs e) {
            // After the connection check, frmdownloadReceipt must return OK. Cancelling returns
            // before the wait form is shown.
            var n = (XPObjectSpace)View.ObjectSpace;
            Settings mySettings = n.FindObject<Settings>(CriteriaOperator.Parse("SchoolId = ?", Captions.School.Oid));
            if (mySettings != null) {
                if (mySettings.WebConnectionString == null || mySettings.WebConnectionString == "")
                    Captions.mysqlconn = System.Configuration.ConfigurationManager.AppSettings["WebConnectionString"];
                else
                    Captions.mysqlconn = mySettings.WebConnectionString;

                if (!Func.MysqlCheckQuery("select * from sm_schools")) {
                    System.Windows.Forms.MessageBox.Show("Web Application Not Avaliable");
                    return;
                }
            }
            else {
                System.Windows.Forms.MessageBox.Show("Web Application Not Config");
                return;
            }

            var frm = new frmdownloadReceipt();
            if (frm.ShowDialog() != DialogResult.OK) return;


            SplashScreenManager.ShowForm(typeof(WaitForm1));
            SplashScreenManager.Default.SetWaitFormCaption("Connecting Process ");
            SplashScreenManager.Default.SetWaitFormDescription("Verification Process......");

            // The dates are parsed from the form's text boxes with Convert.ToDateTime, so they
            // follow the current culture's date format.
            DateTime sDate = Convert.ToDateTime(frm.txtStartdate.Text);
            DateTime eDate = Convert.ToDateTime(frm.txtenddate.Text);

            // Both date comparisons are inclusive, so payments dated on the chosen start or
            // end date are included. Grouping by date, head and mode produces one voucher pair
            // per day, per fee head, per cash/online split.
            var querry = "SELECT p.payment_date,fa.head as acc ,case when p.payment_mode = 'cash' then 'Cash' else 'Online' end as mode, sum(p.amount) FROM sm_fees_payments p " +
                        "join sm_base_setups ft on ft.id = p.receipt_type join sm_chart_of_accounts fa on fa.id = p.income_head_id where p.payment_date >= @sDate and  p.payment_date <= @eDate" +
                        "  GROUP BY p.payment_date,fa.head, p.payment_mode";


            using (var Mycon = new MySqlConnection(Captions.mysqlconn)) {
                try {
                    Mycon.Open();
                    SplashScreenManager.Default.SetWaitFormCaption("Reading Data ... ");
                    using (var command = new MySqlCommand(querry, Mycon)) {
                        // Parameters keep the dates out of the SQL text, and .Date drops any time
                        // part from each bound.
                        command.Parameters.AddWithValue("@sDate", sDate.Date);
                        command.Parameters.AddWithValue("@eDate", eDate.Date);
                        using (var reader = command.ExecuteReader()) {

                            while (reader.Read()) {
                                // The columns are 0 payment date, 1 fee head name, 2 "Cash" or
                                // "Online", 3 summed amount. The mode is passed as Rec_ledger, so
                                // it is looked up as an AccountLedger with that exact name.
                                SplashScreenManager.Default.SetWaitFormDescription(" Date : " + reader[0].ToString() + " Ledger Name " + reader[1].ToString());
                                SaveVoucher_fn("Receipt", Convert.ToDateTime(reader[0]).Date, reader[1].ToString(), reader[2].ToString(), "", Convert.ToDouble(reader[3]));
                            }
                        }
                    }
                    // Only the view's object space is refreshed here, because SaveVoucher_fn
                    // commits through Captions.myObjectSpace.
                    n.Refresh();
                    SplashScreenManager.CloseForm(false);
                }
                catch (Exception ex) {
                    SplashScreenManager.CloseForm(false);
                    MessageBox.Show(ex.Message.ToString());
                }
                finally {
                    SplashScreenManager.CloseForm(false);
                }
                Mycon.Close();
            }
        }

        /// <summary>
        /// Returns one more than the highest TransCode among the current school's LedgerBook rows
        /// across all finance years, reading only the top row of a descending sort. A highest code
        /// of 41 gives 42, and no rows gives 1.
        /// </summary>
        private int GetMaxTransCode() {
            var os = (XPObjectSpace)View.ObjectSpace;
            Session s = ((XPObjectSpace)View.ObjectSpace).Session;
            var srtProperty = new SortProperty("TransCode", DevExpress.Xpo.DB.SortingDirection.Descending);
            var xpCollection = new XPCollection<LedgerBook>(s, CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId()"), srtProperty);
            xpCollection.TopReturnedObjects = 1;
            XPCollection<LedgerBook> AllItems = xpCollection;
            if (AllItems.Count > 0) {
                var obj = AllItems[0];
                return Convert.ToInt32(obj.TransCode) + 1;
            }
            else
                return 1;
        }

        /// <summary>
        /// Gives the next voucher serial for the current school and finance year, counted over rows
        /// named VoucherName or "Receipt Collection". The second name is included because
        /// SaveVoucher_fn stores every voucher it writes as "Receipt Collection".
        /// </summary>
        private int GetMaxNo(string VoucherName) {
            var os = (XPObjectSpace)View.ObjectSpace;
            Session s = ((XPObjectSpace)View.ObjectSpace).Session;
            var srtProperty = new SortProperty("VoucherNo", DevExpress.Xpo.DB.SortingDirection.Descending);
            var xpCollection = new XPCollection<LedgerBook>(s,
                CriteriaOperator.Parse("( VoucherName = ? or VoucherName = ? ) And SchoolId = CurrentUserSchoolId() And FinanceYearId = CurrentFinanceYearId()", VoucherName, "Receipt Collection"), srtProperty);
            xpCollection.TopReturnedObjects = 1;
            XPCollection<LedgerBook> AllItems = xpCollection;
            if (AllItems.Count > 0) {
                var obj = AllItems[0];
                // Characters 1 to 5 are the zero-padded serial after the one-letter prefix written
                // by fnGenerateVoucherNo. For example, "R00041/.." gives 41 and returns 42. For
                // numbers in that form, the descending string sort finds the highest serial
                // because prefix and width match.
                return Convert.ToInt32(obj.VoucherNo.Substring(1, 5)) + 1;
            }
            else
                return 1;
        }


        // To Genarate Voucher number
        private string fnGenerateVoucherNo(string VoucherName) {
            // Builds the number from the upper-cased first letter of VoucherName, the GetMaxNo
            // serial padded to five digits, a slash and two year parts. "Receipt" with serial 42
            // gives R00042/ followed by those parts.
            var os = (XPObjectSpace)View.ObjectSpace;
            Session s = ((XPObjectSpace)View.ObjectSpace).Session;
            int maxNo = GetMaxNo(VoucherName);


            // These are characters 2–3 and 7–8 of GlobalFinanceYear. For a value written as two
            // four-digit years joined by a hyphen, they are the last two digits of each year.
            string y1 = Captions.GlobalFinanceYear.Substring(2, 2);
            string y2 = Captions.GlobalFinanceYear.Substring(7, 2);

            return VoucherName.Substring(0, 1).ToUpper() + maxNo.ToString().PadLeft(5, '0') + "/" + y1 + "-" + y2;
        }

        /// <summary>
        /// Posts one daily fee total as a two-leg voucher: the fee head ledger is credited and
        /// Rec_ledger is debited with the same amount. Both legs share TransCode and VoucherNo, are
        /// numbered 1 and 2 in VoucherSNo and are committed separately.
        /// </summary>
        public void SaveVoucher_fn(string VoucherName, DateTime vdt, string ledger, string Rec_ledger, string PayMode, double amount) {
            vhtype = VoucherType.TodayCollection;
            int max = 0;
            // Both numbers are computed once before either leg is saved, so the legs share them. A
            // reused row is also given these new values.
            max = GetMaxTransCode();
            var voucon = VoucherName.ToUpper() + GetMaxNo(VoucherName);
            var cm = fnGenerateVoucherNo(VoucherName);
            int x = 1;
            double credit = 0, debit = 0;
            // Convert.ToInt32 rounds to the nearest whole number, with halves going to the even
            // one, so 1500.5 is put into words as 1500.
            var Rupees = RupeesInWords.RupeesInWords.GetInWords(Convert.ToInt32(amount)) + " Rupees Only";

            // An existing row with the same date, fee head, counter ledger, school and finance
            // year is reused. Downloading an overlapping date range therefore overwrites that
            // day's amount instead of adding a second voucher.
            LedgerBook vo = Captions.myObjectSpace.FindObject<LedgerBook>(CriteriaOperator.Parse(
                "VoucherDate = ? and LedgerName.LedgerName =? And AccountLedger.LedgerName =? And SchoolId = CurrentUserSchoolId() And FinanceYearId = CurrentFinanceYearId()",
                vdt, ledger, Rec_ledger));
            if (vo == null)
                vo = Captions.myObjectSpace.CreateObject<LedgerBook>();
            vo.TransCode = max;
            vo.VoucherNo = cm;
            vo.VoucherDate = vdt;
            // aq must be found. Its GroupName is read on the next line and again as the fallback
            // for the second leg, so a missing fee head ledger throws and ends the caller's read
            // loop.
            var aq = Captions.myObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse("LedgerName = ?", ledger.Trim()));

            vo.LedgerName = aq;
            vo.GroupName = aq.GroupName;
            vo.InvoiceNo = "Today Collection";
            vo.VoucherName = "Receipt Collection";
            vo.VoucherSNo = x;
            x = x + 1;
            vo.DebitAmount = debit;
            // For example, 1200 received in cash for a head on one day gives this leg CreditAmount
            // 1200 on the head with AccountLedger Cash. The second leg gets DebitAmount 1200 on
            // Cash with AccountLedger the head.
            vo.CreditAmount = amount;
            vo.Narration = "Receipt Collection : ";
            vo.PaidThrough = "Web";
            var vp = Captions.myObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse("LedgerName = ?", Rec_ledger.Trim()));
            vo.AccountLedger = vp;
            vo.IsAdvance = true;
            vo.VoucherType = (int)vhtype;
            vo.RupeesInWord = Rupees;
            vo.LastModifyDate = DateTime.Now;
            vo.Owner = Captions.myObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
            vo.LastModifyPerson = null;
            // Owner has to resolve to the current user, because StaffName is read from it here and
            // again for the second leg.
            vo.EntryPerson = vo.Owner.StaffName;
            vo.EntryDate = DateTime.Today;
            vo.DataInput = Captions.myObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
            vo.Save();
            Captions.myObjectSpace.CommitChanges();

            // The second leg is looked up with the two ledgers swapped, matching how it is stored
            // below.
            LedgerBook vo2 = Captions.myObjectSpace.FindObject<LedgerBook>(CriteriaOperator.Parse(
                  "VoucherDate = ? and LedgerName.LedgerName =? And AccountLedger.LedgerName =? And SchoolId = CurrentUserSchoolId() And FinanceYearId = CurrentFinanceYearId()",
                  vdt, Rec_ledger, ledger));
            if (vo2 == null)
                vo2 = Captions.myObjectSpace.CreateObject<LedgerBook>();
            vo2.TransCode = max;
            vo2.VoucherNo = cm;
            vo2.VoucherDate = vdt;
            var aq2 = Captions.myObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse("LedgerName = ?", Rec_ledger.Trim()));

            vo2.LedgerName = aq2;
            // The group is taken from this leg's own ledger, or from the fee head ledger when it is missing.
            vo2.GroupName = aq2 != null ? aq2.GroupName : aq.GroupName;
            vo2.InvoiceNo = "Today Collection";
            vo2.VoucherName = "Receipt Collection";
            vo2.VoucherSNo = x;
            x = x + 1;
            vo2.DebitAmount = amount;
            vo2.CreditAmount = credit;
            vo2.Narration = "Receipt Collection : ";
            vo2.PaidThrough = "Web";
            var vp2 = Captions.myObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse("LedgerName = ?", ledger.Trim()));
            vo2.AccountLedger = vp2;
            vo2.IsAdvance = true;
            vo2.VoucherType = (int)vhtype;
            vo2.RupeesInWord = Rupees;
            vo2.LastModifyDate = DateTime.Now;
            vo2.Owner = Captions.myObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
            vo2.LastModifyPerson = null;
            vo2.EntryPerson = vo.Owner.StaffName;
            vo2.EntryDate = DateTime.Today;
            vo2.DataInput = Captions.myObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
            vo2.Save();
            Captions.myObjectSpace.CommitChanges();
        }

        /// <summary>
        /// Disposes the container made in InitializeComponent before the base controller is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
    }
}
