/*
 * Hides the frame's actions toolbar for views of ISalaryDetails, ILoanSchedule and
 * ISalaryProcessDetails. OnActivated subscribes to ControlsCreated only for those exact types, and
 * the handler hides the toolbar once the view's controls exist.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Templates;
using ZalroTor.Module.BusinessObjects.Payroll;

namespace ZalroTor.Module.Win.Controllers.Payroll
{
        public class SuppressToolBarController : ViewController
        {
            protected override void OnActivated()
            {
                base.OnActivated();
                if (TargetViewType == ViewType.DashboardView || View.ObjectTypeInfo == null) return;
                if (View.ObjectTypeInfo.Type == typeof(ISalaryDetails) || View.ObjectTypeInfo.Type == typeof(ILoanSchedule) ||
                    View.ObjectTypeInfo.Type == typeof(ISalaryProcessDetails))
                    View.ControlsCreated += View_ControlsCreated;
            }
            void View_ControlsCreated(object sender, System.EventArgs e)
            {
                // Detaching first makes the handler run once per subscription.
                View.ControlsCreated -= View_ControlsCreated;
                if (Frame != null && Frame.Template is ISupportActionsToolbarVisibility)
                    ((ISupportActionsToolbarVisibility)Frame.Template).SetVisible(false);
            }
        }
}
