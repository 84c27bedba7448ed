/*
 * Adds a "ShowMap" action to StudentApplication detail views that opens FrmMapView as a modal
 * window. The constructor sets the target view and object type, creates the action and wires its
 * Execute handler. OnActivated then switches the action on or off under the "ObjectType" key of
 * its Active list. No data from the current record is passed to the map form.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Utils;
using DevExpress.Xpo;
using System.ComponentModel;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;

namespace ZalroTor.Module.Win.Controllers.Map
{
    public class MapViewController : ViewController
    {
        /// <summary>
        /// Created in the constructor, so the action is registered with the controller before any
        /// view activates it.
        /// </summary>
        private SimpleAction MapControl;
        private System.ComponentModel.IContainer components = null;
        public MapViewController()
        {
            InitializeComponent();
            TargetViewType = ViewType.DetailView;
            TargetObjectType = typeof(StudentApplication);

            // Passing this registers the action with the controller, and PredefinedCategory.Open
            // puts it in the Open action group.
            MapControl = new SimpleAction(this, "MapControl", DevExpress.Persistent.Base.PredefinedCategory.Open);
            MapControl.ImageName = "Action_ParametrizedAction";
            MapControl.Caption = "ShowMap";
            MapControl.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Default;
            MapControl.Execute += new SimpleActionExecuteEventHandler(MapControl_Execute);
        }

        protected override void OnActivated()
        {
            base.OnActivated();

            // The comparison is an exact type match, so a view of a type derived from
            // StudentApplication takes the else branch and hides the action.
            if (View.ObjectTypeInfo.Type == typeof(StudentApplication))
            {
                MapControl.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(StudentApplication));
            }
            else
            {
                MapControl.Active.SetItemValue("ObjectType", false);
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
        private void MapControl_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // The form is shown modally without the current object, and execution waits here until
            // the dialog closes.
            FrmMapView viewmap = new FrmMapView();
            viewmap.ShowDialog();
        }

        /// <summary>
        /// Releases the container that InitializeComponent creates.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
