/*
 * Restricts fee-related list views to the rows the signed-in UserAccess may see. On activation it
 * checks the view's object type against sixteen fee types. For a matching type it builds a
 * criterion from the school's ShowReceipt values, each type using its own path to a CollectOn
 * property. When the user holds a department right, it combines or replaces that criterion with a
 * filter on the class names granted to the right. The result is stored under the FilterByItem key
 * of the view's collection source; other types and users who are not UserAccess stay unfiltered.
 */
using System;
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
using ZalroTor.Module.BusinessObjects.StudentInfo;

using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Office;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Reports;
 
using ZalroTor.Module.BusinessObjects.Master; 
using DevExpress.ExpressApp.Win.Utils; 

using ZalroTor.Module.BusinessObjects.Settings; 
using ZalroTor.Module.BusinessObjects.Fees; 


namespace ZalroTor.Module.Controllers
{ 
	/// <summary>
	/// No TargetObjectType is set, so the controller runs for every list view and picks its fee
	/// types inside OnActivated.
	/// </summary>
	public class DisplayReceipt : ViewController<DevExpress.ExpressApp.ListView>
	{
		private System.ComponentModel.IContainer components = null;

		public DisplayReceipt()
		{
			InitializeComponent();
			RegisterActions(components);
		}

		protected override void OnActivated()
		{
			base.OnActivated();

			String mystr = Captions.Customer_PID;

			// Only these types get a filter. FeeMaster and FeeRefund have no branch of their own
			// in the chain below and fall to the plain CollectOn path.
			if(View.ObjectTypeInfo.Type == typeof(FeeMaster) ||
				View.ObjectTypeInfo.Type == typeof(StudentFeeDetails) ||
				View.ObjectTypeInfo.Type == typeof(FeeStructure) ||
				View.ObjectTypeInfo.Type == typeof(Challan) ||
				View.ObjectTypeInfo.Type == typeof(TokenMaster) ||
				View.ObjectTypeInfo.Type == typeof(ApplicationFee) ||
				View.ObjectTypeInfo.Type == typeof(RegistrationFee) ||
                View.ObjectTypeInfo.Type == typeof(FeeCollectOnFinalDate) ||
				View.ObjectTypeInfo.Type == typeof(MiscellaneousFee) ||
				View.ObjectTypeInfo.Type == typeof(FeeArrearDetail) ||
				View.ObjectTypeInfo.Type == typeof(FeeRefundDetail) ||
				View.ObjectTypeInfo.Type == typeof(ExtraFees) ||
				View.ObjectTypeInfo.Type == typeof(StudentFeeExclusion) ||
				View.ObjectTypeInfo.Type == typeof(FeeDueList) ||
				View.ObjectTypeInfo.Type == typeof(StudentFeeConcession) ||
				View.ObjectTypeInfo.Type == typeof(FeeRefund))
			{
				CriteriaOperator criteriaTop;
				IObjectSpace myObjectSpace = View.ObjectSpace;
				Session session = ((XPObjectSpace)myObjectSpace).Session;

               
				
				CriteriaOperator c1, c2;

				string[] MyClassList = null;
				// A current user who is not a UserAccess leaves the list without this filter.
				if (SecuritySystem.CurrentUser is UserAccess)
				{
					UserAccess MyUserRight = SecuritySystem.CurrentUser as UserAccess;

					// FindObject returns a single right: the one for this user whose department
					// has DepartmentType 6. A user without such a right still gets the receipt
					// filter, but no class filter.
					UserRightDept currRight = myObjectSpace.FindObject< UserRightDept>(CriteriaOperator.Parse("UserAccess = ? and Department.DepartmentType = 6", MyUserRight.Oid));
					if (currRight != null)
					{
						// A row with no ClassName contributes a null entry to the array rather
						// than being dropped.
						MyClassList = (from row in currRight.UserDeptAcademic select row.ClassName?.ClassName).ToArray();
					}

					// For FeeRefund, a missing right or an empty class list ends here, before any
					// criterion is written, so the refund list is left unfiltered.
					if (View.ObjectTypeInfo.Type == typeof(FeeRefund))
					{
						if (currRight == null) return;
						if (MyClassList.Count() == 0) return;
					}
					
					// Each type reaches the receipt-type value through a different property path.
					// FeeRefundDetail and ExtraFees build the same test by parsing text that
					// splices in ShowReceiptString instead of passing the ShowReceipt collection.
					if (View.ObjectTypeInfo.Type == typeof(FeeReceipt)) c1 = new InOperator("FeeReceiptScreenType", MyUserRight.School.ShowReceipt);
					else if (View.ObjectTypeInfo.Type == typeof(FeeStructure)) c1 = new InOperator("FeeName.CollectOn", MyUserRight.School.ShowReceipt);
					else if (View.ObjectTypeInfo.Type == typeof(Challan)) c1 = new InOperator("CollectOn", MyUserRight.School.ShowReceipt);
					else if (View.ObjectTypeInfo.Type == typeof(TokenMaster)) c1 = new InOperator("ReceiptType", MyUserRight.School.ShowReceipt);
            		else if (View.ObjectTypeInfo.Type == typeof(StudentFeeDetails)) c1 = new InOperator("CollectOn", MyUserRight.School.ShowReceipt);
        			else if (View.ObjectTypeInfo.Type == typeof(RegistrationFee)) c1 = new InOperator("FeeName.CollectOn", MyUserRight.School.ShowReceipt);
					else if (View.ObjectTypeInfo.Type == typeof(ApplicationFee)) c1 = new InOperator("FeeName.CollectOn", MyUserRight.School.ShowReceipt);
					else if (View.ObjectTypeInfo.Type == typeof(FeeCollectOnFinalDate)) c1 = new InOperator("FeeName.CollectOn", MyUserRight.School.ShowReceipt);
					else if (View.ObjectTypeInfo.Type == typeof(MiscellaneousFee)) c1 = new InOperator("FeeName.CollectOn", MyUserRight.School.ShowReceipt);
					else if (View.ObjectTypeInfo.Type == typeof(FeeArrearDetail)) c1 = new InOperator("ArrearFeeName.CollectOn", MyUserRight.School.ShowReceipt);
					else if (View.ObjectTypeInfo.Type == typeof(FeeRefundDetail)) c1 = CriteriaOperator.Parse("FeeReceiptNo.FeeName.CollectOn in (" + MyUserRight.School.ShowReceiptString + ")");
					else if (View.ObjectTypeInfo.Type == typeof(ExtraFees)) c1 = CriteriaOperator.Parse("FeeName.CollectOn in (" + MyUserRight.School.ShowReceiptString + ")");
					else if (View.ObjectTypeInfo.Type == typeof(StudentFeeExclusion)) c1 = new InOperator("FeeName.CollectOn", MyUserRight.School.ShowReceipt);
					else if (View.ObjectTypeInfo.Type == typeof(FeeDueList)) c1 = new InOperator("FeeName.CollectOn", MyUserRight.School.ShowReceipt);
				    else if (View.ObjectTypeInfo.Type == typeof(StudentFeeConcession)) c1 = new InOperator("ConcessionName.FeeName.CollectOn", MyUserRight.School.ShowReceipt);
					else c1 = new InOperator("CollectOn", MyUserRight.School.ShowReceipt);

                    // FeeCollectOnFinalDate and FeeMaster keep only the receipt filter. FeeRefund
                    // swaps it for a class filter. The remaining types add a class filter only
                    // when the user has a department right.
                    if (View.ObjectTypeInfo.Type == typeof(FeeCollectOnFinalDate) ||
                        View.ObjectTypeInfo.Type == typeof(FeeMaster))
                    {
					}
					else if (View.ObjectTypeInfo.Type == typeof(FeeRefund))
					{
						// Because of the early return above, a FeeRefund view that reaches this
						// line always has a right and a non-empty class list. Its receipt filter
						// is therefore always replaced by the class filter.
						if (currRight != null)
							if (MyClassList.Count() > 0) c1 = new InOperator("ClassName.ClassName", MyClassList);
					}
					else if (currRight != null)
					{
						// When the user's Receipt is None, the class filter replaces the receipt
						// filter outright. An empty class list keeps the receipt filter.
						if (MyUserRight.Receipt == BusinessObjects.FeeReceiptScreenType.None)
						{
							if (MyClassList.Count() > 0)
							{
								// Each type reaches the class name through its own path, such as
								// the applicant's applied class or the student's class. FeeDueList
								// compares its ClassName field directly.
								if (View.ObjectTypeInfo.Type == typeof(RegistrationFee)) c1 = new InOperator("ApplicantName.ClassApplied.ClassName", MyClassList);
								else if (View.ObjectTypeInfo.Type == typeof(ApplicationFee)) c1 = new InOperator("EnquiryApplicantName.ClassEnquired.ClassName", MyClassList);
								else if (View.ObjectTypeInfo.Type == typeof(MiscellaneousFee)) c1 = new InOperator("CurrentClass.ClassName", MyClassList);
								else if (View.ObjectTypeInfo.Type == typeof(FeeArrearDetail)) c1 = new InOperator("StudentName.ClassName.ClassName", MyClassList);
								else if (View.ObjectTypeInfo.Type == typeof(FeeDueList)) c1 = new InOperator("ClassName", MyClassList);
								else c1 = new InOperator("ClassName.ClassName", MyClassList);
							}
						}
						else
						{
							// With a receipt screen type set, the two filters are ANDed. For
							// example, a MiscellaneousFee list with two granted classes gets
							// (CurrentClass.ClassName in both classes) And (FeeName.CollectOn in
							// ShowReceipt).
							if (MyClassList.Count() > 0)
							{
								if (View.ObjectTypeInfo.Type == typeof(RegistrationFee)) c2 = new InOperator("ApplicantName.ClassApplied.ClassName", MyClassList);
								else if (View.ObjectTypeInfo.Type == typeof(ApplicationFee)) c2 = new InOperator("EnquiryApplicantName.ClassEnquired.ClassName", MyClassList);
								else if (View.ObjectTypeInfo.Type == typeof(MiscellaneousFee)) c2 = new InOperator("CurrentClass.ClassName", MyClassList);
								else if (View.ObjectTypeInfo.Type == typeof(FeeArrearDetail)) c2 = new InOperator("StudentName.ClassName.ClassName", MyClassList);
								else if (View.ObjectTypeInfo.Type == typeof(FeeDueList)) c2 = new InOperator("ClassName", MyClassList);
								else c2 = new InOperator("ClassName.ClassName", MyClassList);

								// FeeRefundDetail builds the class filter but does not use it, so
								// only its receipt filter applies.
								if (View.ObjectTypeInfo.Type != typeof(FeeRefundDetail))
									c1 = GroupOperator.And(c2, c1);	
							}
						}
					}

					// Writing to the FilterByItem key replaces any earlier criterion under that
					// key and leaves other keys untouched.
					if(String.Compare(View.GetType().Name, "DetailView", false) != 0)
						View.CollectionSource.Criteria["FilterByItem"] = c1;
				}
			}
		}

		/// <summary>
		/// Disposes the designer container created in InitializeComponent before the base cleanup.
		/// </summary>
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
