/*
 * Builds a modal dialog that moves one student from another school's previous academic year into
 * the current user's school and year. The constructor fills the school, class and target class
 * combos once. After that, picking a class fills the sections, and picking a section fills the
 * admission numbers. Picking an admission number resolves the student and enables or disables the
 * Transfer button, and the search box drives the same chain by setting those combos. Most steps
 * look records up again by display name through the shared Captions.myObjectSpace and keep them in
 * fields that later steps read. Transfer runs btnOk_Click, then validation, then TransferStudent,
 * and the valid field carries the outcome back so the dialog closes with OK only while it stays
 * true.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp;
using System.Windows.Forms;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Win.Core;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects;

namespace ZalroTor.Module.Win.Controllers
{
    /// <summary>
    /// Dialog that moves a student from another school's previous academic year into the current
    /// user's school and current year. It writes a new StudentApplication, a new StudentMaster
    /// under the typed admission number, and a StudentTransferForReceipt row.
    /// </summary>
    public class StudInterTransfer_frm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Source school, looked up from cboSchool's DisplayName by loadCombo and by most handlers.
        /// txtAdmnNo_TextChanged and TransferStudent read whatever value the last of these left
        /// here.
        /// </summary>
        private School objSchoolId;
        /// <summary>
        /// The current user's school, set once in the constructor. It is left out of the source
        /// list, receives the new application and master, and scopes the duplicate admission number
        /// check in validation.
        /// </summary>
        private School objCurrentSchoolId;
        /// <summary>
        /// Current academic year, set in the constructor and read again in validation before
        /// TransferStudent runs. It becomes the new application's year, the master's joined and
        /// current year, and the receipt row's ToAcademicYear.
        /// </summary>
        private AcademicYearMaster objCurrentAcademicYear;
        /// <summary>
        /// Source master, application and section, all set by validation just before it calls
        /// TransferStudent. TransferStudent reads them without null checks, so it must not run
        /// before validation has filled them.
        /// </summary>
        private StudentMaster objCurrStudentMaster;
        private StudentApplication objCurrStudentApplication;
        private StudentSection objCurrStudentSection;
        /// <summary>
        /// Year the source students are listed from, one step back from the current year. Every
        /// student and transfer lookup on this form filters on it.
        /// </summary>
        private AcademicYearMaster objprevAcademicYear;
        /// <summary>
        /// Source class, set by cboClass_SelectedIndexChanged. The section handler filters on it,
        /// so a class must be chosen before a section.
        /// </summary>
        private ClassMaster objClass;
        private SectionMaster objSection;
        private ClassMaster objToClass;
        private string GroupName = "";
        private ERPMaster ObjGroup;
        /// <summary>
        /// Student picked through cboAdmissionNo or the search box. It is set to null for status C
        /// or D, and validation stops while it is null.
        /// </summary>
        private StudentSection objStudentSection;
        /// <summary>
        /// Outcome flag shared by btnOk_Click and validation. btnOk_Click sets it to true before
        /// each run, and only validation sets it to false.
        /// </summary>
        private bool valid = true;

        private DevExpress.XtraLayout.LayoutControl lcFeeDueList;
        private DevExpress.XtraLayout.LayoutControlGroup lcgFeeDueList;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnOk;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnCancel;
        private DevExpress.XtraLayout.EmptySpaceItem esiFeeDueList;
        private System.Windows.Forms.ImageList img;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        public DevExpress.XtraEditors.ComboBoxEdit cboToClass;
        public DevExpress.XtraEditors.ComboBoxEdit cboAdmissionNo;
        public DevExpress.XtraEditors.ComboBoxEdit cboSection;
        public DevExpress.XtraEditors.ComboBoxEdit cboClass;
        private System.Windows.Forms.Label lblCurrentAcademicyear;
        private System.Windows.Forms.Label lblAcademicyear;
        /// <summary>
        /// Shows the name of the picked student when that student passes the C/D status filter.
        /// </summary>
        private System.Windows.Forms.Label StudName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// Yellow message label that txtAdmnNo_TextChanged writes with the outcome of a search.
        /// </summary>
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        public DevExpress.XtraEditors.ComboBoxEdit Group;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        /// <summary>
        /// Layout label for status text: None, the already-transferred notice, or the
        /// NextYearTransfer value from a search.
        /// </summary>
        private DevExpress.XtraLayout.SimpleLabelItem lblFinAdm;
        public DevExpress.XtraEditors.TextEdit txtAdmnNo;
        private DevExpress.XtraEditors.ComboBoxEdit cboSchool;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        /// <summary>
        /// Its trimmed text becomes both the new ApplicationNo and the new AdmissionNo. It must not
        /// match an existing AdmissionNo in the current user's school.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtNewAdmNo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        /// <summary>
        /// Container created by InitializeComponent that owns the image list. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected IObjectSpace ObjectSpace { get; set; }
        //---------------------------------------------------------------------
        public StudInterTransfer_frm()
        {
            // InitializeComponent must come first because it creates the labels and combos filled
            // below and wires the change handlers, so selecting a school afterwards already raises
            // events.
            InitializeComponent();

                // Every handler on this form works through this one shared object space. Each
                // CommitChanges call therefore saves whatever is pending in it, not only the
                // objects this form created.
                IObjectSpace os = Captions.myObjectSpace;
                // Without an object space the form keeps its designer texts and every combo stays
                // empty.
                if (os != null)
                {
                    //Objects
                    objCurrentSchoolId = os.FindObject<School>(CriteriaOperator.Parse("Oid=CurrentUserSchoolId()"));
                    objCurrentAcademicYear = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                    // Without a current academic year the constructor stops here. The year labels
                    // and all combos stay empty.
                    if (objCurrentAcademicYear  == null ) return;
                    // The previous year is found by stepping both ends back by one. A current year
                    // with StartYear N and EndYear N+1 looks up StartYear N-1 and EndYear N. Both
                    // fields must parse as integers.
                    int sy = Convert.ToInt32(objCurrentAcademicYear.StartYear) - 1;
                    int ey = Convert.ToInt32(objCurrentAcademicYear.EndYear) - 1;
                    objprevAcademicYear = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("StartYear = ? and EndYear = ?", sy, ey));
                    // If no year matches that pair, the form opens with empty combos. The student
                    // lists are keyed on objprevAcademicYear, so nothing could be found anyway.
                    if (objprevAcademicYear == null) return;

                    // The top label, which the designer titles with the form's name, is replaced
                    // here by the previous year.
                    lblAcademicyear.Text = "Previous Academic Year : " + objprevAcademicYear.AcademicYear;
                    lblCurrentAcademicyear.Text = "Current  Academic Year : " + objCurrentAcademicYear.AcademicYear;

                    // Only schools other than the current user's school are offered as the source,
                    // ordered by Oid.
                    IList<School> lstSchool = os.GetObjects<School>(CriteriaOperator.Parse("oid !=? ", objCurrentSchoolId, new SortProperty("Oid", DevExpress.Xpo.DB.SortingDirection.Ascending)));
                    // Only DisplayName goes into the combo, so loadCombo and the handlers must
                    // look each school up again by that name.
                    for (int sint = 0; sint <= lstSchool.Count - 1; ++sint)
                    {
                        cboSchool.Properties.Items.Add(lstSchool[sint].DisplayName);
                    }
                    // Selecting the first school here is what gives loadCombo a value to resolve.
                    // The cboSchool change handler does nothing, so the class list reflects only
                    // this initial school.
                    cboSchool.SelectedIndex = 0;
                    // loadCombo reads cboSchool.SelectedItem, so it must run after the selection
                    // above.
                    loadCombo();
                }
        }
        //---------------------------------------------------------------------
        private void loadCombo()
        {
                // Items are appended without clearing, so this method is meant to run once, from
                // the constructor.
                IObjectSpace os = Captions.myObjectSpace;;
                // Schools are resolved by DisplayName throughout this form, so the first school
                // with that name is the one used.
                objSchoolId = os.FindObject<School>(CriteriaOperator.Parse("DisplayName=?", cboSchool.SelectedItem));
                //Class
                IList<ClassMaster> lstClass = os.GetObjects<ClassMaster>(CriteriaOperator.Parse("SchoolId=? and RoomCategory.ShortName = 'CR' ", objSchoolId, new SortProperty("Hierarchy", DevExpress.Xpo.DB.SortingDirection.Ascending)));
                // Source classes belong to the selected school and have a room category whose
                // ShortName is CR. The query sorts by Hierarchy, but cboClass has Sorted set in
                // the designer, so the list shows in name order.
                for (int sint = 0; sint <= lstClass.Count - 1; sint++)
                    cboClass.Properties.Items.Add(lstClass[sint].ClassName);
                //To Class
                IList<ClassMaster> lstToClass = os.GetObjects<ClassMaster>(CriteriaOperator.Parse("SchoolId=CurrentUserSchoolId() and RoomCategory.ShortName = 'CR' ", new SortProperty("Hierarchy", DevExpress.Xpo.DB.SortingDirection.Ascending)));
                for (int sint = 0; sint <= lstToClass.Count - 1; sint++) cboToClass.Properties.Items.Add(lstToClass[sint].ClassName);
        }
        //---------------------------------------------------------------------
        private bool ValidateForm()
        {
            // Checks run in on-screen order and stop at the first missing value, so only one
            // message is shown per click.
            bool validate = true;
            // The constructor preselects the first school, so this check matters mainly when no
            // other school could be listed.
            if (cboSchool.SelectedItem == null)
            {
                validate = false;
                DevExpress.XtraEditors.XtraMessageBox.Show("Select School");
                return validate;
            }
            if (cboClass.SelectedItem == null)
            {
                validate = false;
                DevExpress.XtraEditors.XtraMessageBox.Show("Select Class");
                return validate;
            }
            if (cboSection.SelectedItem == null)
            {
                validate = false;
                DevExpress.XtraEditors.XtraMessageBox.Show("Select Section");
                return validate;
            }
            // The admission number is set either by the user or by the search box driving the
            // combos.
            if (cboAdmissionNo.SelectedItem == null)
            {
                validate = false;
                DevExpress.XtraEditors.XtraMessageBox.Show("Select AdmissionNo");
                return validate;
            }
            if (cboToClass.SelectedItem == null)
            {
                validate = false;
                DevExpress.XtraEditors.XtraMessageBox.Show("Select To Class");
                return validate;
            }

            // A new admission number made only of spaces counts as empty.
            if (txtNewAdmNo.Text.Trim () == "")
            {
                validate = false;
                DevExpress.XtraEditors.XtraMessageBox.Show("Input New Admn No.");
                return validate;
            }

            // Reached only when all six inputs are present. Nothing is checked against stored data
            // here; validation does that.
            return validate;
        }
        /// <summary>
        /// Sets valid to false on any rejection. btnOk_Click closes the dialog only while valid
        /// stays true.
        /// </summary>
        private void validation()
        {
                // ValidateForm has already shown its message, so only the flag is cleared here.
                if (!ValidateForm())
                {
                    valid = false;
                    return;
                }
                IObjectSpace os = Captions.myObjectSpace;
                // The target class is matched by ClassName within the current user's school.
                objToClass = os.FindObject<ClassMaster>(CriteriaOperator.Parse("ClassName=? and SchoolId=CurrentUserSchoolId()", cboToClass.SelectedItem));
                // objStudentSection is null when no admission number was picked, or when the
                // picked student has status C or D.
                if (objStudentSection == null || objToClass == null)
                {
                    Messaging.DefaultMessaging.Show("Student and ToClass must not be empty", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    valid = false;
                    return;
                }

                // When the source and target class selections are the same object, this returns
                // before any record is written. valid keeps the value btnOk_Click set, so the
                // dialog still closes with OK.
                if (cboClass.SelectedItem == cboToClass.SelectedItem)
                {
                    return;
                }

                // This uses the same minus-one rule as the constructor: a current year with
                // StartYear 8 and EndYear 9 looks up StartYear 7 and EndYear 8.
                int sy = Convert.ToInt32(objCurrentAcademicYear.StartYear) - 1;
                int ey = Convert.ToInt32(objCurrentAcademicYear.EndYear) - 1;
                objprevAcademicYear = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("StartYear = ? and EndYear = ?", sy, ey));
                // Re-resolved here so the transfer uses the school currently shown in the combo,
                // not one cached by an earlier handler.
                objSchoolId = os.FindObject<School>(CriteriaOperator.Parse("DisplayName=?", cboSchool.SelectedItem.ToString()));


                // The source student is looked up again by admission number in the previous year
                // at the source school. Its StudentName and ApplicationNo become the templates
                // that TransferStudent copies.
                objCurrStudentSection = os.FindObject<StudentSection>(CriteriaOperator.Parse("AcademicYearId=? And SchoolId=? and StudentName.AdmissionNo=?", objprevAcademicYear, objSchoolId, cboAdmissionNo.SelectedItem));
                // This query matches the one that set objStudentSection, which was checked for
                // null above, so the student section is expected to exist here.
                objCurrStudentMaster = objCurrStudentSection.StudentName;
                objCurrStudentApplication = objCurrStudentMaster.ApplicationNo;
                objCurrentAcademicYear = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                // If the current year can no longer be found, this returns with valid still true.
                // btnOk_Click then closes the dialog with OK, though nothing was written.
                if (objCurrentAcademicYear == null) return;
                try
                {
                    //Check Admin No
                    ZalroTor.Module.BusinessObjects.StudentInfo.StudentMaster objStudMas = os.FindObject<ZalroTor.Module.BusinessObjects.StudentInfo.StudentMaster>(CriteriaOperator.Parse("SchoolId=? and AdmissionNo=?", objCurrentSchoolId, txtNewAdmNo.Text.Trim()));
                    valid = true;
                    if (objStudMas != null)
                    {
                        valid = false;
                        Messaging.DefaultMessaging.Show("New Admission No already in use...", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // Reached only when the new admission number is free in the current school.
                    TransferStudent();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
        }
        /// <summary>
        /// Creates three records from the source student and commits after each: the application,
        /// then the master that points to it, then the receipt transfer row. The commits are
        /// separate, so a failure in a later step leaves the earlier records saved.
        /// </summary>
        private void TransferStudent()
        {
            IObjectSpace os = Captions.myObjectSpace;
            // This local variable hides the objToClass field but resolves the same ClassName.
            ClassMaster objToClass = os.FindObject<ClassMaster>(CriteriaOperator.Parse("ClassName=? and SchoolId=CurrentUserSchoolId()", cboToClass.SelectedItem));
            //App NO
            ZalroTor.Module.BusinessObjects.StudentInfo.StudentApplication objApp = os.CreateObject<ZalroTor.Module.BusinessObjects.StudentInfo.StudentApplication>();
            objApp.Photo = objCurrStudentApplication.Photo;
            // Application numbers are unique, so the copy is filed under the new admission number.
            objApp.ApplicationNo = txtNewAdmNo.Text.Trim();
            objApp.ApplicationDate = objCurrStudentApplication.ApplicationDate;
            objApp.Title = objCurrStudentApplication.Title;
            objApp.FirstName = objCurrStudentApplication.FirstName;
            objApp.LastName = objCurrStudentApplication.LastName;
            objApp.MiddleName = objCurrStudentApplication.MiddleName;
            objApp.TamilApplicantName = objCurrStudentApplication.TamilApplicantName;
            objApp.PaymentMode = objCurrStudentApplication.PaymentMode;
            objApp.PaymentRef = objCurrStudentApplication.PaymentRef;
            objApp.Birthday = objCurrStudentApplication.Birthday;
            objApp.Email = objCurrStudentApplication.Email;
            objApp.MobileNo = objCurrStudentApplication.MobileNo;
            objApp.Gender = objCurrStudentApplication.Gender;
            objApp.PreferredGroup = objCurrStudentApplication.PreferredGroup;
            objApp.MotherTongue = objCurrStudentApplication.MotherTongue;
            objApp.Nationality = objCurrStudentApplication.Nationality;
            objApp.Religion = objCurrStudentApplication.Religion;
            objApp.Community = objCurrStudentApplication.Community;
            objApp.Caste = objCurrStudentApplication.Caste;
            objApp.PhysicallyChallenged = objCurrStudentApplication.PhysicallyChallenged;
            objApp.FatherName = objCurrStudentApplication.FatherName;
            objApp.TamilFatherName = objCurrStudentApplication.TamilFatherName;
            objApp.FatherAddress = objCurrStudentApplication.FatherAddress;
            objApp.FatherQualification = objCurrStudentApplication.FatherQualification;
            objApp.FatherOccupation = objCurrStudentApplication.FatherOccupation;
            objApp.FatherMobileNo = objCurrStudentApplication.FatherMobileNo;
            objApp.FatherEmail = objCurrStudentApplication.FatherEmail;
            objApp.FatherIncome = objCurrStudentApplication.FatherIncome;
            objApp.MotherName = objCurrStudentApplication.MotherName;
            objApp.TamilMotherName = objCurrStudentApplication.TamilMotherName;
            objApp.MotherAddress = objCurrStudentApplication.MotherAddress;
            objApp.MotherQualification = objCurrStudentApplication.MotherQualification;
            objApp.MotherOccupation = objCurrStudentApplication.MotherOccupation;
            objApp.MotherEmail = objCurrStudentApplication.MotherEmail;
            objApp.MotherIncome = objCurrStudentApplication.MotherIncome;
            objApp.GuardianAddress = objCurrStudentApplication.GuardianAddress;
            objApp.GuardianEmail = objCurrStudentApplication.GuardianEmail;
            objApp.GuardianIncome = objCurrStudentApplication.GuardianIncome;
            objApp.GuardianMobileNo = objCurrStudentApplication.GuardianMobileNo;
            objApp.GuardianName = objCurrStudentApplication.GuardianName;
            objApp.GuardianRelation = objCurrStudentApplication.GuardianRelation;
            objApp.AnnualIncome = objCurrStudentApplication.AnnualIncome;
            objApp.PreviousBoard = objCurrStudentApplication.PreviousBoard;
            objApp.PreviousClass = objCurrStudentApplication.PreviousClass;
            // PreviousSchool stores the source school's display name, not a reference.
            objApp.PreviousSchool = objCurrStudentApplication.SchoolId.DisplayName;
            objApp.ApplicationStatus = objCurrStudentApplication.ApplicationStatus;
            objApp.CommunicationAddress = objCurrStudentApplication.CommunicationAddress;
            objApp.PermanentAddress = objCurrStudentApplication.PermanentAddress;
            // The new application belongs to the current year, the current user's school and the
            // chosen target class.
            objApp.AcademicYearId = objCurrentAcademicYear;
            objApp.SchoolId = objCurrentSchoolId;
            objApp.ClassApplied = objToClass;
            // The data input record found here is also copied onto the new master.
            objApp.DataInput = os.FindObject<ZalroTor.Module.BusinessObjects.Settings.DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
            // The application is committed before the master record is built, so ApplicationNo
            // below points at a saved object.
            os.CommitChanges();

            //Status 
            ConstantInfo objConstInfo = os.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName=34 and ShortDesc='N'"));
            //Admn
            StudentMaster objStudentMaster = os.CreateObject<StudentMaster>();
            objStudentMaster.Photo = objCurrStudentMaster.Photo;
            objStudentMaster.AdmissionNo = txtNewAdmNo.Text.Trim();
            // Document flags start false, and SectionGroup and SectionJoined are left unset for
            // the receiving school to fill in.
            objStudentMaster.AdmnDate = DateTime.Now;
            objStudentMaster.TransferCertificate = false;
            objStudentMaster.BirthCertificate = false;
            objStudentMaster.RulesAndRegulations = false;
            objStudentMaster.SectionGroup = null;
            objStudentMaster.OptionalSubject = objCurrStudentMaster.OptionalSubject;
            objStudentMaster.BloodGroup = objCurrStudentMaster.BloodGroup;
            objStudentMaster.IndentificationMark1 = objCurrStudentMaster.IndentificationMark1;
            objStudentMaster.IndentificationMark2 = objCurrStudentMaster.IndentificationMark2;
            objStudentMaster.PhysicalDisability = objCurrStudentMaster.PhysicalDisability;
            objStudentMaster.DoctorAddress = objCurrStudentMaster.DoctorAddress;
            objStudentMaster.DoctorName = objCurrStudentMaster.DoctorName;
            objStudentMaster.DoctorPhoneNo = objCurrStudentMaster.DoctorPhoneNo;
            objStudentMaster.AadharNo = objCurrStudentMaster.AadharNo;
            // A TC code is carried over only if the source student section has a discontinue
            // record. Otherwise TCNo stays an empty string.
            StudentDiscontinue objStudentDiscontinue = os.FindObject<StudentDiscontinue>(CriteriaOperator.Parse("StudentName = ?", objCurrStudentSection));
            objStudentMaster.TCNo = "";
            if (objStudentDiscontinue != null)
            {
                objStudentMaster.TCNo = objStudentDiscontinue.TCCode;
            }
            objStudentMaster.WhoisWorking = objCurrStudentMaster.WhoisWorking;
            objStudentMaster.EMIS = objCurrStudentMaster.EMIS;
            objStudentMaster.ImageFileName = objCurrStudentMaster.ImageFileName;
            objStudentMaster.PersistentColor  = objCurrStudentMaster.PersistentColor ;
            objStudentMaster.Status = objConstInfo;

            // Joined year and current year are both the current academic year.
            objStudentMaster.AcademicYearJoined = objCurrentAcademicYear;
            objStudentMaster.CurrentAcademicYear = objCurrentAcademicYear;
            objStudentMaster.SchoolId = objCurrentSchoolId;
            objStudentMaster.ClassJoined = objToClass;
            objStudentMaster.SectionJoined = null;  
            // Links the master to the application committed above.
            objStudentMaster.ApplicationNo  = objApp;  
            objStudentMaster.DataInput = objApp.DataInput;
            // This is a second commit, and the application saved by the first one stays saved if
            // this one throws.
            os.CommitChanges();

            //Insert Into StudentTransferForReceipt
            StudentTransferForReceipt objTransfer = os.FindObject<StudentTransferForReceipt>(CriteriaOperator.Parse("StudentName=? and AcademicYearId=? ", objCurrStudentSection, objprevAcademicYear));
            // When a row already exists, the new application and master have already been
            // committed, and only a message follows.
            if (objTransfer == null)
            {
                try
                {
                    objTransfer = os.CreateObject<StudentTransferForReceipt>();
                    // Only the date part is stored, while AdmnDate above keeps the full time.
                    objTransfer.TransferDate = DateTime.Now.Date;
                    objTransfer.StudentName = objCurrStudentSection;
                    objTransfer.AcademicYearId = objprevAcademicYear;
                    objTransfer.ToAcademicYear = objCurrentAcademicYear;
                    objTransfer.FromClass = objCurrStudentSection.ClassName;
                    objTransfer.FromSection = objCurrStudentSection.SectionName;
                    objTransfer.ToClass = objToClass;
                    // The row is marked TransferMode.In. SchoolId is the source school, and the To
                    // fields point to the current year and target class.
                    objTransfer.Mode = TransferMode.In;
                    objTransfer.SchoolId = objSchoolId;
                    objTransfer.SectionGroup  = null;
                    objTransfer.Save();
                    os.CommitChanges();
                    // The confirmation names the student and both school and year pairs. It is
                    // shown only when the commit above did not throw, since an exception goes
                    // straight to the catch.
                    DevExpress.XtraEditors.XtraMessageBox.Show(objCurrStudentSection.StudentName.StudentName + " From " + objSchoolId.DisplayName + "(" + objprevAcademicYear.AcademicYear + ") To " + objCurrentSchoolId.DisplayName + "(" + objCurrentAcademicYear.AcademicYear + ")  Transferred....!", "OK");

                }
                catch (Exception)
                {
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Already Exist Transfer Student Name", "OK");
            }
        }
        //---------------------------------------------------------------------
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                 // Reset before each run so an earlier rejection does not block a retry.
                 valid = true;
                validation();
                // DialogResult is set only after a successful run, which is what closes the modal
                // dialog.
                if (valid) this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //---------------------------------------------------------------------
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives btnCancel a DialogResult of Cancel and makes it the form's
            // CancelButton, so Esc closes the dialog the same way.
            this.DialogResult = DialogResult.Cancel;
        }
        //---------------------------------------------------------------------
        private void ShowFeeDueList_frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close other than OK, including closing by keyboard, reports Cancel to the
            // caller.
            if (this.DialogResult == DialogResult.OK)
            {
            }
            else
                this.DialogResult = DialogResult.Cancel;
        }
        //---------------------------------------------------------------------
        private void cboClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Picking a class clears section, admission number and group, so stale choices
                // from another class cannot remain.
                if (cboClass.SelectedItem == null || cboClass.SelectedItem.ToString() == "") return;
                //ComboBox2 clear
                cboSection.Properties.Items.Clear();
                // Clearing these selections raises the section and admission handlers before the
                // new section list is built.
                cboSection.SelectedIndex = -1;
                cboAdmissionNo.Properties.Items.Clear();
                cboAdmissionNo.SelectedIndex = -1;
                Group.Properties.Items.Clear();
                Group.SelectedIndex = -1;
                // The Group combo is hidden in the designer. Here it is only emptied and disabled
                // along with the others.
                Group.Enabled = false;
                IObjectSpace os = Captions.myObjectSpace;
                //School finding
                objSchoolId = os.FindObject<School>(CriteriaOperator.Parse("DisplayName=?", cboSchool.SelectedItem.ToString()));
                //Class Find
                objClass = os.FindObject<ClassMaster>(CriteriaOperator.Parse("ClassName=? and SchoolId=?", cboClass.SelectedItem, objSchoolId));
                // The class is matched by name within the selected school, because class names can
                // repeat across schools.
                if (objClass == null) return;
                //Section combo fill
                IList<SectionMaster> lstSection = os.GetObjects<SectionMaster>(CriteriaOperator.Parse("DeActive = 'false' and ClassID=?", objClass, new SortProperty("SectionName", DevExpress.Xpo.DB.SortingDirection.Ascending)));
                if (lstSection == null) return;
                for (int sint = 0; sint <= lstSection.Count - 1; sint++)
                {
                    cboSection.Properties.Items.Add(lstSection[sint].SectionName);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        //---------------------------------------------------------------------
        private void cboSection_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null class selection is treated as an empty string, so the check below does
                // not throw.
                string strClsr = (cboClass.SelectedItem ?? string.Empty).ToString();
                // Both the selected item and the shown text of cboClass must be non-empty before
                // the admission list is rebuilt.
                if (strClsr.Equals("") || cboClass.Text == "") return;
                cboAdmissionNo.Properties.Items.Clear();
                cboAdmissionNo.SelectedIndex = -1;
                IObjectSpace os = Captions.myObjectSpace;
                //Section finding
                objSection = os.FindObject<SectionMaster>(CriteriaOperator.Parse("DeActive = 'false' and ClassID=? and SectionName=? ", objClass, cboSection.SelectedItem));
                if (objSection == null)
                    return;
                //School finding
                objSchoolId = os.FindObject<School>(CriteriaOperator.Parse("DisplayName=?", cboSchool.SelectedItem));
                //cboAdmissionNo Combo 
                IList<StudentSection>lstSec = os.GetObjects<StudentSection>(CriteriaOperator.Parse("ClassName=? and SectionName=? and AcademicYearId=? and SchoolId=?", objClass, objSection, objprevAcademicYear, objSchoolId));
                if (lstSec == null) return;
                foreach (StudentSection obj in lstSec)
                {
                    // Students with status C or D are not offered for transfer.
                    if (obj.Status.ShortDesc == "C" || obj.Status.ShortDesc == "D")
                        continue;
                    // Only the admission number is kept, and cboAdmissionNo_SelectedIndexChanged
                    // looks the student up again from it.
                    cboAdmissionNo.Properties.Items.Add(obj.StudentName.AdmissionNo);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //---------------------------------------------------------------------
        private void cboAdmissionNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The status label is reset first, so it never shows the result for an earlier
                // student.
                lblFinAdm.Text = "None";
                // With no admission number selected the handler stops after the reset and leaves
                // the Transfer button as it was.
                if (cboAdmissionNo.SelectedItem == null || cboAdmissionNo.SelectedItem.ToString() == "") return;
                IObjectSpace os = Captions.myObjectSpace;
                objSchoolId = os.FindObject<School>(CriteriaOperator.Parse("DisplayName=?", cboSchool.SelectedItem));
                // The student is found by admission number within the previous year and source
                // school, not by the chosen class and section.
                objStudentSection = os.FindObject<StudentSection>(CriteriaOperator.Parse("AcademicYearId=? And SchoolId=?  and StudentName.AdmissionNo=?", objprevAcademicYear, objSchoolId, cboAdmissionNo.SelectedItem));
                if (objStudentSection == null) return;
                // A C or D student is dropped here. The transfer lookup below then runs with a
                // null student.
                if (objStudentSection.Status.ShortDesc != "C" && objStudentSection.Status.ShortDesc != "D")
                {
                    StudName.Text = objStudentSection.StudentName.StudentName;
                }
                else
                    objStudentSection = null;
                // The Transfer button stays disabled while a receipt transfer row already exists
                // for this student and year. This matches the duplicate guard in TransferStudent.
                StudentTransferForReceipt objStuTr = os.FindObject<StudentTransferForReceipt>(CriteriaOperator.Parse("StudentName=? and AcademicYearId=? ", objStudentSection, objprevAcademicYear));
                if (objStuTr != null)
                {
                    lblFinAdm.Text = "Student already transfered...";
                    // The Transfer button stays disabled for this student until another admission
                    // number is chosen.
                    btnOk.Enabled = false; return;
                }
                // The button is enabled whenever the lookup finds no transfer row. validation
                // still refuses a C or D student, because objStudentSection is null for them.
                btnOk.Enabled = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        private void cboToClass_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cboClass_Click(object sender, EventArgs e)
        {

        }

        private void cboClass_TextChanged(object sender, EventArgs e)
        {

        }

        private void Group_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lets the user jump to a student by admission number. Setting the three combos below
        /// fires their change handlers in turn, which refills sections and admission numbers and
        /// updates the name and the Transfer button.
        /// </summary>
        private void txtAdmnNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //Clear
                cboClass.SelectedIndex  = -1; 
                // Clearing the combos fires their handlers too. They return early on a null
                // selection.
                cboSection.SelectedIndex  = -1;
                cboAdmissionNo.SelectedIndex = -1;
                StudName.Text = "";
                lblFinAdm.Text = "None";
                // This text stays unless the search below finds a student who passes the status
                // filter.
                label1.Text = "Invalid Admission No";
                if (txtAdmnNo.Text == "") return;
                IObjectSpace os = Captions.myObjectSpace;
                // Uses objSchoolId as last resolved by another handler, so the search covers the
                // school most recently picked in the combos.
                objStudentSection = os.FindObject<StudentSection>(CriteriaOperator.Parse("AcademicYearId=? And SchoolId=? and StudentName.AdmissionNo=?", objprevAcademicYear, objSchoolId, txtAdmnNo.Text.Trim()));
                if (objStudentSection == null )
                {
                    cboClass.SelectedIndex = -1;
                    cboSection.SelectedIndex = -1;
                    cboAdmissionNo.SelectedIndex = -1;
                    StudName.Text = "";
                    label1.Text = "Student Info Not found";
                    return;
                } 
                // C and D students are found but left unselected, and the label keeps the
                // not-found text.
                if (objStudentSection.Status.ShortDesc != "C" && objStudentSection.Status.ShortDesc != "D")
                {
                    label1.Text = "";
                    // Setting cboAdmissionNo below raises its handler, which rewrites lblFinAdm.
                    lblFinAdm.Text = objStudentSection.NextYearTransfer .ToString ();
                    //Set
                    cboClass.SelectedItem = objStudentSection.ClassName.ToString();
                    cboSection.SelectedItem  = objStudentSection.SectionName.ToString();
                    cboAdmissionNo.SelectedItem  = objStudentSection.StudentName.AdmissionNo ;
                    
                }
                
            }
            catch (Exception)
            {
            }
        }

        private void cboSchool_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        //---------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // The designer's components container owns the image list used by the buttons.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //---------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StudInterTransfer_frm));
            this.lcFeeDueList = new DevExpress.XtraLayout.LayoutControl();
            this.txtNewAdmNo = new DevExpress.XtraEditors.TextEdit();
            this.txtAdmnNo = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCurrentAcademicyear = new System.Windows.Forms.Label();
            this.Group = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblAcademicyear = new System.Windows.Forms.Label();
            this.StudName = new System.Windows.Forms.Label();
            this.cboToClass = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboAdmissionNo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboSection = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.cboClass = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.cboSchool = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lcgFeeDueList = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciBtnOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.esiFeeDueList = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblFinAdm = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.lcFeeDueList)).BeginInit();
            this.lcFeeDueList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewAdmNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdmnNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Group.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboToClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAdmissionNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSchool.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFinAdm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            this.SuspendLayout();
            // 
            // lcFeeDueList
            // 
            this.lcFeeDueList.Controls.Add(this.txtNewAdmNo);
            this.lcFeeDueList.Controls.Add(this.txtAdmnNo);
            this.lcFeeDueList.Controls.Add(this.label2);
            this.lcFeeDueList.Controls.Add(this.label1);
            this.lcFeeDueList.Controls.Add(this.lblCurrentAcademicyear);
            this.lcFeeDueList.Controls.Add(this.Group);
            this.lcFeeDueList.Controls.Add(this.lblAcademicyear);
            this.lcFeeDueList.Controls.Add(this.StudName);
            this.lcFeeDueList.Controls.Add(this.cboToClass);
            this.lcFeeDueList.Controls.Add(this.cboAdmissionNo);
            this.lcFeeDueList.Controls.Add(this.cboSection);
            this.lcFeeDueList.Controls.Add(this.btnCancel);
            this.lcFeeDueList.Controls.Add(this.cboClass);
            this.lcFeeDueList.Controls.Add(this.btnOk);
            this.lcFeeDueList.Controls.Add(this.cboSchool);
            this.lcFeeDueList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcFeeDueList.Location = new System.Drawing.Point(0, 0);
            this.lcFeeDueList.Name = "lcFeeDueList";
            this.lcFeeDueList.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(733, 159, 250, 350);
            this.lcFeeDueList.OptionsView.AllowHotTrack = true;
            this.lcFeeDueList.OptionsView.DrawItemBorders = true;
            this.lcFeeDueList.Root = this.lcgFeeDueList;
            this.lcFeeDueList.Size = new System.Drawing.Size(486, 220);
            this.lcFeeDueList.TabIndex = 0;
            this.lcFeeDueList.Text = "Fee Due List";
            // 
            // txtNewAdmNo
            // 
            this.txtNewAdmNo.Location = new System.Drawing.Point(250, 162);
            this.txtNewAdmNo.Name = "txtNewAdmNo";
            this.txtNewAdmNo.Size = new System.Drawing.Size(93, 20);
            this.txtNewAdmNo.StyleController = this.lcFeeDueList;
            this.txtNewAdmNo.TabIndex = 24;
            // 
            // txtAdmnNo
            // 
            this.txtAdmnNo.Location = new System.Drawing.Point(83, 108);
            this.txtAdmnNo.Name = "txtAdmnNo";
            this.txtAdmnNo.Size = new System.Drawing.Size(92, 20);
            this.txtAdmnNo.StyleController = this.lcFeeDueList;
            this.txtAdmnNo.TabIndex = 22;
            this.txtAdmnNo.TextChanged += new System.EventHandler(this.txtAdmnNo_TextChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(347, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 20);
            this.label2.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(347, 162);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 20);
            this.label1.TabIndex = 19;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCurrentAcademicyear
            // 
            this.lblCurrentAcademicyear.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentAcademicyear.Location = new System.Drawing.Point(12, 132);
            this.lblCurrentAcademicyear.Name = "lblCurrentAcademicyear";
            this.lblCurrentAcademicyear.Size = new System.Drawing.Size(462, 26);
            this.lblCurrentAcademicyear.TabIndex = 18;
            this.lblCurrentAcademicyear.Text = "Current Academic Year :";
            this.lblCurrentAcademicyear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Group
            // 
            this.Group.EnterMoveNextControl = true;
            this.Group.Location = new System.Drawing.Point(83, 186);
            this.Group.Name = "Group";
            this.Group.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Group.Properties.Sorted = true;
            this.Group.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.Group.Size = new System.Drawing.Size(92, 20);
            this.Group.StyleController = this.lcFeeDueList;
            this.Group.TabIndex = 11;
            this.Group.Visible = false;
            this.Group.SelectedIndexChanged += new System.EventHandler(this.Group_SelectedIndexChanged);
            // 
            // lblAcademicyear
            // 
            this.lblAcademicyear.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcademicyear.Location = new System.Drawing.Point(12, 12);
            this.lblAcademicyear.Name = "lblAcademicyear";
            this.lblAcademicyear.Size = new System.Drawing.Size(462, 20);
            this.lblAcademicyear.TabIndex = 17;
            this.lblAcademicyear.Text = " School Inter Transfer";
            this.lblAcademicyear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StudName
            // 
            this.StudName.Location = new System.Drawing.Point(179, 84);
            this.StudName.Name = "StudName";
            this.StudName.Size = new System.Drawing.Size(295, 20);
            this.StudName.TabIndex = 15;
            // 
            // cboToClass
            // 
            this.cboToClass.EnterMoveNextControl = true;
            this.cboToClass.Location = new System.Drawing.Point(83, 162);
            this.cboToClass.Name = "cboToClass";
            this.cboToClass.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboToClass.Properties.Sorted = true;
            this.cboToClass.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboToClass.Size = new System.Drawing.Size(92, 20);
            this.cboToClass.StyleController = this.lcFeeDueList;
            this.cboToClass.TabIndex = 11;
            this.cboToClass.SelectedIndexChanged += new System.EventHandler(this.cboToClass_SelectedIndexChanged);
            // 
            // cboAdmissionNo
            // 
            this.cboAdmissionNo.EnterMoveNextControl = true;
            this.cboAdmissionNo.Location = new System.Drawing.Point(83, 84);
            this.cboAdmissionNo.Name = "cboAdmissionNo";
            this.cboAdmissionNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboAdmissionNo.Properties.Sorted = true;
            this.cboAdmissionNo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboAdmissionNo.Size = new System.Drawing.Size(92, 20);
            this.cboAdmissionNo.StyleController = this.lcFeeDueList;
            this.cboAdmissionNo.TabIndex = 10;
            this.cboAdmissionNo.SelectedIndexChanged += new System.EventHandler(this.cboAdmissionNo_SelectedIndexChanged);
            // 
            // cboSection
            // 
            this.cboSection.EnterMoveNextControl = true;
            this.cboSection.Location = new System.Drawing.Point(250, 60);
            this.cboSection.Name = "cboSection";
            this.cboSection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSection.Properties.Sorted = true;
            this.cboSection.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboSection.Size = new System.Drawing.Size(93, 20);
            this.cboSection.StyleController = this.lcFeeDueList;
            this.cboSection.TabIndex = 7;
            this.cboSection.SelectedIndexChanged += new System.EventHandler(this.cboSection_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageOptions.ImageIndex = 1;
            this.btnCancel.ImageOptions.ImageList = this.img;
            this.btnCancel.Location = new System.Drawing.Point(403, 186);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(71, 22);
            this.btnCancel.StyleController = this.lcFeeDueList;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // img
            // 
            this.img.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img.ImageStream")));
            this.img.TransparentColor = System.Drawing.Color.Transparent;
            this.img.Images.SetKeyName(0, "5.ico");
            this.img.Images.SetKeyName(1, "db cancel.ico");
            this.img.Images.SetKeyName(2, "db post.ico");
            // 
            // cboClass
            // 
            this.cboClass.EnterMoveNextControl = true;
            this.cboClass.Location = new System.Drawing.Point(83, 60);
            this.cboClass.Name = "cboClass";
            this.cboClass.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboClass.Properties.Sorted = true;
            this.cboClass.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboClass.Size = new System.Drawing.Size(92, 20);
            this.cboClass.StyleController = this.lcFeeDueList;
            this.cboClass.TabIndex = 1;
            this.cboClass.SelectedIndexChanged += new System.EventHandler(this.cboClass_SelectedIndexChanged);
            this.cboClass.TextChanged += new System.EventHandler(this.cboClass_TextChanged);
            this.cboClass.Click += new System.EventHandler(this.cboClass_Click);
            // 
            // btnOk
            // 
            this.btnOk.ImageOptions.ImageIndex = 2;
            this.btnOk.ImageOptions.ImageList = this.img;
            this.btnOk.Location = new System.Drawing.Point(328, 186);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(71, 22);
            this.btnOk.StyleController = this.lcFeeDueList;
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "Transfer";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cboSchool
            // 
            this.cboSchool.Location = new System.Drawing.Point(83, 36);
            this.cboSchool.Name = "cboSchool";
            this.cboSchool.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSchool.Size = new System.Drawing.Size(391, 20);
            this.cboSchool.StyleController = this.lcFeeDueList;
            this.cboSchool.TabIndex = 23;
            this.cboSchool.SelectedIndexChanged += new System.EventHandler(this.cboSchool_SelectedIndexChanged);
            // 
            // lcgFeeDueList
            // 
            this.lcgFeeDueList.CustomizationFormText = "lcgFeeDueList";
            this.lcgFeeDueList.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgFeeDueList.GroupBordersVisible = false;
            this.lcgFeeDueList.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciBtnOk,
            this.lciBtnCancel,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem9,
            this.layoutControlItem13,
            this.esiFeeDueList,
            this.layoutControlItem14,
            this.lblFinAdm,
            this.layoutControlItem6,
            this.layoutControlItem11,
            this.layoutControlItem15});
            this.lcgFeeDueList.Name = "Root";
            this.lcgFeeDueList.Size = new System.Drawing.Size(486, 220);
            this.lcgFeeDueList.TextVisible = false;
            // 
            // lciBtnOk
            // 
            this.lciBtnOk.Control = this.btnOk;
            this.lciBtnOk.CustomizationFormText = "lciBtnOk";
            this.lciBtnOk.Location = new System.Drawing.Point(316, 174);
            this.lciBtnOk.MaxSize = new System.Drawing.Size(75, 26);
            this.lciBtnOk.MinSize = new System.Drawing.Size(75, 26);
            this.lciBtnOk.Name = "lciBtnOk";
            this.lciBtnOk.Size = new System.Drawing.Size(75, 26);
            this.lciBtnOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnOk.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnOk.TextVisible = false;
            // 
            // lciBtnCancel
            // 
            this.lciBtnCancel.Control = this.btnCancel;
            this.lciBtnCancel.CustomizationFormText = "lciBtnCancel";
            this.lciBtnCancel.Location = new System.Drawing.Point(391, 174);
            this.lciBtnCancel.MaxSize = new System.Drawing.Size(75, 26);
            this.lciBtnCancel.MinSize = new System.Drawing.Size(75, 26);
            this.lciBtnCancel.Name = "lciBtnCancel";
            this.lciBtnCancel.Size = new System.Drawing.Size(75, 26);
            this.lciBtnCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnCancel.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cboClass;
            this.layoutControlItem1.CustomizationFormText = "Class";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(167, 24);
            this.layoutControlItem1.Text = "Class";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(68, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cboSection;
            this.layoutControlItem2.CustomizationFormText = "Section";
            this.layoutControlItem2.Location = new System.Drawing.Point(167, 48);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(168, 24);
            this.layoutControlItem2.Text = "Section";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(68, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cboAdmissionNo;
            this.layoutControlItem5.CustomizationFormText = "AdmissionNo";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(167, 24);
            this.layoutControlItem5.Text = "AdmissionNo";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(68, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.StudName;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(167, 72);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(299, 24);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.lblAcademicyear;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(466, 24);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lblCurrentAcademicyear;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(466, 30);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.label1;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(335, 150);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(131, 24);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.label2;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(335, 48);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(131, 24);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.Group;
            this.layoutControlItem13.CustomizationFormText = "Group Name";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 174);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(167, 26);
            this.layoutControlItem13.Text = "Group Name";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(68, 13);
            this.layoutControlItem13.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // esiFeeDueList
            // 
            this.esiFeeDueList.AllowHotTrack = false;
            this.esiFeeDueList.CustomizationFormText = "esiFeeDueList";
            this.esiFeeDueList.Location = new System.Drawing.Point(167, 174);
            this.esiFeeDueList.Name = "esiFeeDueList";
            this.esiFeeDueList.Size = new System.Drawing.Size(149, 26);
            this.esiFeeDueList.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.txtAdmnNo;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(167, 24);
            this.layoutControlItem14.Text = "Find Admin No";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(68, 13);
            // 
            // lblFinAdm
            // 
            this.lblFinAdm.AllowHotTrack = false;
            this.lblFinAdm.CustomizationFormText = "LabelsimpleLabelItem1";
            this.lblFinAdm.Location = new System.Drawing.Point(167, 96);
            this.lblFinAdm.Name = "lblFinAdm";
            this.lblFinAdm.Size = new System.Drawing.Size(299, 24);
            this.lblFinAdm.Text = "-";
            this.lblFinAdm.TextSize = new System.Drawing.Size(68, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cboToClass;
            this.layoutControlItem6.CustomizationFormText = "ToClass";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 150);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(167, 24);
            this.layoutControlItem6.Text = "ToClass";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(68, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.cboSchool;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(466, 24);
            this.layoutControlItem11.Text = "School";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(68, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.txtNewAdmNo;
            this.layoutControlItem15.Location = new System.Drawing.Point(167, 150);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(168, 24);
            this.layoutControlItem15.Text = "New Admn No";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(68, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem2.Location = new System.Drawing.Point(233, 24);
            this.emptySpaceItem2.Name = "emptySpaceItem1";
            this.emptySpaceItem2.Size = new System.Drawing.Size(234, 24);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.cboToClass;
            this.layoutControlItem10.CustomizationFormText = "ToClass";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 111);
            this.layoutControlItem10.Name = "layoutControlItem6";
            this.layoutControlItem10.Size = new System.Drawing.Size(168, 24);
            this.layoutControlItem10.Text = "ToClass";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.cboToClass;
            this.layoutControlItem12.CustomizationFormText = "ToClass";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 111);
            this.layoutControlItem12.Name = "layoutControlItem6";
            this.layoutControlItem12.Size = new System.Drawing.Size(168, 24);
            this.layoutControlItem12.Text = "ToClass";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(60, 13);
            // 
            // StudInterTransfer_frm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(486, 220);
            this.ControlBox = false;
            this.Controls.Add(this.lcFeeDueList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StudInterTransfer_frm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Student Internal Transfer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowFeeDueList_frm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.lcFeeDueList)).EndInit();
            this.lcFeeDueList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNewAdmNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdmnNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Group.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboToClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAdmissionNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSchool.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFinAdm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
