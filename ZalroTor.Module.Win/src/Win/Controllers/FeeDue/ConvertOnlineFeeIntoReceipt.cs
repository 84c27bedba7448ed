/*
 * Converts pending OnlineFee payments into fee receipts from a list view of OnlineFee records.
 * OnActivated looks up the current academic year, school and the school's Settings, shows the
 * action only if pending payments exist, and turns on bulk mode when the settings ask for it.
 * Later object changes re-check the focused row through UpdateView. Running the action takes
 * either every pending payment or the rows sharing the selected row's Transid, and creates or
 * reuses one receipt per collection screen type, with detail lines. It then marks each payment
 * receipted, refreshes the student's fee details and, unless the student is RTE, previews or
 * exports the configured receipt report and flags the receipts as printed.
 */
namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DevExpress.ExpressApp;
    using DevExpress.Data.Filtering;
    using DevExpress.Persistent.Base;
    using DevExpress.ExpressApp.Actions;
    using DevExpress.Xpo;
    using ZalroTor.Module.BusinessObjects.Fees;
    using DevExpress.ExpressApp.Xpo;
    using System.Collections;
    using DevExpress.Persistent.BaseImpl;
    using ZalroTor.Module.BusinessObjects;
    using DevExpress.ExpressApp.SystemModule;
    using System.Windows.Forms;
    using DevExpress.ExpressApp.Editors;

    using DevExpress.ExpressApp.Reports;
    using DevExpress.ExpressApp.Templates;
    using DevExpress.Xpo.DB;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraSplashScreen;
    using ZalroTor.Module.BusinessObjects.StudentInfo;
    using ZalroTor.Module.BusinessObjects.Master;
    using ZalroTor.Module.BusinessObjects.Settings;
    using System.Security.Cryptography;
    using System.IO.Compression;
    using System.IO;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid;
    using DevExpress.XtraEditors.Repository;
    using System.Diagnostics;
    using DevExpress.XtraRichEdit;
    using DevExpress.Persistent.Validation;
    using ListView = DevExpress.ExpressApp.ListView;

    // For more typical usage scenarios, be sure to check out http://documentation.devexpress.com/#Xaf/clsDevExpressExpressAppViewControllertopic.
    public partial class ConvertOnlineFeeIntoReceipt : ViewController<ListView> {
        /// <summary>
        /// Only the "ObjectType" item of this action's Active list is set here; OnActivated and
        /// UpdateView both write it, so the last caller decides visibility.
        /// </summary>
        private SimpleAction actionConvertFeeReceipt;
        /// <summary>
        /// Captured in Execute so the print-flag updates can open separate UnitOfWork instances on
        /// the same data layer as the view.
        /// </summary>
        private Session mySession;
        /// <summary>
        /// Filled in OnActivated and again in Execute; together with objAcademicYear it scopes the
        /// pending-payment queries.
        /// </summary>
        School objSchool;
        AcademicYearMaster objAcademicYear;
        StudentSection student = null;
        /// <summary>
        /// Set to true only in OnActivated, when pending rows exist and the school's Settings
        /// enable bulk conversion; Execute reads it to choose which rows to convert.
        /// </summary>
        bool BulkConvert = false;
        private SimpleAction OnlineRefresh;
        public static GridView myGridView;

        /// <summary>
        /// Limits the controller to OnlineFee list views and creates the F1 action in the
        /// RecordEdit category; OnActivated replaces the caption set here.
        /// </summary>
        public ConvertOnlineFeeIntoReceipt() {
            InitializeComponent();
            RegisterActions(components);
            TargetViewType = ViewType.ListView;
            TargetObjectType = typeof(OnlineFee);

            actionConvertFeeReceipt = new SimpleAction(this, "ConvertOnlineFeeIntoReceipt", PredefinedCategory.RecordEdit);
            actionConvertFeeReceipt.Caption = "Receipt ";

            actionConvertFeeReceipt.Shortcut = "F1";
            actionConvertFeeReceipt.ImageName = "BO_Contract";
            actionConvertFeeReceipt.PaintStyle = ActionItemPaintStyle.CaptionAndImage;
            actionConvertFeeReceipt.Execute += actionConvertFeeReceipt_Execute;
        }

        /// <summary>
        /// A Settings row for the current school must exist whenever pending rows exist, because
        /// its BulkConvertOnlineFeeToReceipt flag is read without a null check.
        /// </summary>
        protected override void OnActivated() {
            base.OnActivated();
            // Perform various tasks depending on the target View.
            ObjectSpace.ObjectChanged += new EventHandler<ObjectChangedEventArgs>(ObjectSpace_ObjectChanged);
            // Year and school come from the criteria functions CurrentAcademicYearId() and
            // CurrentUserSchoolId(); every later scoped query uses these two objects.
            objAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            Settings settings = ObjectSpace.FindObject<Settings>(CriteriaOperator.Parse("SchoolId = ?",objSchool));

            if (((ListView)View).ObjectTypeInfo.Type == typeof(OnlineFee))
            {
                // ReceiptStatus 0 is the pending state; Execute later sets
                // eOnlineFeeStatus.Receipt. For example, with three pending rows the action is
                // shown, and bulk mode follows the setting; with none it is hidden.
                var v = ObjectSpace.GetObjects<OnlineFee>(CriteriaOperator.Parse("AcademicYearId = ? and SchoolId=? and ReceiptStatus = 0", objAcademicYear,objSchool));
                if(v.Count>0)
                {
                    actionConvertFeeReceipt.Active.SetItemValue("ObjectType", true);
                    if (settings.BulkConvertOnlineFeeToReceipt)
                        BulkConvert = true;
                }
                else
                    actionConvertFeeReceipt.Active.SetItemValue("ObjectType", false);
                // The caption shows the mode chosen above, "Bulk Receipt " or "Receipt".
                if(BulkConvert)
                    actionConvertFeeReceipt.Caption = "Bulk Receipt ";
                else
                    actionConvertFeeReceipt.Caption = "Receipt";
            }
        }

        /// <summary>
        /// Re-evaluates the action's visibility for the focused row through UpdateView once a list
        /// editor control is created.
        /// </summary>
        void listPropertyEditor_ControlCreated(object sender, EventArgs e)
        {
            UpdateView();

        }

        /// <summary>
        /// Changes to objects of other types in the object space do not affect the action.
        /// </summary>
        void ObjectSpace_ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            if (e.Object is OnlineFee)
            {
                UpdateView();
            }
        }

        /// <summary>
        /// With no focused row the action is hidden; otherwise it is shown only while that row is
        /// still pending. This holds in bulk mode too, since the check uses the focused row.
        /// </summary>
        private void UpdateView()
        {
            if (((ListView)View).ObjectTypeInfo.Type == typeof(OnlineFee))
            {
                if (((OnlineFee)((ListView)View).CurrentObject) == null)
                    actionConvertFeeReceipt.Active.SetItemValue("ObjectType", false);
                else
                {
                    // Convert.ToInt32 yields the enum's underlying value, compared with the same 0
                    // used in the pending queries.
                    if (Convert.ToInt32(((OnlineFee)((ListView)View).CurrentObject).ReceiptStatus) == 0)
                        actionConvertFeeReceipt.Active.SetItemValue("ObjectType", true);
                    else
                        actionConvertFeeReceipt.Active.SetItemValue("ObjectType", false);
                }
            }
        }

        /// <summary>
        /// Work is committed row by row, so if a later step throws, receipts and details committed
        /// before the failure stay saved and the catch only reports the message.
        /// </summary>
        private void actionConvertFeeReceipt_Execute(Object sender, SimpleActionExecuteEventArgs e)
        {
            
               // The wait form is opened before the try block so that the finally block always
               // closes it, including after the early return for no selection.
               SplashScreenManager.ShowForm(typeof(WaitForm1));
               SplashScreenManager.Default.SetWaitFormCaption("Please Wait  ......");
            try
            {
                XPObjectSpace ObjSpace = (XPObjectSpace)ObjectSpace;
                mySession = ((XPObjectSpace)base.ObjectSpace).Session;
                objAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                // Current user, data-input location and payment type are resolved once and stamped
                // on every receipt this run creates.
                UserAccess objUser = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
                DataLocation objDataInput = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                // Payment type row chosen by its constantName and ShortDesc values; it becomes
                // PaymentType on each new receipt.
                ConstantInfo objPayment = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 77 and ShortDesc='O'"));

                OnlineFee obj = (OnlineFee)e.CurrentObject;

                IList<OnlineFee> ReceiptList;
                // Bulk mode takes every pending row of the year and school. Single mode takes all
                // rows sharing the selected row's Transid, whatever their status, so one
                // transaction is converted as a whole.
                if (BulkConvert)
                    ReceiptList = ObjectSpace.GetObjects<OnlineFee>(CriteriaOperator.Parse("AcademicYearId = ? and SchoolId=? and ReceiptStatus=0", objAcademicYear, objSchool));
                else
                {
                    if (obj == null)
                    {
                        MessageBox.Show("Select Any Record");
                        return;
                    }
                    ReceiptList = ObjectSpace.GetObjects<OnlineFee>(CriteriaOperator.Parse("Transid = ? and AcademicYearId = ? and SchoolId=?", obj.Transid, objAcademicYear, objSchool));
                }
                // Rows of one transaction repeat the inner work: with Transid T on three rows, the
                // loop runs three times, and the second and third passes find the receipt and
                // details created by the first.
                foreach (OnlineFee dr in ReceiptList)
                {
                   
                    SplashScreenManager.Default.SetWaitFormCaption("Please Wait Create FeeReceipt  ..........");
                    SplashScreenManager.Default.SetWaitFormCaption(((Object)dr.StudentName).ToString() + " / " + dr.Payable.ToString());
                    // Gathers every row of this transaction, not filtered by year or school, to
                    // learn which screen types it spans.
                    IList<OnlineFee> FeeDetails = ObjectSpace.GetObjects<OnlineFee>(CriteriaOperator.Parse("Transid=?", dr.Transid));
                    // One entry per distinct CollectOn value of the fees; for fees collected on
                    // types A, A and B this gives [A, B], so two receipts result.
                    FeeReceiptScreenType[] receiptList = FeeDetails.AsEnumerable().Select(row => row.FeeName.CollectOn).Distinct().ToArray();
                    foreach (FeeReceiptScreenType sType in receiptList)
                    {
                        // Fees whose screen type is None get no receipt and their rows are not
                        // touched here.
                        if (sType == FeeReceiptScreenType.None) continue;
                        // A receipt is reused when one exists for the same student, receipt date
                        // and screen type, so other payments by that student on the same day share
                        // it.
                        FeeReceipt Receipt = ObjectSpace.FindObject<FeeReceipt>(CriteriaOperator.Parse("StudentName=? and ReceiptDate=? and FeeReceiptScreenType=?", dr.StudentName, dr.ReceiptDate, sType, dr ));
                        if (Receipt == null)
                        {
                            // New receipts are saved before any detail is added, so details can
                            // reference them; ReferenceNo carries fixed text marking the online
                            // origin.
                            Receipt = ObjectSpace.CreateObject<FeeReceipt>();
                            Receipt.FeeReceiptScreenType = sType;
                            Receipt.ReceiptDate = dr.ReceiptDate;
                            Receipt.ReferenceNo = "OnlinePayment To Receipt";
                            Receipt.StudentName = dr.StudentName;
                            Receipt.PaymentType = objPayment;
                            Receipt.AcademicYearId = objAcademicYear;
                            Receipt.SchoolId = objSchool;
                            Receipt.DataInput = objDataInput;
                            Receipt.UserInput = objUser;
                            Receipt.Save();
                        }
                        // Narrows the transaction's rows to the fees collected on this screen
                        // type; each becomes one detail line of this receipt.
                        IList<OnlineFee> ReceiptDetails = ObjectSpace.GetObjects<OnlineFee>(CriteriaOperator.Parse("Transid=? and FeeName.CollectOn=?", dr.Transid, sType ));
                        foreach (OnlineFee rs in ReceiptDetails)
                        {
                            // A detail is identified by receipt, fee index, fee name and Transid,
                            // which keeps repeated passes from adding the same fee twice.
                            FeeReceiptDetail vStudReceipt = ObjectSpace.FindObject<FeeReceiptDetail>(CriteriaOperator.Parse("ReceiptNo=? and FeeIndex=? and FeeName=? and Transid=? ", Receipt, rs.FeeIndex, rs.FeeName,dr.Transid ));
                            if (vStudReceipt == null)
                            {

                                // Fee, concession, exclusion and net amounts come from the
                                // student's fee schedule, while Payable comes from the online row.
                                // A matching StudentFeeDetails row must exist, or reading its
                                // amounts throws.
                                StudentFeeDetails StudentFee = ObjectSpace.FindObject<StudentFeeDetails>(CriteriaOperator.Parse("StudentName= ? and FeeType=? and FeeIndex=? and  FeeName=?  ", dr.StudentName, rs.FeeType, rs.FeeIndex, rs.FeeName));

                                vStudReceipt = ObjectSpace.CreateObject<FeeReceiptDetail>();
                                vStudReceipt.ReceiptNo = Receipt;
                                vStudReceipt.FeeType = rs.FeeType;
                                vStudReceipt.FeeIndex = rs.FeeIndex;
                                vStudReceipt.FeeName = rs.FeeName;
                                vStudReceipt.FeeAmount = StudentFee.FeeAmount;
                                vStudReceipt.ConcessionAmount = StudentFee.ConcessionAmt;
                                vStudReceipt.ExclusionAmount = StudentFee.ExclusionAmount;
                                vStudReceipt.NetAmount = StudentFee.NetAmount;
                                vStudReceipt.Payable = rs.Payable;
                                vStudReceipt.Transid=dr.Transid;
                                vStudReceipt.Onlinefee = rs;
                                Receipt.FeeReceiptDetails.Add(vStudReceipt);
                                Receipt.Save();
                                // CommitChanges persists everything pending in the object space,
                                // including the receipt saved above.
                                ObjectSpace.CommitChanges();
                            }
                            // The receipt code is copied onto the online row even when its detail
                            // already existed, linking the payment to its receipt.
                            rs.ReceiptCode = Receipt.ReceiptCode;
                            rs.Save();
                            ObjectSpace.CommitChanges();
                        }
                    }
                    // Marking the row receipted after all its details removes it from later
                    // pending queries and hides the action for it in UpdateView.
                    dr.ReceiptStatus = eOnlineFeeStatus.Receipt;
                    dr.Save();
                    ObjectSpace.CommitChanges();

                    // The student's fee details are recalculated from the Oid string once the
                    // payment is recorded.
                    Func.UpdateStudentFeeDetails(dr.StudentName.Oid.ToString(), null);

                    string ReportNames = "FeeReceipt_RPrint";
                    // An empty Captions.FeePrintReportName falls back to "FeeReceipt_RPrint",
                    // overriding the value assigned on the line above.
                    ReportNames = (Captions.FeePrintReportName == "") ? "FeeReceipt_RPrint" : Captions.FeePrintReportName;
                    IList<ReportData> reportData = ObjectSpace.GetObjects<ReportData>(new BinaryOperator("Name", ReportNames, BinaryOperatorType.Equal));
                    if (reportData != null)
                    {
                        // Students flagged RTE get receipts but no preview, export or print flag.
                        if (!dr.StudentName.RTE)
                        {
                            foreach (ReportData rd in reportData)
                            {
                                // Each named report row is matched again by its ReportName; a row
                                // with no match is skipped.
                                ReportData DefaultReport = ObjectSpace.FindObject<ReportData>(new BinaryOperator("ReportName", rd.ReportName));
                                if (DefaultReport != null)
                                {
                                    if (((ListView)View).ObjectTypeInfo.Type == typeof(OnlineFee))
                                    {
                                        // The printing mode picks how receipts appear: preview of
                                        // every matching report, a preview of this report only, or
                                        // a PDF file.
                                        if (Captions.GroupReceiptPrintingType == ePrintingType.PrintAllReceiptInSameWindow)
                                        {
                                            IList<ReportData> reportList = ObjectSpace.GetObjects<ReportData>(new BinaryOperator("Name", ReportNames, BinaryOperatorType.Equal));
                                            if (reportList != null)
                                            {
                                                foreach (ReportData vReport in reportList)
                                                {
                                                    // The preview is filtered by OnlineFee equal to this
                                                    // payment; the Print flags are then written in a
                                                    // separate UnitOfWork on the same data layer and
                                                    // committed apart from the view's object space.
                                                    Frame.GetController<ReportServiceController>().ShowPreview(vReport, new BinaryOperator("OnlineFee", dr));
                                                    using (var unitOfWork = new UnitOfWork(mySession.DataLayer))
                                                    {
                                                        var thePost = new XPCollection<FeeReceipt>(unitOfWork, new BinaryOperator("OnlineFee", dr));

                                                        foreach (FeeReceipt m in thePost)
                                                        {
                                                            m.Print = true;
                                                            unitOfWork.Save(thePost);
                                                        }

                                                        unitOfWork.CommitChanges();
                                                    }
                                                }
                                            }
                                        }
                                        else if (Captions.GroupReceiptPrintingType == ePrintingType.SeparateWindow)
                                        {
                                            // Previews only the current report row, filtered by
                                            // the payment's Oid.
                                            Frame.GetController<ReportServiceController>().ShowPreview(rd, new BinaryOperator("OnlineFee", dr.Oid));
                                        }

                                        else if (Captions.GroupReceiptPrintingType == ePrintingType.OpenPdfDocument)
                                        {
                                            // Loads the stored layout and binds it to the receipts
                                            // linked to this payment, then writes the PDF under
                                            // fixed file names, so each payment overwrites the
                                            // previous file.
                                            XtraReport myReport = new XtraReport();
                                            MemoryStream stream = new MemoryStream();

                                            myReport = rd.LoadReport(ObjectSpace);
                                            CriteriaOperator criteria = CriteriaOperator.Parse("OnlineFee = ?", dr);
                                            IList<FeeReceipt> reportList = ObjectSpace.GetObjects<FeeReceipt>(criteria);
                                            myReport.DataSource = reportList;
                                            // The PDF goes to the folder in the "temp" environment
                                            // variable; when CopyFolder is set, a copy also goes
                                            // to its POPdf subfolder.
                                            string path = Environment.GetEnvironmentVariable("temp");
                                            if (Captions.CopyFolder != "")
                                                myReport.ExportToPdf(Captions.CopyFolder + @"\POPdf\FeeGroupReceipt.pdf");
                                            myReport.ExportToPdf(path + @"\FeeGroupReceipt.pdf", myReport.ExportOptions.Pdf);
                                            myReport.ExportToPdf(stream);
                                            // Opens the exported file with the program registered
                                            // for PDF files.
                                            Process.Start(path + @"\FeeGroupReceipt.pdf");
                                        }
                                        // Every mode except None flags the payment's receipts as
                                        // printed; in same-window mode this repeats the flags
                                        // already set after the preview.
                                        if (Captions.GroupReceiptPrintingType != ePrintingType.None)
                                        {

                                            var criteria1 = new BinaryOperator("OnlineFee", dr.Oid);
                                            using (var unitOfWork = new UnitOfWork(mySession.DataLayer))
                                            {
                                                var thePost = new XPCollection<FeeReceipt>(unitOfWork, criteria1);

                                                foreach (FeeReceipt m in thePost)
                                                {
                                                    m.Print = true;
                                                    unitOfWork.Save(thePost);
                                                }

                                                unitOfWork.CommitChanges();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                SplashScreenManager.Default.SetWaitFormDescription("Completed....");
                // Reloads the object space so the list shows the new receipt statuses and codes.
                ObjSpace.Refresh();
            }
            catch (Exception ex)
            {
                // The wait form is closed before the error message is shown; the finally block
                // then calls CloseForm again.
                SplashScreenManager.CloseForm(false);
                MessageBox.Show(ex.Message.ToString());
            
            }
            finally
            {
                SplashScreenManager.CloseForm(false);
            }

            return;
        }
    }
}
