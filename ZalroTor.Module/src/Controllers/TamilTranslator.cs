/*
 * Adds a Tamil action to list views of StudentApplication, ERPMaster, School and ConstantInfo
 * records. Each English text field of the selected records is sent through Translator, and the
 * result is written back to that record's Tamil or language field. OnActivated enables the action
 * only for those four types, and only when Captions.TamilOnlineTranslator is Bluk or BlukOnline.
 * During a run a wait form shows which record is being processed, and a finally block closes it.
 * School and StudentApplication records are committed one at a time, so a failed record is rolled
 * back alone. ERPMaster and ConstantInfo records are committed together after their loop.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Templates;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.ExpressApp.Editors;
using System.Collections;
using DevExpress.Data;
using DevExpress.XtraEditors;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.Xpo.Metadata;
using DevExpress.LookAndFeel;

namespace ZalroTor.Module.Controllers
{
	public class TamilTranslator : ViewController
	{
		private SimpleAction Trans;
		protected IObjectSpace OSpace { get; set; }
		private System.ComponentModel.IContainer components = null;
		public TamilTranslator()
		{
			InitializeComponent();

			RegisterActions(components);
			// The action is created once per controller and limited to list views. The toolbar
			// shows only its image, with F11 as its shortcut.
			Trans = new SimpleAction(this, "Translator", PredefinedCategory.RecordEdit);
			Trans.Caption = "Tamil";
			Trans.Shortcut = "F11";
			Trans.TargetViewType = ViewType.ListView;
			Trans.ImageName = "ModelEditor_Action_Modules";
			Trans.ToolTip = "Tamil Translator";
			Trans.PaintStyle = ActionItemPaintStyle.Image;
			// The handler is attached once in the constructor, so the action's Enabled state alone
			// decides whether it can run.
			Trans.Execute += new SimpleActionExecuteEventHandler(Trans_Execute);


		}

		protected override void OnActivated()
		{
			base.OnActivated();
			// Views without object type info leave the action's Enabled state untouched.
			if (View.ObjectTypeInfo == null) return;
			// Both tests must pass: the view's type must be one of the four translatable types,
			// and the translator setting must be one of the two bulk modes. Any other case sets
			// the "ObjectType" item to false, which disables the action whatever other Enabled
			// items say.
			if ((View.ObjectTypeInfo.Type == typeof(StudentApplication) ||
				View.ObjectTypeInfo.Type == typeof(ERPMaster) ||
				View.ObjectTypeInfo.Type == typeof(School) ||
				View.ObjectTypeInfo.Type == typeof(ConstantInfo)) &&
				View != null && (Captions.TamilOnlineTranslator == eTranslate.Bluk
					|| Captions.TamilOnlineTranslator == eTranslate.BlukOnline))
					Trans.Enabled.SetItemValue("ObjectType", true);
				else
					Trans.Enabled.SetItemValue("ObjectType", false);
		}

		

		private void Trans_Execute(Object sender, SimpleActionExecuteEventArgs e)
		{
			// The wait form is shown before any branch runs. The finally block below closes it,
			// even when an exception escapes from the ERPMaster or ConstantInfo loops, which have
			// no catch.
			DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));
			try
			{
			if (View.ObjectTypeInfo.Type == typeof(School) && View != null)
			{
				ArrayList schls = new ArrayList();
				// Selected objects are fetched again through this controller's ObjectSpace, so the
				// edits land in the space that is committed and refreshed afterwards.
				if (e.SelectedObjects.Count > 0)
				{
					foreach (object s in e.SelectedObjects)
						schls.Add((School)(ObjectSpace.GetObject(s)));
				}
				else schls = (ArrayList)e.SelectedObjects;
				if (schls.Count > 0)
				{
					// One Translator serves every record in the batch. Each non-null field costs
					// one call to Translate, from "English" to "Tamil".
					Translator translate = new Translator();
					foreach (School school in schls)
					{
						DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Translate Processing " + school.FullName);
						// A failure in any translation or in the commit rolls back only the
						// changes not yet committed and moves on to the next school. Schools
						// committed earlier keep their Tamil values.
						try
						{
							// A null source field leaves its Tamil counterpart unchanged rather
							// than clearing it.
							if (school.FullName != null)
							{
								school.TamilSchoolName = translate.Translate(school.FullName.ToString().Trim(), "English", "Tamil");
							}
							if (school.EducationalDistrict != null)
							{
								school.TamilEducationalDistrict = translate.Translate(school.EducationalDistrict.ToString().Trim(), "English", "Tamil");
							}
							if (school.RevenueDistrict != null)
							{
								school.TamilRevenueDistrict = translate.Translate(school.RevenueDistrict.ToString().Trim(),"English", "Tamil");
							}
							if (school.Zone != null)
							{
								school.TamilZone = translate.Translate(school.Zone.ToString().Trim(), "English", "Tamil");
							}
							school.Save();
							// Committing inside the loop keeps each school's result independent of
							// later failures.
							ObjectSpace.CommitChanges();
						}
						catch
						{ ObjectSpace.Rollback(); }
					}
					// Refresh reloads the list so the new Tamil values appear once the batch ends.
					ObjectSpace.Refresh();
				}
			}

			// This test starts a new chain. A School view fails every test in it, so only one
			// branch does work per run.
			if (View.ObjectTypeInfo.Type == typeof(StudentApplication) && View != null)
			{
				ArrayList stuapp = new ArrayList();
				if (e.SelectedObjects.Count > 0)
				{
					foreach (object sa in e.SelectedObjects)
						stuapp.Add((StudentApplication)(ObjectSpace.GetObject(sa)));
				}
				else stuapp = (ArrayList)e.SelectedObjects;
				if (stuapp.Count > 0)
				{
					Translator translate = new Translator();
					foreach (StudentApplication student in stuapp)
					{
						DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Translate Processing " + student.ApplicantName);
						try
						{
							if (student.ApplicantName != null)
							{
								student.TamilApplicantName = translate.Translate(student.ApplicantName.ToString().Trim(), "English", "Tamil");
							}
							if (student.FatherName != null)
							{
								student.TamilFatherName = translate.Translate(student.FatherName.ToString().Trim(), "English", "Tamil");
							}
							if (student.MotherName != null)
							{
								student.TamilMotherName = translate.Translate(student.MotherName.ToString().Trim(), "English", "Tamil");
							}
							student.Save();
							ObjectSpace.CommitChanges();
						}
						catch
						{ ObjectSpace.Rollback(); }
					}
					ObjectSpace.Refresh();
				}
			}
			else if (View.ObjectTypeInfo.Type == typeof(ERPMaster) && View != null)
			{
				ArrayList master = new ArrayList();
				if (e.SelectedObjects.Count > 0)
				{
					foreach (object sa in e.SelectedObjects)
						master.Add((ERPMaster)(ObjectSpace.GetObject(sa)));
				}
				else master = (ArrayList)e.SelectedObjects;
				if (master.Count > 0)
				{
					Translator translate = new Translator();
					foreach (ERPMaster erm in master)
					{
						DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Translate Processing " + erm.Description);
                        // Here there is no per-record try, so an exception ends the whole loop
                        // before CommitChanges. The edits made so far stay uncommitted in the
                        // object space.
                        var result = translate.Translate(erm.Description.ToString().Trim(), "English", "Tamil");
                        if (erm.ShortName == null) erm.ShortName = "-";
						erm.LanguageDescription = result;
						erm.Save();
					}
					// The single commit after the loop stores every translated record at once.
					ObjectSpace.CommitChanges();
					ObjectSpace.Refresh();
				}
			}
			else if (View.ObjectTypeInfo.Type == typeof(ConstantInfo) && View != null)
			{
				ArrayList master = new ArrayList();
				if (e.SelectedObjects.Count > 0)
				{
					foreach (object sa in e.SelectedObjects)
						master.Add((ConstantInfo)(ObjectSpace.GetObject(sa)));
				}
				else master = (ArrayList)e.SelectedObjects;
				if (master.Count > 0)
				{
					Translator translate = new Translator();
					foreach (ConstantInfo erm in master)
					{
						DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Translate Processing " + erm.Description);
                        // Same pattern as ERPMaster: a null ShortDesc gets "-", and the commit
                        // happens once after the loop.
                        var result = translate.Translate(erm.Description.ToString().Trim(), "English", "Tamil");
                        if (erm.ShortDesc == null) erm.ShortDesc = "-";
						erm.LanguageDescription = result;
						erm.Save();
					}
					ObjectSpace.CommitChanges();
					ObjectSpace.Refresh();
				}
			}
			}
			finally
			{
			// Runs on success and on failure, so the wait form never stays open.
			DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
			}
		}

		protected override void OnViewControlsCreated()
		{
			base.OnViewControlsCreated();
		}
		protected override void OnDeactivated()
		{
			base.OnDeactivated();
		}
		private void DirectTrans_ViewControlsCreated(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			// The Dispose() method is called by the Controller.Dispose() method.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

	}
}
