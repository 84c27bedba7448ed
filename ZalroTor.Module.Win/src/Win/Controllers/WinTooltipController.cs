/*
 * Gives every column of grid-based list views a "Click to sort by <caption>" tooltip when the
 * view's controls are created.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraGrid.Columns;
using DevExpress.ExpressApp;
#pragma warning disable CS0109

namespace ZalroTor.Module.Win.Controllers
{
    public class WinTooltipController : ViewController
    {
        private IContainer components = null;

        public WinTooltipController()
        {
            this.InitializeComponent();
            RegisterActions(this.components);
        }

        void WinTooltipController_ViewControlsCreated(object sender, EventArgs e)
        {
            // The cast to ListView depends on the TargetViewType and TypeOfView settings in
            // InitializeComponent. List editors that are not GridListEditor give null from the
            // as-cast and are left untouched.
            GridListEditor gridListEditor = ((DevExpress.ExpressApp.ListView)this.View).Editor as GridListEditor;
            if (gridListEditor != null)
            {
                foreach (GridColumn column in gridListEditor.GridView.Columns)
                {
                    // The tooltip uses each caption as it stands when the controls are created, so
                    // columns added afterwards get no tooltip from this handler.
                    column.ToolTip = "Click to sort by " + column.Caption;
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.ViewControlsCreated += this.WinTooltipController_ViewControlsCreated;
        }
    }
}
