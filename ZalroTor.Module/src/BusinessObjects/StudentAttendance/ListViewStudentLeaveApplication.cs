/*
 * Limits the student leave application list to the classes and sections the signed-in user may
 * see. On activation it finds the UserAccess row whose UserName equals Captions.GlobalUserName,
 * then that user's UserRightDept row for a department with DepartmentType 4. If that row has
 * academic entries, their classes and sections become In filters. If it has none and the user has
 * a staff record, the classes and sections from the staff member's StaffClassSubjectHandling rows
 * are used instead. When no UserRightDept row is found, no filter is set, even for staff users.
 */
using System;
using System.Linq;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;

namespace ZalroTor.Module.BusinessObjects.StudentAttendance
{
	public class ListViewStudentLeaveApplication : ViewController<ListView>
	{

		protected override void OnActivated()
		{
			base.OnActivated();
			TargetObjectType = typeof(StudentLeaveApplication);
			// Only views whose Id contains this text are filtered; any other view of the type
			// keeps its full list.
			if (View.Id.Contains("StudentLeaveApplication_ListView"))
			{
				if (string.Compare(View.GetType().Name, "DetailView",false) == 0)
				{
					return;
				}

				CriteriaOperator newCriteria;
				IObjectSpace objpaceLink = View.ObjectSpace;
				Session session = ((XPObjectSpace)objpaceLink).Session;
				UserAccess User = objpaceLink.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
				UserRightDept DeptMaster = objpaceLink.FindObject<UserRightDept>(CriteriaOperator.Parse("UserAccess = ? and Department.DepartmentType = 4", User));
				if (DeptMaster != null)
				{
					// Each academic entry gives one class, so a class listed under several entries
					// appears more than once in the In list.
					ClassMaster[] cell = DeptMaster.UserDeptAcademic.AsEnumerable().Select(row => row.ClassName).ToArray();
					if (cell.Count() > 0)
					{
						SectionMaster[] col = DeptMaster.UserDeptAcademic.AsEnumerable().Select(row => row.SectionName).ToArray();
						if (col.Count() > 0)
						{
							// The class and section lists are independent In operators, so a
							// record passes when its class is anywhere in the first list and its
							// section is anywhere in the second. The filter is stored under the
							// key "FilterBySubject", so setting it again replaces the earlier
							// criteria rather than adding to it.
							newCriteria = XpoObjectInCriteriaProcessingHelper.ParseCriteria(session, string.Format("{0} And {1}", new InOperator("Class", cell), new InOperator("Section", col)));
							View.CollectionSource.Criteria["FilterBySubject"] = newCriteria;
						}
						else
						{
							newCriteria = XpoObjectInCriteriaProcessingHelper.ParseCriteria(session, string.Format("{0}", new InOperator("Class", cell)));
							View.CollectionSource.Criteria["FilterBySubject"] = newCriteria;
						}
					}
					else if (User.StaffName != null)
					{
						XPQuery<StaffClassSubjectHandling> queryClassStaff = new XPQuery<StaffClassSubjectHandling>(session);
						if (queryClassStaff != null)
						{
							
							// Both queries are deferred LINQ over the same session and are ordered
							// separately, so the class and section lists are not paired row by
							// row.
							var x = queryClassStaff.Where(e => e.StaffName == User.StaffName).OrderBy(e => e.ClassName).Select(e => e.ClassName);
							var y = queryClassStaff.Where(e => e.StaffName == User.StaffName).OrderBy(e => e.SectionName).Select(e => e.SectionName);
							newCriteria = XpoObjectInCriteriaProcessingHelper.ParseCriteria(session, string.Format("{0} And {1}", new InOperator("Class", x), new InOperator("Section", y)));
							if (string.Compare(View.GetType().Name, "DetailView", false) != 0)
							{
								View.CollectionSource.Criteria["FilterBySubject"] = newCriteria;
							}
						}
					}
				}
			}
		}
	}
}
