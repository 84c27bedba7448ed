/*
 * Adds a toolbar action to staff list views that copies one staff member from another branch's SQL
 * Server database into the current database. UpdateView keeps the action hidden unless the view
 * shows StaffMaster objects and the current school's settings allow external data import; the
 * selection and object-change handlers call it again so that rule stays current. When run, the
 * action asks for a branch and staff codes in a dialog, reads one joined row from the remote
 * database over a direct SqlConnection, then finds or creates each lookup record locally by its
 * description text. Those lookups are committed first; the application, staff master and, if the
 * source row asks for it, a payroll employee record are created and committed afterwards.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Templates;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using ZalroTor.Module;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Xpo.DB;
using DevExpress.XtraSplashScreen;
using System.Net.Mail;
using System.Data.SqlClient;
using System.Data;
using System.IO.Ports;
using DevExpress.Utils;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Payroll;

namespace ZalroTor.Module.Win.Controllers
{
    /// <summary>
    /// View controller that owns the SA_Admission action; every handler in it either re-evaluates
    /// whether that action is available or runs the transfer.
    /// </summary>
    public class StaffExternalTransfer : ViewController
    {

        /// <summary>
        /// The one action this controller registers; UpdateView toggles its "ObjectType" activation
        /// key and SA_Admission_Execute does the transfer.
        /// </summary>
        SimpleAction SA_Admission;
        /// <summary>
        /// Designer container passed to RegisterActions and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Builds the action once per controller instance; its availability is decided later by
        /// UpdateView.
        /// </summary>
        public StaffExternalTransfer()
        {
            InitializeComponent();

            // Target required Views (via the TargetXXX properties) and create their Actions.
            RegisterActions(components);
            // Limits the controller to list views; whether the object type is StaffMaster is
            // checked separately in UpdateView.
            TargetViewType = ViewType.ListView;

            // Created with this controller as owner and placed in the Reports category, shown as
            // an image-only button.
            SA_Admission = new SimpleAction(this, "Staff External Transfer", PredefinedCategory.Reports);
            SA_Admission.Caption = "Staff External Transfer";
            SA_Admission.ImageName = "BO_Category";
            SA_Admission.PaintStyle = ActionItemPaintStyle.Image;
            // Wires the click to the transfer routine; no other code path runs it.
            SA_Admission.Execute += new SimpleActionExecuteEventHandler(SA_Admission_Execute);

        }
        /// <summary>
        /// Re-evaluates action availability when invoked; the work is all in UpdateView.
        /// </summary>
        private void SA_Admission_Activated(object sender, EventArgs e)
        {
            UpdateView();

        }
        /// <summary>
        /// Only changes to StaffMaster objects trigger a re-check; changes to any other type are
        /// ignored.
        /// </summary>
        void ObjectSpace_ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            if (e.Object is StaffMaster)
            {
                UpdateView();
            }
        }
        /// <summary>
        /// Re-checks availability when the list's focused object changes.
        /// </summary>
        void ListView_CurrentObjectChanged(object sender, EventArgs e)
        {
            UpdateView();
        }
        /// <summary>
        /// Subscribes to selection changes and evaluates availability once straight away, so the
        /// action's state is right before the user touches the list.
        /// </summary>
        protected override void OnActivated()
        {
            base.OnActivated();
            // Every selection change re-runs UpdateView.
            View.SelectionChanged += new EventHandler(View_SelectionChanged);
            UpdateView();
        }

        /// <summary>
        /// Forwards the selection change to UpdateView without looking at the selection itself.
        /// </summary>
        private void View_SelectionChanged(object sender, EventArgs e)
        {
            UpdateView();
        }

        /// <summary>
        /// Decides whether the transfer action is shown. It switches the "ObjectType" key off first
        /// and only switches it back on when all conditions hold, so any failed or missing lookup
        /// leaves the action hidden.
        /// </summary>
        private void UpdateView()
        {
            // Reset to hidden; the checks below can only turn it on.
            SA_Admission.Active.SetItemValue("ObjectType", false);
            // Only StaffMaster list views can show the action.
            if (View.ObjectTypeInfo.Type == typeof(StaffMaster))
            {
                // The current user's school, found through the CurrentUserSchoolId() criteria
                // function.
                School obj_cd = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()", new object[0]));
                // Settings row for that school; if none exists the action stays hidden.
                ZalroTor.Module.BusinessObjects.Settings.Settings objSettings = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Settings.Settings>(CriteriaOperator.Parse("SchoolId = ?", obj_cd));
                if (objSettings != null)
                {
                    // The ExternalDataImport flag is what finally enables the action; when it is
                    // false the key stays false from the reset above.
                    if (objSettings.ExternalDataImport)
                        SA_Admission.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(StaffMaster));
                }
            }
        }


        /// <summary>
        /// Runs the transfer. Steps, in order: dialog, remote connection, one-row query,
        /// find-or-create lookup masters, commit, create application and staff master, optionally
        /// create the payroll employee, message, refresh. Any exception is shown as a message box
        /// and the finally block closes the wait form and the remote connection.
        /// </summary>
        void SA_Admission_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // Created empty here so the finally block always has a non-null connection to test,
            // even when the dialog is cancelled.
            SqlConnection selectedConnection = new SqlConnection();
            try
            {
                // The dialog supplies the source branch (server, database, password), the remote
                // staff code to read and the new local staff code.
                StaffExternalTransfer_frm frm = new StaffExternalTransfer_frm();
                // Cancelling returns before the wait form is shown or any connection is opened.
                if (frm.ShowDialog() != DialogResult.OK)
                    return;
                Session objSession = ((XPObjectSpace)(View.ObjectSpace)).Session;
                string str = "";
                // The wait form stays up until the catch block, an early message or the finally
                // block closes it.
                SplashScreenManager.ShowForm(typeof(WaitForm1));
                // Current academic year and school, found through the criteria functions
                // CurrentAcademicYearId() and CurrentUserSchoolId(); they are stamped on a newly
                // created application.
                ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster objAcademicYear = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()", new object[0]));
                ZalroTor.Module.BusinessObjects.Master.School objSchool = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.School>(CriteriaOperator.Parse("Oid=CurrentUserSchoolId()", new object[0]));
                // The signed-in user's access record, matched by the global user name; stored as
                // UserInput on the new staff and employee records.
                ZalroTor.Module.BusinessObjects.Master.UserAccess UserInput = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
                // Data location stamped as DataInput on the new staff and employee records.
                DataLocation Datainput = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Settings.DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()", new object[0]));
                StaffMaster SM = (StaffMaster)(View.CurrentObject);

                IDesignation objDesignation = null;
                IDepartment objDepartment = null;
                // Set to true whenever a local staff master or application for the new code is
                // already found; it then suppresses creation of the payroll employee and picks the
                // "Already Exists" message.
                bool exitsstaff = false;
                IShiftMaster objShift;
                IEmployeeCategory objcategory;
                IEMPGrade objgrade;
                DataView staffInformation;

                // The connection was just created empty, so it is Closed here and is replaced with
                // one built from the branch chosen in the dialog.
                if (selectedConnection.State == System.Data.ConnectionState.Closed)
                {

                    // Server, database and password come from the branch picked in the dialog;
                    // MultipleActiveResultSets lets several readers run on this single connection.
                    selectedConnection = new SqlConnection(String.Format("Data source = {0}; Initial Catalog = {1}; Persist Security Info = True; Password = {2}; User ID =sa; MultipleActiveResultSets=True", frm.objSchoolBranch.ServerName, frm.objSchoolBranch.DBName, frm.objSchoolBranch.SaPwd));
                    if (selectedConnection.State == System.Data.ConnectionState.Closed)
                        selectedConnection.Open();
                }

                // Reads the remote staff member as one flat row. Each foreign key is resolved to
                // its description text inside the query, because the code below matches and
                // creates local records by that text, not by remote keys. The typed code has
                // single quotes doubled, so O'Neil becomes O''Neil inside the literal. The
                // EmployeeMaster join is a left join, so payroll columns are NULL when the branch
                // has no payroll row.
                staffInformation = frm.OpenView("select a.ApplicationNo,ApplicationDate,Title,FirstName,lastname,middlename " +
                 ",DateOfBirth,Emailid,MobileNo " +
                 ",Gender=(select Description from constantinfo where oid=a.Gender) " +
                 ",Commstreet=(select street from BaseAddress where Oid=CommunicationAddress) " +
                 ",CommArea=(select description from erpmaster x join BaseAddress y on x.oid=y.Area where y.Oid=CommunicationAddress) " +
                 ",CommCity=(select description from erpmaster x join BaseAddress y on x.oid=y.City where y.Oid=CommunicationAddress) " +
                 ",CommDistrict=(select description from erpmaster x join BaseAddress y on x.oid=y.District where y.Oid=CommunicationAddress) " +
                 ",CommState=(select description from erpmaster x join BaseAddress y on x.oid=y.State  where y.Oid=CommunicationAddress) " +
                 ",CommzipCode=(select ZipPostal from BaseAddress where Oid=CommunicationAddress) " +
                 ",b.StaffCode " +
                 ",JoiningDate,AppointmentDate " +
                 "  ,BloodGroup = (select Description from constantinfo where oid=BloodGroup) " +
                 "  ,Nationality =(select Description from ERPMaster where oid=Nationality) " +
                 "  ,Religion =(select Description from ERPMaster where oid=Religion) " +
                 "  ,Community =(select Description from ERPMaster where oid=Community) " +
                 "  ,Caste = (select Description from ERPMaster where oid=caste) " +
                 "  ,MotherTongue = (select Description from ERPMaster where oid=MotherTongue) " +
                 "  ,isnull(IndentificationMark1,'-') as IndentificationMark1,isnull(IndentificationMark2,'-') as IndentificationMark2  " +
                 "  ,Department=(select Description from ERPMaster where oid=b.Department)   " +
                 "  ,designation=(select Description from ERPMaster where oid=b.designation)  " +
                 "  ,Grade =(select Description from empGrade where oid=b.EducationGrade)  " +
                 "  ,AppliedFor=(select Description from ERPMaster where oid=isnull(AppliedFor,b.Designation))  " +
                 "  ,isnull(AccountNo,'-') as AccountNo,isnull(Qualification,'-') as Qualification,HRUpdate=ISNULL(HRupdate,0) " +
                 "  ,Category =(select Description from EmployeeCategory where oid=b.StaffCategories) " +
                 "  ,esiApplicable,PFApplicable,ptApplicable,PaymentType " +
                 "  ,isnull(AadharNo,'-') as AadharNo,isnull(b.UANNo,'-') as UANNo,PANNo=pancardno,isnull(pfNo,'-') as pfNo,isnull(ESINo,'-') as ESINo,EmployeeCodeInDevice,AttendanceMachineIntegrated,shift " +
                 " from staffApplication a " +
                 " join StaffMaster b on b.Applicationno=a.oid" +
                 " left join EmployeeMaster c on c.StaffCode=b.oid" +
                 " where b.StaffCode='" + frm.txtStaffCode.Text.Replace("'", "''") + "'", selectedConnection);

                // When no remote row matches, everything below is skipped and only the refresh
                // runs; no message is shown.
                if (staffInformation.Count > 0)
                {
                    //Communication Adress
                    ZalroTor.Module.BusinessObjects.Master.ERPMaster objArea = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Area, staffInformation[0].Row["CommArea"].ToString()));
                    // Find-or-create pattern used for every lookup below: search by master name
                    // plus description and create only when the text is non-empty. A NULL column
                    // converts to "" through ToString, so it creates nothing and the reference
                    // stays null.
                    if (objArea == null)
                        if (staffInformation[0].Row["CommArea"].ToString() != null && staffInformation[0].Row["CommArea"].ToString() != "")
                        {
                            objArea = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                            objArea.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Area;
                            objArea.Description = staffInformation[0].Row["CommArea"].ToString();
                            // ShortName keeps at most the first five characters, for example
                            // "Chennai" (7) gives "Chenn" and "Goa" (3) stays "Goa".
                            objArea.ShortName = staffInformation[0].Row["CommArea"].ToString().Substring(0, staffInformation[0].Row["CommArea"].ToString().Length > 5 ? 5 : staffInformation[0].Row["CommArea"].ToString().Length);
                            objArea.Save();
                        }
                    // Same find-or-create for the communication city.
                    ZalroTor.Module.BusinessObjects.Master.ERPMaster objCity = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.City, staffInformation[0].Row["CommCity"].ToString()));
                    if (objCity == null)
                    {
                        if (staffInformation[0].Row["CommCity"].ToString() != null && staffInformation[0].Row["CommCity"].ToString().Length > 0)
                        {
                            objCity = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                            objCity.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.City;
                            objCity.Description = staffInformation[0].Row["CommCity"].ToString();
                            objCity.ShortName = staffInformation[0].Row["CommCity"].ToString().Substring(0, staffInformation[0].Row["CommCity"].ToString().Length > 5 ? 5 : staffInformation[0].Row["CommCity"].ToString().Length);
                            objCity.Save();
                        }
                    }

                    // Same find-or-create for district; district and state are only used when a
                    // new address is created.
                    ZalroTor.Module.BusinessObjects.Master.ERPMaster objDistrict = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.District, staffInformation[0].Row["CommDistrict"].ToString()));
                    if (objDistrict == null)
                        if (staffInformation[0].Row["CommDistrict"].ToString() != null && staffInformation[0].Row["CommDistrict"].ToString().Length > 0)
                        {
                            objDistrict = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                            objDistrict.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.District;
                            objDistrict.Description = staffInformation[0].Row["CommDistrict"].ToString();
                            objDistrict.ShortName = staffInformation[0].Row["CommDistrict"].ToString().Substring(0, staffInformation[0].Row["CommDistrict"].ToString().Length > 5 ? 5 : staffInformation[0].Row["CommDistrict"].ToString().Length);
                            objDistrict.Save();
                        }
                    ZalroTor.Module.BusinessObjects.Master.ERPMaster objState = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.State, staffInformation[0].Row["CommState"].ToString()));
                    if (objState == null)
                        if (staffInformation[0].Row["CommState"].ToString() != null && staffInformation[0].Row["CommState"].ToString().Length > 0)
                        {
                            objState = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                            objState.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.State;
                            objState.Description = staffInformation[0].Row["CommState"].ToString();
                            objState.ShortName = staffInformation[0].Row["CommState"].ToString().Substring(0, staffInformation[0].Row["CommState"].ToString().Length > 5 ? 5 : staffInformation[0].Row["CommState"].ToString().Length);
                            objState.Save();
                        }
                    // Nationality, religion, community, caste and mother tongue follow the same
                    // pattern and are later set on a newly created application.
                    ZalroTor.Module.BusinessObjects.Master.ERPMaster objNationality = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Nationality, staffInformation[0].Row["Nationality"].ToString()));
                    if (objNationality == null)
                        if (staffInformation[0].Row["Nationality"].ToString() != null && staffInformation[0].Row["Nationality"].ToString().Length > 0)
                        {
                            objNationality = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                            objNationality.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Nationality;
                            objNationality.Description = staffInformation[0].Row["Nationality"].ToString();
                            objNationality.ShortName = staffInformation[0].Row["Nationality"].ToString().Substring(0, staffInformation[0].Row["Nationality"].ToString().Length > 5 ? 5 : staffInformation[0].Row["Nationality"].ToString().Length);
                            objNationality.Save();
                        }
                    ZalroTor.Module.BusinessObjects.Master.ERPMaster objReligion = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Religion, staffInformation[0].Row["Religion"].ToString()));
                    if (objReligion == null)
                        if (staffInformation[0].Row["Religion"].ToString() != null && staffInformation[0].Row["Religion"].ToString().Length > 0)
                        {
                            objReligion = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                            objReligion.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Religion;
                            objReligion.Description = staffInformation[0].Row["Religion"].ToString();
                            objReligion.ShortName = staffInformation[0].Row["Religion"].ToString().Substring(0, staffInformation[0].Row["Religion"].ToString().Length > 5 ? 5 : staffInformation[0].Row["Religion"].ToString().Length);
                            objReligion.Save();
                        }
                    ZalroTor.Module.BusinessObjects.Master.ERPMaster objCommunity = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Community, staffInformation[0].Row["Community"].ToString()));
                    if (objCommunity == null)
                        if (staffInformation[0].Row["Community"].ToString() != null && staffInformation[0].Row["Community"].ToString().Length > 0)
                        {
                            objCommunity = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                            objCommunity.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Community;
                            objCommunity.Description = staffInformation[0].Row["Community"].ToString();
                            objCommunity.ShortName = staffInformation[0].Row["Community"].ToString().Substring(0, staffInformation[0].Row["Community"].ToString().Length > 5 ? 5 : staffInformation[0].Row["Community"].ToString().Length);
                            objCommunity.Save();
                        }
                    ZalroTor.Module.BusinessObjects.Master.ERPMaster objCaste = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Caste, staffInformation[0].Row["Caste"].ToString()));
                    if (objCaste == null)
                        if (staffInformation[0].Row["Caste"].ToString() != null && staffInformation[0].Row["Caste"].ToString().Length > 0)
                        {
                            objCaste = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                            objCaste.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Caste;
                            objCaste.Description = staffInformation[0].Row["Caste"].ToString();
                            objCaste.ShortName = staffInformation[0].Row["Caste"].ToString().Substring(0, staffInformation[0].Row["Caste"].ToString().Length > 5 ? 5 : staffInformation[0].Row["Caste"].ToString().Length);
                            objCaste.Save();
                        }
                    ZalroTor.Module.BusinessObjects.Master.ERPMaster objMotherTongue = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.MotherTongue, staffInformation[0].Row["MotherTongue"].ToString()));
                    if (objMotherTongue == null)
                        if (staffInformation[0].Row["MotherTongue"].ToString() != null && staffInformation[0].Row["MotherTongue"].ToString().Length > 0)
                        {
                            objMotherTongue = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                            objMotherTongue.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.MotherTongue;
                            objMotherTongue.Description = staffInformation[0].Row["MotherTongue"].ToString();
                            objMotherTongue.ShortName = staffInformation[0].Row["MotherTongue"].ToString().Substring(0, staffInformation[0].Row["MotherTongue"].ToString().Length > 5 ? 5 : staffInformation[0].Row["MotherTongue"].ToString().Length);
                            objMotherTongue.Save();
                        }
                    // Stays null when neither condition below holds, and the new application then
                    // has no communication address.
                    BaseAddress objBaseAddress = null;
                    // An address is built when an area was resolved, or when there is a street and
                    // a city was resolved.
                    if (objArea != null || ((staffInformation[0].Row["Commstreet"].ToString() != "") && objCity != null))
                    {
                        // Existing addresses are reused when street, area and city all match;
                        // state, district and zip are not part of the match.
                        objBaseAddress = ObjectSpace.FindObject<BaseAddress>(CriteriaOperator.Parse("Street=? and Area=? and City=?", staffInformation[0].Row["Commstreet"].ToString(), objArea, objCity));
                        if (objBaseAddress == null)
                        {
                            // Only a newly created address gets state, district and zip from the
                            // remote row.
                            objBaseAddress = ObjectSpace.CreateObject<BaseAddress>();
                            objBaseAddress.Street = staffInformation[0].Row["Commstreet"].ToString();
                            objBaseAddress.Area = objArea;
                            objBaseAddress.City = objCity;
                            objBaseAddress.State = objState;
                            objBaseAddress.District = objDistrict;
                            objBaseAddress.ZipPostal = staffInformation[0].Row["CommzipCode"].ToString();
                            objBaseAddress.Save();
                        }

                    }
                    // The department is kept in two places: as an ERPMaster entry (set on the
                    // staff master) and as an IDepartment (set on the payroll employee).
                    ZalroTor.Module.BusinessObjects.Master.ERPMaster objDepartmentErp = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Department, staffInformation[0].Row["Department"].ToString()));
                    if (objDepartmentErp == null)
                        if (staffInformation[0].Row["Department"].ToString() != null && staffInformation[0].Row["Department"].ToString().Length > 0)
                        {
                            objDepartmentErp = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                            objDepartmentErp.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Department;
                            objDepartmentErp.Description = staffInformation[0].Row["Department"].ToString();
                            objDepartmentErp.ShortName = staffInformation[0].Row["Department"].ToString().Substring(0, staffInformation[0].Row["Department"].ToString().Length > 5 ? 5 : staffInformation[0].Row["Department"].ToString().Length);
                            objDepartmentErp.Save();
                        }
                    // The wait form is closed before the message is shown; the method then carries
                    // on with the lookups below.
                    if (objDepartmentErp == null)
                    {
                        if (SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();

                        DevExpress.XtraEditors.XtraMessageBox.Show("External School Deparment Name Not Avaiable");
                    }
                    // Payroll department matched by exact name; a new one uses the department text
                    // for both Name and code.
                    objDepartment = ObjectSpace.FindObject<IDepartment>(CriteriaOperator.Parse("Name=? ", staffInformation[0].Row["Department"].ToString()));
                    if (objDepartment == null)
                        if (staffInformation[0].Row["Department"].ToString() != null && staffInformation[0].Row["Department"].ToString().Length > 0)
                        {
                            objDepartment = ObjectSpace.CreateObject<IDepartment>();
                            objDepartment.Name = staffInformation[0].Row["Department"].ToString();
                            objDepartment.code = staffInformation[0].Row["Department"].ToString();
                        }

                    // Designation ERPMaster entry; a newly created one is linked to the department
                    // entry resolved above.
                    ZalroTor.Module.BusinessObjects.Master.ERPMaster objDesignationErp = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Designation, staffInformation[0].Row["Designation"].ToString()));
                    if (objDesignationErp == null)
                        if (staffInformation[0].Row["Designation"].ToString() != null && staffInformation[0].Row["Designation"].ToString().Length > 0)
                        {
                            objDesignationErp = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                            objDesignationErp.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Designation;
                            objDesignationErp.Description = staffInformation[0].Row["Designation"].ToString();
                            objDesignationErp.ShortName = staffInformation[0].Row["Designation"].ToString().Substring(0, staffInformation[0].Row["Designation"].ToString().Length > 5 ? 5 : staffInformation[0].Row["Designation"].ToString().Length);
                            objDesignationErp.Department = objDepartmentErp;
                            objDesignationErp.Save();
                        }
                    // Payroll designation matched by name; a new one gets only its Name set.
                    objDesignation = ObjectSpace.FindObject<IDesignation>(CriteriaOperator.Parse("Name=? ", staffInformation[0].Row["Designation"].ToString()));
                    if (objDesignation == null)
                        if (staffInformation[0].Row["Designation"].ToString() != null && staffInformation[0].Row["Designation"].ToString().Length > 0)
                        {
                            objDesignation = ObjectSpace.CreateObject<IDesignation>();
                            objDesignation.Name = staffInformation[0].Row["Designation"].ToString();
                        }
                    // Adds the department to the designation's department list once; the Contains
                    // check keeps a rerun from adding a duplicate.
                    if (!objDesignation.Departments.Contains(objDepartment))
                        objDesignation.Departments.Add(objDepartment);

                    // AppliedFor is stored as a Designation entry. The remote query falls back to
                    // the designation when AppliedFor is NULL, so both often carry the same text.
                    ZalroTor.Module.BusinessObjects.Master.ERPMaster objAppliedForErp = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Designation, staffInformation[0].Row["AppliedFor"].ToString()));
                    if (objAppliedForErp == null)
                        if (staffInformation[0].Row["AppliedFor"].ToString() != null && staffInformation[0].Row["AppliedFor"].ToString().Length > 0)
                        {
                            objAppliedForErp = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                            objAppliedForErp.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.Designation;
                            objAppliedForErp.Description = staffInformation[0].Row["AppliedFor"].ToString();
                            objAppliedForErp.ShortName = staffInformation[0].Row["AppliedFor"].ToString().Substring(0, staffInformation[0].Row["AppliedFor"].ToString().Length > 5 ? 5 : staffInformation[0].Row["AppliedFor"].ToString().Length);
                            objAppliedForErp.Save();
                            // Only when the AppliedFor entry is newly created is a matching
                            // payroll designation found or created and linked to the department.
                            IDesignation objDes = ObjectSpace.FindObject<IDesignation>(CriteriaOperator.Parse("Name=? ", staffInformation[0].Row["AppliedFor"].ToString()));
                            if (objDes == null)
                                if (staffInformation[0].Row["AppliedFor"].ToString() != null && staffInformation[0].Row["AppliedFor"].ToString().Length > 0)
                                {
                                    objDes = ObjectSpace.CreateObject<IDesignation>();
                                    objDes.Name = staffInformation[0].Row["AppliedFor"].ToString();
                                }
                            if (!objDes.Departments.Contains(objDepartment))
                                objDes.Departments.Add(objDepartment);
                        }
                    // Category and grade each get an ERPMaster entry (set on the staff master) and
                    // a payroll record (set on the employee) from the same text.
                    ZalroTor.Module.BusinessObjects.Master.ERPMaster objCategoryErp = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.EmployeeCategory, staffInformation[0].Row["Category"].ToString()));
                    if (objCategoryErp == null)
                        if (staffInformation[0].Row["Category"].ToString() != null && staffInformation[0].Row["Category"].ToString().Length > 0)
                        {
                            objCategoryErp = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                            objCategoryErp.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.EmployeeCategory;
                            objCategoryErp.Description = staffInformation[0].Row["Category"].ToString();
                            objCategoryErp.ShortName = staffInformation[0].Row["Category"].ToString().Substring(0, staffInformation[0].Row["Category"].ToString().Length > 5 ? 5 : staffInformation[0].Row["Category"].ToString().Length);
                            objCategoryErp.Save();
                        }
                    ZalroTor.Module.BusinessObjects.Master.ERPMaster objGradeErp = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>(CriteriaOperator.Parse("MasterName=? and Description=?", ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.EmpGrade, staffInformation[0].Row["Grade"].ToString()));
                    if (objGradeErp == null)
                        if (staffInformation[0].Row["Grade"].ToString() != null && staffInformation[0].Row["Grade"].ToString().Length > 0)
                        {
                            objGradeErp = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Master.ERPMaster>();
                            objGradeErp.MasterName = ZalroTor.Module.BusinessObjects.Master.ERPMaster.ERPMasterName.EmpGrade;
                            objGradeErp.Description = staffInformation[0].Row["Grade"].ToString();
                            objGradeErp.ShortName = staffInformation[0].Row["Grade"].ToString().Substring(0, staffInformation[0].Row["Grade"].ToString().Length > 5 ? 5 : staffInformation[0].Row["Grade"].ToString().Length);
                            objGradeErp.Save();
                        }
                    // Payroll category matched by CategoryName; a new one uses the full text as
                    // ShortName, with no five-character cut.
                    objcategory = ObjectSpace.FindObject<IEmployeeCategory>(CriteriaOperator.Parse("CategoryName=? ", staffInformation[0].Row["Category"].ToString()));
                    if (objcategory == null)
                        if (staffInformation[0].Row["Category"].ToString() != null && staffInformation[0].Row["Category"].ToString().Length > 0)
                        {
                            objcategory = ObjectSpace.CreateObject<IEmployeeCategory>();
                            objcategory.CategoryName = staffInformation[0].Row["Category"].ToString();
                            objcategory.ShortName = staffInformation[0].Row["Category"].ToString();
                        }
                    // Payroll grade matched by name; a new one gets level "I".
                    objgrade = ObjectSpace.FindObject<IEMPGrade>(CriteriaOperator.Parse("Name=? ", staffInformation[0].Row["Grade"].ToString()));
                    if (objgrade == null)
                        if (staffInformation[0].Row["Grade"].ToString() != null && staffInformation[0].Row["Grade"].ToString().Length > 0)
                        {
                            objgrade = ObjectSpace.CreateObject<IEMPGrade>();
                            objgrade.Name = staffInformation[0].Row["Grade"].ToString();
                            objgrade.Level = "I";
                        }
                    // The shift comes only from the remote column; there is no ERPMaster entry for
                    // it.
                    objShift = ObjectSpace.FindObject<IShiftMaster>(CriteriaOperator.Parse("Name=? ", staffInformation[0].Row["Shift"].ToString()));
                    if (objShift == null)
                        if (staffInformation[0].Row["Shift"].ToString() != null && staffInformation[0].Row["Shift"].ToString().Length > 0)
                        {
                            objShift = ObjectSpace.CreateObject<IShiftMaster>();
                            objShift.Name = staffInformation[0].Row["Shift"].ToString();
                            // A newly created shift takes the current moment for its times; they
                            // are not read from the remote database.
                            objShift.StartTime = System.DateTime.Now;
                            objShift.EndTime = System.DateTime.Now;
                            objShift.HalfDayStartTime = System.DateTime.Now;
                            objShift.HalfDayStartTime = System.DateTime.Now;
                        }
                    // Writes all lookup, address, department, designation, category, grade and
                    // shift records before the application and staff records that point to them
                    // are built.
                    ObjectSpace.CommitChanges();


                    #region "StaffApplicaitonTable"

                    // Gender and blood group are matched by description within their constant
                    // groups; no constant records are created, so an unmatched text leaves the
                    // reference null.
                    ZalroTor.Module.BusinessObjects.Master.ConstantInfo objGender = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ConstantInfo>(CriteriaOperator.Parse("constantName=? and Description=?", ZalroTor.Module.BusinessObjects.Master.ConstantInfo.ConstantName.Sex, staffInformation[0].Row["Gender"].ToString()));
                    ZalroTor.Module.BusinessObjects.Master.ConstantInfo objBloodGroup = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ConstantInfo>(CriteriaOperator.Parse("constantName=? and Description=?", ZalroTor.Module.BusinessObjects.Master.ConstantInfo.ConstantName.BloodGroup, staffInformation[0].Row["BloodGroup"].ToString()));
                    // Status constants are looked up by constant group number and short
                    // description exactly as given.
                    ZalroTor.Module.BusinessObjects.Master.ConstantInfo ObjPendingStatus = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ConstantInfo>(CriteriaOperator.Parse("constantName = 35 and ShortDesc=?", 'A'));
                    ZalroTor.Module.BusinessObjects.Master.ConstantInfo ObjApplicationStatus = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ConstantInfo>(CriteriaOperator.Parse("ShortDesc = 'Adm' And constantName = 6"));
                    ZalroTor.Module.BusinessObjects.StaffInfo.StaffApplication objStaffApplication = null;
                    // Existence is checked by the new local staff code from the dialog, not by the
                    // remote code that was read.
                    var objStaffMaster = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.StaffInfo.StaffMaster>(CriteriaOperator.Parse("StaffCode=? ", frm.txtNewStaffCode.Text));
                    // No local staff with that code: a fresh application is built from the remote
                    // row, using the new staff code as its application number.
                    if (objStaffMaster == null)
                    {
                        objStaffApplication = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.StaffInfo.StaffApplication>();
                        objStaffApplication.ApplicationNo = frm.txtNewStaffCode.Text;
                        // Dates go through ToString and Convert.ToDateTime, so they are parsed
                        // with the current culture; a value that cannot be parsed throws and ends
                        // up in the catch block.
                        objStaffApplication.ApplicationDate = Convert.ToDateTime(staffInformation[0].Row["ApplicationDate"].ToString());
                        // An empty title becomes "None"; any text that is not a PersonTitle member
                        // name makes Enum.Parse throw.
                        objStaffApplication.Title = (PersonTitle)Enum.Parse(typeof(PersonTitle), staffInformation[0].Row["Title"].ToString() == "" ? "None" : staffInformation[0].Row["Title"].ToString());
                        objStaffApplication.FirstName = staffInformation[0].Row["FirstName"].ToString();
                        objStaffApplication.LastName = staffInformation[0].Row["lastname"].ToString();
                        objStaffApplication.MiddleName = staffInformation[0].Row["middlename"].ToString();
                        objStaffApplication.DateOfBirth = Convert.ToDateTime(staffInformation[0].Row["DateOfBirth"].ToString());
                        objStaffApplication.MobileNo = staffInformation[0].Row["MobileNo"].ToString();
                        objStaffApplication.Gender = objGender;
                        objStaffApplication.CommunicationAddress = objBaseAddress;
                        // An empty qualification becomes "None"; the query already turns NULL into
                        // '-'.
                        objStaffApplication.Qualification = (staffInformation[0].Row["Qualification"].ToString() == "" ? "None" : staffInformation[0].Row["Qualification"].ToString());
                        objStaffApplication.Nationality = objNationality;
                        objStaffApplication.Religion = objReligion;
                        objStaffApplication.Community = objCommunity;
                        objStaffApplication.Caste = objCaste;
                        objStaffApplication.MotherTongue = objMotherTongue;
                        objStaffApplication.ApplicationStatus = ObjApplicationStatus;
                        objStaffApplication.AppliedFor = objAppliedForErp;
                        objStaffApplication.AcademicYearId = objAcademicYear;
                        objStaffApplication.SchoolId = (School)objSchool;
                        objStaffApplication.Save();
                    }
                    else
                    {
                        // A staff master with the new code exists, so its own application is
                        // reused and nothing new is created for it.
                        exitsstaff = true;
                        // Looked up by the Oid that the existing staff master's ApplicationNo
                        // holds.
                        objStaffApplication = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.StaffInfo.StaffApplication>(CriteriaOperator.Parse("Oid=? ", objStaffMaster.ApplicationNo));
                    }
                    // Safe to convert directly because the query wraps this column in
                    // ISNULL(...,0), so it is never DBNull.
                    bool hrupdate = Convert.ToBoolean(staffInformation[0].Row["HRUpdate"]);
                    // A staff master is created only when none points to this application yet;
                    // otherwise the flag marks the staff as already existing.
                    var objstaff = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.StaffInfo.StaffMaster>(CriteriaOperator.Parse("ApplicationNo=? ", objStaffApplication));
                    if (objstaff == null)
                    {
                        objstaff = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.StaffInfo.StaffMaster>();
                        objstaff.StaffCode = frm.txtNewStaffCode.Text;
                        objstaff.AppointmentDate = Convert.ToDateTime(staffInformation[0].Row["AppointmentDate"].ToString());
                        // An empty joining date is stored as DateTime.MinValue; the appointment
                        // date above has no such fallback.
                        objstaff.JoiningDate = (staffInformation[0].Row["JoiningDate"].ToString() != "" ? Convert.ToDateTime(staffInformation[0].Row["JoiningDate"].ToString()) : DateTime.MinValue);
                        objstaff.ApplicationNo = objStaffApplication;
                        objstaff.BloodGroup = objBloodGroup;
                        objstaff.AadharNo = staffInformation[0].Row["AadharNo"].ToString();
                        objstaff.PANCardNo = staffInformation[0].Row["PANNo"].ToString();
                        // The school is taken from the application, which for an existing
                        // application may differ from the current user's school.
                        objstaff.SchoolId = (School)(objStaffApplication.SchoolId);
                        // Department and designation are only assigned when resolved, so a missing
                        // one leaves the field at its default.
                        if (objDepartmentErp != null)
                            objstaff.Department = objDepartmentErp;
                        if (objDesignationErp != null)
                            objstaff.Designation = objDesignationErp;
                        objstaff.StaffCategories = objCategoryErp;
                        objstaff.EducationGrade = objGradeErp;
                        objstaff.DataInput = Datainput;
                        objstaff.UserInput = UserInput;
                        objstaff.Status = ObjPendingStatus;
                        // Second commit: application and staff master are saved before the
                        // employee record refers to the staff.
                        ObjectSpace.CommitChanges();
                    }
                    else exitsstaff = true;

                    // The payroll employee is considered only when the remote staff row has
                    // HRUpdate set.
                    if (hrupdate)
                    {
                        // Looks for an employee already linked to this staff master.
                        ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster hremployee = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster>(CriteriaOperator.Parse("StaffCode=? ", objstaff));

                        // Created only when no employee exists and the staff master was new in
                        // this run; for existing staff no payroll data is written.
                        if (hremployee == null && !exitsstaff)
                        {
                            hremployee = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster>();
                            hremployee.StaffCode = objstaff;
                            hremployee.Department = objDepartment;
                            hremployee.Designation = objDesignation;
                            hremployee.Shift = objShift;
                            hremployee.Category = objcategory;
                            hremployee.Grade = objgrade;
                            // Writes the flag through the navigation to the staff master, so it is
                            // saved with the employee commit below.
                            hremployee.StaffCode.HRUpdate = hrupdate;
                            // These flags copy the value held in the source column. Because of
                            // the left join, a staff member with no
                            // branch payroll row yields false.
                            hremployee.ESIApplicable = staffInformation[0].Row["esiApplicable"] != DBNull.Value && Convert.ToBoolean(staffInformation[0].Row["esiApplicable"]);
                            hremployee.PFApplicable = staffInformation[0].Row["PFApplicable"] != DBNull.Value && Convert.ToBoolean(staffInformation[0].Row["PFApplicable"]);
                            hremployee.PFNo = staffInformation[0].Row["PFNo"].ToString();
                            hremployee.ESINo = staffInformation[0].Row["ESINo"].ToString();
                            hremployee.UANNo = staffInformation[0].Row["UANNo"].ToString();
                            // An empty payment type becomes "Cash"; any other text must name an
                            // ePaymenyType member or Enum.Parse throws.
                            hremployee.PaymentType = (ZalroTor.Module.BusinessObjects.Payroll.ePaymenyType)Enum.Parse(typeof(ZalroTor.Module.BusinessObjects.Payroll.ePaymenyType), staffInformation[0].Row["PaymentType"].ToString() == "" ? "Cash" : staffInformation[0].Row["PaymentType"].ToString());
                            hremployee.AccountNo = staffInformation[0].Row["AccountNo"].ToString();
                            hremployee.EmployeeCodeInDevice = staffInformation[0].Row["EmployeeCodeInDevice"].ToString();
                            hremployee.AttendanceMachineIntegrated = staffInformation[0].Row["AttendanceMachineIntegrated"] != DBNull.Value && Convert.ToBoolean(staffInformation[0].Row["AttendanceMachineIntegrated"]);
                            hremployee.DataInput = Datainput;
                            hremployee.UserInput = UserInput;
                            // Third commit, saving the employee and the HRUpdate change on the
                            // staff master.
                            ObjectSpace.CommitChanges();
                        }
                    }

                    // The message depends only on the existing flag; it is not shown when the
                    // remote query returned no row.
                    if (exitsstaff)
                        DevExpress.XtraEditors.XtraMessageBox.Show("Staff  ( StaffCode : " + str + ")  Already Exists...!", "Exists");
                    else
                        DevExpress.XtraEditors.XtraMessageBox.Show("New Staff  ( StaffCode : " + str + ")  Successfully Generated...!", "Success");
                    #endregion
                }
                // Reloads the view's objects, including after a cancelled match, so records
                // created above appear in the list.
                View.ObjectSpace.Refresh();
            }
            catch (System.Exception ex)
            {
                // The wait form is closed first so the error box is not covered by it; the
                // exception text is shown as is.
                if (SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Information");
            }
            finally
            {
                // Closes the wait form on every path, including a normal finish and an early
                // message.
                if (SplashScreenManager.Default != null) SplashScreenManager.CloseForm();
                // The remote connection is closed and disposed only if it reached the Open state.
                if (selectedConnection.State == System.Data.ConnectionState.Open)
                {
                    selectedConnection.Close();
                    selectedConnection.Dispose();
                }
            }

        }

        /// <summary>
        /// Releases the designer components container along with the controller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
