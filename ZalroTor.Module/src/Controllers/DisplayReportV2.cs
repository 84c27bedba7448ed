/*
 * Filters the ReportDataV2 list to the reports granted to the signed-in user, using the same rules
 * as the ReportData controller but with the V2 right and report types. The user comes from
 * CurrentUserId(), and only users with a StaffName are filtered. Every branch writes its criterion
 * under the FilterBySubject key, so one key holds the in-charge grants, the personal grants, or
 * the fixed Oid equality used for non-administrators with no grants.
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
	public class DisplayReportV2 : ViewController<DevExpress.ExpressApp.ListView>
	{
		private System.ComponentModel.IContainer components = null;

		public DisplayReportV2()
		{
			InitializeComponent();
			RegisterActions(components);

			// Setting TargetObjectType keeps the controller on ReportDataV2 views; OnActivated
			// sets it again.
			TargetObjectType = typeof(ReportDataV2);
		}

		protected override void OnActivated()
		{
			base.OnActivated();
			TargetObjectType = typeof(ReportDataV2);

			String mystr = Captions.Customer_PID;

			if(View.ObjectTypeInfo.Type == typeof(ReportDataV2))
			{
				CriteriaOperator criteriaTop;
				IObjectSpace myObjectSpace = View.ObjectSpace;
				Session session = ((XPObjectSpace)myObjectSpace).Session;

				UserAccess User = myObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
				if(User != null)
				{
					if (User.StaffName != null)
					{
						// Category in-charges take their grants from UserRightReportV2 rows; other
						// staff from their own UserReportsV2 collection.
						if (User.StaffName.CategoriesIncharge)
						{
							// Rows are pulled into memory by AsEnumerable and then matched against
							// the current user.
							XPQuery<UserRightReportV2> userReportRights = new XPQuery<UserRightReportV2>(session); 
							if (userReportRights != null)
							{
								IEnumerable<ReportDataV2> myReportV2Q = from e in userReportRights.AsEnumerable()
																	 where e.UserAccess == User
																	 orderby e.ReportName
																	 select e.ReportName;

								criteriaTop = new InOperator("Oid", myReportV2Q) ;

								// Kept under FilterBySubject, as in the other branch; CCEPatternFilter
								// clears FilterByItem on every list that is not GradeSetting.
								if(String.Compare(View.GetType().Name, "DetailView", false) != 0)
									View.CollectionSource.Criteria["FilterBySubject"] = criteriaTop;
							}
						}
						else
						{
							// For staff who are not in-charges, the ReportName of each row in
							// their own UserReportsV2 collection forms the allowed set.
							ReportDataV2[] myReports = (from row in  User.UserReportsV2.AsEnumerable() 
													  select row.ReportName
													  ).ToArray();

							if(myReports.Count() > 0)
							{
								criteriaTop = new InOperator("Oid", myReports) ;

								if(String.Compare(View.GetType().Name, "DetailView", false) != 0)
								{
									View.CollectionSource.Criteria["FilterBySubject"] = criteriaTop;
								}
							}
							else if(!Captions.GlobalAdmin) 
							{
								// Without grants and without GlobalAdmin, the In filter is swapped
								// for an equality against a fixed literal.
								criteriaTop = new BinaryOperator("Oid", "123456ajhdkjas45334") ;
	
								if(String.Compare(View.GetType().Name, "DetailView", false) != 0)
								{
									View.CollectionSource.Criteria["FilterBySubject"] = criteriaTop;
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
