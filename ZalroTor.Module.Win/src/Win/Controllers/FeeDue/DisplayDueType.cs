/*
 * Lets the user pick a due type on StudentFeeDetails views and shows or hides the CPaidAmount and
 * CBalanceAmount items to match. A single-choice action with None and Credit items runs once on
 * activation with its default selection. Each run sets a flag and re-subscribes an appearance
 * handler on the frame's AppearanceController. The handler hides both items while Credit is chosen
 * and shows them while None is chosen.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;

namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    public class DisplayDueType : ViewController<ListView>
    {
        SingleChoiceAction DueType;
        /// <summary>
        /// True while Credit is selected. Read by the appearance handler on each appearance pass.
        /// </summary>
        bool Dtype = false;
        public static DevExpress.XtraGrid.Views.Grid.GridView myGridView;
        private System.ComponentModel.IContainer components = null;

        public DisplayDueType()
        {
            InitializeComponent();
            RegisterActions(components);

            TargetViewType = ViewType.Any;
            TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.StudentInfo.StudentFeeDetails);

            DueType = new SingleChoiceAction(this, "DueType", DevExpress.Persistent.Base.PredefinedCategory.RecordEdit);
            DueType.Items.Add(new ChoiceActionItem("None", "0"));
            DueType.Items.Add(new ChoiceActionItem("Credit", "1"));
            // Index 0 makes None the default, so both amount items start visible.
            DueType.SelectedIndex = 0;
            DueType.Execute += DueType_Execute;
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            DueType.Active.SetItemValue("DueType", true);
            //Call DueType_Execute For aply filter default
            DueType.DoExecute(DueType.SelectedItem);
        }
        /// <summary>
        /// Acts only on items of type ViewItem named CPaidAmount or CBalanceAmount, and leaves all
        /// other items as they are.
        /// </summary>
        private void Duetype_CustomApplyAppearance(object sender, ApplyAppearanceEventArgs e)
        {
            if (e.ItemType == "ViewItem")
                if (Dtype)
                {
                    if (e.ItemName == "CPaidAmount")
                        e.AppearanceObject.Visibility = ViewItemVisibility.Hide;
                    if (e.ItemName == "CBalanceAmount")
                        e.AppearanceObject.Visibility = ViewItemVisibility.Hide;
                }
                else
                {
                    if (e.ItemName == "CPaidAmount")
                        e.AppearanceObject.Visibility = ViewItemVisibility.Show;
                    if (e.ItemName == "CBalanceAmount")
                        e.AppearanceObject.Visibility = ViewItemVisibility.Show;
                }
        }
        private void DueType_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            try
            {
                // Unsubscribes first so repeated executions do not attach the handler more than
                // once. Any exception from the controller lookup or the removal is swallowed.
                Frame.GetController<AppearanceController>().CustomApplyAppearance -= new EventHandler<ApplyAppearanceEventArgs>(Duetype_CustomApplyAppearance);
            }
            catch
            {
            }
            if (e.SelectedChoiceActionItem != null)
            {

                // Data "0" means None. Any other value, such as Credit's "1", sets the flag.
                if (e.SelectedChoiceActionItem.Data.ToString() == "0")
                {
                    Dtype = false;
                }
                else
                {
                    Dtype = true;
                }
                // The handler is re-attached only when an item is selected. A null selection
                // leaves it detached, so no visibility is forced.
                Frame.GetController<AppearanceController>().CustomApplyAppearance += new EventHandler<ApplyAppearanceEventArgs>(Duetype_CustomApplyAppearance);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }

}
