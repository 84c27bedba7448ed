/*
 * Assigns class ranks to the passing students of an ExamPlanning through a "Rank Generate" action
 * on its detail view. The Activated handler hooks object changes and current-object changes to
 * UpdateView. UpdateView keeps the action active only when the plan's MarkEntryStatus is
 * Completed, and caches the plan in Currentobj. GenRank_Execute reads that cached plan, ranks the
 * matching progress entry details by total marks and commits the changes.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using DevExpress.XtraSplashScreen;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.Xpo.Generators;
using DevExpress.Data.Utils;
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Data;
using System.Security.Cryptography;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Scholastic;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.StudentExam;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.ExpressApp.Win.Core;

namespace ZalroTor.Module.Win.Controllers.CBSE
{
    public class GenerateClassRank : DevExpress.ExpressApp.ViewController
    {
        protected int intGridTrueValueCount = 0;
        DevExpress.Xpo.Session mySession;        
        SimpleAction GenRank = null;
        /// <summary>
        /// Set by UpdateView and read by GenRank_Execute, which therefore depends on UpdateView
        /// having run for the current object.
        /// </summary>
        ExamPlanning Currentobj;
        private System.ComponentModel.IContainer components = null;

        public GenerateClassRank()
        {
            InitializeComponent();
            RegisterActions(components);
            TargetViewType = ViewType.DetailView;
            TargetObjectType = typeof(ExamPlanning);

            GenRank = new DevExpress.ExpressApp.Actions.SimpleAction(this, "GenRank", DevExpress.Persistent.Base.PredefinedCategory.View);
            GenRank.Caption = "Rank Generate";
            GenRank.ImageName = "Action_Paste";
            GenRank.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            GenRank.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(GenRank_Execute);
        }

        private void GenStatus_Activated(object sender, EventArgs e)
        {
            // Perform various tasks depending on the target View.
            ObjectSpace.ObjectChanged += ObjectSpace_ObjectChanged;
            DetailView dv = (DetailView)View;
            dv.CurrentObjectChanged += detailView_CurrentObjectChanged;
            UpdateView();
        }

        void ObjectSpace_ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            if (e.Object is ExamPlanning)
            {
                UpdateView();
            }
        }

        void detailView_CurrentObjectChanged(object sender, EventArgs e)
        {
            UpdateView();
        }

        void listPropertyEditor_ControlCreated(object sender, EventArgs e)
        {
            UpdateView();
        }
        
        void UpdateView()
        {
            // Reset to inactive first, so a null current object or another type leaves the action
            // hidden.
            GenRank.Active.SetItemValue("ObjectType", false);
            if (View.ObjectTypeInfo.Type == typeof(ExamPlanning))
            {
                Currentobj = (ExamPlanning)View.CurrentObject;
                if (Currentobj != null)
                {
                    if (Currentobj.MarkEntryStatus == TaskStatus.Completed)
                        GenRank.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(ExamPlanning));
                }
            }
        }

        private void GenRank_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            try
            {
                mySession = ((ExamPlanning)e.CurrentObject).Session;
                
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Processing............");
                int _Rank = 0;
                double _OldTotalMarkEarned = 0;
                // Selects non-absent details whose progress entry has the plan's class and
                // assessments. Section and academic year are not part of the criteria.
                XPCollection<ProgressEntryDetail> xpGradeCalc = new XPCollection<ProgressEntryDetail>(mySession, CriteriaOperator.Parse("ProgressEntry.ClassName=? and ProgressEntry.Assessments=? and Absent=0", Currentobj.ClassName , Currentobj.Assessments));
                // Sorting is set before the loop, so the collection loads already ordered from the
                // highest total down.
                xpGradeCalc.Sorting = new SortingCollection(new SortProperty("[TotalMarksEarned]", DevExpress.Xpo.DB.SortingDirection.Descending));
                foreach (var GenerateRank in xpGradeCalc)
                {
                    // Only passing details get a rank; the others keep their ClassRank and do not
                    // change the previous total. A null Result throws and ends the run in the
                    // catch.
                    if (GenerateRank.Result.ShortDesc == "P")
                    {
                        // Equal totals share a rank, and the next distinct total takes the next
                        // number: totals 480, 480 and 455 give ranks 1, 1 and 2. Because the
                        // previous total starts at 0, a first passing total of 0 keeps rank 0.
                        if (_OldTotalMarkEarned != GenerateRank.TotalMarksEarned)
                        {
                            _Rank = _Rank + 1;
                        }

                        GenerateRank.ClassRank = _Rank;
                        _OldTotalMarkEarned = GenerateRank.TotalMarksEarned;
                        GenerateRank.Save();
                    }
                }
                // The object space's changes are committed once, after all ranks are assigned.
                ObjectSpace.CommitChanges();
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Completed ..............!");
            }
            catch (Exception ex)
            {
                // Failures are reported through the application's message helper; the finally
                // block closes the wait form on both paths.
                Messaging.DefaultMessaging.Show("GenerateClassRank.GenRank", ex);
            }
            finally { DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Attaches the Activated handler; the action itself is created in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Activated += new System.EventHandler(this.GenStatus_Activated);
        }
    }
}
