/*
 * Makes the Enter key move focus to the next layout item on any detail view. Once the view's
 * controls exist, a KeyDown handler is attached to each control inside the layout container. On
 * Enter, the handler finds the sender's item in layout.Items and focuses the item after it,
 * wrapping to the first.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Win.Controls;
using DevExpress.ExpressApp.Win.Layout;
using DevExpress.XtraLayout;

namespace ZalroTor.Module.Win.Controllers.Payroll {
    public class WinMoveToNextControl : ViewController {
        LayoutControl layout = null;
        DevExpress.ExpressApp.DetailView dv = null;
        private System.ComponentModel.IContainer components = null;

        public WinMoveToNextControl() {
            InitializeComponent();
            RegisterActions(components);
            TargetViewType = ViewType.DetailView;
        }
        protected override void OnActivated() {
            base.OnActivated();
            // The view is cast directly to DetailView. Its controls are not created yet, so the
            // handlers are attached later in View_ControlsCreated.
            dv = (DetailView)View;
            View.ControlsCreated += new EventHandler(View_ControlsCreated);
        }
        private void View_ControlsCreated(object sender, EventArgs e) {
            WinLayoutManager layoutManager = dv.LayoutManager as WinLayoutManager;
            layout = layoutManager.Container;
            SubscribeControlEvents();
        }
        private void SubscribeControlEvents() {
            // Only controls in the container's Controls collection get the handler.
            for(int i = 0; i < layout.Controls.Count; i++) {
                layout.Controls[i].KeyDown += new KeyEventHandler(OnControlKeyDown);
            }
        }

        private void OnControlKeyDown(object sender, KeyEventArgs e) {
            
            if(e.KeyCode == Keys.Return) {
                // If the sender has no item in the list, nothing matches and Enter does nothing.
                // With items A, B and C, Enter in C moves i past the end, so focus wraps to A. A
                // non-empty group passes focus to its first item.
                BaseLayoutItem item = layout.GetItemByControl(sender as  Control);
                ArrayList items = CollectItems();
                for( int i=0; i<items.Count; i++) {
                    if (items[i] == item) {
                        i++;
                        Component nextComp = (i < items.Count) ? (items[i] as Component) : (items[0] as Component);
                        if (nextComp is LayoutGroup) {
                            LayoutGroup grp = (LayoutGroup)nextComp;
                            if (grp.Items.Count > 0) nextComp = grp.Items[0];
                        }
                        layout.FocusHelper.FocusElement(nextComp, true);
                        break;
                    }
                }


            }
           
        }
        private ArrayList CollectItems() {
            return new ArrayList(layout.Items);
        }


        protected override void OnDeactivated() {
            // Removing with a new delegate works because delegates compare equal by target and
            // method; the container reference is then cleared.
            View.ControlsCreated -= new EventHandler(View_ControlsCreated);
            layout = null;
            base.OnDeactivated();
        }
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
    }
}
