/*
 * Creates fee challans from an XAF list view of Challan records, either in bulk for every
 * StudentSection of the current academic year or for one student from rows ticked in a dialog
 * grid. The bulk path groups each student's StudentFeeDetails with a positive balance by the fee's
 * CollectOn value, and creates one challan per group that still holds a fee not yet on a challan
 * whose Status is not 1. The single-student path opens one of two forms, depending on
 * Captions.ChallanType and Captions.GroupReceipt, and copies that form's grid into the static
 * myGridView. fnInsertChallanGenStudent then reads that grid to build one challan per distinct
 * CollectOn, plus an optional group receipt and hidden-fee challan, and prints, previews or
 * exports them. Both paths write through the controller's ObjectSpace, committing as they go, and
 * call Func.UpdateStudentFeeDetails, the bulk path before it starts and the single-student path
 * after it finishes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ListView = DevExpress.ExpressApp.ListView;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.Win;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using DevExpress.Persistent.Base;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.Settings;
using DevExpress.ExpressApp.Reports;
using ZalroTor.Module.Win.ShowFeeDueList;
using DevExpress.XtraSplashScreen;
using System.IO;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;

using System.Drawing.Printing;


namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    /// <summary>
    /// View controller limited to Challan list views. It exposes two actions, and OnActivated
    /// decides which of them are visible from the global Captions settings.
    /// </summary>
    public class ChallanGenerate : ViewController<ListView>
    {
        public ChallanGenerate()
        {
            // InitializeComponent must run first so that components exists when RegisterActions is
            // called with it.
            InitializeComponent();
            RegisterActions(components);
            this.TargetViewType = ViewType.ListView;
            this.TargetObjectType = typeof(Challan);  
            // The single-student action, bound to F1. Its handler branches on ChallanType and
            // GroupReceipt to choose which dialog supplies the fee grid.
            actionChallanGenStudent = new SimpleAction(this, "StudentChallanGenerate", DevExpress.Persistent.Base.PredefinedCategory.RecordEdit);
            actionChallanGenStudent.Caption = "Challan";
            actionChallanGenStudent.Shortcut = "F1";
            actionChallanGenStudent.ImageName = "BO_Contract";
            actionChallanGenStudent.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            actionChallanGenStudent.Execute += new SimpleActionExecuteEventHandler(actionChallanGenStudent_Execute);

            // The bulk action, bound to F2. It generates challans for all students of the current
            // academic year without any dialog.
            actionChallanGen = new SimpleAction(this, "BulkGenerate", DevExpress.Persistent.Base.PredefinedCategory.Unspecified);
            actionChallanGen.Caption = "Bulk Generate";
            actionChallanGen.Shortcut = "F2";
            actionChallanGen.ImageName = "Action_StateMachine";
            actionChallanGen.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            actionChallanGen.Execute += new SimpleActionExecuteEventHandler(actionChallanGen_Execute);
        }
        /// <summary>
        /// Sets the "ObjectType" activation key on both actions each time the controller activates.
        /// The same key name is reused, so each call overwrites the previous state for that action
        /// rather than adding to it.
        /// </summary>
        protected override void OnActivated()
        {
            base.OnActivated();

            // Only a Challan list view enables anything. Any other object type falls through to
            // the else branch, which hides both actions.
            if (View.ObjectTypeInfo.Type == typeof(Challan))
            {
                // Bulk generation is offered only when the challan type is Bank. The comparison
                // passed here is always true inside this branch, so in practice it just activates
                // the action.
                if (Captions.ChallanType == eChallanType.Bank)
                    actionChallanGen.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(Challan));
                else
                    actionChallanGen.Active.SetItemValue("ObjectType", false);

                ((DevExpress.ExpressApp.SystemModule.NewObjectViewController)Frame.GetController<DevExpress.ExpressApp.Win.SystemModule.WinNewObjectViewController>()).NewObjectAction.Active.SetItemValue("NewActionHide", false);

                // The per-student action is hidden when GroupReceipt is set to GridView and shown
                // for every other GroupReceipt value.
                if (Captions.GroupReceipt != eGroupReceipt.GridView)
                {                    
                    actionChallanGenStudent.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(Challan));
                }
                else
                    actionChallanGenStudent.Active.SetItemValue("ObjectType", false);
            }
            else
            {
                actionChallanGen.Active.SetItemValue("ObjectType", false);
                actionChallanGenStudent.Active.SetItemValue("ObjectType", false);
            }
        }


        #region Private

        /// <summary>
        /// Set to 0 or 1 by the first grid scan in fnInsertChallanGenStudent, because that scan
        /// breaks at the first ticked row. It acts as a flag meaning at least one fee row was
        /// selected, and it later gates the regular challan loop.
        /// </summary>
        int intGridTrueValueCount = 0;

        private DevExpress.ExpressApp.Actions.SimpleAction actionChallanGen;
        private DevExpress.ExpressApp.Actions.SimpleAction actionChallanGenStudent;

        /// <summary>
        /// Session of the controller's object space, captured by the bulk action and passed to
        /// fnGenrateChallan.
        /// </summary>
        private Session mySession;
        private School objSchool;
        private AcademicYearMaster objAcademicYear;
        /// <summary>
        /// Shared between the hidden-fee and regular-challan sections of fnInsertChallanGenStudent.
        /// After the regular loop it holds the last challan created, and its FeeReceiptCode names
        /// the exported PDF.
        /// </summary>
        private Challan objChallan = null;
        private ChallanDetail objChallanDetail = null;

        private ChallanGenerate_frm fChallanGenerate;
        /// <summary>
        /// Assigned only on the non-Bank path of actionChallanGenStudent_Execute.
        /// fnInsertChallanGenStudent reads its payment, bank and amount controls only when
        /// ChallanType is Cash, which excludes the Bank path.
        /// </summary>
        private ShowFeeGroupReceipt_frm fShowFeeGroupReceipt;
        /// <summary>
        /// Created only when GroupReceipt and ChallanType are both Cash. In that mode every challan
        /// from the same run is linked to it, and the reports filter on it.
        /// </summary>
        private FeeGroupReceipt objGrpFeeReceipt;
        private ConstantInfo objFeeIndex;
        /// <summary>
        /// Static grid handed from whichever dialog was confirmed to fnInsertChallanGenStudent. It
        /// must be assigned before that method runs, because the method returns immediately if it
        /// is null or has no rows.
        /// </summary>
        public static DevExpress.XtraGrid.Views.Grid.GridView myGridView;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Challan Generate

        /// <summary>
        /// Bulk generation with a wait form shown. Balances are refreshed first, then each student
        /// of the current academic year is passed to fnGenrateChallan, and the view's object space
        /// is refreshed at the end so the new challans appear.
        /// </summary>
        private void actionChallanGen_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));
            SplashScreenManager.Default.SetWaitFormCaption("Please Wait Preparing Student Fee Balance ......");

            try
            {

                // Refreshes StudentFeeDetails before any balances are read, since fnGenrateChallan
                // selects only rows with BalanceAmount > 0.
                Func.UpdateStudentFeeDetails(null);

                XPObjectSpace currentobjsp = (XPObjectSpace)(View.ObjectSpace);
                mySession = ((XPObjectSpace)(ObjectSpace)).Session;
                // CurrentAcademicYearId() is a criteria function evaluated by the framework.
                // Students are then filtered by the year object it resolves to.
                objAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                IList<StudentSection> students = ObjectSpace.GetObjects<StudentSection>(CriteriaOperator.Parse("AcademicYearId = ?", objAcademicYear));

                foreach (StudentSection student in students)
                {
                    SplashScreenManager.Default.SetWaitFormCaption("Please Wait Create Challan  ..........");
                    // Shows the student currently being processed in the wait form, so long runs
                    // show their progress.
                    SplashScreenManager.Default.SetWaitFormDescription(student.StudentName.StudentName);
                    fnGenrateChallan(mySession, student);
                }
                SplashScreenManager.Default.SetWaitFormCaption("Refreshing Data ...");
                SplashScreenManager.Default.SetWaitFormDescription("Data loading ....");
                currentobjsp.Refresh();
            }
            catch (Exception eMsg)
            {
                // On error the wait form is closed before the message box so the box is not hidden
                // behind it. The finally block then calls CloseForm again.
                SplashScreenManager.CloseForm(false);
                MessageBox.Show(eMsg.Message.ToString());
            }
            finally
            {
                SplashScreenManager.CloseForm(false);
            }
        }

        /// <summary>
        /// Creates at most one challan per distinct CollectOn value for one student. For example,
        /// fee rows A and B both in group X, with A already on an open challan and B on none, give
        /// a new challan for X that lists both A and B. If every row of a group is already on a
        /// challan, nothing is created for that group.
        /// </summary>
        private void fnGenrateChallan(DevExpress.Xpo.Session session, StudentSection student)
        {
            // School, year, user and data-input objects are looked up again for each student, so
            // every challan carries the values current at the moment it is created.
            objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            objAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            UserAccess objUserAccess = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
            DataLocation objDataInput = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
            // This local hides the objChallan field, so bulk generation leaves the field
            // untouched.
            Challan objChallan = null;

            IList<StudentFeeDetails> feeDetails = ObjectSpace.GetObjects<StudentFeeDetails>(CriteriaOperator.Parse("StudentName= ? and AcademicYearId=? and SchoolId=? and BalanceAmount>0", 
                student, objAcademicYear, objSchool));

            // Distinct CollectOn values of the student's unpaid fees. Each value becomes at most
            // one challan, and no fee details means no loop iterations.
            var screen = feeDetails.AsEnumerable().Select(row => row.FeeName.CollectOn).Distinct().ToArray();

            foreach (var item in screen)
            {
                bool blnFlag = false;

                // Fetches the fees again, narrowed to the current CollectOn group, so that both
                // the check and the new challan details cover only that group.
                IList<StudentFeeDetails> screenFeeDetails = ObjectSpace.GetObjects<StudentFeeDetails>
                    (CriteriaOperator.Parse("StudentName= ? and AcademicYearId=? and SchoolId=? and BalanceAmount>0 and FeeName.CollectOn=?", 
                    student, objAcademicYear, objSchool, item));

                foreach (var s in screenFeeDetails)
                {
                    // Looks for an existing detail for this student, fee index and fee name on a
                    // challan whose Status is not 1. A miss means this fee still needs a challan.
                    ChallanDetail charnoCount = ObjectSpace.FindObject<ChallanDetail>(CriteriaOperator.Parse("ChallanNo.StudentName=? and  FeeIndex=? and FeeName=? and ChallanNo.Status <>1",
                       student, s.FeeIndex, s.FeeName));
                    if (charnoCount == null)
                    {
                        blnFlag = true;
                        // A single uncovered fee is enough to create the challan, so scanning
                        // stops at the first miss.
                        break;
                    }
                }

                if (blnFlag)
                {


                    objChallan = ObjectSpace.CreateObject<Challan>();
                    objChallan.StudentName = student;
                    objChallan.ChallanDate = DateTime.Now;
                    objChallan.CollectOn = item;
                    // Payment type is looked up in ConstantInfo by constantName 77 and ShortDesc
                    // 'C'. The same lookup is used in every place that creates a challan in this
                    // controller.
                    objChallan.PaymentType = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 77 and ShortDesc = 'C'")));
                    objChallan.Status = eChallanStatus.Generated;
                    objChallan.AcademicYearId = objAcademicYear;
                    objChallan.SchoolId = objSchool;
                    objChallan.DataInput = objDataInput;
                    objChallan.UserInput = objUserAccess;
                    // Saved before its details so that the ChallanNo lookup below can match it.
                    objChallan.Save();
                    foreach (StudentFeeDetails s in screenFeeDetails)
                  {

                      // Skips a fee already added to this same challan, for example when the query
                      // returns the same fee index and name twice.
                      ChallanDetail charno = ObjectSpace.FindObject<ChallanDetail>(CriteriaOperator.Parse("ChallanNo=? and FeeIndex=? and FeeName=?", objChallan, s.FeeIndex, s.FeeName));
                      if (charno == null)
                      {
                          charno = ObjectSpace.CreateObject<ChallanDetail>();
                          charno.ChallanNo = objChallan;
                          charno.FeeType = s.FeeType;
                          charno.FeeIndex = s.FeeIndex;
                          charno.FeeName = s.FeeName;
                          charno.FeeAmount = s.FeeAmount;
                          charno.ConcessionAmt = s.ConcessionAmt;
                          charno.ExclusionAmount = s.ExclusionAmount;
                          charno.NetAmount = s.NetAmount;
                          // Payable takes the current balance, not NetAmount, so fees that are
                          // partly paid are charged only for what is still owed.
                          charno.Payable = s.BalanceAmount;
                          charno.Save();
                      }
                  }
                  // One commit per CollectOn group. A failure in a later group leaves the groups
                  // already committed in place.
                  ObjectSpace.CommitChanges();
              }
            }
        }


        /// <summary>
        /// FormCalling is set to "C" before either dialog opens. In Bank mode ChallanGenerate_frm
        /// supplies the grid. Otherwise, when GroupReceipt is not GridView, ShowFeeGroupReceipt_frm
        /// supplies it, and that form can also carry a hidden-fee amount.
        /// </summary>
        private void actionChallanGenStudent_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            Captions.FormCalling = "C";
            if (Captions.ChallanType == eChallanType.Bank)
            {
                fChallanGenerate = new ChallanGenerate_frm();
                fChallanGenerate.Text = "New Challan Generate";
                fChallanGenerate.txtReceipt.Text = "New Challan";
                fChallanGenerate.RecDt.DateTime = System.DateTime.Today.Date;
                // The challan date can be edited only when GlobalSeqDateChange allows it, and it
                // defaults to today.
                fChallanGenerate.RecDt.Enabled =  Captions.GlobalSeqDateChange;

                if (fChallanGenerate.ShowDialog() == DialogResult.OK)
                {
                    myGridView = fChallanGenerate.gvFeeDueList;
                    SplashScreenManager.ShowForm(typeof(WaitForm1));
                    try
                    {
                        // Called without HFee, so it defaults to 0 and the hidden-fee branch in
                        // fnInsertChallanGenStudent is skipped on the Bank path.
                        fnInsertChallanGenStudent(fChallanGenerate.myStudentName, fChallanGenerate.RecDt.DateTime);
                        SplashScreenManager.CloseForm();
                    }
                    catch (Exception eMsg)
                    {
                        SplashScreenManager.CloseForm();
                        MessageBox.Show(eMsg.Message.ToString());
                        
                    }
                }
            }
            else if (Captions.GroupReceipt != eGroupReceipt.GridView)
            {
                // A new form is built on each run, so no earlier entries are carried into the
                // dialog.
                fShowFeeGroupReceipt = null;
                fShowFeeGroupReceipt = new ShowFeeGroupReceipt_frm();
                fShowFeeGroupReceipt.Text = "New Challan Generate";
                fShowFeeGroupReceipt.txtAmount.Text = Convert.ToString(0);
                fShowFeeGroupReceipt.txtReceipt.Text = "New Challan";
                fShowFeeGroupReceipt.RecDt.DateTime = System.DateTime.Today.Date;


                XPObjectSpace currentobjsp = (XPObjectSpace)(View.ObjectSpace);

                // The gift amount box starts disabled and is enabled only in Cash mode when the
                // yearly settings for the current year and school define a HiddenFee.
                fShowFeeGroupReceipt.txtGiftAmt.Enabled = false; 

                if (Captions.ChallanType == eChallanType.Cash)
                {
                    YearlySettings objYearlySetting = currentobjsp.FindObject<YearlySettings>(CriteriaOperator.Parse("AcademicYearId = CurrentAcademicYearId() and SchoolId=CurrentUserSchoolId()"));
                    if (objYearlySetting != null)
                        if (objYearlySetting.HiddenFee != null) 
                            fShowFeeGroupReceipt.txtGiftAmt.Enabled = true;
                }

                fShowFeeGroupReceipt.RecDt.Enabled = Captions.GlobalSeqDateChange; 

                if (fShowFeeGroupReceipt.ShowDialog() == DialogResult.OK)
                {
                    myGridView = fShowFeeGroupReceipt.gvFeeDueList;
                    SplashScreenManager.ShowForm(typeof(WaitForm1));
                    try
                    {
                        // The gift amount text is converted to a double and passed as HFee. A
                        // positive value triggers the separate hidden-fee challan.
                        fnInsertChallanGenStudent(fShowFeeGroupReceipt.myStudentName, fShowFeeGroupReceipt.RecDt.DateTime,Convert.ToDouble(fShowFeeGroupReceipt.txtGiftAmt.Text));
                        SplashScreenManager.CloseForm();
                    }
                    catch (Exception eMsg)
                    {
                        SplashScreenManager.CloseForm();
                        MessageBox.Show(eMsg.Message.ToString());

                    }
                }
            }
        }




        /// <summary>
        /// Builds challans for one student from the ticked rows of myGridView. The steps run in
        /// order: collect the distinct CollectOn values, optionally create a group receipt in
        /// Cash/Cash mode, optionally create a hidden-fee challan of amount HFee, then create one
        /// challan per collected value, print them, and refresh the student's balances.
        /// </summary>
        private void fnInsertChallanGenStudent(StudentSection student, DateTime challanDate,double HFee=0)
        {
            XPObjectSpace currentobjsp = (XPObjectSpace)(View.ObjectSpace);
            // Nothing is created when the confirmed dialog left an empty grid.
            if (myGridView == null || myGridView.RowCount == 0)
                return;

            objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            objAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            UserAccess objUserAccess = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
            DataLocation objDataInput = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));

            // The student is loaded again by Oid so that the new challans reference an object from
            // this controller's ObjectSpace.
            StudentSection objStudent = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("Oid =?", student.Oid));

            if (objStudent != null)
            {

                intGridTrueValueCount = 0;
                // Only checks whether any row has IsAdd ticked, breaking at the first one found,
                // so the counter ends at 0 or 1.
                for (int rowHandle = 0; rowHandle < myGridView.RowCount; rowHandle++)
                {
                    if ((bool)myGridView.GetRowCellValue(rowHandle, "IsAdd"))
                    {
                        intGridTrueValueCount++;
                        break;
                    }
                }
                // Exits when there is no ticked fee and no hidden fee, which means there is
                // nothing to charge.
                if (intGridTrueValueCount == 0 && HFee == 0)
                    return;

                // Holds the distinct CollectOn strings of the ticked rows, with room for 50, and
                // intCount is how many are filled. The unused slots stay null and are never read,
                // because later loops stop at intCount.
                string[] stringScreen = new string[50];  
                int intCount = 0;
                for (int rowHandle = 0; rowHandle < myGridView.RowCount; rowHandle++)
                {

                    if ((bool)myGridView.GetRowCellValue(rowHandle, "IsAdd"))
                    {
                        string strFeeName = (string)myGridView.GetRowCellValue(rowHandle, "FeeName");
                        // Fee rows are matched to FeeMaster by name. An unknown name returns from
                        // the whole method before anything is created.
                        FeeMaster objFeeName = ObjectSpace.FindObject<FeeMaster>(CriteriaOperator.Parse("FeeName=?", strFeeName));
                        if (objFeeName == null)
                            return;

                        // A one-element array, so the Join below returns that CollectOn string
                        // unchanged. A value "X" is stored as "X".
                        string[] feeNames = { objFeeName.CollectOn.ToString() };

                        // Contains makes each CollectOn appear only once, so three ticked fees
                        // sharing one CollectOn value fill one slot.
                        if (stringScreen.Contains(objFeeName.CollectOn.ToString()) == false)
                        {
                            string myString = string.Join("|", feeNames);
                            stringScreen.SetValue(myString, intCount);
                            intCount++;
                        }
                    }
                }

             

                SplashScreenManager.Default.SetWaitFormCaption("Please Wait Create Challan  ..........");

                // Group-receipt mode applies only when both GroupReceipt and ChallanType are Cash.
                // On that path fShowFeeGroupReceipt is always the form that was just confirmed.
                if (Captions.GroupReceipt == eGroupReceipt.Cash && Captions.ChallanType == eChallanType.Cash)
                {
                    SplashScreenManager.Default.SetWaitFormCaption("Please Wait Create GroupReceipt  ..........");

                    // Payment type is matched by constantName 77 and by the description the user
                    // chose in the combo box.
                    ConstantInfo objPType = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 77 and Description=?",
                    fShowFeeGroupReceipt.cboPaymentType.SelectedItem));

                    AccountLedger objAccount = null;

                    objGrpFeeReceipt = ObjectSpace.CreateObject<FeeGroupReceipt>();
                    objGrpFeeReceipt.GroupReceiptDate = fShowFeeGroupReceipt.RecDt.DateTime;
                    objGrpFeeReceipt.StudentName = objStudent;
                    if (objPType != null)
                    {
                        objGrpFeeReceipt.PaymentType = objPType;
                        // Any payment type whose ShortDesc is neither "C" nor "O" records the
                        // cheque, DD or challan number, date and received bank. The bank ledger is
                        // set only if one matches the selected bank name for this school.
                        if (objPType.ShortDesc != "C" && objPType.ShortDesc != "O")
                        {
                            objAccount = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse("SchoolId = ? and LedgerName=?",
                                objSchool, fShowFeeGroupReceipt.cboBankName.SelectedItem));

                            objGrpFeeReceipt.ChequeDDChallanNo = fShowFeeGroupReceipt.txtChequeNo.Text;
                            // Convert.ToDateTime throws on an empty or invalid date text. The
                            // caller catches the exception and shows its message.
                            objGrpFeeReceipt.ChequeDDChallanDate = Convert.ToDateTime(fShowFeeGroupReceipt.dctChequeDate.Text);
                            objGrpFeeReceipt.ReceivedChequeBankName = fShowFeeGroupReceipt.txtReceivedBankName.Text;
                            if (objAccount != null )
                                objGrpFeeReceipt.BankName = objAccount;
                        }
                    }
                
                    objGrpFeeReceipt.Amountpaid = Convert.ToDouble(fShowFeeGroupReceipt.txtAmount.Text);
                    objGrpFeeReceipt.DataInput = objDataInput;
                    objGrpFeeReceipt.SchoolId = objSchool;
                    objGrpFeeReceipt.UserInput = objUserAccess;
                    if (objUserAccess.StaffName != null)
                        objGrpFeeReceipt.ReceiptPerson = objUserAccess.StaffName;
                    objGrpFeeReceipt.AcademicYearId = objAcademicYear;
                    objGrpFeeReceipt.AutoAdjust =fShowFeeGroupReceipt.Auto.Checked;

                    objGrpFeeReceipt.Save();
                    // Committed before any challan is created, so that the receipt exists when
                    // challans are linked to it below.
                    ObjectSpace.CommitChanges();
                }


                // Hidden fee settings are read per academic year and school. If no settings row
                // exists, both the hidden-fee challan and its report are skipped.
                YearlySettings objYearlySetting = ObjectSpace.FindObject<YearlySettings>(CriteriaOperator.Parse("AcademicYearId = ? and SchoolId=?", objAcademicYear, objSchool));
                if (objYearlySetting != null)
                {
                    // Needs a configured HiddenFee and a positive HFee. The Bank path always
                    // passes 0, so it never gets here.
                    if (objYearlySetting.HiddenFee != null && HFee > 0)
                    {

                        SplashScreenManager.Default.SetWaitFormCaption("Please Wait Create Cash Receipt  ..........");

                        // Fee index for the hidden fee is the ConstantInfo with ShortDesc "T1".
                        objFeeIndex = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("ShortDesc = ?","T1"));
                        
                        objChallan = ObjectSpace.CreateObject<Challan>();
                        objChallan.StudentName = objStudent;
                        objChallan.ChallanDate = challanDate;
                        // This challan's CollectOn is taken from the hidden fee's own FeeMaster,
                        // not from the ticked grid rows.
                        objChallan.CollectOn =objYearlySetting.HiddenFee.CollectOn;
                        objChallan.PaymentType = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 77 and ShortDesc = 'C'")));
                        objChallan.Status = eChallanStatus.Generated;
                        objChallan.AcademicYearId = objAcademicYear;
                        objChallan.SchoolId = objSchool;
                        objChallan.DataInput = objDataInput;
                        objChallan.UserInput = objUserAccess;
                        objChallan.RptDate = System.DateTime.Today;
                        if (Captions.GroupReceipt == eGroupReceipt.Cash && Captions.ChallanType == eChallanType.Cash)
                              objChallan.GroupReceipt = objGrpFeeReceipt;
                        objChallan.Save();
                        objChallanDetail = ObjectSpace.FindObject<ChallanDetail>(CriteriaOperator.Parse("ChallanNo=? and FeeIndex=? and FeeName=?", objChallan, objFeeIndex,objYearlySetting.HiddenFee));
                        if (objChallanDetail == null)
                        {
                            objChallanDetail = ObjectSpace.CreateObject<ChallanDetail>();
                            objChallanDetail.ChallanNo = objChallan;
                            objChallanDetail.FeeType = eFeeType.Other;
                            objChallanDetail.FeeIndex = objFeeIndex;
                            objChallanDetail.FeeName = objYearlySetting.HiddenFee;
                            // The detail has no concession or exclusion, so FeeAmount, NetAmount
                            // and Payable all equal HFee. A gift of 500 gives 500 in all three.
                            objChallanDetail.FeeAmount = HFee;
                            objChallanDetail.ConcessionAmt =0;
                            objChallanDetail.ExclusionAmount = 0;
                            objChallanDetail.NetAmount = HFee;
                            objChallanDetail.Payable = HFee;
                            objChallanDetail.Save();
                            objChallan.ChallanDetails.Add(objChallanDetail);
                        }

                        ObjectSpace.CommitChanges();


                        string strReportName = "Challan_RPrint_Cash";
                        // Loads report definitions named "Challan_RPrint_Cash". Each match is then
                        // found again by ReportName before it is output.
                        IList<ReportData> reportDatas = ObjectSpace.GetObjects<ReportData>(new BinaryOperator("Name", strReportName, BinaryOperatorType.Equal));
                        foreach (ReportData reportData in reportDatas)
                        {
                            ReportData myReportData = ObjectSpace.FindObject<ReportData>(new BinaryOperator("ReportName", reportData.ReportName));
                            if (myReportData != null)
                            {
                                try
                                {
                                    // HiddenFeePrintingType selects one of three outputs: PDF
                                    // export, XAF preview, or direct printing from a separate
                                    // object space. Each output is filtered to this one challan.
                                    if (Captions.HiddenFeePrintingType == ePrintingType.PDFSave)
                                    {

                                        DevExpress.XtraReports.UI.XtraReport report = new XtraReport();
                                        MemoryStream stream = new MemoryStream();
                                        report = reportData.LoadReport(ObjectSpace);

                                        IList<Challan> itemGroupReceiptColl = ObjectSpace.GetObjects<Challan>(CriteriaOperator.Parse("Oid=?", objChallan));
                                        report.DataSource = itemGroupReceiptColl;


                                        // The PDF is written to the TEMP folder and opened from
                                        // there. A second copy goes under CopyFolder\POPdf when
                                        // CopyFolder is non-empty.
                                        string myPath = System.Environment.GetEnvironmentVariable("temp");

                                        if (Captions.CopyFolder != "")
                                            report.ExportToPdf(Captions.CopyFolder + "\\POPdf\\Cash_" + objChallan.FeeReceiptCode + ".pdf");
                                        report.ExportToPdf(myPath + "\\Cash_" + objChallan.FeeReceiptCode + ".pdf", report.ExportOptions.Pdf);
                                        report.ExportToPdf(stream);
                                        Process.Start(myPath + "\\Cash_" + objChallan.FeeReceiptCode + ".pdf");
                                    }
                                    else if (Captions.HiddenFeePrintingType == ePrintingType.PreView)
                                    {
                                        Frame.GetController<ReportServiceController>().ShowPreview(reportData, new BinaryOperator("Oid", objChallan, BinaryOperatorType.Equal));
                                    }
                                    else if (Captions.HiddenFeePrintingType == ePrintingType.Print)  
                                    {

                                        using (IObjectSpace os = Application.CreateObjectSpace())
                                        {
                                            // The report is loaded into its own object space, and
                                            // the filter is applied as criteria text on this
                                            // challan's Oid.
                                            XafReport report = (XafReport)myReportData.LoadReport(os);
                                            CriteriaOperator co = CriteriaOperator.Parse("Oid = ?", objChallan.Oid);
                                            report.Filtering.Filter = co.ToString();
                                            report.Print();
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        // When PermententRemove is set, an UPDATE passed to Func.DeleteQuery
                        // writes the integer value of the challan's CollectOn into that challan's
                        // Gcrecord column.
                        if (Captions.PermententRemove)
                        {
                            int cType = (int)objChallan.CollectOn;
                            Func.DeleteQuery("Update Challan set Gcrecord = '" + cType + "' Where Oid = '" + objChallan.Oid + "'");
                        }
                    }
                }

               // Regular challans are made only when at least one grid row was ticked. A
               // hidden-fee-only run ends after the section above without printing or refreshing
               // balances.
               if (intGridTrueValueCount > 0){
                  
                   // Collects the new challan Oids for the non-group-receipt report filter.
                   // Unfilled slots stay null.
                   string[] strChallanNo = new string[50];

                   SplashScreenManager.Default.SetWaitFormCaption("Please Wait Create Challan  ..........");

                   for (int screenCount = 0; screenCount < intCount; screenCount++)
                   {

                       // Converts the stored CollectOn string back into FeeReceiptScreenType. This
                       // works because the string came from that same enum's ToString.
                       FeeReceiptScreenType eScreen = (FeeReceiptScreenType)Enum.Parse(typeof(FeeReceiptScreenType),stringScreen[screenCount].ToString());
                       SplashScreenManager.Default.SetWaitFormDescription(eScreen.ToString());
                       
                       objChallan = ObjectSpace.CreateObject<Challan>();
                       objChallan.StudentName = objStudent;
                       objChallan.ChallanDate = challanDate;
                       objChallan.CollectOn =eScreen;
                       objChallan.PaymentType = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 77 and ShortDesc = 'C'")));
                       objChallan.Status = eChallanStatus.Generated;
                       objChallan.AcademicYearId = objAcademicYear;
                       objChallan.SchoolId = objSchool;
                       objChallan.RptDate = System.DateTime.Today;
                       objChallan.DataInput = objDataInput;
                       objChallan.UserInput = objUserAccess;
                       if (Captions.GroupReceipt == eGroupReceipt.Cash && Captions.ChallanType == eChallanType.Cash)
                           objChallan.GroupReceipt = objGrpFeeReceipt;
                       objChallan.Save();
                       // The whole grid is scanned again for each CollectOn value. Only ticked
                       // rows whose FeeMaster.CollectOn equals the current value are added to this
                       // challan.
                       for (int rowHandle = 0; rowHandle < myGridView.RowCount; rowHandle++)
                       {
                           if ((bool)myGridView.GetRowCellValue(rowHandle, "IsAdd"))
                           {
                               string strFeeName = (string)myGridView.GetRowCellValue(rowHandle, "FeeName");

                               FeeMaster objFeeName = ObjectSpace.FindObject<FeeMaster>(CriteriaOperator.Parse("FeeName=?", strFeeName));

                               // An unknown fee name returns from the whole method here, skipping
                               // any remaining CollectOn values, the commit for this challan,
                               // printing and the balance refresh.
                               if (objFeeName == null)
                                   return;

                               // Fee index lookup uses constantName set to the integer of
                               // eFeeType.Month when the row's FeeType is "Month", and of
                               // eFeeType.Term for any other FeeType, including "Other".
                               // Description is matched to the row's FeeIndex text.
                               objFeeIndex = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = ? And Description = ?",
                               ((string)myGridView.GetRowCellValue(rowHandle, "FeeType") == "Month" ? (int)eFeeType.Month : (int)eFeeType.Term).ToString(),
                               (string)myGridView.GetRowCellValue(rowHandle, "FeeIndex")));
                            if (objFeeName.CollectOn == eScreen)
                               {

                                     objChallanDetail = ObjectSpace.FindObject<ChallanDetail>(CriteriaOperator.Parse("ChallanNo=? and FeeIndex=? and FeeName=?", objChallan, objFeeIndex,objFeeName));
                                     if (objChallanDetail == null)
                                     {
                                           objChallanDetail = ObjectSpace.CreateObject<ChallanDetail>();
                                           objChallanDetail.ChallanNo = objChallan;
                                           // Detail FeeType becomes Other only when the grid text
                                           // equals eFeeType.Other's name. Every other text,
                                           // including Term, is stored as Month.
                                           objChallanDetail.FeeType = (string)myGridView.GetRowCellValue(rowHandle, "FeeType")== eFeeType.Other.ToString()? eFeeType.Other: eFeeType.Month;
                                           objChallanDetail.FeeIndex = objFeeIndex;
                                           objChallanDetail.FeeName = objFeeName;
                                           // Amounts are cast directly from the grid cells. Each
                                           // amount column must therefore hold a boxed double for
                                           // every ticked row.
                                           objChallanDetail.FeeAmount = (double)myGridView.GetRowCellValue(rowHandle, "FeeAmount");
                                           objChallanDetail.ConcessionAmt = (double)myGridView.GetRowCellValue(rowHandle, "ConcessionAmount");
                                           objChallanDetail.ExclusionAmount = (double)myGridView.GetRowCellValue(rowHandle, "ExclusionAmount");
                                           objChallanDetail.NetAmount = (double)myGridView.GetRowCellValue(rowHandle, "NetAmount");
                                           objChallanDetail.Payable = (double)myGridView.GetRowCellValue(rowHandle, "PayableAmount");
                                           objChallanDetail.Save();
                                           objChallan.ChallanDetails.Add(objChallanDetail);
                                       }
                               }
                           }
                       }
                       // Each challan and its details are committed before the next CollectOn
                       // value is processed.
                       ObjectSpace.CommitChanges();

                       // In group-receipt mode the challans are found through objGrpFeeReceipt.
                       // Otherwise the Oid is stored, in the same slot order as stringScreen, for
                       // the InOperator filter.
                       if (Captions.GroupReceipt == eGroupReceipt.Cash && Captions.ChallanType == eChallanType.Cash)
                           objChallan.GroupReceipt = objGrpFeeReceipt;
                       else
                           strChallanNo[screenCount] = objChallan.Oid.ToString();

                   }

                   string strReportName = "Challan_RPrint";
                   IList<ReportData> reportDatas = ObjectSpace.GetObjects<ReportData>(new BinaryOperator("Name", strReportName, BinaryOperatorType.Equal));

                   // Printing is skipped for students flagged RTE. The GetObjects result is
                   // compared with null, and an empty list simply skips the loop.
                   if (reportDatas != null && !objStudent.RTE)
                   {

                       foreach (ReportData reportData in reportDatas)
                       {
                           ReportData myReportData = ObjectSpace.FindObject<ReportData>(new BinaryOperator("ReportName", reportData.ReportName));
                           if (myReportData != null)
                           {
                               // GroupReceiptPrintingType chooses print, preview or PDF. In
                               // group-receipt mode each output filters on the group receipt, and
                               // otherwise on the collected challan Oids.
                               if (Captions.GroupReceiptPrintingType == ePrintingType.Print)
                               {

                                   using (IObjectSpace os = Application.CreateObjectSpace())
                                   {
                                       XafReport report = (XafReport)myReportData.LoadReport(os);
                                       CriteriaOperator co;

                                       if (Captions.GroupReceipt == eGroupReceipt.Cash && Captions.ChallanType == eChallanType.Cash)
                                           co = CriteriaOperator.Parse("GroupReceipt.Oid = ?", objGrpFeeReceipt.Oid);
                                       else
                                           co = new InOperator("Oid", strChallanNo);


                                       report.Filtering.Filter = co.ToString();
                                       report.Print();
                                   }

                               }
                               else if (Captions.GroupReceiptPrintingType == ePrintingType.PreView)
                               {
                                   if (Captions.GroupReceipt == eGroupReceipt.Cash && Captions.ChallanType == eChallanType.Cash)
                                       Frame.GetController<ReportServiceController>().ShowPreview(reportData, new BinaryOperator("GroupReceipt", objGrpFeeReceipt, BinaryOperatorType.Equal));
                                   else
                                       Frame.GetController<ReportServiceController>().ShowPreview(reportData, new InOperator("Oid", strChallanNo));
                               }
                               else if (Captions.GroupReceiptPrintingType == ePrintingType.PDFSave)
                               {

                                   // The PDF data source is loaded from the same filter. The file
                                   // is named after the last challan's FeeReceiptCode, so one PDF
                                   // covers all the challans from this run.
                                   XtraReport report = new XtraReport();
                                   MemoryStream stream = new MemoryStream();
                                   report = reportData.LoadReport(ObjectSpace);
                                   CriteriaOperator co;

                                   if (Captions.GroupReceipt == eGroupReceipt.Cash && Captions.ChallanType == eChallanType.Cash)
                                       co = CriteriaOperator.Parse("GroupReceipt = ?", objGrpFeeReceipt);
                                   else
                                       co = new InOperator("Oid", strChallanNo);

                                   IList<Challan> itemGroupReceiptColl = ObjectSpace.GetObjects<Challan>(co);
                                   report.DataSource = itemGroupReceiptColl;


                                   string myPath = System.Environment.GetEnvironmentVariable("temp");

                                   if (Captions.CopyFolder != "")
                                       report.ExportToPdf(Captions.CopyFolder + "\\POPdf\\Cash_" + objChallan.FeeReceiptCode + ".pdf");
                                   report.ExportToPdf(myPath + "\\Cash_" + objChallan.FeeReceiptCode + ".pdf", report.ExportOptions.Pdf);
                                   report.ExportToPdf(stream);
                                   Process.Start(myPath + "\\Cash_" + objChallan.FeeReceiptCode + ".pdf");
                               }
                           }
                       }
                   }
                   // Refreshes this student's fee details by Oid after the challans are committed,
                   // so balances reflect the new challans.
                   Func.UpdateStudentFeeDetails(objStudent.Oid.ToString());
                }
            }
        }

        #endregion

        /// <summary>
        /// Disposes the component container created in InitializeComponent, then defers to the base
        /// controller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
