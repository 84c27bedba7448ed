/*
 * Filters ItemMaster views by item type, offering only the eItemType values that the current
 * user's school lists in ShowItem. The constructor builds the ItemType choice action from those
 * values, matching each enum name against trimmed ShowItem strings. On ItemMaster_ListView,
 * activation selects and executes the first choice, so the list shows one type under
 * FilterByItemType. On ItemMaster lookup list views and StockConsolidateValueDetail_ListView, it
 * instead allows every shown type at once under FilterByItem.
 */
using System;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace ZalroTor.Module.Controllers
{
    public class DisplayItemType : ViewController
    {
        private SingleChoiceAction ItemType;
        private System.ComponentModel.IContainer components = null;
        
        public DisplayItemType()
        {
            InitializeComponent();
            base.RegisterActions(components);
            base.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.Stock.ItemMaster);

            // The action is created with this controller as owner; its choices are added below
            // from the user's settings.
            ItemType = new SingleChoiceAction(this, "ItemType", (DevExpress.Persistent.Base.PredefinedCategory)14);

            ZalroTor.Module.BusinessObjects.Master.UserAccess User = DevExpress.ExpressApp.SecuritySystem.CurrentUser as ZalroTor.Module.BusinessObjects.Master.UserAccess;
            // Items depend on the user at construction time. When SecuritySystem.CurrentUser is
            // not a UserAccess, the action has no items and no Execute handler is attached.
            if (User == null) return;

            foreach (object status in Enum.GetValues(typeof(ZalroTor.Module.BusinessObjects.eItemType)))
            {
                DevExpress.ExpressApp.Utils.EnumDescriptor descriptor = new DevExpress.ExpressApp.Utils.EnumDescriptor(typeof(ZalroTor.Module.BusinessObjects.eItemType));
                // Example: with ShowItem [" X ", "Y"], an enum value named X matches after
                // trimming and gets an item captioned by EnumDescriptor, while values not in
                // ShowItem get none.
                for (int j = 0; j < User.School.ShowItem.Length;j++ )
                    if (User.School.ShowItem[j].Trim() == status.ToString())
                    {
                        ChoiceActionItem item = new ChoiceActionItem(descriptor.GetCaption(status), status);
                        item.ImageName = DevExpress.ExpressApp.Utils.ImageLoader.Instance.GetEnumValueImageName(status);
                        ItemType.Items.Add(item);
                    }
            }
            ItemType.Execute += new SingleChoiceActionExecuteEventHandler(ItemType_Execute);
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            // The view Id decides the mode: the main list gets single-type selection, lookup lists
            // get a combined filter, and other views get neither.
            if (View.Id == "ItemMaster_ListView")
            {
                ItemType.SelectedIndex = 0;
                ItemType.Active.SetItemValue("ItemType", true);
                // Executing the first item immediately applies FilterByItemType, so the main list
                // opens filtered to the first allowed type.
                ItemType.DoExecute(ItemType.SelectedItem);
            }
            else if (View.Id.Contains("ItemMaster_LookupListView") || (View.Id == "StockConsolidateValueDetail_ListView"))
            {
                IObjectSpace os = View.ObjectSpace;

                ZalroTor.Module.BusinessObjects.Master.UserAccess User = DevExpress.ExpressApp.SecuritySystem.CurrentUser as ZalroTor.Module.BusinessObjects.Master.UserAccess;
                if (User != null)
                {
                    // No filter is added when the school lists no item types or the user's
                    // DisplayStoreItems is None, leaving all items visible.
                    if (User.School.ShowItem.Length == 0) return;
                    if (User.DisplayStoreItems == ZalroTor.Module.BusinessObjects.eItemType.None) return;
                    System.Collections.Generic.List<object> shownTypes = new System.Collections.Generic.List<object>();
                    foreach (object status in Enum.GetValues(typeof(ZalroTor.Module.BusinessObjects.eItemType)))
                        if (Array.Exists(User.School.ShowItem, s => s.Trim() == status.ToString())) shownTypes.Add(status);
                    CriteriaOperator inST = new InOperator("ItemType", shownTypes);
                    // The criterion is stored under FilterByItem, a key separate from
                    // FilterByItemType, so it does not replace the single-type filter entry.
                    if (string.Compare(View.GetType().Name, "DetailView", false) != 0)
                    {
                        ((ListView)View).CollectionSource.Criteria["FilterByItem"] = inST;
                    }
                }
            }
        }

        private void ItemType_Execute(Object sender, SingleChoiceActionExecuteEventArgs e)
        {
            IObjectSpace os = View.ObjectSpace;
            CriteriaOperator inST;
            // Choosing an item filters to ItemType equal to its enum value. No selection, or an
            // item without data, stores a null criterion, which adds no condition.
            if (e.SelectedChoiceActionItem != null && e.SelectedChoiceActionItem.Data != null)
                inST = new BinaryOperator("ItemType", e.SelectedChoiceActionItem.Data);
            else inST = null;
            if (string.Compare(View.GetType().Name, "DetailView", false) != 0)
            {
                ((ListView)View).CollectionSource.Criteria["FilterByItemType"] = inST;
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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
