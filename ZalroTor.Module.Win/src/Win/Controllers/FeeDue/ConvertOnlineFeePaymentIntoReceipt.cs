/*
 * Adds a list-view action over online gateway payments that turns each pending payment into fee
 * receipts, one receipt per distinct collection screen type of its fee lines. OnActivated reads
 * the current school, academic year and settings, decides whether the action shows and whether it
 * works in bulk, and then keeps visibility in step with the focused row. The Execute handler
 * builds or reuses receipts and their detail rows, commits after each step, marks the payment as
 * receipted and then previews, prints or exports the receipt report. A splash wait form is shown
 * for the whole run and closed on every exit path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Utils;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Actions;
using System.Linq;
using DevExpress.Xpo.DB;
using ZalroTor.Module.BusinessObjects.Settings;
using DevExpress.Xpo.DB;
using System.Data.SqlClient;
using DevExpress.Data.Filtering;
using System.Collections.Generic;
using System.Data;
using DevExpress.Xpo;

using DevExpress.Xpo.DB;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Actions;
using ZalroTor.Module.BusinessObjects.Fees;
using System.Collections;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects;
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using System.Collections;
using DevExpress.ExpressApp.Utils;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;
using System;
using System.Windows.Forms;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using System.Collections;
using DevExpress.XtraEditors;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.Settings;
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Reports;
using DevExpress.ExpressApp;
using System.Collections;
using ZalroTor.Module.BusinessObjects.Settings;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using System.Collections;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.Settings;
using DevExpress.ExpressApp.Controllers;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Fees;
using DevExpress.Data.Filtering;
using DevExpress.XtraReports.UI;
using DevExpress.ExpressApp.Reports;
using System.IO;
using System.Diagnostics;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using System.IO;
using DevExpress.Persistent.BaseImpl;
using System.Diagnostics;
using DevExpress.XtraSplashScreen;

namespace ZalroTor.Module.Win.Controllers.FeeDue {
    /// <summary>
    /// Attached only to list views of OnlinePayment; the same type check is repeated inside
    /// OnActivated and the print code.
    /// </summary>
    public class ConvertOnlineFeePaymentIntoReceipt : ViewController<DevExpress.ExpressApp.ListView> {
        SimpleAction actionConvertFeeReceipt;
        
        StudentSection student = null;
        Session mySession;
        School objSchool;
        AcademicYearMaster objAcademicYear;
        SimpleAction OnlineRefresh;
        /// <summary>
        /// Set to true once in OnActivated when the school setting allows bulk conversion; when
        /// true, Execute ignores the selection and processes every payment the status query
        /// returns.
        /// </summary>
        bool BulkConvert = false;
        public static GridView myGridView;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Passing the controller to the SimpleAction constructor adds the action to this
        /// controller, so no separate registration of the action object is needed.
        /// </summary>
        public ConvertOnlineFeePaymentIntoReceipt()
        {
            InitializeComponent();
            RegisterActions(components);
            
            TargetViewType = ViewType.ListView;
            TargetObjectType = typeof(OnlinePayment);
            actionConvertFeeReceipt = new SimpleAction(this, "ConvertOnlineFeePaymentIntoReceipt", DevExpress.Persistent.Base.PredefinedCategory.Edit);
            // This caption is only the initial value; OnActivated replaces it with "Bulk Receipt "
            // or "Receipt" every time the controller activates.
            actionConvertFeeReceipt.Caption = "Receipt Old";
            actionConvertFeeReceipt.Shortcut = "F1";
            actionConvertFeeReceipt.ImageName = "BO_Contract";
            actionConvertFeeReceipt.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            actionConvertFeeReceipt.Execute += new SimpleActionExecuteEventHandler(actionConvertFeeReceipt_Execute);
            
           

        }
        /// <summary>
        /// School and academic year come from custom criteria functions that resolve the current
        /// user's school and year; these objects scope both the visibility query and the bulk
        /// query.
        /// </summary>
        protected override void OnActivated()
        {
            base.OnActivated(); 
            objAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));

            // Settings are looked up for the current school; the bulk flag is read from them only
            // when at least one pending payment exists.
            Settings obj = ObjectSpace.FindObject<Settings>(CriteriaOperator.Parse("SchoolId = ?", objSchool));
            if (View.ObjectTypeInfo.Type == typeof(OnlinePayment))
            {
                // Payments with Status=0 for the current year and school decide whether the action
                // is offered at all; with none, it is hidden under the "ObjectType" key.
                IList<OnlinePayment> lnum = ObjectSpace.GetObjects<OnlinePayment>(CriteriaOperator.Parse("AcademicYearId = ? and SchoolId=? and Status=0", objAcademicYear, objSchool));
                if (lnum.Count > 0)
                {
                    actionConvertFeeReceipt.Active.SetItemValue("ObjectType", true);
                    if (obj.BulkConvertOnlineFeeToReceipt)
                        BulkConvert = true;
                }
                else
                    actionConvertFeeReceipt.Active.SetItemValue("ObjectType", false);

                // The caption is chosen after the count check, so it reflects bulk mode only when
                // pending payments were found.
                if (BulkConvert)
                    actionConvertFeeReceipt.Caption = "Bulk Receipt ";
                else
                    actionConvertFeeReceipt.Caption = "Receipt";

                // Called once immediately after subscribing so the action state matches the row
                // already focused when the view opens, not only later focus changes.
                View.CurrentObjectChanged += new EventHandler(View_CurrentObjectChanged);
                 View_CurrentObjectChanged(View, new EventArgs());
            }
        }
        /// <summary>
        /// Uses the same "ObjectType" key as OnActivated, so it overwrites the count-based
        /// visibility whenever the focused object is an OnlinePayment; with no such current object,
        /// the earlier value stands.
        /// </summary>
        private void View_CurrentObjectChanged(object sender, EventArgs e)
        {
            if (View.CurrentObject is OnlinePayment)
            {
                // Only a Pending payment can be converted; a payment already marked Receipt hides
                // the action while it is focused.
                if (((OnlinePayment)View.CurrentObject).Status == eOnlineFeeStatus.Pending)
                    actionConvertFeeReceipt.Active.SetItemValue("ObjectType", true);
                else
                    actionConvertFeeReceipt.Active.SetItemValue("ObjectType", false);
            }
        }

        /// <summary>
        /// Creates receipts and details through the view's ObjectSpace, committing as it goes, so
        /// work done for earlier payments or fee lines stays saved if a later step throws and the
        /// catch block reports the error.
        /// </summary>
        private void actionConvertFeeReceipt_Execute(object sender, SimpleActionExecuteEventArgs e)
        {

            // Every selected row must be Pending; if any is not, the handler returns silently
            // before the splash is shown, so nothing needs closing.
            foreach (OnlinePayment oln in e.SelectedObjects)
            {
                if (oln.Status != eOnlineFeeStatus.Pending)
                    return;
            }
            // The splash is opened outside the try block; the finally block closes it on every
            // later path, including the early return for a missing current object.
            SplashScreenManager.ShowForm(typeof(WaitForm1));
            
            SplashScreenManager.Default.SetWaitFormCaption("Please Wait  ......");
            try
            {

                XPObjectSpace XOS = (XPObjectSpace)View.ObjectSpace;
                // This session's data layer is reused later by separate UnitOfWork instances that
                // set the Print flag outside the ObjectSpace.
                mySession = ((XPObjectSpace)this.ObjectSpace).Session;
                IList<OnlinePayment> olnis;
                objAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                // User and data-input location are stamped on each new receipt as UserInput and
                // DataInput.
                UserAccess objUserAccess = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
                DataLocation objLocationAccess = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                // This constant record becomes the PaymentType of every receipt created here.
                ConstantInfo PaymentTypeChallan = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 77 and ShortDesc='O'"));
                // The focused payment is needed only in single mode, to check that something is
                // selected.
                OnlinePayment Paymentdata = (OnlinePayment)e.CurrentObject;
                if (BulkConvert)
                    olnis = ObjectSpace.GetObjects<OnlinePayment>(CriteriaOperator.Parse("AcademicYearId = ? and SchoolId=? and Status =0", objAcademicYear, objSchool));
                else
                {
                    if (Paymentdata == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Select Any Record");
                        return;
                    }
                    // In single mode this list is not used by the loop below, which walks
                    // e.SelectedObjects.
                    olnis = ObjectSpace.GetObjects<OnlinePayment>(CriteriaOperator.Parse("Oid = ?", Paymentdata.Oid));
                }
                if (olnis == null) { }
                // Receipts are built for the selected rows. In bulk mode they are built for every
                // pending payment found by the query above.
                foreach (OnlinePayment op in (BulkConvert ? (IEnumerable)olnis.ToList() : e.SelectedObjects))
                {
                    SplashScreenManager.Default.SetWaitFormCaption("Please Wait Create FeeReceipt  ..........");
                    
                    
                     // Shows which student and amount is being processed, so a long bulk run shows
                     // progress per payment.
                     SplashScreenManager.Default.SetWaitFormDescription( op.StudentName + " / " + op.Amountpaid.ToString());
                    IList<OnlineFee> onfee = ObjectSpace.GetObjects<OnlineFee>(CriteriaOperator.Parse("Payment=?", op));
                    // One receipt is made per distinct CollectOn value of the payment's fee lines;
                    // for example, fee lines with types A, A, B give two receipts, one for A and
                    // one for B.
                    FeeReceiptScreenType[] feetype = onfee.AsEnumerable().Select(row => row.FeeName.CollectOn).Distinct().ToArray();
                    foreach (FeeReceiptScreenType ft in feetype)
                    {
                        // Pre-admission fee lines get no receipt here, and their OnlineFee rows
                        // keep no ReceiptCode.
                        if (ft == FeeReceiptScreenType.PreAdmissionFees)
                        {
                            continue;
                        }

                        // An existing receipt with the same student, transaction date, screen type
                        // and payment is reused, so running the conversion again does not create a
                        // duplicate receipt.
                        FeeReceipt fr = ObjectSpace.FindObject<FeeReceipt>(CriteriaOperator.Parse("StudentName=? and ReceiptDate=? and FeeReceiptScreenType=? and OnlinePayment=? ", op.StudentName, op.TxnDateTime, ft, op));
                        if (fr == null)
                        {

                            // The receipt date is the gateway transaction time, and the gateway
                            // transaction ID is stored as the cheque/challan number.
                            fr = ObjectSpace.CreateObject<FeeReceipt>();
                            fr.FeeReceiptScreenType = ft;
                            fr.ReceiptDate = op.TxnDateTime;
                            fr.ReferenceNo = "GatewayPayment To Receipt";
                            fr.StudentName = op.StudentName;
                            fr.PaymentType = PaymentTypeChallan;
                            fr.ChequeDDChallanNo = op.TxnID;
                            fr.ReceivedChequeBankName = "OnlinePayment";
                            fr.OnlinePayment = op;
                            fr.AcademicYearId = objAcademicYear;
                            fr.SchoolId = objSchool;
                            fr.DataInput = objLocationAccess;
                            fr.UserInput = objUserAccess;
                            fr.Save();
                        }
                        // Re-reads only the fee lines of this screen type, so each receipt gets
                        // just its own lines.
                        IList<OnlineFee> ofes = ObjectSpace.GetObjects<OnlineFee>(CriteriaOperator.Parse("Payment=? and FeeName.CollectOn=?", op, ft));
                        double totam = 0;
                        foreach (OnlineFee fed in ofes)
                        {
                            // A detail with the same receipt, fee index and fee name is not added
                            // twice; the existing row is kept as it is.
                            FeeReceiptDetail fd = ObjectSpace.FindObject<FeeReceiptDetail>(CriteriaOperator.Parse("ReceiptNo=? and FeeIndex=? and FeeName=?", fr, fed.FeeIndex, fed.FeeName));

                            if (fd == null)
                            {
                                // The student's fee record supplies fee name and amounts for the
                                // detail, while Payable comes from the online fee line.
                                StudentFeeDetails feesAt = ObjectSpace.FindObject<StudentFeeDetails>(CriteriaOperator.Parse("StudentName= ? and FeeIndex=? and  FeeName=?  ", op.StudentName, fed.FeeIndex, fed.FeeName));
                                fd = ObjectSpace.CreateObject<FeeReceiptDetail>();
                                fd.ReceiptNo = fr;
                                fd.FeeType = fed.FeeType;
                                fd.FeeIndex = fed.FeeIndex;
                                fd.FeeName = feesAt.FeeName;
                                fd.FeeAmount = feesAt.FeeAmount;
                                fd.ConcessionAmount = feesAt.ConcessionAmt;
                                fd.ExclusionAmount = feesAt.ExclusionAmount;
                                fd.NetAmount = feesAt.NetAmount;
                                fd.Payable = fed.Payable;
                                totam = totam + feesAt.FeeAmount;
                                fr.FeeReceiptDetails.Add(fd);
                                fr.Save();
                                // Committing per detail writes each receipt line as soon as it is
                                // built, rather than once per payment.
                                ObjectSpace.CommitChanges();
                            }
                            // Runs for new and existing details alike, so every fee line of this
                            // type ends up carrying the receipt's code.
                            fed.ReceiptCode = fr.ReceiptCode;
                            fed.Save();
                            ObjectSpace.CommitChanges();
                        }

                    }
                    SplashScreenManager.Default.SetWaitFormCaption("Please Wait Printing Receipt  ..........");
                    // Marking the payment Receipt is what drops it from later Pending checks and
                    // from the Status=0 queries.
                    op.Status = eOnlineFeeStatus.Receipt;
                    op.Save();
                    ObjectSpace.CommitChanges();
                    // Called after the status commit, with the student's Oid as a string.
                    Func.UpdateStudentFeeDetails(op.StudentName.Oid.ToString(), null);
                    string ReportName = "FeeReceipt_RPrint";
                    // A non-empty configured report name replaces the default "FeeReceipt_RPrint".
                    ReportName = (Captions.FeePrintReportName == "") ? "FeeReceipt_RPrint" : Captions.FeePrintReportName;

                    IList<DevExpress.Persistent.BaseImpl.ReportData> Reports = ObjectSpace.GetObjects<DevExpress.Persistent.BaseImpl.ReportData>(new DevExpress.Data.Filtering.BinaryOperator("Name", ReportName, BinaryOperatorType.Equal));
                    if (Reports != null)
                    {
                        // Nothing is printed or exported for students flagged RTE; their receipts
                        // are still created and the payment is still marked.
                        if (!op.StudentName.RTE)
                        {
                            foreach (DevExpress.Persistent.BaseImpl.ReportData report in Reports)
                            {

                                // Each report found by Name is looked up again by its ReportName
                                // before use; a report with no such match is skipped.
                                DevExpress.Persistent.BaseImpl.ReportData reportData = ObjectSpace.FindObject<DevExpress.Persistent.BaseImpl.ReportData>(new DevExpress.Data.Filtering.BinaryOperator("ReportName", report.ReportName));
                                if (reportData != null)
                                {
                                    if (View.ObjectTypeInfo.Type == typeof(OnlinePayment))
                                    {
                                        // GroupReceiptPrintingType selects Preview, DevPrinter or
                                        // AdobePdf output; None skips both output and the Print
                                        // flag update below.
                                        if (Captions.GroupReceiptPrintingType == ePrintingType.Preview)
                                        {
                                            IList<DevExpress.Persistent.BaseImpl.ReportData> Reports1 = ObjectSpace.GetObjects<DevExpress.Persistent.BaseImpl.ReportData>(new DevExpress.Data.Filtering.BinaryOperator("Name", ReportName, BinaryOperatorType.Equal));
                                            if (Reports1 != null)
                                            {
                                                foreach (DevExpress.Persistent.BaseImpl.ReportData reportActiveReport in Reports1)
                                                {

                                                    // Preview is filtered to the receipts of this
                                                    // payment object, and their Print flag is set right
                                                    // after in a separate unit of work.
                                                    Frame.GetController<ReportServiceController>().ShowPreview(reportActiveReport, new BinaryOperator("OnlinePayment", op));
                                                    // The UnitOfWork shares the session's data layer but
                                                    // not the ObjectSpace cache, so the view sees the
                                                    // changed Print flags only after the refresh at the
                                                    // end.
                                                    using (UnitOfWork uow = new UnitOfWork(mySession.DataLayer))
                                                    {


                                                        XPCollection<FeeReceipt> FR = new XPCollection<FeeReceipt>(uow, new BinaryOperator("OnlinePayment", op), new SortProperty[0]);
                                                        foreach (FeeReceipt oReader in FR)
                                                        {
                                                            oReader.Print = true;
                                                            uow.Save(FR);
                                                        }
                                                        uow.CommitChanges();
                                                    }
                                                }
                                            }

                                        }
                                        else if (Captions.GroupReceiptPrintingType == ePrintingType.DevPrinter)
                                        {
                                            // Shows the same report through the preview service,
                                            // filtered by the payment's Oid.
                                            Frame.GetController<ReportServiceController>().ShowPreview(report, new BinaryOperator("OnlinePayment", op.Oid));
                                        }
                                        else if (Captions.GroupReceiptPrintingType == ePrintingType.AdobePdf) //AdobeReader
                                        {
                                            // The report definition is loaded from the ObjectSpace
                                            // and bound directly to this payment's receipts
                                            // instead of its own data source.
                                            XtraReport xrep = new XtraReport();
                                            MemoryStream ms = new MemoryStream();
                                            xrep = report.LoadReport(ObjectSpace);
                                            DevExpress.Data.Filtering.CriteriaOperator reportCriteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("OnlinePayment = ?", op);
                                            // ..and filter your data
                                            IList<FeeReceipt> FRp = ObjectSpace.GetObjects<FeeReceipt>(reportCriteria);
                                            xrep.DataSource = FRp;
                                            string path = System.Environment.GetEnvironmentVariable("temp");
                                            // An extra copy goes under the configured copy folder
                                            // only when one is set; the temp-folder file is always
                                            // written and is the one opened.
                                            if(Captions.CopyFolder != "")
                                                xrep.ExportToPdf(Captions.CopyFolder + "\\POPdf\\FeeGroupReceipt.pdf");
                                            xrep.ExportToPdf(path + "\\FeeGroupReceipt.pdf", xrep.ExportOptions.Pdf);
                                            xrep.ExportToPdf(ms);
                                            // Opening the PDF path hands it to the shell, which
                                            // shows it in the program registered for PDF files.
                                            System.Diagnostics.Process.Start(path + "\\FeeGroupReceipt.pdf");
                                        }
                                        // Every printing type other than None, including Preview,
                                        // marks this payment's receipts as printed here.
                                        if (Captions.GroupReceiptPrintingType != ePrintingType.None)
                                        {
                                            using (UnitOfWork uow = new UnitOfWork(mySession.DataLayer))
                                            {
                                                BinaryOperator PaymentRcpt = new BinaryOperator("OnlinePayment", op.Oid);

                                                XPCollection<FeeReceipt> FR = new XPCollection<FeeReceipt>(uow, PaymentRcpt, new SortProperty[0]);
                                                foreach (FeeReceipt oReader in FR)
                                                {
                                                    oReader.Print = true;
                                                    uow.Save(FR);
                                                }
                                                uow.CommitChanges();
                                            }
                                        }
                                    }
                                }
                            }

                        }

                    }
                }
                SplashScreenManager.Default.SetWaitFormDescription("Completed....");
                
                // Reloads the list so converted payments show their new status and the action
                // state can follow.
                XOS.Refresh();
            }

            catch (Exception ee)
            {
                 // Closing the splash before the message box keeps the wait form from covering the
                 // error text.
                 SplashScreenManager.CloseForm(false);
                System.Windows.Forms.MessageBox.Show(ee.Message.ToString());
            }
            finally
            {
                // Runs after the catch as well, so the splash is closed on success, on error and
                // on the early return.
                SplashScreenManager.CloseForm(false);
            }

        }

        /// <summary>
        /// Disposes the designer component container created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the designer container that RegisterActions receives in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
