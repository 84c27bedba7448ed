/*
 * Configures every list view when it activates: it turns on the footer, clears and disables the
 * model filter, and styles an XtraGrid with column tooltips and alternating row colours. It also
 * looks up the signed-in user's UserAccounts record. For a user who is not an admin, it attaches a
 * ControlsCreated handler, which hooks the grid's popup menu and drag events once the grid control
 * exists. Those hooks hide the column grouping commands and reject column drops whose index is
 * below zero. If no UserAccounts record matches, the restrictions are never attached.
 */
using System;
using System.Drawing;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Localization;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Base;
using ZalroTor.Module.BusinessObjects.Payroll;

namespace ZalroTor.Module.Win.Controllers.Payroll
{
    public class WinShowFooterController : ViewController<ListView>
    {
        public WinShowFooterController()
        {
        }

        protected override void OnActivated()
        {
            base.OnActivated();

            if (View != null && View.Model != null)
                View.Model.IsFooterVisible = true;

            if (View != null)
            {
                // The filter is cleared and disabled on every activation, so any filter saved in
                // the view model is discarded.
                View.Model.FilterEnabled = false;
                View.Model.Filter = string.Empty;
            }
            // CurrentUserId() resolves to the key of the signed-in user. When no record matches,
            // the early return leaves the grid menus and column dragging unrestricted.
            UserAccounts users = View.ObjectSpace.FindObject<UserAccounts>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
            if (users == null) return;
            // Only non-admin users get the handler. Admins still get the footer and row styling
            // but keep the grouping commands.
            if (View != null && !users.IsAdmin) View.ControlsCreated += new EventHandler(View_ControlsCreated);
        }

        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();

            // The as cast yields null for editors other than GridListEditor, so those views get no
            // tooltips or row colours.
            GridListEditor listEditor = View.Editor as GridListEditor;
            if (listEditor != null)
            {

                // The tooltip text is built from the caption. For example, a column captioned
                // "Amount" gets "Click to sort by Amount".
                foreach (GridColumn column in listEditor.GridView.Columns)
                    column.ToolTip = "Click to sort by " + column.Caption;

                GridView view = listEditor.GridView;
                view.OptionsView.EnableAppearanceOddRow = true;
                view.Appearance.OddRow.BackColor = Color.AliceBlue;
                view.Appearance.OddRow.ForeColor = Color.FromArgb(0, 0, 0);

                view.OptionsView.EnableAppearanceEvenRow = true;
                view.Appearance.EvenRow.BackColor = Color.White;
                view.Appearance.EvenRow.ForeColor = Color.Black;
            }
        }

        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }

        private void View_ControlsCreated(object sender, EventArgs e)
        {
            if (View == null)
                return;
            if (View.Control == null)
                return;
            // The control type is checked so any editor other than an XtraGrid is left alone.
            if (!(View.Control is GridControl))
                return;

            GridControl gridControl = (GridControl)View.Control;
            // The handlers attach only to the grid's focused view, cast to GridView.
            GridView gridView1 = (GridView)gridControl.FocusedView;
            gridView1.PopupMenuShowing += new PopupMenuShowingEventHandler(gridView_ShowGridMenu);
            gridView1.DragObjectOver += new DragObjectOverEventHandler(gridView_DragObjectOver);
        }

        private void gridView_ShowGridMenu(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Column)
            {
                // Items are matched by their localized captions, so the comparison follows the
                // active GridLocalizer language. Matching items are hidden, not removed.
                foreach (DXMenuItem item in ((DXSubMenuItem)e.Menu).Items)
                    if (item.Caption == GridLocalizer.Active.GetLocalizedString(GridStringId.MenuColumnGroupBox) || item.Caption == GridLocalizer.Active.GetLocalizedString(GridStringId.MenuColumnGroupByThisColumn))
                        item.Visible = false;
            }
        }

        private void gridView_DragObjectOver(object sender, DragObjectOverEventArgs e)
        {
            // Only column drags are checked. A drop position with an index below zero is marked
            // invalid, and positions at index 0 or above are left to the grid's default handling.
            if (e.DragObject is GridColumn)
                if (!(e.DropInfo.Index > -1))
                    e.DropInfo.Valid = false;
        }
    }
}
