/*
 * Sets the AcademicYearId editor to the current academic year when a view is activated. The year
 * row is found with the criteria function CurrentAcademicYearId(). In an editable detail view, the
 * value is replaced only when it is empty or its text equals Captions.GlobalAcademicYear. In a
 * list view with such an editor, the value is set without any check. No actions are registered;
 * all the work happens during activation.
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
    public class SetAcademicYearId : ViewController
    {

        private System.ComponentModel.IContainer components = null;

        public SetAcademicYearId()
        {
            InitializeComponent();
            RegisterActions(components);
            // With ViewType.Any and no target object type, the controller activates for every
            // view; views without the editor are left unchanged.
            this.TargetViewType = ViewType.Any;

        }

        protected override void OnActivated()
        {
            base.OnActivated();

            IObjectSpace objectSpace = View.ObjectSpace;
            // Views with no current object, such as an empty list, are skipped.
            if (View.CurrentObject == null)
                return;

            // The lookup runs before the view type is checked; if it finds nothing, null is
            // written into the editor.
            AcademicYearMaster academicYear = View.ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));


            if (string.Compare(View.GetType().Name, "DetailView", false) == 0)
            {
                // Read-only detail views are left as they are.
                if (View.AllowEdit == false)
                    return;
                PropertyEditor property = ((DetailView)View).FindItem("AcademicYearId") as PropertyEditor;
                if (property != null)
                {
                    // A record that already holds a specific year keeps it; one showing the global
                    // placeholder year, or none, is given the current year.
                    if (property.PropertyValue!=null)
                        if (property.PropertyValue.ToString() != Captions.GlobalAcademicYear)
                            return;
                    property.PropertyValue = academicYear;
                }
            }
            else
            {
                if (string.Compare(View.GetType().Name, "ListView", false) == 0)
                {
                    // For a list view, any AcademicYearId editor that is found is overwritten with
                    // no placeholder check.
                    PropertyEditor property = ((ListView)View).FindItem("AcademicYearId") as PropertyEditor;
                    if (property != null)
                        property.PropertyValue = academicYear;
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
