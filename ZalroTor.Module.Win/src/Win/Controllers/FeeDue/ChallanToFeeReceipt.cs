/*
 * Turns a selected challan into a fee receipt, and moves a challan between pending, receipt and
 * cancelled states. The controller adds two actions to Challan views. OnActivated hooks
 * current-object and editor events so that UpdateView enables the actions and sets the cancel
 * caption from the challan's Status. The receipt action asks for a date, then finds or creates a
 * FeeReceipt with one detail per challan detail, marks the challan as Receipt and commits. It then
 * offers direct print or preview of a named report and flags the challan's receipts as printed.
 * The cancel action cancels a Pending challan, cancels the receipt of a Receipt challan after
 * confirmation, and sets any other status back to Pending.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using System.Windows.Forms;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using System.Collections;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects;
using DevExpress.ExpressApp.Reports;
using DevExpress.Xpo.DB;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.Utils;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraSplashScreen;
using DevExpress.Data.Utils;

namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    /// <summary>
    /// Holds the two actions and the school and academic year that the receipt action looks up on
    /// each run and assigns to a new receipt.
    /// </summary>
    public class ChallanToFeeReceipt : ViewController
    {
        SimpleAction actionPostoFeeReceipt;
        SimpleAction actionCancelFeeReceipt;
        /// <summary>
        /// Refreshed from the controller's object space each time the cancel action runs.
        /// </summary>
        Session mySession;
        School objSchool;
        ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster objAcademicYear;
        ClassMaster objClass;
        SectionMaster objSection;
        StudentSection objStudentSection;
        bool boolCancel = false;
        public static DevExpress.XtraGrid.Views.Grid.GridView myGridView;
        private System.ComponentModel.IContainer components = null;
        public ChallanToFeeReceipt()
        {
            InitializeComponent();
            RegisterActions(components);
            // The controller activates for Challan views, and the exact-type comparisons in
            // OnActivated and UpdateView further require the view's type to be Challan itself.
            TargetObjectType = typeof(Challan);
            //FeeReceipt 
            actionPostoFeeReceipt = new SimpleAction(this, "ChallanReceipt", DevExpress.Persistent.Base.PredefinedCategory.Unspecified);
            actionPostoFeeReceipt.Caption = "Receipt";
            actionPostoFeeReceipt.Shortcut = "F9";
            actionPostoFeeReceipt.ImageName = "Action_Change_State";
            actionPostoFeeReceipt.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            actionPostoFeeReceipt.Execute += actionPostoFeeReceipt_Execute;
            //Cancel Challan Or Pending
            actionCancelFeeReceipt = new SimpleAction(this, "ChallanCancel", DevExpress.Persistent.Base.PredefinedCategory.Unspecified);
            actionCancelFeeReceipt.Caption = "Cancel/Pending";
            actionCancelFeeReceipt.ImageName = "BO_State";
            actionCancelFeeReceipt.Shortcut = "F8";
            actionCancelFeeReceipt.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            actionCancelFeeReceipt.Execute += actionCancelFeeReceipt_Execute;
        }
        /// <summary>
        /// The receipt action is hidden unless the view's type is exactly Challan. A detail view
        /// runs UpdateView once the EntryType editor's control exists, or waits for ControlCreated
        /// if it does not yet exist. A list view sets an initial cancel caption and keeps the
        /// cancel action visible but disabled until UpdateView runs.
        /// </summary>
        protected override void OnActivated()
        {
            base.OnActivated();

            if (View == null) return;
            if (View.ObjectTypeInfo.Type == typeof(Challan))
                actionPostoFeeReceipt.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(Challan));
            else
                actionPostoFeeReceipt.Active.SetItemValue("ObjectType", false);
            if (View.ObjectTypeInfo.Type == typeof(Challan) && View is DetailView)
            {
                //Find EntryType
                PropertyEditor objEntryType = ((DetailView)View).FindItem("EntryType") as PropertyEditor;
                // When the detail view has no EntryType editor, no initial UpdateView runs here,
                // and the actions keep their current enabled state until the current object
                // changes.
                if (objEntryType != null)
                    if (objEntryType.Control != null)
                        UpdateView();
                    else
                        objEntryType.ControlCreated += new EventHandler<EventArgs>(listPropertyEditor_ControlCreated);

                DetailView dvChallan = (DetailView)View;
                dvChallan.CurrentObjectChanged += detailView_CurrentObjectChanged;
            }
            else if (View.ObjectTypeInfo.Type == typeof(Challan) && View is DevExpress.ExpressApp.ListView)
            {
                if (View.CurrentObject != null)
                {
                    Challan currentFeeDueDetail = View.CurrentObject as Challan;
                    // Here only Pending maps to "Cancel ", so a Receipt challan shows "Pending"
                    // until UpdateView runs on the next current-object change and maps Receipt to
                    // "Cancel " as well.
                    if (((Challan)View.CurrentObject).Status == eChallanStatus.Pending)
                        actionCancelFeeReceipt.Caption = "Cancel ";
                    else
                        actionCancelFeeReceipt.Caption = "Pending";
                }
                actionCancelFeeReceipt.Active.SetItemValue("ObjectType", true);
                // Disabled until a current-object change lets UpdateView enable it for a selected
                // challan.
                actionCancelFeeReceipt.Enabled.SetItemValue("ObjectType", false);
                DevExpress.ExpressApp.ListView lvFeeDueDetail = (DevExpress.ExpressApp.ListView)View;
                lvFeeDueDetail.CurrentObjectChanged += listView_CurrentObjectChanged;
            }
        }
        private void listPropertyEditor_ControlCreated(object sender, EventArgs e)
        {
            UpdateView();
        }

        private void listView_CurrentObjectChanged(object sender, EventArgs e)
        {
            UpdateView();
        }

        private void detailView_CurrentObjectChanged(object sender, EventArgs e)
        {
            UpdateView();
        }
        private void LView_CurrentObjectChanged(object sender, EventArgs e)
        {
            UpdateView();
        }

        /// <summary>
        /// Both actions are disabled first and re-enabled only when there is a current object, so
        /// an empty selection leaves them disabled. The caption names what the cancel action will
        /// do: Pending and Receipt challans show "Cancel ", because the action cancels them, and
        /// every other status shows "Pending", because the action moves those challans back to
        /// Pending.
        /// </summary>
        private void UpdateView()
        {
            if (View.ObjectTypeInfo.Type == typeof(Challan))
            {
                actionPostoFeeReceipt.Enabled.SetItemValue("ObjectType", false);
                actionCancelFeeReceipt.Enabled.SetItemValue("ObjectType", false);
                if (View.CurrentObject != null)
                {
                    actionPostoFeeReceipt.Enabled.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(Challan));
                    actionCancelFeeReceipt.Enabled.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(Challan));
                    if (((Challan)View.CurrentObject).Status == eChallanStatus.Pending)
                        actionCancelFeeReceipt.Caption = "Cancel ";
                    else if (((Challan)View.CurrentObject).Status == eChallanStatus.Receipt)
                        actionCancelFeeReceipt.Caption = "Cancel ";
                    else
                        actionCancelFeeReceipt.Caption = "Pending";
                }
            }
        }
        /// <summary>
        /// The wait form is shown before the try block, so the finally block closes it on every
        /// path, including the early return for a missing challan and a declined date dialog.
        /// </summary>
        private void actionPostoFeeReceipt_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            SplashScreenManager.ShowForm(typeof(WaitForm1));
            try
            {

                SplashScreenManager.Default.SetWaitFormCaption("Please Wait Create Receipt  ..........");
                SplashScreenManager.Default.SetWaitFormDescription("Data Loading ..........");


                ChallanToFeeReceipt_frm frmChallanToFeeReceipt;
                Session sess;
                sess = ((XPObjectSpace)ObjectSpace).Session;

                Challan objChallan = (Challan)e.CurrentObject;
                // A null current object returns before any lookup or dialog, and nothing is
                // changed.
                if (objChallan == null)
                    return;

                // The school, academic year and data input are found through criteria functions
                // for the current context, and the user by the global user name. A lookup with no
                // match leaves null, which is then assigned as-is to a newly created receipt.
                objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                objAcademicYear = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                UserAccess objUserAccess = ObjectSpace.FindObject<UserAccess>(DevExpress.Data.Filtering.CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName)); //User Name

                DataLocation objDataInput = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));

                // The payment type defaults to the constant with ShortDesc 'L' and switches to 'C'
                // for a ChallanCredit challan type. The duplicate-receipt lookup below uses the
                // same letter.
                ConstantInfo objPaymentType = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 77 and ShortDesc='L'"));
                if (Captions.ChallanType == ZalroTor.Module.BusinessObjects.eChallanType.ChallanCredit)
                    objPaymentType = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 77 and ShortDesc='C'"));

                frmChallanToFeeReceipt = new ChallanToFeeReceipt_frm();
                frmChallanToFeeReceipt.dtReceiptDate.TodayDate = DateTime.Today.Date;
                // Closing the date dialog with any result other than OK skips every change and all
                // printing.
                if (frmChallanToFeeReceipt.ShowDialog() == DialogResult.OK)
                {
                    // Only the date part of the first selected day is kept.
                    DateTime dtDate = frmChallanToFeeReceipt.dtReceiptDate.SelectionStart.Date;
                    // Looks for an existing uncancelled receipt for the same student and challan
                    // number. Running the action again on the same challan reuses that receipt
                    // instead of creating a duplicate. The lookup matches receipts of the same
                    // payment type ('L', or 'C' for a ChallanCredit challan).
                    FeeReceipt objFeeReceipt = ObjectSpace.FindObject<FeeReceipt>(CriteriaOperator.Parse("StudentName=? and ChequeDDChallanNo=? and PaymentType.ShortDesc=? and Cancel = 'false'", objChallan.StudentName, objChallan.ChallanNo, Captions.ChallanType == ZalroTor.Module.BusinessObjects.eChallanType.ChallanCredit ? "C" : "L"));
                    // Only a new receipt gets its header fields. A reused receipt keeps its
                    // original date, payment type and context.
                    if (objFeeReceipt == null)
                    {
                        objFeeReceipt = ObjectSpace.CreateObject<FeeReceipt>();
                        objFeeReceipt.FeeReceiptScreenType = objChallan.CollectOn;
                        objFeeReceipt.ReceiptDate = dtDate;
                        objFeeReceipt.ReferenceNo = "Challan To Receipt";
                        objFeeReceipt.StudentName = objChallan.StudentName;
                        objFeeReceipt.PaymentType = objPaymentType; //ChallanTypeValues.Key = 77
                        objFeeReceipt.ChequeDDChallanNo = Convert.ToString(objChallan.ChallanNo);
                        objFeeReceipt.ChequeDDChallanDate = objChallan.ChallanDate;
                        objFeeReceipt.Challan = objChallan;

                        objFeeReceipt.AcademicYearId = objAcademicYear;
                        objFeeReceipt.SchoolId = objSchool;
                        objFeeReceipt.DataInput = objDataInput;
                        objFeeReceipt.UserInput = objUserAccess; //User Name
                    }
                    // Adds one receipt detail per challan detail. Because each lookup matches on
                    // receipt, FeeIndex and FeeName, a rerun on a reused receipt skips details
                    // that are already present. Example: a challan with three details and an
                    // existing receipt holding two of them gains one new detail.
                    foreach (ChallanDetail objChallanDetail in objChallan.ChallanDetails)
                    {
                        // BankName comes from the first challan detail's fee ledger and is saved
                        // once. Later iterations find it set and leave it alone.
                        if (objFeeReceipt.BankName == null)
                        {
                            objFeeReceipt.BankName = objChallanDetail.FeeName.AccountLedger; //StudentBankName
                            objFeeReceipt.Save();
                        }

                        FeeReceiptDetail objFeeReceiptDetails = ObjectSpace.FindObject<FeeReceiptDetail>(CriteriaOperator.Parse("ReceiptNo=? and FeeIndex=? and FeeName=?", objFeeReceipt, objChallanDetail.FeeIndex, objChallanDetail.FeeName));
                        if (objFeeReceiptDetails == null)
                        {
                            objFeeReceiptDetails = ObjectSpace.CreateObject<FeeReceiptDetail>();
                            objFeeReceiptDetails.ReceiptNo = objFeeReceipt;
                            objFeeReceiptDetails.FeeType = objChallanDetail.FeeType;
                            objFeeReceiptDetails.FeeIndex = objChallanDetail.FeeIndex;
                            objFeeReceiptDetails.FeeName = objChallanDetail.FeeName;
                            objFeeReceiptDetails.FeeAmount = objChallanDetail.FeeAmount;
                            objFeeReceiptDetails.ConcessionAmount = objChallanDetail.ConcessionAmt;
                            objFeeReceiptDetails.ExclusionAmount = objChallanDetail.ExclusionAmount;
                            objFeeReceiptDetails.NetAmount = objChallanDetail.NetAmount;
                            objFeeReceiptDetails.Payable = objChallanDetail.Payable;
                            objFeeReceipt.FeeReceiptDetails.Add(objFeeReceiptDetails);
                        }
                    }
                    // The status change and all new objects are committed in one CommitChanges
                    // before printing. The separate UnitOfWork below reads through the data layer,
                    // so it can only see the receipt once it is committed.
                    objChallan.Status = eChallanStatus.Receipt;
                    objChallan.Save();
                    ObjectSpace.CommitChanges();

                    {
                        SplashScreenManager.Default.SetWaitFormDescription("Printing ..........");

                        string stReportName = "FeeReceipt_RPrint";
                        // Every report template named FeeReceipt_RPrint gets its own prompt. If no
                        // template matches, nothing is printed and no receipt is flagged.
                        IList<ReportData> reportDatas = ObjectSpace.GetObjects<ReportData>(new BinaryOperator("Name", stReportName, BinaryOperatorType.Equal));
                        if (reportDatas != null)
                            foreach (ReportData rd in reportDatas)
                            {
                                // Yes prints directly, No opens a preview, and Cancel skips both
                                // printing and the print flag for this template.
                                DialogResult dlgPrint = XtraMessageBox.Show(UserLookAndFeel.Default, rd.ReportName.Replace('_', ' ') + "Direct Print ( Yes ) / Print Preview ( No ).......? ",
                                    "Information!", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                                if (dlgPrint == DialogResult.No)
                                {
                                    // The preview is filtered to receipts whose Challan matches
                                    // this challan's Oid.
                                    this.Frame.GetController<ReportServiceController>().ShowPreview(rd, new BinaryOperator("Challan", objChallan.Oid));
                                    // Print flags are set in a separate UnitOfWork on the same
                                    // data layer, so they are committed apart from the
                                    // controller's object space. Every receipt linked to the
                                    // challan is flagged, including cancelled ones.
                                    using (UnitOfWork uow = new UnitOfWork(sess.DataLayer))
                                    {
                                        XPCollection<FeeReceipt> objRecs = new XPCollection<FeeReceipt>(uow, new BinaryOperator("Challan", objChallan.Oid));
                                        foreach (ZalroTor.Module.BusinessObjects.Fees.FeeReceipt objRec in objRecs)
                                        {
                                            objRec.Print = true;
                                            uow.Save(objRecs);
                                        }
                                        uow.CommitChanges();
                                    }

                                }
                                else if (dlgPrint == DialogResult.Yes)
                                {
                                    // The template is looked up again by its ReportName. If none
                                    // is found, there is neither a print nor a print flag.
                                    ReportData reprinttpl = ObjectSpace.FindObject<ReportData>(new BinaryOperator("ReportName", rd.ReportName));
                                    if (reprinttpl != null)
                                    {
                                        // The report is loaded into a fresh object space, which is
                                        // disposed right after printing.
                                        using (IObjectSpace os = Application.CreateObjectSpace())
                                        {
                                            XafReport report = (XafReport)reprinttpl.LoadReport(os);
                                            CriteriaOperator newCriteria = CriteriaOperator.Parse("Challan = ?", objChallan.Oid);
                                            // The filter is assigned as a criteria string, so only
                                            // receipts of this challan are printed.
                                            report.Filtering.Filter = newCriteria.ToString();
                                            ((DevExpress.XtraReports.IReport)report).Print();
                                        }
                                        using (UnitOfWork uow = new UnitOfWork(sess.DataLayer))
                                        {
                                            XPCollection<FeeReceipt> objRecs = new XPCollection<FeeReceipt>(uow, new BinaryOperator("Challan", objChallan.Oid));
                                            foreach (ZalroTor.Module.BusinessObjects.Fees.FeeReceipt objRec in objRecs)
                                            {
                                                objRec.Print = true;
                                                uow.Save(objRecs);
                                            }
                                            uow.CommitChanges();
                                        }
                                    }
                                }
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                // The wait form is closed before the error message appears, so it does not cover
                // the message box. The finally block then closes it again.
                SplashScreenManager.CloseForm();
                XtraMessageBox.Show(UserLookAndFeel.Default, ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                SplashScreenManager.CloseForm(false);
            }
        }
        /// <summary>
        /// Pending becomes Cancel with no confirmation. Receipt asks for confirmation; on Yes, it
        /// cancels the first uncancelled receipt linked to the challan and marks the challan Cancel
        /// with the current time. Any other status becomes Pending. A No answer, or a Receipt
        /// challan with no uncancelled receipt, leaves the status unchanged.
        /// </summary>
        private void actionCancelFeeReceipt_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            SplashScreenManager.ShowForm(typeof(WaitForm1));
            try
            {

                bool flgReceipt = false;
                mySession = ((XPObjectSpace)ObjectSpace).Session;
                //Get Current Challan
                Challan objchallanSource = (Challan)e.CurrentObject;
                // The challan is reloaded by Oid in the controller's object space, and the changes
                // are made on that copy. The status checks read the object passed in by the
                // action.
                Challan objchallan = ObjectSpace.FindObject<Challan>(CriteriaOperator.Parse("Oid=?", objchallanSource.Oid));

                if (objchallan == null)
                    return;
                if (objchallanSource.Status == eChallanStatus.Pending)
                {
                    objchallan.Status = eChallanStatus.Cancel;
                }
                else if (objchallanSource.Status == eChallanStatus.Receipt)
                {
                    DialogResult dlgPrint = XtraMessageBox.Show(UserLookAndFeel.Default, "Are you Challan Cancel .......? ",
                        "Information!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (dlgPrint == DialogResult.Yes)
                    {
                        SplashScreenManager.Default.SetWaitFormCaption("Please Wait Cancel Receipt  ..........");
                        SplashScreenManager.Default.SetWaitFormDescription("Data Removing ..........");
                        FeeReceipt objFeeReceipt = ObjectSpace.FindObject<FeeReceipt>(CriteriaOperator.Parse("Challan=? and Cancel = 'false'", objchallanSource));
                        if (objFeeReceipt != null)
                        {
                            flgReceipt = true;
                            objFeeReceipt.Cancel = true;
                            objFeeReceipt.ReferenceNo = "Challan Cancel";
                            objFeeReceipt.Save();
                            objchallan.Status = eChallanStatus.Cancel;
                            objchallan.CancelDate = System.DateTime.Now;
                            // The challan takes whatever CancelUser the receipt holds after its
                            // Cancel flag was set and saved.
                            objchallan.CancelUser = objFeeReceipt.CancelUser;
                        }
                    }
                }
                else
                    objchallan.Status = eChallanStatus.Pending;
                // Save and commit run on every branch, including a declined confirmation, and they
                // also persist the receipt's cancellation.
                objchallan.Save();
                ObjectSpace.CommitChanges();
            }
            catch (Exception ex)
            {
                SplashScreenManager.CloseForm();
                XtraMessageBox.Show(UserLookAndFeel.Default, ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                SplashScreenManager.CloseForm(false);
            }
        }
        /// <summary>
        /// Releases the component container created in InitializeComponent before the base
        /// controller disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
