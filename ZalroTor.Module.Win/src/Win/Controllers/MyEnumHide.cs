/*
 * Narrows enum drop-downs on detail views to the values the current user's school allows.
 * Activation hooks ControlCreated on an ItemType editor outside the listed views. It also hooks a
 * FeeReceiptScreenType editor, or failing that a CollectOn editor, except in FeeMaster_DetailView.
 * When a control is built, its handler walks the enum values backwards and removes combo items
 * whose names the school's ShowItem or ShowReceipt arrays do not list. Users that are not
 * UserAccess keep the full list.
 */
using DevExpress.ExpressApp;
using System.ComponentModel;
using System;
using DevExpress.ExpressApp.Editors;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Utils;

namespace ZalroTor.Module.Win.Controllers
{
    public class MyEnumHide : ObjectViewController
    {
        private IContainer components = null;

        public MyEnumHide()
        {
            InitializeComponent();
            TypeOfView = typeof(DetailView);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // These inventory views keep the full ItemType list (SalesBillCollection's ItemType is
            // text). Every other detail view with an ItemType editor is filtered.
            if (View.Id == "ItemMaster_DetailView"
                || View.Id == "ItemFineReceipt_DetailView"
                || View.Id == "ItemConsumptionDetail_DetailView"
                || View.Id == "SalesBillDetail_DetailView"
                || View.Id == "SalesBillCollection_DetailView"
                || View.Id == "ItemGeneralDetail_DetailView"
                || View.Id == "PurchaseInWardDetails_DetailView"
                || View.Id == "StockParameters_DetailView")
            {
            }
            else
            {
                PropertyEditor vi = (View as DetailView).FindItem("ItemType") as PropertyEditor;
                if (vi != null) vi.ControlCreated += new EventHandler<EventArgs>(vi_ControlCreated);
            }

            PropertyEditor Rvi = (View as DetailView).FindItem("FeeReceiptScreenType") as PropertyEditor;
            // When a view has no FeeReceiptScreenType item, CollectOn gets the same handler, which
            // still indexes its items by FeeReceiptScreenType positions.
            if (Rvi == null) Rvi = (View as DetailView).FindItem("CollectOn") as PropertyEditor;
            if (Rvi != null)
            {
                if (View.Id != "FeeMaster_DetailView")
                    Rvi.ControlCreated += new EventHandler<EventArgs>(Rvi_ControlCreated);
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
        private void Rvi_ControlCreated(object sender, EventArgs e)
        {
            UserAccess usr = SecuritySystem.CurrentUser as UserAccess;
            if (usr == null) return;
            EnumPropertyEditor epe = sender as EnumPropertyEditor;
            // Walking from the last value down means each RemoveAt only shifts items already
            // visited, so index keeps pointing at the item for enumValueKey, as long as the combo
            // lists items in enum declaration order.
            for (int index = Enum.GetValues(typeof(FeeReceiptScreenType)).Length - 1; index >= 0; index--)
            {
                FeeReceiptScreenType enumValueKey = (FeeReceiptScreenType)Enum.GetValues(typeof(FeeReceiptScreenType)).GetValue(index);
                bool flag = false;
                EnumDescriptor enumDescriptor = new EnumDescriptor(typeof(FeeReceiptScreenType));
                // Duplicate and Schedule are removed for every user, whatever ShowReceipt holds.
                if ((enumValueKey).ToString() == FeeReceiptScreenType.Duplicate.ToString() || (enumValueKey).ToString() == FeeReceiptScreenType.Schedule.ToString()) epe.Control.Properties.Items.RemoveAt(index);
                else
                {
                    // None always stays, and other values are checked only while more than one
                    // item is left, so this check never removes the last remaining item.
                    if ((enumValueKey).ToString() != "None" && epe.Control.Properties.Items.Count > 1)
                    {
                        // Names match after trimming, so a padded entry still counts, but case
                        // must match exactly.
                        for (int i = 0; i < usr.School.ShowReceipt.Length; i++)
                            if (usr.School.ShowReceipt[i].Trim() == (enumValueKey).ToString()) flag = true;
                        if (!flag)
                            epe.Control.Properties.Items.RemoveAt(index);
                    }
                }
            }

            // If exactly two items remain, the first is dropped, leaving a single choice.
            if (epe.Control.Properties.Items.Count == 2) epe.Control.Properties.Items.RemoveAt(0);
        }
        private void vi_ControlCreated(object sender, EventArgs e)
        {
            UserAccess usr = SecuritySystem.CurrentUser as UserAccess;
            if (usr == null) return;

            EnumPropertyEditor epe = sender as EnumPropertyEditor;
            for (int index = Enum.GetValues(typeof(eItemType)).Length - 1; index >= 0; index--)
            {
                eItemType enumValueKey = (eItemType)Enum.GetValues(typeof(eItemType)).GetValue(index);
                bool flag = false;
                EnumDescriptor enumDescriptor = new EnumDescriptor(typeof(eItemType));
                // Unlike the receipt filter, there is no item-count guard here: every non-None
                // value not named in ShowItem is removed, so an empty ShowItem leaves only a None
                // item, if the enum has one.
                if ((enumValueKey).ToString() != "None")
                {
                    for (int i = 0; i < usr.School.ShowItem.Length; i++)
                        if (usr.School.ShowItem[i].Trim() == (enumValueKey).ToString()) flag = true;
                    if (!flag)
                        epe.Control.Properties.Items.RemoveAt(index);
                }
            }

            // As in the receipt filter, two leftover items shrink to one by removing the first.
            if (epe.Control.Properties.Items.Count == 2) epe.Control.Properties.Items.RemoveAt(0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
