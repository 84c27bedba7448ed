/*
 * Restricts grid column handling in list views for users who are not administrators and whose
 * UserAccess record has ColumnChooserHide set. Once the view's controls exist, the grid is hooked
 * so the column header menu loses its column customization entries. Column drags are also allowed
 * only at a header position. The user is looked up by Captions.GlobalUserName on each activation,
 * and nothing is hooked when no record matches.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Columns;

namespace ZalroTor.Module.Win {
	public class WinGridColumnChooserHide : ViewController {
		private System.ComponentModel.IContainer components = null;

		public WinGridColumnChooserHide() {
			InitializeComponent();
            RegisterActions(components);
		}
        protected override void OnActivated()
        {
            base.OnActivated();
 
            var userAccess = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
            if (userAccess == null) return;
            if (View is ListView && !Captions.IsAdministrator && userAccess.ColumnChooserHide)
            { 
                    // The grid events are attached from ControlsCreated, because that handler
                    // reads the grid from View.Control.
                    View.ControlsCreated += new EventHandler(View_ControlsCreated);
            }
        }

        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
            
        }
		protected override void OnDeactivated() {
			base.OnDeactivated();
		}

        void View_ControlsCreated(object sender, EventArgs e)
        {
            if (View == null)
                return;
            if (View.Control == null)
                return;
            // Checks that the control is a grid control; any other control is left
            // untouched.
            if (!(View.Control is GridControl))
                return;
            GridControl grid = (GridControl)View.Control;
            // Only the grid's focused view is hooked, cast to GridView.
            GridView gridView = (GridView)grid.FocusedView;
            gridView.PopupMenuShowing += new PopupMenuShowingEventHandler(gridView_ShowGridMenu);
            gridView.DragObjectOver += new DragObjectOverEventHandler(gridView_DragObjectOver);
        }

        private void gridView_ShowGridMenu(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Column)
            {
                // Menu items are matched by their localized captions, so the two customization
                // entries are hidden in whatever language the active grid localizer uses.
                foreach (DevExpress.Utils.Menu.DXMenuItem item in ((DevExpress.Utils.Menu.DXSubMenuItem)e.Menu).Items)
                {
                    if (item.Caption == DevExpress.XtraGrid.Localization.GridLocalizer.Active.GetLocalizedString(DevExpress.XtraGrid.Localization.GridStringId.MenuColumnShowColumnCustomizationForm) ||
                        item.Caption == DevExpress.XtraGrid.Localization.GridLocalizer.Active.GetLocalizedString(DevExpress.XtraGrid.Localization.GridStringId.MenuColumnColumnCustomization))
                    {
                        item.Visible = false;
                    }
                }
            }
        }

        private void gridView_DragObjectOver(object sender, DragObjectOverEventArgs e)
        {
            if (e.DragObject is GridColumn)
                if (!(e.DropInfo.Index > -1))
                    // allow move column only 
                    e.DropInfo.Valid = false;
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
