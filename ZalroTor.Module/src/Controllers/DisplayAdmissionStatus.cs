/*
 * Filters a StudentMaster list by an admission status taken from ConstantInfo group 34. The Status
 * action starts with an "-----All-----" entry that removes the filter. On activation, except in
 * Mobile mode, the items are rebuilt. The item matching the 'A' row is preselected and executed at
 * once, so the list opens already filtered. Executing an item stores a "Status = ?" criterion
 * under the FilterByStatus key of the list's collection source, replacing any earlier value under
 * that key.
 */
using System;
using System.Collections.Generic;

using DevExpress.Xpo;
using DevExpress.ExpressApp;

using DevExpress.Utils;

using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Validation;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Library;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Payroll;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StudentInfo;


namespace ZalroTor.Module.Controllers
{
    public class DisplayAdmissionStatus : ViewController
    {

        /// <summary>
        /// The action's id is "Status"; no caption is set.
        /// </summary>
        private DevExpress.ExpressApp.Actions.SingleChoiceAction AdmissionStatus;
        private System.ComponentModel.IContainer components = null;

        public DisplayAdmissionStatus()
        {
            InitializeComponent();

            RegisterActions(components);
            // No TargetViewType is set, so the controller also activates in detail views; the
            // Execute handler checks the view before it touches any criteria.
            this.TargetObjectType = typeof(StudentMaster);


            this.AdmissionStatus = new SingleChoiceAction(this, "Status", DevExpress.Persistent.Base.PredefinedCategory.View);
            this.AdmissionStatus.Execute += AdmissionStatus_Execute;

        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // In Mobile mode the action is neither filled nor marked active.
            if (Captions.XAFRunningType == XAFModeType.Mobile) return;

            PopulateItemsCollection();                  // Add items to the action.
            AdmissionStatus.Active.SetItemValue("Status", true);
        }

        private void PopulateItemsCollection()
        {
            IObjectSpace objectSpace = View.ObjectSpace;
            // Finds the group-34 row whose ShortDesc is 'A'; it can be null, and then no item is
            // preselected.
            ConstantInfo currentAdmissionType = objectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(String.Format("constantName = '{0}' and ShortDesc= '{1}'", 34, 'A')));

            IList<ConstantInfo> list = objectSpace.GetObjects<ConstantInfo>(CriteriaOperator.Parse("constantName = 34"));
            // If the group is empty, this returns before Clear and the old items remain.
            if (list.Count == 0) return;


            int selectedItemIndex = -1;
            // Counting starts at 1 because the All entry takes index 0. For example, the third
            // status row gets index 3.
            int itemIndex = 1;
            string term = "";
            AdmissionStatus.Items.Clear();
            // The All entry carries the string "ALL" as its data, but it is recognised by its
            // caption.
            AdmissionStatus.Items.Add(new ChoiceActionItem("-----All-----", "ALL"));
            foreach (ConstantInfo ci in list)
            {
                // This preselects the row whose ShortDesc equals that of the 'A' row; if several
                // match, the last one wins. If none match, selectedItemIndex stays -1 and no filter runs.
                if (currentAdmissionType != null && currentAdmissionType.ShortDesc == ci.ShortDesc)
                {
                    selectedItemIndex = itemIndex;
                    term = ci.Description;
                }
                AdmissionStatus.Items.Add(new ChoiceActionItem(ci.Description, ci.Oid));
                itemIndex++;
            }
            AdmissionStatus.SelectedIndex = selectedItemIndex;
            if (AdmissionStatus.SelectedIndex == -1) return;
            // Running the preselected item here applies its filter as soon as the view opens.
            AdmissionStatus.DoExecute(AdmissionStatus.SelectedItem);
        }

        void AdmissionStatus_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            IObjectSpace objectSpace = View.ObjectSpace;
            if (Captions.XAFRunningType == XAFModeType.Mobile) return;

            // Any item whose caption is exactly "-----All-----" takes this branch.
            if (e.SelectedChoiceActionItem.ToString() == "-----All-----")
            {
                // In a detail view the cast to ListView throws; the exception is caught, so
                // choosing All has no effect there.
                try
                {
                    ((ListView)View).CollectionSource.Criteria.Remove("FilterByStatus");
                }
                catch
                {

                }
            }
            else
            {
                CriteriaOperator cr;
                // If the item or its data is null, the criterion is null and null is stored under
                // the key.
                if ((e.SelectedChoiceActionItem != null) && (e.SelectedChoiceActionItem.Data != null))
                    cr = CriteriaOperator.Parse("Status = ?", e.SelectedChoiceActionItem.Data);
                else
                    cr = null;

                // This compares the exact runtime class name. Any view not named DetailView is
                // cast to ListView.
                if (string.Compare(View.GetType().Name, "DetailView", false) != 0)
                {
                    ((ListView)View).CollectionSource.Criteria["FilterByStatus"] = cr;
                }
            }
        }
        

        /// <summary>
        /// Disposes the component container and then the base controller.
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
        /// Creates the container used by RegisterActions in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

    }
}
