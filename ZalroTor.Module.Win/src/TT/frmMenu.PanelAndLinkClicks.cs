/*
 * Handles clicks on the menu control's side panels and link labels. Panel clicks and paging links
 * switch the Visible flags of a fixed set of group boxes (allotment, school, settings, timetable,
 * substitution, user and three report pages) so that one section's links appear. The three report
 * pages are layered: the next and previous links change which page is visible and brought to the
 * front, while the pages beneath stay visible. Most link clicks open a feature form or report as a
 * modal dialog, or activate an instance that Application.OpenForms already lists under the same
 * name. The settings panel also reads the logged-in user's type and, for "User" accounts, the
 * privilege rows for the "Settings" tab to decide which settings links can be clicked.
 */
using System;
using System.Drawing.Imaging;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using ZalroTor.Rpt.TT;

namespace ZalroTor.Module.TT
{
    public partial class frmMenu : DevExpress.XtraEditors.XtraUserControl, ZalroTor.Module.Editors.IXpoSessionAwareControl
    {
        public void LoadSettings()
        {
        }

        /// <summary>
        /// Shows the first report page together with the substitution and user boxes, and hides
        /// report pages two and three. BringToFront moves grbReport to the top of the z-order, so
        /// it is drawn over any other visible box occupying the same area.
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
 
        }

        /// <summary>
        /// Leaves only the allotment box visible. Every other box is hidden, including all three
        /// report pages.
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
        }

        private void pnlSchool_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the settings and timetable boxes, then decides which settings links are usable
        /// from UserLoginSP.UserType. A null type disables them and "Admin" enables them. "User"
        /// disables them and then re-enables them one by one from privilege rows. Any other type
        /// string matches no branch, so the links keep whatever Enabled state an earlier visit
        /// left.
        /// </summary>
        private void pnlSettings_Click(object sender, EventArgs e)
        {
            grbAllotment.Visible = false;
            grbSchool.Visible = false;
            grbSettings.Visible = true;
            grbTimetable.Visible = true;
            grbSubstitution.Visible = false;
            grbUser.Visible = false;
            grbReport.Visible = false;
            grbReport2.Visible = false;
            grbReport3.Visible = false;
            
            // The user type is checked for null first, so the string comparisons below only ever
            // run on a non-null value.
            if (UserLoginSP.UserType == null)
            {
                DisableSettingsLinks();
            }
            else
            {
                // Both comparisons are exact, case-sensitive string equality, so a value such as
                // "admin" falls through both branches.
                if (UserLoginSP.UserType == "Admin")
                {
                    EnableSettingsLinks();
                }

                if (UserLoginSP.UserType == "User")
                {
                    // Links are disabled before the privilege rows are read, so the loop below
                    // only ever grants access and never has to revoke it.
                    DisableSettingsLinks();
                    DataTable dt = new DataTable();
                    // Fetches the privilege rows for the "Settings" tab and the current user name.
                    // The result replaces the empty table created on the line above.
                    dt = userprivilegesp.UserPrivilegeViewAllByTabName("Settings", UserLoginSP.UserName);

                    foreach (DataRow drv in dt.Rows)
                    {
                        // The form name is read by position, from the third column (index 2), so a
                        // change in the query's column order would silently stop any link from
                        // being enabled. A DBNull cell turns into an empty string, which matches
                        // no case.
                        string frmName = drv.ItemArray[2].ToString();
                        // Names other than the two listed are ignored, and a duplicate row only
                        // sets the same flag again. For example, a single row holding
                        // "SubjectPeriodSettings" enables lklSubjectPeriod and leaves
                        // lklGenralSettgs as DisableSettingsLinks set it.
                        switch (frmName)
                        {
                            case "GeneralSettings":
                                lklGenralSettgs.Enabled = true;
                                break;
                            case "SubjectPeriodSettings":
                                lklSubjectPeriod.Enabled = true;
                                break;

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Leaves only the substitution box visible and hides every report page.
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
        }

        /// <summary>
        /// Leaves only the timetable box visible. Unlike the settings panel, this applies no
        /// user-type check.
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
        }

        private void pnlUser_Click(object sender, EventArgs e)
        {
        }

        public void SchoolLinkSSettings()
        {
        }

        private void panelControl1_Click(object sender, EventArgs e)
        {

        }

        private void pnlSchool_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Moves from the first report page to the second. grbReport2 is made visible and brought
        /// to the front, while grbReport stays visible underneath, so paging works by z-order
        /// rather than by hiding the previous page.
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

            grbReport2.BringToFront();
        }

        /// <summary>
        /// Produces exactly the same state as lklNext_Click. Report page three is hidden and page
        /// two is brought to the front, which steps back one page from the third.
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
        /// Produces the same state as pnlReport_Click. Pages two and three are hidden and the first
        /// page is put in front.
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

        /// <summary>
        /// Makes all three report pages visible and puts the third in front. The previous-page
        /// links undo this by hiding page three.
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
        /// Opening pattern shared by every form and report link below. A new instance is
        /// constructed first, then Application.OpenForms is searched by name. If no match is found
        /// the new instance is shown modally; otherwise the existing one is activated and the new
        /// instance is never shown.
        /// </summary>
        private void lklTeacherAllot_Click(object sender, EventArgs e)
        {
            frmTeacherAllotment frmtttteacherallotment = new frmTeacherAllotment();
            // The string indexer of OpenForms looks up a form by its Name property. The "as" cast
            // yields null either when nothing is found or when the form found is of another type,
            // and both cases lead to a new dialog being opened.
            frmTeacherAllotment isOpen = Application.OpenForms["frmTeacherAllotment"] as frmTeacherAllotment;
            if (isOpen == null)
            {
                // ShowDialog blocks this click handler until the dialog closes, so the menu stays
                // unusable while the allotment form is open.
                frmtttteacherallotment.ShowDialog();
            }
            else
            {
                isOpen.Activate();
            }
        }

        /// <summary>
        /// Opens frmClassAllotment using the same lookup-then-show pattern as
        /// lklTeacherAllot_Click.
        /// </summary>
        private void lklClassAllot_Click(object sender, EventArgs e)
        {
            frmClassAllotment frmttclassttallotment = new frmClassAllotment();
            frmClassAllotment isOpen = Application.OpenForms["frmClassAllotment"] as frmClassAllotment;
            if (isOpen == null)
            {
                frmttclassttallotment.ShowDialog();
            }
            else
            {
                isOpen.Activate();
            }
        }

        /// <summary>
        /// Opens frmTimeTableGenerator with the same pattern; the generator runs as a modal dialog.
        /// </summary>
        private void lklAutoGenrtn_Click(object sender, EventArgs e)
        {
            frmTimeTableGenerator frmttttreetablegenerator = new frmTimeTableGenerator();
            frmTimeTableGenerator isOpen = Application.OpenForms["frmTimeTableGenerator"] as frmTimeTableGenerator;
            if (isOpen == null)
            {
                frmttttreetablegenerator.ShowDialog();

            }
            else
            {
                isOpen.Activate();
            }
        }

        /// <summary>
        /// Opens frmLabBifurcation. Here the local variable carries the same name as its type.
        /// </summary>
        private void lklLabBifur_Click(object sender, EventArgs e)
        {
            frmLabBifurcation frmLabBifurcation = new frmLabBifurcation();
            frmLabBifurcation isOpen = Application.OpenForms["frmLabBifurcation"] as frmLabBifurcation;
            if (isOpen == null)
            {
                frmLabBifurcation.ShowDialog();
            }
            else
            {
                isOpen.Activate();
            }
        }

        /// <summary>
        /// Opens frmCombinedPeriod with the shared lookup-then-show pattern.
        /// </summary>
        private void lklCombined_Click(object sender, EventArgs e)
        {
            frmCombinedPeriod frmcombinedperiod = new frmCombinedPeriod();
            frmCombinedPeriod isOpen = Application.OpenForms["frmCombinedPeriod"] as frmCombinedPeriod;
            if (isOpen == null)
            {
                frmcombinedperiod.ShowDialog();
            }
            else
            {
                isOpen.Activate();
            }
        }

        /// <summary>
        /// Only a Yes answer reaches the delete; any other result leaves the data in place.
        /// TimetableDeleteAll runs on a new TimeTableSP, and this handler performs no UI refresh
        /// afterwards.
        /// </summary>
        private void lklDeleteTimetable_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Do you want to delete timetable?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                TimeTableSP timetablesp = new TimeTableSP();
                timetablesp.TimetableDeleteAll();
            }
        }

        private void lklDeleteAll_Click(object sender, EventArgs e)
        {
        }

        private void lklBackUp_Click(object sender, EventArgs e)
        {
        }

        #region [Establish]


        private void lklCreateSchool_Click(object sender, EventArgs e)
        {
        }

        private void lklDeleteSchool_Click(object sender, EventArgs e)
        {
        }

        private void lklSelectSchool_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Application.Restart shuts the application down and starts a new instance, so every open
        /// form closes and any state held in memory is lost.
        /// </summary>
        private void lklCloseSchool_Click(object sender, EventArgs e)
        {
            Application.Restart();

        }

        private void lklEditSchool_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region [Substitution]

        /// <summary>
        /// Opens frmSubstitution with the shared pattern, so at most one substitution dialog is
        /// shown from this link at a time.
        /// </summary>
        private void lklSubGeneration_Click(object sender, EventArgs e)
        {
            frmSubstitution frmsubstitution = new frmSubstitution();
            frmSubstitution isOpen = Application.OpenForms["frmSubstitution"] as frmSubstitution;
            if (isOpen == null)
            {
                frmsubstitution.ShowDialog();
            }
            else
            {
                isOpen.Activate();
            }
        }

        #endregion

        #region [User Settings]

        private void lklUserSettgs_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens frmClassWiseEditing, found in OpenForms by the name "frmClassWiseEditing".
        /// </summary>
        private void lklEditClass_Click(object sender, EventArgs e)
        {
            frmClassWiseEditing frmclsedit = new frmClassWiseEditing();
            frmClassWiseEditing isOpen = Application.OpenForms["frmClassWiseEditing"] as frmClassWiseEditing;
            if (isOpen == null)
            {
                frmclsedit.ShowDialog();
            }
            else 
            {
                isOpen.Activate();
            }
        }

        /// <summary>
        /// Opens frmTeacherEditing with the same lookup-then-show pattern.
        /// </summary>
        private void lklEditTeacher_Click(object sender, EventArgs e)
        {
            frmTeacherEditing frmtchredit = new frmTeacherEditing();
            frmTeacherEditing isOpen = Application.OpenForms["frmTeacherEditing"] as frmTeacherEditing;
            if (isOpen == null)
            {
                frmtchredit.ShowDialog();
            }
            else
            {
                isOpen.Activate();
            }
        }

        #endregion

        private void lklPrivilage_Click(object sender, EventArgs e)
        {
        }

        #region [Report]

        private void lklReportClassAllot_Click(object sender, EventArgs e)
        {
            // Report classes from ZalroTor.Rpt.TT are shown as modal forms here. The OpenForms
            // lookup assumes each report's Name matches its class name string.
            rptClassAllotment frmReportclassallotment = new rptClassAllotment();
            rptClassAllotment isOpen = Application.OpenForms["rptClassAllotment"] as rptClassAllotment;
            if (isOpen == null)
            {
                frmReportclassallotment.ShowDialog();

            }
            else
            {
                isOpen.Activate();
            }
           
        }

        /// <summary>
        /// Same pattern for the teacher allotment report; the OpenForms lookup uses the name
        /// "rptTeacherAllotment".
        /// </summary>
        private void lklReportTeacherAllot_Click(object sender, EventArgs e)
        {


            rptTeacherAllotment frmttRptTeacherAllotment = new rptTeacherAllotment();
            rptTeacherAllotment isOpen = Application.OpenForms["rptTeacherAllotment"] as rptTeacherAllotment;
            if (isOpen == null)
            {
                frmttRptTeacherAllotment.ShowDialog();

            }
            else
            {
                isOpen.Activate();
            }
            

        }

        /// <summary>
        /// Opens rptSubjectWiseTeacher as a modal dialog unless one is already listed in OpenForms.
        /// </summary>
        private void lklReportSubjectWiseTech_Click(object sender, EventArgs e)
        {
            rptSubjectWiseTeacher rptsubjectwiseteacher = new rptSubjectWiseTeacher();
            rptSubjectWiseTeacher isOpen = Application.OpenForms["rptSubjectWiseTeacher"] as rptSubjectWiseTeacher;
            if (isOpen == null)
            {
                rptsubjectwiseteacher.ShowDialog();

            }
            else
            {
                isOpen.Activate();
            }
       
        }

        /// <summary>
        /// Opens rptFreeTeacherList. The local variable carries the type's name, so in this method
        /// the identifier refers to the instance.
        /// </summary>
        private void lklReportFreeTeachr_Click(object sender, EventArgs e)
        {
            rptFreeTeacherList rptFreeTeacherList = new rptFreeTeacherList();
            rptFreeTeacherList isOpen = Application.OpenForms["rptFreeTeacherList"] as rptFreeTeacherList;
            if (isOpen == null)
            {
                rptFreeTeacherList.ShowDialog();
            }
            else
            {
                isOpen.Activate();
            }
        }

        /// <summary>
        /// Opens rptLeaveTeacher with the shared pattern.
        /// </summary>
        private void lklReportLeaveTechr_Click(object sender, EventArgs e)
        {
            rptLeaveTeacher rptLeaveTeacher = new rptLeaveTeacher();
            rptLeaveTeacher isOpen = Application.OpenForms["rptLeaveTeacher"] as rptLeaveTeacher;
            if (isOpen == null)
            {
                rptLeaveTeacher.ShowDialog();
            }
            else
            {
                isOpen.Activate();
            }
        }

        /// <summary>
        /// Opens rptTeacherAddress with the shared pattern.
        /// </summary>
        private void lklReportTeachrAddr_Click(object sender, EventArgs e)
        {
            rptTeacherAddress rptTeacherAddress = new rptTeacherAddress();
            rptTeacherAddress isOpen = Application.OpenForms["rptTeacherAddress"] as rptTeacherAddress;
            if (isOpen == null)
            {
                rptTeacherAddress.ShowDialog();
            }
            else
            {
                isOpen.Activate();
            }
        }

        /// <summary>
        /// Opens rptSubstitution. This is a report class from ZalroTor.Rpt.TT, separate from the
        /// frmSubstitution form opened by lklSubGeneration_Click.
        /// </summary>
        private void lklReportSubstiList_Click(object sender, EventArgs e)
        {
            rptSubstitution rptSubstitution = new rptSubstitution();
            rptSubstitution isOpen = Application.OpenForms["rptSubstitution"] as rptSubstitution;
            if (isOpen == null)
            {
                rptSubstitution.ShowDialog();
            }
            else
            {
                isOpen.Activate();
            }
        }

        /// <summary>
        /// Opens rptSingleClassTimetable with the shared lookup-then-show pattern.
        /// </summary>
        private void lklReportSglClassTime_Click(object sender, EventArgs e)
        {
            rptSingleClassTimetable rptSingleClassTimetable = new rptSingleClassTimetable();
            rptSingleClassTimetable isOpen = Application.OpenForms["rptSingleClassTimetable"] as rptSingleClassTimetable;
            if (isOpen == null)
            {
                rptSingleClassTimetable.ShowDialog();
            }
            else
            {
                isOpen.Activate();
            }
        }

        /// <summary>
        /// Opens rptSingleTeacherTimetable with the shared pattern.
        /// </summary>
        private void lklReportSglTechrTime_Click(object sender, EventArgs e)
        {
            rptSingleTeacherTimetable rptSingleTeacherTimetable = new rptSingleTeacherTimetable();
            rptSingleTeacherTimetable isOpen = Application.OpenForms["rptSingleTeacherTimetable"] as rptSingleTeacherTimetable;
            if (isOpen == null)
            {
                rptSingleTeacherTimetable.ShowDialog();
            }
            else
            {
                isOpen.Activate();
            }
        }

        /// <summary>
        /// Opens rptWholeClassTimetable1. Its counterpart rptWholeClassTimetable2 is opened from
        /// lklReportWithTechr_Click.
        /// </summary>
        private void lklReportWithoutTechr_Click(object sender, EventArgs e)
        {
            rptWholeClassTimetable1 rptWholeClassTimetable1 = new rptWholeClassTimetable1();
            rptWholeClassTimetable1 isOpen = Application.OpenForms["rptWholeClassTimetable1"] as rptWholeClassTimetable1;
            if (isOpen == null)
            {
                rptWholeClassTimetable1.ShowDialog();
            }
            else
            {
                isOpen.Activate();
            }


        }

        /// <summary>
        /// Opens rptWholeClassTimetable2. The lookup name carries the trailing digit, so the two
        /// whole-class reports are matched separately in OpenForms.
        /// </summary>
        private void lklReportWithTechr_Click(object sender, EventArgs e)
        {
            rptWholeClassTimetable2 rptWholeClassTimetable2 = new rptWholeClassTimetable2();
            rptWholeClassTimetable2 isOpen = Application.OpenForms["rptWholeClassTimetable2"] as rptWholeClassTimetable2;
            if (isOpen == null)
            {
                rptWholeClassTimetable2.ShowDialog();
            }
            else
            {
                isOpen.Activate();
            }
        }

        /// <summary>
        /// Opens rptExtraWork with the shared pattern.
        /// </summary>
        private void lklReportExtraWorkTrDtls_Click(object sender, EventArgs e)
        {
            rptExtraWork rptExtraWork = new rptExtraWork();
            rptExtraWork isOpen = Application.OpenForms["rptExtraWork"] as rptExtraWork;
            if (isOpen == null)
            {
                rptExtraWork.ShowDialog();
            }
            else
            {
                isOpen.Activate();
            }
        }

        /// <summary>
        /// The report opened here is rptWholeTeacherTimetable2. It pairs with
        /// rptWholeTeacherTimetable1, which lklReportTecherWithoutSub_Click opens.
        /// </summary>
        private void lklReportClassWithsub_Click(object sender, EventArgs e)
        {
            rptWholeTeacherTimetable2 rptWholeTeacherTimetable2 = new rptWholeTeacherTimetable2();
            rptWholeTeacherTimetable2 isOpen = Application.OpenForms["rptWholeTeacherTimetable2"] as rptWholeTeacherTimetable2;
            if (isOpen == null)
            {
                rptWholeTeacherTimetable2.ShowDialog();
            }
            else
            {
                isOpen.Activate();
            }
        }

        /// <summary>
        /// Opens rptClassTeachersReport with the shared lookup-then-show pattern.
        /// </summary>
        private void lklReportClasTechr_Click(object sender, EventArgs e)
        {
            rptClassTeachersReport rptClassTeachersReport = new rptClassTeachersReport();
            rptClassTeachersReport isOpen = Application.OpenForms["rptClassTeachersReport"] as rptClassTeachersReport;
            if (isOpen == null)
            {
                rptClassTeachersReport.ShowDialog();
            }
            else
            {
                isOpen.Activate();
            }


        }

        /// <summary>
        /// Opens rptSingleLabTimetable with the shared pattern.
        /// </summary>
        private void lklReportLabTime_Click(object sender, EventArgs e)
        {
            rptSingleLabTimetable rptSingleLabTimetable = new rptSingleLabTimetable();
            rptSingleLabTimetable isOpen = Application.OpenForms["rptSingleLabTimetable"] as rptSingleLabTimetable;
            if (isOpen == null)
            {
                rptSingleLabTimetable.ShowDialog();
            }
            else
            {
                isOpen.Activate();
            }
        }

        /// <summary>
        /// Opens rptWholeTeacherTimetable1 and looks it up by that exact name, distinct from the
        /// variant-2 report.
        /// </summary>
        private void lklReportTecherWithoutSub_Click(object sender, EventArgs e)
        {
            rptWholeTeacherTimetable1 rptWholeTeacherTimetable1 = new rptWholeTeacherTimetable1();
            rptWholeTeacherTimetable1 isOpen = Application.OpenForms["rptWholeTeacherTimetable1"] as rptWholeTeacherTimetable1;
            if (isOpen == null)
            {
                rptWholeTeacherTimetable1.ShowDialog();
            }
            else
            {
                isOpen.Activate();
            }
        }

        #endregion

        private void lklGenralSettgs_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// For "User" accounts this link is clickable only after pnlSettings_Click has found a
        /// privilege row naming "SubjectPeriodSettings". Clicking it opens frmSubjectPeriodSetting
        /// with the shared pattern.
        /// </summary>
        private void lklSubjectPeriod_Click(object sender, EventArgs e)
        {
            frmSubjectPeriodSetting frmsubjectperiodsetting = new frmSubjectPeriodSetting();
            frmSubjectPeriodSetting isOpen = Application.OpenForms["frmSubjectPeriodSetting"] as frmSubjectPeriodSetting;
            if (isOpen == null)
            {
                frmsubjectperiodsetting.ShowDialog();
            }
            else
            {
                isOpen.Activate();
            }
        }

        private void Logoff_Click(object sender, EventArgs e)
        {
        }

        private void Logoff_Paint(object sender, PaintEventArgs e)
        {
        }

        private void ReStart_Click(object sender, EventArgs e)
        {
        }

    }
}
