/*
 * Offers a school choice on views of ISchoolDependent objects and filters list views by the chosen
 * school. On activation outside mobile mode, it fills the choice items with the schools matched by
 * CurrentUserSchoolId() and selects the first item. It then runs the action, whose handler writes
 * a SchoolId equality under the FilterBySchool key. A choice with no item or no data clears that
 * key instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;




using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using System.Reflection;
using DevExpress.ExpressApp.Xpo;

using DevExpress.ExpressApp; 
using DevExpress.Data;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
 
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Reports;

using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.Controllers
{  
	public class DisplaySchool : ViewController
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Created in code and executed programmatically from PopulateItemsCollection; its items
		/// carry school Oids as data.
		/// </summary>
		private SingleChoiceAction SchoolAction;

		public DisplaySchool()
		{
		 	InitializeComponent();
			RegisterActions(components);

			this.TargetObjectType = typeof(ISchoolDependent);
			
			SchoolAction = new SingleChoiceAction();
            SchoolAction.Execute += new SingleChoiceActionExecuteEventHandler(SchoolAction_Execute);
		}

		protected override void OnActivated()
		{
			base.OnActivated();

            // In mobile mode neither the items nor the filter are set up.
            if (Captions.XAFRunningType == BusinessObjects.XAFModeType.Mobile) return;

			PopulateItemsCollection();
			// Sets the EditMode entry of the action's Enabled list to true.
			SchoolAction.Enabled["EditMode"] = true;
     	}

		private void PopulateItemsCollection()
		{
			IObjectSpace myObjectSpace = View.ObjectSpace;

			IList<School> mySchool = myObjectSpace.GetObjects<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
			// With no matching school, the old items and any existing FilterBySchool criterion are
			// left as they were.
			if (mySchool.Count == 0) return;

			SchoolAction.Items.Clear();

			foreach (School myRow in mySchool)
			{
				SchoolAction.Items.Add(new ChoiceActionItem(myRow.Name, myRow.Oid));
			}

			// IndexOf gives -1 when no item is active, which stops here without filtering.
			// Otherwise the first item is selected and executed, so its school filter applies at
			// once.
			SchoolAction.SelectedIndex = SchoolAction.Items.IndexOf(SchoolAction.Items.FirstActiveItem);
			if (SchoolAction.SelectedIndex == -1) return;

			SchoolAction.SelectedIndex = 0;
			SchoolAction.DoExecute(SchoolAction.SelectedItem);
		}

		 private void SchoolAction_Execute(Object sender, SingleChoiceActionExecuteEventArgs e)
		{
			IObjectSpace myObjectSpace = View.ObjectSpace;
            if (Captions.XAFRunningType == BusinessObjects.XAFModeType.Mobile) return;

			CriteriaOperator criteria;
			// The item's Data is the school Oid added in PopulateItemsCollection, compared against
			// SchoolId.
			if(e.SelectedChoiceActionItem != null && e.SelectedChoiceActionItem.Data != null)
				criteria = new BinaryOperator("SchoolId" , e.SelectedChoiceActionItem.Data);
			else criteria = null;

			// The cast assumes any view whose type name is not DetailView is a ListView with a
			// CollectionSource.
			if(String.Compare(View.GetType().Name, "DetailView", false) != 0)
				((DevExpress.ExpressApp.ListView)View).CollectionSource.Criteria["FilterBySchool"] = criteria;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}	    
}
