/*
 * Main menu form, built on DevExpress controls, that groups the program's functions into sections
 * of link labels inside group controls. Each section has a public Enable/Disable pair that
 * switches the Enabled state of the same fixed set of links, so the two methods of a pair undo
 * each other exactly. When the form loads it publishes itself through the static MenuObj field,
 * which lets other code reach those methods, and it shows the company name. Pressing Escape hides
 * every group, and the help picture opens a compiled help file with the Windows HTML Help viewer.
 */
namespace ZalroTor.Module.TT
{
    #region Using directives

    using System;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;    

    #endregion
    public partial class frmMenu : XtraForm
    {
        /// <summary>
        /// The nine group controls below hold the menu sections; the Escape handler hides all nine,
        /// including the three report groups.
        /// </summary>
        private GroupControl grbAllotment;
        private GroupControl grbReport;
        private GroupControl grbReport2;
        private GroupControl grbReport3;
        private GroupControl grbSchool;
        private GroupControl grbSettings;
        private GroupControl grbSubstitution;
        private GroupControl grbTimetable;
        private GroupControl grbUser;
        private PictureEdit imgSchool1;
        private PictureEdit imgSchool2;
        private PictureEdit imgSchool3;
        private PictureEdit imgSchool4;
        private PictureEdit imgSchool5;
        private PictureEdit imgschool6;
        private LabelControl label1;
        private LabelControl label2;
        private LabelControl label3;
        private LabelControl label4;
        private LabelControl label5;
        private LabelControl label6;
        private LabelControl label7;
        private LabelControl label8;
        private LabelControl label9;
        /// <summary>
        /// Link labels are the menu entries; the Enable/Disable methods only change their Enabled
        /// state, never their visibility.
        /// </summary>
        private LinkLabel lklAutoGenrtn;
        private LinkLabel lklBackUp;
        private LinkLabel lklClassAllot;
        private LinkLabel lklCloseSchool;
        private LinkLabel lklCombined;
        private LinkLabel lklCreateSchool;
        private LinkLabel lklDeleteAll;
        private LinkLabel lklDeleteSchool;
        private LinkLabel lklDeleteTimetable;
        private LinkLabel lklEditClass;
        private LinkLabel lklEditSchool;
        private LinkLabel lklEditTeacher;
        private LinkLabel lklGenralSettgs;
        private LinkLabel lklLabBifur;
        /// <summary>
        /// lklNext, lklNext2, lklPriv and lklPriv2 are not touched by any Enable/Disable method in
        /// this class.
        /// </summary>
        private LinkLabel lklNext;
        private LinkLabel lklNext2;
        private LinkLabel lklPriv;
        private LinkLabel lklPriv2;
        private LinkLabel lklPrivilage;
        private LinkLabel lklReportClass;
        private LinkLabel lklReportClassAllot;
        private LinkLabel lklReportClasTechr;
        private LinkLabel lklReportExtraWorkTrDtls;
        private LinkLabel lklReportFreeTeachr;
        private LinkLabel lklReportLabTime;
        private LinkLabel lklReportLeaveTechr;
        private LinkLabel lklReportSglClassTime;
        private LinkLabel lklReportSglTechrTime;
        private LinkLabel lklReportSubjectWiseTech;
        private LinkLabel lklReportSubstiList;
        private LinkLabel lklReportTeacherAllot;
        private LinkLabel lklReportTeacherWithsub;
        private LinkLabel lklReportTeachrAddr;
        private LinkLabel lklReportTecher;
        private LinkLabel lklReportTecherWithoutSub;
        private LinkLabel lklReportWithoutTechr;
        private LinkLabel lklReportWithTechr;
        private LinkLabel lklSelectSchool;
        private LinkLabel lklSubGeneration;
        private LinkLabel lklSubjectPeriod;
        private LinkLabel lklTeacherAllot;
        private LinkLabel lklUserSettgs;
        /// <summary>
        /// Static reference to the form, assigned in the Load handler; it is null until a menu form
        /// has loaded, and a later-loaded menu form replaces it.
        /// </summary>
        public static frmMenu MenuObj;
        private PanelControl panel1;
        private PanelControl panel7;
        private PictureEdit PictureEdit10;
        private PictureEdit PictureEdit11;
        private PictureEdit PictureEdit12;
        private PictureEdit PictureEdit13;
        private PictureEdit PictureEdit14;
        private PictureEdit PictureEdit15;
        private PictureEdit PictureEdit16;
        private PictureEdit PictureEdit17;
        private PictureEdit PictureEdit18;
        private PictureEdit PictureEdit19;
        private PictureEdit PictureEdit2;
        private PictureEdit PictureEdit20;
        private PictureEdit PictureEdit21;
        private PictureEdit PictureEdit22;
        private PictureEdit PictureEdit23;
        private PictureEdit PictureEdit24;
        private PictureEdit PictureEdit25;
        private PictureEdit PictureEdit26;
        private PictureEdit PictureEdit27;
        private PictureEdit PictureEdit28_WT;
        private PictureEdit PictureEdit29_WoT;
        private PictureEdit PictureEdit3;
        private PictureEdit PictureEdit30;
        private PictureEdit PictureEdit31_Ws;
        private PictureEdit PictureEdit32_WoS;
        private PictureEdit PictureEdit33;
        private PictureEdit PictureEdit36;
        private PictureEdit PictureEdit37;
        private PictureEdit PictureEdit4;
        private PictureEdit PictureEdit5;
        private PictureEdit PictureEdit6;
        private PictureEdit PictureEdit7;
        private PictureEdit PictureEdit8;
        private PictureEdit PictureEdit9;
        private PanelControl pnlAllot;
        private PanelControl pnlReport;
        private PanelControl pnlSchool;
        private PanelControl pnlSettings;
        private PanelControl pnlSubstitn;
        private PanelControl pnlTime;
        private PanelControl pnlUser;
        private PictureEdit pctTimeTable;
        private LabelControl lblCompany;
        private LabelControl lblAddress;
        private LabelControl labelControl1;
        private PanelControl panelControl1;
        private LabelControl labelControl2;
        /// <summary>
        /// Container for designer components; Dispose releases it when managed resources are being
        /// freed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Field initializers run before the constructor body, so one instance exists for each form
        /// before InitializeComponent is called.
        /// </summary>
        private UserPrivilegeSP userprivilegesp = new UserPrivilegeSP ();

        /// <summary>
        /// Constructor
        /// </summary>
        public frmMenu ()
        {
            // Every control field stays null until this call, so no Enable/Disable method may be
            // used on a form before its constructor has finished.
            InitializeComponent ();
        }

        /// <summary>
        /// Methode to disable all the Allotment button links when the button is focused
        /// </summary>
        public void DisableAllotmentLinks ()
        {
            // Turns off the four allotment links; EnableAllotmentLinks turns the same four back
            // on.
            lklCombined.Enabled = false;
            lklLabBifur.Enabled = false;
            lklClassAllot.Enabled = false;
            lklTeacherAllot.Enabled = false;
        }

        /// <summary>
        /// Methode to disable all the Reports button links when the button is focused
        /// </summary>
        public void DisableReportsLinks ()
        {
            // Eighteen report links are switched off here, and EnableReportsLinks lists the same
            // eighteen, so a Disable followed by an Enable restores all of them.
            lklReportClass.Enabled = false;
            lklReportClassAllot.Enabled = false;
            lklReportTeacherWithsub.Enabled = false;
            lklReportClasTechr.Enabled = false;
            lklReportExtraWorkTrDtls.Enabled = false;
            lklReportFreeTeachr.Enabled = false;
            lklReportLabTime.Enabled = false;
            lklReportLeaveTechr.Enabled = false;
            lklReportSglClassTime.Enabled = false;
            lklReportSglTechrTime.Enabled = false;
            lklReportSubjectWiseTech.Enabled = false;
            lklReportSubstiList.Enabled = false;
            lklReportTeacherAllot.Enabled = false;
            lklReportTeachrAddr.Enabled = false;
            lklReportTecher.Enabled = false;
            lklReportTecherWithoutSub.Enabled = false;
            lklReportWithoutTechr.Enabled = false;
            lklReportWithTechr.Enabled = false;

        }

        public void DisableSchoolLinks ()
        {
        }

        /// <summary>
        /// Methode to disable all the Setting button links when the button is focused
        /// </summary>
        public void DisableSettingsLinks ()
        {
            // Only the two settings links change; the backup, delete-all and other links are left
            // as they are.
            lklGenralSettgs.Enabled = false;
            lklSubjectPeriod.Enabled = false;
        }

        /// <summary>
        /// Methode to disable all the Substitution button links when the button is focused
        /// </summary>
        public void DisableSubstitutionLinks ()
        {
            // The substitution section has a single link, so this one assignment covers the whole
            // section.
            lklSubGeneration.Enabled = false;
        }

        /// <summary>
        /// Methode to disable all the Timetable button links when the button is focused
        /// </summary>
        public void DisableTimetableLinks ()
        {
            // Switches off the four timetable links; EnableTimetableLinks switches on the same
            // four.
            lklAutoGenrtn.Enabled = false;
            lklEditClass.Enabled = false;
            lklEditTeacher.Enabled = false;
            lklDeleteTimetable.Enabled = false;
        }

        /// <summary>
        /// Turns off the two user links, lklUserSettgs and lklPrivilage; EnableUserLinks turns the
        /// same two back on.
        /// </summary>
        public void DisableUserLinks ()
        {
            lklUserSettgs.Enabled = false;
            lklPrivilage.Enabled = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose (bool disposing)
        {
            // Managed components are released only when disposing is true; on the finalizer path
            // (disposing false) they must not be touched.
            if (disposing && (components != null))
            {
                components.Dispose ();
            }
            // The base call always runs, whatever the value of disposing, so the form's own handle
            // and child controls are released too.
            base.Dispose (disposing);
        }

        /// <summary>
        /// Methode to eanble all the Allotment button links when the button is focused
        /// </summary>
        public void EnableAllotmentLinks ()
        {
            // Matches DisableAllotmentLinks link for link; calling this after the disable restores
            // every allotment entry.
            lklCombined.Enabled = true;
            lklLabBifur.Enabled = true;
            lklClassAllot.Enabled = true;
            lklTeacherAllot.Enabled = true;
        }

        /// <summary>
        /// Methode to eanble all the class Reports button links when the button is focused
        /// </summary>
        public void EnableReportsLinks ()
        {
            // Same eighteen links, in the same order, as DisableReportsLinks, so the report groups
            // come back fully usable.
            lklReportClass.Enabled = true;
            lklReportClassAllot.Enabled = true;
            lklReportTeacherWithsub.Enabled = true;
            lklReportClasTechr.Enabled = true;
            lklReportExtraWorkTrDtls.Enabled = true;
            lklReportFreeTeachr.Enabled = true;
            lklReportLabTime.Enabled = true;
            lklReportLeaveTechr.Enabled = true;
            lklReportSglClassTime.Enabled = true;
            lklReportSglTechrTime.Enabled = true;
            lklReportSubjectWiseTech.Enabled = true;
            lklReportSubstiList.Enabled = true;
            lklReportTeacherAllot.Enabled = true;
            lklReportTeachrAddr.Enabled = true;
            lklReportTecher.Enabled = true;
            lklReportTecherWithoutSub.Enabled = true;
            lklReportWithoutTechr.Enabled = true;
            lklReportWithTechr.Enabled = true;

        }

        public void EnableSchoolLinks ()
        {
        }

        /// <summary>
        /// Methode to eanble all the Setting button links when the button is focused
        /// </summary>
        public void EnableSettingsLinks ()
        {
            // Re-enables only the two settings links that DisableSettingsLinks switched off.
            lklGenralSettgs.Enabled = true;
            lklSubjectPeriod.Enabled = true;
        }

        /// <summary>
        /// Methode to Eneble all the Substitution button links when the button is focused
        /// </summary>
        public void EnableSubstitutionLinks ()
        {
            // Re-enables the single substitution link.
            lklSubGeneration.Enabled = true;
        }
        /// <summary>
        /// Methode to eanble all the Timetable button links when the button is focused
        /// </summary>
        public void EnableTimetableLinks ()
        {
            // Restores the four timetable links; any other timetable-related controls keep their
            // state.
            lklAutoGenrtn.Enabled = true;
            lklEditClass.Enabled = true;
            lklEditTeacher.Enabled = true;
            lklDeleteTimetable.Enabled = true;
        }

        public void EnableUserLinks ()
        {
            // Restores both user links that DisableUserLinks switched off.
            lklUserSettgs.Enabled = true;
            lklPrivilage.Enabled = true;
        }

        /// <summary>
        /// Methode to hide the menu groups when the escape key is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMenu_KeyDown (object sender, KeyEventArgs e)
        {
            // Only Escape is handled; every other key passes through without any effect here.
            if(e.KeyCode == Keys.Escape)
            {
                // Hides the nine groups but leaves the panels visible and does not change any
                // link's Enabled state, so reopening a group shows the links as they were.
                grbAllotment.Visible = false;
                grbSchool.Visible = false;
                grbSettings.Visible = false;
                grbTimetable.Visible = false;
                grbSubstitution.Visible = false;
                grbUser.Visible = false;
                grbReport.Visible = false;
                grbReport2.Visible = false;
                grbReport3.Visible = false;
            }
            
        }
        
        /// <summary>
        /// Methode to load all the functions when the form is loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMenu_Load (object sender, EventArgs e)
        {
            // MenuObj is assigned only after LoadSettings returns, so any code run during
            // LoadSettings that reads MenuObj still sees null or an earlier form.
            LoadSettings ();
            MenuObj = this;

            // The caption is read once at load time, so a later change to Captions.CompanyName
            // does not show until the form loads again.
            lblCompany.Text = Captions.CompanyName;
        }

        private void imgHelp_Click(object sender, EventArgs e)
        {
            // Starts hh.exe with the path of the .chm file in the application's startup folder,
            // built by joining StartupPath and the file name with a backslash; the call is not
            // wrapped in any exception handling, so a failure to start the process propagates out
            // of this click handler.
            System.Diagnostics.Process.Start("hh.exe", Application.StartupPath + "\\AcademicXTimeTableHelp.chm");
            
        }
    }
}
