/*
 * Adds report actions to views and turns what the user picks or enters into a report preview. The
 * constructor fills the designer-created single-choice actions with items and creates six popup
 * actions, each pairing a handler that opens a parameter object in a new object space with an
 * Execute handler that reads that object back from the popup view. The progress handlers combine
 * criteria and pass them with the chosen report to ReportServiceController.ShowPreview. The stock
 * handler and the single-choice handlers build XtraReport instances and show them through
 * ReportPrintTool. The static Captions flags are read for visibility and watermarks, and ShowQty
 * is set on stock Execute and cleared on Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Win;
using DevExpress.XtraReports.UI;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Win.Core;
using System.Drawing.Printing;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects.Scholastic;
using ZalroTor.Module.BusinessObjects.Stock;
using DevExpress.Data;
using ZalroTor.Module.Win.Design_Report.Controller;
using DevExpress.ExpressApp.Reports;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.ExpressApp.DC;
using ZalroTor.Module.BusinessObjects.QuestionPaper;
using DevExpress.Xpo.DB;
using DevExpress.XtraReports.Parameters;
using System.Collections;
using DevExpress.ExpressApp.ReportsV2.Win;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraPrinting;
using ZalroTor.Module.BusinessObjects;
using System.Data.Odbc;
using DevExpress.Persistent.Base.ReportsV2;
using DevExpress.Persistent.Base;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Win.Controllers {
	public partial class ShowCustomXtraReport : ViewController {
		public ShowCustomXtraReport() {
			// InitializeComponent must run before SetCAP, because the single-choice actions it
			// adds items to are created there; RegisterActions then registers those
			// designer-created actions with this controller.
			InitializeComponent();
			RegisterActions(components);
			// The returned items are kept in fields because every Execute handler picks its report
			// by comparing e.SelectedChoiceActionItem with these exact references. Fee and Exam
			// each receive two items, and the other actions receive one.
			Stud_A_Form = SetCAP(Stud_A, "SAF", "Student Application Form", null);
			Stud_M_BO = SetCAP(Stud_M, "SBO", "Student Bonafied Certificate", null);
			Stud_D_TC = SetCAP(Stud_D, "STC", "Student Transfer Certificate", null);
			Stud_E_Form = SetCAP(Stud_E, "SEF", "Student Enquiry Form", null);
			Fee_Rec = SetCAP(Fee, "SFR", "Student Fees Receipt", null);
			Fee_Mis = SetCAP(Fee, "SFM", "Student Miscellaneous Fee Receipt", null);
			Exam_Ans = SetCAP(Exam, "EAS", "Exam Answer Sheet", null);
			Exam_Ques = SetCAP(Exam, "EQP", "Exam Question Paper", null);
			// Passing this as the owner registers the popup action with the controller.
			// TargetObjectType limits it to views of ItemMaster, and it shares both handlers with
			// ValueReports below.
			var StockRep = new PopupWindowShowAction(this, "StockReports", DevExpress.Persistent.Base.PredefinedCategory.View) {
				TargetObjectType = typeof(ItemMaster),
				ImageName = "BO_Report",
				PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage
			};
			StockRep.CustomizePopupWindowParams += ShowReportWithParameters_CustomizePopupWindowParams;
			StockRep.Execute += ShowReportWithParameters_Execute;
			// Only StockReports handles Cancel, so ValueReports leaves Captions.ShowQty as its
			// Execute set it.
			StockRep.Cancel += ShowReportWithParameters_Cancel;
			// Targets IStockConsolidateValue views. The shared Execute handler checks the view's
			// object type to decide whether the consolidated-value subreport gets data.
			var ValueRep = new PopupWindowShowAction(this, "ValueReports", DevExpress.Persistent.Base.PredefinedCategory.View) {
				TargetObjectType = typeof(Design_Report.Controller.IStockConsolidateValue),
				ImageName = "BO_Report",
				PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage
			};
			ValueRep.CustomizePopupWindowParams += ShowReportWithParameters_CustomizePopupWindowParams;
			ValueRep.Execute += ShowReportWithParameters_Execute;
			// ReportCard, Performance and BestStudent all target ProgressEntry views. They differ
			// only in the parameter class each popup shows and in the criteria each Execute
			// handler builds.
			var ReportRep = new PopupWindowShowAction(this, "ReportCard", DevExpress.Persistent.Base.PredefinedCategory.View) {
				TargetObjectType = typeof(ProgressEntry),
				ImageName = "BO_Report",
				PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage
			};
			ReportRep.CustomizePopupWindowParams += ReportCardParameters_CustomizePopupWindowParams;
			ReportRep.Execute += ReportCardParameters_Execute;
			var ResultRep = new PopupWindowShowAction(this, "Performance", DevExpress.Persistent.Base.PredefinedCategory.View) {
				TargetObjectType = typeof(ProgressEntry),
				ImageName = "BO_Report",
				PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage
			};
			ResultRep.CustomizePopupWindowParams += ResultParameters_CustomizePopupWindowParams;
			ResultRep.Execute += ResultParameters_Execute;
			var BestRep = new PopupWindowShowAction(this, "BestStudent", DevExpress.Persistent.Base.PredefinedCategory.View) {
				TargetObjectType = typeof(ProgressEntry),
				ImageName = "BO_Report",
				PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage
			};
			BestRep.CustomizePopupWindowParams += BestParameters_CustomizePopupWindowParams;
			BestRep.Execute += BestParameters_Execute;
			// Stored in a field rather than a local because OnActivated switches its Active state.
			ShowReportWithParameters5 = new PopupWindowShowAction(this, "BestStaff", DevExpress.Persistent.Base.PredefinedCategory.View) {
				TargetObjectType = typeof(ProgressEntry),
				ImageName = "BO_Report",
				PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage
			};
			ShowReportWithParameters5.CustomizePopupWindowParams += BestStaffParameters_CustomizePopupWindowParams;
			ShowReportWithParameters5.Execute += BestStaffParameters_Execute;
		}

		/// <summary>
		/// Creates an item with Targetobj as its Data and appends it to SCA.Items, so menu order
		/// follows call order. Every caller in the constructor passes null, so each item's Data is
		/// null.
		/// </summary>
		ChoiceActionItem SetCAP(SingleChoiceAction SCA, string ID, string Caption, Object Targetobj = null) {
			ChoiceActionItem SI = new ChoiceActionItem(ID, Targetobj);
			SI.ImageName = "BO_Report";
			SI.Caption = Caption;
			SCA.Items.Add(SI);
			return SI;
		}

		protected override void OnActivated() {
			base.OnActivated();
			// Active is a keyed boolean list, and the action shows only while every key is true.
			// When Captions.StaffPerformanceReport is false, the "HideAction" entry hides
			// BestStaff. The flag is read again on each activation, so a change takes effect the
			// next time the controller activates.
			ShowReportWithParameters5.Active.SetItemValue("HideAction", Captions.StaffPerformanceReport);
		}

		protected override void OnViewControlsCreated() {
			base.OnViewControlsCreated();
		}

		protected override void OnDeactivated() {
			base.OnDeactivated();
		}

		/// <summary>
		/// Builds the ReportCard popup. CanCloseWindow = false keeps the dialog open after Preview,
		/// so the user can change parameters and preview again. A new object space and a new
		/// ReportCardParameters instance are created each time the popup opens.
		/// </summary>
		void ReportCardParameters_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e) {
			e.DialogController.CanCloseWindow = false;
			e.DialogController.AcceptAction.Caption = "Preview";
			IObjectSpace objectSpace = Application.CreateObjectSpace();
			ReportCardParameters detailViewParameters = new ReportCardParameters();
			e.View = Application.CreateDetailView(objectSpace, detailViewParameters);
		}

		void ReportCardParameters_Execute(object sender, PopupWindowShowActionExecuteEventArgs e) {
			// Reads back the parameter object the user edited in the popup. Its Rpt supplies both
			// the report to preview and the DataTypeName the later branches test.
			ReportCardParameters objectSpace = e.PopupWindow.View.CurrentObject as ReportCardParameters;
			// Every criteria starts with the academic-year and school restrictions, written with
			// the CurrentAcademicYearId() and CurrentUserSchoolId() criteria functions. Each later
			// condition is ANDed onto this.
			CriteriaOperator Crt = CriteriaOperator.Parse("ProgressEntry.AcademicYearId = CurrentAcademicYearId()");
			Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, CriteriaOperator.Parse("ProgressEntry.SchoolId = CurrentUserSchoolId()"));
			if (objectSpace.Assessments != null)
				Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, CriteriaOperator.Parse("ProgressEntry.Assessments=?", objectSpace.Assessments));
			// A chosen ProgressName takes precedence: ClassName is applied only when ProgressName
			// is null.
			if (objectSpace.ProgressName != null)
				Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, CriteriaOperator.Parse("ProgressEntry=?", objectSpace.ProgressName));
			else if (objectSpace.ClassName != null)
				Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, new BinaryOperator("ProgressEntry.ClassName", objectSpace.ClassName));
			// The hostel filter is added only when Hostel is true. False means no hostel
			// restriction, not non-hostel students only.
			if (objectSpace.Hostel)
				Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, new BinaryOperator("StudentName.Hostel", objectSpace.Hostel));
			// DataTypeName is compared as a full type-name string, so renaming or moving
			// FinalGrade would stop these branches from matching. Example: an assessment described
			// as "Unit Test 1" has no "Term" and gets the ScholasticArea filter, while "Term 1"
			// does not.
			if (objectSpace.Rpt.DataTypeName == "ZalroTor.Module.BusinessObjects.Scholastic.FinalGrade" && objectSpace.Assessments != null && !objectSpace.Assessments.Description.Contains("Term"))
				Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, CriteriaOperator.Parse("ScholasticArea is Not null"));
			// For FinalGrade reports, a class Hierarchy of 4 through 8 allows TotalHide of 'True'
			// or 'False'. Any other class, or no class, gets TotalHide != 2 instead. Example:
			// Hierarchy 3 falls to the else branch. Other report types get no TotalHide condition.
			if (objectSpace.ClassName != null && objectSpace.ClassName.Hierarchy > 3 && objectSpace.ClassName.Hierarchy < 9 && objectSpace.Rpt.DataTypeName == "ZalroTor.Module.BusinessObjects.Scholastic.FinalGrade")
				Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, CriteriaOperator.Parse("TotalHide In ('True', 'False')"));
			else {
				if (objectSpace.Rpt.DataTypeName == "ZalroTor.Module.BusinessObjects.Scholastic.FinalGrade")
					Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, CriteriaOperator.Parse("TotalHide != 2"));
			}
			Frame.GetController<ReportServiceController>().ShowPreview(objectSpace.Rpt, Crt);
		}

		/// <summary>
		/// Builds the Performance popup around a new ResultPerformance instance in its own object
		/// space, kept open after Preview like the other progress popups.
		/// </summary>
		void ResultParameters_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e) {
			e.DialogController.CanCloseWindow = false;
			e.DialogController.AcceptAction.Caption = "Preview";
			IObjectSpace objectSpace = Application.CreateObjectSpace();
			ResultPerformance detailViewParameters = new ResultPerformance();
			e.View = Application.CreateDetailView(objectSpace, detailViewParameters);
		}

		void ResultParameters_Execute(object sender, PopupWindowShowActionExecuteEventArgs e) {
			ResultPerformance objectSpace = e.PopupWindow.View.CurrentObject as ResultPerformance;
			CriteriaOperator Crt = CriteriaOperator.Parse("ProgressEntry.AcademicYearId = CurrentAcademicYearId()");
			Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, CriteriaOperator.Parse("ProgressEntry.SchoolId = CurrentUserSchoolId()"));
			if (objectSpace.Assessments != null)
				Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, CriteriaOperator.Parse("ProgressEntry.Assessments=?", objectSpace.Assessments));
			// PresentOnly keeps only rows with Absent = false. When it is unchecked, absent rows
			// stay in.
			if (objectSpace.PresentOnly)
				Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, new BinaryOperator("Absent", false));
			// The hostel filter is skipped for FinalGrade reports, even when Hostel is checked.
			if (objectSpace.Hostel && objectSpace.Rpt.DataTypeName != "ZalroTor.Module.BusinessObjects.Scholastic.FinalGrade")
				Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, new BinaryOperator("StudentName.Hostel", objectSpace.Hostel));
			// For SubjectFinalGrade the SubjectCategory condition is always added, whatever value
			// the parameter object holds.
			if (objectSpace.Rpt.DataTypeName == "ZalroTor.Module.BusinessObjects.Scholastic.SubjectFinalGrade")
				Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, new BinaryOperator("SubjectCategory", objectSpace.SubjectCategory));
			if (objectSpace.Rpt.DataTypeName == "ZalroTor.Module.BusinessObjects.Scholastic.FinalGrade" && objectSpace.Assessments != null && !objectSpace.Assessments.Description.Contains("Term"))
				Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, CriteriaOperator.Parse("ScholasticArea is Not null"));
			// Only Pass or Fail add an ExamResult condition. Any other eResult value leaves
			// results unfiltered.
			if (objectSpace.Result == eResult.Pass)
				Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, CriteriaOperator.Parse("Grade.ExamResult = 'true'"));
			else if (objectSpace.Result == eResult.Fail)
				Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, CriteriaOperator.Parse("Grade.ExamResult = 'false'"));
			Frame.GetController<ReportServiceController>().ShowPreview(objectSpace.Rpt, Crt);
		}

		/// <summary>
		/// Builds the BestStudent popup around a new BestStudentPerformance instance.
		/// </summary>
		void BestParameters_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e) {
			e.DialogController.CanCloseWindow = false;
			e.DialogController.AcceptAction.Caption = "Preview";
			IObjectSpace objectSpace = Application.CreateObjectSpace();
			BestStudentPerformance detailViewParameters = new BestStudentPerformance();
			e.View = Application.CreateDetailView(objectSpace, detailViewParameters);
		}

		void BestParameters_Execute(object sender, PopupWindowShowActionExecuteEventArgs e) {
			try {
				BestStudentPerformance objectSpace = e.PopupWindow.View.CurrentObject as BestStudentPerformance;
				CriteriaOperator Crt = CriteriaOperator.Parse("ProgressEntry.AcademicYearId = CurrentAcademicYearId()");
				Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, CriteriaOperator.Parse("ProgressEntry.SchoolId = CurrentUserSchoolId()"));
				if (objectSpace.Assessments != null)
					Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, CriteriaOperator.Parse("ProgressEntry.Assessments=?", objectSpace.Assessments));
				if (objectSpace.ClassName != null)
					Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, new BinaryOperator("ProgressEntry.ClassName", objectSpace.ClassName));
				// With a section chosen, the subject filter compares SubjectName with the
				// SectionSubject object itself. Without a section, it compares the
				// SubjectName.SubjectName path with the SubjectName parameter.
				if (objectSpace.SectionName != null) {
					Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, new BinaryOperator("ProgressEntry.SectionName", objectSpace.SectionName));
					if (objectSpace.SectionSubject != null)
						Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, new BinaryOperator("SubjectName", objectSpace.SectionSubject));
				} else {
					if (objectSpace.SubjectName != null)
						Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, new BinaryOperator("SubjectName.SubjectName", objectSpace.SubjectName));
				}
				// A non-empty Grade is matched on Grade.Grade for SubjectFinalGrade and
				// ProgressEntryDetail, on SubjectGrade.Grade for other types, and not at all for
				// FinalGrade. Example: Grade "A" with a FinalGrade report adds no grade term.
				if (objectSpace.Grade != null && objectSpace.Grade != "" && objectSpace.Rpt.DataTypeName == "ZalroTor.Module.BusinessObjects.Scholastic.SubjectFinalGrade")
					Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, new BinaryOperator("Grade.Grade", objectSpace.Grade));
				else if (objectSpace.Grade != null && objectSpace.Grade != "" && objectSpace.Rpt.DataTypeName == "ZalroTor.Module.BusinessObjects.Scholastic.ProgressEntryDetail")
					Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, new BinaryOperator("Grade.Grade", objectSpace.Grade));
				else if (objectSpace.Grade != null && objectSpace.Grade != "" && objectSpace.Rpt.DataTypeName != "ZalroTor.Module.BusinessObjects.Scholastic.FinalGrade")
					Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, new BinaryOperator("SubjectGrade.Grade", objectSpace.Grade));
				// The present-only filter is skipped for FinalGrade reports.
				if (objectSpace.PresentOnly && objectSpace.Rpt.DataTypeName != "ZalroTor.Module.BusinessObjects.Scholastic.FinalGrade")
					Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, new BinaryOperator("Absent", false));
				if (objectSpace.Hostel)
					Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, new BinaryOperator("StudentName.Hostel", objectSpace.Hostel));
				// SubjectCategory is applied to both SubjectFinalGrade and FinalGrade here. The
				// Performance handler applies it to SubjectFinalGrade only.
				if (objectSpace.Rpt.DataTypeName == "ZalroTor.Module.BusinessObjects.Scholastic.SubjectFinalGrade" || objectSpace.Rpt.DataTypeName == "ZalroTor.Module.BusinessObjects.Scholastic.FinalGrade")
					Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, new BinaryOperator("SubjectCategory", objectSpace.SubjectCategory));
				if (objectSpace.Rpt.DataTypeName == "ZalroTor.Module.BusinessObjects.Scholastic.FinalGrade" && !objectSpace.Assessments.Description.Contains("Term"))
					Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, CriteriaOperator.Parse("ScholasticArea is Not null"));
				if (objectSpace.Result == eResult.Pass)
					Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, CriteriaOperator.Parse("Grade.ExamResult = 'true'"));
				else if (objectSpace.Result == eResult.Fail)
					Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, CriteriaOperator.Parse("Grade.ExamResult = 'false'"));
				Frame.GetController<ReportServiceController>().ShowPreview(objectSpace.Rpt, Crt);
			} catch {
			}
		}

		/// <summary>
		/// Builds the BestStaff popup around a new BestStaffPerformance instance.
		/// </summary>
		void BestStaffParameters_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e) {
			e.DialogController.CanCloseWindow = false;
			e.DialogController.AcceptAction.Caption = "Preview";
			IObjectSpace objectSpace = Application.CreateObjectSpace();
			BestStaffPerformance detailViewParameters = new BestStaffPerformance();
			e.View = Application.CreateDetailView(objectSpace, detailViewParameters);
		}

		void BestStaffParameters_Execute(object sender, PopupWindowShowActionExecuteEventArgs e) {
			try {
				BestStaffPerformance objectSpace = e.PopupWindow.View.CurrentObject as BestStaffPerformance;
				CriteriaOperator Crt = CriteriaOperator.Parse("ProgressEntry.AcademicYearId = CurrentAcademicYearId()");
				Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, CriteriaOperator.Parse("ProgressEntry.SchoolId = CurrentUserSchoolId()"));
				if (objectSpace.ClassName != null)
					Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, new BinaryOperator("ProgressEntry.ClassName", objectSpace.ClassName));
				if (objectSpace.SubjectName != null)
					Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, new BinaryOperator("SubjectName.SubjectName", objectSpace.SubjectName));
				// The staff condition compares SubjectTeacher.StaffName with the StaffName string
				// taken from the chosen staff object, not with the object itself.
				if (objectSpace.StaffName != null)
					Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, CriteriaOperator.Parse("SubjectTeacher.StaffName =?", objectSpace.StaffName.StaffName));
				// Unlike the other handlers, FinalGrade always gets the ScholasticArea filter
				// here, with no check on the assessment description.
				if (objectSpace.Rpt.DataTypeName == "ZalroTor.Module.BusinessObjects.Scholastic.FinalGrade")
					Crt = GroupOperator.Combine(GroupOperatorType.And, Crt, CriteriaOperator.Parse("ScholasticArea is Not null"));
				Frame.GetController<ReportServiceController>().ShowPreview(objectSpace.Rpt, Crt);
			} catch {
			}
		}

		/// <summary>
		/// Opens StockParameters with ItemType Present and the InvoiceWise, WithValue and WaterMark
		/// flags off. Grouping keeps the value the class gives it, so an unchanged popup falls into
		/// the first report branch of Execute when Grouping starts false.
		/// </summary>
		void ShowReportWithParameters_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e) {
			e.DialogController.CanCloseWindow = false;
			e.DialogController.AcceptAction.Caption = "Preview";
			IObjectSpace objectSpace = Application.CreateObjectSpace();
			StockParameters detailViewParameters = new StockParameters() {
				ItemType = eItemType.Present,
				InvoiceWise = false,
				WithValue = false,
				WaterMark = false
			};
			e.View = Application.CreateDetailView(objectSpace, detailViewParameters);
		}

		void ShowReportWithParameters_Cancel(object sender, EventArgs e) {
			// Undoes the ShowQty = true that Execute sets, so closing the stock popup without
			// previewing resets the flag.
			Captions.ShowQty = false;
		}

		void ShowReportWithParameters_Execute(object sender, PopupWindowShowActionExecuteEventArgs e) {
			ReportPrintTool ReportTool = null;
			StockParameters Pars = e.PopupWindow.View.CurrentObject as StockParameters;
			Boolean IsDefault = false;
			// ShowQty is set before any branch runs, so it is true even when no report is built.
			Captions.ShowQty = true;
			if (!(Captions.StoreStock && Captions.LibraryStock && Captions.KitchenStock))
				IsDefault = true;
			// The three flags choose the report. None set gives OverAllStock, WithValue alone
			// gives OverAllStockValue, InvoiceWise alone gives Stock, WithValue with InvoiceWise
			// gives StockValue, and all three give StockValueGrouping. Any other mix that includes
			// Grouping, such as Grouping alone, matches no branch, so ReportTool stays null and
			// nothing is shown.
			if (!(Pars.WithValue || Pars.InvoiceWise || Pars.Grouping)) {
				// Item masters are filtered by ItemType in the query. Quantity is filtered only by
				// the report's FilterString, so items with zero stock are loaded but not printed.
				CriteriaOperator Crt = new BinaryOperator("ItemType", Pars.ItemType);
				IList StockLst = Application.CreateObjectSpace().CreateCollection(typeof(ItemMaster), Crt);
				// Each CreateObjectSpace call here opens a separate object space for the query it
				// serves.
				Captions.DeptStock = true;
				ZalroTor.Module.Design_Report.OverAllStock xtrReport = new ZalroTor.Module.Design_Report.OverAllStock();
				xtrReport.DataSource = StockLst;
				xtrReport.FilterString = "StockQuantity >0";
				// The watermark is set explicitly in both cases, so a report without WaterMark
				// always gets an empty text.
				if (Pars.WaterMark)
					xtrReport.Watermark.Text = Captions.Customer_PName;
				else
					xtrReport.Watermark.Text = "";
				ReportTool = new ReportPrintTool(xtrReport);
			} else if (Pars.WithValue && !Pars.InvoiceWise && !Pars.Grouping) {
				CriteriaOperator Crt = new BinaryOperator("ItemType", Pars.ItemType);
				IList StockLst = Application.CreateObjectSpace().CreateCollection(typeof(ItemMaster), Crt);
				Captions.DeptStock = true;
				ZalroTor.Module.Design_Report.OverAllStockValue xtrReport = new ZalroTor.Module.Design_Report.OverAllStockValue();
				xtrReport.DataSource = StockLst;
				xtrReport.FilterString = "StockQuantity >0";
				if (Pars.WaterMark)
					xtrReport.Watermark.Text = Captions.Customer_PName;
				else
					xtrReport.Watermark.Text = "";
				ReportTool = new ReportPrintTool(xtrReport);
			} else if (!Pars.WithValue && Pars.InvoiceWise && !Pars.Grouping) {
				// Invoice-wise rows come from purchase inward details whose item has the chosen
				// type, that still have stock in hand, and whose purchase master is not cancelled.
				// The report's FilterString repeats the stock-in-hand condition.
				CriteriaOperator Crt = new BinaryOperator("ItemName.ItemType", Pars.ItemType);
				Crt = CriteriaOperator.And(Crt, CriteriaOperator.Parse("StockInHand >0"));
				Crt = CriteriaOperator.And(Crt, CriteriaOperator.Parse("PurchaseMasterId.Cancel = 'False'"));
				IList StockLst = Application.CreateObjectSpace().CreateCollection(typeof(PurchaseInWardDetails), Crt);
				ZalroTor.Module.Design_Report.Stock xtrReport = new ZalroTor.Module.Design_Report.Stock();
				xtrReport.DataSource = StockLst;
				xtrReport.FilterString = "StockInHand >0";
				if (Pars.WaterMark)
					xtrReport.Watermark.Text = Captions.Customer_PName;
				else
					xtrReport.Watermark.Text = "";
				ReportTool = new ReportPrintTool(xtrReport);
			} else if (Pars.WithValue && Pars.InvoiceWise && !Pars.Grouping) {
				CriteriaOperator Crt = new BinaryOperator("ItemName.ItemType", Pars.ItemType);
				Crt = CriteriaOperator.And(Crt, CriteriaOperator.Parse("StockInHand >0"));
				Crt = CriteriaOperator.And(Crt, CriteriaOperator.Parse("PurchaseMasterId.Cancel = 'False'"));
				IList StockValueLst = Application.CreateObjectSpace().CreateCollection(typeof(PurchaseInWardDetails), Crt);
				// The consolidated-value detail rows are queried by ItemType for the ConStockVal
				// subreport.
				CriteriaOperator CrtStockValueDetail = new BinaryOperator("ItemType", Pars.ItemType);
				IList StockValueDetailLst = Application.CreateObjectSpace().CreateCollection(typeof(Design_Report.Controller.IStockConsolidateValueDetail), CrtStockValueDetail);
				ZalroTor.Module.Design_Report.StockValue xtrReport = new ZalroTor.Module.Design_Report.StockValue();
				xtrReport.DataSource = StockValueLst;
				xtrReport.FilterString = "StockInHand >0";
				// The subreport receives data only when the current view shows
				// IStockConsolidateValue, which is the ValueReports action's target. From
				// ItemMaster views it is hidden instead.
				if (View.ObjectTypeInfo.Type == typeof(IStockConsolidateValue))
					xtrReport.ConStockVal.ReportSource.DataSource = StockValueDetailLst;
				else
					xtrReport.ConStockVal.Visible = false;
				if (Pars.WaterMark)
					xtrReport.Watermark.Text = Captions.Customer_PName;
				else
					xtrReport.Watermark.Text = "";
				ReportTool = new ReportPrintTool(xtrReport);
			} else if (Pars.WithValue && Pars.InvoiceWise && Pars.Grouping) {
				CriteriaOperator Crt = new BinaryOperator("ItemName.ItemType", Pars.ItemType);
				Crt = CriteriaOperator.And(Crt, CriteriaOperator.Parse("StockInHand >0"));
				Crt = CriteriaOperator.And(Crt, CriteriaOperator.Parse("PurchaseMasterId.Cancel = 'False'"));
				IList StockValueLst = Application.CreateObjectSpace().CreateCollection(typeof(PurchaseInWardDetails), Crt);
				CriteriaOperator CrtStockValueDetail = new BinaryOperator("ItemType", Pars.ItemType);
				IList StockValueDetailLst = Application.CreateObjectSpace().CreateCollection(typeof(Design_Report.Controller.IStockConsolidateValueDetail), CrtStockValueDetail);
				// Same data and subreport handling as the previous branch, rendered with the
				// grouping layout.
				ZalroTor.Module.Design_Report.StockValueGrouping xtrReport = new ZalroTor.Module.Design_Report.StockValueGrouping();
				xtrReport.DataSource = StockValueLst;
				xtrReport.FilterString = "StockInHand >0";
				if (View.ObjectTypeInfo.Type == typeof(IStockConsolidateValue))
					xtrReport.ConStockVal.ReportSource.DataSource = StockValueDetailLst;
				else
					xtrReport.ConStockVal.Visible = false;
				if (Pars.WaterMark)
					xtrReport.Watermark.Text = Captions.Customer_PName;
				else
					xtrReport.Watermark.Text = "";
				ReportTool = new ReportPrintTool(xtrReport);
			}
			// The null check covers the flag combinations that match no branch.
			if (ReportTool != null) {
				ReportTool.AutoShowParametersPanel = true;
				ReportTool.ShowPreview();
			}
		}

		/// <summary>
		/// Acts only when the chosen item is Stud_M_BO. The designer setup requires a single
		/// selected object, which becomes the report's data source.
		/// </summary>
		void Stud_M_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
			ReportPrintTool ReportTool = null;
			if (e.SelectedChoiceActionItem == Stud_M_BO) {
				IObjectSpace os = Application.CreateObjectSpace();
				Design_Report.Controller.ReportParameters reportParameters = os.GetObject<Design_Report.Controller.ReportParameters>(e.SelectedChoiceActionItem.Data as Design_Report.Controller.ReportParameters);
				// The new ReportParameters object replaces the one obtained from the item's Data,
				// with Reason and ReferenceNo starting as empty strings.
				reportParameters = new Design_Report.Controller.ReportParameters() {
					Reason = "",
					ReferenceNo = ""
				};
				// The detail view is handed to ShowViewParameters, and the framework shows it
				// after this handler returns. The report parameters below are copied at this
				// point, so they take the values just assigned.
				e.ShowViewParameters.CreatedView = Application.CreateDetailView(os, reportParameters);
				ZalroTor.Module.Design_Report.BonafiedCertificate xtrReport = new ZalroTor.Module.Design_Report.BonafiedCertificate();
				xtrReport.Parameters["Reason"].Value = reportParameters.Reason;
				xtrReport.Parameters["ReferenceNo"].Value = reportParameters.ReferenceNo;
				xtrReport.DataSource = e.SelectedObjects;
				ReportTool = new ReportPrintTool(xtrReport);
				// Shows the report's parameter panel, which lists Reason and ReferenceNo, when the
				// preview opens.
				ReportTool.AutoShowParametersPanel = true;
			}
			if (ReportTool != null)
				ReportTool.ShowPreview();
		}

		void Stud_D_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
			ReportPrintTool ReportTool = null;
			// Each single-choice handler compares the chosen item by reference with its field and
			// binds the selected objects as the report's data source. An unrecognised item leaves
			// ReportTool null, so no preview opens.
			if (e.SelectedChoiceActionItem == Stud_D_TC) {
				ZalroTor.Module.Design_Report.TransferCertificate xtrReport = new ZalroTor.Module.Design_Report.TransferCertificate();
				xtrReport.DataSource = e.SelectedObjects;
				ReportTool = new ReportPrintTool(xtrReport);
				ReportTool.AutoShowParametersPanel = false;
			}
			if (ReportTool != null)
				ReportTool.ShowPreview();
		}

		void Fee_Rec_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
			ReportPrintTool ReportTool = null;
			// The two Fee items choose different receipt layouts. Only the miscellaneous receipt
			// turns the parameters panel off, so the standard receipt keeps the print tool's
			// default panel setting.
			if (e.SelectedChoiceActionItem == Fee_Rec) {
				ZalroTor.Module.Design_Report.FeeReceipt xtrReport = new ZalroTor.Module.Design_Report.FeeReceipt();
				xtrReport.DataSource = e.SelectedObjects;
				ReportTool = new ReportPrintTool(xtrReport);
			} else if (e.SelectedChoiceActionItem == Fee_Mis) {
				ZalroTor.Module.Design_Report.MiscellaneousFeeReceipt xtrReport = new ZalroTor.Module.Design_Report.MiscellaneousFeeReceipt();
				xtrReport.DataSource = e.SelectedObjects;
				ReportTool = new ReportPrintTool(xtrReport);
				ReportTool.AutoShowParametersPanel = false;
			}
			if (ReportTool != null)
				ReportTool.ShowPreview();
		}

		void Exam_Ques_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
			ReportPrintTool ReportTool = null;
			// The two Exam items each pick their own report class, and both hide the parameters
			// panel.
			if (e.SelectedChoiceActionItem == Exam_Ans) {
				ZalroTor.Module.Design_Report.CurrentStock xtrReport = new ZalroTor.Module.Design_Report.CurrentStock();
				xtrReport.DataSource = e.SelectedObjects;
				ReportTool = new ReportPrintTool(xtrReport);
				ReportTool.AutoShowParametersPanel = false;
			} else if (e.SelectedChoiceActionItem == Exam_Ques) {
				ZalroTor.Module.Design_Report.Question_Paper xtrReport = new ZalroTor.Module.Design_Report.Question_Paper();
				xtrReport.DataSource = e.SelectedObjects;
				ReportTool = new ReportPrintTool(xtrReport);
				ReportTool.AutoShowParametersPanel = false;
			}
			if (ReportTool != null)
				ReportTool.ShowPreview();
		}

		void Stud_App_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
			ReportPrintTool ReportTool = null;
			// Only the application-form item is handled, using the selected objects as data.
			if (e.SelectedChoiceActionItem == Stud_A_Form) {
				ZalroTor.Module.Design_Report.Application_Form xtrReport = new ZalroTor.Module.Design_Report.Application_Form();
				xtrReport.DataSource = e.SelectedObjects;
				ReportTool = new ReportPrintTool(xtrReport);
				ReportTool.AutoShowParametersPanel = false;
			}
			if (ReportTool != null)
				ReportTool.ShowPreview();
		}

		void Stud_Enq_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
			ReportPrintTool ReportTool = null;
			// Only the enquiry-form item is handled, using the selected objects as data.
			if (e.SelectedChoiceActionItem == Stud_E_Form) {
				ZalroTor.Module.Design_Report.Enquiry_Form xtrReport = new ZalroTor.Module.Design_Report.Enquiry_Form();
				xtrReport.DataSource = e.SelectedObjects;
				ReportTool = new ReportPrintTool(xtrReport);
				ReportTool.AutoShowParametersPanel = false;
			}
			if (ReportTool != null)
				ReportTool.ShowPreview();
		}
	}
}
