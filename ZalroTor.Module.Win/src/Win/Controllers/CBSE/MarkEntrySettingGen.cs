/*
 * A list-view action on mark entry settings opens a dialog and, when it is confirmed with OK,
 * turns each ticked grid row into a saved setting plus one mark detail. StudentProgress_Execute
 * must assign the dialog field before generate runs, because generate reads the combos and grid
 * from it. For each ticked row, a setting keyed by planning and subject is reused or created, then
 * a detail keyed by that setting and the scholastic area is reused or created. Changes are
 * committed row by row under a wait form, which the finally block closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ListView = DevExpress.ExpressApp.ListView;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Xpo;
using System.Timers;
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Win.Editors;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Scholastic;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;


namespace ZalroTor.Module.Win.Controllers.CBSE
{
    public class MarkEntrySettingGen : ViewController
    {
        SimpleAction GenMarkSetting;
        DetailView dv;
        /// <summary>
        /// Kept as a field so generate can read the combos and grid after ShowDialog has returned.
        /// </summary>
        MarkEntrySetting_Frm frmMarkSetting;
        private System.ComponentModel.IContainer components = null;
        
        public MarkEntrySettingGen()
        {
            InitializeComponent();
            RegisterActions(components);
            // Together with the view type below, this limits the controller to list views of
            // MarkEntrySetting.
            TargetObjectType = typeof(MarkEntrySetting);
            TargetViewType = ViewType.ListView;

            GenMarkSetting = new SimpleAction(this, "MarkEntrySettingGenerate", DevExpress.Persistent.Base.PredefinedCategory.View);
            GenMarkSetting.ImageName = "BO_StateMachine";
            GenMarkSetting.ToolTip = "Generate a MarkSetting";
            GenMarkSetting.Execute += new SimpleActionExecuteEventHandler(StudentProgress_Execute);

        }
       

      
       protected override void OnActivated()
        {
            base.OnActivated();
            // Setting the "EditMode" key to true keeps that key from disabling the action; other
            // keys can still disable it.
            this.GenMarkSetting.Enabled.SetItemValue("EditMode", true);
        }
       private void StudentProgress_Execute(object sender, SimpleActionExecuteEventArgs e)
       {
          
           
           if (this.View is ListView)
           {
               frmMarkSetting = new MarkEntrySetting_Frm();
               // Any result other than OK writes nothing.
               if (frmMarkSetting.ShowDialog() == DialogResult.OK)
               {
                   generate(sender, e, true);
               }
           }
       }
       private void generate(object sender, SimpleActionExecuteEventArgs e, bool Status = false)
       {
           int Prog = 0;
           try
           {
               // This early return runs before the wait form is shown, so the finally block relies
               // on its null check of Default.
               if (this.ObjectSpace == null) return;
               MarkEntrySetting ob = (MarkEntrySetting)e.CurrentObject;
               AcademicYearMaster ay = this.ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
               School sc = this.ObjectSpace.FindObject<School>(CriteriaOperator.Parse("oid = CurrentUserSchoolId()"));
               ConstantInfo Pt = this.ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 141 and Description=?", frmMarkSetting.cboAssess.SelectedItem));
               
               ClassMaster classmst = this.ObjectSpace.FindObject<ClassMaster>(CriteriaOperator.Parse("ClassName=?", frmMarkSetting.cboClass.SelectedItem));
               DataLocation dl = this.ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
               UserAccess usr = this.ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
               // If no combo text matches an enum name below, the scale type stays at the enum's
               // zero value.
               PointScale tp = default(PointScale);
               double Mrk = 0.0;
               DateTime ed = System.DateTime.Today;
               // Each test compares the selected text with an enum member's name, so selecting
               // "Marks" sets tp to PointScale.Marks.
               if (Convert.ToString(frmMarkSetting.cboScaleType.SelectedItem) == PointScale.FiveBandAlpha.ToString()) tp = PointScale.FiveBandAlpha;
               if (Convert.ToString(frmMarkSetting.cboScaleType.SelectedItem) == PointScale.Marks.ToString()) tp = PointScale.Marks;
               if (Convert.ToString(frmMarkSetting.cboScaleType.SelectedItem) == PointScale.ThreebandAlpha.ToString()) tp = PointScale.ThreebandAlpha;
               if (Convert.ToString(frmMarkSetting.cboScaleType.SelectedItem) == PointScale.TwoBandAlpha.ToString()) tp = PointScale.TwoBandAlpha;
               DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));
               // Without grouping, the row handles 0 to RowCount - 1 walked below are data rows
               // rather than group rows.
               frmMarkSetting.gridView1.ClearGrouping();
               for (int w = 0; w <= frmMarkSetting.gridView1.RowCount - 1; w++)
               {
                   // Unticked rows are skipped, and a null cell converts to false.
                   if (Convert.ToBoolean(frmMarkSetting.gridView1.GetRowCellValue(w, "Select")) == false) continue;
                   
                   SectionExamPlanning plg = this.ObjectSpace.FindObject<SectionExamPlanning>(CriteriaOperator.Parse("Oid =?", frmMarkSetting.gridView1.GetRowCellValue(w, "PlanningOid")));
                   SectionSubject sbject = this.ObjectSpace.FindObject<SectionSubject>(CriteriaOperator.Parse("Oid =?", frmMarkSetting.gridView1.GetRowCellValue(w, "SubjectOid")));
                   ERPMaster SclArea = this.ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("Oid =?", frmMarkSetting.gridView1.GetRowCellValue(w, "ScholasticAreaOid")));
                   // Convert turns a null cell into 0 here and into DateTime.MinValue on the next
                   // line.
                   Mrk = Convert.ToDouble(frmMarkSetting.gridView1.GetRowCellValue(w, "Mark"));
                   ed = Convert.ToDateTime(frmMarkSetting.gridView1.GetRowCellValue(w, "ExamPlanDate"));
                   try
                   {
                        // The lookup on planning and subject makes a rerun update the existing
                        // setting instead of adding a second one.
                        MarkEntrySetting m = this.ObjectSpace.FindObject<MarkEntrySetting>(CriteriaOperator.Parse("PlanningName=? and SubjectName=?", plg, sbject));
                       if (m == null)
                       {
                           m = this.ObjectSpace.CreateObject<MarkEntrySetting>();

                       }
                       m.PlanningName = plg;
                       m.SubjectName = (SectionSubject)sbject;
                       m.ExamPlanDate = ed;
                       m.UserInput = usr;
                       m.DataInput = dl;
                       m.SubjectScaleType = tp;
                       // These values come from the planning's master, so a row whose planning Oid
                       // finds nothing throws here and is handled by the inner catch.
                       m.AcademicYearId = plg.MasterId.AcademicYearId;
                       m.SchoolId = plg.MasterId.SchoolId;
                       m.Save();
                       DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Processing " + plg.PlanningName + " => Subject : " + sbject.SubjectName.SubjectName + "............");
                       // A setting keeps one detail per scholastic area, so a repeat of a row
                       // overwrites that detail's marks.
                       MarkEntrySettingDetail md = this.ObjectSpace.FindObject<MarkEntrySettingDetail>(CriteriaOperator.Parse("MasterId=? and ScholasticArea=?", (MarkEntrySetting)m, SclArea));
                       if (md == null)
                       {
                           md = this.ObjectSpace.CreateObject<MarkEntrySettingDetail>();
                       }
                       md.MasterId = m;
                       md.ScholasticArea = SclArea;
                       md.ExamMarks = Mrk;
                       md.Save();
                       m.MarkEntrySettingDetail.Add(md);

                       DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Processing " + plg.PlanningName + " => Subject : " + sbject.SubjectName.SubjectName + "  / SocalasticArea " + SclArea.Description + "............");
                       // Committing per row means a later failure discards only the current row's
                       // uncommitted changes, and earlier rows stay saved.
                       this.ObjectSpace.CommitChanges();
                   }
                   catch (Exception ex)
                   {
                       // The error is shown and the loop continues with the next ticked row.
                       this.ObjectSpace.Rollback();
                       XtraMessageBox.Show(ex.Message);
                   }
 

               }
              

           }
           
           catch (Exception ex)
           {
               // This catches failures in the lookups made before the loop, such as a missing
               // dialog field.
               XtraMessageBox.Show(ex.Message);
           }
           finally
           {
               // The wait form is closed on every path, including after an error.
               if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                   DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
           }
       }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
