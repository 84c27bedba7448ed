/*
 * Filters views of IAcademicYearDependent objects by academic year through a hidden single-choice
 * action. OnActivated fills the action's items with PopulateItemsCollection, which selects the
 * user's current year and executes the action. AcademicYearAction_Execute then writes an
 * AcademicYearId criterion into the list view's collection source. The StudentApplication list
 * view gets every year as an item, while other views get only the current one.
 */
using System;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;
namespace ZalroTor.Module.Controllers {
    public class DisplayAcademicYear : DevExpress.ExpressApp.ViewController {
        private SingleChoiceAction AcademicYearAction;
        private System.ComponentModel.IContainer components = null;
        public DisplayAcademicYear() {
            InitializeComponent();
            RegisterActions(components);
            TargetObjectType = typeof(IAcademicYearDependent);
            AcademicYearAction = new SingleChoiceAction(this, "Academic Year", DevExpress.Persistent.Base.PredefinedCategory.Filters);
            AcademicYearAction.Execute += new SingleChoiceActionExecuteEventHandler(AcademicYearAction_Execute);
        }
        protected override void OnActivated() {
            base.OnActivated();
            // In mobile mode no items are loaded and no filter is applied.
            if (Captions.XAFRunningType == ZalroTor.Module.BusinessObjects.XAFModeType.Mobile) return;
            if (View.Id == "StudentApplication_ListView") {
                    PopulateItemsCollection(true);
                    // The action is hidden in both branches, but PopulateItemsCollection has
                    // already executed it, so the filter still applies.
                    AcademicYearAction.Active.SetItemValue("Academic Year", false);
            }
            else
            {
                PopulateItemsCollection(false);
                AcademicYearAction.Active.SetItemValue("Academic Year", false);
            }            
            AcademicYearAction.Enabled.SetItemValue("EditMode", true);
        }
        private void PopulateItemsCollection(bool ID) {
            DevExpress.ExpressApp.IObjectSpace os = View.ObjectSpace;
            // Loads only the year matching CurrentAcademicYearId(); if none matches, no items are
            // set and the view stays unfiltered.
            System.Collections.Generic.IList<ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster> AcademicYears = os.GetObjects<ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            if (AcademicYears.Count == 0)
                return;
            
            AcademicYearAction.Items.Clear();
            foreach (ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster Year in AcademicYears) {
                AcademicYearAction.Items.Add(new ChoiceActionItem(Year.AcademicYear, Year.Oid));
            }

            if (ID)
            {
                // Keeps the current year's Oid so it can be found again after the list is rebuilt
                // with all years.
                object current = AcademicYearAction.Items.FirstActiveItem.Data;
                AcademicYears = os.GetObjects<ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster>();
                AcademicYearAction.Items.Clear();

                int selectedIndex = -1;
                int itemIndex = 0;
                foreach (ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster Year in AcademicYears)
                {
                    // Oids are compared as strings; if the current year is not found, the index
                    // stays -1 and no filter is applied.
                    if (current.ToString() == Year.Oid.ToString()) selectedIndex = itemIndex;
                    
                    AcademicYearAction.Items.Add(new ChoiceActionItem(Year.AcademicYear, Year.Oid));
                    itemIndex = itemIndex + 1;
                }
                AcademicYearAction.SelectedIndex = selectedIndex;
                if (AcademicYearAction.SelectedIndex == -1) return;

            }

            else
            {
                AcademicYearAction.SelectedIndex = AcademicYearAction.Items.IndexOf(AcademicYearAction.Items.FirstActiveItem);
                if (AcademicYearAction.SelectedIndex == -1) return;
                // Here the items hold only current-year results, so index 0 selects the first of
                // them.
                AcademicYearAction.SelectedIndex = 0;

            }
            try 
            { 
                // DoExecute raises the Execute handler; any exception is swallowed and the view
                // stays unfiltered.
                AcademicYearAction.DoExecute(AcademicYearAction.SelectedItem); 
            }
            catch { }

        }
        private void AcademicYearAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
            DevExpress.ExpressApp.IObjectSpace os = View.ObjectSpace;

            if (Captions.XAFRunningType == ZalroTor.Module.BusinessObjects.XAFModeType.Mobile) return;
            // A selection with data becomes AcademicYearId = that Oid; otherwise the criterion is
            // null, which clears the filter.
            CriteriaOperator op = e.SelectedChoiceActionItem != null && e.SelectedChoiceActionItem.Data != null
                     ? new BinaryOperator("AcademicYearId", e.SelectedChoiceActionItem.Data) : null;
            // These two views are never filtered.
            if (View.Id == "SectionMaster_Subjects_ListView1" || View.Id == "StudentSection_LookupListView_Transfer")
                return;

            // Any view whose type name is not DetailView is cast to ListView; the named criteria
            // key replaces an earlier year filter rather than adding a second one.
            if (string.Compare(View.GetType().Name, "DetailView",false) !=0)
            {
                    ((ListView)View).CollectionSource.Criteria["FilterByAcademicYear"] = op;
                
            }
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
    }
}
