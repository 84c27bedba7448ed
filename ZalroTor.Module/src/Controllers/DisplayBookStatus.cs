/*
 * Filters a LibraryItems list by a book status taken from ConstantInfo group 138. On activation
 * the BookStatus action is rebuilt, and the row whose ShortDesc matches the group's 'A' row is
 * preselected and executed, so the list opens filtered. Executing an item stores "Status = ?"
 * under the FilterByBookStatus key of the collection source. This action has no All entry, so the
 * filter can be changed but not cleared from here.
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
    public class DisplayBookStatus : ViewController
    {

        private DevExpress.ExpressApp.Actions.SingleChoiceAction BookStatus;
        private System.ComponentModel.IContainer components = null;

        public DisplayBookStatus()
        {
            InitializeComponent();

            RegisterActions(components);
            this.TargetObjectType = typeof(LibraryItems);


            // The action is placed in the Edit category under the id "BookStatus".
            this.BookStatus = new SingleChoiceAction(this, "BookStatus",  DevExpress.Persistent.Base.PredefinedCategory.Edit);
            this.BookStatus.Execute += BookStatus_Execute;

        }
        protected override void OnActivated()
        {
            base.OnActivated();

            PopulateItemsCollection();                  // Add items to the action.
            BookStatus.Active.SetItemValue("Status", true);
        }

        private void PopulateItemsCollection()
        {
            IObjectSpace objectSpace = View.ObjectSpace;
            // This is the default status row, which may be null; in that case nothing is
            // preselected.
            ConstantInfo defaultStatus = objectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(String.Format("constantName = '{0}' and ShortDesc= '{1}'", 138, 'A')));


            IList<ConstantInfo> list = objectSpace.GetObjects<ConstantInfo>(CriteriaOperator.Parse("constantName = 138"));
            // If there are no status rows, this returns before Clear and the existing items stay.
            if (list.Count == 0) return;


            int selectedItemIndex = -1;
            // Counting starts at 0 because there is no leading entry; the first status row is at
            // index 0.
            int itemIndex = 0;
            string term = "";
            BookStatus.Items.Clear();
            foreach (ConstantInfo ci in list)
            {
                // If several rows share the default ShortDesc, the last one is selected; if none
                // matches, the index stays -1 and no filter is applied on open.
                if (defaultStatus != null && defaultStatus.ShortDesc == ci.ShortDesc)
                {
                    selectedItemIndex = itemIndex;
                    term = ci.Description;
                }
                BookStatus.Items.Add(new ChoiceActionItem(ci.Description, ci.Oid));
                itemIndex++;
            }

            BookStatus.SelectedIndex = selectedItemIndex;
            if (BookStatus.SelectedIndex == -1) return;
            // Executing at once filters the list by the default status on open.
            BookStatus.DoExecute(BookStatus.SelectedItem);
        }

        void BookStatus_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            IObjectSpace objectSpace = View.ObjectSpace;

            CriteriaOperator cr;
            // Null data gives a null criterion, which is stored under the key.
            if ((e.SelectedChoiceActionItem != null) && (e.SelectedChoiceActionItem.Data != null))
                cr = CriteriaOperator.Parse("Status = ?", e.SelectedChoiceActionItem.Data);
            else
                cr = null;

            // Only views whose runtime class name is not exactly DetailView are cast to ListView
            // and filtered.
            if (string.Compare(View.GetType().Name, "DetailView", false) != 0)
            {
                ((ListView)View).CollectionSource.Criteria["FilterByBookStatus"] = cr;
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
        /// Creates the container passed to RegisterActions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

    }
}
