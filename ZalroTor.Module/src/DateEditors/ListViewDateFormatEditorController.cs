using ZalroTor.Module.BusinessObjects;
using DevExpress.Data.Filtering;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ZalroTor.Module.DateEditors {

    public class ListViewDateFormatEditorController : ViewController<DevExpress.ExpressApp.ListView> {

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ListViewDateFormatEditorController() {
            InitializeComponent();
            RegisterActions(components);
        }

        protected override void OnActivated() {
            base.OnActivated();
        }

        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();

            DevExpress.ExpressApp.Win.Editors.GridListEditor listEditor = this.View.Editor as DevExpress.ExpressApp.Win.Editors.GridListEditor;
            if (listEditor != null)
            {
                DevExpress.ExpressApp.Win.Editors.GridListEditor winGridListEditor = (this.View.Editor as DevExpress.ExpressApp.Win.Editors.GridListEditor);
                if (winGridListEditor != null)
                {
                    listEditor.GridView.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(GridView_CustomDrawRowIndicator);
                    listEditor.GridView.RowCountChanged += GridView_RowCountChanged;
                }

                listEditor.GridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(GridView_CustomColumnDisplayText);

                listEditor.GridView.ActiveFilterCriteria = null;
            }
        }

        void GridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e) {
            if ((e.Column.ColumnType != typeof(System.DateTime))) return;

            // Format the GridControl date cell's display text

            if ((e.Column.FieldName.Contains("Date")))                      // Date
            {
                if (e.Value != null && ((System.DateTime)e.Value).TimeOfDay == new TimeSpan())
                {
                    e.DisplayText = String.Format("{0:dd/MM/yyyy}", e.Value);
                }
                else
                {
                    e.DisplayText = String.Format("{0:dd/MM/yyyy}", e.Value);
                }
            }
            else
            {
                if ((e.Column.FieldName.Contains("LastAccessTime")))        // LastAccessTime
                {
                    e.DisplayText = String.Format("{0:dd/MM/yyyy HH:mm:ss tt}", e.Value);                    
                }
                else if ((e.Column.FieldName.Contains("BoardingTime")))     // TIME
                {
                    if (e.Value != null && ((System.DateTime)e.Value).TimeOfDay == new TimeSpan())
                    {
                        e.DisplayText = String.Format("{0:HH:mm}", e.Value);
                    }
                    else
                    {
                        e.DisplayText = String.Format("{0:HH:mm}", e.Value);
                    }
                }
                else if ((e.Column.FieldName.Contains("Time")))             // TIME
                {
                    if (e.Value != null && ((System.DateTime)e.Value).TimeOfDay == new TimeSpan())
                    {
                        e.DisplayText = String.Format("{0:hh:mm:ss tt}", e.Value);
                    }
                    else
                    {
                        e.DisplayText = String.Format("{0:hh:mm:ss tt}", e.Value);
                    }
                }
                else
                {
                    if (e.Value != null && ((System.DateTime)e.Value).TimeOfDay == new TimeSpan())
                    {
                        e.DisplayText = String.Format("{0:dd/MM/yyyy}", e.Value);
                    }
                    else
                    {
                        e.DisplayText = String.Format("{0:dd/MM/yyyy}", e.Value);
                    }
                }
            }
        }

        void GridView_RowCountChanged(object sender, EventArgs e) {
            // Evaluate column width.
            try
            {
                GridView grid = (GridView)sender;
                if (!grid.GridControl.IsHandleCreated) return;
                System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(grid.GridControl.Handle);
                System.Drawing.SizeF size = g.MeasureString(grid.RowCount.ToString(), grid.PaintAppearance.Row.GetFont());

                grid.IndicatorWidth =
                    Convert.ToInt32(size.Width + .999f)
                    + DevExpress.XtraGrid.Views.Grid.Drawing.GridPainter.Indicator.ImageSize.Width + 10;
            }
            catch { }
        }

        void GridView_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e) {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            DevExpress.ExpressApp.Win.Editors.GridListEditor gridListEditor = this.View.Editor as DevExpress.ExpressApp.Win.Editors.GridListEditor;
            GridControl gridControl = gridListEditor.Grid;
            if (gridControl == null) return;

            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                int masterRowHandle = view.GetParentRowHandle(e.RowHandle);
                if (masterRowHandle != GridControl.InvalidRowHandle)
                {
                    // If it is a child row.

                    // Get the number of child rows
                    int rowCount = view.GetChildRowCount(masterRowHandle);

                    for (int i = 0; i < rowCount; i++)
                    {
                        // Get the row's child handle.
                        int rowHandle = view.GetChildRowHandle(masterRowHandle, i);

                        if (rowHandle == e.RowHandle)
                        {
                            e.Info.DisplayText = (i + 1).ToString();
                            break;
                        }
                    }
                }
                else
                {
                    e.Appearance.TextOptions.HAlignment = HorzAlignment.Center;

                    // If it is a master row.
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
