/*
 * Provides a root list view action, "Preview Report by Admission No", that opens a fee or mark
 * report for one student of the current school and academic year. Activation enables the action
 * only when Captions.OverAllFeeDetail is set and the list shows one of the listed receipt or
 * student types. Each selection change copies the current row's admission number into the action's
 * editor. On execute, the typed value is resolved to a StudentSection and a StudentFeeDetail query
 * is run for it; if a StudentFeeDetails row then exists, the chosen report is previewed with a
 * criteria built for that student.
 */
using System;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Actions;
using System.ComponentModel;
using DevExpress.ExpressApp.Reports;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using System.Windows.Forms;
using ListView = DevExpress.ExpressApp.ListView;

using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Scholastic;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Win.Controllers.FeeDue 
{
    public class WinStudentFeeDetailsParametrizedAction : ViewController<ListView>
    {
        private DevExpress.ExpressApp.Actions.ParametrizedAction FindBySubjectAction;
        private System.ComponentModel.IContainer components = null;

        public WinStudentFeeDetailsParametrizedAction()
            : base()
        {
            InitializeComponent();
            base.RegisterActions(this.components);
        }

        /// <summary>
        /// Visibility is re-evaluated on every activation, and the selection handler then keeps the
        /// action's value in step with the selected row.
        /// </summary>
        protected override void OnActivated()
        {
            base.OnActivated();
            this.ViewActive();
            View.SelectionChanged += new EventHandler(View_SelectionChanged);
        }
        void View_SelectionChanged(object sender, EventArgs e)
        {
            UpdateView();
        }
        public void ViewActive()
        {            
            // With OverAllFeeDetail false, the action stays hidden whatever the object type.
            if (Captions.OverAllFeeDetail 
                && (View.ObjectTypeInfo.Type == typeof(FeeReceipt) 
                || View.ObjectTypeInfo.Type == typeof(FeeReceipt)
                || View.ObjectTypeInfo.Type == typeof(FeeGroupReceipt)
                || View.ObjectTypeInfo.Type == typeof(StudentMaster)
                || View.ObjectTypeInfo.Type == typeof(StudentSection)
                || View.ObjectTypeInfo.Type == typeof(StudentDiscontinue) 
                || View.ObjectTypeInfo.Type == typeof(StudentFeeDetails) 
                || View.ObjectTypeInfo.Type == typeof(ProgressEntry))
                )  
                FindBySubjectAction.Active.SetItemValue("ObjectType", true);
            else
                FindBySubjectAction.Active.SetItemValue("ObjectType", false);
        }

        /// <summary>
        /// A given AdminNo is written straight into the action; with none, it is read from the
        /// current object according to the list's type. For ProgressEntry, and any type without a
        /// branch, the value becomes null and the editor shows its prompt.
        /// </summary>
        public void UpdateView(string AdminNo=null)
        {
            // Without a current object, for instance in an empty list, the action value is left as
            // it was.
            if (View.CurrentObject == null) return;

            if(AdminNo==null)
            {
                if (View.ObjectTypeInfo.Type == typeof(FeeReceipt))
                    AdminNo = ((FeeReceipt)View.CurrentObject).AdmissionNo;
                else if (View.ObjectTypeInfo.Type == typeof(FeeGroupReceipt))
                    AdminNo = ((FeeGroupReceipt)View.CurrentObject).AdmissionNo;
                else if (View.ObjectTypeInfo.Type == typeof(StudentMaster))
                    AdminNo = ((StudentMaster)View.CurrentObject).AdmissionNo;
                else if (View.ObjectTypeInfo.Type == typeof(StudentSection))
                    AdminNo = ((StudentSection)View.CurrentObject).StudentName.AdmissionNo;
                else if (View.ObjectTypeInfo.Type == typeof(StudentDiscontinue))
                    AdminNo = ((StudentDiscontinue)View.CurrentObject).StudentName.StudentName.AdmissionNo;
                else if (View.ObjectTypeInfo.Type == typeof(StudentFeeDetails))
                    AdminNo = ((StudentFeeDetails)View.CurrentObject).StudentName.StudentName.AdmissionNo;
            }
            FindBySubjectAction.Value = AdminNo;
        }

        /// <summary>
        /// Administrators choose between the fee report (Yes) and the mark report (No). Other users
        /// get the fee report, except on ProgressEntry lists, where the mark report is used.
        /// </summary>
        private void FindBySubjectAction_Execute(object sender, ParametrizedActionExecuteEventArgs e)
        {
            IObjectSpace osMain = Application.CreateObjectSpace(); 
            string strsubjectName = e.ParameterCurrentValue as string;
            DialogResult DialogResults = DialogResult.Yes;
            if (Captions.IsAdministrator)
                DialogResults =XtraMessageBox.Show("\nStudent Fee Details (Yes) / Student Mark Details (No)\n", "Infomation",MessageBoxButtons.YesNoCancel);
            else
            {
                if (View.ObjectTypeInfo.Type == typeof(ProgressEntry))
                    DialogResults = DialogResult.No;
            }
            if (DialogResults == DialogResult.Cancel) return;

            // The value is first treated as an admission number. A trimmed value longer than 8
            // characters is looked up again as an Aadhar number, and that result replaces the
            // first, so a 12-digit entry matches on AadharNo only.
            StudentSection studentSection=  ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("SchoolId  = CurrentUserSchoolId() and AcademicYearId = CurrentAcademicYearId() and StudentName.AdmissionNo =?", strsubjectName));
           if (strsubjectName != null && strsubjectName.Trim().Length > 8) 
               studentSection = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("SchoolId  = CurrentUserSchoolId() and AcademicYearId = CurrentAcademicYearId() and StudentName.AadharNo =?", strsubjectName));
            if (studentSection != null)
            {
                // The query gets the year, school and section Oids and runs before the
                // StudentFeeDetails lookup below, so that lookup reads data after the query has
                // run.
                string StrQuery="StudentFeeDetail '"+studentSection.AcademicYearId.Oid+"','"+ studentSection.SchoolId.Oid+"','"+studentSection.Oid +"'";
                Func.ExecuteQuery(StrQuery);
                UserAccess accessrigths = SecuritySystem.CurrentUser as UserAccess;  

                // The criteria narrows the rows to this admission number, the current school and
                // year, and this exact section; the same criteria later filters the report.
                CriteriaOperator criteria = new BinaryOperator("StudentName.StudentName.AdmissionNo", studentSection.StudentName.AdmissionNo);
                criteria = CriteriaOperator.And(criteria, CriteriaOperator.Parse("SchoolId  = CurrentUserSchoolId() and AcademicYearId = CurrentAcademicYearId()"));
                criteria = CriteriaOperator.And(criteria, CriteriaOperator.Parse("StudentName.Oid = ?", studentSection.Oid));
               
                // osMain is a new object space created for this call, so this lookup does not come
                // from objects already held by the view's space. If no StudentFeeDetails row
                // matches, no report opens.
                object studentFeeDetails = osMain.FindObject<StudentFeeDetails>(criteria);
                if (studentFeeDetails != null)
                {                  
                    if (DialogResults == DialogResult.Yes)
                    { 
                        // Users whose receipt screen type is other than None see only receipts
                        // whose CollectOn is in their school's ShowReceipt list; the mark report
                        // gets the criteria without this filter.
                        if (accessrigths.Receipt != FeeReceiptScreenType.None)
                        criteria = CriteriaOperator.And(criteria, new InOperator("CollectOn", accessrigths.School.ShowReceipt));                       
                        // Reports are found by name, and if the named report does not exist, no
                        // preview is shown.
                        ReportData stdDetailReport = this.View.ObjectSpace.FindObject<ReportData>(new BinaryOperator("Name", "FeeDetails_FPrint"));
                        if (stdDetailReport != null)
                            this.Frame.GetController<ReportServiceController>().ShowPreview((IReportData)stdDetailReport, criteria);
                    }
                    else
                    {
                        ReportData stdDetailReport = this.View.ObjectSpace.FindObject<ReportData>(new BinaryOperator("Name", "MarkDetails_FPrint"));
                        if (stdDetailReport != null)
                            this.Frame.GetController<ReportServiceController>().ShowPreview((IReportData)stdDetailReport, criteria);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);            
        }
        /// <summary>
        /// The controller is restricted to root list views, so lists nested inside detail views
        /// never get the action.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.FindBySubjectAction = new DevExpress.ExpressApp.Actions.ParametrizedAction(this.components);
            // 
            // FindBySubjectAction
            // 
            this.FindBySubjectAction.Caption = "Preview Report by Admission No";
            this.FindBySubjectAction.Category = "Filters";
            this.FindBySubjectAction.Id = "FindBySubjectAction";
            this.FindBySubjectAction.NullValuePrompt = "Type Admn No ...";
            this.FindBySubjectAction.Execute += new DevExpress.ExpressApp.Actions.ParametrizedActionExecuteEventHandler(this.FindBySubjectAction_Execute);
            this.FindBySubjectAction.ImageName = "Action_Search_Object_FindObjectByID";
            this.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
            this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
        }
       
    }
}
