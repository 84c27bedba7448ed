/*
 * View controller for list views that offers six filter drop-downs, each bound to one Scholastic
 * type. The drop-downs are filled with the CCE assessment entries stored as ConstantInfo records
 * with constantName 141. On activation, the drop-down that matches the view's object type is
 * switched on, rebuilt with a leading -----All----- entry and executed on that entry at once. Each
 * Execute handler either removes the FilterByStatus criterion for -----All----- or sets it to an
 * equality between a property path and the chosen item's Oid. Only one status filter is therefore
 * in force at a time, and a later choice replaces the earlier one.
 */
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Editors;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Scholastic;
using ZalroTor.Module.BusinessObjects.Library;
using ZalroTor.Module.BusinessObjects.Transport;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using DevExpress.ExpressApp.ViewVariantsModule;
using ZalroTor.Module.BusinessObjects.Stock;

namespace ZalroTor.Module.Controllers
{
    /// <summary>
    /// Deriving from ViewController&lt;ListView&gt; types View as a ListView, so the handlers reach
    /// CollectionSource without a cast, and XAF activates the controller only for list views.
    /// </summary>
    public class DisplayExamPlanning : ViewController<ListView>
    {
        //used for CCE

        private SingleChoiceAction Ftr_ExamPlanning;
        /// <summary>
        /// Like Ftr_ExamPlanning, each of these action fields is created in the constructor with
        /// its own id, one target type and one Execute handler.
        /// </summary>
        private SingleChoiceAction Ftr_MarksSetting;
        private SingleChoiceAction Ftr_MarksEntry;
        private SingleChoiceAction Ftr_ProgressEntry;
        private SingleChoiceAction Ftr_GradeSubject;
        private SingleChoiceAction Ftr_ClassSubjectScore;
        /// <summary>
        /// Designer container created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public DisplayExamPlanning()
        {
            InitializeComponent();
            // RegisterActions receives the designer container; the actions below are attached to
            // the controller through the owner argument of their constructors.
            RegisterActions(components);

            //ExamPlanning
            this.Ftr_ExamPlanning = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this, "Ftr_ExamPlanning", DevExpress.Persistent.Base.PredefinedCategory.Filters);
            // TargetObjectType and TargetViewType limit this action to ExamPlanning list views;
            // the same pair is set for each action below.
            this.Ftr_ExamPlanning.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.Scholastic.ExamPlanning);
            this.Ftr_ExamPlanning.TargetViewType = ViewType.ListView;
            this.Ftr_ExamPlanning.Execute += new SingleChoiceActionExecuteEventHandler(PlanningFilter_Execute);

            //MarksEntrySetting
            this.Ftr_MarksSetting = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this, "Ftr_MarksSetting", DevExpress.Persistent.Base.PredefinedCategory.Filters);
            this.Ftr_MarksSetting.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.Scholastic.MarkEntrySetting);
            this.Ftr_MarksSetting.TargetViewType = ViewType.ListView;
            this.Ftr_MarksSetting.Execute += new SingleChoiceActionExecuteEventHandler(MarksSettingFilter_Execute);
            
            //MarkEntry
            this.Ftr_MarksEntry = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this, "Ftr_MarksEntry", DevExpress.Persistent.Base.PredefinedCategory.Filters);
            // MarksEntry rows are filtered through a nested property path rather than a direct
            // Assessments property; see MarksEntryFilter_Execute.
            this.Ftr_MarksEntry.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.Scholastic.MarksEntry);
            this.Ftr_MarksEntry.TargetViewType = ViewType.ListView;
            this.Ftr_MarksEntry.Execute += new SingleChoiceActionExecuteEventHandler(MarksEntryFilter_Execute);
           
            //Progress Entry
            this.Ftr_ProgressEntry = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this, "Ftr_ProgressEntry", DevExpress.Persistent.Base.PredefinedCategory.Filters);
            this.Ftr_ProgressEntry.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.Scholastic.ProgressEntry);
            this.Ftr_ProgressEntry.TargetViewType = ViewType.ListView;
            this.Ftr_ProgressEntry.Execute += new SingleChoiceActionExecuteEventHandler(ProgressEntryFilter_Execute);

            //GraadSubject List
            this.Ftr_GradeSubject = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this, "Ftr_GradeSubject", DevExpress.Persistent.Base.PredefinedCategory.Filters);
            // This action filters StudentGradedSubject by Term rather than Assessments, although
            // its items come from the same ConstantInfo query.
            this.Ftr_GradeSubject.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.Scholastic.StudentGradedSubject);
            this.Ftr_GradeSubject.TargetViewType = ViewType.ListView;
            this.Ftr_GradeSubject.Execute += new SingleChoiceActionExecuteEventHandler(GradedSubjectFilter_Execute);
           
            //ClassSubjectScore
            this.Ftr_ClassSubjectScore = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this, "Ftr_ClassSubjectScore", DevExpress.Persistent.Base.PredefinedCategory.Filters);
            this.Ftr_ClassSubjectScore.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.Scholastic.ClassSubjectScore);
            this.Ftr_ClassSubjectScore.TargetViewType = ViewType.ListView;
            this.Ftr_ClassSubjectScore.Execute += new SingleChoiceActionExecuteEventHandler(ClassSubjectScoreFilter_Execute);
           

        }
        /// <summary>
        /// Runs on every activation, so flags and items are rebuilt each time the controller
        /// attaches to a view.
        /// </summary>
        protected override void OnActivated()
        {
            base.OnActivated();
            //ExamPlanning
            this.Ftr_ExamPlanning.Active.SetItemValue("Assessments", false);

            // Setting the Assessments key to false hides these actions until a matching branch
            // below sets it back to true. An action is active only while every key in its Active
            // list is true.
            this.Ftr_MarksSetting.Active.SetItemValue("Assessments", false);
            this.Ftr_MarksEntry.Active.SetItemValue("Assessments", false);
            this.Ftr_ProgressEntry.Active.SetItemValue("Assessments", false);
            this.Ftr_GradeSubject.Active.SetItemValue("Assessments", false);

            if (this.View.GetType().Name == "DetailView") return;


            // The comparison is on the exact type, so a list view of a subclass matches no branch
            // and no action gets items.
            if (this.View.ObjectTypeInfo.Type == typeof(ZalroTor.Module.BusinessObjects.Scholastic.ExamPlanning))
            {
                this.Ftr_ExamPlanning.Active.SetItemValue("Assessments", true);
                // Fills the items and executes the -----All----- entry, which clears any
                // FilterByStatus criterion left on this list.
                PopulateItemsCollection(Ftr_ExamPlanning);
            }
          
          
            if (this.View.ObjectTypeInfo.Type == typeof(ZalroTor.Module.BusinessObjects.Scholastic.MarkEntrySetting))
            {
                this.Ftr_MarksSetting.Active.SetItemValue("Assessments", true);
                PopulateItemsCollection(Ftr_MarksSetting);
            }
            if (this.View.ObjectTypeInfo.Type == typeof(ZalroTor.Module.BusinessObjects.Scholastic.MarksEntry))
            {
                this.Ftr_MarksEntry.Active.SetItemValue("Assessments", true);
                PopulateItemsCollection(Ftr_MarksEntry);
            }

            if (this.View.ObjectTypeInfo.Type == typeof(ZalroTor.Module.BusinessObjects.Scholastic.ProgressEntry))
            {
                this.Ftr_ProgressEntry.Active.SetItemValue("Assessments", true);
                PopulateItemsCollection(Ftr_ProgressEntry);
            }
            if (this.View.ObjectTypeInfo.Type == typeof(ZalroTor.Module.BusinessObjects.Scholastic.StudentGradedSubject))
            {
                this.Ftr_GradeSubject.Active.SetItemValue("Assessments", true);
                PopulateItemsCollection(Ftr_GradeSubject);
            }
            if (this.View.ObjectTypeInfo.Type == typeof(ZalroTor.Module.BusinessObjects.Scholastic.ClassSubjectScore))
            {
                this.Ftr_ClassSubjectScore.Active.SetItemValue("Assessments", true);
                PopulateItemsCollection(Ftr_ClassSubjectScore);
            }
        }

        /// <summary>
        /// The choice is matched by its string form. -----All----- removes the status filter; any
        /// other entry filters ClassSubjectScore on Assessments equal to the entry's Data, which
        /// PopulateItemsCollection sets to a ConstantInfo Oid.
        /// </summary>
        private void ClassSubjectScoreFilter_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            if (e.SelectedChoiceActionItem.ToString() == "-----All-----")
            {
                try
                {
                    // Any exception raised while dropping the key is swallowed, and the list keeps
                    // its current criteria.
                    View.CollectionSource.Criteria.Remove("FilterByStatus");
                }
                catch { }
            }
            else
            {
                CriteriaOperator searchCriteria;
                // An entry without Data yields a null criterion, which stores the key with no
                // filter and so shows all rows.
                if (e.SelectedChoiceActionItem != null && e.SelectedChoiceActionItem.Data != null)
                    searchCriteria = new BinaryOperator("Assessments", e.SelectedChoiceActionItem.Data);
                else
                    searchCriteria = null;
                if (String.Compare(View.GetType().Name, "DetailView", false) != 0)
                {
                    // Writing under the same key replaces the previous choice. For example,
                    // picking an entry with Oid 7 and then one with Oid 9 leaves only Assessments
                    // = 9 in force.
                    View.CollectionSource.Criteria["FilterByStatus"] = searchCriteria;
                }
            }
        }

        /// <summary>
        /// Same flow as the other handlers, but the chosen Oid is compared with the Term property
        /// of StudentGradedSubject.
        /// </summary>
        private void GradedSubjectFilter_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {

            if (e.SelectedChoiceActionItem.ToString() == "-----All-----")
            {
                try
                {
                    View.CollectionSource.Criteria.Remove("FilterByStatus");
                }
                catch { }
            }
            else
            {
                CriteriaOperator searchCriteria;
                if (e.SelectedChoiceActionItem != null && e.SelectedChoiceActionItem.Data != null)
                    searchCriteria = new BinaryOperator("Term", e.SelectedChoiceActionItem.Data);
                else
                    searchCriteria = null;
                if (String.Compare(View.GetType().Name, "DetailView", false) != 0)
                {
                    View.CollectionSource.Criteria["FilterByStatus"] = searchCriteria;
                }
            }
        }

        /// <summary>
        /// Shared by all six actions: the items are rebuilt from the view's object space each time
        /// a matching list view activates.
        /// </summary>
        private void PopulateItemsCollection(SingleChoiceAction AssFtr)
        {
            IObjectSpace os = this.View.ObjectSpace;
            //for CCE
            IList<ConstantInfo> Assessments = os.GetObjects<ConstantInfo>(CriteriaOperator.Parse("constantName = 141 and Pattern = ?", Captions.CCEPattern));
            // With no matching rows, the method returns before touching the action, so its old
            // items stay and no filter is executed.
            if (Assessments.Count == 0) return;
               //First create a dummy select item so that clicking the item populates the grids

            AssFtr.Items.Clear();
            // The All entry carries the string ALL as Data, but the handlers test the item's
            // string form rather than this value.
            AssFtr.Items.Add(new ChoiceActionItem("-----All-----", "ALL"));
        
            foreach (ConstantInfo item in Assessments)
            {
                // Each assessment appears under its Display text and carries its Oid, the value
                // the handlers compare against.
                AssFtr.Items.Add(new ChoiceActionItem(item.Display, item.Oid));
            }
            // The "-----All-----" entry at index 0 is the one selected and executed, which
            // removes any existing "FilterByStatus" criterion.
            AssFtr.SelectedIndex = 0;
            if (AssFtr.SelectedIndex == -1) return;

            //Next execute the filter action for the first item so that all the related grids are loaded
            AssFtr.DoExecute(AssFtr.SelectedItem);
        }
        /// <summary>
        /// Filters ExamPlanning on its Assessments property; -----All----- removes the filter.
        /// </summary>
        private void PlanningFilter_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            if (e.SelectedChoiceActionItem.ToString() == "-----All-----")
            {
                try
                {
                    View.CollectionSource.Criteria.Remove("FilterByStatus");
                }
                catch { }
            }
            else
            {
                CriteriaOperator searchCriteria;
                if (e.SelectedChoiceActionItem != null && e.SelectedChoiceActionItem.Data != null)
                    searchCriteria = new BinaryOperator("Assessments", e.SelectedChoiceActionItem.Data);
                else
                    searchCriteria = null;
                if (String.Compare(View.GetType().Name, "DetailView", false) != 0)
                {
                    View.CollectionSource.Criteria["FilterByStatus"] = searchCriteria;
                }
            }
        }
        /// <summary>
        /// Rows are matched through PlanningName.MasterId.Assessments, so once an assessment is
        /// chosen, a row whose PlanningName is null fails the comparison and is hidden.
        /// </summary>
        private void MarksEntryFilter_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            if (e.SelectedChoiceActionItem.ToString() == "-----All-----")
            {
                try
                {
                    View.CollectionSource.Criteria.Remove("FilterByStatus");
                }
                catch { }
            }
            else
            {
                CriteriaOperator searchCriteria;
                if (e.SelectedChoiceActionItem != null && e.SelectedChoiceActionItem.Data != null)
                    searchCriteria = new BinaryOperator("PlanningName.MasterId.Assessments", e.SelectedChoiceActionItem.Data);
                else
                    searchCriteria = null;
                if (String.Compare(View.GetType().Name, "DetailView", false) != 0)
                {
                    View.CollectionSource.Criteria["FilterByStatus"] = searchCriteria;
                }
            }

        }

        /// <summary>
        /// Uses the same nested path as MarksEntryFilter_Execute, applied to MarkEntrySetting rows.
        /// </summary>
        private void MarksSettingFilter_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            if (e.SelectedChoiceActionItem.ToString() == "-----All-----")
            {
                try
                {
                    View.CollectionSource.Criteria.Remove("FilterByStatus");
                }
                catch { }
            }
            else
            {
                CriteriaOperator searchCriteria;
                if (e.SelectedChoiceActionItem != null && e.SelectedChoiceActionItem.Data != null)
                    searchCriteria = new BinaryOperator("PlanningName.MasterId.Assessments", e.SelectedChoiceActionItem.Data);
                else
                    searchCriteria = null;
                if (String.Compare(View.GetType().Name, "DetailView", false) != 0)
                {
                    View.CollectionSource.Criteria["FilterByStatus"] = searchCriteria;
                }
            }
        }

        /// <summary>
        /// Filters ProgressEntry directly on its Assessments property.
        /// </summary>
        private void ProgressEntryFilter_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            if (e.SelectedChoiceActionItem.ToString() == "-----All-----")
            {
                try
                {
                    View.CollectionSource.Criteria.Remove("FilterByStatus");
                }
                catch { }
            }
            else
            {
                CriteriaOperator searchCriteria;
                if (e.SelectedChoiceActionItem != null && e.SelectedChoiceActionItem.Data != null)
                    searchCriteria = new BinaryOperator("Assessments", e.SelectedChoiceActionItem.Data);
                else
                    searchCriteria = null;
                if (String.Compare(View.GetType().Name, "DetailView", false) != 0)
                {
                    View.CollectionSource.Criteria["FilterByStatus"] = searchCriteria;
                }
            }
        }


        /// <summary>
        /// Disposes the designer container before the base controller's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
		private void InitializeComponent() {
            components = new System.ComponentModel.Container();
		}
        #endregion



      
    }
}
