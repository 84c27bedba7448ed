/*
 * Restricts list views of objects implementing IDepartmentDependent to the departments granted to
 * the logged-on user. Activation enables the action and executes it immediately. The handler finds
 * the user by Captions.GlobalUserName and collects the distinct departments from the user's
 * UserDepts rows. It then stores an InOperator on Department under the FilterByDepartment criteria
 * key.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Utils;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Controllers
{
    public class DisplayDepartment : ViewController
    {
        private SimpleAction DepartmentAction;
        private System.ComponentModel.IContainer components = null;
        
        public DisplayDepartment()
        {
            InitializeComponent();
            base.RegisterActions(components);
            // Activation is limited to object types implementing IDepartmentDependent, which the
            // Department criterion below is built for.
            base.TargetObjectType = typeof(ZalroTor.Module.Utils.IDepartmentDependent);

            DepartmentAction = new SimpleAction();
            DepartmentAction.Execute += new SimpleActionExecuteEventHandler(DepartmentAction_Execute);
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            
            DepartmentAction.Enabled.SetItemValue("EditMode", true);
            // Runs the handler directly as the view activates, so the department filter is applied
            // before the user interacts.
            DepartmentAction.DoExecute();
        }

        private void DepartmentAction_Execute(Object sender, SimpleActionExecuteEventArgs e)
        {
            IObjectSpace os = View.ObjectSpace;
            CriteriaOperator inDepartment;
            BusinessObjects.Master.UserAccess User = os.FindObject<BusinessObjects.Master.UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));

            // Distinct collapses repeated rights: rows for departments A, A and B give the array
            // [A, B], and the filter becomes Department in (A, B).
            BusinessObjects.Master.ERPMaster[] Dept = User.UserDepts.AsEnumerable().Select(row => row.Department).Distinct().ToArray();

            // With no department rights no filter is set, so the list shows everything the view
            // would otherwise load.
            if (Dept.Count() > 0)
            {
                inDepartment = new InOperator("Department", Dept);
                // Only views whose type name is not DetailView are cast to ListView and filtered.
                if (string.Compare(View.GetType().Name, "DetailView", false) != 0)
                {
                    ((ListView)View).CollectionSource.Criteria["FilterByDepartment"] = inDepartment;
                }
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
