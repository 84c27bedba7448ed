/*
 * Shows a hint panel text for root views of three business object types. On activation it
 * subscribes to the frame's WindowHintController HintPanelReady event when the view's object type
 * name matches, and on deactivation it removes the same subscription. When the panel is ready, the
 * handler picks a text by type name and makes the panel visible.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Win.SystemModule;

namespace ZalroTor.Module.Win.Controllers
{
    public class ViewHintController : ViewController
    {
        private IContainer components = null;

        public ViewHintController()
        {
            InitializeComponent();
            RegisterActions(components);
            // Targets any view type but only at root nesting, so list views nested inside a detail
            // view never attach the handler.
            TargetViewType = ViewType.Any;
            TargetViewNesting = Nesting.Root;            
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // Views with no object type are skipped, which also keeps the Type.Name access below
            // from throwing.
            if (View.ObjectTypeInfo == null)
                return;
            // Type names are compared as strings, so a renamed class stops matching without a
            // compile error.
            switch (View.ObjectTypeInfo.Type.Name)
            {
                case "BookStatus":
                case "NonScholasticStudentDetail":
                case "TransportFeeStructure":
                    Frame.GetController<WindowHintController>().HintPanelReady += ViewHintController_HintPanelReady;

                    break;
            }
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            if (View.ObjectTypeInfo == null)
                return;
            // This case list must match the one in OnActivated; a type listed only there would
            // leave the handler attached after the view is deactivated.
            switch (View.ObjectTypeInfo.Type.Name)
            {
                case "BookStatus":
                case "NonScholasticStudentDetail":
                case "TransportFeeStructure":
                    
                    Frame.GetController<WindowHintController>().HintPanelReady -= ViewHintController_HintPanelReady;
                    break;
            }
        }
        void ViewHintController_HintPanelReady(object sender, HintPanelReadyEventArgs e)
        {
            // There is no default case because the handler is only attached for these three names.
            switch (View.ObjectTypeInfo.Type.Name)
            {
                case "NonScholasticStudentDetail":
                    e.HintPanel.Text = "";
                    break;
                case "TransportFeeStructure":
                    e.HintPanel.Text = "Term Wise Month Setting to School Master => ConstantInfo Menu ConstantName = FeeMonth";
                    break;
                case "BookStatus":
                    e.HintPanel.Text = "Book Fine Amount Collection List Only Add on (Missed or InActive or Lost or Demaged)";
                    break;
            }
            // Visibility is set after the switch, so the panel is shown for all three types,
            // including NonScholasticStudentDetail.
            e.HintPanel.Visible = true;
        }
        /// <summary>
        /// Disposes the component container before the base controller.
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
