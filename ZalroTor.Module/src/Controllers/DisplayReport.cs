/*
 * Limits the ReportData list to the reports granted to the signed-in user. The user is looked up
 * through CurrentUserId(), and nothing is filtered unless that user exists and has a StaffName.
 * Category in-charges get the reports listed in their UserRightReport rows, stored under
 * FilterBySubject. Other staff get their UserReports collection, stored under FilterByItem. Staff
 * with no granted reports who are not global administrators get a fixed Oid equality filter
 * instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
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

namespace ZalroTor.Module.Controllers
{ 
	public class DisplayReport : ViewController<DevExpress.ExpressApp.ListView>
	{
		private System.ComponentModel.IContainer components = null;

		public DisplayReport()
		{
			InitializeComponent();
			RegisterActions(components);

			// TargetObjectType ties activation to ReportData list views; OnActivated assigns the
			// same type again.
			TargetObjectType = typeof(ReportData);
		}

		protected override void OnActivated()
		{
			base.OnActivated();
			TargetObjectType = typeof(ReportData);

			String mystr = Captions.Customer_PID;

			if(View.ObjectTypeInfo.Type == typeof(ReportData))
			{
				CriteriaOperator criteriaTop;
				IObjectSpace myObjectSpace = View.ObjectSpace;
				Session session = ((XPObjectSpace)myObjectSpace).Session;

				UserAccess User = myObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
				if(User != null)
				{
					if (User.StaffName != null)
					{
						if (User.StaffName.CategoriesIncharge)
						{
							// After AsEnumerable the query runs in memory, so every
							// UserRightReport row is loaded before the UserAccess comparison.
							XPQuery<UserRightReport> userReportRights = new XPQuery<UserRightReport>(session); 
							if (userReportRights != null)
							{
								IEnumerable<ReportData> myReport = from e in userReportRights.AsEnumerable()
																   where e.UserAccess == User
																   orderby e.ReportName
																   select e.ReportName;

								criteriaTop = new InOperator("Oid", myReport) ;

								// This branch uses the FilterBySubject key, while the
								// non-in-charge branch writes FilterByItem.
								if(String.Compare(View.GetType().Name, "DetailView", false) != 0)
									View.CollectionSource.Criteria["FilterBySubject"] = criteriaTop;
							}
						}
						else
						{
							// Each granted row supplies its ReportName object, and those objects
							// become the Oid set for the filter.
							ReportData[] myReports = (from row in  User.UserReports.AsEnumerable() 
													  select row.ReportName
													  ).ToArray();

							if(myReports.Count() > 0)
							{
								criteriaTop = new InOperator("Oid", myReports) ;

								if(String.Compare(View.GetType().Name, "DetailView", false) != 0)
								{
									View.CollectionSource.Criteria["FilterByItem"] = criteriaTop;
								}
							}
							else if(!Captions.GlobalAdmin) 
							{
								// For a global administrator with no grants nothing is written, so
								// the list shows every report.
								criteriaTop = new BinaryOperator("Oid", "123456ajhdkjas45334") ;
	
								if(String.Compare(View.GetType().Name, "DetailView", false) != 0)
								{
									View.CollectionSource.Criteria["FilterByItem"] = criteriaTop;
								}
							}
						}
					}
				}
			}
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
