/*
 * For Windows list views shown in a grid editor, colors odd rows light gray and resizes columns to
 * fit whenever the grid's data source changes. InitializeComponent limits the controller to list
 * views.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace ZalroTor.Module.Controllers
{	
	public class WinAlternatingRows : ViewController
	{
		private IContainer components = null;
		public WinAlternatingRows()
		{
			InitializeComponent();
			RegisterActions(components);
		}
		protected override void OnActivated()
		{
			base.OnActivated();
		}
		protected override void OnViewControlsCreated()
		{
			base.OnViewControlsCreated();
			// A list with no current object, such as an empty one, gets none of this styling.
			if (View.CurrentObject == null) return;
			GridListEditor editor = ((ListView)View).Editor as GridListEditor;
			if (editor != null)
			{
				GridView gridView = editor.GridView;
				gridView.OptionsView.EnableAppearanceOddRow = true;
				// Odd rows get a light gray with equal red, green and blue parts of 244.
				gridView.Appearance.OddRow.BackColor = Color.FromArgb(244, 244, 244);
				// After each data source change, BestFitColumns sizes the columns to the newly
				// loaded values.
				editor.GridView.DataSourceChanged += new EventHandler(GridView_DataSourceChanged);
				gridView.RowStyle += new RowStyleEventHandler(gridView_RowStyle);
			}
		}

		private void GridView_DataSourceChanged(object sender, EventArgs e)
		{
			((GridView)sender).BestFitColumns();
		}
		protected override void OnDeactivated()
		{
			base.OnDeactivated();
			GridListEditor editor = ((ListView)View).Editor as GridListEditor;
		}
		private void gridView_RowStyle(object sender, RowStyleEventArgs e)
		{
		}
		protected override void Dispose(bool disposing)
		{
			// The Dispose() method is called by the Controller.Dispose() method.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.TargetViewType = ViewType.ListView;
			this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
		}
	}
}
