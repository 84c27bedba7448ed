/*
 * Main MDI window of the timetable program. It builds the menu bar, opens each feature as a child
 * form, and switches menu items on or off depending on login state and user privileges. On load it
 * shows the menu child form, locks most menus, fixes the school id, and blocks on a modal login
 * dialog. Afterwards, the static MDIObj and the public Enable, Disable and EnableUserMenuItems
 * methods let other code change the menu state. Backup and restore use SQL Server Management
 * Objects against a per-school .mdf under the startup folder, and both share one static server
 * object.
 */
namespace ZalroTor.Module.TT
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using Microsoft.SqlServer.Management.Smo;
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Resources;

    using System.Windows.Forms;


    /// <summary>
    /// Hosts every feature form as an MDI child; the MdiParent assignments throughout depend on
    /// IsMdiContainer being set in InitializeComponent. Seven top-level menus (School, Settings,
    /// Allotment, Time Table, Substitution, Reports, User Settings) start with Visible set to
    /// false. All enabling code in this class changes only Enabled, so whether such a menu shows at
    /// all rests on its Visible flag, not on these methods.
    /// </summary>
    public class MDITalviRioTimeTable : XtraForm
    {
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem allotmentToolStripMenuItem;
        private ToolStripMenuItem autoGenerationToolStripMenuItem;
        private ToolStripMenuItem backUpToolStripMenuItem;
        private ToolStripMenuItem changePasswordToolStripMenuItem;
        private ToolStripMenuItem classTeachersListToolStripMenuItem;
        private ToolStripMenuItem classWiseEntryToolStripMenuItem;
        private ToolStripMenuItem classWiseToolStripMenuItem;
        private ToolStripMenuItem closeSchoolToolStripMenuItem;
        /// <summary>
        /// Counter for the titles ShowNewForm gives its windows. It is post-incremented, so the
        /// first generic window is titled Window 0.
        /// </summary>
        private int childFormNumber = 0;
        private ToolStripMenuItem contentsToolStripMenuItem;
        private ToolStripMenuItem createSchoolToolStripMenuItem;
        private ToolStripMenuItem CombinedsubjectToolStripMenuItem;
        private ToolStripMenuItem defaultPrivilegeSettingsToolStripMenuItem;
        private ToolStripMenuItem deleteAllToolStripMenuItem;
        private ToolStripMenuItem deleteSchoolToolStripMenuItem;
        private ToolStripMenuItem deleteTimeTableToolStripMenuItem;
        private ToolStripMenuItem editSchoolToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem1;
        private ToolStripMenuItem extraWorkTeacherReportToolStripMenuItem;
        private ToolStripMenuItem freeTeachersListToolStripMenuItem;
        private ToolStripMenuItem generalToolStripMenuItem;
        private ToolStripMenuItem GenerateToolStripMenuItem;
        private ToolStripMenuItem generatingPartOnlyToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        /// <summary>
        /// Designer container that Dispose releases. InitializeComponent here never assigns it, so
        /// it stays null and the null check in Dispose is what lets disposal go straight to the
        /// base class.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ToolStripMenuItem labBifurcationToolStripMenuItem;
        private ToolStripMenuItem labTimetableToolStripMenuItem;
        private ToolStripMenuItem leaveTeacherReportToolStripMenuItem;
        private ToolStripMenuItem manualGenerationToolStripMenuItem;
        /// <summary>
        /// Static handle to the main window, assigned in the Load handler. Before Load runs it is
        /// null, so any code that reaches the window through it must run after the window has
        /// loaded.
        /// </summary>
        public static MDITalviRioTimeTable MDIObj;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem reportsToolStripMenuItem;
        /// <summary>
        /// Reused by TakeBackUp, which overwrites its FileName with a freshly suggested name before
        /// every showing.
        /// </summary>
        private SaveFileDialog saveBackupDialog;
        private ToolStripMenuItem schoolToolStripMenuItem;
        private ToolStripMenuItem selectSchoolToolStripMenuItem;
        private ToolStripMenuItem sendMailToolStripMenuItem;
        private ToolStripMenuItem SettingsToolStripMenuItem;
        private ToolStripMenuItem singleClassTimetableToolStripMenuItem;
        private ToolStripMenuItem singleTeacherTimetableToolStripMenuItem;
        /// <summary>
        /// Shared by TakeBackUp and RestoreDatabase. Each call replaces it with a new Server over
        /// its own connection, so it only ever holds whichever operation ran last.
        /// </summary>
        private static Microsoft.SqlServer.Management.Smo.Server srvSql;
        private ToolStripMenuItem subjectPeriodSttingsToolStripMenuItem;
        private ToolStripMenuItem subjectWiseTeacherReportToolStripMenuItem;
        private ToolStripMenuItem substitutionListToolStripMenuItem;
        private ToolStripMenuItem substitutionToolStripMenuItem;
        private ToolStripMenuItem teachersAddressDetailsToolStripMenuItem;
        private ToolStripMenuItem teacherWiseEntryToolStripMenuItem;
        private ToolStripMenuItem teacherWiseToolStripMenuItem;
        private ToolStripMenuItem timeTableToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem userCreationToolStripMenuItem;
        private ToolStripMenuItem userPrivilegeSettingsToolStripMenuItem;
        private ToolStripMenuItem UserSettingsToolStripMenuItem;
        private ToolStripMenuItem videoTutorialToolStripMenuItem;
        private ToolStripMenuItem wholeClassTimetableWithoutTeacherToolStripMenuItem;
        private ToolStripMenuItem wholeClassTimetableWithTeacherToolStripMenuItem;
        private ToolStripMenuItem wholeTeacherTimetableWithoutSubjectToolStripMenuItem;
        private ToolStripMenuItem wholeTeacherTimetableWithSubjectToolStripMenuItem;
        /// <summary>
        /// Set as the menu strip's MdiWindowListItem, so WinForms itself fills this menu with an
        /// entry for each open MDI child; no handler is attached.
        /// </summary>
        private ToolStripMenuItem windowToolStripMenuItem;
        private ToolStripMenuItem workAllotmentDetailsChecklistForTeachersToolStripMenuItem;
        private ToolStripMenuItem workAllotmentDetailsForClassToolStripMenuItem;

        /// <summary>
        /// Raised by sqlRestore_Complete. Handlers receive the sender of the original server
        /// message, not this form.
        /// </summary>
        public event EventHandler<Microsoft.SqlServer.Management.Common.ServerMessageEventArgs> Complete;
        /// <summary>
        /// Raised by sqlRestore_PercentComplete with the sender and progress arguments passed
        /// through unchanged.
        /// </summary>
        public event EventHandler<PercentCompleteEventArgs> PercentComplete;

        /// <summary>
        /// Only builds the controls. Menu locking, the school id and the login all happen in the
        /// Load handler, which runs when the window is first shown.
        /// </summary>
        public MDITalviRioTimeTable()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Single-instance opener; most menu handlers below repeat this pattern.
        /// Application.OpenForms is searched by the form's Name, and the as cast turns a missing
        /// form, or one of another type under that name, into null. When nothing is found, the
        /// freshly built form becomes an MDI child and is shown. Otherwise the open form is brought
        /// to the front and the new instance is never shown. The lookup only works while the form's
        /// Name equals the string passed here.
        /// </summary>
        private void aboutTalviRioTimeTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAboutUs newForm = new frmAboutUs();
            frmAboutUs openForm = Application.OpenForms["frmAboutUs"] as frmAboutUs;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        /// <summary>
        /// Lines up the icons of minimized MDI children along the bottom of the client area.
        /// </summary>
        private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            base.LayoutMdi(MdiLayout.ArrangeIcons);
        }

        /// <summary>
        /// Opens the timetable generator from Time Table &gt; Auto Generation. EnableUserMenuItems
        /// unlocks this item, together with the Time Table menu, for the privilege code
        /// AutoGeneration.
        /// </summary>
        private void autoGenerationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTimeTableGenerator newForm = new frmTimeTableGenerator();
            frmTimeTableGenerator openForm = Application.OpenForms["frmTimeTableGenerator"] as frmTimeTableGenerator;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        private void backUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }
       
        /// <summary>
        /// Stacks the open MDI children diagonally so each title bar stays visible.
        /// </summary>
        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            base.LayoutMdi(MdiLayout.Cascade);
        }

        /// <summary>
        /// Closes every MDI child except those whose Name is frmMenu or frmSelectSchool.
        /// MdiChildren returns a new array, so closing forms inside the loop does not disturb the
        /// iteration. A child that cancels its own FormClosing stays open. Load calls this right
        /// after showing frmMenu, so that form survives.
        /// </summary>
        public void ChangeMDIandMenuSettings()
        {
            foreach (Form form in base.MdiChildren)
            {
                if ((form.Name != "frmMenu") && (form.Name != "frmSelectSchool"))
                {
                    form.Close();
                }
            }
        }

        /// <summary>
        /// Same single-instance pattern, except that MdiParent is set before the check; the outcome
        /// is unchanged because the new instance is shown only when no open form is found. Change
        /// Password sits on the top-level bar and no Disable method in this class turns it off.
        /// </summary>
        private void changePasswordToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            frmChangePassword newForm = new frmChangePassword();
            frmChangePassword openForm = Application.OpenForms["frmChangePassword"] as frmChangePassword;
            newForm.MdiParent = this;
            if (openForm == null)
            {
                newForm.Show();
            }
            else
            {
                openForm.Activate();
            }
        }

        /// <summary>
        /// Reports &gt; Class Teachers list, unlocked by privilege code ClassTeacherList. The
        /// Reports menu itself needs the code Report as well before the item can be reached.
        /// </summary>
        private void classTeachersListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptClassTeachersReport newForm = new rptClassTeachersReport();
            rptClassTeachersReport openForm = Application.OpenForms["rptClassTeachersReport"] as rptClassTeachersReport;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        /// <summary>
        /// Allotment &gt; Class Wise Entry. The code ClassWiseAllotment enables both this item and
        /// the Allotment menu.
        /// </summary>
        private void classWiseEntryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmClassAllotment newForm = new frmClassAllotment();
            frmClassAllotment openForm = Application.OpenForms["frmClassAllotment"] as frmClassAllotment;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        /// <summary>
        /// Time Table &gt; Manual Generation &gt; Class Wise. The code ManualClassWise enables only
        /// this leaf. Its two parents need ManualGeneration, which also enables Time Table, before
        /// the item is reachable.
        /// </summary>
        private void classWiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmClassWiseEditing newForm = new frmClassWiseEditing();
            frmClassWiseEditing openForm = Application.OpenForms["frmClassWiseEditing"] as frmClassWiseEditing;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        /// <summary>
        /// Unlike ChangeMDIandMenuSettings, this closes every child, frmMenu included.
        /// </summary>
        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form form in base.MdiChildren)
            {
                form.Close();
            }
        }

        /// <summary>
        /// Restarts the whole process instead of resetting state here. The static MDIObj, school id
        /// and logged-in user are therefore cleared along with the old process.
        /// </summary>
        private void closeSchoolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Restart();
        }

        /// <summary>
        /// Launches the Windows HTML Help viewer on the .chm in the startup folder; F1 reaches it
        /// through the Contents item's shortcut. Process.Start throws if hh.exe cannot be started,
        /// and nothing here catches that exception.
        /// </summary>
        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("hh.exe", Application.StartupPath + @"\AcademicXTimeTableHelp.chm");
        }

        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Public method that is also the whole body of the Create School click handler. It follows
        /// the same single-instance pattern for frmSchoolInfo.
        /// </summary>
        public void CreateSchoolLoad()
        {
            frmSchoolInfo newForm = new frmSchoolInfo();
            frmSchoolInfo openForm = Application.OpenForms["frmSchoolInfo"] as frmSchoolInfo;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        private void createSchoolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CreateSchoolLoad();
        }

        /// <summary>
        /// Despite its name, this handles Substitution &gt; Generation (GenerateToolStripMenuItem),
        /// as wired in InitializeComponent. The code Generation enables that item and the
        /// Substitution menu.
        /// </summary>
        private void createToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSubstitution newForm = new frmSubstitution();
            frmSubstitution openForm = Application.OpenForms["frmSubstitution"] as frmSubstitution;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        private void CutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// User Settings &gt; Default Privilege Settings. No privilege code in EnableUserMenuItems
        /// targets this item, so its Enabled flag keeps the designer default. Whether it can be
        /// reached depends only on the User Settings parent.
        /// </summary>
        private void defaultPrivilegeSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDefaultPrivilegeSettings newForm = new frmDefaultPrivilegeSettings();
            frmDefaultPrivilegeSettings openForm = Application.OpenForms["frmDefaultPrivilegeSettings"] as frmDefaultPrivilegeSettings;
            newForm.MdiParent = this;
            if (openForm == null)
            {
                newForm.Show();
            }
            else
            {
                openForm.Activate();
            }
        }

        private void deleteAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void deleteSchoolToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Counterpart of EnableCreateAndSelect. It touches only the two School leaves and leaves
        /// the School menu and its other items as they were.
        /// </summary>
        public void DisableCreateAndSelect()
        {
            this.createSchoolToolStripMenuItem.Enabled = false;
            this.selectSchoolToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Turns off 29 items: the Settings, Allotment and Substitution leaves, all sixteen Reports
        /// entries, and the Time Table items including the Manual Generation and Delete submenus
        /// and their leaves. Delete All, the top-level menus, the School and User Settings leaves,
        /// and Close School are not touched. EnableUserMenuItems calls this first so that only
        /// privileges present in the table come back on.
        /// </summary>
        public void DisableInnerMenuItems()
        {
            this.generalToolStripMenuItem.Enabled = false;
            this.subjectPeriodSttingsToolStripMenuItem.Enabled = false;
            this.CombinedsubjectToolStripMenuItem.Enabled = false;
            this.labBifurcationToolStripMenuItem.Enabled = false;
            this.classWiseEntryToolStripMenuItem.Enabled = false;
            this.teacherWiseEntryToolStripMenuItem.Enabled = false;
            this.GenerateToolStripMenuItem.Enabled = false;
            this.autoGenerationToolStripMenuItem.Enabled = false;
            this.manualGenerationToolStripMenuItem.Enabled = false;
            this.classWiseToolStripMenuItem.Enabled = false;
            this.teacherWiseToolStripMenuItem.Enabled = false;
            this.deleteTimeTableToolStripMenuItem.Enabled = false;
            this.generatingPartOnlyToolStripMenuItem.Enabled = false;
            this.workAllotmentDetailsForClassToolStripMenuItem.Enabled = false;
            this.workAllotmentDetailsChecklistForTeachersToolStripMenuItem.Enabled = false;
            this.subjectWiseTeacherReportToolStripMenuItem.Enabled = false;
            this.teachersAddressDetailsToolStripMenuItem.Enabled = false;
            this.classTeachersListToolStripMenuItem.Enabled = false;
            this.singleTeacherTimetableToolStripMenuItem.Enabled = false;
            this.singleClassTimetableToolStripMenuItem.Enabled = false;
            this.labTimetableToolStripMenuItem.Enabled = false;
            this.wholeTeacherTimetableWithoutSubjectToolStripMenuItem.Enabled = false;
            this.wholeTeacherTimetableWithSubjectToolStripMenuItem.Enabled = false;
            this.wholeClassTimetableWithoutTeacherToolStripMenuItem.Enabled = false;
            this.wholeClassTimetableWithTeacherToolStripMenuItem.Enabled = false;
            this.freeTeachersListToolStripMenuItem.Enabled = false;
            this.substitutionListToolStripMenuItem.Enabled = false;
            this.leaveTeacherReportToolStripMenuItem.Enabled = false;
            this.extraWorkTeacherReportToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Locks five School entries (all but Close School) and the six top-level menus Settings,
        /// Allotment, Time Table, Substitution, Reports and User Settings. Close School is left
        /// alone, which is why Load disables it separately. EnableMenuItems restores the six menus.
        /// EnableCreateAndSelect restores only Create and Select; Edit, Delete and Back Up come
        /// back only through their privilege codes.
        /// </summary>
        public void DisableMenuItems()
        {
            frmMenu menu = new frmMenu();
            this.createSchoolToolStripMenuItem.Enabled = false;
            this.selectSchoolToolStripMenuItem.Enabled = false;
            this.deleteSchoolToolStripMenuItem.Enabled = false;
            this.editSchoolToolStripMenuItem.Enabled = false;
            this.backUpToolStripMenuItem.Enabled = false;
            this.SettingsToolStripMenuItem.Enabled = false;
            this.allotmentToolStripMenuItem.Enabled = false;
            this.timeTableToolStripMenuItem.Enabled = false;
            this.substitutionToolStripMenuItem.Enabled = false;
            this.reportsToolStripMenuItem.Enabled = false;
            this.UserSettingsToolStripMenuItem.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void editSchoolToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        public void EnableCloseSchool()
        {
            this.closeSchoolToolStripMenuItem.Enabled = true;
        }

        public void EnableCreateAndSelect()
        {
            this.createSchoolToolStripMenuItem.Enabled = true;
            this.selectSchoolToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Exact inverse of DisableInnerMenuItems for the same 29 items, plus Close School, which
        /// the disable side never touches. Top-level menus are not enabled here, so pair this with
        /// EnableMenuItems when the parents are disabled.
        /// </summary>
        public void EnableInnerMenuItems()
        {
            this.generalToolStripMenuItem.Enabled = true;
            this.subjectPeriodSttingsToolStripMenuItem.Enabled = true;
            this.CombinedsubjectToolStripMenuItem.Enabled = true;
            this.labBifurcationToolStripMenuItem.Enabled = true;
            this.classWiseEntryToolStripMenuItem.Enabled = true;
            this.teacherWiseEntryToolStripMenuItem.Enabled = true;
            this.GenerateToolStripMenuItem.Enabled = true;
            this.autoGenerationToolStripMenuItem.Enabled = true;
            this.manualGenerationToolStripMenuItem.Enabled = true;
            this.classWiseToolStripMenuItem.Enabled = true;
            this.teacherWiseToolStripMenuItem.Enabled = true;
            this.deleteTimeTableToolStripMenuItem.Enabled = true;
            this.generatingPartOnlyToolStripMenuItem.Enabled = true;
            this.workAllotmentDetailsForClassToolStripMenuItem.Enabled = true;
            this.workAllotmentDetailsChecklistForTeachersToolStripMenuItem.Enabled = true;
            this.subjectWiseTeacherReportToolStripMenuItem.Enabled = true;
            this.teachersAddressDetailsToolStripMenuItem.Enabled = true;
            this.classTeachersListToolStripMenuItem.Enabled = true;
            this.singleTeacherTimetableToolStripMenuItem.Enabled = true;
            this.singleClassTimetableToolStripMenuItem.Enabled = true;
            this.labTimetableToolStripMenuItem.Enabled = true;
            this.wholeTeacherTimetableWithoutSubjectToolStripMenuItem.Enabled = true;
            this.wholeTeacherTimetableWithSubjectToolStripMenuItem.Enabled = true;
            this.wholeClassTimetableWithoutTeacherToolStripMenuItem.Enabled = true;
            this.wholeClassTimetableWithTeacherToolStripMenuItem.Enabled = true;
            this.freeTeachersListToolStripMenuItem.Enabled = true;
            this.substitutionListToolStripMenuItem.Enabled = true;
            this.leaveTeacherReportToolStripMenuItem.Enabled = true;
            this.extraWorkTeacherReportToolStripMenuItem.Enabled = true;
            this.closeSchoolToolStripMenuItem.Enabled = true;

        }

        /// <summary>
        /// Re-enables the six top-level menus that DisableMenuItems turned off, plus Close School.
        /// Their leaves keep whatever state DisableInnerMenuItems or EnableUserMenuItems last left
        /// them in.
        /// </summary>
        public void EnableMenuItems()
        {
            this.SettingsToolStripMenuItem.Enabled = true;
            this.allotmentToolStripMenuItem.Enabled = true;
            this.timeTableToolStripMenuItem.Enabled = true;
            this.substitutionToolStripMenuItem.Enabled = true;
            this.reportsToolStripMenuItem.Enabled = true;
            this.UserSettingsToolStripMenuItem.Enabled = true;
            this.closeSchoolToolStripMenuItem.Enabled = true;

        }

        /// <summary>
        /// Applies the logged-in user's privileges by reading the rows stored for
        /// UserLoginSP.UserName. If there is at least one row, it first switches off the 29 inner
        /// items, then turns items back on by the privilege code in each row. With no rows nothing
        /// changes at all, so the menus keep their previous state. Rows only ever turn items on.
        /// Parent menus that DisableInnerMenuItems does not touch stay as they were unless a code
        /// enables them. Repeated codes are harmless and codes matching no branch are ignored.
        /// </summary>
        public void EnableUserMenuItems()
        {
            DataTable table = new UserPrivilegeSP().UserPrivilegeViewAllByUserName(UserLoginSP.UserName);
            if (table.Rows.Count > 0)
            {
                this.DisableInnerMenuItems();
                foreach (DataRow row in table.Rows)
                {
                    // Relies on column order: index 2 must hold the privilege code. The
                    // comparisons below are ordinal and case-sensitive, so stored codes must match
                    // exactly, including the lowercase w in wholeTrttblwSub and the spelling
                    // UserPrevilageSettings.
                    string privilegeCode = row.ItemArray[2].ToString();
                    if (privilegeCode != null)
                    {
                        // Combined is handled in the else branch at the end. Every other code runs
                        // down this chain, where a code matches at most one branch.
                        if (!(privilegeCode == "Combined"))
                        {
                            if (privilegeCode == "LabBifurcation")
                            {
                                this.allotmentToolStripMenuItem.Enabled = true;
                                this.labBifurcationToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "ClassWiseAllotment")
                            {
                                this.allotmentToolStripMenuItem.Enabled = true;
                                this.classWiseEntryToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "TeacherWiseAllotment")
                            {
                                this.allotmentToolStripMenuItem.Enabled = true;
                                this.teacherWiseEntryToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "Report")
                            {
                                // Worked example: rows Report and SglClassTimeTbl open the Reports
                                // menu with only Single Class Timetable enabled inside it, because
                                // every report leaf was switched off above. Report alone enables
                                // the menu with all its entries disabled.
                                this.reportsToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "WAltmtDtlsClass")
                            {
                                this.workAllotmentDetailsForClassToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "WAltmtDtlsTeacher")
                            {
                                this.workAllotmentDetailsChecklistForTeachersToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "SubWiseTeacherReport")
                            {
                                this.subjectWiseTeacherReportToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "TeacherAddressDtls")
                            {
                                this.teachersAddressDetailsToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "SglClassTimeTbl")
                            {
                                this.singleClassTimetableToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "ClassTeacherList")
                            {
                                this.classTeachersListToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "SglTrTimeTbl")
                            {
                                this.singleTeacherTimetableToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "LabTimetable")
                            {
                                this.labTimetableToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "WholeTrttblwoSub")
                            {
                                this.wholeTeacherTimetableWithoutSubjectToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "WholeClsttblwoTeacher")
                            {
                                this.wholeClassTimetableWithoutTeacherToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "WholeClsttblwTeacher")
                            {
                                this.wholeClassTimetableWithTeacherToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "FreeTeacher")
                            {
                                this.freeTeachersListToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "SubstitutionList")
                            {
                                this.substitutionListToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "LeaveTeacher")
                            {
                                this.leaveTeacherReportToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "ExtraWorkTr")
                            {
                                this.extraWorkTeacherReportToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "wholeTrttblwSub")
                            {
                                this.wholeTeacherTimetableWithSubjectToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "CreateSchool")
                            {
                                // The School codes also enable the School menu. It still stays
                                // hidden, because it starts with Visible set to false and nothing
                                // in this class changes that.
                                this.schoolToolStripMenuItem.Enabled = true;
                                this.createSchoolToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "EditSchool")
                            {
                                this.schoolToolStripMenuItem.Enabled = true;
                                this.editSchoolToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "DeleteSchool")
                            {
                                this.schoolToolStripMenuItem.Enabled = true;
                                this.deleteSchoolToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "BackUp")
                            {
                                this.schoolToolStripMenuItem.Enabled = true;
                                this.backUpToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "GeneralSettings")
                            {
                                this.SettingsToolStripMenuItem.Enabled = true;
                                this.generalToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "SubjectPeriodSettings")
                            {
                                this.SettingsToolStripMenuItem.Enabled = true;
                                this.subjectPeriodSttingsToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "Generation")
                            {
                                // Generation lives under the Substitution menu, so this code
                                // enables that parent rather than Time Table.
                                this.substitutionToolStripMenuItem.Enabled = true;
                                this.GenerateToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "AutoGeneration")
                            {
                                this.timeTableToolStripMenuItem.Enabled = true;
                                this.autoGenerationToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "ManualGeneration")
                            {
                                this.timeTableToolStripMenuItem.Enabled = true;
                                this.manualGenerationToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "ManualClassWise")
                            {
                                this.classWiseToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "ManualTeacherWise")
                            {
                                this.teacherWiseToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "Delete")
                            {
                                // Enables the Delete submenu and Time Table but not the submenu's
                                // children. TimeTable Only needs its own code, and Delete All has
                                // no code, so it keeps whatever state it already had.
                                this.deleteTimeTableToolStripMenuItem.Enabled = true;
                                this.timeTableToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "TimeTableOnly")
                            {
                                this.generatingPartOnlyToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "UserCreation")
                            {
                                // Enables the User Settings parent as well. Default Privilege
                                // Settings under it has no code of its own.
                                this.UserSettingsToolStripMenuItem.Enabled = true;
                                this.userCreationToolStripMenuItem.Enabled = true;
                            }
                            else if (privilegeCode == "UserPrevilageSettings")
                            {
                                this.UserSettingsToolStripMenuItem.Enabled = true;
                                this.userPrivilegeSettingsToolStripMenuItem.Enabled = true;
                            }
                        }
                        else
                        {
                            // The Combined code opens Allotment and its Combined Teacher/Subject
                            // entry.
                            this.allotmentToolStripMenuItem.Enabled = true;
                            this.CombinedsubjectToolStripMenuItem.Enabled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Exits without asking, unlike the Exit item on the menu bar.
        /// </summary>
        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Asks first. Application.Exit then closes the main window with
        /// CloseReason.ApplicationExitCall, which the closing handler lets through without calling
        /// Exit again.
        /// </summary>
        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Do you want to exit?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Reports &gt; Extra Work Teacher Report, unlocked by code ExtraWorkTr.
        /// </summary>
        private void extraWorkTeacherReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptExtraWork newForm = new rptExtraWork();
            rptExtraWork openForm = Application.OpenForms["rptExtraWork"] as rptExtraWork;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        /// <summary>
        /// Reports &gt; Free Teachers list, unlocked by code FreeTeacher.
        /// </summary>
        private void freeTeachersListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptFreeTeacherList newForm = new rptFreeTeacherList();
            rptFreeTeacherList openForm = Application.OpenForms["rptFreeTeacherList"] as rptFreeTeacherList;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        /// <summary>
        /// Settings &gt; General Settings. The code GeneralSettings also enables the Settings menu.
        /// </summary>
        private void generalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmGeneralSettings newForm = new frmGeneralSettings();
            frmGeneralSettings openForm = Application.OpenForms["frmGeneralSettings"] as frmGeneralSettings;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        /// <summary>
        /// Time Table &gt; Delete &gt; TimeTable Only, unlocked by code TimeTableOnly. Nothing is
        /// removed unless the user answers Yes. TimetableDeleteAll runs on the UI thread, and any
        /// exception from it is not caught here.
        /// </summary>
        private void generatingPartOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Do you want to delete timetable?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                new TimeTableSP().TimetableDeleteAll();
            }
        }

        /// <summary>
        /// Designer-style construction. It creates every menu item, nests them through
        /// DropDownItems, wires the Click handlers, and sets the form up as a maximized, centred
        /// MDI container whose Window menu lists open children. Several handler names differ from
        /// their items: Combined Teacher/Subject calls subjectToolStripMenuItem_Click, Substitution
        /// &gt; Generation calls createToolStripMenuItem_Click, User Privilege Settings calls
        /// userPrevilageSettingsToolStripMenuItem_Click, and About calls
        /// aboutTalviRioTimeTableToolStripMenuItem_Click. Layout is suspended while items are added
        /// and resumed at the end. Load and FormClosing are attached last. Video Tutorial is built
        /// disabled and hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDITalviRioTimeTable));
            this.menuStrip1 = new MenuStrip();
            this.schoolToolStripMenuItem = new ToolStripMenuItem();
            this.createSchoolToolStripMenuItem = new ToolStripMenuItem();
            this.selectSchoolToolStripMenuItem = new ToolStripMenuItem();
            this.editSchoolToolStripMenuItem = new ToolStripMenuItem();
            this.deleteSchoolToolStripMenuItem = new ToolStripMenuItem();
            this.closeSchoolToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.backUpToolStripMenuItem = new ToolStripMenuItem();
            this.SettingsToolStripMenuItem = new ToolStripMenuItem();
            this.generalToolStripMenuItem = new ToolStripMenuItem();
            this.subjectPeriodSttingsToolStripMenuItem = new ToolStripMenuItem();
            this.allotmentToolStripMenuItem = new ToolStripMenuItem();
            this.CombinedsubjectToolStripMenuItem = new ToolStripMenuItem();
            this.labBifurcationToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.classWiseEntryToolStripMenuItem = new ToolStripMenuItem();
            this.teacherWiseEntryToolStripMenuItem = new ToolStripMenuItem();
            this.timeTableToolStripMenuItem = new ToolStripMenuItem();
            this.autoGenerationToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.manualGenerationToolStripMenuItem = new ToolStripMenuItem();
            this.classWiseToolStripMenuItem = new ToolStripMenuItem();
            this.teacherWiseToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.deleteTimeTableToolStripMenuItem = new ToolStripMenuItem();
            this.generatingPartOnlyToolStripMenuItem = new ToolStripMenuItem();
            this.deleteAllToolStripMenuItem = new ToolStripMenuItem();
            this.substitutionToolStripMenuItem = new ToolStripMenuItem();
            this.GenerateToolStripMenuItem = new ToolStripMenuItem();
            this.reportsToolStripMenuItem = new ToolStripMenuItem();
            this.workAllotmentDetailsForClassToolStripMenuItem = new ToolStripMenuItem();
            this.workAllotmentDetailsChecklistForTeachersToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.subjectWiseTeacherReportToolStripMenuItem = new ToolStripMenuItem();
            this.teachersAddressDetailsToolStripMenuItem = new ToolStripMenuItem();
            this.classTeachersListToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.singleTeacherTimetableToolStripMenuItem = new ToolStripMenuItem();
            this.singleClassTimetableToolStripMenuItem = new ToolStripMenuItem();
            this.labTimetableToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.wholeTeacherTimetableWithoutSubjectToolStripMenuItem = new ToolStripMenuItem();
            this.wholeTeacherTimetableWithSubjectToolStripMenuItem = new ToolStripMenuItem();
            this.wholeClassTimetableWithoutTeacherToolStripMenuItem = new ToolStripMenuItem();
            this.wholeClassTimetableWithTeacherToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.freeTeachersListToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.substitutionListToolStripMenuItem = new ToolStripMenuItem();
            this.leaveTeacherReportToolStripMenuItem = new ToolStripMenuItem();
            this.extraWorkTeacherReportToolStripMenuItem = new ToolStripMenuItem();
            this.UserSettingsToolStripMenuItem = new ToolStripMenuItem();
            this.userCreationToolStripMenuItem = new ToolStripMenuItem();
            this.userPrivilegeSettingsToolStripMenuItem = new ToolStripMenuItem();
            this.defaultPrivilegeSettingsToolStripMenuItem = new ToolStripMenuItem();
            this.changePasswordToolStripMenuItem = new ToolStripMenuItem();
            this.sendMailToolStripMenuItem = new ToolStripMenuItem();
            this.windowToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.contentsToolStripMenuItem = new ToolStripMenuItem();
            this.videoTutorialToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem1 = new ToolStripMenuItem();
            this.saveBackupDialog = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            base.SuspendLayout();
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.schoolToolStripMenuItem, this.SettingsToolStripMenuItem, this.allotmentToolStripMenuItem, this.timeTableToolStripMenuItem, this.substitutionToolStripMenuItem, this.reportsToolStripMenuItem, this.UserSettingsToolStripMenuItem, this.changePasswordToolStripMenuItem, this.sendMailToolStripMenuItem, this.windowToolStripMenuItem, this.helpToolStripMenuItem, this.exitToolStripMenuItem1 });
            this.menuStrip1.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.MdiWindowListItem = this.windowToolStripMenuItem;
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new Size(0x436, 0x17);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            this.schoolToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.createSchoolToolStripMenuItem, this.selectSchoolToolStripMenuItem, this.editSchoolToolStripMenuItem, this.deleteSchoolToolStripMenuItem, this.closeSchoolToolStripMenuItem, this.toolStripSeparator9, this.backUpToolStripMenuItem });
            this.schoolToolStripMenuItem.Name = "schoolToolStripMenuItem";
            this.schoolToolStripMenuItem.Size = new Size(0x37, 0x13);
            this.schoolToolStripMenuItem.Text = "School";
            this.schoolToolStripMenuItem.Visible = false;
            this.schoolToolStripMenuItem.Click += new EventHandler(this.schoolToolStripMenuItem_Click);
            this.createSchoolToolStripMenuItem.Name = "createSchoolToolStripMenuItem";
            this.createSchoolToolStripMenuItem.ShowShortcutKeys = false;
            this.createSchoolToolStripMenuItem.Size = new Size(0x92, 0x16);
            this.createSchoolToolStripMenuItem.Text = "Create School";
            this.createSchoolToolStripMenuItem.Click += new EventHandler(this.createSchoolToolStripMenuItem_Click);
            this.selectSchoolToolStripMenuItem.Name = "selectSchoolToolStripMenuItem";
            this.selectSchoolToolStripMenuItem.Size = new Size(0x92, 0x16);
            this.selectSchoolToolStripMenuItem.Text = "Select School";
            this.selectSchoolToolStripMenuItem.Click += new EventHandler(this.selectSchoolToolStripMenuItem_Click);
            this.editSchoolToolStripMenuItem.Name = "editSchoolToolStripMenuItem";
            this.editSchoolToolStripMenuItem.Size = new Size(0x92, 0x16);
            this.editSchoolToolStripMenuItem.Text = "Edit School";
            this.editSchoolToolStripMenuItem.Click += new EventHandler(this.editSchoolToolStripMenuItem_Click);
            this.deleteSchoolToolStripMenuItem.Name = "deleteSchoolToolStripMenuItem";
            this.deleteSchoolToolStripMenuItem.Size = new Size(0x92, 0x16);
            this.deleteSchoolToolStripMenuItem.Text = "Delete School";
            this.deleteSchoolToolStripMenuItem.Click += new EventHandler(this.deleteSchoolToolStripMenuItem_Click);
            this.closeSchoolToolStripMenuItem.Name = "closeSchoolToolStripMenuItem";
            this.closeSchoolToolStripMenuItem.Size = new Size(0x92, 0x16);
            this.closeSchoolToolStripMenuItem.Text = "Close School";
            this.closeSchoolToolStripMenuItem.Click += new EventHandler(this.closeSchoolToolStripMenuItem_Click);
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(0x8f, 6);
            this.backUpToolStripMenuItem.Name = "backUpToolStripMenuItem";
            this.backUpToolStripMenuItem.Size = new Size(0x92, 0x16);
            this.backUpToolStripMenuItem.Text = "Back Up";
            this.backUpToolStripMenuItem.Click += new EventHandler(this.backUpToolStripMenuItem_Click);
            this.SettingsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.generalToolStripMenuItem, this.subjectPeriodSttingsToolStripMenuItem });
            this.SettingsToolStripMenuItem.Name = "SettingsToolStripMenuItem";
            this.SettingsToolStripMenuItem.Size = new Size(0x3d, 0x13);
            this.SettingsToolStripMenuItem.Text = "Settings";
            this.SettingsToolStripMenuItem.Visible = false;
            this.generalToolStripMenuItem.Name = "generalToolStripMenuItem";
            this.generalToolStripMenuItem.Size = new Size(0xc3, 0x16);
            this.generalToolStripMenuItem.Text = "General Settings";
            this.generalToolStripMenuItem.Click += new EventHandler(this.generalToolStripMenuItem_Click);
            this.subjectPeriodSttingsToolStripMenuItem.Name = "subjectPeriodSttingsToolStripMenuItem";
            this.subjectPeriodSttingsToolStripMenuItem.Size = new Size(0xc3, 0x16);
            this.subjectPeriodSttingsToolStripMenuItem.Text = "Subject Period Settings";
            this.subjectPeriodSttingsToolStripMenuItem.Click += new EventHandler(this.subjectPeriodSttingsToolStripMenuItem_Click);
            this.allotmentToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.CombinedsubjectToolStripMenuItem, this.labBifurcationToolStripMenuItem, this.toolStripSeparator7, this.classWiseEntryToolStripMenuItem, this.teacherWiseEntryToolStripMenuItem });
            this.allotmentToolStripMenuItem.Name = "allotmentToolStripMenuItem";
            this.allotmentToolStripMenuItem.Size = new Size(0x48, 0x13);
            this.allotmentToolStripMenuItem.Text = "Allotment";
            this.allotmentToolStripMenuItem.Visible = false;
            this.CombinedsubjectToolStripMenuItem.Name = "CombinedsubjectToolStripMenuItem";
            this.CombinedsubjectToolStripMenuItem.Size = new Size(0xdb, 0x16);
            this.CombinedsubjectToolStripMenuItem.Text = "Combined Teacher/Subject";
            this.CombinedsubjectToolStripMenuItem.Click += new EventHandler(this.subjectToolStripMenuItem_Click);
            this.labBifurcationToolStripMenuItem.Name = "labBifurcationToolStripMenuItem";
            this.labBifurcationToolStripMenuItem.Size = new Size(0xdb, 0x16);
            this.labBifurcationToolStripMenuItem.Text = "Lab Bifurcation";
            this.labBifurcationToolStripMenuItem.Click += new EventHandler(this.labBifurcationToolStripMenuItem_Click);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(0xd8, 6);
            this.classWiseEntryToolStripMenuItem.Name = "classWiseEntryToolStripMenuItem";
            this.classWiseEntryToolStripMenuItem.Size = new Size(0xdb, 0x16);
            this.classWiseEntryToolStripMenuItem.Text = "Class Wise Entry";
            this.classWiseEntryToolStripMenuItem.Click += new EventHandler(this.classWiseEntryToolStripMenuItem_Click);
            this.teacherWiseEntryToolStripMenuItem.Name = "teacherWiseEntryToolStripMenuItem";
            this.teacherWiseEntryToolStripMenuItem.Size = new Size(0xdb, 0x16);
            this.teacherWiseEntryToolStripMenuItem.Text = "Teacher Wise Entry";
            this.teacherWiseEntryToolStripMenuItem.Click += new EventHandler(this.teacherWiseEntryToolStripMenuItem_Click);
            this.timeTableToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.autoGenerationToolStripMenuItem, this.toolStripSeparator6, this.manualGenerationToolStripMenuItem, this.toolStripSeparator8, this.deleteTimeTableToolStripMenuItem });
            this.timeTableToolStripMenuItem.Name = "timeTableToolStripMenuItem";
            this.timeTableToolStripMenuItem.Size = new Size(0x4e, 0x13);
            this.timeTableToolStripMenuItem.Text = "Time Table";
            this.timeTableToolStripMenuItem.Visible = false;
            this.autoGenerationToolStripMenuItem.Name = "autoGenerationToolStripMenuItem";
            this.autoGenerationToolStripMenuItem.Size = new Size(0xaf, 0x16);
            this.autoGenerationToolStripMenuItem.Text = "Auto Generation";
            this.autoGenerationToolStripMenuItem.Click += new EventHandler(this.autoGenerationToolStripMenuItem_Click);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(0xac, 6);
            this.manualGenerationToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.classWiseToolStripMenuItem, this.teacherWiseToolStripMenuItem });
            this.manualGenerationToolStripMenuItem.Name = "manualGenerationToolStripMenuItem";
            this.manualGenerationToolStripMenuItem.Size = new Size(0xaf, 0x16);
            this.manualGenerationToolStripMenuItem.Text = "Manual Generation";
            this.classWiseToolStripMenuItem.Name = "classWiseToolStripMenuItem";
            this.classWiseToolStripMenuItem.Size = new Size(144, 0x16);
            this.classWiseToolStripMenuItem.Text = "Class Wise";
            this.classWiseToolStripMenuItem.Click += new EventHandler(this.classWiseToolStripMenuItem_Click);
            this.teacherWiseToolStripMenuItem.Name = "teacherWiseToolStripMenuItem";
            this.teacherWiseToolStripMenuItem.Size = new Size(144, 0x16);
            this.teacherWiseToolStripMenuItem.Text = "Teacher Wise";
            this.teacherWiseToolStripMenuItem.Click += new EventHandler(this.teacherWiseToolStripMenuItem_Click);
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(0xac, 6);
            this.deleteTimeTableToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.generatingPartOnlyToolStripMenuItem, this.deleteAllToolStripMenuItem });
            this.deleteTimeTableToolStripMenuItem.Name = "deleteTimeTableToolStripMenuItem";
            this.deleteTimeTableToolStripMenuItem.Size = new Size(0xaf, 0x16);
            this.deleteTimeTableToolStripMenuItem.Text = "Delete ";
            this.generatingPartOnlyToolStripMenuItem.Name = "generatingPartOnlyToolStripMenuItem";
            this.generatingPartOnlyToolStripMenuItem.Size = new Size(0x9e, 0x16);
            this.generatingPartOnlyToolStripMenuItem.Text = "TimeTable Only";
            this.generatingPartOnlyToolStripMenuItem.Click += new EventHandler(this.generatingPartOnlyToolStripMenuItem_Click);
            this.deleteAllToolStripMenuItem.Name = "deleteAllToolStripMenuItem";
            this.deleteAllToolStripMenuItem.Size = new Size(0x9e, 0x16);
            this.deleteAllToolStripMenuItem.Text = "Delete All";
            this.deleteAllToolStripMenuItem.Click += new EventHandler(this.deleteAllToolStripMenuItem_Click);
            this.substitutionToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.GenerateToolStripMenuItem });
            this.substitutionToolStripMenuItem.Name = "substitutionToolStripMenuItem";
            this.substitutionToolStripMenuItem.Size = new Size(0x53, 0x13);
            this.substitutionToolStripMenuItem.Text = "Substitution";
            this.substitutionToolStripMenuItem.Visible = false;
            this.substitutionToolStripMenuItem.Click += new EventHandler(this.substitutionToolStripMenuItem_Click);
            this.GenerateToolStripMenuItem.Name = "GenerateToolStripMenuItem";
            this.GenerateToolStripMenuItem.Size = new Size(0x84, 0x16);
            this.GenerateToolStripMenuItem.Text = "Generation";
            this.GenerateToolStripMenuItem.Click += new EventHandler(this.createToolStripMenuItem_Click);
            this.reportsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { 
                this.workAllotmentDetailsForClassToolStripMenuItem, this.workAllotmentDetailsChecklistForTeachersToolStripMenuItem, this.toolStripSeparator1, this.subjectWiseTeacherReportToolStripMenuItem, this.teachersAddressDetailsToolStripMenuItem, this.classTeachersListToolStripMenuItem, this.toolStripSeparator2, this.singleTeacherTimetableToolStripMenuItem, this.singleClassTimetableToolStripMenuItem, this.labTimetableToolStripMenuItem, 
                this.toolStripSeparator3, this.wholeTeacherTimetableWithoutSubjectToolStripMenuItem, this.wholeTeacherTimetableWithSubjectToolStripMenuItem, this.wholeClassTimetableWithoutTeacherToolStripMenuItem, this.wholeClassTimetableWithTeacherToolStripMenuItem, this.toolStripSeparator4, this.freeTeachersListToolStripMenuItem, this.toolStripSeparator5, this.substitutionListToolStripMenuItem, this.leaveTeacherReportToolStripMenuItem, 
                this.extraWorkTeacherReportToolStripMenuItem
             });
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Size = new Size(0x3b, 0x13);
            this.reportsToolStripMenuItem.Text = "Reports";
            this.reportsToolStripMenuItem.Visible = false;
            this.workAllotmentDetailsForClassToolStripMenuItem.Name = "workAllotmentDetailsForClassToolStripMenuItem";
            this.workAllotmentDetailsForClassToolStripMenuItem.Size = new Size(0x132, 0x16);
            this.workAllotmentDetailsForClassToolStripMenuItem.Text = "Work Allotment Details -- For Class";
            this.workAllotmentDetailsForClassToolStripMenuItem.Click += new EventHandler(this.workAllotmentDetailsForClassToolStripMenuItem_Click);
            this.workAllotmentDetailsChecklistForTeachersToolStripMenuItem.Name = "workAllotmentDetailsChecklistForTeachersToolStripMenuItem";
            this.workAllotmentDetailsChecklistForTeachersToolStripMenuItem.Size = new Size(0x132, 0x16);
            this.workAllotmentDetailsChecklistForTeachersToolStripMenuItem.Text = "Work Allotment Details - For Teachers ";
            this.workAllotmentDetailsChecklistForTeachersToolStripMenuItem.Click += new EventHandler(this.workAllotmentDetailsChecklistForTeachersToolStripMenuItem_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(0x12f, 6);
            this.subjectWiseTeacherReportToolStripMenuItem.Name = "subjectWiseTeacherReportToolStripMenuItem";
            this.subjectWiseTeacherReportToolStripMenuItem.Size = new Size(0x132, 0x16);
            this.subjectWiseTeacherReportToolStripMenuItem.Text = "Subject Wise Teacher Report";
            this.subjectWiseTeacherReportToolStripMenuItem.Click += new EventHandler(this.subjectWiseTeacherReportToolStripMenuItem_Click);
            this.teachersAddressDetailsToolStripMenuItem.Name = "teachersAddressDetailsToolStripMenuItem";
            this.teachersAddressDetailsToolStripMenuItem.Size = new Size(0x132, 0x16);
            this.teachersAddressDetailsToolStripMenuItem.Text = "Teachers Address Details ";
            this.teachersAddressDetailsToolStripMenuItem.Click += new EventHandler(this.teachersAddressDetailsToolStripMenuItem_Click);
            this.classTeachersListToolStripMenuItem.Name = "classTeachersListToolStripMenuItem";
            this.classTeachersListToolStripMenuItem.Size = new Size(0x132, 0x16);
            this.classTeachersListToolStripMenuItem.Text = "Class Teachers list ";
            this.classTeachersListToolStripMenuItem.Click += new EventHandler(this.classTeachersListToolStripMenuItem_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(0x12f, 6);
            this.singleTeacherTimetableToolStripMenuItem.Name = "singleTeacherTimetableToolStripMenuItem";
            this.singleTeacherTimetableToolStripMenuItem.Size = new Size(0x132, 0x16);
            this.singleTeacherTimetableToolStripMenuItem.Text = "Single Teacher Timetable";
            this.singleTeacherTimetableToolStripMenuItem.Click += new EventHandler(this.singleTeacherTimetableToolStripMenuItem_Click);
            this.singleClassTimetableToolStripMenuItem.Name = "singleClassTimetableToolStripMenuItem";
            this.singleClassTimetableToolStripMenuItem.Size = new Size(0x132, 0x16);
            this.singleClassTimetableToolStripMenuItem.Text = "Single Class Timetable";
            this.singleClassTimetableToolStripMenuItem.Click += new EventHandler(this.singleClassTimetableToolStripMenuItem_Click);
            this.labTimetableToolStripMenuItem.Name = "labTimetableToolStripMenuItem";
            this.labTimetableToolStripMenuItem.Size = new Size(0x132, 0x16);
            this.labTimetableToolStripMenuItem.Text = "Lab/Other Room Timetable";
            this.labTimetableToolStripMenuItem.Click += new EventHandler(this.labTimetableToolStripMenuItem_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(0x12f, 6);
            this.wholeTeacherTimetableWithoutSubjectToolStripMenuItem.Name = "wholeTeacherTimetableWithoutSubjectToolStripMenuItem";
            this.wholeTeacherTimetableWithoutSubjectToolStripMenuItem.Size = new Size(0x132, 0x16);
            this.wholeTeacherTimetableWithoutSubjectToolStripMenuItem.Text = "Whole Teacher Timetable – Without Subject";
            this.wholeTeacherTimetableWithoutSubjectToolStripMenuItem.Click += new EventHandler(this.wholeTeacherTimetableWithoutSubjectToolStripMenuItem_Click);
            this.wholeTeacherTimetableWithSubjectToolStripMenuItem.Name = "wholeTeacherTimetableWithSubjectToolStripMenuItem";
            this.wholeTeacherTimetableWithSubjectToolStripMenuItem.Size = new Size(0x132, 0x16);
            this.wholeTeacherTimetableWithSubjectToolStripMenuItem.Text = "Whole Teacher Timetable – With Subject";
            this.wholeTeacherTimetableWithSubjectToolStripMenuItem.Click += new EventHandler(this.wholeTeacherTimetableWithSubjectToolStripMenuItem_Click);
            this.wholeClassTimetableWithoutTeacherToolStripMenuItem.Name = "wholeClassTimetableWithoutTeacherToolStripMenuItem";
            this.wholeClassTimetableWithoutTeacherToolStripMenuItem.Size = new Size(0x132, 0x16);
            this.wholeClassTimetableWithoutTeacherToolStripMenuItem.Text = "Whole Class Timetable – Without Teacher";
            this.wholeClassTimetableWithoutTeacherToolStripMenuItem.Click += new EventHandler(this.wholeClassTimetableWithoutTeacherToolStripMenuItem_Click);
            this.wholeClassTimetableWithTeacherToolStripMenuItem.Name = "wholeClassTimetableWithTeacherToolStripMenuItem";
            this.wholeClassTimetableWithTeacherToolStripMenuItem.Size = new Size(0x132, 0x16);
            this.wholeClassTimetableWithTeacherToolStripMenuItem.Text = "Whole Class Timetable – With Teacher";
            this.wholeClassTimetableWithTeacherToolStripMenuItem.Click += new EventHandler(this.wholeClassTimetableWithTeacherToolStripMenuItem_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(0x12f, 6);
            this.freeTeachersListToolStripMenuItem.Name = "freeTeachersListToolStripMenuItem";
            this.freeTeachersListToolStripMenuItem.Size = new Size(0x132, 0x16);
            this.freeTeachersListToolStripMenuItem.Text = "Free Teachers list ";
            this.freeTeachersListToolStripMenuItem.Click += new EventHandler(this.freeTeachersListToolStripMenuItem_Click);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(0x12f, 6);
            this.substitutionListToolStripMenuItem.Name = "substitutionListToolStripMenuItem";
            this.substitutionListToolStripMenuItem.Size = new Size(0x132, 0x16);
            this.substitutionListToolStripMenuItem.Text = "Substitution List";
            this.substitutionListToolStripMenuItem.Click += new EventHandler(this.substitutionListToolStripMenuItem_Click);
            this.leaveTeacherReportToolStripMenuItem.Name = "leaveTeacherReportToolStripMenuItem";
            this.leaveTeacherReportToolStripMenuItem.Size = new Size(0x132, 0x16);
            this.leaveTeacherReportToolStripMenuItem.Text = "Leave Teacher Report";
            this.leaveTeacherReportToolStripMenuItem.Click += new EventHandler(this.leaveTeacherReportToolStripMenuItem_Click);
            this.extraWorkTeacherReportToolStripMenuItem.Name = "extraWorkTeacherReportToolStripMenuItem";
            this.extraWorkTeacherReportToolStripMenuItem.Size = new Size(0x132, 0x16);
            this.extraWorkTeacherReportToolStripMenuItem.Text = "Extra Work Teacher Report";
            this.extraWorkTeacherReportToolStripMenuItem.Click += new EventHandler(this.extraWorkTeacherReportToolStripMenuItem_Click);
            this.UserSettingsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.userCreationToolStripMenuItem, this.userPrivilegeSettingsToolStripMenuItem, this.defaultPrivilegeSettingsToolStripMenuItem });
            this.UserSettingsToolStripMenuItem.Name = "UserSettingsToolStripMenuItem";
            this.UserSettingsToolStripMenuItem.Size = new Size(0x57, 0x13);
            this.UserSettingsToolStripMenuItem.Text = "User Settings";
            this.UserSettingsToolStripMenuItem.Visible = false;
            this.userCreationToolStripMenuItem.Name = "userCreationToolStripMenuItem";
            this.userCreationToolStripMenuItem.Size = new Size(0xcd, 0x16);
            this.userCreationToolStripMenuItem.Text = "User Creation";
            this.userCreationToolStripMenuItem.Click += new EventHandler(this.userCreationToolStripMenuItem_Click);
            this.userPrivilegeSettingsToolStripMenuItem.Name = "userPrivilegeSettingsToolStripMenuItem";
            this.userPrivilegeSettingsToolStripMenuItem.Size = new Size(0xcd, 0x16);
            this.userPrivilegeSettingsToolStripMenuItem.Text = "User Privilege Settings";
            this.userPrivilegeSettingsToolStripMenuItem.Click += new EventHandler(this.userPrevilageSettingsToolStripMenuItem_Click);
            this.defaultPrivilegeSettingsToolStripMenuItem.Name = "defaultPrivilegeSettingsToolStripMenuItem";
            this.defaultPrivilegeSettingsToolStripMenuItem.Size = new Size(0xcd, 0x16);
            this.defaultPrivilegeSettingsToolStripMenuItem.Text = "Default Privilege Settings";
            this.defaultPrivilegeSettingsToolStripMenuItem.Click += new EventHandler(this.defaultPrivilegeSettingsToolStripMenuItem_Click);
            this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            this.changePasswordToolStripMenuItem.Size = new Size(0x71, 0x13);
            this.changePasswordToolStripMenuItem.Text = "Change Password";
            this.changePasswordToolStripMenuItem.Click += new EventHandler(this.changePasswordToolStripMenuItem_Click_1);
            this.sendMailToolStripMenuItem.Name = "sendMailToolStripMenuItem";
            this.sendMailToolStripMenuItem.Size = new Size(0x47, 0x13);
            this.sendMailToolStripMenuItem.Text = "Send Mail";
            this.sendMailToolStripMenuItem.Click += new EventHandler(this.sendMailToolStripMenuItem_Click);
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Size = new Size(0x3f, 0x13);
            this.windowToolStripMenuItem.Text = "Window";
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.contentsToolStripMenuItem, this.videoTutorialToolStripMenuItem, this.aboutToolStripMenuItem });
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new Size(0x2c, 0x13);
            this.helpToolStripMenuItem.Text = "Help";
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.ShortcutKeys = Keys.F1;
            this.contentsToolStripMenuItem.Size = new Size(0xea, 0x16);
            this.contentsToolStripMenuItem.Text = "Contents";
            this.contentsToolStripMenuItem.Click += new EventHandler(this.contentsToolStripMenuItem_Click);
            this.videoTutorialToolStripMenuItem.Enabled = false;
            this.videoTutorialToolStripMenuItem.Name = "videoTutorialToolStripMenuItem";
            this.videoTutorialToolStripMenuItem.ShortcutKeys = Keys.F1 | Keys.Alt;
            this.videoTutorialToolStripMenuItem.Size = new Size(0xea, 0x16);
            this.videoTutorialToolStripMenuItem.Text = "Video Tutorial";
            this.videoTutorialToolStripMenuItem.Visible = false;
            this.videoTutorialToolStripMenuItem.Click += new EventHandler(this.videoTutorialToolStripMenuItem_Click);
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new Size(0xea, 0x16);
            this.aboutToolStripMenuItem.Text = "About ZalroTor.Module.TT";
            this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutTalviRioTimeTableToolStripMenuItem_Click);
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Size = new Size(0x25, 0x13);
            this.exitToolStripMenuItem1.Text = "Exit";
            this.exitToolStripMenuItem1.Click += new EventHandler(this.exitToolStripMenuItem1_Click);
            base.Appearance.Options.UseFont = true;
            base.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(0x436, 0x2c4);
            base.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.IsMdiContainer = true;
            base.Name = "MDITalviRioTimeTable";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ZalroTor-School  Time Table";
            base.WindowState = FormWindowState.Maximized;
            base.FormClosing += new FormClosingEventHandler(this.MDITalviRioTimeTable_FormClosing);
            base.Load += new EventHandler(this.MDITalviRioTimeTable_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Allotment &gt; Lab Bifurcation. The code LabBifurcation also enables the Allotment menu.
        /// </summary>
        private void labBifurcationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLabBifurcation newForm = new frmLabBifurcation();
            frmLabBifurcation openForm = Application.OpenForms["frmLabBifurcation"] as frmLabBifurcation;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        /// <summary>
        /// Reports &gt; Lab/Other Room Timetable, unlocked by code LabTimetable.
        /// </summary>
        private void labTimetableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptSingleLabTimetable newForm = new rptSingleLabTimetable();
            rptSingleLabTimetable openForm = Application.OpenForms["rptSingleLabTimetable"] as rptSingleLabTimetable;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        /// <summary>
        /// Reports &gt; Leave Teacher Report, unlocked by code LeaveTeacher.
        /// </summary>
        private void leaveTeacherReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptLeaveTeacher newForm = new rptLeaveTeacher();
            rptLeaveTeacher openForm = Application.OpenForms["rptLeaveTeacher"] as rptLeaveTeacher;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        /// <summary>
        /// Closing the main window by any route other than Application.Exit, such as the title bar
        /// or Alt+F4, ends the whole application, not just this form.
        /// </summary>
        private void MDITalviRioTimeTable_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closed by Application.Exit itself: .NET ignores the nested call, Mono would recurse until the stack overflows.
            if (e.CloseReason != CloseReason.ApplicationExitCall)
                Application.Exit();
        }

        /// <summary>
        /// Startup sequence, in order: clear UserLoginSP.UserType, show the frmMenu child and lock
        /// the menus (only when no frmMenu is open yet), publish this instance as MDIObj, close the
        /// other children, set the school id, and show the login. The login is shown with
        /// ShowDialog, so Load does not return until that dialog closes.
        /// </summary>
        private void MDITalviRioTimeTable_Load(object sender, EventArgs e)
        {
            UserLoginSP.UserType = null;
            frmMenu newMenu = new frmMenu();
            frmMenu openMenu = Application.OpenForms["frmMenu"] as frmMenu;
            if (openMenu == null)
            {
                newMenu.MdiParent = this;
                newMenu.Show();
                // Locks everything except Create and Select School before anyone logs in. Close
                // School is disabled on the next line because DisableMenuItems leaves it alone.
                this.DisableMenuItems();
                this.closeSchoolToolStripMenuItem.Enabled = false;
                this.EnableCreateAndSelect();
            }
            else
            {
                newMenu.MdiParent = this;
                openMenu.Activate();
            }
            // Set before the login dialog opens, so code run from that dialog can already use
            // MDIObj.
            MDIObj = this;
            MDIObj.ChangeMDIandMenuSettings();
            frmLogin newLogin = new frmLogin();
            // Fixes the school id to 1. Backup and restore build their .mdf path from it, which
            // gives StartupPath\Data\1\DBTimeTable.mdf.
            SchoolInfo._schoolId = "1";
            frmLogin openLogin = Application.OpenForms["frmLogin"] as frmLogin;
            if (openLogin == null)
            {
                // Modal and without an MDI parent, so the main window stays blocked until the
                // login closes.
                newLogin.ShowDialog();
            }
            else
            {
                newLogin.MdiParent = MDIObj;
                openLogin.Activate();
            }
        }

        /// <summary>
        /// Shows an Open dialog starting in the user's Documents folder. The filter string holds
        /// two display|pattern pairs, text files and all files. The chosen path goes only into a
        /// local variable.
        /// </summary>
        private void OpenFile(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*"
            };
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                string fileName = dialog.FileName;
            }
        }

        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Restores the current school's database from a .bak file the user picks, overwriting what
        /// is there. Two prompts come before any work: a Yes/No confirmation and the file dialog,
        /// and cancelling either does nothing. Any exception from the restore is caught and
        /// replaced by a fixed failure message; its details are not shown.
        /// </summary>
        public void RestoreDatabase()
        {
            if (XtraMessageBox.Show("Are you sure to restore the database", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                OpenFileDialog dialog = new OpenFileDialog
                {
                    Filter = "BackUp Files (*.bak)|*.bak",
                    Title = "Select your .bak file for restore the database"
                };
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Microsoft.SqlServer.Management.Common.ServerConnection serverConnection = new Microsoft.SqlServer.Management.Common.ServerConnection();
                    // The path is used as the restore target's database name, not opened as a
                    // file. This matches how TakeBackUp's connection attaches the file under that
                    // same path.
                    var database = Application.StartupPath + @"\Data\" + SchoolInfo._schoolId + @"\DBTimeTable.mdf";

                    // The connection uses the SQL Express user instance without attaching the .mdf,
                    // so it does not hold the database open. The .mdf is attached there under its
                    // file path, so the same path is used as the database name below.
                    serverConnection.ConnectionString = @"Data Source=.\SQLEXPRESS;Integrated Security=True;Connect Timeout=30;User Instance=True";

                    srvSql = new Microsoft.SqlServer.Management.Smo.Server(serverConnection);

                    Microsoft.SqlServer.Management.Smo.Restore sqlRestore = new Microsoft.SqlServer.Management.Smo.Restore
                    {
                        Action = RestoreActionType.Database,
                        Database = database
                    };

                    // GetFullPath turns the chosen file name into an absolute path before it is
                    // handed to the server.
                    BackupDeviceItem bkpDevice = new BackupDeviceItem(System.IO.Path.GetFullPath(dialog.FileName), DeviceType.File);

                    sqlRestore.Devices.Add(bkpDevice);
                    // Corresponds to RESTORE WITH REPLACE, which lets the restore overwrite an
                    // existing database of that name.
                    sqlRestore.ReplaceDatabase=true;
                    try
                    {
                        // Runs synchronously, so the window does not respond until the server
                        // finishes.
                        sqlRestore.SqlRestore(srvSql);

                        XtraMessageBox.Show("The database restore completed successfully!!!", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch
                    {
                        XtraMessageBox.Show("Restore failed for Server .  (Microsoft.SqlServer.Smo)", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
            }
        
        }

        /// <summary>
        /// Thin wrapper that hands the click straight to RestoreDatabase.
        /// </summary>
        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.RestoreDatabase();
        }

        /// <summary>
        /// Same dialog setup as OpenFile but for saving. SaveFileDialog asks before overwriting an
        /// existing file by default, and the chosen path again goes only into a local.
        /// </summary>
        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*"
            };
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                string fileName = dialog.FileName;
            }
        }

        private void schoolToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Public entry point for the school picker, also used by the Select School item.
        /// frmSelectSchool is one of the two children that ChangeMDIandMenuSettings leaves open.
        /// </summary>
        public void SelectSchoolLoad()
        {
            frmSelectSchool newForm = new frmSelectSchool();
            frmSelectSchool openForm = Application.OpenForms["frmSelectSchool"] as frmSelectSchool;
            newForm.MdiParent = this;
            if (openForm == null)
            {
                newForm.Show();
            }
            else
            {
                openForm.Activate();
            }
        }

        private void selectSchoolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SelectSchoolLoad();
        }

        /// <summary>
        /// Top-level Send Mail item. Like Change Password, no method in this class disables it.
        /// </summary>
        private void sendMailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSendMail newForm = new frmSendMail();
            frmSendMail openForm = Application.OpenForms["frmSendMail"] as frmSendMail;
            newForm.MdiParent = this;
            if (openForm == null)
            {
                newForm.Show();
            }
            else
            {
                openForm.Activate();
            }
        }

        /// <summary>
        /// Lowercase show is a separate method from Form.Show: it locks the menus with
        /// DisableMenuItems before showing the window. Close School is not disabled by that call.
        /// </summary>
        public void show()
        {
            string userName = UserLoginSP.UserName;
            this.DisableMenuItems();
            base.Show();
        }

        /// <summary>
        /// Creates a blank MDI child titled from childFormNumber, which is read and then
        /// incremented: the first call gives Window 0, the next Window 1. The counter never goes
        /// back down when windows close.
        /// </summary>
        private void ShowNewForm(object sender, EventArgs e)
        {
            Form form = new Form();
            form.MdiParent = this;
            form.Text = "Window " + this.childFormNumber++;
            form.Show();
        }

        /// <summary>
        /// Reports &gt; Single Class Timetable, unlocked by code SglClassTimeTbl.
        /// </summary>
        private void singleClassTimetableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptSingleClassTimetable newForm = new rptSingleClassTimetable();
            rptSingleClassTimetable openForm = Application.OpenForms["rptSingleClassTimetable"] as rptSingleClassTimetable;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        /// <summary>
        /// Reports &gt; Single Teacher Timetable, unlocked by code SglTrTimeTbl.
        /// </summary>
        private void singleTeacherTimetableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptSingleTeacherTimetable newForm = new rptSingleTeacherTimetable();
            rptSingleTeacherTimetable openForm = Application.OpenForms["rptSingleTeacherTimetable"] as rptSingleTeacherTimetable;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        /// <summary>
        /// Re-raises a server message as this form's Complete event. The null check skips the call
        /// when there are no subscribers, since invoking a null delegate would throw.
        /// </summary>
        private void sqlRestore_Complete(object sender, Microsoft.SqlServer.Management.Common.ServerMessageEventArgs e)
        {
            if (this.Complete != null)
            {
                this.Complete(sender, e);
            }
        }

        /// <summary>
        /// Same forwarding for progress. PercentCompleteEventArgs carries the percentage reported
        /// by SMO.
        /// </summary>
        private void sqlRestore_PercentComplete(object sender, PercentCompleteEventArgs e)
        {
            if (this.PercentComplete != null)
            {
                this.PercentComplete(sender, e);
            }
        }

        private void StatusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Settings &gt; Subject Period Settings. The code SubjectPeriodSettings also enables the
        /// Settings menu.
        /// </summary>
        private void subjectPeriodSttingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSubjectPeriodSetting newForm = new frmSubjectPeriodSetting();
            frmSubjectPeriodSetting openForm = Application.OpenForms["frmSubjectPeriodSetting"] as frmSubjectPeriodSetting;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        /// <summary>
        /// Handles Allotment &gt; Combined Teacher/Subject, enabled by the code Combined, and opens
        /// frmCombinedPeriod.
        /// </summary>
        private void subjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCombinedPeriod newForm = new frmCombinedPeriod();
            frmCombinedPeriod openForm = Application.OpenForms["frmCombinedPeriod"] as frmCombinedPeriod;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        /// <summary>
        /// Reports &gt; Subject Wise Teacher Report, unlocked by code SubWiseTeacherReport.
        /// </summary>
        private void subjectWiseTeacherReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptSubjectWiseTeacher newForm = new rptSubjectWiseTeacher();
            rptSubjectWiseTeacher openForm = Application.OpenForms["rptSubjectWiseTeacher"] as rptSubjectWiseTeacher;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        /// <summary>
        /// Reports &gt; Substitution List, unlocked by code SubstitutionList.
        /// </summary>
        private void substitutionListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptSubstitution newForm = new rptSubstitution();
            rptSubstitution openForm = Application.OpenForms["rptSubstitution"] as rptSubstitution;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        private void substitutionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Backs up the current school's database to a .bak file the user chooses. The Yes/No
        /// prompt comes first. The connection and server object are built before the save dialog,
        /// so cancelling there leaves srvSql replaced but writes nothing. Failures of any kind show
        /// a fixed message and are not rethrown.
        /// </summary>
        public void TakeBackUp()
        {
            if (XtraMessageBox.Show("Do you want to take back up?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Microsoft.SqlServer.Management.Common.ServerConnection serverConnection = new Microsoft.SqlServer.Management.Common.ServerConnection();
                var database = Application.StartupPath + @"\Data\" + SchoolInfo._schoolId + @"\DBTimeTable.mdf";
                // The user instance of the restore; this connection attaches the school's .mdf
                // by path.
                serverConnection.ConnectionString = @"Data Source=.\SQLEXPRESS;AttachDbFilename=" + database+ ";Integrated Security=True;Connect Timeout=30;User Instance=True";

                srvSql = new Microsoft.SqlServer.Management.Smo.Server(serverConnection);

                // The suggested name is dbTimeTable, then day, month, year, hour, minutes and
                // seconds with no separators, then .bak. yyy prints the year with at least three
                // digits. hh is the 12-hour clock with no AM/PM marker, so a morning and an
                // evening backup at the same clock time get the same suggestion.
                string fileName = "dbTimeTable" + DateTime.Now.ToString("ddMMyyyhhmmss") + ".bak";
                this.saveBackupDialog.FileName = fileName;
                if (this.saveBackupDialog.ShowDialog() == DialogResult.OK)
                {
                    // Database is the .mdf path because the connection above attaches the file
                    // under that path as its name.
                    Backup backup = new Backup
                    {
                        Action = BackupActionType.Database,
                        Database = database
                    };
                    BackupDeviceItem bkpDevice = new BackupDeviceItem(this.saveBackupDialog.FileName, DeviceType.File);
                    backup.Devices.Add(bkpDevice);
                    try
                    {
                        // Blocks the UI thread until the server finishes writing the file.
                        backup.SqlBackup(srvSql);
                        XtraMessageBox.Show("The backup of database  completed successfully!!!", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch
                    {
                        XtraMessageBox.Show("Backup failed for Server .  (Microsoft.SqlServer.Smo)", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
            }
        }

        /// <summary>
        /// Reports &gt; Teachers Address Details, unlocked by code TeacherAddressDtls.
        /// </summary>
        private void teachersAddressDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptTeacherAddress newForm = new rptTeacherAddress();
            rptTeacherAddress openForm = Application.OpenForms["rptTeacherAddress"] as rptTeacherAddress;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        /// <summary>
        /// Allotment &gt; Teacher Wise Entry. The code TeacherWiseAllotment also enables the
        /// Allotment menu.
        /// </summary>
        private void teacherWiseEntryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTeacherAllotment newForm = new frmTeacherAllotment();
            frmTeacherAllotment openForm = Application.OpenForms["frmTeacherAllotment"] as frmTeacherAllotment;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        /// <summary>
        /// Time Table &gt; Manual Generation &gt; Teacher Wise. The code ManualTeacherWise enables
        /// only this leaf, and its parents need ManualGeneration.
        /// </summary>
        private void teacherWiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTeacherEditing newForm = new frmTeacherEditing();
            frmTeacherEditing openForm = Application.OpenForms["frmTeacherEditing"] as frmTeacherEditing;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        /// <summary>
        /// Arranges the open MDI children one above another, each spanning the full width.
        /// </summary>
        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            base.LayoutMdi(MdiLayout.TileHorizontal);
        }

        /// <summary>
        /// Arranges the open MDI children side by side, each spanning the full height.
        /// </summary>
        private void TileVerticleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            base.LayoutMdi(MdiLayout.TileVertical);
        }

        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Internal rather than private, so other classes in the assembly can call it. It handles
        /// User Settings &gt; User Creation, which the code UserCreation enables together with the
        /// parent menu.
        /// </summary>
        internal void userCreationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUser newForm = new frmUser();
            frmUser openForm = Application.OpenForms["frmUser"] as frmUser;
            newForm.MdiParent = this;
            if (openForm == null)
            {
                newForm.Show();
            }
            else
            {
                openForm.Activate();
            }
        }

        /// <summary>
        /// Wired to User Settings &gt; User Privilege Settings despite the spelling. The code
        /// UserPrevilageSettings, spelled the same way, enables it and the parent menu.
        /// </summary>
        internal void userPrevilageSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUserPermission newForm = new frmUserPermission();
            frmUserPermission openForm = Application.OpenForms["frmUserPermission"] as frmUserPermission;
            newForm.MdiParent = this;
            if (openForm == null)
            {
                newForm.Show();
            }
            else
            {
                openForm.Activate();
            }
        }

        private void videoTutorialToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reports &gt; Whole Class Timetable – Without Teacher, unlocked by code
        /// WholeClsttblwoTeacher. The form class ends in 1, while the With Teacher variant ends in
        /// 2.
        /// </summary>
        private void wholeClassTimetableWithoutTeacherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptWholeClassTimetable1 newForm = new rptWholeClassTimetable1();
            rptWholeClassTimetable1 openForm = Application.OpenForms["rptWholeClassTimetable1"] as rptWholeClassTimetable1;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        /// <summary>
        /// Reports &gt; Whole Class Timetable – With Teacher, unlocked by code
        /// WholeClsttblwTeacher.
        /// </summary>
        private void wholeClassTimetableWithTeacherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptWholeClassTimetable2 newForm = new rptWholeClassTimetable2();
            rptWholeClassTimetable2 openForm = Application.OpenForms["rptWholeClassTimetable2"] as rptWholeClassTimetable2;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        /// <summary>
        /// Reports &gt; Whole Teacher Timetable – Without Subject, unlocked by code
        /// WholeTrttblwoSub.
        /// </summary>
        private void wholeTeacherTimetableWithoutSubjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptWholeTeacherTimetable1 newForm = new rptWholeTeacherTimetable1();
            rptWholeTeacherTimetable1 openForm = Application.OpenForms["rptWholeTeacherTimetable1"] as rptWholeTeacherTimetable1;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        /// <summary>
        /// Reports &gt; Whole Teacher Timetable – With Subject, unlocked by code wholeTrttblwSub,
        /// which starts with a lowercase w.
        /// </summary>
        private void wholeTeacherTimetableWithSubjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptWholeTeacherTimetable2 newForm = new rptWholeTeacherTimetable2();
            rptWholeTeacherTimetable2 openForm = Application.OpenForms["rptWholeTeacherTimetable2"] as rptWholeTeacherTimetable2;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        /// <summary>
        /// Reports &gt; Work Allotment Details - For Teachers, unlocked by code WAltmtDtlsTeacher.
        /// </summary>
        private void workAllotmentDetailsChecklistForTeachersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptTeacherAllotment newForm = new rptTeacherAllotment();
            rptTeacherAllotment openForm = Application.OpenForms["rptTeacherAllotment"] as rptTeacherAllotment;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }

        /// <summary>
        /// Reports &gt; Work Allotment Details -- For Class, unlocked by code WAltmtDtlsClass.
        /// </summary>
        private void workAllotmentDetailsForClassToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptClassAllotment newForm = new rptClassAllotment();
            rptClassAllotment openForm = Application.OpenForms["rptClassAllotment"] as rptClassAllotment;
            if (openForm == null)
            {
                newForm.MdiParent = this;
                newForm.Show();
            }
            else
            {
                newForm.MdiParent = this;
                openForm.Activate();
            }
        }
    }
}
