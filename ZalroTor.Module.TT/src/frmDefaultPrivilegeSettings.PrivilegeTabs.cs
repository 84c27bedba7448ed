/*
 * Saves and reloads default privilege settings on a privilege-editing form, one tab at a time.
 * Each *Save method walks one tab's check boxes and inserts one record for each checked box,
 * tagged with the tab name and a form-name string. Child boxes are saved only when their parent
 * box is checked. Each View*Pvlg method reads a tab's records back, clears that tab's top-level
 * boxes, and re-checks every box whose form name appears in the record's second column. ShowTab
 * runs from the tab control's click handler, while the Set*, Reset* and Update* helpers check,
 * clear or roll up groups of related boxes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ZalroTor.Module.TT
{
    public partial class frmDefaultPrivilegeSettings : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Inserts the Reports tab's records. A "Report" record is added when cbxReport is checked,
        /// followed by one record for each checked sub-report box, in the order of the checks
        /// below. When cbxReport is unchecked nothing is inserted, even if sub-report boxes are
        /// still checked. Example: cbxReport, cbxFreeTeacher and cbxLeaveTeacher checked gives
        /// three inserts, "Report", "FreeTeacher" and "LeaveTeacher". Returns true when the block
        /// completes and false when any exception is thrown. Records added before the exception are
        /// not removed here.
        /// </summary>
        public bool ReportsPrivilegeSave()
        {
            try
            {
                // One info object is reused for every insert. TabName stays "Reports", and only
                // DefaultPrivilegeId and FormName are overwritten before each add, so any other
                // field carries over from one record to the next.
                DefaultPrivilegeSettingsInfo defaultprivilegesettingsinfo = new DefaultPrivilegeSettingsInfo();
                defaultprivilegesettingsinfo.TabName = "Reports";
                if (this.cbxReport.Checked == true)
                {
                    // The id is fetched again before every insert rather than once. Each record
                    // therefore gets whatever MaxOfDefaultPrivilegeID returns after the previous
                    // insert has gone in.
                    defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                    // ViewReportsPvlg switches on these FormName strings with an exact,
                    // case-sensitive match. A spelling change on either side leaves the box
                    // unchecked when the tab is reloaded.
                    defaultprivilegesettingsinfo.FormName = "Report";
                    defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    // The sixteen sub-report boxes are only read inside this branch, so their
                    // records depend on the parent box being checked.
                    if (cbxWAltmtDtlsClass.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        defaultprivilegesettingsinfo.FormName = "WAltmtDtlsClass";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                    if (cbxWAltmtDtlsTeacher.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        defaultprivilegesettingsinfo.FormName = "WAltmtDtlsTeacher";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                    if (cbxSubWiseTrRpt.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        // The saved name differs from the box name. ViewReportsPvlg maps
                        // "SubWiseTeacherReport" back to cbxSubWiseTrRpt.
                        defaultprivilegesettingsinfo.FormName = "SubWiseTeacherReport";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                    if (cbxClassTeacherList.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        defaultprivilegesettingsinfo.FormName = "ClassTeacherList";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                    if (cbxTeacherAddressDetails.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        // Stored as "TeacherAddressDtls", which ViewReportsPvlg maps back to
                        // cbxTeacherAddressDetails.
                        defaultprivilegesettingsinfo.FormName = "TeacherAddressDtls";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                    if (cbxSglClassTtbl.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        // Stored as "SglClassTimeTbl", which ViewReportsPvlg maps back to
                        // cbxSglClassTtbl.
                        defaultprivilegesettingsinfo.FormName = "SglClassTimeTbl";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                    if (cbxSglTrTimeTbl.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        defaultprivilegesettingsinfo.FormName = "SglTrTimeTbl";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                    if (cbxLabTimetable.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        defaultprivilegesettingsinfo.FormName = "LabTimetable";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                    if (cbxWholeTrttblwoSub.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        defaultprivilegesettingsinfo.FormName = "WholeTrttblwoSub";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                    if (cbxwholeTrttblwSub.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        // This name starts with a lowercase w, and the case in ViewReportsPvlg
                        // must stay identical for the match to succeed.
                        defaultprivilegesettingsinfo.FormName = "wholeTrttblwSub";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                    if (cbxWholeClsttblwoTeacher.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        defaultprivilegesettingsinfo.FormName = "WholeClsttblwoTeacher";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                    if (cbxWholeClsttblwTeacher.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        defaultprivilegesettingsinfo.FormName = "WholeClsttblwTeacher";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                    if (cbxFreeTeacher.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        defaultprivilegesettingsinfo.FormName = "FreeTeacher";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                    if (cbxSubstitutionList.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        defaultprivilegesettingsinfo.FormName = "SubstitutionList";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                    if (cbxLeaveTeacher.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        defaultprivilegesettingsinfo.FormName = "LeaveTeacher";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                    if (cbxExtraWorkTr.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        defaultprivilegesettingsinfo.FormName = "ExtraWorkTr";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                }
                // Also reached when nothing was checked and no record was added, so true does not
                // mean a record exists.
                return true;
            }
            catch
            {
                // An exception from the id lookup or from any insert ends the save at that point.
                // The caller sees false but not which record failed.
                return false;
            }
        }
        /// <summary>
        /// Clears the four Allotment boxes. ViewAllotmentPvlg calls this first, so a box whose
        /// record is gone does not stay checked from an earlier load.
        /// </summary>
        public void ResetAllotmentTab()
        {
            cbxBifurcation.Checked = false;
            cbxCombined.Checked = false;
            cbxClassWise.Checked = false;
            cbxTeacherWise.Checked = false;
        }
        /// <summary>
        /// Clears the two children of cbxDelete and leaves cbxDelete itself alone.
        /// SetDeleteCategory checks the same two.
        /// </summary>
        public void ResetDeleteCategory()
        {
            cbxtimetblOnly.Checked = false;
            cbxDeleteAll.Checked = false;
        }
        /// <summary>
        /// Clears the seven children of cbxGeneralSettings. SetGeneralSettingsCategory and
        /// UpdateGeneralSettings use the same seven boxes, so a box added to one list belongs in
        /// all three and in SettingsPrivilegeSave.
        /// </summary>
        public void ResetGeneralSettingsCategory()
        {
            cbxRoomDetails.Checked = false;
            cbxRoomCategory.Checked = false;
            cbxSubjectDetails.Checked = false;
            cbxDivisionOrder.Checked = false;
            cbxDaySettings.Checked = false;
            cbxTeacherDetails.Checked = false;
            cbxTeacherOrder.Checked = false;
        }
        /// <summary>
        /// Clears the two children of cbxManualGen, the counterpart of SetManualCategory.
        /// </summary>
        public void ResetManualCategory()
        {
            cbxManualClass.Checked = false;
            cbxManualTeacher.Checked = false;
        }
        /// <summary>
        /// Clears all sixteen sub-report boxes and leaves cbxReport as it is. The list matches
        /// SetReportCategory, UpdateReport and the checks in ReportsPrivilegeSave.
        /// </summary>
        public void ResetReportCategory()
        {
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
        /// Clears only cbxReport. ViewReportsPvlg calls this as its reset, and the sub-report boxes
        /// are not cleared by it.
        /// </summary>
        public void ResetReportTab()
        {
            cbxReport.Checked = false;
        }
        /// <summary>
        /// Clears the three School boxes. None of them has children, so this fully resets the
        /// School tab before ViewSchoolPvlg applies records.
        /// </summary>
        public void ResetSchoolTab()
        {
            cbxEditSchool.Checked = false;
            cbxDeleteSchool.Checked = false;
            cbxBackUp.Checked = false;
        }
        /// <summary>
        /// Clears the two top-level Settings boxes only. The seven general-settings children are
        /// left to ResetGeneralSettingsCategory.
        /// </summary>
        public void ResetSettingsTab()
        {
            cbxGeneralSettings.Checked = false;
            cbxSubjectPeriodSettings.Checked = false;
        }
        /// <summary>
        /// Clears the single Substitution box before ViewSubstitutionPvlg applies records.
        /// </summary>
        public void ResetSubstitutionTab()
        {
            cbxGeneration.Checked = false;
        }
        /// <summary>
        /// Clears the three top-level Timetable boxes. The manual and delete children are handled
        /// by ResetManualCategory and ResetDeleteCategory.
        /// </summary>
        public void ResetTimetableTab()
        {
            cbxAutogen.Checked = false;
            cbxManualGen.Checked = false;
            cbxDelete.Checked = false;
        }
        /// <summary>
        /// Inserts one "School" record for each checked School box, each checked independently.
        /// Example: only cbxBackUp checked gives a single insert with FormName "BackUp". Returns
        /// false on any exception, and inserts made before it stay in place.
        /// </summary>
        public bool SchoolprivilegeSave()
        {
            try
            {
                DefaultPrivilegeSettingsInfo defaultprivilegesettingsinfo = new DefaultPrivilegeSettingsInfo();
                // ViewSchoolPvlg reads records back with the string "School", so the two must
                // match exactly.
                defaultprivilegesettingsinfo.TabName = "School";
                if (this.cbxEditSchool.Checked == true)
                {
                    defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                    defaultprivilegesettingsinfo.FormName = "EditSchool";
                    defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                }
                if (cbxDeleteSchool.Checked == true)
                {
                    defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                    defaultprivilegesettingsinfo.FormName = "DeleteSchool";
                    defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                }
                if (cbxBackUp.Checked == true)
                {
                    defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                    defaultprivilegesettingsinfo.FormName = "BackUp";
                    defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Checks both delete options. It does not check cbxDelete, whose state still decides
        /// whether SaveTimeTablePrivilegeSave stores them.
        /// </summary>
        public void SetDeleteCategory()
        {
            cbxtimetblOnly.Checked = true;
            cbxDeleteAll.Checked = true;
        }
        /// <summary>
        /// Checks all seven general-settings children without touching cbxGeneralSettings.
        /// </summary>
        public void SetGeneralSettingsCategory()
        {
            cbxRoomDetails.Checked = true;
            cbxRoomCategory.Checked = true;
            cbxSubjectDetails.Checked = true;
            cbxDivisionOrder.Checked = true;
            cbxDaySettings.Checked = true;
            cbxTeacherDetails.Checked = true;
            cbxTeacherOrder.Checked = true;
        }
        /// <summary>
        /// Checks both manual-generation children without touching cbxManualGen.
        /// </summary>
        public void SetManualCategory()
        {
            cbxManualClass.Checked = true;
            cbxManualTeacher.Checked = true;
        }
        /// <summary>
        /// Checks all sixteen sub-report boxes. cbxReport is not set here, and ReportsPrivilegeSave
        /// only saves these boxes when it is checked.
        /// </summary>
        public void SetReportCategory()
        {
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
        /// Inserts the Settings tab's records. The seven general-settings children are saved only
        /// under a checked cbxGeneralSettings, after its own "GeneralSettings" record.
        /// "SubjectPeriodSettings" is saved whatever cbxGeneralSettings holds. Example:
        /// cbxGeneralSettings unchecked with cbxRoomDetails and cbxSubjectPeriodSettings checked
        /// gives one insert, "SubjectPeriodSettings". Returns false on any exception.
        /// </summary>
        public bool SettingsPrivilegeSave()
        {
            try
            {
                DefaultPrivilegeSettingsInfo defaultprivilegesettingsinfo = new DefaultPrivilegeSettingsInfo();
                defaultprivilegesettingsinfo.TabName = "Settings";
                if (cbxGeneralSettings.Checked == true)
                {
                    defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                    defaultprivilegesettingsinfo.FormName = "GeneralSettings";
                    defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    // Children are inserted in this order: RoomDetails, RoomCategory,
                    // DivisionOrder, DaySettings, SubjectDetails, TeacherDetails, TeacherOrder.
                    // The order shows only in the ids each record receives.
                    if (cbxRoomDetails.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        defaultprivilegesettingsinfo.FormName = "RoomDetails";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                    if (cbxRoomCategory.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        defaultprivilegesettingsinfo.FormName = "RoomCategory";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                    if (cbxDivisionOrder.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        defaultprivilegesettingsinfo.FormName = "DivisionOrder";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                    if (cbxDaySettings.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        defaultprivilegesettingsinfo.FormName = "DaySettings";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                    if (cbxSubjectDetails.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        defaultprivilegesettingsinfo.FormName = "SubjectDetails";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                    if (cbxTeacherDetails.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        defaultprivilegesettingsinfo.FormName = "TeacherDetails";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                    if (cbxTeacherOrder.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        defaultprivilegesettingsinfo.FormName = "TeacherOrder";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                }
                // This check sits outside the GeneralSettings branch, so this box is a top-level
                // Settings privilege of its own.
                if (cbxSubjectPeriodSettings.Checked == true)
                {
                    defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                    defaultprivilegesettingsinfo.FormName = "SubjectPeriodSettings";
                    defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reloads the selected page from stored records by calling that page's View method. Each
        /// View method resets its top-level boxes and re-checks from records, so unsaved changes to
        /// those boxes are replaced. A selected page not listed here loads nothing.
        /// </summary>
        public void ShowTab()
        {
            // Compares the selected page with the page fields by reference, so only these six page
            // objects trigger a load.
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
        /// <summary>
        /// Inserts a single "Generation" record under the "Substitution" tab name when
        /// cbxGeneration is checked. Otherwise it inserts nothing and still returns true. Returns
        /// false on any exception.
        /// </summary>
        public bool SubstitutionPrivilegeSave()
        {
            try
            {
                DefaultPrivilegeSettingsInfo defaultprivilegesettingsinfo = new DefaultPrivilegeSettingsInfo();
                defaultprivilegesettingsinfo.TabName = "Substitution";
                if (this.cbxGeneration.Checked == true)
                {
                    defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                    defaultprivilegesettingsinfo.FormName = "Generation";
                    defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Every click on the tab control reloads the selected page's boxes from stored records.
        /// </summary>
        private void tbctrlPrivilege_Click(object sender, System.EventArgs e)
        {
            ShowTab();
        }
        /// <summary>
        /// Inserts the Timetable tab's records. "AutoGeneration" stands alone, while the manual and
        /// delete options are saved only under their checked parent. Example: cbxAutogen,
        /// cbxManualGen and cbxManualClass checked, cbxDelete unchecked and cbxtimetblOnly checked
        /// gives three inserts: "AutoGeneration", "ManualGeneration" and "ManualClassWise".
        /// "TimeTableOnly" is skipped because its parent is unchecked. Returns false on any
        /// exception.
        /// </summary>
        public bool TimeTablePrivilegeSave()
        {
            try
            {
                DefaultPrivilegeSettingsInfo defaultprivilegesettingsinfo = new DefaultPrivilegeSettingsInfo();
                defaultprivilegesettingsinfo.TabName = "Timetable";
                if (cbxAutogen.Checked == true)
                {
                    defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                    defaultprivilegesettingsinfo.FormName = "AutoGeneration";
                    defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                }
                if (cbxManualGen.Checked == true)
                {
                    defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                    defaultprivilegesettingsinfo.FormName = "ManualGeneration";
                    defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    // The class-wise and teacher-wise options are read only after the
                    // "ManualGeneration" record is inserted. Their records therefore always follow
                    // it.
                    if (cbxManualClass.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        defaultprivilegesettingsinfo.FormName = "ManualClassWise";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                    if (cbxManualTeacher.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        defaultprivilegesettingsinfo.FormName = "ManualTeacherWise";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                }
                if (cbxDelete.Checked == true)
                {
                    defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                    defaultprivilegesettingsinfo.FormName = "Delete";
                    defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    // The delete options are read only under a checked cbxDelete, after the
                    // "Delete" record has been added.
                    if (cbxtimetblOnly.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        defaultprivilegesettingsinfo.FormName = "TimeTableOnly";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                    if (cbxDeleteAll.Checked == true)
                    {
                        defaultprivilegesettingsinfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                        defaultprivilegesettingsinfo.FormName = "DeleteAll";
                        defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsinfo);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Clears cbxDelete once both delete options are cleared. It never checks cbxDelete. This
        /// keeps a parent with no chosen child from being saved alone as a bare "Delete" record.
        /// </summary>
        public void UpdateDelete()
        {
            if ((cbxtimetblOnly.Checked == false) && (cbxDeleteAll.Checked == false))
            {
                cbxDelete.Checked = false;
            }
        }
        /// <summary>
        /// Clears cbxGeneralSettings only when all seven children are cleared; one checked child
        /// keeps the parent. Example: if RoomDetails is the last checked child, clearing it and
        /// calling this clears the parent. SettingsPrivilegeSave then inserts no "GeneralSettings"
        /// record.
        /// </summary>
        public void UpdateGeneralSettings()
        {
            if ((cbxRoomDetails.Checked == false) && (cbxRoomCategory.Checked == false) && (cbxSubjectDetails.Checked == false) && (cbxDivisionOrder.Checked == false) && (cbxDaySettings.Checked == false) && (cbxTeacherDetails.Checked == false) && (cbxTeacherOrder.Checked == false))
            {
                cbxGeneralSettings.Checked = false;
            }
        }
        /// <summary>
        /// Clears cbxManualGen when neither manual option is checked. It never checks the parent.
        /// </summary>
        public void UpdateManual()
        {
            if ((cbxManualClass.Checked == false) && (cbxManualTeacher.Checked == false))
            {
                cbxManualGen.Checked = false;
            }
        }
        /// <summary>
        /// Clears cbxReport once all sixteen sub-report boxes are cleared. The list matches
        /// ResetReportCategory and SetReportCategory.
        /// </summary>
        public void UpdateReport()
        {
            if ((cbxWAltmtDtlsClass.Checked == false) && (cbxWAltmtDtlsTeacher.Checked == false) && (cbxWholeClsttblwoTeacher.Checked == false) && (cbxWholeClsttblwTeacher.Checked == false) && (cbxWholeTrttblwoSub.Checked == false) && (cbxwholeTrttblwSub.Checked == false) && (cbxLeaveTeacher.Checked == false) && (cbxLabTimetable.Checked == false) && (cbxFreeTeacher.Checked == false) && (cbxExtraWorkTr.Checked == false) && (cbxClassTeacherList.Checked == false) && (cbxSglTrTimeTbl.Checked == false) && (cbxSubstitutionList.Checked == false) && (cbxSubWiseTrRpt.Checked == false) && (cbxTeacherAddressDetails.Checked == false) && (cbxSglClassTtbl.Checked == false))
            {
                cbxReport.Checked = false;
            }
        }
        /// <summary>
        /// Loads the records stored under "Allotment", clears the four Allotment boxes, then checks
        /// the box named by each record. Names not in the switch are ignored. A repeated name just
        /// checks the same box again.
        /// </summary>
        public void ViewAllotmentPvlg()
        {
            DataTable timetable = new DataTable();
            timetable = defaultprivilegesettingssp.DefaultPrivilegeSettingsViewAllByTabName("Allotment");
            ResetAllotmentTab();
            // On an empty result the reset above is the whole effect, leaving every Allotment box
            // cleared.
            if (timetable.Rows.Count > 0)
            {
                foreach (DataRow row in timetable.Rows)
                {
                    // Column index 1 of each record holds the form name, matched exactly and
                    // case-sensitively against the case labels.
                    switch (row.ItemArray[1].ToString())
                    {
                        case "Combined":
                            this.cbxCombined.Checked = true;                            
                            break;
                        // The stored name "LabBifurcation" maps to cbxBifurcation.
                        case "LabBifurcation":
                            this.cbxBifurcation.Checked = true;                            
                            break;
                        case "ClassWiseAllotment":
                            this.cbxClassWise.Checked = true;                            
                            break;
                        case "TeacherWiseAllotment":
                            this.cbxTeacherWise.Checked = true;                            
                            break;                         
                    }
                }
            }
        }
        /// <summary>
        /// Loads the "Reports" records, clears cbxReport, and checks the boxes the records name.
        /// Sub-report boxes are only ever set to checked here, because ResetReportTab clears
        /// cbxReport alone. isView is held true only while records are applied, and only when at
        /// least one record came back.
        /// </summary>
        public void ViewReportsPvlg()
        {
            DataTable timetable = new DataTable();
            timetable = defaultprivilegesettingssp.DefaultPrivilegeSettingsViewAllByTabName("Reports");
            ResetReportTab();
            if (timetable.Rows.Count > 0)
            {
                // isView is a form field raised for the length of the loop. An empty result leaves
                // it untouched.
                isView = true;
                foreach (DataRow row in timetable.Rows)
                {
                    switch (row.ItemArray[1].ToString())
                    {
                        case "Report":
                            this.cbxReport.Checked = true;
                            // Runs only when a "Report" record is reached, right after the parent
                            // box is checked and while isView is still true.
                            EnableReportCategory();                            
                            break;
                        case "WAltmtDtlsClass":
                            this.cbxWAltmtDtlsClass.Checked = true;
                            break;
                        case "WAltmtDtlsTeacher":
                            this.cbxWAltmtDtlsTeacher.Checked = true;
                            break;
                        case "SubWiseTeacherReport":
                            this.cbxSubWiseTrRpt.Checked = true;
                            break;
                        case "TeacherAddressDtls":
                            this.cbxTeacherAddressDetails.Checked = true;
                            break;
                        case "ClassTeacherList":
                            this.cbxClassTeacherList.Checked = true;
                            break;
                        case "SglClassTimeTbl":
                            this.cbxSglClassTtbl.Checked = true;
                            break;
                        case "SglTrTimeTbl":
                            this.cbxSglTrTimeTbl.Checked = true;
                            break;
                        case "LabTimetable":
                            this.cbxLabTimetable.Checked = true;
                            break;
                        case "WholeTrttblwoSub":
                            this.cbxWholeTrttblwoSub.Checked = true;
                            break;
                        case "WholeClsttblwoTeacher":
                            this.cbxWholeClsttblwoTeacher.Checked = true;
                            break;
                        case "WholeClsttblwTeacher":
                            this.cbxWholeClsttblwTeacher.Checked = true;
                            break;
                        case "FreeTeacher":
                            this.cbxFreeTeacher.Checked = true;
                            break;
                        case "SubstitutionList":
                            this.cbxSubstitutionList.Checked = true;
                            break;
                        case "LeaveTeacher":
                            this.cbxLeaveTeacher.Checked = true;
                            break;
                        case "ExtraWorkTr":
                            this.cbxExtraWorkTr.Checked = true;
                            break;
                        case "wholeTrttblwSub":
                            this.cbxwholeTrttblwSub.Checked = true;
                            break;
                    }
                }
                // Lowered again once every record has been applied. The assignment sits inside the
                // Rows.Count branch, pairing with the assignment above.
                isView = false;
            }
        }
        /// <summary>
        /// Loads the "School" records, clears the three School boxes, and re-checks those whose
        /// FormName matches. Unrecognised names are skipped.
        /// </summary>
        public void ViewSchoolPvlg()
        {
            DataTable timetable = new DataTable();
            timetable = defaultprivilegesettingssp.DefaultPrivilegeSettingsViewAllByTabName("School");
            ResetSchoolTab();
            if (timetable.Rows.Count > 0)
            {
                foreach (DataRow row in timetable.Rows)
                {
                    switch (row.ItemArray[1].ToString())
                    {
                        case "EditSchool":
                            this.cbxEditSchool.Checked = true;                            
                            break;
                        case "DeleteSchool":
                            this.cbxDeleteSchool.Checked = true;                            
                            break;
                        case "BackUp":
                            this.cbxBackUp.Checked = true;                            
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Loads the "Settings" records and clears the two top-level boxes. It then re-checks boxes
        /// by name, including the seven general-settings children, which are only ever set to
        /// checked here. isView is true while the records are applied.
        /// </summary>
        public void ViewSettingsPvlg()
        {
            DataTable timetable = new DataTable();
            timetable = defaultprivilegesettingssp.DefaultPrivilegeSettingsViewAllByTabName("Settings");
            ResetSettingsTab();
            if (timetable.Rows.Count > 0)
            {
                isView = true;
                foreach (DataRow row in timetable.Rows)
                {
                    switch (row.ItemArray[1].ToString())
                    {
                        case "GeneralSettings":
                            this.cbxGeneralSettings.Checked = true;
                            // Called only for a "GeneralSettings" record, after the parent box is
                            // checked and while isView is still true.
                            EnableGeneralSettingsCategory();                            
                            break;
                        case "RoomDetails":
                            this.cbxRoomDetails.Checked = true;
                            break;
                        case "RoomCategory":
                            this.cbxRoomCategory.Checked = true;
                            break;
                        case "DivisionOrder":
                            this.cbxDivisionOrder.Checked = true;
                            break;
                        case "DaySettings":
                            this.cbxDaySettings.Checked = true;
                            break;
                        case "SubjectDetails":
                            this.cbxSubjectDetails.Checked = true;
                            break;
                        case "TeacherDetails":
                            this.cbxTeacherDetails.Checked = true;
                            break;
                        case "TeacherOrder":
                            this.cbxTeacherOrder.Checked = true;
                            break;
                        case "SubjectPeriodSettings":
                            // SubjectPeriodSettings is top-level, so ResetSettingsTab has already
                            // cleared it when no record names it.
                            this.cbxSubjectPeriodSettings.Checked = true;
                            break;
                    }
                }
                isView = false;
            }
        }
        /// <summary>
        /// Loads the "Substitution" records, clears cbxGeneration, and checks it again if a
        /// "Generation" record is present.
        /// </summary>
        public void ViewSubstitutionPvlg()
        {
            DataTable timetable = new DataTable();
            timetable = defaultprivilegesettingssp.DefaultPrivilegeSettingsViewAllByTabName("Substitution");
            ResetSubstitutionTab();
            if (timetable.Rows.Count > 0)
            {
                foreach (DataRow row in timetable.Rows)
                {
                    switch (row.ItemArray[1].ToString())
                    {
                        case "Generation":
                            this.cbxGeneration.Checked = true;                            
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Loads the "Timetable" records and clears the three top-level boxes. It then checks boxes
        /// by name, calling EnableManualCategory or EnableDeleteCategory when a parent's record is
        /// met. The four child boxes are only set to checked here. isView is true while the records
        /// are applied.
        /// </summary>
        public void ViewTimetablePvlg()
        {
            DataTable timetable = new DataTable();
            timetable = defaultprivilegesettingssp.DefaultPrivilegeSettingsViewAllByTabName("Timetable");
            ResetTimetableTab();
            if (timetable.Rows.Count > 0)
            {
                isView = true;
                foreach (DataRow row in timetable.Rows)
                {
                    switch (row.ItemArray[1].ToString())
                    {
                        case "AutoGeneration":
                            this.cbxAutogen.Checked = true;
                            break;
                        case "ManualGeneration":
                            this.cbxManualGen.Checked = true;
                            // Runs for a "ManualGeneration" record after cbxManualGen is checked,
                            // with isView still true.
                            EnableManualCategory();                            
                            break;
                        case "ManualClassWise":
                            this.cbxManualClass.Checked = true;                            
                            break;
                        case "ManualTeacherWise":
                            this.cbxManualTeacher.Checked = true;                            
                            break;
                        case "Delete":
                            this.cbxDelete.Checked = true;
                            // Runs for a "Delete" record after cbxDelete is checked, with isView
                            // still true.
                            EnableDeleteCategory();                            
                            break;
                        case "TimeTableOnly":
                            this.cbxtimetblOnly.Checked = true;                            
                            break;
                        case "DeleteAll":
                            this.cbxDeleteAll.Checked = true;                            
                            break;
                    }
                }
                isView = false;
            }
        }
    }
}
