/*
 * Sets the SchoolId editor to the current user's school when a view is activated. The school is
 * found with the criteria function CurrentUserSchoolId(). In an editable detail view, the value is
 * replaced only when it is empty or its text equals Captions.GlobalSchoolName. In a list view with
 * a SchoolId editor, it is set without any check. No target type or view type is set, so the
 * controller runs for every view.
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
    public class SetSchoolId : ViewController
    {
        private System.ComponentModel.IContainer components = null;

        public SetSchoolId()
        {
            InitializeComponent();
            RegisterActions(components);

        }

        protected override void OnActivated()
        {
            base.OnActivated();

            IObjectSpace objectSpace = View.ObjectSpace;
            // Views with no current object are skipped.
            if (View.CurrentObject == null)
                return;

            if (string.Compare(View.GetType().Name, "DetailView", false) == 0)
            {
               // Read-only detail views are left as they are.
               if (View.AllowEdit == false)
                    return;
                PropertyEditor property = ((DetailView)View).FindItem("SchoolId") as PropertyEditor;
                if (property != null)
                {
                    // A record that already holds a specific school keeps it; an empty value or
                    // the global placeholder school is replaced.
                    if (property.PropertyValue != null)
                        if (property.PropertyValue.ToString() != Captions.GlobalSchoolName)
                            return;

                    // This uses the controller's ObjectSpace, which is the view's object space,
                    // the same one the other controllers read through View.ObjectSpace.
                    property.PropertyValue = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                }
            }
            else
            {
                if (string.Compare(View.GetType().Name, "ListView", false) == 0)
                {
                    // For a list view, any SchoolId editor that is found is overwritten with no
                    // placeholder check.
                    PropertyEditor property = ((ListView)View).FindItem("SchoolId") as PropertyEditor;
                    if (property != null)
                    {
                        property.PropertyValue = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                    }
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
