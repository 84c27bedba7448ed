/*
 * Imports the rows of one Excel worksheet as students, staff, inventory items or library items,
 * depending on which radio button is checked. The radio handlers set strOption. The import button
 * runs Validation, which copies the path box into ExcelImportfileName and checks that the file
 * exists, and then runs fnStudImport. fnStudImport gets a connection string from ProcessFile,
 * reads the worksheet named for strOption into a DataSet and walks its rows, finding or creating
 * related records in one shared object space and committing as it goes. Counters and insert/reject
 * lists live in fields that fnInsertLogFile writes to a text log from the import's finally block.
 * A separate button copies a template workbook into a Desktop folder, and OpenView is a standalone
 * SQL helper.
 */
using System;

namespace ZalroTor.Module.Win.Controllers {
    public partial class StudExcelImport_frm : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Kept as a field rather than a local so that the finally block in fnStudImport can see it
        /// after an exception. A new connection is assigned on each import run.
        /// </summary>
        System.Data.OleDb.OleDbConnection oleDbConnection;
        /// <summary>
        /// Only Validation reads or writes this flag. It is reset to true on each call, and either
        /// failed check clears it, so one call can show both messages.
        /// </summary>
        bool valid = false;
        /// <summary>
        /// Starts as the default workbook under the Desktop import folder. Validation replaces it
        /// with the path box text before each import, and fnStudImport reads it from there.
        /// </summary>
        string ExcelImportfileName = "";
        /// <summary>
        /// The folder that the template button copies the workbook into. It is built once in the
        /// constructor and never changed.
        /// </summary>
        string ExcelImportfilePath = "";
        /// <summary>
        /// Running totals for one import. fnStudImport resets them before reading the sheet, and
        /// the finally block logs them even when the import stops early.
        /// </summary>
        int insCount = 0, RejCount = 0;
        /// <summary>
        /// strOption is one of "student", "staff", "inv" or "Lib" and is set only by the radio
        /// handlers. The two list strings collect one line per inserted or rejected row for the log
        /// file.
        /// </summary>
        string strOption = "",strRejectList="",strInsertList="";
        /// <summary>
        /// The constructor fills the default paths and the expected-column tooltips. It must run
        /// InitializeComponent first, because every later line touches designer controls.
        /// </summary>
        public StudExcelImport_frm() {
            InitializeComponent();
            // SpecialFolders.Item takes its key by reference, so the folder name has to sit in a
            // variable of type object rather than be passed as a literal.
            object notused = "Desktop";
            // This is the Windows Script Host shell object from the IWshRuntimeLibrary interop
            // assembly. It is used here only to resolve the Desktop path.
            IWshRuntimeLibrary.WshShell wsh = new IWshRuntimeLibrary.WshShell();
            // The import folder and default workbook are under the current user's Desktop.
            ExcelImportfilePath = ((string)wsh.SpecialFolders.Item(ref notused)) + "\\TalviRio4Import";
            // The file name matches the one the template button copies. After the template has
            // been created, the default path therefore points straight at it and needs no
            // browsing.
            ExcelImportfileName = ((string)wsh.SpecialFolders.Item(ref notused)) + "\\TalviRio4Import\\TalviRio4Data.xls";
            txtxlFile.Text = ExcelImportfileName;
            // The path box is read-only. A different file is chosen with the browse button.
            txtxlFile.Enabled = false;
            // Checking the radio button here runs its handler, so strOption starts as "student".
            rdoStudent.Checked = true;
            // The tooltips only guide the user. The columns actually required are decided by
            // fnStudImport, which also reads columns not listed here, such as income, BusStop and
            // Hostel for students.
            System.Windows.Forms.ToolTip t = new System.Windows.Forms.ToolTip();
            // ShowAlways keeps the tooltip visible even when the form is not the active window.
            t.ShowAlways = true;
            t.SetToolTip(rdoStudent, "Sheet Name should be StuData (RecNo/SNO/ApplicationNo/AdmissionNo/Admissiondate/StudentName/LastName/ " +
                "\r\nTamilName/DOB/Gender/Class/Section/Status/EMIS/AadharNo/Address/" +
                "\r\nCity/Pincode/PhoneNo/MobileNo/Email/Nationality/Religion/Community/Caste/" +
                "\r\nMotherTongue/BloodGroup/FatherName/MotherName/FatherOccupation/MotherOccupation)");
            // A second ToolTip instance holds the staff sheet description. Each radio button gets
            // its own hint text.
            System.Windows.Forms.ToolTip t1 = new System.Windows.Forms.ToolTip();
            t1.ShowAlways = true;
            t1.SetToolTip(rdoStaff, "Sheet Name should be StaffData (RecNo/SNO/ApplicationNo/StaffCode/JoiningDate/StaffName/LastName/" +
                "\r\nTamilName/DOB/Gender/Department/Designation/UANNo/AadharNo/Address/City/pincode/" +
                "\r\nPhoneNo/MobileNo/Email/Nationality/Religion/Community/Caste/MotherTongue/BloodGroup");
            // The label is disabled and shows fixed text. It is informational only and is not
            // updated with the actual academic year.
            label1.Enabled = false;
            label1.Text= "Record import into Current Academicyear " ;
        }
        /// <summary>
        /// Copies the template workbook from the program folder to the import folder, replacing any
        /// copy already there.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e) {
            // Any failure, such as a missing template next to the executable or no permission on
            // the Desktop folder, is caught and shown with the caption "Create_Excel". Nothing is
            // thrown to the caller.
            try {
                String filename = "TalviRio4Data.xls";
                // The template must ship in the same folder as the running executable. Otherwise
                // File.Copy throws and the catch block reports it.
                String sourcePath = System.Windows.Forms.Application.StartupPath;
                String targetPath = ExcelImportfilePath;

                // Use Path class to manipulate file and directory paths.
                String sourceFile = System.IO.Path.Combine(sourcePath, filename);
                String destFile = System.IO.Path.Combine(targetPath, filename);

                // Create a new target folder, if necessary.
                if (!System.IO.Directory.Exists(targetPath)) {
                    System.IO.Directory.CreateDirectory(targetPath);
                }

                // To copy a file to another location and 
                // overwrite the destination file if it already exists.
                System.IO.File.Copy(sourceFile, destFile, true);
                // The message appears only after a successful copy, because an exception jumps
                // straight to the catch block.
                System.Windows.Forms.MessageBox.Show("File Created", "Create");
            }
            catch (Exception ex) {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Create_Excel");
            }
        }
        /// <summary>
        /// Runs a SQL query and returns the first table's view. It returns null on any failure,
        /// because exceptions are swallowed.
        /// </summary>
        public System.Data.DataView OpenView(string pCmdString, System.Data.SqlClient.SqlConnection sqlConnection) {
            System.Data.SqlClient.SqlDataAdapter da = null;
            System.Data.DataSet ds = null;
            System.Data.DataView dataView = null;
            // The fill names its first table SS. Because the DataSet is new, Tables[0] is that
            // table, or the first of several if the command returns more than one result set.
            string lcs_SourceTable = "SS";
            string strSQL = pCmdString;
            dataView = null;

            try {
                // DbDataAdapter.Fill opens a closed connection itself and closes it again
                // afterwards. An already open connection is left open, so the caller keeps
                // ownership of the connection.
                da = new System.Data.SqlClient.SqlDataAdapter(strSQL, sqlConnection);
                ds = new System.Data.DataSet();

                da.Fill(ds, lcs_SourceTable);
                dataView = ds.Tables[0].DefaultView;
            }
            catch {
            }
            finally {
                // Only the local references are cleared here. The returned view still refers to
                // the filled table, so its data stays reachable through the view.
                da = null;
                ds = null;
            }
            return dataView;
        }
        /// <summary>
        /// This is the import button. The order matters: Validation refreshes ExcelImportfileName
        /// from the path box, and fnStudImport then reads that field.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e) {
            // The import runs only when the file checks pass.
            if (!Validation()) return;
            fnStudImport();

        }
        /// <summary>
        /// When the form is shown modally, assigning DialogResult closes it and returns Cancel to
        /// the caller.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e) {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        /// <summary>
        /// Returns true only when the path box is non-empty and names an existing file. Either
        /// failure shows its own message.
        /// </summary>
        private bool Validation() {
            valid = true;
            // An empty box does not return early. For example, with the box blank, the first
            // message shows, ExcelImportfileName becomes empty, File.Exists fails and the second
            // message shows as well.
            if (txtxlFile.Text == "") {
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Enter XlFile ",
                   "");
                valid = false;
            }
            // The path box is the source of truth. Browsing updates the file used for the import.
            if (ExcelImportfileName != txtxlFile.Text) ExcelImportfileName = txtxlFile.Text;

            // Validation checks only that the file exists. Sheet and column errors show up during
            // the import.
            if (!System.IO.File.Exists(ExcelImportfileName)) {
                DevExpress.XtraEditors.XtraMessageBox.Show("File ( " + ExcelImportfileName + " ) Not Found");
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// Builds only the OLE DB connection string; it neither opens nor checks the file. For
        /// example, "C:\data\a.xls" on a 64-bit OS takes the else branch and gets the ACE provider
        /// with Excel 12.0.
        /// </summary>
        private string ProcessFile(string path) {
            string strValue = string.Empty;

            // The Jet provider handles .xls only on a 32-bit OS. Every other case, including
            // .xlsx, uses ACE, which must be installed. HDR=Yes makes the first row the column
            // names used throughout.
            if (System.IO.Path.GetExtension(path).ToLower().Trim() == ".xls" && !Environment.Is64BitOperatingSystem) {
                // The path is inserted into the string as is, and the Extended Properties value is
                // wrapped in quotes because it contains semicolons.
                strValue = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=2\"";
            }
            else {
                strValue = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;HDR=Yes;IMEX=2\"";
            }

            return strValue;
        }
        /// <summary>
        /// The single import routine for all four options. It resets the counters and lists, reads
        /// one worksheet, and processes each row through the branch chosen by strOption. One
        /// try/catch/finally wraps the whole run, so any exception ends the run and the log is
        /// still written.
        /// </summary>
        void fnStudImport() {

            // Any exception from here on stops the whole import at the current row. Rows committed
            // earlier stay in the database.
            try {

                // Everything is created in this shared object space. Each CommitChanges therefore
                // also writes any earlier objects from this run that were not yet committed.
                DevExpress.ExpressApp.IObjectSpace objSpace = ZalroTor.Module.BusinessObjects.Master.Captions.myObjectSpace;
                DevExpress.Xpo.Session uow = ((DevExpress.ExpressApp.Xpo.XPObjectSpace)(objSpace)).Session;
                // The school, academic year, user, data location and settings are looked up once
                // before any row and reused for every row, apart from the academic year, which
                // staff rows read again.
                ZalroTor.Module.BusinessObjects.Master.School objschool = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.School>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster objacayear = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                // The user record is matched on the global user name. It is stored as the entering
                // user on student masters and as the receiving user on library copies.
                ZalroTor.Module.BusinessObjects.Master.UserAccess objuseraccess = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.UserAccess>(DevExpress.Data.Filtering.CriteriaOperator.Parse("UserName = ?",
                                                         ZalroTor.Module.BusinessObjects.Master.Captions.GlobalUserName));
                // The data location is stamped as DataInput on student masters and library copies.
                ZalroTor.Module.BusinessObjects.Settings.DataLocation dataLocation = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Settings.DataLocation>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                // The school's settings record is the one whose Transport and Hostel flags the
                // student branch may switch on. Those changes are written by the next
                // CommitChanges.
                ZalroTor.Module.BusinessObjects.Settings.Settings objSettings = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Settings.Settings>(DevExpress.Data.Filtering.CriteriaOperator.Parse("SchoolId = ?", objschool));
                // When the current school has no settings row, the import does nothing. The
                // finally block still logs zero counts.
                if (objSettings == null) return;
                // These lookup references are declared outside the row loop. A sheet that lacks a
                // column leaves the matching reference null for every row. A sheet that has the
                // column reassigns it on every row.
                ZalroTor.Module.BusinessObjects.Master.ERPMaster objArea = null;
                ZalroTor.Module.BusinessObjects.Master.ERPMaster objCity = null;
                ZalroTor.Module.BusinessObjects.Master.ERPMaster objDistrict = null;
                ZalroTor.Module.BusinessObjects.Master.ERPMaster objState = null;
                ZalroTor.Module.BusinessObjects.Master.ERPMaster objNationality = null;
                ZalroTor.Module.BusinessObjects.Master.ERPMaster objReligion = null;
                ZalroTor.Module.BusinessObjects.Master.ERPMaster objCommunity = null;
                ZalroTor.Module.BusinessObjects.Master.ERPMaster objCaste = null;
                ZalroTor.Module.BusinessObjects.Master.ERPMaster objMotherTongue = null;
                ZalroTor.Module.BusinessObjects.Master.ERPMaster objBusStop = null;
                ZalroTor.Module.BusinessObjects.Master.ERPMaster objDept = null;
                ZalroTor.Module.BusinessObjects.Master.ERPMaster objDesignation = null;
                ZalroTor.Module.BusinessObjects.Master.ERPMaster objBank = null;
                // Holds whether the current student row is a hostel student. It is set to false at
                // the start of each student row and recomputed after the master record is handled.
                bool bl = false;
                // Payroll department and designation for the current staff row. Like the ERPMaster
                // references, they are declared outside the loop, so a sheet without the matching
                // column leaves them null.
                ZalroTor.Module.BusinessObjects.Payroll.IDepartment objIDept=null;
                ZalroTor.Module.BusinessObjects.Payroll.IDesignation objIDesignation = null;




                // These three are declared without initial values. Every staff row assigns each of
                // them through an if/else pair before use, which satisfies C#'s
                // definite-assignment rule.
                ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster objIShift;
                ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade objIGrade;
                ZalroTor.Module.BusinessObjects.Payroll.IEmployeeCategory objICategory;
                // The class and section keep the value found for the latest student row. A student
                // sheet without a Section column leaves objSectionMaster null for every row.
                ZalroTor.Module.BusinessObjects.Master.BaseAddress objBaseAddress = null;
                ZalroTor.Module.BusinessObjects.Master.ClassMaster objClassMaster = null;
                ZalroTor.Module.BusinessObjects.Master.SectionMaster objSectionMaster = null;
                // Holds the text line describing the latest row's outcome. It is appended to the
                // results box and is never executed.
                string strSQL = "";
                // Becomes the worksheet name. strOption is set to "student" in the constructor, so
                // a known option is always chosen by the time the import runs.
                string strTab = "";

                // The lists are cleared per run, so each log entry covers only the current import.
                strRejectList = "";
                strInsertList = "";
                // The option picks the worksheet. "Studata" and "Staffdata" differ in case from
                // the tooltips' StuData and StaffData, and Excel sheet names are matched
                // regardless of case.
                if (strOption == "student") strTab = "Studata";
                if (strOption == "staff") strTab = "Staffdata";
                if (strOption== "inv") strTab = "Invdata";
                if (strOption == "Lib") strTab = "LibItems";
                // Clear empties the box. The next line sets Text to empty again, which has the
                // same effect.
                richTextBox1.Clear();
                richTextBox1.Text = "";
                insCount = 0;
                RejCount = 0;
                string pathToExcelFile = ProcessFile(ExcelImportfileName);
                oleDbConnection = new System.Data.OleDb.OleDbConnection(pathToExcelFile);
                // If the provider is missing or the file is locked, Open throws here, before the
                // wait form appears, and the catch block shows the error.
                oleDbConnection.Open();
                // Excel OLE DB providers address a whole worksheet as its name followed by $, in
                // brackets. For example, the "student" option gives SELECT * FROM [Studata$].
                System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand() {
                    CommandText = @"SELECT * FROM [" + strTab + "$]",
                    Connection = oleDbConnection
                };
                System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter() {
                    SelectCommand = cmd
                };

                // With HDR=Yes in the connection string, the first sheet row becomes the DataTable
                // column names. Every name test and row indexer below depends on those headers.
                System.Data.DataSet ds = new System.Data.DataSet();
                // A single SELECT fills one table, so the outer loop runs once.
                da.Fill(ds);
                // The wait form opens only after the sheet has been read, so errors while opening
                // the workbook show without it.
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));
                // The description set here is replaced on each row with that row's key fields, so
                // the user can see which record is being processed.
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(@"Processing Starting ............");

                foreach (System.Data.DataTable dt in ds.Tables) {

                    // Rows are handled strictly in sheet order. Because lookups and commits happen
                    // per row, a later row can reuse a lookup entry or address that an earlier row
                    // created.
                    foreach (System.Data.DataRow row in dt.Rows) {
                        // Address and personal lookups apply only to student and staff sheets.
                        if (strOption != "Lib" && strOption!="inv") {
                            if (dt.Columns.Contains("Area")) {
                                // The cell text is used exactly as read, with no trimming. A value
                                // typed with extra spaces therefore looks for, and may create, a
                                // separate entry.
                                objArea = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MasterName=? and Description=?",
                                                                   ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Area, row["Area"].ToString()));
                                // A blank cell comes back as DBNull, whose ToString is "". So an
                                // empty Area finds no match and creates nothing, and objArea stays
                                // null for that row.
                                if (objArea == null && row["Area"].ToString() != null && row["Area"].ToString() != "") {
                                    objArea = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                                    objArea.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Area;
                                    objArea.Description = row["Area"].ToString();
                                    // ShortName is the first five characters of the description,
                                    // or all of it when shorter. For example, "Chennai" gives
                                    // "Chenn" and "Ooty" gives "Ooty". The same rule is used for
                                    // every ERPMaster lookup created below.
                                    objArea.ShortName = row["Area"].ToString().Substring(0, row["Area"].ToString().Length > 5 ? 5 : row["Area"].ToString().Length);
                                    // Save registers the new entry with the object space. It is
                                    // written to the database by the CommitChanges calls later in
                                    // the row.
                                    objArea.Save();
                                }
                            }
                            // City is read in the same way as Area. A found or created city also
                            // decides below whether the row gets an address.
                            if (dt.Columns.Contains("City")) {
                                objCity = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MasterName=? and Description=?",
                                                                  ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.City, row["City"].ToString()));
                                // This length test and the empty-string test used for Area accept
                                // the same values.
                                if (objCity == null && row["City"].ToString() != null && row["City"].ToString().Length > 0) {
                                    objCity = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                                    objCity.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.City;
                                    objCity.Description = row["City"].ToString();
                                    objCity.ShortName = row["City"].ToString().Substring(0, row["City"].ToString().Length > 5 ? 5 : row["City"].ToString().Length);
                                    objCity.Save();
                                }
                            }
                            // District and State are used only when a new BaseAddress is created
                            // further down. They are not applied to an address that is found and
                            // reused.
                            if (dt.Columns.Contains("District")) {
                                objDistrict = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MasterName=? and Description=?",
                                                              ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.District, row["District"].ToString()));
                                if (objDistrict == null && row["District"].ToString() != null && row["District"].ToString().Length > 0) {
                                    objDistrict = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                                    objDistrict.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.District;
                                    objDistrict.Description = row["District"].ToString();
                                    objDistrict.ShortName = row["District"].ToString().Substring(0, row["District"].ToString().Length > 5 ? 5 : row["District"].ToString().Length);
                                    objDistrict.Save();
                                }
                            }
                            // Like every lookup in this block, a missing State column leaves
                            // objState null for all rows.
                            if (dt.Columns.Contains("State")) {
                                objState = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MasterName=? and Description=?",
                                                                    ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.State, row["State"].ToString()));
                                if (objState == null && row["State"].ToString() != null && row["State"].ToString().Length > 0) {
                                    objState = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                                    objState.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.State;
                                    objState.Description = row["State"].ToString();
                                    objState.ShortName = row["State"].ToString().Substring(0, row["State"].ToString().Length > 5 ? 5 : row["State"].ToString().Length);
                                    objState.Save();
                                }
                            }
                            // Nationality, Religion, Community, Caste and MotherTongue are passed
                            // to both student and staff applications. A missing column leaves the
                            // matching reference null.
                            if (dt.Columns.Contains("Nationality")) {
                                objNationality = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MasterName=? and Description=?",
																ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Nationality, row["Nationality"].ToString()));
                                if (objNationality == null && row["Nationality"].ToString() != null && row["Nationality"].ToString().Length > 0) {
                                    objNationality = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                                    objNationality.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Nationality;
                                    objNationality.Description = row["Nationality"].ToString();
                                    objNationality.ShortName = row["Nationality"].ToString().Substring(0, row["Nationality"].ToString().Length > 5 ? 5 : row["Nationality"].ToString().Length);
                                    objNationality.Save();
                                }
                            }
                            // Religion follows the same find-or-create rule, keyed on the Religion
                            // master type.
                            if (dt.Columns.Contains("Religion")) {
                                objReligion = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MasterName=? and Description=?",
                                                                   ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Religion, row["Religion"].ToString()));
                                if (objReligion == null && row["Religion"].ToString() != null && row["Religion"].ToString().Length > 0) {
                                    objReligion = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                                    objReligion.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Religion;
                                    objReligion.Description = row["Religion"].ToString();
                                    objReligion.ShortName = row["Religion"].ToString().Substring(0, row["Religion"].ToString().Length > 5 ? 5 : row["Religion"].ToString().Length);
                                    objReligion.Save();
                                }
                            }
                            // Community follows the same find-or-create rule, keyed on the
                            // Community master type.
                            if (dt.Columns.Contains("Community")) {
                                objCommunity = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MasterName=? and Description=?",
                                                                 ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Community, row["Community"].ToString()));
                                if (objCommunity == null && row["Community"].ToString() != null && row["Community"].ToString().Length > 0) {
                                    objCommunity = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                                    objCommunity.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Community;
                                    objCommunity.Description = row["Community"].ToString();
                                    objCommunity.ShortName = row["Community"].ToString().Substring(0, row["Community"].ToString().Length > 5 ? 5 : row["Community"].ToString().Length);
                                    objCommunity.Save();
                                }
                            }
                            // Caste follows the same find-or-create rule, keyed on the Caste
                            // master type.
                            if (dt.Columns.Contains("Caste")) {
                                objCaste = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MasterName=? and Description=?",
                                                                 ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Caste, row["Caste"].ToString()));
                                if (objCaste == null && row["Caste"].ToString() != null && row["Caste"].ToString().Length > 0) {
                                    objCaste = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                                    objCaste.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Caste;
                                    objCaste.Description = row["Caste"].ToString();
                                    objCaste.ShortName = row["Caste"].ToString().Substring(0, row["Caste"].ToString().Length > 5 ? 5 : row["Caste"].ToString().Length);
                                    objCaste.Save();
                                }
                            }
                            // MotherTongue follows the same find-or-create rule, keyed on the
                            // MotherTongue master type.
                            if (dt.Columns.Contains("MotherTongue")) {
                                objMotherTongue = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MasterName=? and Description=?",
                                                                     ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.MotherTongue, row["MotherTongue"].ToString()));
                                if (objMotherTongue == null && row["MotherTongue"].ToString() != null && row["MotherTongue"].ToString().Length > 0) {
                                    objMotherTongue = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                                    objMotherTongue.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.MotherTongue;
                                    objMotherTongue.Description = row["MotherTongue"].ToString();
                                    objMotherTongue.ShortName = row["MotherTongue"].ToString().Substring(0, row["MotherTongue"].ToString().Length > 5 ? 5 : row["MotherTongue"].ToString().Length);
                                    objMotherTongue.Save();
                                }
                            }
                            // An address is built when the row has an area, a street text or a
                            // city. The Address column is read here without a Contains check, so a
                            // student or staff sheet must have it or the row throws and the whole
                            // import stops.
                            objBaseAddress = null;
                            if (objArea != null || row["Address"].ToString() != "" || objCity != null) {
                                // A BaseAddress always gets a City. When the row has none, a
                                // shared City entry described as "-" is found or created once and
                                // reused by later rows.
                                if (objCity == null) {
                                    // This branch runs only when Area or Address gave a value,
                                    // because a found city would already be non-null.
                                    objCity = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MasterName=? and Description=?",
                                                                      ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.City, "-"));
                                    if (objCity == null) {
                                        objCity = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                                        objCity.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.City;
                                        objCity.Description = "-";
                                        objCity.ShortName = "-";
                                        objCity.Save();
                                    }

                                }
                                // Addresses are matched on street, area and city only. When a
                                // later row has the same three values, it reuses the first
                                // address, and its own state, district and pincode are not
                                // applied.
                                objBaseAddress = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.BaseAddress>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Street=? and Area=? and City=?",
                                                                                                row["Address"].ToString(), objArea, objCity));
                                if (objBaseAddress == null) {
                                    // A new address takes state and district from this row. The
                                    // pincode column is read only if the sheet has it.
                                    objBaseAddress = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.BaseAddress>();
                                    objBaseAddress.Street = row["Address"].ToString();
                                    objBaseAddress.Area = objArea;
                                    objBaseAddress.City = objCity;
                                    objBaseAddress.State = objState;
                                    objBaseAddress.District = objDistrict;
                                    // DataColumnCollection.Contains ignores case, so a "Pincode"
                                    // header also matches "pincode". A sheet without the column
                                    // gets an empty ZipPostal.
                                    objBaseAddress.ZipPostal = dt.Columns.Contains("pincode") ? row["pincode"].ToString() : "";
                                    objBaseAddress.Save();
                                }
                            }
                            
                        }
                        // The student branch runs only for the "student" option. The four option
                        // branches are independent ifs, and strOption holds exactly one value.
                        if (strOption == "student") {
                            // This shared flag is cleared before each student row. It is set again
                            // further down only when this row has a bus stop.
                            ZalroTor.Module.BusinessObjects.Master.Captions.StuTransportEnable = false;
                            bl = false;
                            // Reading a missing column through the indexer throws, and ?. only
                            // guards against a null value. RecNo, AdmissionNo and StudentName are
                            // therefore required on a student sheet.
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(row["RecNo"]?.ToString() + " / " + row["AdmissionNo"]?.ToString() + " / " + row["StudentName"]?.ToString());
                            // Every class and section created by this import shares one
                            // SubjectGroup named "-". It is created on the first student row if
                            // missing.
                            ZalroTor.Module.BusinessObjects.Master.SubjectGroup objsubgrp = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.SubjectGroup>(DevExpress.Data.Filtering.CriteriaOperator.Parse("SubjectGroupName=? ",
                                                           "-"));
                            if (objsubgrp == null) {
                                // The shared subject group is saved here and reaches the database
                                // with the commit that follows the lookups.
                                objsubgrp = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.SubjectGroup>();
                                objsubgrp.SubjectGroupName = "-";
                                objsubgrp.Save();
                            }
                            // A student sheet must have a Class column. Without it the import ends
                            // at the first row. The finally block still writes the log and closes
                            // the connection.
                            if (dt.Columns.Contains("Class")) {
                                // Classes are scoped to the current school, so the same class name
                                // in another school does not match.
                                objClassMaster = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ClassMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ClassName=? and SchoolId=? ",
                                                                row["Class"].ToString(),objschool));
                                // A class is created per school when no match exists. An empty
                                // Class cell leaves objClassMaster null, and the student is still
                                // created with no class.
                                if (objClassMaster == null && row["Class"].ToString() != null && row["Class"].ToString() != "") {
                                    // ClassName and ClassNameInWords both take the raw cell text.
                                    // For example, "10" gives "10" for both.
                                    objClassMaster = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ClassMaster>();
                                    objClassMaster.ClassName = row["Class"].ToString();
                                    objClassMaster.ClassNameInWords = row["Class"].ToString();
                                    objClassMaster.SubjectGroupName = objsubgrp;
                                    // A new class takes the first ERPMaster whose ShortName is
                                    // "CR" as its room category, whatever its MasterName. If none
                                    // exists, the category is null.
                                    objClassMaster.RoomCategory = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ShortName=? ", "CR"));
                                    // The new class is tied to the import's school, so later rows
                                    // for that school find it.
                                    objClassMaster.SchoolId = objschool;
                                    objClassMaster.Save();
                                }

                            }
                            else {
                                // Returning here leaves fnStudImport entirely, not just this row.
                                // Rows already committed stay in the database.
                                System.Windows.Forms.MessageBox.Show("Class not found");
                                return;
                            }
                            if (dt.Columns.Contains("Section")) {
                                // Sections are looked up within the class just resolved, so the
                                // same section name under two classes gives two SectionMaster
                                // rows.
                                objSectionMaster = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.SectionMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ClassID=? and SectionName=? ",
                                                                  objClassMaster, row["Section"].ToString()));
                                if (objSectionMaster == null && row["Section"].ToString() != null && row["Section"].ToString() != "") {
                                    // The new section belongs to the class found for this row. If
                                    // that class is null, the section is created with no class.
                                    objSectionMaster = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.SectionMaster>();
                                    objSectionMaster.ClassID = objClassMaster;
                                    objSectionMaster.SectionName = row["Section"].ToString();
                                    // The section shares the "-" subject group with its class.
                                    objSectionMaster.SubjectGroupName = objsubgrp;
                                    // A new section takes the ConstantInfo entry described as
                                    // English from that constant group as its medium. If none
                                    // matches, the medium is null.
                                    objSectionMaster.Medium= objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ConstantInfo>(DevExpress.Data.Filtering.CriteriaOperator.Parse("constantName=139 and Description ='English'"));
                                    objSectionMaster.Save();
                                }

                            }
                            // BusStop is optional. When present, it drives the transport flags in
                            // settings, in the shared Captions field and on the student's section
                            // record.
                            if (dt.Columns.Contains("BusStop")) {
                                objBusStop = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MasterName=? and Description=?",
                                                               ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.BusStop, row["BusStop"].ToString()));
                                if (objBusStop == null && row["BusStop"].ToString() != null && row["BusStop"].ToString() != "") {
                                    objBusStop = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                                    objBusStop.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.BusStop;
                                    objBusStop.Description = row["BusStop"].ToString();
                                    objBusStop.ShortName = row["BusStop"].ToString().Substring(0, row["BusStop"].ToString().Length > 5 ? 5 : row["BusStop"].ToString().Length);
                                    objBusStop.Save();
                                }
                            }
                            // Transport is switched on in settings the first time any row has a
                            // bus stop. It is never switched back off here.
                            if (!objSettings.Transport && objBusStop!=null) {
                                objSettings.Transport = true;
                                ZalroTor.Module.BusinessObjects.Master.Captions.NewTransport = true;
                            }
                            // This commit saves the lookup entries created so far for this row,
                            // together with any Transport flag change, before the application and
                            // master records that refer to them are built.
                            objSpace.CommitChanges();

                            // These defaults apply to each student row. Gender falls back to
                            // "Male", and Status keeps "A" only when the sheet has no Status
                            // column.
                            ZalroTor.Module.BusinessObjects.Master.ConstantInfo objGender = null;
                            ZalroTor.Module.BusinessObjects.Master.ConstantInfo objBloodgr = null;
                            string Gender = "Male";
                            string Status = "A";
                            // Gender defaults to "Male" when the column is missing or blank. The
                            // text must match a Gender ConstantInfo Description, otherwise
                            // objGender is null.
                            if (dt.Columns.Contains("Gender")) if (row["Gender"].ToString() != "") Gender = row["Gender"].ToString();
                            objGender = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ConstantInfo>(DevExpress.Data.Filtering.CriteriaOperator.Parse("constantName=? and Description=?",
                                                             ZalroTor.Module.BusinessObjects.Master.ConstantInfo.ConstantName.Gender, Gender));
                            // Without a BloodGroup column the blood group stays null. With the
                            // column, the cell text must equal a BloodGrp Description or the
                            // result is null.
                            if (dt.Columns.Contains("BloodGroup")) objBloodgr = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ConstantInfo>(DevExpress.Data.Filtering.CriteriaOperator.Parse("constantName=? and Description=?",
                                                                ZalroTor.Module.BusinessObjects.Master.ConstantInfo.ConstantName.BloodGrp, row["BloodGroup"].ToString()));
                            // A Status column that is present but blank gives an empty ShortDesc.
                            // That matches nothing, so the student status becomes null rather than
                            // falling back to "A".
                            if (dt.Columns.Contains("Status")) Status = row["Status"].ToString();
                            // The sheet's Status text is matched against ShortDesc within the
                            // constant group used for student status. Staff rows use a different
                            // group below.
                            ZalroTor.Module.BusinessObjects.Master.ConstantInfo objacStatus = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ConstantInfo>(DevExpress.Data.Filtering.CriteriaOperator.Parse("constantName = 34 and ShortDesc=?", Status));
                            // New student applications get the application status whose ShortDesc
                            // is 'A' in constant group 6. Staff applications use 'Adm' in the same
                            // group.
                            ZalroTor.Module.BusinessObjects.Master.ConstantInfo objStatus = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ConstantInfo>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ShortDesc = 'A' And constantName = 6"));
                            //ApplicationNo 
                            ZalroTor.Module.BusinessObjects.StudentInfo.StudentApplication objStudApp = objSpace.FindObject<ZalroTor.Module.BusinessObjects.StudentInfo.StudentApplication>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ApplicationNo=? and SchoolId=? ",
                                                                                row["ApplicationNo"].ToString(), objschool));
                            if (objStudApp == null) {
                                // A new application takes its fields from the sheet. Optional text
                                // columns become an empty string when the column is missing.
                                objStudApp = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.StudentInfo.StudentApplication>();
                                objStudApp.ApplicationNo = row["ApplicationNo"].ToString();
                                if (dt.Columns.Contains("AdmissionDate")) {
                                    // An empty date cell becomes DateTime.MinValue. A non-empty
                                    // cell that Convert.ToDateTime cannot parse throws, and that
                                    // ends the whole import.
                                    objStudApp.ApplicationDate = row["AdmissionDate"].ToString() != "" ? Convert.ToDateTime(row["AdmissionDate"].ToString()) : DateTime.MinValue;
                                }
                                // StudentName is read without a Contains check, so the column is
                                // required.
                                objStudApp.FirstName = row["StudentName"].ToString();
                                objStudApp.LastName = dt.Columns.Contains("lastname") ? row["lastname"].ToString() : "";
                                objStudApp.TamilApplicantName = dt.Columns.Contains("TamilName") ? row["TamilName"].ToString() : "";
                                if (dt.Columns.Contains("DOB")) {
                                    // The DOB text is parsed with the current culture. Date-typed
                                    // cells round-trip, because their ToString uses that same
                                    // culture. Text cells must be written in the machine's date
                                    // format.
                                    objStudApp.Birthday = row["DOB"].ToString() != "" ? Convert.ToDateTime(row["DOB"].ToString()) : DateTime.MinValue;
                                }
                                // This may be null when the Class cell was blank.
                                objStudApp.ClassApplied = objClassMaster;
                                objStudApp.Email = dt.Columns.Contains("Email") ? row["Email"].ToString() : "";
                                objStudApp.MobileNo = dt.Columns.Contains("MobileNo") ? row["MobileNo"].ToString() : "";
                                objStudApp.Gender = objGender;
                                // This is the address built or found above, or null when the row
                                // had no area, street or city.
                                objStudApp.CommunicationAddress = objBaseAddress;
                                objStudApp.Nationality = objNationality;
                                objStudApp.Religion = objReligion;
                                objStudApp.Community = objCommunity;
                                objStudApp.Caste = objCaste;
                                objStudApp.MotherTongue = objMotherTongue;
                                objStudApp.FatherName = dt.Columns.Contains("FatherName") ? row["FatherName"].ToString() : "";
                                objStudApp.MotherName = dt.Columns.Contains("MotherName") ? row["MotherName"].ToString() : "";
                                objStudApp.FatherOccupation = dt.Columns.Contains("FatherOccupation") ? row["FatherOccupation"].ToString() : "";
                                objStudApp.MotherOccupation = dt.Columns.Contains("MotherOccupation") ? row["MotherOccupation"].ToString() : "";
                                objStudApp.FatherQualification = dt.Columns.Contains("FatherQualification") ? row["FatherQualification"].ToString() : "";
                                objStudApp.MotherQualification = dt.Columns.Contains("MotherQualification") ? row["MotherQualification"].ToString() : "";
                                objStudApp.PreviousClass = dt.Columns.Contains("PrevClass") ? row["PrevClass"].ToString() : "";
                                objStudApp.PreviousSchool = dt.Columns.Contains("PrevSchool") ? row["PrevSchool"].ToString() : "";
                                // The income column is read without a Contains check, so a student
                                // sheet must include it.
                                objStudApp.Income = row["income"].ToString();
                                // An empty AnnualIncome becomes 0. Any other value must convert to
                                // Int32, or the import stops.
                                objStudApp.AnnualIncome = dt.Columns.Contains("AnnualIncome") ? Convert.ToInt32(row["AnnualIncome"].ToString()==""?0: row["AnnualIncome"]): 0;
                                // Both the application status and the academic year come from
                                // values looked up once or per row, not from sheet columns.
                                objStudApp.ApplicationStatus = objStatus;
                                objStudApp.AcademicYearId = objacayear;
                                objStudApp.SchoolId = objschool;
                                // The new application is written by the commit that follows the
                                // student master's Save.
                                objStudApp.Save();
                            }
                            else {
                               
                                // For an existing application, DOB is always overwritten when the
                                // column exists. Gender and address are filled only when they are
                                // still empty.
                                if (dt.Columns.Contains("DOB")) {
                                    // A blank DOB cell replaces any stored birthday with
                                    // DateTime.MinValue.
                                    objStudApp.Birthday = row["DOB"].ToString() != "" ? Convert.ToDateTime(row["DOB"].ToString()) : DateTime.MinValue;
                                }
                                if (objStudApp.Gender == null) objStudApp.Gender = objGender;
                                // The existing application is written by the next CommitChanges,
                                // in either student master branch.
                                if (objStudApp.CommunicationAddress == null) objStudApp.CommunicationAddress = objBaseAddress;
                                objStudApp.Save();

                            }
                            // The student master is keyed by its application. A second row with
                            // the same application number is counted as rejected instead of
                            // inserted.
                            ZalroTor.Module.BusinessObjects.StudentInfo.StudentMaster objStudMaster = objSpace.FindObject<ZalroTor.Module.BusinessObjects.StudentInfo.StudentMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ApplicationNo=? ", objStudApp));
                            if (objStudMaster == null) {
                                ZalroTor.Module.Utils.Sequence objSeq = objSpace.FindObject<ZalroTor.Module.Utils.Sequence>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ModelName = 'StudentMaster' and SchoolId = ?",
                                                                objStudApp.SchoolId));
                                // AdmissionNo is taken from the sheet. No number is generated for
                                // the new master.
                                objStudMaster = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.StudentInfo.StudentMaster>();
                                // The DataRow indexer falls back to a case-insensitive name match,
                                // so "admissionno" reads the AdmissionNo column.
                                objStudMaster.AdmissionNo = row["admissionno"].ToString();
                                if (dt.Columns.Contains("AdmissionDate")) {
                                    // Admission date uses the same parsing rule as the application
                                    // date. A blank cell gives DateTime.MinValue.
                                    objStudMaster.AdmnDate = row["AdmissionDate"].ToString() != "" ? Convert.ToDateTime(row["AdmissionDate"].ToString()) : DateTime.MinValue;

                                }
                                objStudMaster.ApplicationNo = objStudApp;
                                objStudMaster.ClassJoined = objClassMaster;
                                // A missing section leaves SectionJoined at whatever the new
                                // object starts with.
                                if(objSectionMaster!=null)objStudMaster.SectionJoined = objSectionMaster;
                                // EMIS and AadharNo are copied as text, so the cell's ToString
                                // form is what gets stored.
                                objStudMaster.EMIS = dt.Columns.Contains("EMIS") ? row["EMIS"].ToString() : "";
                                objStudMaster.BloodGroup = objBloodgr;
                                objStudMaster.AadharNo = dt.Columns.Contains("AadharNo") ? row["AadharNo"].ToString() : "";
                                objStudMaster.AcademicYearJoined = objacayear;
                                objStudMaster.CurrentAcademicYear = objacayear;
                                objStudMaster.SchoolId = objStudApp.SchoolId;
                                // DataInput and UserInput record the data location and the user
                                // resolved before the loop.
                                objStudMaster.DataInput = dataLocation;
                                objStudMaster.UserInput = objuseraccess;
                                // Student status is the constant-34 entry matched on the Status
                                // text, and may be null.
                                objStudMaster.Status = objacStatus;
                                objStudMaster.Save();
                                // The commit happens per row, so a failure on a later row does not
                                // undo students already inserted.
                                objSpace.CommitChanges();
                                // Only a newly created student master counts as inserted. A new
                                // application paired with an existing master does not.
                                insCount++;
                                // The inserted line joins RecNo, AdmissionNo and StudentName with
                                // " / ", ends with " - Inserted" and a newline, and is added to
                                // the insert list and to the results box.
                                strSQL = row["RecNo"]?.ToString() + " / " + row["AdmissionNo"]?.ToString() + " / " + row["StudentName"]?.ToString() + " - Inserted"+Environment.NewLine;
                                strInsertList += strSQL;
                            }

                            else {
                               
                                // For a student who already exists, only fields that are still
                                // null are filled. Academic year and status are always
                                // overwritten. The row is still counted as rejected even though
                                // these changes are saved.
                                if (objStudMaster.EMIS == null) objStudMaster.EMIS = dt.Columns.Contains("EMIS") ? row["EMIS"].ToString() : "";
                                if (objStudMaster.BloodGroup == null) objStudMaster.BloodGroup = objBloodgr;
                                if (objStudMaster.AadharNo == null) objStudMaster.AadharNo = dt.Columns.Contains("AadharNo") ? row["AadharNo"].ToString() : "";
                                // The academic year and status are replaced for an existing
                                // student, so re-importing a sheet moves students to the current
                                // year.
                                objStudMaster.CurrentAcademicYear= objacayear;
                                objStudMaster.Status= objacStatus;
                                objStudMaster.Save();
                                objSpace.CommitChanges();
                                RejCount++;
                                // The rejected line has the same form as the inserted line but
                                // ends with " - Admissionno Exists".
                                strSQL = row["RecNo"]?.ToString() + " / " + row["AdmissionNo"]?.ToString() + " / " + row["StudentName"]?.ToString() + " - Admissionno Exists"+ Environment.NewLine;
                                strRejectList += strSQL;
                            }
                            // This shared flag stays true once any student in the run has a bus
                            // stop. It is reset to false at the start of each student row.
                            if(objBusStop!=null) {
                                ZalroTor.Module.BusinessObjects.Master.Captions.StuTransportEnable = true;
                            }
                            // Any non-empty Hostel cell counts as a hostel student, including text
                            // such as "No". Only a blank cell or a missing column means false.
                            bl = (dt.Columns.Contains("Hostel") ? (row["Hostel"].ToString() == "" ? 0 : 1) : 0) == 1;
                            // Hostel is switched on in settings the first time a hostel student
                            // appears. It is never switched back off here.
                            if (!objSettings.Hostel && bl) {
                                objSettings.Hostel = true;
                                ZalroTor.Module.BusinessObjects.Master.Captions.NewHostel = true;
                            }
                            // There is one StudentSection per student per academic year. A
                            // re-imported student updates that row instead of adding another.
                            ZalroTor.Module.BusinessObjects.StudentInfo.StudentSection objStudSection = objSpace.FindObject<ZalroTor.Module.BusinessObjects.StudentInfo.StudentSection>(DevExpress.Data.Filtering.CriteriaOperator.Parse("StudentName = ? And AcademicYearId = ?",
                                                           objStudMaster, objacayear));
                            // The new section row copies class, section and status from this row.
                            // The bus stop is copied only when present.
                            if (objStudSection == null) {
                                objStudSection = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.StudentInfo.StudentSection>();
                                objStudSection.StudentName = objStudMaster;
                                objStudSection.ClassName = objClassMaster;
                                // Without a section, the new StudentSection is saved with no
                                // SectionName set.
                                if (objSectionMaster != null) objStudSection.SectionName = objSectionMaster;
                                if (objBusStop != null) {
                                    objStudSection.Transport = true;
                                    objStudSection.BusStopName = objBusStop;
                                }
                                // As with Hostel, any non-empty RTE cell sets RTE to true.
                                objStudSection.RTE = (dt.Columns.Contains("RTE") ? (row["RTE"].ToString() == "" ? 0 : 1) : 0) == 1;
                                // Hostel on the section uses the same non-empty test as bl above.
                                objStudSection.Hostel = (dt.Columns.Contains("Hostel") ? (row["Hostel"].ToString() == "" ? 0 : 1) : 0) == 1;
                                objStudSection.AcademicYearId = objacayear;
                                objStudSection.SchoolId = objschool;
                                objStudSection.Status = objacStatus;
                                objStudSection.Save();
                                // CreateDate is assigned after Save but before CommitChanges, so
                                // it is still written in the same commit.
                                objStudSection.CreateDate = DateTime.Today;
                                // This commit also writes any Hostel change made to the settings
                                // just above.
                                objSpace.CommitChanges();
                            }
                            else {
                                // For an existing section row, class, section, hostel and status
                                // are left as they were. Only transport, RTE and CreateDate
                                // change.
                                if (objBusStop != null) {
                                    objStudSection.Transport = true;
                                    objStudSection.BusStopName = objBusStop;
                                }
                                // RTE is recomputed from the cell on every re-import, so a blank
                                // RTE cell clears an earlier true value.
                                objStudSection.RTE = (dt.Columns.Contains("RTE") ? (row["RTE"].ToString() == "" ? 0 : 1) : 0) == 1;
                                objStudSection.Save();
                                objStudSection.CreateDate = DateTime.Today;
                                objSpace.CommitChanges();
                            }
                           
                        }
                        // The staff branch reuses the address and personal lookups from the shared
                        // block above. It then adds department, designation, payroll masters and
                        // bank.
                        if (strOption == "staff") {
                            string PayStatus = "No";
                            // RecNo, StaffCode and StaffName are read through the indexer, so a
                            // staff sheet must contain all three columns.
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(row["RecNo"]?.ToString() + " / " + row["StaffCode"]?.ToString() + " / " + row["StaffName"]?.ToString());
                            if (dt.Columns.Contains("Department")) {
                                objDept = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MasterName=? and Description=?",
                                                          ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Department, row["Department"].ToString()));
                                // This is the ERPMaster department stored on the staff master. The
                                // Payroll department below is a separate record keyed on the same
                                // text.
                                if (objDept == null && row["Department"].ToString() != null && row["Department"].ToString().Length > 0) {
                                    objDept = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                                    objDept.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Department;
                                    objDept.Description = row["Department"].ToString();
                                    objDept.ShortName = row["Department"].ToString().Substring(0, row["Department"].ToString().Length > 5 ? 5 : row["Department"].ToString().Length);
                                    objDept.Save();
                                }
                                // The Payroll department and designation are separate from the
                                // ERPMaster ones and are matched on Name. The objects created here
                                // have no Save call of their own and are written by the
                                // CommitChanges that follows.
                                objIDept = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Payroll.IDepartment>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Name=? ", row["Department"].ToString()));
                                if (objIDept == null && row["Department"].ToString() != null && row["Department"].ToString().Length > 0) {
                                    // The Payroll department's code is set to the full department
                                    // text, not shortened like an ERPMaster ShortName.
                                    objIDept = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Payroll.IDepartment>();
                                    objIDept.Name = row["Department"].ToString();
                                    objIDept.code = row["Department"].ToString();
                                }
                            }
                            if (dt.Columns.Contains("Designation")) {
                                objDesignation = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MasterName=? and Description=?",
                                                               ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Designation, row["Designation"].ToString()));
                                // This is the ERPMaster designation stored on the staff master.
                                if (objDesignation == null && row["Designation"].ToString() != null && row["Designation"].ToString().Length > 0) {
                                    objDesignation = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                                    objDesignation.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Designation;
                                    objDesignation.Description = row["Designation"].ToString();
                                    objDesignation.ShortName = row["Designation"].ToString().Substring(0, row["Designation"].ToString().Length > 5 ? 5 : row["Designation"].ToString().Length);
                                    objDesignation.Save();
                                }
                                objIDesignation = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Payroll.IDesignation>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Name=? ", row["Designation"].ToString()));
                                // The Payroll designation gets only a Name. It is used only when a
                                // payroll employee is created.
                                if (objIDesignation == null && row["Designation"].ToString() != null && row["Designation"].ToString().Length > 0) {
                                    objIDesignation = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Payroll.IDesignation>();
                                    objIDesignation.Name = row["Designation"].ToString();
                                }
                            }
                            // When the sheet has no Category, Grade or Shift column, staff fall
                            // back to "Academic", "Grade1" and "General", each created once if
                            // missing.
                            if (dt.Columns.Contains("Category")) {
                                // A blank Category cell finds no match and creates nothing, so the
                                // category may be null even though the column exists.
                                objICategory = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeCategory>(DevExpress.Data.Filtering.CriteriaOperator.Parse("CategoryName=? ", row["Category"].ToString()));
                                if (objICategory == null && row["Category"].ToString() != null && row["Category"].ToString().Length > 0) {
                                    objICategory = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeCategory>();
                                    objICategory.CategoryName = row["Category"].ToString();
                                    // The category's ShortName is the full cell text, with no
                                    // five-character cut.
                                    objICategory.ShortName = row["Category"].ToString();
                                }
                            }
                            else {
                                objICategory = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeCategory>(DevExpress.Data.Filtering.CriteriaOperator.Parse("CategoryName=? ", "Academic"));
                                if (objICategory == null ) {
                                    objICategory = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeCategory>();
                                    objICategory.CategoryName = "Academic";
                                    objICategory.ShortName = "Academic";
                                }
                            }


                            if (dt.Columns.Contains("Grade")) {
                                // Grades are matched on Name. A new grade always gets Level "I".
                                objIGrade = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Name=? ", row["Grade"].ToString()));
                                if (objIGrade == null && row["Grade"].ToString() != null && row["Grade"].ToString().Length > 0) {
                                    objIGrade = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade>();
                                    objIGrade.Name = row["Grade"].ToString();
                                    objIGrade.Level = "I";
                                }
                            }
                            else {
                                // The "Grade1" fallback is shared by every staff row on a sheet
                                // without a Grade column.
                                objIGrade = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Name=? ",  "Grade1"));
                                if (objIGrade == null ) {
                                    objIGrade = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade>();
                                    objIGrade.Name = "Grade1";
                                    objIGrade.Level = "I";
                                }
                            }
                            if (dt.Columns.Contains("Shift")) {
                                // Shifts are matched on Name only.
                                objIShift = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Name=? ", row["Shift"].ToString()));
                                if (objIShift == null && row["Shift"].ToString() != null && row["Shift"].ToString().Length > 0) {
                                    objIShift = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster>();
                                    objIShift.Name = row["Shift"].ToString();
                                    // A new shift starts with all its times set to the moment of
                                    // import.
                                    objIShift.StartTime= DateTime.Now;
                                    objIShift.EndTime = DateTime.Now;
                                    objIShift.HalfDayStartTime = DateTime.Now;
                                    objIShift.HalfDayStartTime = DateTime.Now;
                                }
                            } else {
                                objIShift = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Name=? ", "General"));
                                if (objIShift == null ) {
                                    objIShift = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster>();
                                    objIShift.Name = "General";
                                    objIShift.StartTime = DateTime.Now;
                                    objIShift.EndTime = DateTime.Now;
                                    objIShift.HalfDayStartTime = DateTime.Now;
                                    objIShift.HalfDayStartTime = DateTime.Now;
                                }
                            }
                            // The bank is an ERPMaster Bank entry. It is used only on a new
                            // payroll employee.
                            if (dt.Columns.Contains("BankName")) {
                                objBank = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MasterName=? and Description=?",
                                                           ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Bank, row["BankName"].ToString()));
                                if (objBank == null && row["BankName"].ToString() != null && row["BankName"].ToString().Length > 0) {
                                    objBank = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                                    objBank.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Bank;
                                    objBank.Description = row["BankName"].ToString();
                                    objBank.ShortName = row["BankName"].ToString().Substring(0, row["BankName"].ToString().Length > 5 ? 5 : row["BankName"].ToString().Length);
                                    objBank.Save();
                                }
                            }
                            // This commit writes the lookups created so far for the row, including
                            // the Payroll objects that had no Save call, before the application
                            // refers to them.
                            objSpace.CommitChanges();
                            ZalroTor.Module.BusinessObjects.Master.ConstantInfo objGender = null;
                            ZalroTor.Module.BusinessObjects.Master.ConstantInfo objBloodgr = null;
                            string Gender = "Male";
                            string Status = "A";
                            // The current academic year is read again for each staff row, so the
                            // value passed to student rows is not reused here.
                            objacayear = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                            if (dt.Columns.Contains("Gender")) if (row["Gender"].ToString() != "") Gender = row["Gender"].ToString();
                            objGender = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ConstantInfo>(DevExpress.Data.Filtering.CriteriaOperator.Parse("constantName=? and Description=?",
                                                             ZalroTor.Module.BusinessObjects.Master.ConstantInfo.ConstantName.Gender, Gender));
                            if (dt.Columns.Contains("BloodGroup")) objBloodgr = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ConstantInfo>(DevExpress.Data.Filtering.CriteriaOperator.Parse("constantName=? and Description=?",
                                                                ZalroTor.Module.BusinessObjects.Master.ConstantInfo.ConstantName.BloodGrp, row["BloodGroup"].ToString()));
                            // As with students, a present but blank Status gives an empty
                            // ShortDesc and a null status.
                            if (dt.Columns.Contains("Status")) Status = row["Status"].ToString();
                            // Staff status uses its own constant group, matched on the sheet's
                            // Status text in the same way as for students.
                            ZalroTor.Module.BusinessObjects.Master.ConstantInfo objacStatus = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ConstantInfo>(DevExpress.Data.Filtering.CriteriaOperator.Parse("constantName = 35 and ShortDesc=?", Status));
                            // New and existing staff applications both get the application status
                            // whose ShortDesc is 'Adm'.
                            ZalroTor.Module.BusinessObjects.Master.ConstantInfo objStatus = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ConstantInfo>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ShortDesc = 'Adm' And constantName = 6"));
                            //ApplicationNo 
                            ZalroTor.Module.BusinessObjects.StaffInfo.StaffApplication objStaffApp = objSpace.FindObject<ZalroTor.Module.BusinessObjects.StaffInfo.StaffApplication>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ApplicationNo=? ",
                                                                            row["ApplicationNo"].ToString()));
                            if (objStaffApp == null) {
                                // A new staff application is filled from the row, with optional
                                // text columns becoming empty strings.
                                objStaffApp = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.StaffInfo.StaffApplication>();
                                objStaffApp.ApplicationNo = row["ApplicationNo"].ToString();
                                if (dt.Columns.Contains("JoiningDate")) {
                                    // The joining date fills the application date, parsed with the
                                    // current culture. A blank cell gives DateTime.MinValue.
                                    objStaffApp.ApplicationDate = row["JoiningDate"].ToString() != "" ? Convert.ToDateTime(row["JoiningDate"].ToString()) : DateTime.MinValue;
                                }
                                objStaffApp.FirstName = row["StaffName"].ToString();
                                objStaffApp.LastName = dt.Columns.Contains("lastname") ? row["lastname"].ToString() : "";
                                if (dt.Columns.Contains("DOB")) {
                                    objStaffApp.DateOfBirth = row["DOB"].ToString() != "" ? Convert.ToDateTime(row["DOB"].ToString()) : DateTime.MinValue;
                                }
                                objStaffApp.EmailId = dt.Columns.Contains("Email") ? row["Email"].ToString() : "";
                                objStaffApp.MobileNo = dt.Columns.Contains("MobileNo") ? row["MobileNo"].ToString() : "";
                                objStaffApp.SpouseName = dt.Columns.Contains("SpouseName") ? row["SpouseName"].ToString() : "";
                                objStaffApp.Qualification = dt.Columns.Contains("Qualification") ? row["Qualification"].ToString() : "";
                                objStaffApp.Gender = objGender;
                                // The staff application reuses the address found or built in the
                                // shared block for this row.
                                objStaffApp.CommunicationAddress = objBaseAddress;
                                objStaffApp.Nationality = objNationality;
                                objStaffApp.Religion = objReligion;
                                objStaffApp.Community = objCommunity;
                                objStaffApp.Caste = objCaste;
                                objStaffApp.MotherTongue = objMotherTongue;
                                objStaffApp.ApplicationStatus = objStatus;
                                // This is the academic year that was just read again for this
                                // staff row.
                                objStaffApp.AcademicYearId = objacayear;
                                objStaffApp.SchoolId = objschool;
                                objStaffApp.Save();
                            }
                            else {
                                // For an existing staff application, only fields that are still
                                // null are filled from the row. The status is always reset.
                                if (dt.Columns.Contains("DOB")) {
                                    if (objStaffApp.DateOfBirth == null) objStaffApp.DateOfBirth = row["DOB"].ToString() != "" ? Convert.ToDateTime(row["DOB"].ToString()) : DateTime.MinValue;
                                }
                                if (objStaffApp.EmailId == null) objStaffApp.EmailId = dt.Columns.Contains("Email") ? row["Email"].ToString() : "";
                                if (objStaffApp.MobileNo == null) objStaffApp.MobileNo = dt.Columns.Contains("MobileNo") ? row["MobileNo"].ToString() : "";
                                if (objStaffApp.SpouseName == null) objStaffApp.SpouseName = dt.Columns.Contains("SpouseName") ? row["SpouseName"].ToString() : "";
                                // Reference fields are filled only while they are null, so values
                                // already stored are kept.
                                if (objStaffApp.Gender == null) objStaffApp.Gender = objGender;
                                if (objStaffApp.CommunicationAddress == null) objStaffApp.CommunicationAddress = objBaseAddress;
                                if (objStaffApp.Nationality == null) objStaffApp.Nationality = objNationality;
                                if (objStaffApp.Religion == null) objStaffApp.Religion = objReligion;
                                if (objStaffApp.Community == null) objStaffApp.Community = objCommunity;
                                if (objStaffApp.Caste == null) objStaffApp.Caste = objCaste;
                                if (objStaffApp.MotherTongue == null) objStaffApp.MotherTongue = objMotherTongue;
                                // These edits have no Save here. They are written by the
                                // CommitChanges in whichever staff master branch runs next.
                                objStaffApp.ApplicationStatus = objStatus;

                            }
                            // The staff master is keyed by its application. A second row with the
                            // same application number is rejected.
                            ZalroTor.Module.BusinessObjects.StaffInfo.StaffMaster objStaffMaster = objSpace.FindObject<ZalroTor.Module.BusinessObjects.StaffInfo.StaffMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ApplicationNo=? ", objStaffApp));
                            if (objStaffMaster == null) {
                                // The staff code comes from the sheet and not from a sequence.
                                ZalroTor.Module.Utils.Sequence objSeq = objSpace.FindObject<ZalroTor.Module.Utils.Sequence>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ModelName = 'StudentMaster' and SchoolId = ?",
                                                                objStaffApp.SchoolId));
                                objStaffMaster = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.StaffInfo.StaffMaster>();
                                // StaffCode is required and is copied as text.
                                objStaffMaster.StaffCode = row["StaffCode"].ToString();
                                if (dt.Columns.Contains("JoiningDate")) {
                                    objStaffMaster.JoiningDate = row["JoiningDate"].ToString() != "" ? Convert.ToDateTime(row["JoiningDate"].ToString()) : DateTime.MinValue;

                                }
                                objStaffMaster.ApplicationNo = objStaffApp;
                                objStaffMaster.BloodGroup = objBloodgr;
                                objStaffMaster.AadharNo = dt.Columns.Contains("AadharNo") ? row["AadharNo"].ToString() : "";
                                // The PANNo column is optional and gives an empty string when
                                // missing.
                                objStaffMaster.PANCardNo = dt.Columns.Contains("PANNo") ? row["PANNo"].ToString() : "";
                                objStaffMaster.SchoolId = objStaffApp.SchoolId;
                                // The staff master stores the ERPMaster department and
                                // designation, not the Payroll ones.
                                objStaffMaster.Department = objDept;
                                objStaffMaster.Designation= objDesignation;
                                objStaffMaster.Status = objacStatus;
                                objStaffMaster.Save();
                                objSpace.CommitChanges();
                                // Only a new staff master counts as inserted. The line has the
                                // form "RecNo / StaffCode / StaffName - Inserted".
                                insCount++;
                                strSQL = row["RecNo"]?.ToString() + " / " + row["StaffCode"]?.ToString() + " / " + row["StaffName"]?.ToString() + " - Inserted" + Environment.NewLine;
                                strInsertList += strSQL;
                            }
                            else {
                                // For an existing staff master, department and designation are
                                // filled only when empty. The status is always replaced.
                                if (objStaffMaster.Department == null) objStaffMaster.Department = objDept;
                                if (objStaffMaster.Designation == null) objStaffMaster.Designation= objDesignation;
                                objStaffMaster.Status = objacStatus;
                                objStaffMaster.Save();
                                objSpace.CommitChanges();
                                // The rejected line ends with " - StaffCode Exists".
                                RejCount++;
                                strSQL = row["RecNo"]?.ToString() + " / " + row["StaffCode"]?.ToString() + " / " + row["StaffName"]?.ToString() + " - StaffCode Exists" + Environment.NewLine;
                                strRejectList += strSQL;
                                
                            }

                            // The payroll record is created only when PayStatus is exactly "Yes",
                            // including case. It is created for new and for existing staff, once
                            // per staff member.
                            PayStatus = dt.Columns.Contains("PayStatus") ? row["PayStatus"].ToString() : "No";
                            if(PayStatus=="Yes") {
                                // The payroll employee is matched by the staff master's key, so
                                // each staff member has at most one created here.
                                ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster objIEmployeeMaster= objSpace.FindObject<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("StaffCode=? ",
                                                           objStaffMaster.Oid));
                                if (objIEmployeeMaster == null) {
                                    objIEmployeeMaster = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster>();
                                    objIEmployeeMaster.ESINo= dt.Columns.Contains("ESINo") ? row["ESINo"].ToString() : "";
                                    objIEmployeeMaster.StaffCode = objStaffMaster;
                                    // The payroll record takes the Payroll department,
                                    // designation, shift, category and grade resolved for this
                                    // row.
                                    objIEmployeeMaster.Department = objIDept;
                                    objIEmployeeMaster.Designation = objIDesignation;
                                    objIEmployeeMaster.Shift = objIShift;
                                    objIEmployeeMaster.Category= objICategory;
                                    objIEmployeeMaster.Grade= objIGrade;
                                    // Convert.ToBoolean accepts only "True" or "False" in any
                                    // case. An empty cell or "Yes" throws and stops the import.
                                    objIEmployeeMaster.ESIApplicable = dt.Columns.Contains("EsiStatus") ? Convert.ToBoolean(row["EsiStatus"].ToString()) :false;
                                    objIEmployeeMaster.PFApplicable = dt.Columns.Contains("PFStatus") ? Convert.ToBoolean(row["PFStatus"].ToString()) : false;
                                    // PFNo and UANNo are optional text columns. A missing column
                                    // gives an empty string.
                                    objIEmployeeMaster.PFNo = dt.Columns.Contains("PFNo") ? row["PFNo"].ToString() : "";
                                    objIEmployeeMaster.UANNo = dt.Columns.Contains("UANNo") ? row["UANNo"].ToString() : "";
                                    // PayType must be an exact ePaymenyType member name, or a
                                    // number. Without the column, Cash is used.
                                    objIEmployeeMaster.PaymentType = dt.Columns.Contains("PayType") ? (ZalroTor.Module.BusinessObjects.Payroll.ePaymenyType)System.Enum.Parse(typeof(ZalroTor.Module.BusinessObjects.Payroll.ePaymenyType), row["PayType"].ToString())
                                                                              : ZalroTor.Module.BusinessObjects.Payroll.ePaymenyType.Cash; 
                                    objIEmployeeMaster.Bank = objBank;
                                    objIEmployeeMaster.Branch = dt.Columns.Contains("Branch") ? row["Branch"].ToString() : "";
                                    // Branch and AccountNo are optional text columns.
                                    objIEmployeeMaster.AccountNo = dt.Columns.Contains("AccountNo") ? row["AccountNo"].ToString() : "";
                                    objIEmployeeMaster.EmployeeCodeInDevice = dt.Columns.Contains("BioId") ? row["BioId"].ToString() : "";
                                    // A staff member counts as integrated with the attendance
                                    // machine only when BioId is non-empty.
                                    objIEmployeeMaster.AttendanceMachineIntegrated = objIEmployeeMaster.EmployeeCodeInDevice == null || objIEmployeeMaster.EmployeeCodeInDevice == "" ? false : true;
                                    // This commit writes the new payroll employee. An existing one
                                    // is left unchanged and nothing is committed.
                                    objSpace.CommitChanges();
                                    
                                }
                            }
                        }
                        // The inventory and library options share one branch. Only the
                        // library-book part differs, and it depends on the stored item's type.
                        if(strOption == "Lib" || strOption == "inv") {

                            ZalroTor.Module.BusinessObjects.Master.ERPMaster objUnit = null;
                            ZalroTor.Module.BusinessObjects.Master.ERPMaster objAuthor = null;
                            ZalroTor.Module.BusinessObjects.Master.ERPMaster objPublisher = null;
                            ZalroTor.Module.BusinessObjects.Master.ERPMaster objItemgroup = null;
                            ZalroTor.Module.BusinessObjects.Master.ConstantInfo objItembooktype = null;
                            // The default is replaced by the parsed ItemType before use.
                            ZalroTor.Module.BusinessObjects.eItemType tmpitemtype = ZalroTor.Module.BusinessObjects.eItemType.InventoryItem;
                            ZalroTor.Module.BusinessObjects.Master.ERPMaster objbookname = null;
                            // RecNo, ItemCode and ItemName are read through the indexer, so they
                            // are required columns.
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(row["RecNo"]?.ToString() + " / " + row["ItemCode"]?.ToString() + " / " + row["ItemName"]?.ToString());
                            if (dt.Columns.Contains("Unit")) {
                                // The Unit column maps to UOM entries, created in the usual
                                // find-or-create way.
                                objUnit = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MasterName=? and Description=?",
                                                          ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.UOM, row["Unit"].ToString()));
                                if (objUnit == null && row["Unit"].ToString() != null && row["Unit"].ToString().Length > 0) {
                                    objUnit = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                                    objUnit.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.UOM;
                                    objUnit.Description = row["Unit"].ToString();
                                    objUnit.ShortName = row["Unit"].ToString().Substring(0, row["Unit"].ToString().Length > 5 ? 5 : row["Unit"].ToString().Length);
                                    objUnit.Save();
                                }
                            }
                            if (dt.Columns.Contains("ItemGroup")) {
                                // The ItemGroup column maps to ItemGroup entries.
                                objItemgroup = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MasterName=? and Description=?",
                                                              ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.ItemGroup, row["ItemGroup"].ToString()));
                                if (objItemgroup == null && row["ItemGroup"].ToString() != null && row["ItemGroup"].ToString().Length > 0) {
                                    objItemgroup = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                                    objItemgroup.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.ItemGroup;
                                    objItemgroup.Description = row["ItemGroup"].ToString();
                                    objItemgroup.ShortName = row["ItemGroup"].ToString().Substring(0, row["ItemGroup"].ToString().Length > 5 ? 5 : row["ItemGroup"].ToString().Length);
                                    objItemgroup.Save();

                                }
                            }

                            if (dt.Columns.Contains("Author")) {
                                // The Author column maps to BookAuthor entries. It applies only to
                                // library copies below.
                                objAuthor = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MasterName=? and Description=?",
                                                             ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.BookAuthor, row["Author"].ToString()));
                                if (objAuthor == null && row["Author"].ToString() != null && row["Author"].ToString().Length > 0) {
                                    objAuthor = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                                    objAuthor.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.BookAuthor;
                                    objAuthor.Description = row["Author"].ToString();
                                    objAuthor.ShortName = row["Author"].ToString().Substring(0, row["Author"].ToString().Length > 5 ? 5 : row["Author"].ToString().Length);
                                    objAuthor.Save();
                                }
                            }
                            if (dt.Columns.Contains("Publisher")) {
                                // The Publisher column maps to BookPublisher entries.
                                objPublisher = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MasterName=? and Description=?",
                                                                ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.BookPublisher, row["Publisher"].ToString()));
                                if (objPublisher == null && row["Publisher"].ToString() != null && row["Publisher"].ToString().Length > 0) {
                                    objPublisher = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                                    objPublisher.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.BookPublisher;
                                    objPublisher.Description = row["Publisher"].ToString();
                                    objPublisher.ShortName = row["Publisher"].ToString().Substring(0, row["Publisher"].ToString().Length > 5 ? 5 : row["Publisher"].ToString().Length);
                                    objPublisher.Save();
                                }
                            }
                            if (dt.Columns.Contains("Publisher")) {
                                objPublisher = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MasterName=? and Description=?",
                                                                ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.BookPublisher, row["Publisher"].ToString()));
                                if (objPublisher == null && row["Publisher"].ToString() != null && row["Publisher"].ToString().Length > 0) {
                                    objPublisher = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                                    objPublisher.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.BookPublisher;
                                    objPublisher.Description = row["Publisher"].ToString();
                                    objPublisher.ShortName = row["Publisher"].ToString().Substring(0, row["Publisher"].ToString().Length > 5 ? 5 : row["Publisher"].ToString().Length);
                                    objPublisher.Save();
                                }
                            }
                            // Library items are filed under a Department entry named "Library",
                            // created on first use.
                            string Libname = "Library";
                            objbookname = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MasterName=? and Description=?",
                                                                ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Department, Libname.ToString()));
                            if (objbookname == null && Libname != null && Libname.Length > 0) {
                                objbookname = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                                objbookname.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Department;
                                objbookname.Description = Libname.ToString();
                                // With the five-character rule, "Library" gets the ShortName
                                // "Libra".
                                objbookname.ShortName = Libname.ToString().Substring(0, Libname.ToString().Length > 5 ? 5 : Libname.ToString().Length);
                                objbookname.Save();
                            }


                            // The ItemType column is required for both inventory and library
                            // sheets. It must parse as an eItemType name, or the import stops.
                            tmpitemtype = (ZalroTor.Module.BusinessObjects.eItemType)System.Enum.Parse(typeof(ZalroTor.Module.BusinessObjects.eItemType), row["ItemType"].ToString());
                           
                            // Item codes are unique across all schools. A repeated code is counted
                            // as rejected and the existing item is kept unchanged.
                            ZalroTor.Module.BusinessObjects.Stock.ItemMaster objItem = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Stock.ItemMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ItemCode=?",
                                                                                              row["ItemCode"].ToString()));
                            if (objItem == null) {
                                // A new item is written together with any new Unit, ItemGroup,
                                // Author, Publisher or Library entries by the commit below.
                                objItem = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Stock.ItemMaster>();
                                objItem.ItemType = tmpitemtype;
                                objItem.ItemCode = row["ItemCode"].ToString();
                                objItem.ItemName = row["ItemName"].ToString();
                                // ShortName is read without a Contains check, so it is a required
                                // column.
                                objItem.ShortName = row["ShortName"].ToString();
                                objItem.UnitOfMeasurement = objUnit;
                                objItem.ItemGroup = objItemgroup;
                                objItem.Save();
                                objSpace.CommitChanges();
                                insCount++;
                                strSQL = row["RecNo"]?.ToString() + " / " + row["ItemCode"]?.ToString() + " / " + row["ItemName"]?.ToString() + " - Inserted" + Environment.NewLine;
                                strInsertList += strSQL;
                            } 
                            else {
                                // A repeated item code is counted and listed but nothing is
                                // committed for it.
                                RejCount++;
                                strSQL = row["RecNo"]?.ToString() + " / " + row["ItemCode"]?.ToString() + " / " + row["ItemName"]?.ToString() + " - ItemCode Exists" + Environment.NewLine;
                                strRejectList += strSQL;
                            }
                            int Qty = 1;
                            // The type of the stored item decides this, not the current row, so a
                            // library copy is still added for an item code that already exists.
                            if (objItem.ItemType== ZalroTor.Module.BusinessObjects.eItemType.LibraryBooks) {
                                if(dt.Columns.Contains("Count")) {
                                    // Count is read as Int16. Values of zero or less become 1, and
                                    // values above 32767 throw. Qty is not used afterwards in what
                                    // follows.
                                    Qty= Convert.ToInt16(row["Count"].ToString())<=0 ? 1 : Convert.ToInt16(row["Count"].ToString());
                                }
                                
                                
                               
                                // New copies are marked as received with the Opening entry of the
                                // BookReceive group.
                                objItembooktype = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ConstantInfo>(DevExpress.Data.Filtering.CriteriaOperator.Parse("constantName=? and Description=?",
                                                             ZalroTor.Module.BusinessObjects.Master.ConstantInfo.ConstantName.BookReceive, "Opening"));
                                // New copies get the Active entry of the BookStatus group. A
                                // missing entry leaves the status null.
                                ZalroTor.Module.BusinessObjects.Master.ConstantInfo objBookStatus = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ConstantInfo>(DevExpress.Data.Filtering.CriteriaOperator.Parse("constantName=? and Description=?",
                                                             ZalroTor.Module.BusinessObjects.Master.ConstantInfo.ConstantName.BookStatus, "Active"));
                                // The LibItemType, AccessionNo, Edition, YearOfEdition,
                                // CatalogueNo and ISBN columns must exist on a library sheet that
                                // has library items.
                                ZalroTor.Module.BusinessObjects.eLibararyBookType objLibBrType = (ZalroTor.Module.BusinessObjects.eLibararyBookType)System.Enum.Parse(typeof(ZalroTor.Module.BusinessObjects.eLibararyBookType), row["LibItemType"].ToString());
                                // A copy is identified by item and accession number. Accession
                                // numbers are parsed as Int32.
                                ZalroTor.Module.BusinessObjects.Library.LibraryItems objLibraryItems = objSpace.FindObject<ZalroTor.Module.BusinessObjects.Library.LibraryItems>(DevExpress.Data.Filtering.CriteriaOperator.Parse("TitleOfBook=? and AccessionNo=?",
                                                           objItem, Convert.ToInt32(row["AccessionNo"].ToString())));
                                // An existing copy with the same item and accession number is left
                                // untouched and is not counted separately. The counters reflect
                                // only the item code check.
                                if (objLibraryItems == null) {

                                    objLibraryItems = objSpace.CreateObject<ZalroTor.Module.BusinessObjects.Library.LibraryItems>();
                                    objLibraryItems.TitleOfBook = objItem;
                                    objLibraryItems.BookName = objItem;

                                    objLibraryItems.Edition = row["Edition"].ToString();
                                    // YearOfEdition goes through Int16. A year such as "2015"
                                    // fits, while a blank or non-numeric cell throws.
                                    objLibraryItems.YearOfEdition = (Int32)Convert.ToInt16(row["YearOfEdition"].ToString());
                                    // AccessionNo is parsed again here with the same rule used for
                                    // the lookup.
                                    objLibraryItems.AccessionNo = Convert.ToInt32(row["AccessionNo"].ToString());
                                    objLibraryItems.CatalogueNo = row["CatalogueNo"].ToString();
                                    objLibraryItems.ISBN = row["ISBN"].ToString();

                                    objLibraryItems.LibraryName = objbookname;
                                    objLibraryItems.Author = objAuthor;
                                    objLibraryItems.Publisher = objPublisher;
                                    objLibraryItems.LibraryItemType = objLibBrType;
                                    objLibraryItems.ReceivedType = objItembooktype;
                                    objLibraryItems.Received = true;
                                    objLibraryItems.Status = objBookStatus;
                                    objLibraryItems.DataInput= dataLocation;
                                    // The received date is the moment of import, not a sheet
                                    // value.
                                    objLibraryItems.ReceivedDate = DateTime.Now;
                                    objLibraryItems.ReceivedUser = objuseraccess;
                                    // The barcode is the accession number text exactly as typed in
                                    // the cell.
                                    objLibraryItems.Barcode = row["AccessionNo"].ToString();
                                    objLibraryItems.Save();
                                    objSpace.CommitChanges();

                                }
                                else {
                                }
                            }
                        }

                        // strSQL holds this row's inserted or rejected line. A row that reaches
                        // neither branch repeats the previous row's line.
                        richTextBox1.Text = richTextBox1.Text + "  " + strSQL;
                    }
                    // The counters are shown after each sheet table. They keep accumulating over
                    // the whole run.
                    txtInserted.Text = insCount.ToString();
                    txtRejected.Text = RejCount.ToString();
                }
                // The completion text shows briefly, because the finally block closes the wait
                // form right after.
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(@"Processing Completed ............");
                
            }
            catch (Exception ex) {
                // ex.ToString shows the full exception with its stack trace, not just the message.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

            finally {
                // The log is written even when the import fails or returns early. It ends with a
                // line such as "INS=3Rej=1", with no separator between the two counts.
                try {
                    fnInsertLogFile(strInsertList + Environment.NewLine +strRejectList + Environment.NewLine + "INS=" + insCount.ToString() + "Rej=" + RejCount.ToString());
                }
                catch (Exception logEx) {
                    System.Windows.Forms.MessageBox.Show(logEx.Message, "Log");
                }
                // The wait form is closed here so it does not stay open after an error.
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                // The connection is closed only if it was opened. A failed Open leaves nothing to
                // close.
                if (oleDbConnection != null && oleDbConnection.State == System.Data.ConnectionState.Open) {
                    oleDbConnection.Close();
                    oleDbConnection.Dispose();
                }
            }
        }
        /// <summary>
        /// Adds a header to the given message and writes it to XlLog.txt beside the executable. A
        /// write failure throws to the caller, which in fnStudImport is caught and shown.
        /// </summary>
        void fnInsertLogFile(string strmessage) {

            string strLogMessage = "";

            // Each log entry starts with the database name, the chosen option and a timestamp.
            strLogMessage = ZalroTor.Module.BusinessObjects.Master.Captions.StrDBName + " - " + strOption + System.Environment.NewLine
                                        + System.DateTime.Now.ToString() + System.Environment.NewLine + strmessage;

            // The log sits next to the executable. It is created on the first run and appended to,
            // after a blank line, on later runs.
            string logFile = System.Windows.Forms.Application.StartupPath + "\\XlLog.txt";
            if (!System.IO.File.Exists(logFile)) {
                // WriteAllText creates the file. On later runs the else branch appends, and the
                // entry is preceded by a newline.
                System.IO.File.WriteAllText(logFile, strLogMessage);
            }
            else
                System.IO.File.AppendAllText(logFile, System.Environment.NewLine + strLogMessage);
        }

        private void txtExDB_EditValueChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// This is the browse button. It only puts the chosen path into the path box. Validation
        /// copies it into ExcelImportfileName when the import starts.
        /// </summary>
        private void simpleButton4_Click(object sender, EventArgs e) {
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();

            // These settings make the dialog accept only an existing file in an existing folder.
            // No filter is set, so any file type can be chosen.
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.CheckPathExists = true;

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                txtxlFile.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Each radio handler sets strOption to the key used to choose the sheet and the import
        /// branch.
        /// </summary>
        private void rdoStudent_CheckedChanged(object sender, EventArgs e) {
            // CheckedChanged fires both when a button is checked and when it is unchecked. The
            // Checked guard makes only the newly checked button set strOption.
            if (rdoStudent.Checked) strOption = "student";
        }

        private void rdoStaff_CheckedChanged(object sender, EventArgs e) {
            if (rdoStaff.Checked) strOption = "staff";
        }

        private void rdoInv_CheckedChanged(object sender, EventArgs e) {
            if (rdoInv.Checked) strOption = "inv";
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e) {
            // This handler reads rdoLib. It sets "Lib" with a capital L, and the import compares
            // that value exactly.
            if (rdoLib.Checked) strOption = "Lib";
        }
    }
}
