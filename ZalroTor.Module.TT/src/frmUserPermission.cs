/*
 * Edits which forms a chosen user may use, one tab per area, storing each checked box as a
 * privilege row keyed by user name, tab name and form name. Each tab's Save handler first calls
 * UserPrivilegeDelete with that tab's name and the text in cmbUser, then runs the tab's save
 * method, whose true or false result picks the message shown. Master check boxes (Delete, General
 * Settings, Manual, Report) enable or disable their groups of dependent boxes, and unchecking a
 * dependent box calls its group's Update routine. On load the user list is filled, every dependent
 * group is disabled and school privileges are shown; picking another user calls ShowTab.
 */
using System;
using System.Windows.Forms;


namespace ZalroTor.Module.TT
{
    public partial class frmUserPermission : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SimpleButton btnAllotmentClose;
        private DevExpress.XtraEditors.SimpleButton btnAllotmentReset;
        private DevExpress.XtraEditors.SimpleButton btnAllotmentSave;
        private DevExpress.XtraEditors.SimpleButton btnDefaultAllotment;
        private DevExpress.XtraEditors.SimpleButton btnDefaultReports;
        private DevExpress.XtraEditors.SimpleButton btnDefaultSchool;
        private DevExpress.XtraEditors.SimpleButton btnDefaultSettings;
        private DevExpress.XtraEditors.SimpleButton btnDefaultSubstitution;
        private DevExpress.XtraEditors.SimpleButton btnDefaultTimetable;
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
        /// The cbx check boxes are the privilege switches: the save methods read their Checked
        /// state, and the Enable/Disable helpers below switch whole groups of them on and off.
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
        /// <summary>
        /// Its Text is the user name that every delete and save call is keyed on, and changing its
        /// selection reloads the tabs through ShowTab.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbUser;
        private DevExpress.XtraEditors.GroupControl gbxAllotment;
        private DevExpress.XtraEditors.GroupControl gbxReport;
        private DevExpress.XtraEditors.GroupControl gbxSchool;
        private DevExpress.XtraEditors.GroupControl gbxSettings;
        private DevExpress.XtraEditors.GroupControl gbxSubstitution;
        private DevExpress.XtraEditors.GroupControl gbxTimetable;
        private DevExpress.XtraEditors.GroupControl groupBox11;
        private DevExpress.XtraEditors.GroupControl groupBox2;
        private DevExpress.XtraEditors.GroupControl groupBox4;
        private DevExpress.XtraEditors.GroupControl groupBox8;
        private DevExpress.XtraEditors.LabelControl label2;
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
        private DevExpress.XtraTab.XtraTabPage tbpgetimetable;
        /// <summary>
        /// Container for designer-created components; it is released in Dispose only when it was
        /// created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        DefaultPrivilegeSettingsSP defaultperivilegesettingssp = new DefaultPrivilegeSettingsSP();
        /// <summary>
        /// Read only by the four master check-box handlers: while true, checking a master box
        /// leaves its dependent boxes as they are instead of enabling and setting them. Unchecking
        /// a master box resets and disables its group whatever this flag holds.
        /// </summary>
        bool isView = false;
        /// <summary>
        /// Single data-access object shared by all six save paths. It removes a user's rows for one
        /// tab, supplies the privilege ID for each new row and adds the rows.
        /// </summary>
        UserPrivilegeSP userprivilegesp = new UserPrivilegeSP();

        /// <summary>
        /// Only builds the controls; users and privileges are loaded later by the Load handler.
        /// </summary>
        public frmUserPermission()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes one Allotment row for each of the four Allotment check boxes that is checked, and
        /// returns whether a user name was present. Example: with Combined and TeacherWiseAllotment
        /// checked, two rows are added, with FormName "Combined" and then "TeacherWiseAllotment",
        /// and the method returns true. With no user name it writes nothing and returns false. With
        /// a user but no box checked it still returns true, having written zero rows.
        /// </summary>
        public bool AllotmentPrivilegeSave()
        {
            if (cmbUser.Text != "")
            {
                // One info object serves every row. UserName and TabName are set once, and
                // PrivilegeId and FormName are overwritten before each add.
                UserPrivilegeInfo userprivilegeinfo = new UserPrivilegeInfo();

                userprivilegeinfo.UserName = cmbUser.Text;
                // This tab name has to match the "Allotment" string the Save handler passes to
                // UserPrivilegeDelete, so that the next save clears exactly the rows written here.
                userprivilegeinfo.TabName = "Allotment";
                if (cbxCombined.Checked == true)
                {
                    // The ID is requested again for each row, after any earlier add in this
                    // method, rather than once up front.
                    userprivilegeinfo.PrivilegeId = userprivilegesp.MaxOfUserPrivilegeID();
                    userprivilegeinfo.FormName = "Combined";
                    userprivilegesp.UserPrivilegeAdd(userprivilegeinfo);
                }
                if (cbxBifurcation.Checked == true)
                {
                    userprivilegeinfo.PrivilegeId = userprivilegesp.MaxOfUserPrivilegeID();
                    userprivilegeinfo.FormName = "LabBifurcation";
                    userprivilegesp.UserPrivilegeAdd(userprivilegeinfo);
                }
                if (cbxClassWise.Checked == true)
                {
                    userprivilegeinfo.PrivilegeId = userprivilegesp.MaxOfUserPrivilegeID();
                    userprivilegeinfo.FormName = "ClassWiseAllotment";
                    userprivilegesp.UserPrivilegeAdd(userprivilegeinfo);
                }
                if (cbxTeacherWise.Checked == true)
                {
                    userprivilegeinfo.PrivilegeId = userprivilegesp.MaxOfUserPrivilegeID();
                    userprivilegeinfo.FormName = "TeacherWiseAllotment";
                    userprivilegesp.UserPrivilegeAdd(userprivilegeinfo);
                }

                 // Reached whenever a user name is present, however many boxes were checked.
                 return true;
            }
            else return false;
        }
        /// <summary>
        /// Asks for confirmation and closes the form only on Yes; any other answer leaves the form
        /// open with its edits. The other five Close buttons and the Escape key behave the same
        /// way.
        /// </summary>
        private void btnAllotmentClose_Click(object sender, EventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table",
                          MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Close();
            }
        }

        /// <summary>
        /// Each Reset button delegates to its tab's Reset method; nothing is written to storage
        /// here.
        /// </summary>
        private void btnAllotmentReset_Click(object sender, EventArgs e)
        {
            ResetAllotmentTab();
        }

        /// <summary>
        /// Replaces the selected user's Allotment privileges. The delete runs first, so the rows
        /// written next become the whole stored set for this tab.
        /// </summary>
        private void btnAllotmentSave_Click(object sender, EventArgs e)
        {
            // The delete runs before the empty-name check inside AllotmentPrivilegeSave, so it
            // receives whatever cmbUser.Text holds, empty or not.
            userprivilegesp.UserPrivilegeDelete("Allotment", cmbUser.Text);
            // A false result means only that no user name was present; the second message covers
            // that case.
            if (AllotmentPrivilegeSave())
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Saved successfully...", "BRILARO TalviRio Time Table",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("There is no selected user to save privilege", "BRILARO TalviRio Time Table",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Each Default button loads that tab's default privileges through its View...PvlgDefault
        /// method. The six handlers differ only in which tab they target.
        /// </summary>
        private void btnDefaultAllotment_Click(object sender, EventArgs e)
        {
            ViewAllotmentPvlgDefault();
        }

        private void btnDefaultReports_Click(object sender, EventArgs e)
        {
            ViewReportsPvlgDefault();
        }

        private void btnDefaultSchool_Click(object sender, EventArgs e)
        {
            ViewSchoolPvlgDefault();
        }

        private void btnDefaultSettings_Click(object sender, EventArgs e)
        {
            ViewSettingsPvlgDefault();
        }

        private void btnDefaultSubstitution_Click(object sender, EventArgs e)
        {
            ViewSubstitutionPvlgDefault();
        }

        private void btnDefaultTimetable_Click(object sender, EventArgs e)
        {
            ViewTimetablePvlgDefault();
        }

        private void btnReportsClose_Click(object sender, EventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table",
                       MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Close();
            }
        }

        private void btnReportsReset_Click(object sender, EventArgs e)
        {
            ResetReportTab();
        }

        /// <summary>
        /// Same replace-then-write sequence as the other tabs, keyed on "Reports", but wrapped so
        /// that any exception is shown to the user instead of escaping the handler.
        /// </summary>
        private void btnReportsSave_Click(object sender, EventArgs e)
        {
            // If the delete throws, the save is skipped and control goes straight to the catch
            // block.
            try
            {
                userprivilegesp.UserPrivilegeDelete("Reports", cmbUser.Text);
                if (ReportsPrivilegeSave())
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Saved successfully...", "BRILARO TalviRio Time Table",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("There is no selected user to save privilege", "BRILARO TalviRio Time Table",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // ToString gives the exception type, message and stack trace, not just the
                // message.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table",
                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnSchoolClose_Click(object sender, EventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table",
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Close();
            }
        }

        private void btnSchoolReset_Click(object sender, EventArgs e)
        {
            ResetSchoolTab();
        }

        /// <summary>
        /// Replaces the user's School privileges. "School" is the key that SchoolprivilegeSave is
        /// expected to write as its tab name.
        /// </summary>
        private void btnSchoolSave_Click(object sender, EventArgs e)
        {
            userprivilegesp.UserPrivilegeDelete("School", cmbUser.Text);
            if (SchoolprivilegeSave())
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Saved successfully...", "BRILARO TalviRio Time Table",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("There is no selected user to save privilege", "BRILARO TalviRio Time Table",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnSettingsClose_Click(object sender, EventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table",
                                  MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Close();
            }
        }

        private void btnSettingsReset_Click(object sender, EventArgs e)
        {
            ResetSettingsTab();
        }

        /// <summary>
        /// Replaces the user's Settings privileges under the "Settings" key. No exception handling
        /// here, unlike the Reports save.
        /// </summary>
        private void btnSettingsSave_Click(object sender, EventArgs e)
        {
            userprivilegesp.UserPrivilegeDelete("Settings", cmbUser.Text);
            if (SettingsPrivilegeSave())
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Saved successfully...", "BRILARO TalviRio Time Table",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("There is no selected user to save privilege", "BRILARO TalviRio Time Table",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnSubstitutionClose_Click(object sender, EventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table",
                       MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Close();
            }
        }

        private void btnSubstitutionReset_Click(object sender, EventArgs e)
        {
            ResetSubstitutionTab();
        }

        /// <summary>
        /// Replaces the user's Substitution privileges under the "Substitution" key, deleting first
        /// and then saving.
        /// </summary>
        private void btnSubstitutionSave_Click(object sender, EventArgs e)
        {
            userprivilegesp.UserPrivilegeDelete("Substitution", cmbUser.Text);
            if (SubstitutionPrivilegeSave())
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Saved successfully...", "BRILARO TalviRio Time Table",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("There is no selected user to save privilege", "BRILARO TalviRio Time Table",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnTimetableClose_Click(object sender, EventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table",
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Close();
            }
        }

        private void btnTimetableReset_Click(object sender, EventArgs e)
        {
            ResetTimetableTab();
        }

        /// <summary>
        /// Replaces the user's Timetable privileges. The delete key is "Timetable" and the save
        /// method is TimeTablePrivilegeSave.
        /// </summary>
        private void btnTimetableSave_Click(object sender, EventArgs e)
        {
            userprivilegesp.UserPrivilegeDelete("Timetable", cmbUser.Text);
            if (TimeTablePrivilegeSave())
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Saved successfully...", "BRILARO TalviRio Time Table",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("There is no selected user to save privilege", "BRILARO TalviRio Time Table",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Report-group box: only an uncheck does anything, by calling UpdateReport. Checking it
        /// runs no code. The same pattern holds for all sixteen boxes in the Report group.
        /// </summary>
        private void cbxClassTeacherList_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxClassTeacherList.Checked)
            {
                UpdateReport();
            }
        }

        /// <summary>
        /// General Settings group box: unchecking it calls UpdateGeneralSettings. Its six siblings
        /// (room details, room category, subject details, division order, teacher details, teacher
        /// order) share this handler shape.
        /// </summary>
        private void cbxDaySettings_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxDaySettings.Checked)
            {
                UpdateGeneralSettings();
            }
        }

        /// <summary>
        /// Master switch for the Delete group (timetable-only and delete-all). On check it enables
        /// the two boxes and then sets them, unless isView is true. On uncheck it resets them and
        /// then disables them.
        /// </summary>
        private void cbxDelete_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxDelete.Checked)
            {
                // While isView is true, the dependent boxes keep whatever enabled and checked
                // state they already had.
                if (!isView)
                {
                    EnableDeleteCategory();
                    SetDeleteCategory();
                }
            }
            else
            {
                // Reset runs before disable, so the boxes are cleared while they can still be
                // changed. This happens even when isView is true.
                ResetDeleteCategory();
                DisableDeleteCategory();
            }
        }

        /// <summary>
        /// Delete-group box: unchecking it calls UpdateDelete, as unchecking cbxtimetblOnly does.
        /// </summary>
        private void cbxDeleteAll_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxDeleteAll.Checked)
            {
                UpdateDelete();
            }
        }

        private void cbxDivisionOrder_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxDivisionOrder.Checked)
            {
                UpdateGeneralSettings();
            }
        }

        private void cbxExtraWorkTr_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxExtraWorkTr.Checked)
            {
                UpdateReport();
            }
        }

        private void cbxFreeTeacher_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxFreeTeacher.Checked)
            {
                UpdateReport();
            }
        }

        /// <summary>
        /// Master switch for the seven General Settings boxes, following the Delete master's
        /// pattern: enable then set on check when isView is false, reset then disable on uncheck.
        /// </summary>
        private void cbxGeneralSettings_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxGeneralSettings.Checked)
            {
                if (!isView)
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
            if (!cbxLabTimetable.Checked)
            {
                UpdateReport();
            }
        }

        private void cbxLeaveTeacher_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxLeaveTeacher.Checked)
            {
                UpdateReport();
            }
        }

        /// <summary>
        /// Manual group box: unchecking it calls UpdateManual, shared with cbxManualTeacher.
        /// </summary>
        private void cbxManualClass_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxManualClass.Checked)
            {
                UpdateManual();
            }
        }

        /// <summary>
        /// Master switch for the two Manual boxes (class and teacher), with the same enable-and-set
        /// and reset-and-disable order as the other masters.
        /// </summary>
        private void cbxManualGen_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxManualGen.Checked)
            {
                if (!isView)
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
            if (!cbxManualTeacher.Checked)
            {
                UpdateManual();
            }
        }

        /// <summary>
        /// Master switch for the sixteen Report boxes. When checked with isView false, all of them
        /// are enabled and then set through SetReportCategory. When unchecked, they are reset and
        /// then disabled.
        /// </summary>
        private void cbxReport_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxReport.Checked)
            {
                if (!isView)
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

        private void cbxRoomCategory_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxRoomCategory.Checked)
            {
                UpdateGeneralSettings();
            }
        }

        private void cbxRoomDetails_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxRoomDetails.Checked)
            {
                UpdateGeneralSettings();
            }
        }

        private void cbxSglClassTtbl_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxSglClassTtbl.Checked)
            {
                UpdateReport();
            }
        }

        private void cbxSglTrTimeTbl_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxSglTrTimeTbl.Checked)
            {
                UpdateReport();
            }
        }

        private void cbxSubjectDetails_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxSubjectDetails.Checked)
            {
                UpdateGeneralSettings();
            }
        }

        private void cbxSubstitutionList_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxSubstitutionList.Checked)
            {
                UpdateReport();
            }
        }

        private void cbxSubWiseTrRpt_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxSubWiseTrRpt.Checked)
            {
                UpdateReport();
            }
        }

        private void cbxTeacherAddressDetails_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxTeacherAddressDetails.Checked)
            {
                UpdateReport();
            }
        }

        private void cbxTeacherDetails_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxTeacherDetails.Checked)
            {
                UpdateGeneralSettings();
            }
        }

        private void cbxTeacherOrder_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxTeacherOrder.Checked)
            {
                UpdateGeneralSettings();
            }
        }

        private void cbxtimetblOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxtimetblOnly.Checked)
            {
                UpdateDelete();
            }
        }

        private void cbxWAltmtDtlsClass_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxWAltmtDtlsClass.Checked)
            {
                UpdateReport();
            }
        }

        private void cbxWAltmtDtlsTeacher_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxWAltmtDtlsTeacher.Checked)
            {
                UpdateReport();
            }
        }

        private void cbxWholeClsttblwoTeacher_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxWholeClsttblwoTeacher.Checked)
            {
                UpdateReport();
            }
        }

        private void cbxWholeClsttblwTeacher_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxWholeClsttblwTeacher.Checked)
            {
                UpdateReport();
            }
        }

        private void cbxWholeTrttblwoSub_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxWholeTrttblwoSub.Checked)
            {
                UpdateReport();
            }
        }

        private void cbxwholeTrttblwSub_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxwholeTrttblwSub.Checked)
            {
                UpdateReport();
            }
        }

        /// <summary>
        /// Any change of selected user reloads the tabs through ShowTab, so the check boxes show
        /// the new user's privileges instead of the previous one's.
        /// </summary>
        private void cmbUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowTab();
        }

        /// <summary>
        /// Disables both Delete-group boxes. Used on load and when cbxDelete is unchecked; their
        /// checked state is left as it is.
        /// </summary>
        public void DisableDeleteCategory()
        {
            cbxtimetblOnly.Enabled = false;
            cbxDeleteAll.Enabled = false;
        }

        /// <summary>
        /// Disables the same seven boxes that EnableGeneralSettingsCategory enables, so the two
        /// always switch the group as a whole.
        /// </summary>
        public void DisableGeneralSettingsCategory()
        {
            cbxRoomDetails.Enabled = false;
            cbxRoomCategory.Enabled = false;
            cbxSubjectDetails.Enabled = false;
            cbxDivisionOrder.Enabled = false;
            cbxDaySettings.Enabled = false;
            cbxTeacherDetails.Enabled = false;
            cbxTeacherOrder.Enabled = false;
        }

        /// <summary>
        /// Disables the two Manual boxes. It is paired with EnableManualCategory and called on load
        /// and when cbxManualGen is unchecked.
        /// </summary>
        public void DisableManualCategory()
        {
            cbxManualClass.Enabled = false;
            cbxManualTeacher.Enabled = false;
        }

        /// <summary>
        /// Disables all sixteen Report boxes, the same set that EnableReportCategory turns on,
        /// though listed in a different order.
        /// </summary>
        public void DisableReportCategory()
        {
            cbxWAltmtDtlsClass.Enabled = false;
            cbxWAltmtDtlsTeacher.Enabled = false;
            cbxWholeClsttblwoTeacher.Enabled = false;
            cbxWholeClsttblwTeacher.Enabled = false;
            cbxWholeTrttblwoSub.Enabled = false;
            cbxwholeTrttblwSub.Enabled = false;
            cbxLeaveTeacher.Enabled = false;
            cbxLabTimetable.Enabled = false;
            cbxSglClassTtbl.Enabled = false;
            cbxTeacherAddressDetails.Enabled = false;
            cbxFreeTeacher.Enabled = false;
            cbxExtraWorkTr.Enabled = false;
            cbxClassTeacherList.Enabled = false;
            cbxSglTrTimeTbl.Enabled = false;
            cbxSubstitutionList.Enabled = false;
            cbxSubWiseTrRpt.Enabled = false;
        }

        /// <summary>
        /// Standard form disposal: releases the components container on an explicit dispose, then
        /// lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enables both Delete-group boxes. Called only from the cbxDelete handler, and only while
        /// isView is false.
        /// </summary>
        public void EnableDeleteCategory()
        {
            cbxtimetblOnly.Enabled = true;
            cbxDeleteAll.Enabled = true;
        }

        /// <summary>
        /// Enables the seven General Settings boxes. It runs before SetGeneralSettingsCategory so
        /// the boxes can be changed when that method sets them.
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

        /// <summary>
        /// Enables the two Manual boxes ahead of SetManualCategory.
        /// </summary>
        public void EnableManualCategory()
        {
            cbxManualClass.Enabled = true;
            cbxManualTeacher.Enabled = true;
        }

        /// <summary>
        /// Enables the sixteen Report boxes. Any box added to the Report group has to be listed
        /// here, in DisableReportCategory and in an uncheck handler calling UpdateReport, or the
        /// group will get out of step.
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

        /// <summary>
        /// Escape gives the same confirm-then-close prompt as the Close buttons; other keys are
        /// ignored.
        /// </summary>
        private void frmUserPrivilege_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table",
                           MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Fills the user list first, then disables all four dependent groups, so every sub-box
        /// starts disabled until its master is checked. ViewSchoolPvlg runs last, after the groups
        /// are disabled.
        /// </summary>
        private void frmUserPrivilege_Load(object sender, EventArgs e)
        {
            UserComboFill();
            DisableGeneralSettingsCategory();
            DisableReportCategory();
            DisableDeleteCategory();
            DisableManualCategory();
            ViewSchoolPvlg();
        }
    }
}
