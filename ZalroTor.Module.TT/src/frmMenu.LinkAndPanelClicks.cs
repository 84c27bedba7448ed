/*
 * Handles clicks on the menu form's panel tiles and link labels. Panel clicks show one set of
 * group boxes, then enable or disable that set's links by the logged-in user's type; link clicks
 * open the matching child window. Each window link builds a new instance, looks for an open form
 * of that name in Application.OpenForms, and either shows the new instance under this menu's own
 * MDI parent or activates the copy already open. User type is read from static members of
 * UserLoginSP: null disables a section's links, "Admin" enables them all, and "User" disables them
 * and then re-enables only the keys userprivilegesp returns for that section's tab name. The
 * report area pages through three stacked group boxes using links that change only visibility and
 * z-order, so the Enabled states set when the report panel was clicked stay in force.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    public partial class frmMenu : XtraForm
    {
        #region Events

        /// <summary>
        /// Opens the timetable generator window, or brings forward the copy already open; the later
        /// window links repeat these same steps with a different form type and name.
        /// </summary>
        private void lklAutoGenrtn_Click(object sender, EventArgs e)
        {
            // A fresh instance is built on every click, before the lookup runs, and it is shown
            // only in the branch where no open form matches.
            frmTimeTableGenerator frmTimeTableGenerator = new frmTimeTableGenerator();

            // The OpenForms string indexer matches on each open form's Name property and returns
            // null when none matches; the as cast also gives null if a form with that name has
            // another type, which sends control to the show branch.
            frmTimeTableGenerator openFrmTimeTableGenerator = Application.OpenForms["frmTimeTableGenerator"] as frmTimeTableGenerator;

            if (openFrmTimeTableGenerator == null)
            {
                // Taking this menu's own MdiParent puts the new window in the same MDI container;
                // if the menu has no MdiParent the value is null and the window opens as a
                // top-level form.
                frmTimeTableGenerator.MdiParent = this.MdiParent;
                frmTimeTableGenerator.Show();
            }
            else
            {
                // In this branch the new instance gets a parent but is not shown; only the form
                // already open is brought forward by Activate, so a second click never adds a
                // second copy through this link.
                frmTimeTableGenerator.MdiParent = this.MdiParent;
                openFrmTimeTableGenerator.Activate();
            }
        }

        private void lklBackUp_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same open-or-activate steps as lklAutoGenrtn_Click, keyed on the name
        /// "frmClassAllotment".
        /// </summary>
        private void lklClassAllot_Click(object sender, EventArgs e)
        {
            frmClassAllotment frmClassAllotment = new frmClassAllotment();

            frmClassAllotment openFrmClassAllotment = Application.OpenForms["frmClassAllotment"] as frmClassAllotment;

            if (openFrmClassAllotment == null)
            {
                frmClassAllotment.MdiParent = this.MdiParent;
                frmClassAllotment.Show();
            }
            else
            {
                frmClassAllotment.MdiParent = this.MdiParent;
                openFrmClassAllotment.Activate();
            }
        }

        /// <summary>
        /// Application.Restart shuts the running process down and starts a new one, so every open
        /// child window and the static login state held in memory go with it; nothing is saved here
        /// before the call.
        /// </summary>
        private void lklCloseSchool_Click(object sender, EventArgs e)
        {
            Application.Restart();
        }

        /// <summary>
        /// Same open-or-activate steps for the combined period window, keyed on
        /// "frmCombinedPeriod".
        /// </summary>
        private void lklCombined_Click(object sender, EventArgs e)
        {
            frmCombinedPeriod frmCombinedPeriod = new frmCombinedPeriod();

            frmCombinedPeriod openFrmCombinedPeriod = Application.OpenForms["frmCombinedPeriod"] as frmCombinedPeriod;

            if (openFrmCombinedPeriod == null)
            {
                frmCombinedPeriod.MdiParent = this.MdiParent;
                frmCombinedPeriod.Show();
            }
            else
            {
                frmCombinedPeriod.MdiParent = this.MdiParent;
                openFrmCombinedPeriod.Activate();
            }
        }

        /// <summary>
        /// Delegates to the MDI container through its static MDIObj reference; pnlSchool_Click
        /// makes the same call, so the link and the panel lead to the same action.
        /// </summary>
        private void lklCreateSchool_Click(object sender, EventArgs e)
        {
            MDITalviRioTimeTable.MDIObj.CreateSchoolLoad();
        }

        private void lklDeleteAll_Click(object sender, EventArgs e)
        {
           
        }

        private void lklDeleteSchool_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// The confirmation comes first: only a Yes answer reaches the delete, and any other result
        /// leaves the data as it was.
        /// </summary>
        private void lklDeleteTimetable_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Do you want to delete timetable?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // A new TimeTableSP is created for this one call, and no result from it is read
                // here.
                new TimeTableSP().TimetableDeleteAll();
            }
        }

        /// <summary>
        /// Same open-or-activate steps for class-wise editing; pnlTime_Click enables this link for
        /// a "User" only when a "ManualClassWise" row exists.
        /// </summary>
        private void lklEditClass_Click(object sender, EventArgs e)
        {
            frmClassWiseEditing frmClassWiseEditing = new frmClassWiseEditing();

            frmClassWiseEditing openfrmClassWiseEditing = Application.OpenForms["frmClassWiseEditing"] as frmClassWiseEditing;

            if (openfrmClassWiseEditing == null)
            {
                frmClassWiseEditing.MdiParent = this.MdiParent;
                frmClassWiseEditing.Show();
            }
            else
            {
                frmClassWiseEditing.MdiParent = this.MdiParent;
                openfrmClassWiseEditing.Activate();
            }
        }

        private void lklEditSchool_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Same open-or-activate steps for teacher-wise editing, enabled for a "User" by the
        /// "ManualTeacherWise" key.
        /// </summary>
        private void lklEditTeacher_Click(object sender, EventArgs e)
        {
            frmTeacherEditing frmTeacherEditing = new frmTeacherEditing();

            frmTeacherEditing openfrmTeacherEditing = Application.OpenForms["frmTeacherEditing"] as frmTeacherEditing;
            if (openfrmTeacherEditing == null)
            {
                frmTeacherEditing.MdiParent = this.MdiParent;
                frmTeacherEditing.Show();
            }
            else
            {
                frmTeacherEditing.MdiParent = this.MdiParent;
                openfrmTeacherEditing.Activate();
            }
        }

        /// <summary>
        /// Same open-or-activate steps for general settings, enabled for a "User" by the
        /// "GeneralSettings" key in pnlSettings_Click.
        /// </summary>
        private void lklGenralSettgs_Click(object sender, EventArgs e)
        {
            frmGeneralSettings frmGeneralSettings = new frmGeneralSettings();

            frmGeneralSettings openfrmGeneralSettings = Application.OpenForms["frmGeneralSettings"] as frmGeneralSettings;

            if (openfrmGeneralSettings == null)
            {
                frmGeneralSettings.MdiParent = this.MdiParent;
                frmGeneralSettings.Show();
            }
            else
            {
                frmGeneralSettings.MdiParent = this.MdiParent;
                openfrmGeneralSettings.Activate();
            }
        }

        /// <summary>
        /// Same open-or-activate steps for lab bifurcation, enabled for a "User" by the
        /// "LabBifurcation" key in pnlAllot_Click.
        /// </summary>
        private void lklLabBifur_Click(object sender, EventArgs e)
        {
            frmLabBifurcation frmLabBifurcation = new frmLabBifurcation();

            frmLabBifurcation openfrmLabBifurcation = Application.OpenForms["frmLabBifurcation"] as frmLabBifurcation;

            if (openfrmLabBifurcation == null)
            {
                frmLabBifurcation.MdiParent = this.MdiParent;
                frmLabBifurcation.Show();
            }
            else
            {
                frmLabBifurcation.MdiParent = this.MdiParent;
                openfrmLabBifurcation.Activate();
            }
        }

        /// <summary>
        /// Moves the report area to its second page: the substitution, user and first two report
        /// groups are visible, grbReport3 is hidden so it cannot cover page two, and grbReport2 is
        /// raised above its siblings.
        /// </summary>
        private void lklNext_Click(object sender, EventArgs e)
        {
            grbAllotment.Visible = false;
            grbSchool.Visible = false;
            grbSettings.Visible = false;
            grbTimetable.Visible = false;
            grbSubstitution.Visible = true;
            grbUser.Visible = true;
            grbReport.Visible = true;
            grbReport2.Visible = true;
            grbReport3.Visible = false;
            // BringToFront puts the group at the top of the z-order among its siblings, so where
            // the report groups overlap this one is drawn over grbReport.
            grbReport2.BringToFront();
        }

        /// <summary>
        /// Moves to the third page; all three report groups stay visible and the z-order alone
        /// decides which one is on top.
        /// </summary>
        private void lklNext2_Click(object sender, EventArgs e)
        {
            grbAllotment.Visible = false;
            grbSchool.Visible = false;
            grbSettings.Visible = false;
            grbTimetable.Visible = false;
            grbSubstitution.Visible = true;
            grbUser.Visible = true;
            grbReport.Visible = true;
            grbReport2.Visible = true;
            grbReport3.Visible = true;
            grbReport3.BringToFront();
        }

        /// <summary>
        /// Steps back from page three to page two; the settings are the same as lklNext_Click, so
        /// hiding grbReport3 again is what returns the view.
        /// </summary>
        private void lklPriv_Click(object sender, EventArgs e)
        {
            grbAllotment.Visible = false;
            grbSchool.Visible = false;
            grbSettings.Visible = false;
            grbTimetable.Visible = false;
            grbSubstitution.Visible = true;
            grbUser.Visible = true;
            grbReport.Visible = true;
            grbReport2.Visible = true;
            grbReport3.Visible = false;
            grbReport2.BringToFront();
        }

        /// <summary>
        /// Steps back to the first page and leaves the same layout as pnlReport_Click, but without
        /// recomputing any link's Enabled state.
        /// </summary>
        private void lklPriv2_Click(object sender, EventArgs e)
        {
            grbAllotment.Visible = false;
            grbSchool.Visible = false;
            grbSettings.Visible = false;
            grbTimetable.Visible = false;
            grbSubstitution.Visible = true;
            grbUser.Visible = true;
            grbReport.Visible = true;
            grbReport2.Visible = false;
            grbReport3.Visible = false;
            grbReport.BringToFront();
        }

        private void lklPrivilage_Click(object sender, EventArgs e)
        {
            // Hands the click to the MDI container's menu handler, passing this link's sender and
            // arguments along, so that handler sees the link label as sender and not a menu item.
            MDITalviRioTimeTable.MDIObj.userPrevilageSettingsToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Report windows use the same open-or-activate steps as the editing forms; this one is
        /// keyed on "rptClassAllotment" and enabled for a "User" by "WAltmtDtlsClass".
        /// </summary>
        private void lklReportClassAllot_Click(object sender, EventArgs e)
        {
            rptClassAllotment rptClassAllotment = new rptClassAllotment();

            rptClassAllotment openrptClassAllotment = Application.OpenForms["rptClassAllotment"] as rptClassAllotment;

            if (openrptClassAllotment == null)
            {
                rptClassAllotment.MdiParent = this.MdiParent;
                rptClassAllotment.Show();
            }
            else
            {
                rptClassAllotment.MdiParent = this.MdiParent;
                openrptClassAllotment.Activate();
            }
        }

        /// <summary>
        /// The Whole Teacher Timetable 'With Subject' link (lklReportTeacherWithsub).
        /// </summary>
        private void lklReportClassWithsub_Click(object sender, EventArgs e)
        {
            // Opens rptWholeTeacherTimetable2; lklReportTecherWithoutSub_Click opens the
            // numbered-1 counterpart, so the two links reach different types even though their
            // names differ by one digit.
            rptWholeTeacherTimetable2 rptWholeTeacherTimetable2 = new rptWholeTeacherTimetable2();

            rptWholeTeacherTimetable2 openrptWholeTeacherTimetable2 = Application.OpenForms["rptWholeTeacherTimetable2"] as rptWholeTeacherTimetable2;

            if (openrptWholeTeacherTimetable2 == null)
            {
                rptWholeTeacherTimetable2.MdiParent = this.MdiParent;
                rptWholeTeacherTimetable2.Show();
            }
            else
            {
                rptWholeTeacherTimetable2.MdiParent = this.MdiParent;
                openrptWholeTeacherTimetable2.Activate();
            }
        }

        /// <summary>
        /// Same report pattern keyed on "rptClassTeachersReport".
        /// </summary>
        private void lklReportClasTechr_Click(object sender, EventArgs e)
        {
            rptClassTeachersReport rptClassTeachersReport = new rptClassTeachersReport();

            rptClassTeachersReport openrptClassTeachersReport = Application.OpenForms["rptClassTeachersReport"] as rptClassTeachersReport;

            if (openrptClassTeachersReport == null)
            {
                rptClassTeachersReport.MdiParent = this.MdiParent;
                rptClassTeachersReport.Show();
            }
            else
            {
                rptClassTeachersReport.MdiParent = this.MdiParent;
                openrptClassTeachersReport.Activate();
            }
        }

        /// <summary>
        /// Same report pattern keyed on "rptExtraWork", enabled for a "User" by "ExtraWorkTr".
        /// </summary>
        private void lklReportExtraWorkTrDtls_Click(object sender, EventArgs e)
        {
            rptExtraWork rptExtraWork = new rptExtraWork();

            rptExtraWork openrptExtraWork = Application.OpenForms["rptExtraWork"] as rptExtraWork;

            if (openrptExtraWork == null)
            {
                rptExtraWork.MdiParent = this.MdiParent;
                rptExtraWork.Show();
            }
            else
            {
                rptExtraWork.MdiParent = this.MdiParent;
                openrptExtraWork.Activate();
            }
        }

        /// <summary>
        /// Same report pattern keyed on "rptFreeTeacherList", enabled for a "User" by
        /// "FreeTeacher".
        /// </summary>
        private void lklReportFreeTeachr_Click(object sender, EventArgs e)
        {
            rptFreeTeacherList rptFreeTeacherList = new rptFreeTeacherList();

            rptFreeTeacherList openrptFreeTeacherList = Application.OpenForms["rptFreeTeacherList"] as rptFreeTeacherList;

            if (openrptFreeTeacherList == null)
            {
                rptFreeTeacherList.MdiParent = this.MdiParent;
                rptFreeTeacherList.Show();
            }
            else
            {
                rptFreeTeacherList.MdiParent = this.MdiParent;
                openrptFreeTeacherList.Activate();
            }
        }

        /// <summary>
        /// Same report pattern keyed on "rptSingleLabTimetable", enabled for a "User" by
        /// "LabTimetable".
        /// </summary>
        private void lklReportLabTime_Click(object sender, EventArgs e)
        {
            rptSingleLabTimetable rptSingleLabTimetable = new rptSingleLabTimetable();

            rptSingleLabTimetable openrptSingleLabTimetable = Application.OpenForms["rptSingleLabTimetable"] as rptSingleLabTimetable;

            if (openrptSingleLabTimetable == null)
            {
                rptSingleLabTimetable.MdiParent = this.MdiParent;
                rptSingleLabTimetable.Show();
            }
            else
            {
                rptSingleLabTimetable.MdiParent = this.MdiParent;
                openrptSingleLabTimetable.Activate();
            }
        }

        /// <summary>
        /// Same report pattern keyed on "rptLeaveTeacher", enabled for a "User" by "LeaveTeacher".
        /// </summary>
        private void lklReportLeaveTechr_Click(object sender, EventArgs e)
        {
            rptLeaveTeacher rptLeaveTeacher = new rptLeaveTeacher();

            rptLeaveTeacher openrptLeaveTeacher = Application.OpenForms["rptLeaveTeacher"] as rptLeaveTeacher;

            if (openrptLeaveTeacher == null)
            {
                rptLeaveTeacher.MdiParent = this.MdiParent;
                rptLeaveTeacher.Show();
            }
            else
            {
                rptLeaveTeacher.MdiParent = this.MdiParent;
                openrptLeaveTeacher.Activate();
            }
        }

        /// <summary>
        /// Same report pattern keyed on "rptSingleClassTimetable", enabled for a "User" by
        /// "SglClassTimeTbl".
        /// </summary>
        private void lklReportSglClassTime_Click(object sender, EventArgs e)
        {
            rptSingleClassTimetable rptSingleClassTimetable = new rptSingleClassTimetable();

            rptSingleClassTimetable openrptSingleClassTimetable = Application.OpenForms["rptSingleClassTimetable"] as rptSingleClassTimetable;

            if (openrptSingleClassTimetable == null)
            {
                rptSingleClassTimetable.MdiParent = this.MdiParent;
                rptSingleClassTimetable.Show();
            }
            else
            {
                rptSingleClassTimetable.MdiParent = this.MdiParent;
                openrptSingleClassTimetable.Activate();
            }
        }

        /// <summary>
        /// Same report pattern keyed on "rptSingleTeacherTimetable", enabled for a "User" by
        /// "SglTrTimeTbl".
        /// </summary>
        private void lklReportSglTechrTime_Click(object sender, EventArgs e)
        {
            rptSingleTeacherTimetable rptSingleTeacherTimetable = new rptSingleTeacherTimetable();

            rptSingleTeacherTimetable openrptSingleTeacherTimetable = Application.OpenForms["rptSingleTeacherTimetable"] as rptSingleTeacherTimetable;

            if (openrptSingleTeacherTimetable == null)
            {
                rptSingleTeacherTimetable.MdiParent = this.MdiParent;
                rptSingleTeacherTimetable.Show();
            }
            else
            {
                rptSingleTeacherTimetable.MdiParent = this.MdiParent;
                openrptSingleTeacherTimetable.Activate();
            }
        }

        /// <summary>
        /// Same report pattern keyed on "rptSubjectWiseTeacher", enabled for a "User" by
        /// "SubWiseTeacherReport".
        /// </summary>
        private void lklReportSubjectWiseTech_Click(object sender, EventArgs e)
        {
            rptSubjectWiseTeacher rptSubjectWiseTeacher = new rptSubjectWiseTeacher();

            rptSubjectWiseTeacher openrptSubjectWiseTeacher = Application.OpenForms["rptSubjectWiseTeacher"] as rptSubjectWiseTeacher;

            if (openrptSubjectWiseTeacher == null)
            {
                rptSubjectWiseTeacher.MdiParent = this.MdiParent;
                rptSubjectWiseTeacher.Show();
            }
            else
            {
                rptSubjectWiseTeacher.MdiParent = this.MdiParent;
                openrptSubjectWiseTeacher.Activate();
            }
        }

        /// <summary>
        /// Same report pattern keyed on "rptSubstitution", enabled for a "User" by
        /// "SubstitutionList".
        /// </summary>
        private void lklReportSubstiList_Click(object sender, EventArgs e)
        {
            rptSubstitution rptSubstitution = new rptSubstitution();

            rptSubstitution openrptSubstitution = Application.OpenForms["rptSubstitution"] as rptSubstitution;

            if (openrptSubstitution == null)
            {
                rptSubstitution.MdiParent = this.MdiParent;
                rptSubstitution.Show();
            }
            else
            {
                rptSubstitution.MdiParent = this.MdiParent;
                openrptSubstitution.Activate();
            }
        }

        /// <summary>
        /// Same report pattern keyed on "rptTeacherAllotment", enabled for a "User" by
        /// "WAltmtDtlsTeacher".
        /// </summary>
        private void lklReportTeacherAllot_Click(object sender, EventArgs e)
        {
            rptTeacherAllotment rptTeacherAllotment = new rptTeacherAllotment();

            rptTeacherAllotment openrptTeacherAllotment = Application.OpenForms["rptTeacherAllotment"] as rptTeacherAllotment;

            if (openrptTeacherAllotment == null)
            {
                rptTeacherAllotment.MdiParent = this.MdiParent;
                rptTeacherAllotment.Show();
            }
            else
            {
                rptTeacherAllotment.MdiParent = this.MdiParent;
                openrptTeacherAllotment.Activate();
            }
        }

        /// <summary>
        /// Same report pattern keyed on "rptTeacherAddress", enabled for a "User" by
        /// "TeacherAddressDtls".
        /// </summary>
        private void lklReportTeachrAddr_Click(object sender, EventArgs e)
        {
            rptTeacherAddress rptTeacherAddress = new rptTeacherAddress();

            rptTeacherAddress openrptTeacherAddress = Application.OpenForms["rptTeacherAddress"] as rptTeacherAddress;

            if (openrptTeacherAddress == null)
            {
                rptTeacherAddress.MdiParent = this.MdiParent;
                rptTeacherAddress.Show();
            }
            else
            {
                rptTeacherAddress.MdiParent = this.MdiParent;
                openrptTeacherAddress.Activate();
            }
        }

        /// <summary>
        /// Opens rptWholeTeacherTimetable1, enabled for a "User" by "WholeTrttblwoSub".
        /// </summary>
        private void lklReportTecherWithoutSub_Click(object sender, EventArgs e)
        {
            rptWholeTeacherTimetable1 rptWholeTeacherTimetable1 = new rptWholeTeacherTimetable1();

            rptWholeTeacherTimetable1 openrptWholeTeacherTimetable1 = Application.OpenForms["rptWholeTeacherTimetable1"] as rptWholeTeacherTimetable1;

            if (openrptWholeTeacherTimetable1 == null)
            {
                rptWholeTeacherTimetable1.MdiParent = this.MdiParent;
                rptWholeTeacherTimetable1.Show();
            }
            else
            {
                rptWholeTeacherTimetable1.MdiParent = this.MdiParent;
                openrptWholeTeacherTimetable1.Activate();
            }
        }

        /// <summary>
        /// Opens rptWholeClassTimetable1, enabled for a "User" by "WholeClsttblwoTeacher";
        /// lklReportWithTechr_Click opens the numbered-2 counterpart.
        /// </summary>
        private void lklReportWithoutTechr_Click(object sender, EventArgs e)
        {
            rptWholeClassTimetable1 rptWholeClassTimetable1 = new rptWholeClassTimetable1();

            rptWholeClassTimetable1 openrptWholeClassTimetable1 = Application.OpenForms["rptWholeClassTimetable1"] as rptWholeClassTimetable1;

            if (openrptWholeClassTimetable1 == null)
            {
                rptWholeClassTimetable1.MdiParent = this.MdiParent;
                rptWholeClassTimetable1.Show();
            }
            else
            {
                rptWholeClassTimetable1.MdiParent = this.MdiParent;
                openrptWholeClassTimetable1.Activate();
            }
        }

        /// <summary>
        /// Opens rptWholeClassTimetable2, enabled for a "User" by "WholeClsttblwTeacher".
        /// </summary>
        private void lklReportWithTechr_Click(object sender, EventArgs e)
        {
            rptWholeClassTimetable2 rptWholeClassTimetable2 = new rptWholeClassTimetable2();

            rptWholeClassTimetable2 openrptWholeClassTimetable2 = Application.OpenForms["rptWholeClassTimetable2"] as rptWholeClassTimetable2;

            if (openrptWholeClassTimetable2 == null)
            {
                rptWholeClassTimetable2.MdiParent = this.MdiParent;
                rptWholeClassTimetable2.Show();
            }
            else
            {
                rptWholeClassTimetable2.MdiParent = this.MdiParent;
                openrptWholeClassTimetable2.Activate();
            }
        }

        private void lklSelectSchool_Click(object sender, EventArgs e)
        {
            // Delegates school selection to the MDI container; no group box or link state on this
            // menu changes here.
            MDITalviRioTimeTable.MDIObj.SelectSchoolLoad();
        }

        /// <summary>
        /// Same open-or-activate steps for substitution generation, the one link pnlSubstitn_Click
        /// can enable for a "User".
        /// </summary>
        private void lklSubGeneration_Click(object sender, EventArgs e)
        {
            frmSubstitution frmSubstitution = new frmSubstitution();

            frmSubstitution openfrmSubstitution = Application.OpenForms["frmSubstitution"] as frmSubstitution;

            if (openfrmSubstitution == null)
            {
                frmSubstitution.MdiParent = this.MdiParent;
                frmSubstitution.Show();
            }
            else
            {
                frmSubstitution.MdiParent = this.MdiParent;
                openfrmSubstitution.Activate();
            }
        }

        /// <summary>
        /// Same open-or-activate steps for subject period settings, enabled for a "User" by
        /// "SubjectPeriodSettings".
        /// </summary>
        private void lklSubjectPeriod_Click(object sender, EventArgs e)
        {
            frmSubjectPeriodSetting frmSubjectPeriodSetting = new frmSubjectPeriodSetting();

            frmSubjectPeriodSetting openfrmSubjectPeriodSetting = Application.OpenForms["frmSubjectPeriodSetting"] as frmSubjectPeriodSetting;

            if (openfrmSubjectPeriodSetting == null)
            {
                frmSubjectPeriodSetting.MdiParent = this.MdiParent;
                frmSubjectPeriodSetting.Show();
            }
            else
            {
                frmSubjectPeriodSetting.MdiParent = this.MdiParent;
                openfrmSubjectPeriodSetting.Activate();
            }
        }

        /// <summary>
        /// Same open-or-activate steps for teacher-wise allotment, enabled for a "User" by
        /// "TeacherWiseAllotment".
        /// </summary>
        private void lklTeacherAllot_Click(object sender, EventArgs e)
        {
            frmTeacherAllotment frmTeacherAllotment = new frmTeacherAllotment();

            frmTeacherAllotment openfrmTeacherAllotment = Application.OpenForms["frmTeacherAllotment"] as frmTeacherAllotment;

            if (openfrmTeacherAllotment == null)
            {
                frmTeacherAllotment.MdiParent = this.MdiParent;
                frmTeacherAllotment.Show();
            }
            else
            {
                frmTeacherAllotment.MdiParent = this.MdiParent;
                openfrmTeacherAllotment.Activate();
            }
        }

        private void lklUserSettgs_Click(object sender, EventArgs e)
        {
            // Hands the click to the MDI container's user creation menu handler with this link's
            // sender and arguments.
            MDITalviRioTimeTable.MDIObj.userCreationToolStripMenuItem_Click(sender, e);
        }

        #endregion

        #region Load Settings

        /// <summary>
        /// Public entry point that hides all nine group boxes, so no section shows until a panel is
        /// clicked, and then calls SchoolLinkSSettings after the hiding is done.
        /// </summary>
        public void LoadSettings()
        {
            grbAllotment.Visible = false;
            grbSchool.Visible = false;
            grbSettings.Visible = false;
            grbTimetable.Visible = false;
            grbSubstitution.Visible = false;
            grbUser.Visible = false;
            grbReport.Visible = false;
            grbReport2.Visible = false;
            grbReport3.Visible = false;
            SchoolLinkSSettings();
        }

        
        /// <summary>
        /// Shows only the allotment group, then sets its four links by user type.
        /// </summary>
        private void pnlAllot_Click(object sender, EventArgs e)
        {
            grbAllotment.Visible = true;
            grbSchool.Visible = false;
            grbSettings.Visible = false;
            grbTimetable.Visible = false;
            grbSubstitution.Visible = false;
            grbUser.Visible = false;
            grbReport.Visible = false;
            grbReport2.Visible = false;
            grbReport3.Visible = false;
            // A null user type disables every allotment link, which leaves the section visible but
            // with nothing usable in it.
            if (UserLoginSP.UserType == null)
            {
                DisableAllotmentLinks();
            }
            else if (UserLoginSP.UserType == "Admin")
            {
                // The string comparisons are ordinal and case-sensitive, so a type such as "admin"
                // matches no branch and every link keeps whatever Enabled state it already had.
                EnableAllotmentLinks();
            }
            else if (UserLoginSP.UserType == "User")
            {
                #region User
                // Disabling first makes the privilege rows purely additive: a link ends up enabled
                // only if some row names it, even if an earlier click enabled it for another user.
                DisableAllotmentLinks();
                DataTable dt = new DataTable();
                // Rows are fetched for the "Allotment" tab and the current user name; the loop
                // below needs a non-null table with at least three columns.
                dt = userprivilegesp.UserPrivilegeViewAllByTabName("Allotment", UserLoginSP.UserName);
                foreach (DataRow dr in dt.Rows)
                {
                    // Column index 2 holds the privilege key; a DBNull cell becomes an empty
                    // string and matches no case. A row "Combined" enables lklCombined, "combined"
                    // enables nothing, unknown keys are skipped, and duplicate rows only set the
                    // same link again.
                    string temp = dr.ItemArray[2].ToString();
                    switch (temp)
                    {
                        case "Combined":
                            lklCombined.Enabled = true;
                            break;
                        case "LabBifurcation":
                            lklLabBifur.Enabled = true;
                            break;
                        case "ClassWiseAllotment":
                            lklClassAllot.Enabled = true;
                            break;
                        case "TeacherWiseAllotment":
                            lklTeacherAllot.Enabled = true;
                            break;
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// Shows the first report page together with the substitution and user groups, but
        /// recomputes only the report links; the substitution link keeps the state
        /// pnlSubstitn_Click last left it in.
        /// </summary>
        private void pnlReport_Click(object sender, EventArgs e)
        {
            grbAllotment.Visible = false;
            grbSchool.Visible = false;
            grbSettings.Visible = false;
            grbTimetable.Visible = false;
            grbSubstitution.Visible = true;
            grbUser.Visible = true;
            grbReport.Visible = true;
            grbReport2.Visible = false;
            grbReport3.Visible = false;
            grbReport.BringToFront();

            if (UserLoginSP.UserType == null)
            {
                #region Null
             
                // With no user type every report link is disabled, including those on the second
                // and third pages, since paging does not touch Enabled.
                DisableReportsLinks();
             
                #endregion
            }
            else if (UserLoginSP.UserType == "Admin")
            {
                #region Admin

                // Admin enables every report link on all three pages in one call.
                EnableReportsLinks();

                #endregion
            }
            else if (UserLoginSP.UserType == "User")
            {
                #region User

                // Clearing all report links before reading rows means that revoked keys take
                // effect on the next click of this panel.
                DisableReportsLinks();
                DataTable dt = new DataTable();
                // Privilege rows for this section are stored under the tab name "Reports".
                dt = userprivilegesp.UserPrivilegeViewAllByTabName("Reports", UserLoginSP.UserName);
                foreach (DataRow dr in dt.Rows)
                {
                    // Keys are matched exactly; "wholeTrttblwSub" starts in lower case while
                    // "WholeTrttblwoSub" does not, so a row must use the same casing as its case
                    // label or no link is enabled.
                    string temp = dr.ItemArray[2].ToString();
                    switch (temp)
                    {
                        case "WAltmtDtlsClass":
                            lklReportClassAllot.Enabled = true;
                            break;
                        case "WAltmtDtlsTeacher":
                            lklReportTeacherAllot.Enabled = true;
                            break;
                        case "SubWiseTeacherReport":
                            lklReportSubjectWiseTech.Enabled = true;
                            break;
                        case "TeacherAddressDtls":
                            lklReportTeachrAddr.Enabled = true;
                            break;
                        case "ClassTeacherList":
                            lklReportTecher.Enabled = true;
                            break;
                        case "SglClassTimeTbl":
                            lklReportSglClassTime.Enabled = true;
                            break;
                        case "SglTrTimeTbl":
                            lklReportSglTechrTime.Enabled = true;
                            break;
                        case "LabTimetable":
                            lklReportLabTime.Enabled = true;
                            break;
                        case "WholeTrttblwoSub":
                            lklReportTecherWithoutSub.Enabled = true;
                            break;
                        case "WholeClsttblwoTeacher":
                            lklReportWithoutTechr.Enabled = true;
                            break;
                        case "WholeClsttblwTeacher":
                            lklReportWithTechr.Enabled = true;
                            break;
                        case "FreeTeacher":
                            lklReportFreeTeachr.Enabled = true;
                            break;
                        case "SubstitutionList":
                            lklReportSubstiList.Enabled = true;
                            break;
                        case "LeaveTeacher":
                            lklReportLeaveTechr.Enabled = true;
                            break;
                        case "ExtraWorkTr":
                            lklReportExtraWorkTrDtls.Enabled = true;
                            break;
                        case "wholeTrttblwSub":
                            lklReportTeacherWithsub.Enabled = true;
                            break;
                    }
                }

                #endregion
            }
        }

        private void pnlSchool_Click(object sender, EventArgs e)
        {
            // Unlike the other panels, this one changes no group box visibility and runs no
            // privilege check; it makes the same MDI call as lklCreateSchool_Click.
            MDITalviRioTimeTable.MDIObj.CreateSchoolLoad();
        }

        private void pnlSettings_Click(object sender, EventArgs e)
        {
            // Settings and timetable groups are shown together, but only settings links are
            // recomputed below; timetable links keep whatever state they already had.
            grbAllotment.Visible = false;
            grbSchool.Visible = false;
            grbSettings.Visible = true;
            grbTimetable.Visible = true;
            grbSubstitution.Visible = false;
            grbUser.Visible = false;
            grbReport.Visible = false;
            grbReport2.Visible = false;
            grbReport3.Visible = false;
            if (UserLoginSP.UserType == null)
            {
                #region Null

                // A null user type disables both settings links.
                DisableSettingsLinks();
              
                #endregion
            }
            else if (UserLoginSP.UserType == "Admin")
            {
                #region Admin

                // Admin enables every settings link.
                EnableSettingsLinks();
            
                #endregion
            }
            else if (UserLoginSP.UserType == "User")
            {
                #region User

                // Both settings links are cleared before the rows for the "Settings" tab are read.
                DisableSettingsLinks();
                DataTable dt = new DataTable();
                dt = userprivilegesp.UserPrivilegeViewAllByTabName("Settings", UserLoginSP.UserName);
                foreach (DataRow dr in dt.Rows)
                {
                    // Only "GeneralSettings" and "SubjectPeriodSettings" are recognised; any other
                    // key in this tab's rows leaves the links disabled.
                    string temp = dr.ItemArray[2].ToString();
                    switch (temp)
                    {
                        case "GeneralSettings":
                            lklGenralSettgs.Enabled = true;
                            break;
                        case "SubjectPeriodSettings":
                            lklSubjectPeriod.Enabled = true;
                            break;
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// Shows only the substitution group and sets its links by user type.
        /// </summary>
        private void pnlSubstitn_Click(object sender, EventArgs e)
        {
            grbAllotment.Visible = false;
            grbSchool.Visible = false;
            grbSettings.Visible = false;
            grbTimetable.Visible = false;
            grbSubstitution.Visible = true;
            grbUser.Visible = false;
            grbReport.Visible = false;
            grbReport2.Visible = false;
            grbReport3.Visible = false;
            if (UserLoginSP.UserType == null)
            {
                #region Null

                // A null user type disables the substitution links.
                DisableSubstitutionLinks();
                
                #endregion
            }
            else if (UserLoginSP.UserType == "Admin")
            {
                #region Admin

                // Admin enables every substitution link.
                EnableSubstitutionLinks();
                
                #endregion
            }

            else if (UserLoginSP.UserType == "User")
            {
                #region User

                // The substitution link is cleared first, so it is enabled again only if a
                // "Generation" row comes back for this user.
                DisableSubstitutionLinks();
                DataTable dt = new DataTable();
                dt = userprivilegesp.UserPrivilegeViewAllByTabName("Substitution", UserLoginSP.UserName);
                foreach (DataRow dr in dt.Rows)
                {
                    // Column index 2 is read the same way as in the other panels; "Generation" is
                    // the only key acted on here.
                    string temp = dr.ItemArray[2].ToString();
                    switch (temp)
                    {
                        case "Generation":
                            lklSubGeneration.Enabled = true;
                            break;

                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// Shows only the timetable group and sets its links by user type.
        /// </summary>
        private void pnlTime_Click(object sender, EventArgs e)
        {
            grbAllotment.Visible = false;
            grbSchool.Visible = false;
            grbSettings.Visible = false;
            grbTimetable.Visible = true;
            grbSubstitution.Visible = false;
            grbUser.Visible = false;
            grbReport.Visible = false;
            grbReport2.Visible = false;
            grbReport3.Visible = false;
            if (UserLoginSP.UserType == null)
            {
                #region Null

                // A null user type disables every timetable link.
                DisableTimetableLinks();
                #endregion
            }
            else if (UserLoginSP.UserType == "Admin")
            {
                #region Admin

                // Admin enables every timetable link.
                EnableTimetableLinks();
                #endregion
            }
            else if (UserLoginSP.UserType == "User")
            {
                #region User
                // Timetable links are cleared before the rows are read, so the four cases below
                // alone decide which links a "User" gets.
                DisableTimetableLinks();
                DataTable dt = new DataTable();
                // Read under "Timetable", the tab name frmUserPermission saves them under.
                dt = userprivilegesp.UserPrivilegeViewAllByTabName("Timetable", UserLoginSP.UserName);
                foreach (DataRow dr in dt.Rows)
                {
                    // Keys map one to one onto links; for example "TimeTableOnly" enables
                    // lklDeleteTimetable, whose click still asks for confirmation before anything
                    // is deleted.
                    string temp = dr.ItemArray[2].ToString();
                    switch (temp)
                    {
                        case "AutoGeneration":
                            lklAutoGenrtn.Enabled = true;
                            break;
                        case "ManualClassWise":
                            lklEditClass.Enabled = true;
                            break;
                        case "ManualTeacherWise":
                            lklEditTeacher.Enabled = true;
                            break;
                        case "TimeTableOnly":
                            lklDeleteTimetable.Enabled = true;
                            break;

                    }
                }
                #endregion
            }
        }

        #endregion

        
    }
}
