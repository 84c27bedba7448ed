/*
 * Dialog that picks a target class and section for transferring one student, in either LeftSchool
 * or DoublePromote mode, working against the shared object space in Captions.myObjectSpace. The
 * constructor resolves the current school and academic year and fills the mode list. Choosing a
 * mode fills the class list, choosing a class fills the section list, and choosing a section
 * checks whether the student already has that class and section this year, disabling OK if so. The
 * caller must set objClass before a mode is chosen and objStudentSection before a section is
 * chosen or OK is pressed. The dialog returns OK only after validation passes; any other close
 * reports Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects;
using DevExpress.Data;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.Xpo.DB;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Win.Core;


namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    public partial class StudentClassPromte_frm : XtraForm
    {
        /// <summary>
        /// Both are resolved once in the constructor and then used as filters by every lookup.
        /// </summary>
        private ZalroTor.Module.BusinessObjects.Master.School objSchoolId;
        private ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster objCurrentAcademicYear;

        /// <summary>
        /// Set by the caller; loadCombo reads objClass.Hierarchy to decide which classes are
        /// offered.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Master.ClassMaster objClass;
        public ZalroTor.Module.BusinessObjects.Master.SectionMaster objSection;

        /// <summary>
        /// Set when a target class is chosen; the section handler stops early while it is null.
        /// </summary>
        private ClassMaster objToClass;
        private SectionMaster objToSection;
       /// <summary>
       /// Supplied by the caller; its StudentName.Oid identifies the student in both duplicate
       /// checks.
       /// </summary>
       public StudentSection objStudentSection;
       public string StudOID;
        protected IObjectSpace ObjectSpace { get; set; }
        /// <summary>
        /// Reset to true on each OK click before validation runs, so an earlier failure does not
        /// block a later attempt.
        /// </summary>
        private bool valid = true;
        /// <summary>
        /// If there is no object space or no current academic year, the constructor returns before
        /// adding modes, so the mode list stays empty and nothing further can be selected.
        /// </summary>
        public StudentClassPromte_frm()
        {
            InitializeComponent();
            IObjectSpace os = Captions.myObjectSpace;

            if (os == null)
                return;

            objSchoolId = os.FindObject<School>(CriteriaOperator.Parse("Oid=CurrentUserSchoolId()"));

            objCurrentAcademicYear = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));

            if (objCurrentAcademicYear == null)
                return;

            lblAcademicyear.Text = "Current Academic Year : " + objCurrentAcademicYear.AcademicYear;
            cboMode.Properties.Items.Add(TransferMode.LeftSchool);
            cboMode.Properties.Items.Add(TransferMode.DoublePromote);
        }

        private void loadCombo()
        {
            IObjectSpace os = Captions.myObjectSpace;
            cboToClass.Properties.Items.Clear();
            cboToClass.SelectedIndex = -1;

            IList<ClassMaster> className;
            // The enum's ToString gives its member name, so this compares against the
            // DoublePromote name. With objClass.Hierarchy 5, DoublePromote offers classes of
            // Hierarchy 6 and up, and LeftSchool offers those below 5, both limited to the current
            // school's 'CR' room category.
            if (cboMode.SelectedItem.ToString() == "DoublePromote")
                className = os.GetObjects<ClassMaster>(CriteriaOperator.Parse("SchoolId=?  and RoomCategory.ShortName = 'CR' and Hierarchy > ?", objSchoolId, objClass.Hierarchy, new SortProperty("Hierarchy", DevExpress.Xpo.DB.SortingDirection.Ascending)));
            else
                className = os.GetObjects<ClassMaster>(CriteriaOperator.Parse("SchoolId=?  and RoomCategory.ShortName = 'CR' and Hierarchy < ?", objSchoolId, objClass.Hierarchy, new SortProperty("Hierarchy", DevExpress.Xpo.DB.SortingDirection.Ascending)));

            for (int i = 0; i <= className.Count - 1; i++)
                cboToClass.Properties.Items.Add(className[i].ClassName);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Any exception is swallowed, so the dialog simply stays open.
            try
            {
                valid = true;
                validation();
                if (valid)
                    this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
            }
        }

        private void validation()
        {
            // Convert.ToString turns a null selection into an empty string, so an unselected combo
            // counts as empty here.
            if (Convert.ToString(cboToClass.SelectedItem) == "" || Convert.ToString(cboMode.SelectedItem) == "")
            {
                Messaging.DefaultMessaging.Show("ToClass  and Mode  must not be empty", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                valid = false;
            }
            else
            {
                IObjectSpace os = Captions.myObjectSpace;
                // Matches the same student, the current academic year and the chosen class and
                // section by name; an existing record blocks OK.
                StudentSection objStudSect = os.FindObject<StudentSection>(CriteriaOperator.Parse("StudentName=? and AcademicYearId=? and ClassName.ClassName=? and SectionName.SectionName=? ", 
                                                   objStudentSection.StudentName.Oid, objCurrentAcademicYear, cboToClass.SelectedItem, cboToSection.SelectedItem));

                if (objStudSect != null)
                {
                  valid = false;
                  Messaging.DefaultMessaging.Show("Already Exist in List", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                    valid = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void ShowFeeDueList_frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //if result = ok so it will no entring the if condition
            if (this.DialogResult == DialogResult.OK)
                return;
            //blank result = cancel
            this.DialogResult = DialogResult.Cancel;
        }

        private void cboToClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                IObjectSpace os = Captions.myObjectSpace;

                // A null SelectedItem makes ToString throw, and the empty catch below absorbs
                // that.
                if (cboToClass.SelectedItem.ToString() == "")
                    return;

                // The class is looked up by name within the current school.
                objToClass = os.FindObject<ClassMaster>(CriteriaOperator.Parse("SchoolId=? and ClassName=?", objSchoolId, cboToClass.SelectedItem));

                if (objToClass == null)
                    return;

                // Only active sections of the chosen class are listed, sorted by section name; the
                // section list is cleared and refilled on each class change.
                IList<SectionMaster> objSection = os.GetObjects<SectionMaster>(CriteriaOperator.Parse("DeActive = 'false' and ClassID=?", objToClass,
                                                                                                     new SortProperty("SectionName",
                                                                                                                      SortingDirection.Ascending)));
                if (objSection == null)
                    return;

                cboToSection.Properties.Items.Clear();
                cboToSection.SelectedIndex = -1;

                for (int i = 0; i <= objSection.Count - 1; i++)
                    cboToSection.Properties.Items.Add(objSection[i].SectionName);
            }
            catch
            {
            }
        }

        private void cboToSection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the message and re-enabling OK first means a warning from an earlier
            // section choice does not linger.
            lblMsg.Text = "";
            btnOk.Enabled = true;
            IObjectSpace objectSpace = Captions.myObjectSpace;

            if (Convert.ToString(cboToSection.SelectedItem) == "")
                return;

            Session objSession = ((XPObjectSpace)objectSpace).Session;
            // The section is looked up by its name alone through the underlying XPO Session.
            objToSection = objSession.FindObject<SectionMaster>(CriteriaOperator.Parse("SectionName=?", cboToSection.SelectedItem));
            if (objToClass == null)
                return;

            // Same check as validation, run early so a duplicate disables OK and shows the
            // existing record's status description.
            StudentSection objStudSect = objectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("StudentName=? and AcademicYearId=? and ClassName.ClassName=? and SectionName.SectionName=? ", 
                                                                               objStudentSection.StudentName.Oid, objCurrentAcademicYear, cboToClass.SelectedItem, cboToSection.SelectedItem));

            if (objStudSect != null)
            {
                lblMsg.Text = "This Student Class && Section Already Exist Status : - " + objStudSect.Status.Description;
                btnOk.Enabled = false;
            }
        }

        private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each mode change rebuilds the class list from scratch.
            loadCombo();
        }
    }
}
