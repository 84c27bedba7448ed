/*
 * Sets the FinanceYearId editor to the current finance year when a view is activated. The year row
 * is found with the criteria function CurrentFinanceYearId(). In an editable detail view the value
 * is written only for a new object, so saved records keep their year. In a list view with such an
 * editor it is always written.
 */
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
using DevExpress.ExpressApp.Editors;

namespace ZalroTor.Module.Controllers
{
    public class SetFinanceYearId : ViewController
    {
        private System.ComponentModel.IContainer components = null;

        public SetFinanceYearId()
        {
            InitializeComponent();
            RegisterActions(components);
            // With ViewType.Any and no target object type, the controller runs for every view that
            // has a current object.
            this.TargetViewType = ViewType.Any;

        }

        protected override void OnActivated()
        {
            base.OnActivated();

            IObjectSpace objectSpace = View.ObjectSpace;
            // Views with no current object are skipped.
            if (View.CurrentObject == null)
                return;

            // The view is identified by its exact runtime class name.
            if (string.Compare(View.GetType().Name, "DetailView", false) == 0)
            {
                if (View.AllowEdit == false)
                    return;
                // In an editable detail view the value is set only for a new object. There is no
                // check for a global placeholder here.
                PropertyEditor property = ((DetailView)View).FindItem("FinanceYearId") as PropertyEditor;
                // The lookup runs only after both checks pass; if no finance year matches, null is
                // written.
                if (property != null && objectSpace.IsNewObject(View.CurrentObject))
                    property.PropertyValue = View.ObjectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));
            }
            else
            {
                // Views that are neither DetailView nor ListView by name are not changed.
                if (string.Compare(View.GetType().Name, "ListView", false) == 0)
                {
                    PropertyEditor property = ((ListView)View).FindItem("FinanceYearId") as PropertyEditor;
                    // For a list view, the value is set whether or not the current object is new.
                    if (property != null)
                        property.PropertyValue = View.ObjectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
