/*
 * Hides the actions toolbar of nested views shown inside a detail view. OnActivated hooks
 * ControlCreated on each DetailPropertyEditor. The handler hides that editor's frame toolbar once
 * its control exists, and OnDeactivated removes the same handlers.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Templates;
using DevExpress.ExpressApp.Utils;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Win.SystemModule;

namespace ZalroTor.Module.Win.Controllers.Payroll
{
        public class HideToolbarsController : ViewController<DevExpress.ExpressApp.DetailView>
        {
            protected override void OnActivated()
            {
                base.OnActivated();
                foreach (DetailPropertyEditor editor in View.GetItems<DetailPropertyEditor>())
                    editor.ControlCreated += new EventHandler<EventArgs>(detailPropertyEditor_ControlCreated);
            }

            void detailPropertyEditor_ControlCreated(object sender, EventArgs e)
            {
                // Only a non-null frame whose template implements ISupportActionsToolbarVisibility
                // can hide its toolbar; other templates keep theirs.
                Frame frame = ((DetailPropertyEditor)sender).Frame;
                if ((frame != null) && (frame.Template is ISupportActionsToolbarVisibility))
                    ((ISupportActionsToolbarVisibility)frame.Template).SetVisible(false);
            }
            protected override void OnDeactivated()
            {
                base.OnDeactivated();
                foreach (DetailPropertyEditor editor in View.GetItems<DetailPropertyEditor>())
                    editor.ControlCreated -= new EventHandler<EventArgs>(detailPropertyEditor_ControlCreated);
            }
        }
}
