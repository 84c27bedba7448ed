/*
 * Adds a Filters-category single-choice action to StudentFeeDetails list views that narrows the
 * list by the status of the linked student. On each activation the choices are rebuilt from the
 * ConstantInfo records with constantName 34, after a leading All entry, and the first entry is
 * executed at once. Each execution either sets or nulls the FilterByStatus criterion on the list's
 * collection source. Lookup list views keep whatever items the action already has and get no
 * filter on activation.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.Xpo;

namespace ZalroTor.Module.Controllers
{
    public partial class DisplayFeeDetailsStatus : DevExpress.ExpressApp.ViewController
    {
        /// <summary>
        /// Holds the status choices; each item other than All carries a ConstantInfo Oid as its
        /// data.
        /// </summary>
        private DevExpress.ExpressApp.Actions.SingleChoiceAction SectionStatus;

        public DisplayFeeDetailsStatus()
        {
            InitializeComponent();

            RegisterActions(components);
            // Together with TargetViewType this limits activation to StudentFeeDetails list views,
            // which is what lets the handler cast View to ListView.
            TargetObjectType = typeof(StudentFeeDetails);
            TargetViewType = DevExpress.ExpressApp.ViewType.ListView;

            SectionStatus = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this, "FeeDetailsStatus", PredefinedCategory.Filters);
            SectionStatus.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(SectionStatus_Execute);
            
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // Items are rebuilt on every activation, so the choices follow the current constant
            // records.
            PopulateItemsCollection();
            SectionStatus.Active.SetItemValue("FeeDetailsStatus", true);
        }
        private void PopulateItemsCollection()
        {
            DevExpress.ExpressApp.IObjectSpace os = this.View.ObjectSpace;
            // The lookup list view returns before the items are cleared, so it stays unfiltered.
            if (this.View.Id == @"StudentFeeDetails_LookupListView")
            {
                return;
            }
            // Finds the constant-34 entry whose ShortDesc is 'A'; the loop below compares each
            // status against it.
            ConstantInfo stdActiveInfo = os.FindObject<ConstantInfo>(CriteriaOperator.Parse
            (string.Format("constantName = '{0}' and ShortDesc= '{1}'", 34, 'A')));
            IList<ConstantInfo> statusTypes = os.GetObjects<ConstantInfo>
               (CriteriaOperator.Parse("constantName = 34"));
            // With no status constants the action keeps its previous items and no filter is
            // applied.
            if (statusTypes.Count == 0)
            {
                return;
            }
            int selectedItemIndex = -1;
            int itemIndex = 0;
            string stdStatus = "";
            
            SectionStatus.Items.Clear();
            SectionStatus.Items.Add(new DevExpress.ExpressApp.Actions.ChoiceActionItem("All", "All"));
            
            foreach (ConstantInfo ci in statusTypes)
            {                
                if (stdActiveInfo != null && stdActiveInfo.ShortDesc == ci.ShortDesc)
                {
                    selectedItemIndex = itemIndex;
                    stdStatus = ci.Description;
                }
                SectionStatus.Items.Add(new DevExpress.ExpressApp.Actions.ChoiceActionItem(ci.Description, ci.Oid));
                itemIndex++;
            }
            // Index 0 is the All item added above, so activation executes All and the list starts
            // unfiltered.
            SectionStatus.SelectedIndex = 0;
            if (SectionStatus.SelectedIndex == -1)
            {
                return;
            }
            
            // Calls the Execute handler directly, so the filter is set without a user click.
            SectionStatus.DoExecute(SectionStatus.SelectedItem);            
        }
        private void SectionStatus_Execute(object sender, DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventArgs e)

        {
            DevExpress.ExpressApp.IObjectSpace os = this.View.ObjectSpace;
            CriteriaOperator criteria;
            string x = e.SelectedChoiceActionItem.Data.ToString();
            if (e.SelectedChoiceActionItem != null && e.SelectedChoiceActionItem.Data != null)
            {
                // A status item filters on StudentName.Status equal to its Oid as a string; All
                // sets a null criterion, so that key adds no condition.
                if (e.SelectedChoiceActionItem.Data.ToString() != "All")
                {
                    criteria = new BinaryOperator("StudentName.Status", e.SelectedChoiceActionItem.Data.ToString());
                }
                else
                {
                    criteria = null;
                }              
                
                // Compares the runtime class name, so the collection-source update is skipped only
                // when the view is exactly a DetailView.
                if (string.Compare(View.GetType().Name, "DetailView") != 0)
                    ((DevExpress.ExpressApp.ListView)View).CollectionSource.Criteria["FilterByStatus"] = criteria;
            }
        }
    }
}
