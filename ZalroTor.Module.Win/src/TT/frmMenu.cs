/*
 * Menu user control whose link labels are grouped into allotment, reports, settings, substitution
 * and timetable sets, and whose callers can switch each set on or off as a block. Each
 * Enable/Disable pair sets Enabled on a fixed list of LinkLabel fields, so a link added to a set
 * must be added to both methods of its pair to stay in step. Through IXpoSessionAwareControl the
 * host hands in an object space, which the control keeps, and a session, which it only checks. On
 * load it runs LoadSettings and then publishes itself through the static MenuObj field. Escape
 * hides every group control, and the imgHelp click handler opens a compiled help file.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Diagnostics;
using DevExpress.Utils;
using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.Editors;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp;
using ZalroTor.Module.Win.Editors;
using ZalroTor.Module.Helpers;

namespace ZalroTor.Module.TT
{
	public partial class frmMenu : DevExpress.XtraEditors.XtraUserControl, ZalroTor.Module.Editors.IXpoSessionAwareControl
	{
		/// <summary>
		/// Object space supplied by the host through UpdateObjectSpace; it stays null until that
		/// call has been made.
		/// </summary>
		private IObjectSpace objectSpace;
		/// <summary>
		/// Explicit interface implementation, so callers reach it only through an
		/// IXpoSessionAwareControl reference. Guard.ArgumentNotNull runs before the assignment, so
		/// the field is replaced only once the argument has passed that check.
		/// </summary>
		void IXpoSessionAwareControl.UpdateObjectSpace(IObjectSpace OS) {
			Guard.ArgumentNotNull(OS, "OS");
			objectSpace = OS;
		}
		/// <summary>
		/// The session is only checked and not stored anywhere, so nothing on this control is bound
		/// to the session passed in here.
		/// </summary>
		void IXpoSessionAwareControl.UpdateDataSource(Session session) {
			Guard.ArgumentNotNull(session, "session");
		}       
		UserPrivilegeSP userprivilegesp = new UserPrivilegeSP();
		/// <summary>
		/// Designer container for components; Dispose releases it only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public frmMenu()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Turns off the four allotment LinkLabels. EnableAllotmentLinks sets the same four back to
		/// true, so the two lists must be kept identical.
		/// </summary>
		public void DisableAllotmentLinks()
		{
			lklCombined.Enabled = false;
			lklLabBifur.Enabled = false;
			lklClassAllot.Enabled = false;
			lklTeacherAllot.Enabled = false;
		}
		/// <summary>
		/// Turns off all eighteen report links. EnableReportsLinks lists the same eighteen in the
		/// same order, so adding or removing a report link means editing both methods together.
		/// </summary>
		public void DisableReportsLinks()
		{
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
		public void DisableSchoolLinks()
		{

		}
		/// <summary>
		/// The settings set covers two links, lklGenralSettgs and lklSubjectPeriod.
		/// </summary>
		public void DisableSettingsLinks()
		{
			lklGenralSettgs.Enabled = false;
			lklSubjectPeriod.Enabled = false;
		}
		/// <summary>
		/// The substitution set has a single link.
		/// </summary>
		public void DisableSubstitutionLinks()
		{
			lklSubGeneration.Enabled = false;
		}
		/// <summary>
		/// The timetable set covers four links, including lklDeleteTimetable.
		/// </summary>
		public void DisableTimetableLinks()
		{
			lklAutoGenrtn.Enabled = false;
			lklEditClass.Enabled = false;
			lklEditTeacher.Enabled = false;
			lklDeleteTimetable.Enabled = false;
		}
		public void DisableUserLinks()
		{

		}
		/// <summary>
		/// Designer dispose pattern: the components container is released only when disposing is
		/// true, meaning an explicit Dispose call rather than finalization. After that, base
		/// disposal of the XtraUserControl runs in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Mirror of DisableAllotmentLinks. Setting Enabled to true on a link that is already
		/// enabled changes nothing, so repeated calls do no harm.
		/// </summary>
		public void EnableAllotmentLinks()
		{
			lklCombined.Enabled = true;
			lklLabBifur.Enabled = true;
			lklClassAllot.Enabled = true;
			lklTeacherAllot.Enabled = true;
		}
		/// <summary>
		/// Re-enables the same eighteen report links that DisableReportsLinks turns off.
		/// </summary>
		public void EnableReportsLinks()
		{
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
		public void EnableSchoolLinks()
		{
			
		}
		public void EnableSettingsLinks()
		{
			lklGenralSettgs.Enabled = true;
			lklSubjectPeriod.Enabled = true;
		}
		public void EnableSubstitutionLinks()
		{
			lklSubGeneration.Enabled = true;
		}
		public void EnableTimetableLinks()
		{
			lklAutoGenrtn.Enabled = true;
			lklEditClass.Enabled = true;
			lklEditTeacher.Enabled = true;
			lklDeleteTimetable.Enabled = true;
		}
		public void EnableUserLinks()
		{
			
		}
		/// <summary>
		/// Static reference to the most recently loaded menu, assigned at the end of frmMenu_Load.
		/// It is shared by every instance, so a second menu that loads replaces the first. It is
		/// null until some menu has loaded.
		/// </summary>
		public static frmMenu MenuObj;
		/// <summary>
		/// Designer fields for the group controls, panels, labels, pictures and links. The nine
		/// GroupControl fields are the ones the Escape key hides.
		/// </summary>
		private DevExpress.XtraEditors.GroupControl grbAllotment;
		private DevExpress.XtraEditors.GroupControl grbReport;
		private DevExpress.XtraEditors.GroupControl grbReport2;
		private DevExpress.XtraEditors.GroupControl grbReport3;
		private DevExpress.XtraEditors.GroupControl grbSchool;
		private DevExpress.XtraEditors.GroupControl grbSettings;
		private DevExpress.XtraEditors.GroupControl grbSubstitution;
		private DevExpress.XtraEditors.GroupControl grbTimetable;
		private DevExpress.XtraEditors.GroupControl grbUser;
		private DevExpress.XtraEditors.PictureEdit imgSchool1;
		private DevExpress.XtraEditors.PictureEdit imgSchool2;
		private DevExpress.XtraEditors.PictureEdit imgSchool3;
		private DevExpress.XtraEditors.PictureEdit imgSchool4;
		private DevExpress.XtraEditors.PictureEdit imgSchool5;
		private DevExpress.XtraEditors.PictureEdit imgschool6;
		private DevExpress.XtraEditors.LabelControl label1;
		private DevExpress.XtraEditors.LabelControl label2;
		private DevExpress.XtraEditors.LabelControl label3;
		private DevExpress.XtraEditors.LabelControl label4;
		private DevExpress.XtraEditors.LabelControl label5;
		private DevExpress.XtraEditors.LabelControl label6;
		private DevExpress.XtraEditors.LabelControl label7;
		private DevExpress.XtraEditors.LabelControl label8;
		private DevExpress.XtraEditors.LabelControl label9;
		private System.Windows.Forms.LinkLabel lklAutoGenrtn;
		private System.Windows.Forms.LinkLabel lklBackUp;
		private System.Windows.Forms.LinkLabel lklClassAllot;
		private System.Windows.Forms.LinkLabel lklCloseSchool;
		private System.Windows.Forms.LinkLabel lklCombined;
		private System.Windows.Forms.LinkLabel lklCreateSchool;
		private System.Windows.Forms.LinkLabel lklDeleteAll;
		private System.Windows.Forms.LinkLabel lklDeleteSchool;
		private System.Windows.Forms.LinkLabel lklDeleteTimetable;
		private System.Windows.Forms.LinkLabel lklEditClass;
		private System.Windows.Forms.LinkLabel lklEditSchool;
		private System.Windows.Forms.LinkLabel lklEditTeacher;
		private System.Windows.Forms.LinkLabel lklGenralSettgs;
		private System.Windows.Forms.LinkLabel lklLabBifur;
		private System.Windows.Forms.LinkLabel lklPriv;
		private System.Windows.Forms.LinkLabel lklPrivilage;
		private System.Windows.Forms.LinkLabel lklReportClass;
		private System.Windows.Forms.LinkLabel lklReportClassAllot;
		private System.Windows.Forms.LinkLabel lklReportClasTechr;
		private System.Windows.Forms.LinkLabel lklReportExtraWorkTrDtls;
		private System.Windows.Forms.LinkLabel lklReportFreeTeachr;
		private System.Windows.Forms.LinkLabel lklReportLabTime;
		private System.Windows.Forms.LinkLabel lklReportLeaveTechr;
		private System.Windows.Forms.LinkLabel lklReportSglClassTime;
		private System.Windows.Forms.LinkLabel lklReportSglTechrTime;
		private System.Windows.Forms.LinkLabel lklReportSubjectWiseTech;
		private System.Windows.Forms.LinkLabel lklReportSubstiList;
		private System.Windows.Forms.LinkLabel lklReportTeacherAllot;
		private System.Windows.Forms.LinkLabel lklReportTeacherWithsub;
		private System.Windows.Forms.LinkLabel lklReportTeachrAddr;
		private System.Windows.Forms.LinkLabel lklReportTecher;
		private System.Windows.Forms.LinkLabel lklReportTecherWithoutSub;
		private System.Windows.Forms.LinkLabel lklReportWithoutTechr;
		private System.Windows.Forms.LinkLabel lklReportWithTechr;
		private System.Windows.Forms.LinkLabel lklSelectSchool;
		private System.Windows.Forms.LinkLabel lklSubGeneration;
		private System.Windows.Forms.LinkLabel lklSubjectPeriod;
		private System.Windows.Forms.LinkLabel lklTeacherAllot;
		private System.Windows.Forms.LinkLabel lklUserSettgs;
		private DevExpress.XtraEditors.PanelControl panel7;
		private DevExpress.XtraEditors.PictureEdit PictureEdit10;
		private DevExpress.XtraEditors.PictureEdit PictureEdit11;
		private DevExpress.XtraEditors.PictureEdit PictureEdit12;
		private DevExpress.XtraEditors.PictureEdit PictureEdit13;
		private DevExpress.XtraEditors.PictureEdit PictureEdit14;
		private DevExpress.XtraEditors.PictureEdit PictureEdit15;
		private DevExpress.XtraEditors.PictureEdit PictureEdit16;
		private DevExpress.XtraEditors.PictureEdit PictureEdit17;
		private DevExpress.XtraEditors.PictureEdit PictureEdit18;
		private DevExpress.XtraEditors.PictureEdit PictureEdit19;
		private DevExpress.XtraEditors.PictureEdit PictureEdit2;
		private DevExpress.XtraEditors.PictureEdit PictureEdit20;
		private DevExpress.XtraEditors.PictureEdit PictureEdit21;
		private DevExpress.XtraEditors.PictureEdit PictureEdit22;
		private DevExpress.XtraEditors.PictureEdit PictureEdit23;
		private DevExpress.XtraEditors.PictureEdit PictureEdit24;
		private DevExpress.XtraEditors.PictureEdit PictureEdit25;
		private DevExpress.XtraEditors.PictureEdit PictureEdit26;
		private DevExpress.XtraEditors.PictureEdit PictureEdit27;
		private DevExpress.XtraEditors.PictureEdit PictureEdit28_WT;
		private DevExpress.XtraEditors.PictureEdit PictureEdit29_WoT;
		private DevExpress.XtraEditors.PictureEdit PictureEdit3;
		private DevExpress.XtraEditors.PictureEdit PictureEdit30;
		private DevExpress.XtraEditors.PictureEdit PictureEdit31_Ws;
		private DevExpress.XtraEditors.PictureEdit PictureEdit32_WoS;
		private DevExpress.XtraEditors.PictureEdit PictureEdit33;
		private DevExpress.XtraEditors.PictureEdit PictureEdit36;
		private DevExpress.XtraEditors.PictureEdit PictureEdit37;
		private DevExpress.XtraEditors.PictureEdit PictureEdit4;
		private DevExpress.XtraEditors.PictureEdit PictureEdit5;
		private DevExpress.XtraEditors.PictureEdit PictureEdit6;
		private DevExpress.XtraEditors.PictureEdit PictureEdit7;
		private DevExpress.XtraEditors.PictureEdit PictureEdit8;
		private DevExpress.XtraEditors.PictureEdit PictureEdit9;
		private DevExpress.XtraEditors.PanelControl pnlAllot;
		private DevExpress.XtraEditors.PanelControl pnlReport;
		private DevExpress.XtraEditors.PanelControl pnlSchool;
		private DevExpress.XtraEditors.PanelControl pnlSettings;
		private DevExpress.XtraEditors.PanelControl pnlSubstitn;
		private DevExpress.XtraEditors.PanelControl pnlTime;
		private DevExpress.XtraEditors.PanelControl pnlUser;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.PanelControl Logoff;
		private DevExpress.XtraEditors.PanelControl ReStart;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		/// <summary>
		/// Its signature matches KeyEventHandler. On Escape, every one of the nine group controls
		/// is set invisible, including all three report groups. Any other key leaves everything as
		/// it is. The panels and link labels are not touched, so their Enabled state survives.
		/// </summary>
		private void frmMenu_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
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
			}
		}
		/// <summary>
		/// LoadSettings runs before MenuObj is assigned. Anything it triggers that reads MenuObj
		/// therefore still sees the previous value, which is null on the first load.
		/// </summary>
		private void frmMenu_Load(object sender, System.EventArgs e)
		{
			LoadSettings();
			MenuObj = this;
		}
		/// <summary>
		/// Starts the HTML Help viewer hh.exe with the .chm file expected in the application's
		/// startup folder. Application.StartupPath has no trailing backslash, which is why the
		/// literal begins with one. Process.Start returns without waiting for the viewer to close.
		/// </summary>
		private void imgHelp_Click(object sender, System.EventArgs e)
		{
			Process.Start("hh.exe", Application.StartupPath + @"\AcademicXTimeTableHelp.chm");
		}
	}
}
