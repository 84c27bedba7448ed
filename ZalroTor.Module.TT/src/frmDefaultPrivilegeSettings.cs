/*
 * Collects default privilege choices as check boxes on a tabbed DevExpress form and stores them,
 * grouped by tab name, through one shared DefaultPrivilegeSettingsSP. Each tab's Save button first
 * deletes every stored row for that tab name and then calls the tab's save method, which adds one
 * row per checked box, so saving replaces the tab's previous choices rather than adding to them.
 * Four master boxes (general settings, reports, delete, manual generation) each govern a group of
 * child boxes. Checking a master enables and sets its children unless isView is true, and
 * unchecking it resets and then disables them. Unchecking any child triggers a refresh of its
 * group, and on load all four child groups start disabled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    public partial class frmDefaultPrivilegeSettings : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Per-tab Save, Reset and Close buttons; each tab (Allotment, Reports, School, Settings,
        /// Substitution, Timetable) has its own trio wired to the handlers below.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnAllotmentClose;
        private DevExpress.XtraEditors.SimpleButton btnAllotmentReset;
        private DevExpress.XtraEditors.SimpleButton btnAllotmentSave;
        private DevExpress.XtraEditors.SimpleButton btnReportsClose;
        private DevExpress.XtraEditors.SimpleButton btnReportsReset;
        private DevExpress.XtraEditors.SimpleButton btnReportsSave;
        private DevExpress.XtraEditors.SimpleButton btnSchoolClose;
        private DevExpress.XtraEditors.SimpleButton btnSchoolReset;
        private DevExpress.XtraEditors.SimpleButton btnSchoolSave;
        private DevExpress.XtraEditors.SimpleButton btnSettingsClose;
        private DevExpress.XtraEditors.SimpleButton btnSettingsReset;
        private DevExpress.XtraEditors.SimpleButton btnSettingsSave;
        private DevExpress.XtraEditors.SimpleButton btnSubstitutionClose;
        private DevExpress.XtraEditors.SimpleButton btnSubstitutionReset;
        private DevExpress.XtraEditors.SimpleButton btnSubstitutionSave;
        private DevExpress.XtraEditors.SimpleButton btnTimetableClose;
        private DevExpress.XtraEditors.SimpleButton btnTimetableReset;
        private DevExpress.XtraEditors.SimpleButton btnTimetableSave;
        private DevExpress.XtraEditors.SimpleButton button1;
        private DevExpress.XtraEditors.SimpleButton button19;
        private DevExpress.XtraEditors.SimpleButton button2;
        private DevExpress.XtraEditors.SimpleButton button20;
        private DevExpress.XtraEditors.SimpleButton button21;
        private DevExpress.XtraEditors.SimpleButton button3;
        private DevExpress.XtraEditors.SimpleButton button7;
        private DevExpress.XtraEditors.SimpleButton button8;
        private DevExpress.XtraEditors.SimpleButton button9;
        /// <summary>
        /// Check boxes prefixed cbx are read by the save methods and enabled or disabled group by
        /// group by the Enable and Disable category methods further down.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit cbxAutogen;
        private DevExpress.XtraEditors.CheckEdit cbxBackUp;
        private DevExpress.XtraEditors.CheckEdit cbxBifurcation;
        private DevExpress.XtraEditors.CheckEdit cbxClassTeacherList;
        private DevExpress.XtraEditors.CheckEdit cbxClassWise;
        private DevExpress.XtraEditors.CheckEdit cbxCombined;
        private DevExpress.XtraEditors.CheckEdit cbxDaySettings;
        private DevExpress.XtraEditors.CheckEdit cbxDelete;
        private DevExpress.XtraEditors.CheckEdit cbxDeleteAll;
        private DevExpress.XtraEditors.CheckEdit cbxDeleteSchool;
        private DevExpress.XtraEditors.CheckEdit cbxDivisionOrder;
        private DevExpress.XtraEditors.CheckEdit cbxEditSchool;
        private DevExpress.XtraEditors.CheckEdit cbxExtraWorkTr;
        private DevExpress.XtraEditors.CheckEdit cbxFreeTeacher;
        private DevExpress.XtraEditors.CheckEdit cbxGeneralSettings;
        private DevExpress.XtraEditors.CheckEdit cbxGeneration;
        private DevExpress.XtraEditors.CheckEdit cbxLabTimetable;
        private DevExpress.XtraEditors.CheckEdit cbxLeaveTeacher;
        private DevExpress.XtraEditors.CheckEdit cbxManualClass;
        private DevExpress.XtraEditors.CheckEdit cbxManualGen;
        private DevExpress.XtraEditors.CheckEdit cbxManualTeacher;
        private DevExpress.XtraEditors.CheckEdit cbxReport;
        private DevExpress.XtraEditors.CheckEdit cbxRoomCategory;
        private DevExpress.XtraEditors.CheckEdit cbxRoomDetails;
        private DevExpress.XtraEditors.CheckEdit cbxSglClassTtbl;
        private DevExpress.XtraEditors.CheckEdit cbxSglTrTimeTbl;
        private DevExpress.XtraEditors.CheckEdit cbxSubjectDetails;
        private DevExpress.XtraEditors.CheckEdit cbxSubjectPeriodSettings;
        private DevExpress.XtraEditors.CheckEdit cbxSubstitutionList;
        private DevExpress.XtraEditors.CheckEdit cbxSubWiseTrRpt;
        private DevExpress.XtraEditors.CheckEdit cbxTeacherAddressDetails;
        private DevExpress.XtraEditors.CheckEdit cbxTeacherDetails;
        private DevExpress.XtraEditors.CheckEdit cbxTeacherOrder;
        private DevExpress.XtraEditors.CheckEdit cbxTeacherWise;
        private DevExpress.XtraEditors.CheckEdit cbxtimetblOnly;
        private DevExpress.XtraEditors.CheckEdit cbxWAltmtDtlsClass;
        private DevExpress.XtraEditors.CheckEdit cbxWAltmtDtlsTeacher;
        private DevExpress.XtraEditors.CheckEdit cbxWholeClsttblwoTeacher;
        private DevExpress.XtraEditors.CheckEdit cbxWholeClsttblwTeacher;
        private DevExpress.XtraEditors.CheckEdit cbxWholeTrttblwoSub;
        private DevExpress.XtraEditors.CheckEdit cbxwholeTrttblwSub;
        private DevExpress.XtraEditors.CheckEdit checkBox18;
        private DevExpress.XtraEditors.CheckEdit checkBox19;
        private DevExpress.XtraEditors.CheckEdit checkBox20;
        private DevExpress.XtraEditors.CheckEdit checkBox21;
        private DevExpress.XtraEditors.CheckEdit checkBox22;
        private DevExpress.XtraEditors.CheckEdit checkBox23;
        private DevExpress.XtraEditors.CheckEdit checkBox24;
        private DevExpress.XtraEditors.CheckEdit checkBox25;
        private DevExpress.XtraEditors.CheckEdit checkBox26;
        private DevExpress.XtraEditors.CheckEdit checkBox32;
        private DevExpress.XtraEditors.CheckEdit checkBox5;
        private DevExpress.XtraEditors.CheckEdit checkBox6;
        private DevExpress.XtraEditors.CheckEdit checkBox7;
        private DevExpress.XtraEditors.CheckEdit checkBox8;
        private DevExpress.XtraEditors.GroupControl gbxAllotment;
        private DevExpress.XtraEditors.GroupControl gbxReport;
        private DevExpress.XtraEditors.GroupControl gbxSchool;
        private DevExpress.XtraEditors.GroupControl gbxSettings;
        private DevExpress.XtraEditors.GroupControl gbxSubstitution;
        private DevExpress.XtraEditors.GroupControl gbxTimetable;
        private DevExpress.XtraEditors.GroupControl groupBox2;
        private DevExpress.XtraEditors.GroupControl groupBox4;
        private DevExpress.XtraEditors.GroupControl groupBox8;
        private DevExpress.XtraEditors.PanelControl panel1;
        private DevExpress.XtraEditors.PanelControl panel10;
        private DevExpress.XtraEditors.PanelControl panel11;
        private DevExpress.XtraEditors.PanelControl panel12;
        private DevExpress.XtraEditors.PanelControl panel14;
        private DevExpress.XtraEditors.PanelControl panel15;
        private DevExpress.XtraEditors.PanelControl panel2;
        private DevExpress.XtraEditors.PanelControl panel3;
        private DevExpress.XtraEditors.PanelControl panel4;
        private DevExpress.XtraEditors.PanelControl panel5;
        private DevExpress.XtraEditors.PanelControl panel6;
        private DevExpress.XtraEditors.PanelControl panel7;
        private DevExpress.XtraEditors.PanelControl panel8;
        private DevExpress.XtraEditors.PanelControl panel9;
        private DevExpress.XtraEditors.PictureEdit pictureBox2;
        private DevExpress.XtraEditors.PictureEdit pictureBox5;
        private DevExpress.XtraEditors.PictureEdit pictureBox8;
        private DevExpress.XtraTab.XtraTabControl tbctrlPrivilege;
        private DevExpress.XtraTab.XtraTabPage tbpgeAllotment;
        private DevExpress.XtraTab.XtraTabPage tbpgeReport;
        private DevExpress.XtraTab.XtraTabPage tbpgeSchool;
        private DevExpress.XtraTab.XtraTabPage tbpgeSettings;
        private DevExpress.XtraTab.XtraTabPage tbpgeSubstitution;
        private DevExpress.XtraEditors.GroupControl gcDefaultPrivilegeSettings;
        private DevExpress.XtraTab.XtraTabPage tbpgetimetable;
        private System.ComponentModel.IContainer components = null;

    #region Private & Protected

        /// <summary>
        /// A single store object created with the form and shared by every Save handler and by
        /// AllotmentPrivilegeSave for deletes, id lookups and inserts.
        /// </summary>
        DefaultPrivilegeSettingsSP defaultprivilegesettingssp = new DefaultPrivilegeSettingsSP();
        /// <summary>
        /// When true, checking a master box does not enable or set its child boxes; the uncheck
        /// path ignores this flag and always resets and disables.
        /// </summary>
        Boolean isView = false;

    #endregion

        #region Constructor
        /// <summary>
        /// Only builds the controls; the child check-box groups are disabled later in
        /// frmUserPrivilege_Load, not here.
        /// </summary>
        public frmDefaultPrivilegeSettings()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Disposes the components container only on an explicit dispose (disposing true) and when
        /// it exists; the base call runs in every case so the form itself is still torn down.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
    #region AllotmentPrivilege
    /// <summary>
    /// Adds one "Allotment" row for each checked allotment box and reports success. It returns true
    /// even when no box is checked, in which case nothing is written. It returns false only when a
    /// call into the store throws.
    /// </summary>
    public Boolean AllotmentPrivilegeSave()
    {
        try
        {
            // One info object is reused for every row: TabName is set once, and only the id and
            // FormName change before each add.
            DefaultPrivilegeSettingsInfo defaultprivilegesettingsInfo = new DefaultPrivilegeSettingsInfo();
            defaultprivilegesettingsInfo.TabName = "Allotment";
            // Each of the four boxes is tested on its own, so any subset can be saved; with
            // Combined and TeacherWise checked there are two adds, with FormName "Combined" and
            // then "TeacherWiseAllotment", both under TabName "Allotment".
            if (cbxCombined.Checked)
            {
                // The id is requested again right before each add instead of once up front, so
                // each row takes the value MaxOfDefaultPrivilegeID returns after the previous add
                // has been written.
                defaultprivilegesettingsInfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                defaultprivilegesettingsInfo.FormName = "Combined";
                defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsInfo);
            }
           
            if (cbxBifurcation.Checked)
            {
                defaultprivilegesettingsInfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                defaultprivilegesettingsInfo.FormName = "LabBifurcation";
                defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsInfo);
            }
           
            if (cbxClassWise.Checked)
            {
                defaultprivilegesettingsInfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                defaultprivilegesettingsInfo.FormName = "ClassWiseAllotment";
                defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsInfo);
            }
            
            if (cbxTeacherWise.Checked)
            {
                defaultprivilegesettingsInfo.DefaultPrivilegeId = defaultprivilegesettingssp.MaxOfDefaultPrivilegeID();
                defaultprivilegesettingsInfo.FormName = "TeacherWiseAllotment";
                defaultprivilegesettingssp.DefaultPrivilegeSettingsAdd(defaultprivilegesettingsInfo);
            }
            // Reached when every add has finished, including the case where no box was checked and
            // the tab now holds no rows.
            return true;
        }
        catch
        {
            // Any exception ends the save at that point and is swallowed here; rows already added
            // before the failure are not removed by this method.
            return false;
        }
    }

    #endregion

    #region Buttons
    
    /// <summary>
    /// Asks for confirmation and closes the form only on Yes; the same prompt is used by every
    /// tab's Close button and by the Escape key.
    /// </summary>
    private void btnAllotmentClose_Click(object sender, EventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Close();
            }
        }
    
        /// <summary>
        /// Only restores the allotment tab's controls; nothing stored is changed until Save is
        /// pressed.
        /// </summary>
        private void btnAllotmentReset_Click(object sender, EventArgs e)
        {
            ResetAllotmentTab();
        }
    
        /// <summary>
        /// Delete-then-add order: the tab's stored rows are cleared first and the checked boxes are
        /// written afresh, so unchecking a box and saving removes its row. The delete runs outside
        /// any try block here, so an exception from it leaves the handler before
        /// AllotmentPrivilegeSave is called.
        /// </summary>
        private void btnAllotmentSave_Click(object sender, EventArgs e)
        {
            // The tab name passed here must match the TabName that AllotmentPrivilegeSave writes
            // ("Allotment") so the delete removes exactly the rows the save recreates.
            defaultprivilegesettingssp.DefaultPrivilegeSettingsDelete("Allotment");

            // A false result means AllotmentPrivilegeSave caught an exception partway through,
            // after the delete above had already run.
            if (AllotmentPrivilegeSave())
            {
                XtraMessageBox.Show("Saved successfully...", "BRILARO TalviRio Time Table",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                
            }
            else
            {
                XtraMessageBox.Show("There is no selected user to save privilege", "BRILARO TalviRio Time Table",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    
        /// <summary>
        /// Same confirm-then-close behaviour as the allotment tab's Close button.
        /// </summary>
        private void btnReportsClose_Click(object sender, EventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Close();
            }
        }
    
        private void btnReportsReset_Click(object sender, EventArgs e)
        {
            ResetReportTab();
        }
    
        /// <summary>
        /// This Save handler also wraps the delete and the save in a try block and shows the full
        /// exception text if either throws.
        /// </summary>
        private void btnReportsSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the rows stored under "Reports" before ReportsPrivilegeSave writes the
                // current choices, following the same delete-then-add order as the allotment tab.
                defaultprivilegesettingssp.DefaultPrivilegeSettingsDelete("Reports");
            
                if (ReportsPrivilegeSave())
                {
                    XtraMessageBox.Show("Saved successfully...", "BRILARO TalviRio Time Table",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    XtraMessageBox.Show("There is no selected user to save privilege", "BRILARO TalviRio Time Table",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // ex.ToString() includes the exception type and stack trace, not only its message.
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnSchoolClose_Click(object sender, EventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Close();
            }
        }
    
        private void btnSchoolReset_Click(object sender, EventArgs e)
        {
            ResetSchoolTab();
        }
    
        /// <summary>
        /// Same delete-then-add order as the other tabs, keyed by the tab name "School".
        /// </summary>
        private void btnSchoolSave_Click(object sender, EventArgs e)
        {
            defaultprivilegesettingssp.DefaultPrivilegeSettingsDelete("School");

            if (SchoolprivilegeSave())
            {
                XtraMessageBox.Show("Saved successfully...", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                XtraMessageBox.Show("There is no selected user to save privilege", "BRILARO TalviRio Time Table",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    
        private void btnSettingsClose_Click(object sender, EventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Close();
            }
        }
    
        private void btnSettingsReset_Click(object sender, EventArgs e)
        {
            ResetSettingsTab();
        }
    
        /// <summary>
        /// Same delete-then-add order, keyed by the tab name "Settings"; the outcome message
        /// depends only on the bool that SettingsPrivilegeSave returns.
        /// </summary>
        private void btnSettingsSave_Click(object sender, EventArgs e)
        {
            defaultprivilegesettingssp.DefaultPrivilegeSettingsDelete("Settings");

            if (SettingsPrivilegeSave())
            {
                
                XtraMessageBox.Show("Saved successfully...", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                XtraMessageBox.Show("There is no selected user to save privilege", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnSubstitutionClose_Click(object sender, EventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Close();
            }
        }
    
        private void btnSubstitutionReset_Click(object sender, EventArgs e)
        {
            ResetSubstitutionTab();
        }
    
        /// <summary>
        /// Same delete-then-add order, keyed by the tab name "Substitution".
        /// </summary>
        private void btnSubstitutionSave_Click(object sender, EventArgs e)
        {
            defaultprivilegesettingssp.DefaultPrivilegeSettingsDelete("Substitution");

            if (SubstitutionPrivilegeSave())
            {
                XtraMessageBox.Show("Saved successfully...", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                XtraMessageBox.Show("There is no selected user to save privilege", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    
        private void btnTimetableClose_Click(object sender, EventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Close();
            }
        }
    
        private void btnTimetableReset_Click(object sender, EventArgs e)
        {
            ResetTimetableTab();
        }
    
        /// <summary>
        /// Same delete-then-add order, keyed by the tab name "Timetable".
        /// </summary>
        private void btnTimetableSave_Click(object sender, EventArgs e)
        {
            defaultprivilegesettingssp.DefaultPrivilegeSettingsDelete("Timetable");
            
            if (TimeTablePrivilegeSave())
            {
                XtraMessageBox.Show("Saved successfully...", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                XtraMessageBox.Show("There is no selected user to save privilege", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Same confirmation prompt as the per-tab Close buttons; closing the form discards any
        /// unsaved check-box changes on every tab.
        /// </summary>
        private void btnUerSettingsClose_Click(object sender, EventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Close();
            }
        }

    #endregion

    #region CheckBoxChange

        /// <summary>
        /// Child of the report group: only unchecking runs UpdateReport, and checking the box does
        /// nothing further here. All sixteen report child handlers below follow this pattern.
        /// </summary>
        private void cbxClassTeacherList_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxClassTeacherList.Checked == false)
            {
                UpdateReport();
            }
        }
    
        /// <summary>
        /// Child of the general settings group; unchecking any of its seven boxes runs
        /// UpdateGeneralSettings.
        /// </summary>
        private void cbxDaySettings_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxDaySettings.Checked == false)
            {
                UpdateGeneralSettings();
            }
        }

        /// <summary>
        /// Master of the delete group (cbxtimetblOnly and cbxDeleteAll).
        /// </summary>
        private void cbxDelete_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxDelete.Checked == true)
            {
                // In view mode the children stay disabled even though the master is checked, so
                // they cannot be edited.
                if (isView == false)
                {
                    EnableDeleteCategory();
                    SetDeleteCategory();
                }
            }
            else
            {
                // Reset runs before Disable; disabling a box leaves its Checked state as it is, so
                // without the reset the children could keep stale ticks while greyed out.
                ResetDeleteCategory();
                DisableDeleteCategory();
            }
        }

        /// <summary>
        /// Child of the delete group; its sibling cbxtimetblOnly also runs UpdateDelete when
        /// unchecked.
        /// </summary>
        private void cbxDeleteAll_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxDeleteAll.Checked == false)
            {
                UpdateDelete();
            }
        }

        private void cbxDivisionOrder_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxDivisionOrder.Checked == false)
            {
                UpdateGeneralSettings();
            }
        }
    
        private void cbxExtraWorkTr_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxExtraWorkTr.Checked == false)
            {
                UpdateReport();
            }
        }
    
        private void cbxFreeTeacher_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxFreeTeacher.Checked == false)
            {
                UpdateReport();
            }
        }
    
        /// <summary>
        /// Master of the general settings group; it follows the same enable-then-set and
        /// reset-then-disable order as the delete master.
        /// </summary>
        private void cbxGeneralSettings_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxGeneralSettings.Checked == true)
            {
                if (isView == false)
                {
                    EnableGeneralSettingsCategory();
                    SetGeneralSettingsCategory();
                }
            }
            else
            {
                ResetGeneralSettingsCategory();
                DisableGeneralSettingsCategory();
            }
        }
    
        private void cbxLabTimetable_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxLabTimetable.Checked == false)
            {
                UpdateReport();
            }
        }
    
        private void cbxLeaveTeacher_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxLeaveTeacher.Checked == false)
            {
                UpdateReport();
            }
        }

        /// <summary>
        /// Child of the manual group, shared with cbxManualTeacher; both run UpdateManual only on
        /// uncheck.
        /// </summary>
        private void cbxManualClass_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxManualClass.Checked == false)
            {
                UpdateManual();
            }
        }
    
        /// <summary>
        /// Master of the manual group; in view mode its two children stay disabled when it is
        /// checked.
        /// </summary>
        private void cbxManualGen_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxManualGen.Checked == true)
            {
                if (isView == false)
                {
                    EnableManualCategory();
                    SetManualCategory();
                }
            }
            else
            {
                ResetManualCategory();
                DisableManualCategory();
            }
        }

        private void cbxManualTeacher_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxManualTeacher.Checked == false)
            {
                UpdateManual();
            }
        }

        /// <summary>
        /// Master of the report group, which holds sixteen child boxes; it follows the same order
        /// rules as the other masters.
        /// </summary>
        private void cbxReport_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxReport.Checked == true)
            {
                if (isView == false)
                {
                    EnableReportCategory();
                    SetReportCategory();
                }
            }
            else
            {
                ResetReportCategory();
                DisableReportCategory();
            }
        }
    
        /// <summary>
        /// General settings child; checking it has no side effect here.
        /// </summary>
        private void cbxRoomCategory_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxRoomCategory.Checked == false)
            {
                UpdateGeneralSettings();
            }
        }
    
        private void cbxRoomDetails_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxRoomDetails.Checked == false)
            {
                UpdateGeneralSettings();
            }
        }
    
        private void cbxSglClassTtbl_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxSglClassTtbl.Checked == false)
            {
                UpdateReport();
            }
        }
    
        private void cbxSglTrTimeTbl_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxSglTrTimeTbl.Checked == false)
            {
                UpdateReport();
            }
        }
    
        private void cbxSubjectDetails_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxSubjectDetails.Checked == false)
            {
                UpdateGeneralSettings();
            }
        }

        private void cbxSubstitutionList_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxSubstitutionList.Checked == false)
            {
                UpdateReport();
            }
        }

        private void cbxSubWiseTrRpt_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxSubWiseTrRpt.Checked == false)
            {
                UpdateReport();
            }
        }
    
        private void cbxTeacherAddressDetails_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxTeacherAddressDetails.Checked == false)
            {
                UpdateReport();
            }
        }
    
        private void cbxTeacherDetails_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxTeacherDetails.Checked == false)
            {
                UpdateGeneralSettings();
            }
        }
    
        private void cbxTeacherOrder_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxTeacherOrder.Checked == false)
            {
                UpdateGeneralSettings();
            }
        }

        /// <summary>
        /// Delete group child; unchecking it has the same effect as unchecking cbxDeleteAll.
        /// </summary>
        private void cbxtimetblOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxtimetblOnly.Checked == false)
            {
                UpdateDelete();
            }
        }
    
        private void cbxWAltmtDtlsClass_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxWAltmtDtlsClass.Checked == false)
            {
                UpdateReport();
            }
        }
    
        private void cbxWAltmtDtlsTeacher_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxWAltmtDtlsTeacher.Checked == false)
            {
                UpdateReport();
            }
        }
    
        private void cbxWholeClsttblwoTeacher_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxWholeClsttblwoTeacher.Checked == false)
            {
                UpdateReport();
            }
        }
     
        private void cbxWholeClsttblwTeacher_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxWholeClsttblwTeacher.Checked == false)
            {
                UpdateReport();
            }
        }
    
        private void cbxWholeTrttblwoSub_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxWholeTrttblwoSub.Checked == false)
            {
                UpdateReport();
            }
        }
    
        private void cbxwholeTrttblwSub_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxwholeTrttblwSub.Checked == false)
            {
                UpdateReport();
            }
        }
    #endregion

    #region Others
    /// <summary>
    /// Changing the selection only re-runs ShowTab; it does not save or reset any check boxes.
    /// </summary>
    private void cmbUser_SelectedIndexChanged(object sender, EventArgs e)
    {
        ShowTab();
    }

    /// <summary>
    /// Escape shows the same confirmation as the Close buttons; every other key is ignored.
    /// </summary>
    private void frmUserPrivilege_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Close();
            }
        }
    }

    /// <summary>
    /// The four child groups are disabled before ViewSchoolPvlg runs, so they start unusable until
    /// their master box is checked.
    /// </summary>
    private void frmUserPrivilege_Load(object sender, EventArgs e)
    {
        DisableGeneralSettingsCategory();

        DisableReportCategory();

        DisableDeleteCategory();

        DisableManualCategory();

        ViewSchoolPvlg();
    }

    #region Disable Category

    /// <summary>
    /// Each Disable method and its matching Enable method must list the same boxes; a child added
    /// to one but not the other would stay stuck enabled or disabled.
    /// </summary>
    public void DisableDeleteCategory()
    {
        cbxtimetblOnly.Enabled = false;
        cbxDeleteAll.Enabled = false;
    }

    /// <summary>
    /// Covers exactly the seven boxes whose CheckedChanged handlers call UpdateGeneralSettings.
    /// </summary>
    public void DisableGeneralSettingsCategory()
    {
        cbxRoomDetails.Enabled = false;
        cbxRoomCategory.Enabled=false;
        cbxSubjectDetails.Enabled = false;
        cbxDivisionOrder.Enabled=false;
        cbxDaySettings.Enabled=false;
        cbxTeacherDetails.Enabled = false;
        cbxTeacherOrder.Enabled=false;
    }

    public void DisableManualCategory()
    {
        cbxManualClass.Enabled = false;
        cbxManualTeacher.Enabled = false;
    }

    /// <summary>
    /// Covers exactly the sixteen boxes whose CheckedChanged handlers call UpdateReport; the order
    /// differs from EnableReportCategory, but the set of boxes is the same.
    /// </summary>
    public void DisableReportCategory()
    {
        cbxWAltmtDtlsClass.Enabled=false;
        cbxWAltmtDtlsTeacher.Enabled=false;
        cbxWholeClsttblwoTeacher.Enabled=false;
        cbxWholeClsttblwTeacher.Enabled=false;
        cbxWholeTrttblwoSub.Enabled=false;
        cbxwholeTrttblwSub.Enabled=false;
        cbxLeaveTeacher.Enabled = false;
        cbxLabTimetable.Enabled=false;
        cbxSglClassTtbl.Enabled=false;
        cbxTeacherAddressDetails.Enabled=false;
        cbxFreeTeacher.Enabled = false;
        cbxExtraWorkTr.Enabled=false;
        cbxClassTeacherList.Enabled=false;
        cbxSglTrTimeTbl.Enabled=false;
        cbxSubstitutionList.Enabled=false;
        cbxSubWiseTrRpt.Enabled=false;
    }

    #endregion

    #region Enable Category

    /// <summary>
    /// Only enables the delete group's two boxes; their values are set separately by
    /// SetDeleteCategory, which the master handler calls right after this.
    /// </summary>
    public void EnableDeleteCategory()
    {
        cbxtimetblOnly.Enabled = true;
        cbxDeleteAll.Enabled = true;
    }

    /// <summary>
    /// Called before SetGeneralSettingsCategory in the master handler, so the boxes are already
    /// enabled when their values are set.
    /// </summary>
    public void EnableGeneralSettingsCategory()
    {
        cbxRoomDetails.Enabled = true;
        cbxRoomCategory.Enabled = true;
        cbxSubjectDetails.Enabled = true;
        cbxDivisionOrder.Enabled = true;
        cbxDaySettings.Enabled = true;
        cbxTeacherDetails.Enabled = true;
        cbxTeacherOrder.Enabled = true;
    }

    public void EnableManualCategory()
    {
        cbxManualClass.Enabled = true;
        cbxManualTeacher.Enabled = true;
    }

    /// <summary>
    /// Re-enables the same sixteen report boxes that DisableReportCategory turns off, restoring the
    /// group when cbxReport is checked outside view mode.
    /// </summary>
    public void EnableReportCategory()
    {
        cbxWAltmtDtlsClass.Enabled = true;
        cbxWAltmtDtlsTeacher.Enabled = true;
        cbxWholeClsttblwoTeacher.Enabled = true;
        cbxWholeClsttblwTeacher.Enabled = true;
        cbxWholeTrttblwoSub.Enabled = true;
        cbxwholeTrttblwSub.Enabled = true;
        cbxLeaveTeacher.Enabled = true;
        cbxLabTimetable.Enabled = true;
        cbxTeacherAddressDetails.Enabled = true;
        cbxSglClassTtbl.Enabled = true;
        cbxFreeTeacher.Enabled = true;
        cbxExtraWorkTr.Enabled = true;
        cbxClassTeacherList.Enabled = true;
        cbxSglTrTimeTbl.Enabled = true;
        cbxSubstitutionList.Enabled = true;
        cbxSubWiseTrRpt.Enabled = true;
    }

    #endregion

    #endregion

    }
}
