/*
 * Lets a user pick a class or section and a date, shows that month's working days from the
 * matching attendance register master, and records one day's mark for a student typed in by
 * admission number. The constructor takes its object space from Captions.myObjectSpace, resolves
 * the current school and academic year, and fills the class and attendance-mode combos. Choosing a
 * class reloads its sections, and changes of class, section or date all call Valid(), which
 * refreshes txtWork. Generate closes the dialog with OK only when validation() passes. Pressing
 * Enter in the admission box writes that day's cell in the student's register detail and commits
 * at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Validation;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Win.Utils;
using DevExpress.ExpressApp.Win.Core;
using DevExpress.Utils;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;
using System.Collections.Generic;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Master;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Win;
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Utils;
using System.Data.SqlClient;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.StudentAttendance;


namespace ZalroTor.Module.Win.StudentAttendance {
    public partial class StudRegister_frm : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Every lookup and write goes through this object space. When Captions.myObjectSpace is
        /// null, the constructor returns right after building the controls, so the school, the year
        /// and both combos stay unset.
        /// </summary>
        protected IObjectSpace objectSpace { get; set; }
        /// <summary>
        /// btnOk_Click sets this to true before each run, and any failing check in validation()
        /// sets it to false.
        /// </summary>
        private bool valid = true;
        /// <summary>
        /// Holds the Value of the selected radio item ("A", "C" or "S"). Only
        /// radioGroup1_SelectedIndexChanged sets it, and it keeps its old value when no item is
        /// selected.
        /// </summary>
        public string objType="";
        /// <summary>
        /// Resolved once in the constructor and used as a filter in the register, student and class
        /// lookups.
        /// </summary>
        ZalroTor.Module.BusinessObjects.Master.School objSchoolId;
        ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster objAcademicyear;
        /// <summary>
        /// Set by the class handler and by Valid(), then checked by validation(). It is public like
        /// the section below, so whoever opens the dialog can read the choice.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Master.ClassMaster objClass;
        public ZalroTor.Module.BusinessObjects.Master.SectionMaster objSection;
        
        /// <summary>
        /// The order matters: the school must be resolved before loadCombo() filters classes by it.
        /// </summary>
        public StudRegister_frm() {
            InitializeComponent();
            this.objectSpace = Captions.myObjectSpace;
            if (objectSpace == null) return;
            objSchoolId =this.objectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.School>(CriteriaOperator.Parse("Oid=CurrentUserSchoolId()"));
            objAcademicyear = this.objectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            loadCombo();
            // This selects the "Class Section Wise" item, so the dialog opens ready for a class
            // and section choice.
            radioGroup1.EditValue = "S";
        }
        /// <summary>
        /// Called once from the constructor. The class items are not cleared first, so a second
        /// call would add duplicate class names.
        /// </summary>
        private void loadCombo() {
            // Only class names go into the combo, so later code finds the class again with
            // "ClassName=?" alone.
            IList<ClassMaster> masters = this.objectSpace.GetObjects<ZalroTor.Module.BusinessObjects.Master.ClassMaster>(CriteriaOperator.Parse("SchoolId=?", objSchoolId, new SortProperty("Hierarchy", DevExpress.Xpo.DB.SortingDirection.Ascending)));
            for (int i = 0; i <= masters.Count - 1; i++) {
                cboClass.Properties.Items.Add(masters[i].ClassName);
            }
            cboatt.Properties.Items.Clear();
            // The attendance-mode combo lists every eAttend value. Its Text is what the Enter
            // handler later parses back with Enum.TryParse.
            cboatt.Properties.Items.AddRange(Enum.GetValues(typeof(eAttend)));
        }
        /// <summary>
        /// Sets txtWork to "0" first. If no register master exists for the class, section and
        /// month, or any lookup throws, the box stays at "0", and validation() then rejects
        /// Generate.
        /// </summary>
        void Valid() {
            try {
                txtWork.Text = "0";
                // Reads the combos' Text rather than their selected items, so this still works
                // when called from the date handler.
                objClass = this.objectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ClassMaster>(CriteriaOperator.Parse("ClassName=?", cboClass.Text));
                objSection = this.objectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.SectionMaster>(CriteriaOperator.Parse("ClassID=? and SectionName=?", objClass, cboSection.Text));
                
                // Matches the month by the year and month of Dt1. For example, any date in March
                // of a year picks the master whose YearMonth falls in March of that year.
                AttendanceRegisterMast m = this.objectSpace.FindObject<ZalroTor.Module.BusinessObjects.StudentAttendance.AttendanceRegisterMast>(CriteriaOperator.Parse("ClassName=? and SectionName=? and AcademicYearId=? and SchoolId=? and GetYear(YearMonth)=? and GetMonth(YearMonth)=?", objClass, objSection, objAcademicyear, objSchoolId, Dt1.Value.Year, Dt1.Value.Month));
                if (m != null)
                    txtWork.Text = m.TotalWorkingDays.ToString();
            } catch { }
        }
        /// <summary>
        /// The catch covers the Convert in validation(). If it throws, DialogResult is never set to
        /// OK and the dialog stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e) {
            try {
                valid = true; 
                    validation();
                if (valid)
                    this.DialogResult = DialogResult.OK;
            } catch (Exception) {
            }
        }
        /// <summary>
        /// Every check runs even after one fails, so the user can see more than one message from a
        /// single click.
        /// </summary>
        void validation() {
            if (radioGroup1.EditValue == "S") {
                if (objClass == null || objSection == null) {
                    DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Class and Section must not be empty", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); valid = false; 
                } 
            }
            if (radioGroup1.EditValue == "C") {
                if (objClass == null) {
                    DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Class must not be empty", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); valid = false;  
                } 
            }
            // A month with zero working days keeps the dialog open. Non-numeric text throws here,
            // which the caller swallows, leaving the dialog open.
            if (Convert.ToInt32(txtWork.Text) < 1) {
                // Reached when Valid() found no register master, or when the master's
                // TotalWorkingDays is 0.
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("This Month Total Working Days Must not be empty", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                valid = false;
            } 
            // An empty Text means no attendance mode was picked. The combo's text editor is
            // disabled, so the Text can only come from its list.
            if (cboatt.Text == "") {
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Attendance Mode Not Selected", "Infomation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                valid = false; 
            }


        }
        /// <summary>
        /// The designer also sets this button's DialogResult to Cancel, so the click gives the same
        /// result either way.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Any close that is not OK becomes Cancel, including closing with the title-bar button, so
        /// the caller only sees OK after a passed validation.
        /// </summary>
        private void ShowFeeDueList_frm_FormClosing(object sender, FormClosingEventArgs e) {
            if (this.DialogResult == DialogResult.OK)
            { }
            else
                this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// A null SelectedItem makes ToString throw, and the empty catch below turns that into a
        /// no-op.
        /// </summary>
        private void cboClass_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                if (cboClass.SelectedItem.ToString() == "") return;
                // The section list is cleared before the class is looked up. If the class is not
                // found, the section combo is left empty.
                cboSection.Properties.Items.Clear();
                objClass = this.objectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ClassMaster>(CriteriaOperator.Parse("ClassName=?", cboClass.SelectedItem.ToString()));
                if (objClass == null) return;
                // Only sections whose DeActive is false are offered.
                IList<SectionMaster> masters = this.objectSpace.GetObjects<ZalroTor.Module.BusinessObjects.Master.SectionMaster>(CriteriaOperator.Parse("DeActive = 'false' and ClassID=?", objClass, new SortProperty("SectionName", DevExpress.Xpo.DB.SortingDirection.Ascending)));
                if (masters == null) return;
                for (int i = 0; i <= masters .Count - 1; i++) {
                    cboSection.Properties.Items.Add(masters[i].SectionName);
                }
                // Refreshes the section object and the working days for the new class.
                Valid();
            } catch { }
        }

        /// <summary>
        /// "A" disables both combos, "C" enables only the class combo, and "S" enables both.
        /// </summary>
        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                if (radioGroup1.SelectedIndex >= 0) objType = radioGroup1.Properties.Items[radioGroup1.SelectedIndex].Value.ToString();
                if (objType == "A") {
                    cboClass.Enabled = false;
                    cboSection.Enabled = false;
                }
                if (objType == "C") {
                    cboClass.Enabled = true;
                    cboSection.Enabled = false;
                }
                if (objType == "S") {
                    cboClass.Enabled = true;
                    cboSection.Enabled = true;
                }

            } catch { }
           
        }

        /// <summary>
        /// The section is found under the current objClass. If no class has been chosen yet, the
        /// lookup matches a null ClassID.
        /// </summary>
        private void cboSection_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                // A null SelectedItem throws here, which skips Valid() and leaves objSection and
                // txtWork as they were.
                objSection = this.objectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.SectionMaster>(CriteriaOperator.Parse("ClassID=? and SectionName=? ", objClass, cboSection.SelectedItem.ToString()));
                Valid(); 
            }
            catch { }
        }

        /// <summary>
        /// Any date change can move to another month, so the working days are looked up again.
        /// </summary>
        private void Dt1_ValueChanged(object sender, EventArgs e) {
            Valid();
        }
       
        /// <summary>
        /// Only Enter with a non-empty admission number does anything. Sundays and the "N" mode are
        /// refused with a message before any lookup.
        /// </summary>
        private void textEdit1_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                if (textEdit1.Text == "") return;
                // If the mode text does not parse, TryParse leaves this at the enum's default
                // value.
                eAttend s;
                if (Dt1.Value.DayOfWeek == DayOfWeek.Sunday)
                {
                    DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Sunday Not Allowed", "Infomation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                } else if (cboatt.Text == "" || cboatt.Text.Trim()=="N")  {
                    DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Attendance Mode Not Selected", "Infomation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else {
                    string Name = cboatt.Text;
                    Enum.TryParse<eAttend>(Name, out s);
                    // The student's section row must carry this status constant. If the constant
                    // row is missing, the key press silently does nothing.
                    ZalroTor.Module.BusinessObjects.Master.ConstantInfo a =this.objectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ConstantInfo>(CriteriaOperator.Parse("constantName = 34 And ShortDesc = 'A'"));
                    if (a == null) return;
                    // The admission number is trimmed, and the student is matched within the
                    // current academic year and school only.
                    ZalroTor.Module.BusinessObjects.StudentInfo.StudentSection r = this.objectSpace.FindObject<ZalroTor.Module.BusinessObjects.StudentInfo.StudentSection>(CriteriaOperator.Parse("StudentName.AdmissionNo = ? and AcademicYearId = ? And SchoolId = ? And Status = ?", textEdit1.Text.Trim(), objAcademicyear, objSchoolId, a));
                    if (r != null)  {
				        // Uses the student's own class and section, not the combos, so the combos
				        // do not affect which register gets the mark.
				        ZalroTor.Module.BusinessObjects.StudentAttendance.AttendanceRegisterMast m = this.objectSpace.FindObject<ZalroTor.Module.BusinessObjects.StudentAttendance.AttendanceRegisterMast>(CriteriaOperator.Parse("ClassName=? and SectionName=? and AcademicYearId=? and SchoolId=? and GetYear(YearMonth)=? and GetMonth(YearMonth)=?", r.ClassName, r.SectionName, objAcademicyear, objSchoolId, Dt1.Value.Year, Dt1.Value.Month));
                        if (m != null) {
                            if (r != null) {
                                // Reuses the student's existing detail row for this month if there
                                // is one. Otherwise it creates a new row linked to the master.
                                ZalroTor.Module.BusinessObjects.StudentAttendance.AttendanceRegisterDet d =this.objectSpace.FindObject<ZalroTor.Module.BusinessObjects.StudentAttendance.AttendanceRegisterDet>(CriteriaOperator.Parse("MasterID=? and StudentName=?", m.Oid, r));
                                if (d == null) {
                                    d = this.objectSpace.CreateObject<ZalroTor.Module.BusinessObjects.StudentAttendance.AttendanceRegisterDet>();
                                    d.StudentName = r;
                                    d.MasterID = m;
                                }
                                // Finds any leave whose range covers the picked date. A matching
                                // leave overrides the selected attendance mode.
                                ZalroTor.Module.BusinessObjects.StudentAttendance.StudentLeaveApplication lap =this.objectSpace.FindObject<ZalroTor.Module.BusinessObjects.StudentAttendance.StudentLeaveApplication>(CriteriaOperator.Parse("StudentName=? And (FromDate <= ? And ToDate >= ?)", r, Dt1.Value.Date, Dt1.Value.Date));
                                if (lap != null) {
                                    if (lap.FromDate == lap.ToDate)
                                    {
                                        // A single-day leave writes L or LP
                                        // depending on the session pair; any other pair leaves the
                                        // day cell as it was, so the selected mark is not applied
                                        // either. The cell name is "D" plus the day without
                                        // padding, e.g. the 7th gives "D7" and the 23rd gives
                                        // "D23".
                                        if (lap.FromSession == StudentLeaveApplication.eLeaveSession.FullDay && lap.ToSession == StudentLeaveApplication.eLeaveSession.FullDay) d.SetMemberValue("D" + Dt1.Value.Day.ToString("#"), eAttend.L);
                                        if (lap.FromSession == StudentLeaveApplication.eLeaveSession.Morning && lap.ToSession == StudentLeaveApplication.eLeaveSession.Morning) d.SetMemberValue("D" + Dt1.Value.Day.ToString("#"), eAttend.LP);
                                        if (lap.FromSession == StudentLeaveApplication.eLeaveSession.FullDay && lap.ToSession == StudentLeaveApplication.eLeaveSession.Morning) d.SetMemberValue("D" + Dt1.Value.Day.ToString("#"), eAttend.L);
                                    }
                                    else if (lap.FromDate != lap.ToDate)
                                    {
                                        // For a multi-day leave, the first day is keyed on
                                        // FromSession, the last day on ToSession, and every day
                                        // in between is written as L.
                                        if (lap.FromDate.Date == Dt1.Value.Date)
                                        {
                                            if (lap.FromSession == StudentLeaveApplication.eLeaveSession.FullDay) d.SetMemberValue("D" + Dt1.Value.Day.ToString("#"), eAttend.L);
                                            if (lap.FromSession == StudentLeaveApplication.eLeaveSession.Morning) d.SetMemberValue("D" + Dt1.Value.Day.ToString("#"), eAttend.LP);
                                        }
                                        else if (lap.ToDate.Date == Dt1.Value.Date)
                                        {
                                            if (lap.ToSession == StudentLeaveApplication.eLeaveSession.FullDay) d.SetMemberValue("D" + Dt1.Value.Day.ToString("#"), eAttend.L);
                                            if (lap.ToSession == StudentLeaveApplication.eLeaveSession.Morning) d.SetMemberValue("D" + Dt1.Value.Day.ToString("#"), eAttend.LP); 
                                        }
                                        else
                                            d.SetMemberValue("D" + Dt1.Value.Day.ToString("#"), eAttend.L); 
                                    }
                                } else { 
                                // With no covering leave, the cell gets the mode parsed from the
                                // attendance combo.
                                d.SetMemberValue("D" + Dt1.Value.Day.ToString("#"), s);
                                }
                                    // The mark is committed on every Enter. Generate is not needed
                                    // to save it, and Cancel does not undo it.
                                    d.Save();
				                    this.objectSpace.CommitChanges();
                                    labelControl1.Text = "Generated";
                            } else {
                                labelControl1.Text = "Not Found";
                                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Student Not Found", "Infomation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        } else {
                            // The student exists, but no register master exists for that student's
                            // class, section and month, so nothing is written.
                            labelControl1.Text = "Not Generated";
                            DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("This Month Attendance Not Generated", "Infomation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                        }
                    } else {
                        labelControl1.Text = "Not Found";
                        DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Student Not Found", "Infomation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                    }
                }
            }
        }

        /// <summary>
        /// Generate is enabled only while the admission box is empty. Every edit also clears the
        /// status label so an old status does not linger.
        /// </summary>
        private void textEdit1_TextChanged(object sender, EventArgs e) { 
                if (textEdit1.Text == "") btnOk.Enabled = true; else btnOk.Enabled = false;
                labelControl1.Text = "";
        }
        
    }
}
