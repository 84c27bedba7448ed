/*
 * Manages a per-user permission screen in which check boxes, grouped by tab page, are saved as
 * privilege rows and read back from them. Each save method turns the checked boxes of one tab into
 * rows keyed by the user name in cmbUser, a tab name and a form-name string, and asks
 * userprivilegesp for a new id before every insert. The View methods do the reverse: they clear a
 * tab and check each box whose form-name string appears in the user's rows, or in the tab's
 * default rows for the Default variants. On the Settings, Reports and Timetable tabs, parent boxes
 * gate their child boxes when saving, and the Set, Reset and Update helpers keep parents and
 * children in step. Every save and view does nothing until cmbUser holds text, so the combo must
 * be filled, for example by UserComboFill, and a user chosen first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
namespace ZalroTor.Module.TT
{
    public partial class frmUserPermission : global::DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Binds the user combo to the table returned by UserLoginSP.UserViewAll. The table must
        /// have at least one column, or Columns[0] throws.
        /// </summary>
        public void UserComboFill()
        {
            System.Data.DataTable dtUser = new UserLoginSP().UserViewAll();
            cmbUser.DataSource = dtUser;
            // DisplayMember is the name of column 0, so cmbUser.Text is that column's value for
            // the chosen row. Every save and view below uses that text as the user name.
            cmbUser.DisplayMember = dtUser.Columns[0].ToString();
        }

        /// <summary>
        /// Reloads the boxes of the selected tab on every click of the tab control, so the page
        /// shows the current user's stored privileges for that tab.
        /// </summary>
        private void tbctrlPrivilege_Click(object sender, EventArgs e)
        {
            ShowTab();
        }

        /// <summary>
        /// Chooses the View method for the selected page and reads the user's stored rows, not the
        /// defaults. A page outside this chain leaves every box as it is. Only one tab is refreshed
        /// per call, so boxes on other pages keep whatever they showed last.
        /// </summary>
        public void ShowTab()
        {
            if (tbctrlPrivilege.SelectedTabPage == tbpgeAllotment)
            {
                ViewAllotmentPvlg();
            }
            else if (tbctrlPrivilege.SelectedTabPage == tbpgeReport)
            {
                ViewReportsPvlg();
            }
            else if (tbctrlPrivilege.SelectedTabPage == tbpgeSchool)
            {
                ViewSchoolPvlg();
            }
            else if (tbctrlPrivilege.SelectedTabPage == tbpgeSettings)
            {
                ViewSettingsPvlg();
            }
            else if (tbctrlPrivilege.SelectedTabPage == tbpgeSubstitution)
            {
                ViewSubstitutionPvlg();
            }
            else if (tbctrlPrivilege.SelectedTabPage == tbpgetimetable)
            {
                ViewTimetablePvlg();
            }
        }

        #region ManageTab

        #region Save

        /// <summary>
        /// Writes one privilege row for each checked Settings box and returns true, or returns
        /// false and writes nothing when no user text is set. One UserPrivilegeInfo is reused:
        /// UserName and TabName stay fixed, while PrivilegeId and FormName are overwritten before
        /// each UserPrivilegeAdd. Example: with GeneralSettings, RoomDetails and
        /// SubjectPeriodSettings checked, it makes three adds under tab Settings, with form names
        /// GeneralSettings, RoomDetails and SubjectPeriodSettings. At most nine rows result.
        /// </summary>
        public bool SettingsPrivilegeSave()
        {
            // An empty combo text stops the method before any id is fetched or row added. Text
            // made only of spaces is not empty, so it passes.
            if (cmbUser.Text != "")
            {
                UserPrivilegeInfo userpvlgInfo = new UserPrivilegeInfo();
                userpvlgInfo.UserName = cmbUser.Text;
                // TabName is the key that ViewSettingsPvlg later passes to
                // UserPrivilegeViewAllByTabName. The literal Settings here must equal the one used
                // there.
                userpvlgInfo.TabName = "Settings";

                if (cbxGeneralSettings.Checked == true)
                {
                    // The id is fetched again before every add, not once per save. Each insert
                    // gets whatever MaxOfUserPrivilegeID returns after the previous row was
                    // written.
                    userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                    userpvlgInfo.FormName = "GeneralSettings";
                    userprivilegesp.UserPrivilegeAdd(userpvlgInfo);

                    // The seven boxes from RoomDetails to TeacherOrder are read only inside the
                    // GeneralSettings branch. With GeneralSettings unchecked they are not stored,
                    // even when checked on screen.
                    if (cbxRoomDetails.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "RoomDetails";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }

                    if (cbxRoomCategory.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "RoomCategory";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                    if (cbxDivisionOrder.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "DivisionOrder";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                    if (cbxDaySettings.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "DaySettings";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                    if (cbxSubjectDetails.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "SubjectDetails";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                    if (cbxTeacherDetails.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "TeacherDetails";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                    if (cbxTeacherOrder.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "TeacherOrder";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                }
                // SubjectPeriodSettings sits outside the GeneralSettings branch, so its own box
                // alone decides whether it is stored.
                if (cbxSubjectPeriodSettings.Checked == true)
                {
                    userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                    userpvlgInfo.FormName = "SubjectPeriodSettings";
                    userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                }
                // True means a user was named, not that any row was written. With every box
                // unchecked the method returns true after zero adds.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Follows the same pattern as SettingsPrivilegeSave for the Reports tab. The Report box
        /// gates all sixteen report boxes, so with Report unchecked the method writes nothing and
        /// still returns true. With every box checked it makes seventeen adds.
        /// </summary>
        public bool ReportsPrivilegeSave()
        {
            if (cmbUser.Text != "")
            {
                UserPrivilegeInfo userpvlgInfo = new UserPrivilegeInfo();
                userpvlgInfo.UserName = cmbUser.Text;
                // ViewReportsPvlg and ViewReportsPvlgDefault query with this same literal.
                userpvlgInfo.TabName = "Reports";

                if (cbxReport.Checked == true)
                {
                    userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                    userpvlgInfo.FormName = "Report";
                    userprivilegesp.UserPrivilegeAdd(userpvlgInfo);

                    if (cbxWAltmtDtlsClass.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "WAltmtDtlsClass";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }

                    if (cbxWAltmtDtlsTeacher.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "WAltmtDtlsTeacher";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                    if (cbxSubWiseTrRpt.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        // Here and for several other reports, the stored form name differs from
                        // the box name. ViewReportsPvlg matches on the stored strings, so renaming
                        // a value on one side means renaming it on the other, or the box is not
                        // restored.
                        userpvlgInfo.FormName = "SubWiseTeacherReport";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                    if (cbxClassTeacherList.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "ClassTeacherList";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                    if (cbxTeacherAddressDetails.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "TeacherAddressDtls";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                    if (cbxSglClassTtbl.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "SglClassTimeTbl";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                    if (cbxSglTrTimeTbl.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "SglTrTimeTbl";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                    if (cbxLabTimetable.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "LabTimetable";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                    if (cbxWholeTrttblwoSub.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "WholeTrttblwoSub";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                    if (cbxwholeTrttblwSub.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "wholeTrttblwSub";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                    if (cbxWholeClsttblwoTeacher.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "WholeClsttblwoTeacher";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                    if (cbxWholeClsttblwTeacher.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "WholeClsttblwTeacher";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                    if (cbxFreeTeacher.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "FreeTeacher";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                    if (cbxSubstitutionList.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "SubstitutionList";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                    if (cbxLeaveTeacher.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "LeaveTeacher";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                    if (cbxExtraWorkTr.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "ExtraWorkTr";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Stores the three School boxes independently, with no parent box, under tab School. It
        /// returns false without writing when no user is named.
        /// </summary>
        public bool SchoolprivilegeSave()
        {
            if (cmbUser.Text != "")
            {
                UserPrivilegeInfo userpvlgInfo = new UserPrivilegeInfo();
                userpvlgInfo.UserName = cmbUser.Text;
                userpvlgInfo.TabName = "School";

                if (cbxEditSchool.Checked == true)
                {
                    userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                    userpvlgInfo.FormName = "EditSchool";
                    userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                }

                if (cbxDeleteSchool.Checked == true)
                {
                    userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                    userpvlgInfo.FormName = "DeleteSchool";
                    userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                }

                if (cbxBackUp.Checked == true)
                {
                    userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                    userpvlgInfo.FormName = "BackUp";
                    userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Stores at most one row, Generation under tab Substitution, and only when its box is
        /// checked.
        /// </summary>
        public bool SubstitutionPrivilegeSave()
        {
            if (cmbUser.Text != "")
            {
                UserPrivilegeInfo userpvlgInfo = new UserPrivilegeInfo();
                userpvlgInfo.UserName = cmbUser.Text;
                userpvlgInfo.TabName = "Substitution";

                if (cbxGeneration.Checked == true)
                {
                    userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                    userpvlgInfo.FormName = "Generation";
                    userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Saves the Timetable tab, which has two gated groups. AutoGeneration stands alone,
        /// ManualGeneration gates ManualClassWise and ManualTeacherWise, and Delete gates
        /// TimeTableOnly and DeleteAll. Example: with ManualClass checked but ManualGen unchecked,
        /// and Delete plus DeleteAll checked, it makes two adds, Delete then DeleteAll. At most
        /// seven rows result.
        /// </summary>
        public bool TimeTablePrivilegeSave()
        {
            if (cmbUser.Text != "")
            {
                UserPrivilegeInfo userpvlgInfo = new UserPrivilegeInfo();
                userpvlgInfo.UserName = cmbUser.Text;
                userpvlgInfo.TabName = "Timetable";

                if (cbxAutogen.Checked == true)
                {
                    userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                    userpvlgInfo.FormName = "AutoGeneration";
                    // The stored name AutoGeneration differs from the box name cbxAutogen, and
                    // both Timetable loaders look for this exact string.
                    userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                }

                if (cbxManualGen.Checked == true)
                {
                    userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                    userpvlgInfo.FormName = "ManualGeneration";
                    userprivilegesp.UserPrivilegeAdd(userpvlgInfo);

                    // Child of ManualGeneration; if checked without its parent, it is not saved.
                    if (cbxManualClass.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "ManualClassWise";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                    if (cbxManualTeacher.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "ManualTeacherWise";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                }

                if (cbxDelete.Checked == true)
                {
                    userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                    userpvlgInfo.FormName = "Delete";
                    userprivilegesp.UserPrivilegeAdd(userpvlgInfo);

                    // TimeTableOnly and DeleteAll are stored only inside the Delete branch, after
                    // the Delete row itself.
                    if (cbxtimetblOnly.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "TimeTableOnly";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                    if (cbxDeleteAll.Checked == true)
                    {
                        userpvlgInfo.PrivilegeId = this.userprivilegesp.MaxOfUserPrivilegeID();
                        userpvlgInfo.FormName = "DeleteAll";
                        userprivilegesp.UserPrivilegeAdd(userpvlgInfo);
                    }
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion Save
        #region View

        /// <summary>
        /// Reloads the Settings tab from the user's stored rows. ResetSettingsTab clears only
        /// GeneralSettings and SubjectPeriodSettings before the rows are applied. Column 2 of each
        /// row is compared with the form names SettingsPrivilegeSave writes; any other string is
        /// ignored, and a repeated name just checks the same box again. With no user named, nothing
        /// is read or cleared.
        /// </summary>
        public void ViewSettingsPvlg()
        {
            if (cmbUser.Text != "")
            {
                DataTable dt = new DataTable();
                // Rows are chosen by tab name and combo text, so the user name must match the
                // UserName the save methods stored.
                dt = userprivilegesp.UserPrivilegeViewAllByTabName("Settings", cmbUser.Text);
                ResetSettingsTab();
                // With no rows the tab stays cleared, which is how a user with no Settings
                // privileges is shown.
                if (dt.Rows.Count > 0)
                {
                    // isView is held true while the rows are applied to the boxes and set back to
                    // false after the loop. When the table is empty, isView is not touched.
                    isView = true;
                    foreach (DataRow dr in dt.Rows)
                    {
                        // ItemArray[2] is the row's third column. ToString turns a DBNull into an
                        // empty string, which matches no case.
                        switch (dr.ItemArray[2].ToString())
                        {
                            case "GeneralSettings": cbxGeneralSettings.Checked = true;
                                // EnableGeneralSettingsCategory runs as soon as the parent row is
                                // met. Child rows are matched on their own, so a child is checked
                                // whether its row comes before or after the parent's.
                                EnableGeneralSettingsCategory();
                                break;
                            case "RoomDetails": cbxRoomDetails.Checked = true;
                                break;
                            case "RoomCategory": cbxRoomCategory.Checked = true;
                                break;
                            case "DivisionOrder": cbxDivisionOrder.Checked = true;
                                break;
                            case "DaySettings": cbxDaySettings.Checked = true;
                                break;
                            case "SubjectDetails": cbxSubjectDetails.Checked = true;
                                break;
                            case "TeacherDetails": cbxTeacherDetails.Checked = true;
                                break;
                            case "TeacherOrder": cbxTeacherOrder.Checked = true;
                                break;
                            case "SubjectPeriodSettings": cbxSubjectPeriodSettings.Checked = true;
                                break;
                        }
                    }
                    isView = false;
                }
            }
        }


        /// <summary>
        /// Loads like ViewSettingsPvlg, but from the default rows for tab Settings, which are not
        /// filtered by user. The user check still applies, so no defaults load while the combo is
        /// empty. The default rows carry the form name in column 1 rather than column 2.
        /// </summary>
        public void ViewSettingsPvlgDefault()
        {
            if (cmbUser.Text != "")
            {
                DataTable dt = new DataTable();
                dt = defaultperivilegesettingssp.DefaultPrivilegeSettingsViewAllByTabName("Settings");
                ResetSettingsTab();
                if (dt.Rows.Count > 0)
                {
                    isView = true;
                    foreach (DataRow dr in dt.Rows)
                    {
                        switch (dr.ItemArray[1].ToString())
                        {
                            case "GeneralSettings": cbxGeneralSettings.Checked = true;
                                EnableGeneralSettingsCategory();
                                break;
                            case "RoomDetails": cbxRoomDetails.Checked = true;
                                break;
                            case "RoomCategory": cbxRoomCategory.Checked = true;
                                break;
                            case "DivisionOrder": cbxDivisionOrder.Checked = true;
                                break;
                            case "DaySettings": cbxDaySettings.Checked = true;
                                break;
                            case "SubjectDetails": cbxSubjectDetails.Checked = true;
                                break;
                            case "TeacherDetails": cbxTeacherDetails.Checked = true;
                                break;
                            case "TeacherOrder": cbxTeacherOrder.Checked = true;
                                break;
                            case "SubjectPeriodSettings": cbxSubjectPeriodSettings.Checked = true;
                                break;
                        }
                    }
                    isView = false;
                }
            }
        }


        /// <summary>
        /// Reloads the four Allotment boxes from the user's rows after clearing them. Unlike the
        /// Settings, Timetable and Reports loaders, it leaves isView unchanged and has no parent
        /// box to enable.
        /// </summary>
        public void ViewAllotmentPvlg()
        {
            if (cmbUser.Text != "")
            {
                DataTable dt = new DataTable();
                // The rows are fetched before the reset, so if this call throws, the boxes keep
                // their previous state.
                dt = userprivilegesp.UserPrivilegeViewAllByTabName("Allotment", cmbUser.Text);
                ResetAllotmentTab();
                if (dt.Rows.Count > 0)
                {     
                    foreach (DataRow dr in dt.Rows)
                    {
                        switch (dr.ItemArray[2].ToString())
                        {
                            // The stored name LabBifurcation maps to cbxBifurcation, and
                            // ClassWiseAllotment and TeacherWiseAllotment map to cbxClassWise and
                            // cbxTeacherWise.
                            case "LabBifurcation": cbxBifurcation.Checked = true;
                                break;
                            case "Combined": cbxCombined.Checked = true;
                                break;
                            case "ClassWiseAllotment": cbxClassWise.Checked = true;
                                break;
                            case "TeacherWiseAllotment": cbxTeacherWise.Checked = true;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Default version of ViewAllotmentPvlg. It reads the Allotment default rows, taking the
        /// form name from column 1.
        /// </summary>
        public void ViewAllotmentPvlgDefault()
        {
            if (cmbUser.Text != "")
            {
                DataTable dt = new DataTable();
                dt = defaultperivilegesettingssp.DefaultPrivilegeSettingsViewAllByTabName("Allotment");
                ResetAllotmentTab();
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        switch (dr.ItemArray[1].ToString())
                        {
                            case "LabBifurcation": cbxBifurcation.Checked = true;
                                break;
                            case "Combined": cbxCombined.Checked = true;
                                break;
                            case "ClassWiseAllotment": cbxClassWise.Checked = true;
                                break;
                            case "TeacherWiseAllotment": cbxTeacherWise.Checked = true;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the Timetable tab from the user's rows. ResetTimetableTab clears only the
        /// AutoGeneration, ManualGeneration and Delete boxes. The four child boxes keep their state
        /// until a matching row or the Set and Reset helpers change them.
        /// </summary>
        public void ViewTimetablePvlg()
        {
            if (cmbUser.Text != "")
            {
                DataTable dt = new DataTable();
                dt = userprivilegesp.UserPrivilegeViewAllByTabName("Timetable", cmbUser.Text);
                ResetTimetableTab();
                if (dt.Rows.Count > 0)
                {
                    isView = true;
                    foreach (DataRow dr in dt.Rows)
                    {
                        switch (dr.ItemArray[2].ToString())
                        {
                            case "AutoGeneration": cbxAutogen.Checked = true;
                                break;
                            case "ManualGeneration": cbxManualGen.Checked = true;
                                // EnableManualCategory follows the ManualGeneration box, and
                                // EnableDeleteCategory follows the Delete box below, the same way
                                // the Settings loader handles its parent.
                                EnableManualCategory();
                                break;
                            case "ManualClassWise": cbxManualClass.Checked = true;
                                break;
                            case "ManualTeacherWise": cbxManualTeacher.Checked = true;
                                break;
                            case "Delete": cbxDelete.Checked = true;
                                EnableDeleteCategory();
                                break;
                            case "TimeTableOnly": cbxtimetblOnly.Checked = true;
                                break;
                            case "DeleteAll": cbxDeleteAll.Checked = true;
                                break;
                        }
                    }
                    isView = false;
                }
            }
        }

        /// <summary>
        /// Default version of ViewTimetablePvlg. Matching and isView handling are the same, but the
        /// form name comes from column 1 of the Timetable default rows.
        /// </summary>
        public void ViewTimetablePvlgDefault()
        {
            if (cmbUser.Text != "")
            {
                DataTable dt = new DataTable();
                dt = defaultperivilegesettingssp.DefaultPrivilegeSettingsViewAllByTabName("Timetable");
                ResetTimetableTab();
                if (dt.Rows.Count > 0)
                {
                    isView = true;
                    foreach (DataRow dr in dt.Rows)
                    {
                        switch (dr.ItemArray[1].ToString())
                        {
                            case "AutoGeneration": cbxAutogen.Checked = true;
                                break;
                            case "ManualGeneration": cbxManualGen.Checked = true;
                                EnableManualCategory();
                                break;
                            case "ManualClassWise": cbxManualClass.Checked = true;
                                break;
                            case "ManualTeacherWise": cbxManualTeacher.Checked = true;
                                break;
                            case "Delete": cbxDelete.Checked = true;
                                EnableDeleteCategory();
                                break;
                            case "TimeTableOnly": cbxtimetblOnly.Checked = true;
                                break;
                            case "DeleteAll": cbxDeleteAll.Checked = true;
                                break;
                        }
                    }
                    isView = false;
                }
            }
        }

        /// <summary>
        /// Reloads the single Generation box for the user. Any form name other than Generation is
        /// ignored.
        /// </summary>
        public void ViewSubstitutionPvlg()
        {
            if (cmbUser.Text != "")
            {
                DataTable dt = new DataTable();
                dt = userprivilegesp.UserPrivilegeViewAllByTabName("Substitution", cmbUser.Text);
                ResetSubstitutionTab();
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        switch (dr.ItemArray[2].ToString())
                        {
                            case "Generation": cbxGeneration.Checked = true;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the Substitution default rows instead, reading the form name from column 1.
        /// </summary>
        public void ViewSubstitutionPvlgDefault()
        {
            if (cmbUser.Text != "")
            {
                DataTable dt = new DataTable();
                dt = defaultperivilegesettingssp.DefaultPrivilegeSettingsViewAllByTabName("Substitution");
                ResetSubstitutionTab();
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        switch (dr.ItemArray[1].ToString())
                        {
                            case "Generation": cbxGeneration.Checked = true;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the three School boxes from the user's rows after clearing them. There is no
        /// parent box here, so each row maps straight to one box.
        /// </summary>
        public void ViewSchoolPvlg()
        {
            if (cmbUser.Text != "")
            {
                DataTable dt = new DataTable();
                dt = userprivilegesp.UserPrivilegeViewAllByTabName("School", cmbUser.Text);
                ResetSchoolTab();
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        switch (dr.ItemArray[2].ToString())
                        {
                            case "EditSchool": cbxEditSchool.Checked = true;
                                break;
                            case "DeleteSchool": cbxDeleteSchool.Checked = true;
                                break;
                            case "BackUp": cbxBackUp.Checked = true;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Default version for School, reading column 1 of the School default rows.
        /// </summary>
        public void ViewSchoolPvlgDefault()
        {
            if (cmbUser.Text != "")
            {
                DataTable dt = new DataTable();
                dt = defaultperivilegesettingssp.DefaultPrivilegeSettingsViewAllByTabName("School");
                ResetSchoolTab();
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        switch (dr.ItemArray[1].ToString())
                        {
                            case "EditSchool": cbxEditSchool.Checked = true;
                                break;
                            case "DeleteSchool": cbxDeleteSchool.Checked = true;
                                break;
                            case "BackUp": cbxBackUp.Checked = true;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the Reports tab from the user's rows. ResetReportTab clears only the Report box;
        /// the sixteen report boxes are checked by rows but not cleared here, since
        /// ResetReportCategory is the helper that clears them. The case strings must equal the
        /// FormName values ReportsPrivilegeSave writes, such as SubWiseTeacherReport for
        /// cbxSubWiseTrRpt.
        /// </summary>
        public void ViewReportsPvlg()
        {
            if (cmbUser.Text != "")
            {
                DataTable dt = new DataTable();
                dt = userprivilegesp.UserPrivilegeViewAllByTabName("Reports", cmbUser.Text);
                ResetReportTab();
                if (dt.Rows.Count > 0)
                {
                    isView = true;
                    foreach (DataRow dr in dt.Rows)
                    {
                        switch (dr.ItemArray[2].ToString())
                        {
                            case "Report": cbxReport.Checked = true;
                                // EnableReportCategory runs when the Report row is met. Row order
                                // does not matter for the child boxes, which are matched one by
                                // one.
                                EnableReportCategory();
                                break;
                            case "WAltmtDtlsClass": cbxWAltmtDtlsClass.Checked = true;
                                break;
                            case "WAltmtDtlsTeacher": cbxWAltmtDtlsTeacher.Checked = true;
                                break;
                            case "SubWiseTeacherReport": cbxSubWiseTrRpt.Checked = true;
                                break;
                            case "TeacherAddressDtls": cbxTeacherAddressDetails.Checked = true;
                                break;
                            case "ClassTeacherList": cbxClassTeacherList.Checked = true;
                                break;
                            case "SglClassTimeTbl": cbxSglClassTtbl.Checked = true;
                                break;
                            case "SglTrTimeTbl": cbxSglTrTimeTbl.Checked = true;
                                break;
                            case "LabTimetable": cbxLabTimetable.Checked = true;
                                break;
                            case "WholeTrttblwoSub": cbxWholeTrttblwoSub.Checked = true;
                                break;
                            case "WholeClsttblwoTeacher": cbxWholeClsttblwoTeacher.Checked = true;
                                break;
                            case "WholeClsttblwTeacher": cbxWholeClsttblwTeacher.Checked = true;
                                break;
                            case "FreeTeacher": cbxFreeTeacher.Checked = true;
                                break;
                            case "SubstitutionList": cbxSubstitutionList.Checked = true;
                                break;
                            case "LeaveTeacher": cbxLeaveTeacher.Checked = true;
                                break;
                            case "ExtraWorkTr": cbxExtraWorkTr.Checked = true;
                                break;
                            case "wholeTrttblwSub": cbxwholeTrttblwSub.Checked = true;
                                break;
                        }
                    }
                    isView = false;
                }
            }
        }

        /// <summary>
        /// Default version of ViewReportsPvlg, taking the form name from column 1 of the Reports
        /// default rows.
        /// </summary>
        public void ViewReportsPvlgDefault()
        {
            if (cmbUser.Text != "")
            {
                DataTable dt = new DataTable();
                dt = defaultperivilegesettingssp.DefaultPrivilegeSettingsViewAllByTabName("Reports");
                ResetReportTab();
                if (dt.Rows.Count > 0)
                {
                    isView = true;
                    foreach (DataRow dr in dt.Rows)
                    {
                        switch (dr.ItemArray[1].ToString())
                        {
                            case "Report": cbxReport.Checked = true;
                                EnableReportCategory();
                                break;
                            case "WAltmtDtlsClass": cbxWAltmtDtlsClass.Checked = true;
                                break;
                            case "WAltmtDtlsTeacher": cbxWAltmtDtlsTeacher.Checked = true;
                                break;
                            case "SubWiseTeacherReport": cbxSubWiseTrRpt.Checked = true;
                                break;
                            case "TeacherAddressDtls": cbxTeacherAddressDetails.Checked = true;
                                break;
                            case "ClassTeacherList": cbxClassTeacherList.Checked = true;
                                break;
                            case "SglClassTimeTbl": cbxSglClassTtbl.Checked = true;
                                break;
                            case "SglTrTimeTbl": cbxSglTrTimeTbl.Checked = true;
                                break;
                            case "LabTimetable": cbxLabTimetable.Checked = true;
                                break;
                            case "WholeTrttblwoSub": cbxWholeTrttblwoSub.Checked = true;
                                break;
                            case "WholeClsttblwoTeacher": cbxWholeClsttblwoTeacher.Checked = true;
                                break;
                            case "WholeClsttblwTeacher": cbxWholeClsttblwTeacher.Checked = true;
                                break;
                            case "FreeTeacher": cbxFreeTeacher.Checked = true;
                                break;
                            case "SubstitutionList": cbxSubstitutionList.Checked = true;
                                break;
                            case "LeaveTeacher": cbxLeaveTeacher.Checked = true;
                                break;
                            case "ExtraWorkTr": cbxExtraWorkTr.Checked = true;
                                break;
                            case "wholeTrttblwSub": cbxwholeTrttblwSub.Checked = true;
                                break;
                        }
                    }
                    isView = false;
                }
            }
        }

        #endregion View

        #region Reset

        /// <summary>
        /// Checks all seven child boxes of GeneralSettings, the same seven that
        /// SettingsPrivilegeSave stores only under that parent. SubjectPeriodSettings is not among
        /// them.
        /// </summary>
        public void SetGeneralSettingsCategory()
        {
            //Settings
            cbxRoomDetails.Checked = true;
            cbxRoomCategory.Checked = true;
            cbxSubjectDetails.Checked = true;
            cbxDivisionOrder.Checked = true;
            cbxDaySettings.Checked = true;
            cbxTeacherDetails.Checked = true;
            cbxTeacherOrder.Checked = true;
        }

        /// <summary>
        /// Unchecks the same seven child boxes and leaves the parent box as it is.
        /// </summary>
        public void ResetGeneralSettingsCategory()
        {
            //Settings
            cbxRoomDetails.Checked = false;
            cbxRoomCategory.Checked = false;
            cbxSubjectDetails.Checked = false;
            cbxDivisionOrder.Checked = false;
            cbxDaySettings.Checked = false;
            cbxTeacherDetails.Checked = false;
            cbxTeacherOrder.Checked = false;
        }

        /// <summary>
        /// Unchecks GeneralSettings once all seven of its children are unchecked, so a parent with
        /// no child left does not stay checked. It never checks the parent, and while any child is
        /// still checked nothing changes.
        /// </summary>
        public void UpdateGeneralSettings()
        {            
            if (cbxRoomDetails.Checked == false && cbxRoomCategory.Checked == false && cbxSubjectDetails.Checked == false && cbxDivisionOrder.Checked == false && cbxDaySettings.Checked == false && cbxTeacherDetails.Checked == false && cbxTeacherOrder.Checked == false)
            {
                cbxGeneralSettings.Checked = false;
            }
        }

        /// <summary>
        /// Checks all sixteen report boxes under the Report parent, matching the sixteen that
        /// ReportsPrivilegeSave reads inside its Report branch.
        /// </summary>
        public void SetReportCategory()
        {
            //Reports
            cbxWAltmtDtlsClass.Checked = true;
            cbxWAltmtDtlsTeacher.Checked = true;
            cbxWholeClsttblwoTeacher.Checked = true;
            cbxWholeClsttblwTeacher.Checked = true;
            cbxWholeTrttblwoSub.Checked = true;
            cbxwholeTrttblwSub.Checked = true;
            cbxTeacherAddressDetails.Checked = true;
            cbxSglClassTtbl.Checked = true;
            cbxLeaveTeacher.Checked = true;
            cbxLabTimetable.Checked = true;
            cbxFreeTeacher.Checked = true;
            cbxExtraWorkTr.Checked = true;
            cbxClassTeacherList.Checked = true;
            cbxSglTrTimeTbl.Checked = true;
            cbxSubstitutionList.Checked = true;
            cbxSubWiseTrRpt.Checked = true; 
        }

        /// <summary>
        /// Unchecks the sixteen report boxes and does not touch cbxReport itself.
        /// </summary>
        public void ResetReportCategory()
        {
            //Reports
            cbxWAltmtDtlsClass.Checked = false;
            cbxWAltmtDtlsTeacher.Checked = false;
            cbxWholeClsttblwoTeacher.Checked = false;
            cbxWholeClsttblwTeacher.Checked = false;
            cbxWholeTrttblwoSub.Checked = false;
            cbxwholeTrttblwSub.Checked = false;
            cbxLeaveTeacher.Checked = false;
            cbxSglClassTtbl.Checked = false;
            cbxTeacherAddressDetails.Checked = false;
            cbxLabTimetable.Checked = false;
            cbxFreeTeacher.Checked = false;
            cbxExtraWorkTr.Checked = false;
            cbxClassTeacherList.Checked = false;
            cbxSglTrTimeTbl.Checked = false;
            cbxSubstitutionList.Checked = false;
            cbxSubWiseTrRpt.Checked = false;
        }

        /// <summary>
        /// Unchecks cbxReport only when all sixteen report boxes are unchecked. Example: if only
        /// cbxFreeTeacher is checked, the condition fails and Report stays checked. Once
        /// cbxFreeTeacher is unchecked too, every test is true and Report is cleared.
        /// </summary>
        public void UpdateReport()
        {
            if (cbxWAltmtDtlsClass.Checked == false && cbxWAltmtDtlsTeacher.Checked == false && cbxWholeClsttblwoTeacher.Checked == false && cbxWholeClsttblwTeacher.Checked == false && cbxWholeTrttblwoSub.Checked == false && cbxwholeTrttblwSub.Checked == false && cbxLeaveTeacher.Checked == false && cbxLabTimetable.Checked == false && cbxFreeTeacher.Checked == false && cbxExtraWorkTr.Checked == false && cbxClassTeacherList.Checked == false && cbxSglTrTimeTbl.Checked == false && cbxSubstitutionList.Checked == false && cbxSubWiseTrRpt.Checked == false && cbxTeacherAddressDetails.Checked == false && cbxSglClassTtbl.Checked == false)
            {
                cbxReport.Checked = false;
            }
        }

        /// <summary>
        /// Unchecks all four Allotment boxes. Both Allotment loaders call it before applying rows.
        /// </summary>
        public void ResetAllotmentTab()
        {
            cbxBifurcation.Checked = false;
            cbxCombined.Checked = false;
            cbxClassWise.Checked = false;
            cbxTeacherWise.Checked = false;
        }

        /// <summary>
        /// Clears only the three top-level Timetable boxes. ResetManualCategory and
        /// ResetDeleteCategory clear the child boxes.
        /// </summary>
        public void ResetTimetableTab()
        {
            cbxAutogen.Checked = false;
            cbxManualGen.Checked = false;
            cbxDelete.Checked = false;
        }

        /// <summary>
        /// Checks both ManualGeneration children.
        /// </summary>
        public void SetManualCategory()
        {
            cbxManualClass.Checked = true;
            cbxManualTeacher.Checked = true;
        }

        /// <summary>
        /// Unchecks both ManualGeneration children and leaves the parent as it is.
        /// </summary>
        public void ResetManualCategory()
        {
            cbxManualClass.Checked = false;
            cbxManualTeacher.Checked = false;
        }


        /// <summary>
        /// Unchecks ManualGeneration when neither of its two children is checked. It never checks
        /// it.
        /// </summary>
        public void UpdateManual()
        {
            if (cbxManualClass.Checked == false && cbxManualTeacher.Checked == false)
            {
                cbxManualGen.Checked = false;
            }
        }

        /// <summary>
        /// Checks both children of the Delete box.
        /// </summary>
        public void SetDeleteCategory()
        {
            cbxtimetblOnly.Checked = true;
            cbxDeleteAll.Checked = true;
        }

        /// <summary>
        /// Unchecks both Delete children; cbxDelete keeps its state.
        /// </summary>
        public void ResetDeleteCategory()
        {
            cbxtimetblOnly.Checked = false;
            cbxDeleteAll.Checked = false;
        }

        /// <summary>
        /// Unchecks cbxDelete once TimeTableOnly and DeleteAll are both unchecked, the same way
        /// UpdateManual treats ManualGeneration.
        /// </summary>
        public void UpdateDelete()
        {
            if (cbxtimetblOnly.Checked == false && cbxDeleteAll.Checked == false)
            {
                cbxDelete.Checked = false;
            }
        }


        #region Report
        /// <summary>
        /// Clears only the Report parent. Both Reports loaders call it before rows are applied.
        /// </summary>
        public void ResetReportTab()
        {
            cbxReport.Checked = false;           
        }
        #endregion Report

        #region School

        /// <summary>
        /// Clears the three School boxes before the School loaders apply rows.
        /// </summary>
        public void ResetSchoolTab()
        {
            cbxEditSchool.Checked = false;
            cbxDeleteSchool.Checked = false;
            cbxBackUp.Checked = false;
        }

        #endregion School

        #region Settings

        /// <summary>
        /// Clears the Settings tab's two top-level boxes, GeneralSettings and
        /// SubjectPeriodSettings. ResetGeneralSettingsCategory handles the seven children.
        /// </summary>
        public void ResetSettingsTab()
        {
            cbxGeneralSettings.Checked = false;
            cbxSubjectPeriodSettings.Checked = false;
        }

        #endregion Settings

        #region Substitution

        /// <summary>
        /// Clears Generation, the only Substitution box, before either Substitution loader applies
        /// rows.
        /// </summary>
        public void ResetSubstitutionTab()
        {
            cbxGeneration.Checked = false;
        }

        #endregion Substitution

        #endregion Reset

        #endregion ManageTab

    }
}
