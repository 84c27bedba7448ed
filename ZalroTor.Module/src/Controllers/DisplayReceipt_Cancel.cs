/*
 * Filters FeeReceipt and Challan list views by cancellation state and narrows them by the current
 * user's class and receipt rights. The three choices are built once in the constructor with Active
 * Receipt preselected, and each activation on a matching type reruns the current choice. The
 * handler rebuilds one FilterByStatus criterion from up to three parts joined with And: the cancel
 * state, the classes granted through the user's UserRightDept record, and the school's ShowReceipt
 * values. On any other list type the action is deactivated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Fees;


namespace ZalroTor.Module.Controllers
{
    public partial class DisplayReceipt_Cancel : DevExpress.ExpressApp.ViewController
    {
        private DevExpress.ExpressApp.Actions.SingleChoiceAction ReceiptCancel;

        public DisplayReceipt_Cancel()
        {
            InitializeComponent();

            RegisterActions(components);
            TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            ReceiptCancel = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this, "ReceiptCancel", PredefinedCategory.Tools);
            // Item data are strings, which the handler compares through ToString.
            ReceiptCancel.Items.Add(new DevExpress.ExpressApp.Actions.ChoiceActionItem("All Receipt", "All"));
            ReceiptCancel.Items.Add(new DevExpress.ExpressApp.Actions.ChoiceActionItem("Active Receipt", "0"));
            ReceiptCancel.Items.Add(new DevExpress.ExpressApp.Actions.ChoiceActionItem("Cancel Receipt", "1"));
            // Index 1 is Active Receipt, so a list first opens with only entries that are not
            // cancelled; whichever item is selected later is the one rerun on activation.
            ReceiptCancel.SelectedIndex = 1;
            ReceiptCancel.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(ReceiptCancel_Execute);
            
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            if (this.View.ObjectTypeInfo.Type == typeof(FeeReceipt) || this.View.ObjectTypeInfo.Type == typeof(Challan))
            {
                ReceiptCancel.Active.SetItemValue("ReceiptCancel", true);
                ReceiptCancel.DoExecute(ReceiptCancel.SelectedItem);
            }
            else ReceiptCancel.Active.SetItemValue("ReceiptCancel", false);
        }
        private void ReceiptCancel_Execute(object sender, DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventArgs e)
        {
            DevExpress.ExpressApp.IObjectSpace os = this.View.ObjectSpace;
            // The old filter is removed first; if no part below yields a condition, the list stays
            // unfiltered.
            CriteriaOperator criteria = null;
            ((DevExpress.ExpressApp.ListView)View).CollectionSource.Criteria.Remove("FilterByStatus");
            UserAccess user = SecuritySystem.CurrentUser as UserAccess;
            Guid oId = user != null ? user.Oid : Guid.Empty;
            if (e.SelectedChoiceActionItem != null && e.SelectedChoiceActionItem.Data != null)
            {
                // Data "1" requires Cancel = 1, data "0" also accepts a null Cancel, and All adds
                // no cancel condition.
                if (e.SelectedChoiceActionItem.Data.ToString() == "1")
                {
                    criteria = new BinaryOperator("Cancel", 1);
                }
                else if (e.SelectedChoiceActionItem.Data.ToString() == "0")
                {
                    criteria = CriteriaOperator.Parse("Cancel = 0 Or Cancel is null");
                }
            }
            
            //Class wise Department Rights
            object[] obj = { oId };
            // Looks up the user's rights record on a department of type 6; without one, no class
            // restriction is added.
            UserRightDept rDpt = os.FindObject<UserRightDept>(CriteriaOperator.Parse("UserAccess = ? and Department.DepartmentType = 6", obj));
            if (rDpt != null)
            {
                string[] InRows = null;
                // Class names are read through ClassName, giving null for rows without a class,
                // and become the In list.
                IEnumerable<string> InRowsClass = rDpt.UserDeptAcademic.Select(row => (row.ClassName)?.ClassName);
                InRows = InRowsClass.ToArray();
                // With no academic rows the class condition is skipped instead of matching
                // nothing.
                if (InRows.Count() > 0)
                {
                    if (criteria == null)
                    {
                        criteria = new InOperator("ClassName.ClassName", InRows);
                    }
                    else
                    {
                        criteria = new GroupOperator(GroupOperatorType.And, criteria, new InOperator("ClassName.ClassName", InRows));
                    }
                }
            }
            // Receipt rights apply only when the user's Receipt setting is not None, and the
            // allowed values come from the user's School.
            if (user != null && user.Receipt != BusinessObjects.FeeReceiptScreenType.None)
            {
                // FeeReceipt matches ShowReceipt against FeeReceiptScreenType, while the other
                // activating type, Challan, matches it against CollectOn.
                if (View.ObjectTypeInfo.Type == typeof(FeeReceipt))
                {
                    if (criteria == null)
                    {
                        criteria = new InOperator("FeeReceiptScreenType", user.School.ShowReceipt);
                    }
                    else
                    {
                        criteria = new GroupOperator(GroupOperatorType.And, criteria, new InOperator("FeeReceiptScreenType", user.School.ShowReceipt));
                    }
                }
                else
                {
                    if (criteria == null)
                    {
                        criteria = new InOperator("CollectOn", user.School.ShowReceipt);
                    }
                    else
                    {
                        criteria = new GroupOperator(GroupOperatorType.And, criteria, new InOperator("CollectOn", user.School.ShowReceipt));
                    }
                }
            }
            // Example: Active Receipt for a user with class rights A and B gives (Cancel = 0 Or
            // Cancel is null) And ClassName.ClassName In ('A','B'); a null result leaves the
            // removed filter off.
            if (criteria != null && string.Compare(View.GetType().Name, "DetailView") != 0)
            {
                ((DevExpress.ExpressApp.ListView)View).CollectionSource.Criteria["FilterByStatus"] = criteria;
            }
        }
    }
}
