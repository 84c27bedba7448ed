/*
 * Writes the current DataLocation into the DataInput editor when a view is activated. The row is
 * found with the criteria function CurrentDataInput(). In an editable detail view, or in a list
 * view that has a DataInput editor, any existing value is replaced. No target type or view type is
 * set, so the controller runs for every view.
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
    public class SetDataInput : ViewController
    {
        
        private System.ComponentModel.IContainer components = null;

        public SetDataInput()
        {
            InitializeComponent();
            RegisterActions(components);
           
        }

        protected override void OnActivated()
        {
            base.OnActivated();

            IObjectSpace objectSpace = View.ObjectSpace;
            // Views without a current object are skipped.
            if (View.CurrentObject == null)
                return;


            // The view is identified by its exact runtime class name.
            if (string.Compare(View.GetType().Name, "DetailView", false) == 0)
            {
                // Read-only detail views are left alone.
                if (View.AllowEdit == false)
                    return;
                // FindItem returns null when the view has no DataInput item, and then nothing is
                // written.
                PropertyEditor property = ((DetailView)View).FindItem("DataInput") as PropertyEditor;
                if (property != null)
                    property.PropertyValue = View.ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
            }
            else
            {
                // Views that are neither DetailView nor ListView by name are not changed.
                if (string.Compare(View.GetType().Name, "ListView", false) == 0)
                {
                    PropertyEditor property = ((ListView)View).FindItem("DataInput") as PropertyEditor;
                    if (property != null)
                        property.PropertyValue = View.ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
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
