/*
 * Filters StudentSection list views by status through a Filters-category choice action. Each
 * activation rebuilds the choices from the ConstantInfo records with constantName 34 after an All
 * entry. It preselects the record whose ShortDesc matches the constant-34 entry with ShortDesc 'A'
 * and executes it immediately. A status choice sets FilterByStatus to Status equal to the record's
 * Oid, and All removes that key.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;

namespace ZalroTor.Module.Controllers
{
    public partial class DisplaySectionStatus : DevExpress.ExpressApp.ViewController
    {
        private DevExpress.ExpressApp.Actions.SingleChoiceAction SectionStatus;

        public DisplaySectionStatus()
        {
            InitializeComponent();

            RegisterActions(components);
            // Target type and list view type together make the ListView casts in the handler hold.
            TargetObjectType = typeof(StudentSection);
            TargetViewType = DevExpress.ExpressApp.ViewType.ListView;

            SectionStatus = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this, "SectionStatus", PredefinedCategory.Filters);
            SectionStatus.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(SectionStatus_Execute);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            PopulateItemsCollection();
            SectionStatus.Active.SetItemValue("SectionStatus", true);
        }
        private void PopulateItemsCollection()
        {
            DevExpress.ExpressApp.IObjectSpace os = this.View.ObjectSpace;
            // The lookup list view keeps its items and stays unfiltered.
            if (this.View.Id == @"StudentSection_LookupListView")
            {
                return;
            }
            // Used only to pick the preselected item; if no such entry exists, All stays selected.
            ConstantInfo activeStatusInfo = os.FindObject<ConstantInfo>(CriteriaOperator.Parse
            (string.Format("constantName = '{0}' and ShortDesc= '{1}'", 34, 'A')));
            IList<ConstantInfo> statusTypes = os.GetObjects<ConstantInfo>
               (CriteriaOperator.Parse("constantName = 34"));
            if (statusTypes.Count == 0)
            {
                return;
            }
            // itemIndex starts at 1 because All sits at position 0. Example: if the matching
            // record is second in statusTypes, selectedItemIndex becomes 2.
            int selectedItemIndex = 0;
            int itemIndex = 1;
            string sectionStatus = "";

            SectionStatus.Items.Clear();
            SectionStatus.Items.Add(new DevExpress.ExpressApp.Actions.ChoiceActionItem("-----All-----", "ALL"));

            foreach (ConstantInfo ci in statusTypes)
            {
                if (activeStatusInfo != null && activeStatusInfo.ShortDesc == ci.ShortDesc)
                {
                    selectedItemIndex = itemIndex;
                    sectionStatus = ci.Description;
                }
                SectionStatus.Items.Add(new DevExpress.ExpressApp.Actions.ChoiceActionItem(ci.Description, ci.Oid));
                itemIndex++;
            }
            SectionStatus.SelectedIndex = selectedItemIndex;
            if (SectionStatus.SelectedIndex == -1)
            {
                return;
            }

            // Runs the handler now, so the preselected status applies as soon as the view
            // activates.
            SectionStatus.DoExecute(SectionStatus.SelectedItem);
        }
        private void SectionStatus_Execute(object sender, DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventArgs e)
        {
            DevExpress.ExpressApp.IObjectSpace os = this.View.ObjectSpace;
            // All is recognised by the item's string form; removing the key leaves other named
            // criteria untouched.
            if (e.SelectedChoiceActionItem.ToString() == "-----All-----")
            {
                ((DevExpress.ExpressApp.ListView)View).CollectionSource.Criteria.Remove("FilterByStatus");
            }
            else
            {
                if (e.SelectedChoiceActionItem != null && e.SelectedChoiceActionItem.Data != null)
                {
                    // Compares Status with the chosen record's Oid, so picking a record filters to
                    // Status equal to that Oid.
                    CriteriaOperator criteria = new BinaryOperator("Status", e.SelectedChoiceActionItem.Data);
                    // Skipped only when the runtime view class is exactly DetailView.
                    if (string.Compare(View.GetType().Name, "DetailView") != 0)
                        ((DevExpress.ExpressApp.ListView)View).CollectionSource.Criteria["FilterByStatus"] = criteria;
                }
            }
        }
    }
}
