/*
 * Restricts ItemGeneralMaster list views to rows whose issuing or receiving department is one of
 * the signed-in user's departments. A single-choice action offers two items, Issue and Received.
 * OnActivated fills the items and at once executes the first one, so the Issue filter is in place
 * as soon as the view opens. The execute handler rebuilds one criterion and stores it under the
 * "FilterByIssueDept" key of the list's collection source, so picking the other item replaces the
 * earlier filter rather than adding to it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.Xpo;

using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;

using ZalroTor.Module.BusinessObjects.Stock;

namespace ZalroTor.Module.Controllers
{
    public class DisplayIssRecDept : ViewController
    {
        SingleChoiceAction IssRecDept;
        IContainer components = null; 

        public DisplayIssRecDept()
        {
            InitializeComponent();
            RegisterActions(components);
             
            TargetObjectType = typeof(ItemGeneralMaster);

            IssRecDept = new SingleChoiceAction(this, "IssRecDept", DevExpress.Persistent.Base.PredefinedCategory.Filters);
            IssRecDept.Execute += new SingleChoiceActionExecuteEventHandler(IssRecDept_Execute);
            
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            PopulateItemsCollection(true);
            //  And also, if you need to have it enabled in a certain period of Detail View mode,
            IssRecDept.Active.SetItemValue("IssRecDept", true);
            IssRecDept.Enabled.SetItemValue("EditMode", true);

        }
        private void PopulateItemsCollection(bool ID)
        { 
            // Clearing first keeps the two items from doubling when the controller activates again
            // for another view.
            IssRecDept.Items.Clear(); 
            IssRecDept.Items.Add(new ChoiceActionItem("Issue", 1));
            IssRecDept.Items.Add(new ChoiceActionItem("Received", 2));

            IssRecDept.SelectedIndex = 0;
            // DoExecute raises Execute as if item 0 had been picked, so the Issue filter (data 1)
            // applies before any click.
            IssRecDept.DoExecute(IssRecDept.SelectedItem);
        }
        private void IssRecDept_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            IObjectSpace objOS = View.ObjectSpace;

            CriteriaOperator crit = null;
             
            if (e.SelectedChoiceActionItem != null && e.SelectedChoiceActionItem.Data != null)
            {
                // The user is matched by the name held in Captions.GlobalUserName; if no
                // UserAccess row matches, crit stays null.
                UserAccess User = objOS.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));

                if (User != null)
                {
                    string[] depts;

                    // Takes the Description of each department linked to the user; for example,
                    // departments "Store" and "Lab" give an array of those two strings.
                    depts = User.UserDepts.AsEnumerable().Select(row => row.Department.Description).ToArray();

                    if (depts.Count() > 0)
                    {
                        // Item data is the integer 1 or 2, so ToString yields "1" for Issue; any
                        // other value filters on the receiving department instead.
                        if (e.SelectedChoiceActionItem.Data.ToString() == "1")
                            crit = new InOperator("IssueDept.Description", depts);
                        else crit = new InOperator("ReceivedDept.Description", depts);

                    }
                }
            }

            // Only a list view has collection source criteria, so detail views get no filter; a
            // null crit written here leaves the list unrestricted under this key.
            if (string.Compare(View.GetType().Name, "DetailView") != 0) 
            {
                ((ListView)View).CollectionSource.Criteria["FilterByIssueDept"] = crit;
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
