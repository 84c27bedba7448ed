/*
 * Adds fee-receipt actions to XAF views and turns rows picked in a WinForms fee grid into
 * FeeReceipt, FeeReceiptDetail and, in one configuration, FeeGroupReceipt records. OnActivated
 * uses the view kind and object type to decide which of the four actions are active, and it hooks
 * change and selection events that keep the due-list and edit actions in step with the current
 * object. The due-list action on a receipt detail view builds candidate rows in fnShowFueDueList,
 * shows them, and copies the ticked rows into the current receipt. The group actions show
 * ShowFeeGroupReceipt_frm and pass its grid through the static myGridView field to
 * fnInsertFeeGroupReceipt or fnEditFeeGroupReceipt, so that field must be set before those methods
 * run. The insert path also posts LedgerBook vouchers when the school's Settings ask for them,
 * prints or exports the receipt report, and marks the printed receipts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Reports;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraGrid.Views.Grid;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Stock;
using ZalroTor.Module.BusinessObjects.Transport;
using ZalroTor.Module.Win.ShowFeeDueList;


namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    /// <summary>
    /// ViewController whose constructor registers the four SimpleActions. The fields below hold
    /// state that an Execute handler sets and a worker method reads later, such as mySession,
    /// myStudentName, currentobj, FeeReceiptScreenType and GroupReceipt. A worker called before its
    /// handler sees stale or null values.
    /// </summary>
    public class StudentFeeDueList : ViewController
    {
        /// <summary>
        /// Reset to 0 and then raised to 1 at most, because each scan that fills it breaks at the
        /// first row whose IsAdd cell is true. It only tells whether any row is ticked, not how
        /// many.
        /// </summary>
        protected int intGridTrueValueCount;

        /// <summary>
        /// XPO session saved by each Execute handler. fnShowFueDueList and the edit path build
        /// XPCollections on it, so those queries run against whatever session the last handler
        /// stored.
        /// </summary>
        private Session mySession;
        /// <summary>
        /// Receipt open in the detail view, set by ShowFeeDueList_Execute before fnShowFueDueList
        /// runs. The due-list queries leave out its Oid and then add its in-memory lines on their
        /// own, so that lines already on this receipt are counted from memory rather than from the
        /// database.
        /// </summary>
        private FeeReceipt currentobj;
        /// <summary>
        /// The four actions. OnActivated, UpdateView and UpdateDetailView switch their Active lists
        /// on and off by string keys such as ObjectType1. In XAF an action is active only when
        /// every item in that list is true, and a later SetItemValue with the same key replaces the
        /// earlier value.
        /// </summary>
        private SimpleAction actionFeeReceiptDetailView;
        private SimpleAction actionFeeGroupReceiptNew;
        private SimpleAction actionFeeGroupReceiptEdit;
        private SimpleAction actionFeeGroupReceipt;

        /// <summary>
        /// Static, so every instance of this controller shares it. The Execute handlers point it at
        /// the dialog's gvFeeDueList after OK, and the insert, edit and copy loops read cells from
        /// it by field name. RowCount and the casts of the IsAdd, PayableAmount and amount cells
        /// all depend on what it holds at that moment.
        /// </summary>
        public static GridView myGridView;
        private DetailView dv;
        private DevExpress.ExpressApp.ListView Lv;
        /// <summary>
        /// Student of the receipt in the detail view. fnShowFueDueList returns early when it is
        /// null, and it uses this object's Oid to match past receipt details, transport entries,
        /// stock item details and arrears.
        /// </summary>
        public StudentSection myStudentName;
        public string AdmissionNo;
        public double Amount;
        /// <summary>
        /// Field with the same name as its enum type. C# resolves FeeReceiptScreenType.X to the
        /// enum member and a plain assignment to the field. It holds the receipt kind, and each fee
        /// source in fnShowFueDueList skips any fee whose CollectOn differs from it.
        /// </summary>
        private FeeReceiptScreenType FeeReceiptScreenType;
        /// <summary>
        /// Dialog created anew by each group Execute handler. The worker methods read its student,
        /// year, school, payment, bank, cheque and date controls after it has closed.
        /// </summary>
        private ShowFeeGroupReceipt_frm fShowFeeGroupReceipt;
        /// <summary>
        /// Header loaded by GroupReceiptEdit_Execute. fnEditFeeGroupReceipt links each new receipt
        /// and detail to it.
        /// </summary>
        private FeeGroupReceipt GroupReceipt;

        /// <summary>
        /// Each action gets an id, a category, a target view kind, a target object type, a caption
        /// and an image. actionFeeGroupReceipt and actionFeeGroupReceiptNew both run
        /// GroupReceiptNew_Execute. They differ in caption and in targeting FeeReceipt list views
        /// or FeeGroupReceipt list views.
        /// </summary>
        public StudentFeeDueList() {
            actionFeeReceiptDetailView = new SimpleAction(this, "SFLD", PredefinedCategory.Edit);
            actionFeeReceiptDetailView.TargetViewType = ViewType.DetailView;
            actionFeeReceiptDetailView.Caption = "Fee Due List";
            actionFeeReceiptDetailView.TargetObjectType = typeof(FeeReceipt);
            actionFeeReceiptDetailView.ImageName = "BO_Sale_v92";
            actionFeeReceiptDetailView.Execute += ShowFeeDueList_Execute;

            // Targets FeeReceipt list views. OnActivated turns it on there only when group
            // receipts are not None or challans are class-type, and it turns it off in the final
            // fallback branch.
            actionFeeGroupReceipt = new SimpleAction(this, "SFLLGRN", PredefinedCategory.ObjectsCreation);
            actionFeeGroupReceipt.TargetViewType = ViewType.ListView;
            actionFeeGroupReceipt.Caption = "Group Receipt";
            actionFeeGroupReceipt.TargetObjectType = typeof(FeeReceipt);
            actionFeeGroupReceipt.ImageName = "BO_Sale_v92";
            actionFeeGroupReceipt.Execute += GroupReceiptNew_Execute;

            actionFeeGroupReceiptNew = new SimpleAction(this, "SFLLSRN", PredefinedCategory.ObjectsCreation);
            actionFeeGroupReceiptNew.TargetViewType = ViewType.ListView;
            actionFeeGroupReceiptNew.Caption = "New";
            actionFeeGroupReceiptNew.TargetObjectType = typeof(FeeGroupReceipt);
            actionFeeGroupReceiptNew.ImageName = "Action_New";
            actionFeeGroupReceiptNew.Execute += GroupReceiptNew_Execute;

            // Edit targets FeeGroupReceipt list views. UpdateView switches it on only for a
            // current header that has a GroupFeeReceiptNo.
            actionFeeGroupReceiptEdit = new SimpleAction(this, "SFLLE", PredefinedCategory.Edit);
            actionFeeGroupReceiptEdit.TargetViewType = ViewType.ListView;
            actionFeeGroupReceiptEdit.Caption = "Edit";
            actionFeeGroupReceiptEdit.TargetObjectType = typeof(FeeGroupReceipt);
            actionFeeGroupReceiptEdit.ImageName = "Action_Edit";
            actionFeeGroupReceiptEdit.Execute += GroupReceiptEdit_Execute;
        }
        /// <summary>
        /// Branches on the run-time class name compared as text with "ListView" or "DetailView",
        /// together with the view's object type. Only classes with exactly those names match, and
        /// each branch votes only for the keys it names.
        /// </summary>
        protected override void OnActivated(){
            base.OnActivated();
         
            if (View.GetType().Name == "ListView" && View.ObjectTypeInfo.Type == typeof(FeeGroupReceipt))
            {
             
                // On FeeGroupReceipt list views only the New action gets a vote, under its own key
                // ObjectType0.
                actionFeeGroupReceiptNew.Active.SetItemValue("ObjectType0", true);
                
            }
            else if (View.GetType().Name == "ListView" && View.ObjectTypeInfo.Type == typeof(FeeReceipt) && (Captions.GroupReceipt != eGroupReceipt.None || Captions.ChallanType == eChallanType.Class))
            {
                // XAF's standard New action is voted off under a separate key, so that on these
                // FeeReceipt lists Group Receipt remains the creation action shown. The condition
                // reads the Captions GroupReceipt and ChallanType settings.
                Frame.GetController<WinNewObjectViewController>().NewObjectAction.Active.SetItemValue("NewActionHide", false);
                actionFeeGroupReceipt.Active.SetItemValue("ObjectType01", true);
   
            }
            else if (View.GetType().Name == "DetailView" && View.ObjectTypeInfo.Type == typeof(FeeReceipt))
            {

                // Subscribed only for FeeReceipt detail views. A change to any object in the
                // space, or a selection change, re-runs UpdateDetailView. The direct call then
                // sets the initial state before the user does anything.
                ObjectSpace.ObjectChanged += ObjectSpace_ObjectChanged;
                View.SelectionChanged += DetailView_SelectionChanged;
                UpdateDetailView();
            }
            else if (View.GetType().Name == "ListView" && View.ObjectTypeInfo.Type == typeof(FeeGroupReceipt))
            {
               
                ObjectSpace.ObjectChanged += ObjectSpace_ObjectChanged;
                View.SelectionChanged += View_SelectionChanged;
                UpdateView();
            }
            else
            {

                // Any other view votes off the due-list, edit and group-receipt actions. These use
                // the same keys as the other branches, so those branches can replace these votes.
                actionFeeReceiptDetailView.Active.SetItemValue("ObjectType1", false);
                actionFeeGroupReceiptEdit.Active.SetItemValue("ObjectType2", false);
                actionFeeGroupReceipt.Active.SetItemValue("ObjectType01", false);
            }
        }
        /// <summary>
        /// Routes by the changed object's run-time type. FeeReceipt changes refresh the due-list
        /// action and FeeGroupReceipt changes refresh Edit. Both tests run, and an object of
        /// neither type causes no update.
        /// </summary>
        private void ObjectSpace_ObjectChanged(object sender, ObjectChangedEventArgs e) {
            if (e.Object is FeeReceipt ) {
                UpdateDetailView();
            }
      
            if (e.Object is FeeGroupReceipt) {
                UpdateView();
            }

        }

        private void View_SelectionChanged(object sender, System.EventArgs e) {
            UpdateView();
        }
        /// <summary>
        /// With no current object the earlier vote stays in place. Otherwise the current object is
        /// cast to FeeGroupReceipt, so this method assumes a view whose objects are group receipts.
        /// </summary>
        private void UpdateView() {
            if (View.CurrentObject == null) 
                return;
            var id = ((FeeGroupReceipt)View.CurrentObject).GroupFeeReceiptNo;
            // A header with no GroupFeeReceiptNo cannot be edited. One that has it is enabled only
            // when the view's type is FeeGroupReceipt.
            if (id != null)
                actionFeeGroupReceiptEdit.Active.SetItemValue("ObjectType2", View.ObjectTypeInfo.Type == typeof(FeeGroupReceipt));
            else
                actionFeeGroupReceiptEdit.Active.SetItemValue("ObjectType2", false);
        }

        /// <summary>
        /// Opens the group receipt dialog for a new receipt. On OK it creates the receipts from the
        /// ticked rows. Any exception closes the wait form and is shown to the user.
        /// </summary>
        private void GroupReceiptNew_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            
         
            Captions.FormCalling = "R";

            // Saves the session of this view's object space in the shared field before the dialog
            // is built.
            mySession = ((XPObjectSpace)ObjectSpace).Session;

            fShowFeeGroupReceipt = new ShowFeeGroupReceipt_frm();
            // The dialog starts with amount 0, the text "New Receipt" where an existing number
            // would go, and today's date. The date box can be edited only when
            // Captions.GlobalSeqDateChange is true.
            fShowFeeGroupReceipt.txtAmount.Text = Convert.ToString(0);
            fShowFeeGroupReceipt.txtReceipt.Text = "New Receipt";
            fShowFeeGroupReceipt.RecDt.DateTime = DateTime.Today.Date;
            fShowFeeGroupReceipt.RecDt.Enabled=Captions.GlobalSeqDateChange;

            XPObjectSpace xpObjectSpace = (XPObjectSpace)View.ObjectSpace;
            // The gift amount box starts disabled. When challans are not class-type it becomes
            // enabled only if a YearlySettings row exists for the current year and school and that
            // row has a HiddenFee. For class challans the box is hidden instead.
            fShowFeeGroupReceipt.txtGiftAmt.Enabled = false;
            if (Captions.ChallanType != eChallanType.Class)
            {
            // The criteria call CurrentAcademicYearId() and CurrentUserSchoolId() inside the
            // string. FindObject returns null when nothing matches, and the next test handles that
            // case.
            YearlySettings AcaStatus = xpObjectSpace.FindObject<YearlySettings>(CriteriaOperator.Parse("AcademicYearId = CurrentAcademicYearId() and SchoolId=CurrentUserSchoolId()"));
          
                if (AcaStatus != null)
                {
                    if (AcaStatus.HiddenFee != null) {
                        fShowFeeGroupReceipt.txtGiftAmt.Enabled = true;

                    }
                }
            }
            else
                fShowFeeGroupReceipt.txtGiftAmt.Visible = false;
            // ShowDialog blocks until the form closes. Any result other than OK returns with
            // nothing created.
            DialogResult dialogResult = fShowFeeGroupReceipt.ShowDialog();

            if (dialogResult != DialogResult.OK)
            {
                return;
            }
            else
            {
                // Passes the dialog's grid to the static field. fnInsertFeeGroupReceipt reads
                // every row value from it and from no other place.
                myGridView = fShowFeeGroupReceipt.gvFeeDueList;
          

                // The wait form opens before the worker runs, because fnInsertFeeGroupReceipt sets
                // its caption. The form is closed on the normal path and on the exception path.
                SplashScreenManager.ShowForm(typeof(WaitForm1));

                try
                {
                    fnInsertFeeGroupReceipt();
                    SplashScreenManager.CloseForm();
                }
                catch (Exception ex)
                {
                    // Any exception ends here and its message is shown. This includes format
                    // errors from converting the amount or cheque date text. Receipts the worker
                    // had already committed stay in the database, because it commits in several
                    // steps.
                    SplashScreenManager.CloseForm();
                    XtraMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK);
                    return;
                }
            }

        }
        /// <summary>
        /// Reopens an existing FeeGroupReceipt in the group dialog. Header values are copied in,
        /// with some controls disabled. The grid is filled with the receipt's current detail lines
        /// plus the student's other fees still owing. On OK the edited grid goes to
        /// fnEditFeeGroupReceipt.
        /// </summary>
        private void GroupReceiptEdit_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            if (View.CurrentObject == null)
                return;

            mySession = ((XPObjectSpace)ObjectSpace).Session;

            fShowFeeGroupReceipt = new ShowFeeGroupReceipt_frm();
            FeeGroupReceipt me = (FeeGroupReceipt)View.CurrentObject;

            // Reloads the selected header by Oid in this controller's ObjectSpace. The
            // GroupReceipt field therefore refers to an object that fnEditFeeGroupReceipt can link
            // to and commit in that same space.
            GroupReceipt=ObjectSpace.FindObject<FeeGroupReceipt>(CriteriaOperator.Parse("Oid =? ", me.Oid));

            // The admission number and the date are shown but disabled, so neither the student nor
            // the date can change during an edit. The receipt box shows the header's
            // SequentialNumber.
            fShowFeeGroupReceipt.cboAdmissionNo.Text = GroupReceipt.StudentName.StudentName.AdmissionNo;
            fShowFeeGroupReceipt.cboAdmissionNo.Enabled = false;
           
            fShowFeeGroupReceipt.txtReceipt.Text = GroupReceipt.SequentialNumber.ToString();
            fShowFeeGroupReceipt.RecDt.DateTime =GroupReceipt.GroupReceiptDate;
            fShowFeeGroupReceipt.RecDt.Enabled = false;
            fShowFeeGroupReceipt.txtAmount.Text = GroupReceipt.Amountpaid.ToString();
            fShowFeeGroupReceipt.cboPaymentType.Text = GroupReceipt.PaymentType.Description;
            // Bank ledger, received bank name and cheque number are copied only when the header
            // has them, so empty header fields leave the dialog's defaults.
            if (GroupReceipt.BankName != null)
            fShowFeeGroupReceipt.cboBankName.Text = GroupReceipt.BankName.LedgerName;
            if (GroupReceipt.ReceivedChequeBankName != null)
                fShowFeeGroupReceipt.txtReceivedBankName.Text = GroupReceipt.ReceivedChequeBankName;   
            if (GroupReceipt.ChequeDDChallanNo != null)
            fShowFeeGroupReceipt.txtChequeNo.Text = GroupReceipt.ChequeDDChallanNo;
            if (GroupReceipt.ChequeDDChallanDate!=null)
            fShowFeeGroupReceipt.dctChequeDate.Text =GroupReceipt.ChequeDDChallanDate.ToString();
            fShowFeeGroupReceipt.AutoAdj.Checked = GroupReceipt.AutoAdjust;
             

            // A separate object space holds the FeeDueList rows built for display. Nothing in this
            // method commits that space, so these rows are not saved.
            IObjectSpace dueObjectSpace = Application.CreateObjectSpace();
            CollectionSource myCollection = new CollectionSource(dueObjectSpace, typeof(FeeDueList));

            // With loading disabled the collection does not fetch stored FeeDueList objects. The
            // grid then holds only the rows added below.
            if (myCollection.Collection is XPBaseCollection)
                ((XPBaseCollection)myCollection.Collection).LoadingEnabled = false;
          
            // When the dialog has no student the method returns here and the dialog is never
            // shown.
            if (fShowFeeGroupReceipt.myStudentName == null)
                return;

            AcademicYearMaster aMyYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid =?",fShowFeeGroupReceipt.objCurrentAcademicYear.Oid));
              
            School school = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid =?",fShowFeeGroupReceipt.objSchoolId.Oid));
            #region UpdateFeeAmounts
            // Func.UpdateStudentFeeDetails receives the student's Oid as text before the
            // StudentFeeDetails rows are read below.
            StudentSection studentName = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("Oid =?", fShowFeeGroupReceipt.myStudentName.Oid));
            Func.UpdateStudentFeeDetails(studentName.Oid.ToString());
            #endregion

            #region Displaying the FeeDue List
            // Keys of fees already placed in the grid. ListFeeDue equality compares only FeeIndex
            // and FeeName, so Contains finds a fee that is already listed no matter which receipt
            // detail it came from.
            List<ListFeeDue> FeeListDue = new List<ListFeeDue>();

            // Reads this header's existing details through mySession. Each one becomes a ticked
            // row that carries its FeeReceipt Oid and FeeReceiptDetail Oid as text.
            // fnEditFeeGroupReceipt later uses the detail Oid to update or delete that detail.
            var FDue2 = new XPCollection<FeeReceiptDetail>(mySession,CriteriaOperator.Parse("GroupReceipt=?", me.Oid),new SortProperty[]{});
            foreach (FeeReceiptDetail FeeDetail in FDue2)
            {
                FeeDueList fFeeDue;
                // These rows are created in a separate object space. They are marked IsAdd so
                // the dialog shows them as already on the receipt.
                fFeeDue = dueObjectSpace.CreateObject<FeeDueList>();
                fFeeDue.IsAdd = true;
                fFeeDue.FeeReceipt = FeeDetail.ReceiptNo.Oid.ToString();
                fFeeDue.FeeReceiptDetails = FeeDetail.Oid.ToString();
                fFeeDue.FeeType = FeeDetail.FeeType.ToString();
                fFeeDue.FeeIndex = FeeDetail.FeeIndex.Description;
                fFeeDue.FeeName = FeeDetail.FeeName.FeeName;
                fFeeDue.OptionalSubjectFee = true;
                fFeeDue.FeeAmount = FeeDetail.FeeAmount;
                fFeeDue.ConcessionAmount = FeeDetail.ConcessionAmount;
                fFeeDue.ExclusionAmount = FeeDetail.ExclusionAmount;
                fFeeDue.NetAmount = FeeDetail.NetAmount;
                fFeeDue.PaidAmount = FeeDetail.PaidAmount;
                fFeeDue.RefundAmount = FeeDetail.RefundAmount;
                // The balance shown for an existing line adds back what this receipt already pays,
                // so the row shows the amount owing before the receipt. Example: a
                // StudentFeeDetails balance of 200 and Payable of 300 show 500. When no
                // StudentFeeDetails row matches, the detail's own BalanceAmount is used instead.
                StudentFeeDetails studentFee = ObjectSpace.FindObject<StudentFeeDetails>(CriteriaOperator.Parse("StudentName= ? and AcademicYearId=? and SchoolId=? and FeeName = ? and FeeIndex =?", studentName, aMyYear, school, FeeDetail.FeeName, FeeDetail.FeeIndex));
                if (studentFee != null)
                fFeeDue.BalanceAmount = studentFee.BalanceAmount+FeeDetail.Payable;
                else
                fFeeDue.BalanceAmount = FeeDetail.BalanceAmount + FeeDetail.Payable;
                // PayableAmount starts at the stored Payable. On OK, fnEditFeeGroupReceipt
                // compares the grid value with the stored one and saves only when they differ.
                fFeeDue.PayableAmount=FeeDetail.Payable;
                myCollection.Add(fFeeDue);
                    
                // Records the fee once, so the second loop below will not list it again as an
                // unpaid fee.
                if (!FeeListDue.Contains(new ListFeeDue { FeeIndex = FeeDetail.FeeIndex.Description, FeeName = FeeDetail.FeeName.FeeName, FeeReceiptDetails = FeeDetail.Oid.ToString() }))
                {
                    FeeListDue.Add(new ListFeeDue { FeeIndex = FeeDetail.FeeIndex.Description, FeeName = FeeDetail.FeeName.FeeName, FeeReceiptDetails = FeeDetail.Oid.ToString() });
                }
            }


            // Adds the student's other fees for the dialog's year and school. Rows with a zero
            // balance or no FeeName are skipped, and so are fees already shown from this receipt.
            // The added rows start unticked and have no FeeReceiptDetails value, so the edit
            // treats them as new lines.
            var FDue = ObjectSpace.GetObjects<StudentFeeDetails>(CriteriaOperator.Parse("StudentName= ? and AcademicYearId=? and SchoolId=?",studentName,aMyYear,school));
            if (FDue == null)
                return;
            if (FDue.Count > 0)
            {
              
                foreach (StudentFeeDetails myrow in FDue)
                {
                    if (myrow.BalanceAmount != 0 && myrow.FeeName!= null)
                    {
                                // The new key is built without FeeReceiptDetails. That field plays
                                // no part in the equality test.
                                if (!FeeListDue.Contains(new ListFeeDue { FeeIndex = myrow.FeeIndex.Description, FeeName = myrow.FeeName.FeeName }))
                                {

                                    FeeDueList newDueRow;
                                    newDueRow = dueObjectSpace.CreateObject<FeeDueList>();
                                    newDueRow.IsAdd = false;
                                    newDueRow.priority = myrow.FeeName.priority;
                                    newDueRow.FeeType = myrow.FeeType.ToString();
                                    newDueRow.FeeIndex = myrow.FeeIndex.Description;
                                    newDueRow.FeeName = myrow.FeeName.FeeName;
                                    newDueRow.OptionalSubjectFee = false;
                                    newDueRow.FeeAmount = myrow.FeeAmount;
                                    newDueRow.ConcessionAmount = myrow.ConcessionAmt;
                                    newDueRow.ExclusionAmount = myrow.ExclusionAmount;
                                    newDueRow.NetAmount = myrow.NetAmount;
                                    newDueRow.PaidAmount = myrow.PaidAmount;
                                    newDueRow.RefundAmount = myrow.RefundAmount;
                                    newDueRow.BalanceAmount = myrow.BalanceAmount;
                                    if (myrow.BalanceAmount != 0)
                                    {
                                        myCollection.Add(newDueRow);
                                        FeeListDue.Add(new ListFeeDue { FeeIndex = myrow.FeeIndex.Description, FeeName = myrow.FeeName.FeeName, FeeReceiptDetails = myrow.Oid.ToString() });
                                    }
                                }
                    }
                }
            }

            #endregion
            // Rebinds the grid, sorts by column 7 and then column 8, and hides columns 1 to 6 and
            // 8. These are positional indexes, so they follow the column order produced by the
            // bound FeeDueList type.
            fShowFeeGroupReceipt.gcFeeDueList.DataSource = null;
            fShowFeeGroupReceipt.gcFeeDueList.DataSource = myCollection.Collection;
            fShowFeeGroupReceipt.gvFeeDueList.SortInfo.Add(fShowFeeGroupReceipt.gvFeeDueList.Columns[7], DevExpress.Data.ColumnSortOrder.Ascending);
            fShowFeeGroupReceipt.gvFeeDueList.SortInfo.Add(fShowFeeGroupReceipt.gvFeeDueList.Columns[8], DevExpress.Data.ColumnSortOrder.Ascending);
            fShowFeeGroupReceipt.gvFeeDueList.Columns[1].Visible = false;
            fShowFeeGroupReceipt.gvFeeDueList.Columns[2].Visible = false;
            fShowFeeGroupReceipt.gvFeeDueList.Columns[3].Visible = false;
            fShowFeeGroupReceipt.gvFeeDueList.Columns[4].Visible = false;
            fShowFeeGroupReceipt.gvFeeDueList.Columns[5].Visible = false;
            fShowFeeGroupReceipt.gvFeeDueList.Columns[6].Visible = false;
            fShowFeeGroupReceipt.gvFeeDueList.Columns[8].Visible = false;

         
            // Cancel returns without writing anything. The FeeDueList rows are left in their
            // uncommitted object space.
            DialogResult dialogResult = fShowFeeGroupReceipt.ShowDialog();

            if (dialogResult != DialogResult.OK)
            {
                return;
            }
         
            else
            {
                // Same hand-off as the new-receipt path: the static grid is set first, then the
                // worker runs while the wait form is open, and an exception closes the wait form
                // and shows its message.
                myGridView = fShowFeeGroupReceipt.gvFeeDueList;

                SplashScreenManager.ShowForm(typeof(WaitForm1));

                try
                {
                    fnEditFeeGroupReceipt();
                    SplashScreenManager.CloseForm();
                }
                catch (Exception ex)
                {
                    SplashScreenManager.CloseForm();
                    XtraMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK);
                    return;
                }
            }

        }

        #region Methods
        /// <summary>
        /// Writes the edited grid back row by row. A row from an existing detail updates Payable
        /// when it changed, or deletes the detail when Payable is zero or less. A row with no
        /// detail Oid and Payable above zero becomes a new FeeReceipt holding one FeeReceiptDetail,
        /// linked to the GroupReceipt header. The commit runs after every row, and a failed lookup
        /// returns at once with the earlier rows already committed.
        /// </summary>
        private void fnEditFeeGroupReceipt()
        {
            AcademicYearMaster aCurrentAcademicYear = null;
            School aSchool = null;
            StudentSection aStudent = null;
            FeeReceipt lastFeeReceipt = null;
            aCurrentAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid =?", fShowFeeGroupReceipt.objCurrentAcademicYear.Oid));
         
            aSchool= ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid =?", fShowFeeGroupReceipt.objSchoolId.Oid));
           
            aStudent=ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("Oid =?", fShowFeeGroupReceipt.myStudentName.Oid));
            // Without a DataLocation for CurrentDataInput() nothing is changed.
            DataLocation aDataInput = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
            if (aDataInput == null)
            {
                return;
            }
          
            // Finds the payment-type ConstantInfo whose Description equals the dialog's selected
            // item. A null result leaves PaymentType unset on new receipts and skips the bank
            // fields.
            ConstantInfo aPayment = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 77 and Description=?", fShowFeeGroupReceipt.cboPaymentType.SelectedItem));
            UserAccess aUserName = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
            AccountLedger BankAccountLedger = null;
            for (int i = 0; i < myGridView.RowCount; i++)
            {
                // Both cells are cast directly. FeeReceiptDetails must be a string or null, and
                // PayableAmount must hold a double, because a null there makes the unboxing cast
                // throw.
                string strFeeReceiptDetails = (string)myGridView.GetRowCellValue(i, "FeeReceiptDetails");
                double Payable = (double)myGridView.GetRowCellValue(i, "PayableAmount");
                if (strFeeReceiptDetails!=null)
                {
                    if (Payable > 0)
                    {
                        FeeReceiptDetail Details = ObjectSpace.FindObject<FeeReceiptDetail>(CriteriaOperator.Parse("Oid=?", strFeeReceiptDetails));
                        if (Details == null) return;
                    
                        // Saves only when the amount differs, so untouched lines are not written.
                        if (Details.Payable != Payable)
                        {
                            Details.Payable = Payable;
                           
                            Details.Save();
                        }
                    }
                    else
                    {
                        // A zero or negative payable on a line that already existed deletes that
                        // detail. If the detail can no longer be found, the whole method returns.
                        FeeReceiptDetail Details = ObjectSpace.FindObject<FeeReceiptDetail>(CriteriaOperator.Parse("Oid=?", strFeeReceiptDetails));
                        if (Details == null) return;
                        Details.Delete();
                    }
                 
                }
                else if (Payable > 0)
                {
                    // A new line finds its FeeMaster by the grid's FeeName text. If no master
                    // matches, the method stops and later rows are not processed.
                    string FeeText = (string)myGridView.GetRowCellValue(i, "FeeName");
              
                    FeeMaster aFeeName = ObjectSpace.FindObject<FeeMaster>(CriteriaOperator.Parse("FeeName=?", FeeText));
                    if (aFeeName==null)
                        return;

                    // Each new line gets its own FeeReceipt, with the fee's CollectOn as screen
                    // type. The insert path instead puts all lines with the same CollectOn on one
                    // receipt.
                    lastFeeReceipt = ObjectSpace.CreateObject<FeeReceipt>();
                    lastFeeReceipt.FeeReceiptScreenType = aFeeName.CollectOn;
                    lastFeeReceipt.ReceiptDate = fShowFeeGroupReceipt.RecDt.DateTime;
                    lastFeeReceipt.StudentName = aStudent;
                    if (aPayment!= null)
                    lastFeeReceipt.PaymentType = aPayment;

                    // For any payment type whose ShortDesc is not "C", the cheque number, cheque
                    // date and received bank name come from the dialog. The bank ledger is found
                    // by the school and the selected bank name. Convert.ToDateTime throws on empty
                    // or unparseable date text, and the caller's catch reports it.
                    if (aPayment != null && aPayment.ShortDesc != "C")
                    {
                        BankAccountLedger = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse("SchoolId = ? and LedgerName=?", aSchool, fShowFeeGroupReceipt.cboBankName.SelectedItem));

                        lastFeeReceipt.ChequeDDChallanNo = fShowFeeGroupReceipt.txtChequeNo.Text;
                        lastFeeReceipt.ChequeDDChallanDate = Convert.ToDateTime(fShowFeeGroupReceipt.dctChequeDate.Text);
                        lastFeeReceipt.ReceivedChequeBankName = fShowFeeGroupReceipt.txtReceivedBankName.Text;
                        if (BankAccountLedger != null)
                            lastFeeReceipt.BankName = BankAccountLedger;
                      
                    }
                    // Links the new receipt to the header being edited, so it is grouped with the
                    // header's existing receipts.
                    lastFeeReceipt.GroupReceipt = GroupReceipt;
                    lastFeeReceipt.DataInput = aDataInput;
                    lastFeeReceipt.SchoolId = aSchool;
                    if (aUserName.StaffName != null)
                        lastFeeReceipt.ReceiptPerson = aUserName.StaffName;
                             
                    lastFeeReceipt.AcademicYearId = aCurrentAcademicYear;
                    lastFeeReceipt.Save();

                 
                    // Finds the fee-index ConstantInfo by two values. constantName is the integer
                    // value of eFeeType.Month or eFeeType.Term, chosen from the row's FeeType text
                    // and written as a string. Description is the row's FeeIndex text. A null
                    // result leaves FeeIndex null on the detail.
                    ConstantInfo aFeeIndex = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = ? And Description = ?", ((string)myGridView.GetRowCellValue(i, "FeeType") == eFeeType.Month.ToString() ? (int)eFeeType.Month : (int)eFeeType.Term).ToString(), (string)myGridView.GetRowCellValue(i, "FeeIndex")));

                    if (lastFeeReceipt != null)
                    {
                        FeeReceiptDetail FeeDetail = ObjectSpace.CreateObject<FeeReceiptDetail>();
                        // Only FeeType text equal to "Term" maps to eFeeType.Term; any other text
                        // becomes Month. The index lookup above tests for "Month" first, so other
                        // text selects Term there.
                        FeeDetail.FeeType = ((string)myGridView.GetRowCellValue(i, "FeeType") == eFeeType.Term.ToString() ? eFeeType.Term : eFeeType.Month);
                        FeeDetail.ReceiptNo = lastFeeReceipt;
                        FeeDetail.FeeIndex = aFeeIndex;
                        FeeDetail.FeeName = aFeeName;
                        FeeDetail.OptionalSubjectFee = (bool)myGridView.GetRowCellValue(i, "OptionalSubjectFee");
                        FeeDetail.FeeAmount = (double)myGridView.GetRowCellValue(i, "FeeAmount");
                        FeeDetail.ConcessionAmount = (double)myGridView.GetRowCellValue(i, "ConcessionAmount");
                        FeeDetail.ExclusionAmount = (double)myGridView.GetRowCellValue(i, "ExclusionAmount");
                        FeeDetail.NetAmount = (double)myGridView.GetRowCellValue(i, "NetAmount");
                        FeeDetail.Payable = (double)myGridView.GetRowCellValue(i, "PayableAmount");
                        FeeDetail.GroupReceipt = GroupReceipt;

                        lastFeeReceipt.FeeReceiptDetails.Add(FeeDetail);
                    }
                }

                // The commit sits inside the row loop, so each row is committed by itself and a
                // later failure does not undo earlier rows.
                ObjectSpace.CommitChanges();
            }
        }
        /// <summary>
        /// Creates receipts from the ticked rows of the shared grid. Ticked rows are grouped by
        /// their fee's CollectOn value, and one FeeReceipt is made per group. All of them hang
        /// under one FeeGroupReceipt header when group receipts are set to All with bank challans.
        /// After each receipt is committed, LedgerBook entries may be posted. At the end the
        /// receipt report is printed, previewed or exported, and the printed receipts are flagged.
        /// </summary>
        private void fnInsertFeeGroupReceipt()
        {

            // Returns with nothing created when there is no grid, the grid has no rows, or the
            // dialog has no student.
            if (myGridView==null|| myGridView.RowCount==0)
                return;

          
            if (fShowFeeGroupReceipt.myStudentName == null)
                return;


            AcademicYearMaster aCurrentAcademicYear = null;
            School aSchool = null;
            StudentSection aStudent = null;
            FeeReceipt lastFeeReceipt = null;

            Session xpoSession = ((XPObjectSpace)(ObjectSpace)).Session;
            aCurrentAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid =?", fShowFeeGroupReceipt.objCurrentAcademicYear.Oid));
            aSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid =?", fShowFeeGroupReceipt.objSchoolId.Oid));
            aStudent = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("Oid =?", fShowFeeGroupReceipt.myStudentName.Oid));
            // Stops at the first ticked row. With none ticked, the return below leaves the
            // database untouched.
            intGridTrueValueCount = 0;

            for (int i = 0; i < myGridView.RowCount; i++)
            {
                if ((bool)myGridView.GetRowCellValue(i, "IsAdd"))
                {
                    intGridTrueValueCount++;
                    break;
                }
            }
            if (intGridTrueValueCount == 0)
            {
                return;
            }

            // UserChoice collects each distinct CollectOn text once, in the order first met.
            // Example: ticked fees collected on TuitionFeeReceipt, BusFeeReceipt and
            // TuitionFeeReceipt give two entries and so two receipts. The array has 10 slots, and
            // an eleventh distinct value makes SetValue throw.
            string[] UserChoice = new string[10];
            int UserChoiceCount = 0;
            for (int i = 0; i < myGridView.RowCount; i++)
            {
                if ((bool)myGridView.GetRowCellValue(i, "IsAdd"))
                {

                    string MyFeeName = (string)myGridView.GetRowCellValue(i, "FeeName");
                    FeeMaster aFeeName = ObjectSpace.FindObject<FeeMaster>(CriteriaOperator.Parse("FeeName=?", MyFeeName));
                    if (aFeeName==null)
                    return;
                  
                    // selectedItems holds one value, so string.Join returns that text unchanged
                    // and no "|" appears in the stored entry. The later comparisons with
                    // CollectOn.ToString() depend on this.
                    string[] selectedItems = new string[] { aFeeName.CollectOn.ToString() };
                    if (UserChoice.Contains(aFeeName.CollectOn.ToString()) == false)
                    {
                        string receiptTransactionType = string.Join("|", selectedItems);
                        UserChoice.SetValue(receiptTransactionType, UserChoiceCount);
                        UserChoiceCount++;
                    }
                }
            }

            // Changes the caption of the wait form, which the caller must already have opened.
            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Please Wait Create Receipt  ..........");

            DataLocation aDataInput = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
            if (aDataInput == null)
            {
                return;
            }
          
            // Payment-type lookup matches the edit path. A null result leaves PaymentType unset
            // and skips every bank field below.
            ConstantInfo aPayment = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 77 and Description=?", fShowFeeGroupReceipt.cboPaymentType.SelectedItem));
          

            UserAccess aUserName = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
            AccountLedger BankAccountLedger = null;

            FeeGroupReceipt lastFeeGroupReceipt = null;
            lastFeeGroupReceipt = null;
            // A FeeGroupReceipt header is created only when Captions.GroupReceipt is All and
            // Captions.ChallanType is Bank. Otherwise lastFeeGroupReceipt stays null. That null
            // later decides whether receipt Oids are collected and how the report is filtered.
            if (Captions.GroupReceipt == eGroupReceipt.All && Captions.ChallanType == eChallanType.Bank)
            {
                lastFeeGroupReceipt = ObjectSpace.CreateObject<FeeGroupReceipt>();
                 
                lastFeeGroupReceipt.GroupReceiptDate = fShowFeeGroupReceipt.RecDt.DateTime;
                lastFeeGroupReceipt.StudentName = aStudent;
                if (aPayment != null)
                {
                    lastFeeGroupReceipt.PaymentType = aPayment;
                    if (aPayment.ShortDesc != "C")
                    {
                        BankAccountLedger = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse("SchoolId = ? and LedgerName=?", aSchool, fShowFeeGroupReceipt.cboBankName.SelectedItem));

                        lastFeeGroupReceipt.ChequeDDChallanNo = fShowFeeGroupReceipt.txtChequeNo.Text;
                        lastFeeGroupReceipt.ChequeDDChallanDate = Convert.ToDateTime(fShowFeeGroupReceipt.dctChequeDate.Text);
                        lastFeeGroupReceipt.ReceivedChequeBankName = fShowFeeGroupReceipt.txtReceivedBankName.Text;
                        if (BankAccountLedger != null)
                        {
                            lastFeeGroupReceipt.BankName = BankAccountLedger;
                        }

                    }
                }
                lastFeeGroupReceipt.Amountpaid = Convert.ToDouble(fShowFeeGroupReceipt.txtAmount.Text);
                lastFeeGroupReceipt.DataInput = aDataInput;
                lastFeeGroupReceipt.SchoolId = aSchool;
                lastFeeGroupReceipt.UserInput = aUserName;
                if (aUserName.StaffName != null)
                    lastFeeGroupReceipt.ReceiptPerson = aUserName.StaffName;
                                   
                lastFeeGroupReceipt.AcademicYearId = aCurrentAcademicYear;
                lastFeeGroupReceipt.AutoAdjust = fShowFeeGroupReceipt.Auto.Checked;
                lastFeeGroupReceipt.Save();
                // The header is committed before any receipt is created, so it exists in the
                // database when the receipts and details refer to it.
                ObjectSpace.CommitChanges();

            }

            // objectkeys holds receipt Oid strings, at index j for the j-th CollectOn group. It
            // has 50 slots. Unused slots stay null and are passed along inside the In lists the
            // report filters use.
            string[] objectkeys = new string[50];
            int objectreceiptkeys = 0;

            // Turns the stored text back into the enum by comparing it with each listed member's
            // name. A text matching none of them leaves the field as it was, either from the
            // previous group or from an earlier ShowFeeDueList_Execute call.
            for (int j = 0; j < UserChoiceCount; j++)
            {
                if (UserChoice[j] == FeeReceiptScreenType.TuitionFeeReceipt.ToString())
                    FeeReceiptScreenType = FeeReceiptScreenType.TuitionFeeReceipt;
                if (UserChoice[j] == FeeReceiptScreenType.HostelReceipt.ToString())
                    FeeReceiptScreenType = FeeReceiptScreenType.HostelReceipt;
                if (UserChoice[j] == FeeReceiptScreenType.FineMaster.ToString())
                    FeeReceiptScreenType = FeeReceiptScreenType.FineMaster;
                if (UserChoice[j] == FeeReceiptScreenType.Library.ToString())
                    FeeReceiptScreenType = FeeReceiptScreenType.Library;
                if (UserChoice[j] == FeeReceiptScreenType.BusFeeReceipt.ToString())
                    FeeReceiptScreenType = FeeReceiptScreenType.BusFeeReceipt;
                if (UserChoice[j] == FeeReceiptScreenType.InventoryItem.ToString())
                    FeeReceiptScreenType = FeeReceiptScreenType.InventoryItem;
                if (UserChoice[j] == FeeReceiptScreenType.Others.ToString())
                    FeeReceiptScreenType = FeeReceiptScreenType.Others;
                if (UserChoice[j] == FeeReceiptScreenType.Rebate.ToString())
                    FeeReceiptScreenType = FeeReceiptScreenType.Rebate;
                if (UserChoice[j] == FeeReceiptScreenType.Rte.ToString())
                    FeeReceiptScreenType = FeeReceiptScreenType.Rte;
              

                // One receipt per CollectOn group. It carries the dialog's date, student, payment,
                // cheque and bank values, plus the school, year, data input and staff name.
                lastFeeReceipt = ObjectSpace.CreateObject<FeeReceipt>();
                lastFeeReceipt.FeeReceiptScreenType = FeeReceiptScreenType;
                lastFeeReceipt.ReceiptDate = fShowFeeGroupReceipt.RecDt.DateTime;
                lastFeeReceipt.StudentName = aStudent;
                if (aPayment != null)
                    lastFeeReceipt.PaymentType = aPayment;

                if (aPayment != null && aPayment.ShortDesc != "C")
                {
                    BankAccountLedger = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse("SchoolId = ? and LedgerName=?", aSchool, fShowFeeGroupReceipt.cboBankName.SelectedItem));

                    lastFeeReceipt.ChequeDDChallanNo = fShowFeeGroupReceipt.txtChequeNo.Text;
                    lastFeeReceipt.ChequeDDChallanDate = Convert.ToDateTime(fShowFeeGroupReceipt.dctChequeDate.Text);
                    lastFeeReceipt.ReceivedChequeBankName = fShowFeeGroupReceipt.txtReceivedBankName.Text;

                    if (BankAccountLedger != null)
                        lastFeeReceipt.BankName = BankAccountLedger;
                    
                }
                // The receipt is linked to the header under the same All-and-Bank condition that
                // created the header, so the link is never set to a header that was not made.
                if (Captions.GroupReceipt == eGroupReceipt.All && Captions.ChallanType == eChallanType.Bank)
                {
                    lastFeeReceipt.GroupReceipt = lastFeeGroupReceipt;
                }
                lastFeeReceipt.DataInput = aDataInput;
                lastFeeReceipt.SchoolId = aSchool;
                if (aUserName.StaffName != null)
                    lastFeeReceipt.ReceiptPerson = aUserName.StaffName;
               
                lastFeeReceipt.AcademicYearId = aCurrentAcademicYear;
                lastFeeReceipt.Save();



                // Scans the whole grid again for each group and attaches the ticked rows whose fee
                // CollectOn text equals UserChoice[j]. A missing FeeMaster ends the whole method
                // here, after the earlier groups have already been committed.
                for (int i = 0; i < myGridView.RowCount; i++)
                {
                    if ((bool)myGridView.GetRowCellValue(i, "IsAdd"))
                    {
                        string MyFeeName = (string)myGridView.GetRowCellValue(i, "FeeName");

                        FeeMaster aFeeName = ObjectSpace.FindObject<FeeMaster>(CriteriaOperator.Parse("FeeName=?", MyFeeName));
                        if (aFeeName==null) return;
                        // This comparison uses the same CollectOn.ToString() text that filled
                        // UserChoice. That is why the Join above must leave the text unchanged.
                        if (aFeeName.CollectOn.ToString() == UserChoice[j])
                        {
                            ConstantInfo aFeeIndex = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = ? And Description = ?", ((string)myGridView.GetRowCellValue(i, "FeeType") == eFeeType.Month.ToString() ? (int)eFeeType.Month : (int)eFeeType.Term).ToString(), (string)myGridView.GetRowCellValue(i, "FeeIndex")));

                            if (lastFeeReceipt != null)
                            {
                                FeeReceiptDetail FeeDetail = ObjectSpace.CreateObject<FeeReceiptDetail>();
                                FeeDetail.FeeType = ((string)myGridView.GetRowCellValue(i, "FeeType") == eFeeType.Term.ToString() ? eFeeType.Term : eFeeType.Month);
                                FeeDetail.ReceiptNo = lastFeeReceipt;
                                FeeDetail.FeeIndex = aFeeIndex;
                                FeeDetail.FeeName = aFeeName;
                                FeeDetail.OptionalSubjectFee = (bool)myGridView.GetRowCellValue(i, "OptionalSubjectFee");
                                FeeDetail.FeeAmount = (double)myGridView.GetRowCellValue(i, "FeeAmount");
                                FeeDetail.ConcessionAmount = (double)myGridView.GetRowCellValue(i, "ConcessionAmount");
                                FeeDetail.ExclusionAmount = (double)myGridView.GetRowCellValue(i, "ExclusionAmount");
                                FeeDetail.NetAmount = (double)myGridView.GetRowCellValue(i, "NetAmount");
                                FeeDetail.Payable = (double)myGridView.GetRowCellValue(i, "PayableAmount");
                                if (Captions.GroupReceipt == eGroupReceipt.All && Captions.ChallanType==eChallanType.Bank)
                                {

                                    FeeDetail.GroupReceipt = lastFeeGroupReceipt;
                                }

                                lastFeeReceipt.FeeReceiptDetails.Add(FeeDetail);

                            }

                        }
                    }
                }
                // Commits the receipt and its details before posting and printing, so the Oid
                // stored next belongs to a saved row.
                ObjectSpace.CommitChanges();
                // The receipt Oids are kept only when no group header was created. The print filters use
                // them as an In list, and a group print filters on the header instead.
                if (lastFeeGroupReceipt == null)
                {
                    objectkeys[j] = lastFeeReceipt.Oid.ToString();
                }
                // Reads the school's Settings row after each receipt. Without one the method
                // returns before any further group, the printing and the final fee update.
                ZalroTor.Module.BusinessObjects.Settings.Settings myAccounts = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Settings.Settings>(CriteriaOperator.Parse("SchoolId = ?",aSchool));
                   
                if (myAccounts == null)
                {
                    return;
                }
                // Post Ledger
                if (Captions.ShowAccounts && myAccounts.FeeReceipt != ePostLedger.NotPost)
                {
                    // Posting runs only when Captions.ShowAccounts is true and the Settings mode
                    // is not NotPost. The branches below handle the Detail and Header modes.
                    double BalanceAmount =0.0;
                    double DebitAmount = 0;
                    double CreditAmount = 0;
                    string strNarration = " FeeReceipt  : ";
                    string strNarrationGroup = " FeeReceipt  : ";
                    AccountLedger Account = null;

                    FeeReceipt feeReceipt = null;
                    feeReceipt = lastFeeReceipt;

                    AcademicYearMaster aMyacedamicYear3 = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                    // The finance year of every voucher comes from CurrentFinanceYearId(), not
                    // from the receipt date.
                    FinanceYearMaster aFinanceMyYear = ObjectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));
                    LedgerBook myAccountsList = null;

                    // Detail mode writes a pair of LedgerBook rows for each detail of this
                    // receipt: a debit and a credit of the detail's Payable, with VoucherSNo 1 and
                    // 2 and the same narration. For cash payments the counter account is the
                    // school's "Cash" ledger; otherwise it is the fee's AccountLedger. The fee's
                    // Ledger is the other side.
                    if (myAccounts.FeeReceipt == ePostLedger.Detail)
                    {
                        foreach (FeeReceiptDetail feeReceiptDetail in feeReceipt.FeeReceiptDetails)
                        {

                            // PaymentType is dereferenced here, so posting needs a payment type. A
                            // receipt saved without one throws, and the caller shows the message.
                            if (feeReceipt.PaymentType.ShortDesc == "C")
                            {
                                // A fee without the ledgers it needs shows a message and returns.
                                // That return also skips the remaining groups, printing, and the
                                // final UpdateStudentFeeDetails call.
                                if (feeReceiptDetail.FeeName.Ledger == null)
                                {
                                    MessageBox.Show("Please Enter Challan / Bank ( Or )  Ledger ");
                                    return;
                                }

                                // The Cash ledger is found by the fixed name "Cash" and by the
                                // school Oid written into the criteria text.
                                AccountLedger aLedger = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse(string.Format("[LedgerName] = '{0}' And SchoolId = '{1}'", "Cash", aSchool.Oid)));
                              
                             
                                    Account = aLedger;
                            }
                            else
                            {
                                // Non-cash payments need both the fee's Ledger and its
                                // AccountLedger. The same message and early return apply when
                                // either is missing.
                                if (feeReceiptDetail.FeeName.Ledger == null || feeReceiptDetail.FeeName.AccountLedger == null)
                                {
                                    MessageBox.Show("Please Enter Challan / Bank ( Or )  Ledger ");
                                    return;
                                }

                                Account = feeReceiptDetail.FeeName.AccountLedger;
                         
                            }
                            
                            BalanceAmount = feeReceiptDetail.Payable;
                            // The narration holds the receipt number, student, fee name, amount,
                            // payment type and reference. It is also the key used to find earlier
                            // entries for the same line. Example: a detail paying 500 gives text
                            // containing ": 500/" followed by the payment type.
                            strNarration = feeReceipt.ReceiptNo + " ( " + feeReceipt.StudentName.StudentName + "/" + feeReceiptDetail.FeeName.FeeName + " : " + feeReceiptDetail.Payable.ToString() + "/" + feeReceipt.PaymentType + "/" + feeReceipt.ReferenceNo + " ) ";

                            // Earlier entries with the same voucher number, school and narration
                            // are deleted through the XPO session before new ones are written, so
                            // posting the same line again replaces it rather than doubling it. The
                            // FindObject only tests whether any exist, and the XPCollection
                            // fetches them all for deletion.
                            LedgerBook aLedgerDelete = ObjectSpace.FindObject<LedgerBook>(CriteriaOperator.Parse("[VoucherNo] = ? And VoucherName = 'FeeReceipt' And SchoolId = ? and Narration=?", Convert.ToString(feeReceipt.ReceiptCode), aSchool.Oid.ToString(), strNarration));

                            if (aLedgerDelete != null)
                            {
                                using (var myVM = new XPCollection<LedgerBook>(xpoSession, CriteriaOperator.Parse("[VoucherNo] = ? And VoucherName = 'FeeReceipt' And SchoolId = ? and Narration=?", Convert.ToString(feeReceipt.ReceiptCode), aSchool.Oid.ToString(), strNarration)))
                                {
                                    xpoSession.Delete(myVM);
                                }
                            }

                            // A cancelled receipt has its matching old entries removed but gets no
                            // new ones, and the method returns at this point.
                            if (feeReceipt.Cancel)
                                return;
                            int VoucherSNo = 1;
                           
                            // The variable is reused to create new rows. In the first row
                            // AccountLedger is the fee's Ledger, while LedgerName and GroupName
                            // come from Account, and the amount is a debit.
                            aLedgerDelete = ObjectSpace.CreateObject<LedgerBook>();
                            aLedgerDelete.VoucherNo = feeReceipt.ReceiptCode;
                            aLedgerDelete.VoucherDate = feeReceipt.ReceiptDate;
                            aLedgerDelete.AccountLedger = feeReceiptDetail.FeeName.Ledger;
                            aLedgerDelete.VoucherName = "FeeReceipt";
                            aLedgerDelete.VoucherSNo = VoucherSNo;
                            aLedgerDelete.DebitAmount = BalanceAmount;
                            aLedgerDelete.CreditAmount = 0;
                            aLedgerDelete.Narration = strNarration;
                            aLedgerDelete.GroupName = Account.GroupName;
                            aLedgerDelete.LedgerName = Account;
                            aLedgerDelete.IsAdvance = true;
                            aLedgerDelete.VoucherType = 0;
                            aLedgerDelete.FinanceYearId = aFinanceMyYear;
                            aLedgerDelete.DataInput = aDataInput;
                            aLedgerDelete.SchoolId = aSchool;

                            // The second row swaps the two ledgers: Account becomes AccountLedger,
                            // the fee Ledger becomes LedgerName, and the same amount is a credit.
                            // The two rows therefore balance.
                            VoucherSNo = VoucherSNo + 1;
                            aLedgerDelete = ObjectSpace.CreateObject<LedgerBook>();
                            aLedgerDelete.VoucherNo = feeReceipt.ReceiptCode;
                            aLedgerDelete.VoucherDate = feeReceipt.ReceiptDate;
                            aLedgerDelete.AccountLedger = Account;
                            aLedgerDelete.VoucherName = "FeeReceipt";
                            aLedgerDelete.VoucherSNo = VoucherSNo;
                            aLedgerDelete.DebitAmount = 0;
                            aLedgerDelete.CreditAmount = BalanceAmount;
                            aLedgerDelete.Narration = strNarration;
                            aLedgerDelete.GroupName = feeReceiptDetail.FeeName.Ledger.GroupName;
                            aLedgerDelete.LedgerName = feeReceiptDetail.FeeName.Ledger;
                            aLedgerDelete.IsAdvance = true;
                            aLedgerDelete.VoucherType = 0;
                            aLedgerDelete.FinanceYearId = aFinanceMyYear;
                            aLedgerDelete.SchoolId = aSchool;
                            aLedgerDelete.DataInput = aDataInput;

                            // Only the second row gets an explicit Save. The first row was created
                            // in the same object space, so CommitChanges writes both.
                            aLedgerDelete.Save();
                            ObjectSpace.CommitChanges();

                        }
                    }
                    else if (myAccounts.FeeReceipt == ePostLedger.Header)
                    {
                        // In header mode every FeeReceipt voucher for the receipt date is deleted
                        // and rebuilt from the school's non-cancelled receipts of that date. Cash details
                        // are summed per fee ledger against "Cash". For example, cash details of
                        // 500 and 300 on one ledger become one debit and one credit of 800 each.
                        myAccountsList = ObjectSpace.FindObject<LedgerBook>(CriteriaOperator.Parse("[VoucherDate] = ? And VoucherName = 'FeeReceipt' And SchoolId = ? ", Convert.ToDateTime(feeReceipt.ReceiptDate), aSchool.Oid));
                        // All FeeReceipt entries of the school on that date are deleted before
                        // rebuilding. The totals written below then replace the old ones instead
                        // of adding to them.
                        if (myAccountsList != null)
                        {
                            using (var myVM = new XPCollection<LedgerBook>(xpoSession, CriteriaOperator.Parse("[VoucherDate] = ? And VoucherName = 'FeeReceipt' And SchoolId = ?", Convert.ToDateTime(feeReceipt.ReceiptDate), aSchool.Oid)))
                            {
                                xpoSession.Delete(myVM);
                            }
                        }
                        // Cash side: each distinct fee Ledger among the day's non-cancelled cash
                        // details gets one summed pair of rows, set against the Cash ledger.
                        AccountLedger aLedgerCash = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse(string.Format("[LedgerName] = '{0}' And SchoolId = '{1}'", "Cash", aSchool.Oid)));
                        LedgerBook aLedgerDel = null;
                        Account = aLedgerCash;
                        // Loaded through the XPO session, filtered on the receipt date, a Cancel
                        // flag that is not set, payment ShortDesc "C" and the school. Distinct
                        // then leaves one entry per fee Ledger object.
                        var myCashReceiptDetails = new XPCollection<FeeReceiptDetail>(xpoSession, CriteriaOperator.Parse("ReceiptNo.ReceiptDate = ? and ReceiptNo.Cancel='False'  and ReceiptNo.PaymentType.ShortDesc = ? and ReceiptNo.SchoolId = ? ", feeReceipt.ReceiptDate, "C", aSchool.Oid), new SortProperty[0]);
                        AccountLedger[] rows = myCashReceiptDetails.AsEnumerable().Select(row => row.FeeName.Ledger).Distinct().ToArray();
                        foreach (AccountLedger rowDetail in rows)
                        {

                            DebitAmount = 0;
                            strNarration = "FeeReceipt : ";

                            // Sums Payable for that ledger through the object space, which already
                            // holds the receipt committed above, and appends each detail's text to
                            // the narration.
                            var myList = ObjectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse("ReceiptNo.ReceiptDate = ? and ReceiptNo.Cancel='False'  and ReceiptNo.PaymentType.ShortDesc = ? and FeeName.Ledger=? and ReceiptNo.SchoolId = ?", feeReceipt.ReceiptDate, "C", rowDetail, aSchool.Oid));
                            if (myList != null)
                            {
                                foreach (FeeReceiptDetail row in myList)
                                {
                                    DebitAmount = DebitAmount + row.Payable;
                                    strNarration = strNarration + " " + row.ReceiptNo + " ( " + row.ReceiptNo.StudentName.StudentName + "/" + row.FeeName.FeeName + " : " + row.Payable.ToString() + "/" + row.ReceiptNo.PaymentType + "/" + row.ReceiptNo.ReferenceNo + " ) ";
                                }
                            }
                            // Both rows carry the triggering receipt's ReceiptCode, date and
                            // DataInput, although the amount covers every cash receipt of the day
                            // for that ledger.
                            int VoucherSNo = 1;

                            aLedgerDel = ObjectSpace.CreateObject<LedgerBook>();
                            aLedgerDel.VoucherNo = feeReceipt.ReceiptCode;
                            aLedgerDel.VoucherDate = feeReceipt.ReceiptDate;
                            aLedgerDel.AccountLedger = rowDetail;
                            aLedgerDel.VoucherName = "FeeReceipt";
                            aLedgerDel.VoucherSNo = VoucherSNo;
                            aLedgerDel.DebitAmount = DebitAmount;
                            aLedgerDel.CreditAmount = 0;
                            aLedgerDel.Narration = strNarration;
                            aLedgerDel.GroupName = Account.GroupName;
                            aLedgerDel.LedgerName = Account;
                            aLedgerDel.IsAdvance = true;
                            aLedgerDel.VoucherType = 0;
                            aLedgerDel.DataInput = feeReceipt.DataInput;
                            aLedgerDel.FinanceYearId = aFinanceMyYear;
                            aLedgerDel.SchoolId = aSchool;

                            VoucherSNo = VoucherSNo + 1;
                            aLedgerDel = ObjectSpace.CreateObject<LedgerBook>();
                            aLedgerDel.VoucherNo = feeReceipt.ReceiptCode;
                            aLedgerDel.VoucherDate = feeReceipt.ReceiptDate;

                            aLedgerDel.AccountLedger = Account;
                            aLedgerDel.VoucherName = "FeeReceipt";
                            aLedgerDel.VoucherSNo = VoucherSNo;
                            aLedgerDel.DebitAmount = 0;
                            aLedgerDel.CreditAmount = DebitAmount;
                            aLedgerDel.Narration = strNarration;
                            aLedgerDel.GroupName = rowDetail.GroupName;
                            aLedgerDel.LedgerName = rowDetail;
                            aLedgerDel.IsAdvance = true;
                            aLedgerDel.VoucherType = 0;
                            aLedgerDel.FinanceYearId = aFinanceMyYear;
                            aLedgerDel.DataInput = feeReceipt.DataInput;
                            aLedgerDel.SchoolId = aSchool;
                            aLedgerDel.Save();
                            ObjectSpace.CommitChanges();
                        }
                        // Non-cash side: details with a payment ShortDesc other than "C" are
                        // grouped first by fee Ledger and then by fee AccountLedger. Each pair of
                        // ledgers gets one summed pair of rows. Example: bank details of 1000 and
                        // 250 on the same pair give a 1250 debit and a 1250 credit.
                        var myNonCashReceiptDetails = new XPCollection<FeeReceiptDetail>(xpoSession, CriteriaOperator.Parse(" ReceiptNo.ReceiptDate = ? and ReceiptNo.Cancel='False'  and ReceiptNo.PaymentType.ShortDesc != ? and ReceiptNo.SchoolId = ? ", feeReceipt.ReceiptDate, "C", aSchool.Oid), new SortProperty[0]);
                        AccountLedger[] accRow = myNonCashReceiptDetails.AsEnumerable().Select(row => row.FeeName.Ledger).Distinct().ToArray();
                        foreach (AccountLedger accLedger in accRow)
                        {
                            var bankRow = new XPCollection<FeeReceiptDetail>(xpoSession, CriteriaOperator.Parse("ReceiptNo.ReceiptDate = ? and ReceiptNo.Cancel='False'  and ReceiptNo.PaymentType.ShortDesc != ? and FeeName.Ledger=? and ReceiptNo.SchoolId = ?", feeReceipt.ReceiptDate, "C", accLedger, aSchool.Oid), new SortProperty[] { });
                            AccountLedger[] bankAccRow = bankRow.AsEnumerable().Select(row => row.FeeName.AccountLedger).Distinct().ToArray();
                            foreach (AccountLedger bankAcc in bankAccRow)
                            {

                                CreditAmount = 0;
                                strNarrationGroup = " FeeReceipt :";


                                // Sums only the details that match both ledgers. A fee Ledger
                                // whose fees use two AccountLedgers therefore gives two separate
                                // pairs.
                                var myList = ObjectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse("ReceiptNo.ReceiptDate = ? and ReceiptNo.Cancel='False'  and ReceiptNo.PaymentType.ShortDesc != ?  and FeeName.Ledger=? and FeeName.AccountLedger=? and ReceiptNo.SchoolId = ?", feeReceipt.ReceiptDate, "C", accLedger, bankAcc, aSchool.Oid));
                                if (myList != null)
                                {
                                    foreach (FeeReceiptDetail row in myList)
                                    {
                                        CreditAmount = CreditAmount + row.Payable;
                                        strNarrationGroup = strNarrationGroup + " " + row.ReceiptNo + " ( " + row.ReceiptNo.StudentName.StudentName + "/" + row.FeeName.FeeName + " : " + row.Payable.ToString() + "/" + row.ReceiptNo.PaymentType + "/" + row.ReceiptNo.ReferenceNo + " ) ";
                                    }
                                }

                                // The first row debits the total with bankAcc as LedgerName and
                                // accLedger as AccountLedger. The second credits it with the two
                                // swapped, the same layout as the cash pair.
                                int VoucherSNo = 1;

                                aLedgerDel = ObjectSpace.CreateObject<LedgerBook>();
                                aLedgerDel.VoucherNo = feeReceipt.ReceiptCode;
                                aLedgerDel.VoucherDate = feeReceipt.ReceiptDate;

                                aLedgerDel.AccountLedger = accLedger;
                                aLedgerDel.VoucherName = "FeeReceipt";
                                aLedgerDel.VoucherSNo = VoucherSNo;
                                aLedgerDel.DebitAmount = CreditAmount;
                                aLedgerDel.CreditAmount = 0;
                                aLedgerDel.Narration = strNarrationGroup;
                                aLedgerDel.GroupName = bankAcc.GroupName;
                                aLedgerDel.LedgerName = bankAcc;
                                aLedgerDel.IsAdvance = true;
                                aLedgerDel.VoucherType = 0;
                                aLedgerDel.FinanceYearId = aFinanceMyYear;
                                aLedgerDel.DataInput = feeReceipt.DataInput;
                                aLedgerDel.SchoolId = aSchool;

                                VoucherSNo = VoucherSNo + 1;
                                aLedgerDel = ObjectSpace.CreateObject<LedgerBook>();
                                aLedgerDel.VoucherNo = feeReceipt.ReceiptCode;
                                aLedgerDel.VoucherDate = feeReceipt.ReceiptDate;

                                aLedgerDel.AccountLedger = bankAcc;
                                aLedgerDel.VoucherName = "FeeReceipt";
                                aLedgerDel.VoucherSNo = VoucherSNo;
                                aLedgerDel.DebitAmount = 0;
                                aLedgerDel.CreditAmount = CreditAmount;
                                aLedgerDel.Narration = strNarrationGroup;
                                aLedgerDel.GroupName = accLedger.GroupName;
                                aLedgerDel.LedgerName = accLedger;
                                aLedgerDel.IsAdvance = true;
                                aLedgerDel.VoucherType = 0;
                                aLedgerDel.FinanceYearId = aFinanceMyYear;
                                aLedgerDel.DataInput = feeReceipt.DataInput;
                                aLedgerDel.SchoolId = aSchool;
                                aLedgerDel.Save();
                                ObjectSpace.CommitChanges();

                            }
                        }
                    }
                }

            }
            // The report name depends on the view: FeeGrpReceipt_RPrint on FeeGroupReceipt views
            // and FeeReceipt_RPrint elsewhere. Every ReportData with that Name is handled in the
            // loop below.
            string FeeReceiptPath = "FeeReceipt_RPrint";
            if (View.ObjectTypeInfo.Type == typeof(FeeGroupReceipt)){
                FeeReceiptPath = "FeeGrpReceipt_RPrint";
            }
            CriteriaOperator reportCriteria;
            var reports = ObjectSpace.GetObjects<ReportData>(new BinaryOperator("Name", FeeReceiptPath));
            if (reports != null)
            {
                // RTE students get no printing and no Print flag, but the fee update after this
                // block still runs for them.
                if (!aStudent.RTE)
                {

                    foreach (ReportData search in reports)
                    {
                        // A second lookup by ReportName. Direct mode prints from this object,
                        // while Preview and View use the ReportData found by name.
                        ReportData report = ObjectSpace.FindObject<ReportData>(new BinaryOperator("ReportName", search.ReportName));
                        if (report != null)
                        {
                            // The FeeGroupReceipt branch and the other branch follow the same
                            // GroupReceiptPrintingType rules. They differ only in the PDF file
                            // name used in View mode.
                            if (View.ObjectTypeInfo.Type == typeof(FeeGroupReceipt))
                            {
                                // Direct mode loads the report into a short-lived object space and
                                // prints it with a text filter. With a header the filter is the
                                // header's Oid; without one it is the In list of collected receipt
                                // Oids.
                                if (Captions.GroupReceiptPrintingType == ePrintingType.Direct)
                                {
                                    // Print the report without showing the preview window.
                                    using (IObjectSpace reportObjectSpace = Application.CreateObjectSpace())
                                    {
                                        XafReport r;

                                        r = (XafReport)report.LoadReport(reportObjectSpace);
                                        if (lastFeeGroupReceipt != null)
                                            r.Filtering.Filter = CriteriaOperator.Parse("GroupReceipt.Oid = ?", lastFeeGroupReceipt.Oid).ToString();
                                        else
                                            r.Filtering.Filter = new InOperator("Oid", objectkeys).ToString();
                                        r.Print();

                                    }

                                }
                                else if (Captions.GroupReceiptPrintingType == ePrintingType.Preview)
                                {
                                    // Preview goes through XAF's ReportServiceController and uses
                                    // the same choice between the header criterion and the In
                                    // list.
                                    if (lastFeeGroupReceipt != null)
                                        Frame.GetController<ReportServiceController>().ShowPreview(search, new BinaryOperator("GroupReceipt", lastFeeGroupReceipt.Oid));
                                    else
                                        Frame.GetController<ReportServiceController>().ShowPreview(search, new InOperator("Oid", objectkeys));
                                }
                                else if (Captions.GroupReceiptPrintingType == ePrintingType.View)
                                {
                                    // View mode sets the receipts matching the criteria as the
                                    // data source and exports a PDF to the temp folder. It also
                                    // exports to Captions.CopyFolder\POPdf when that setting is
                                    // not empty, then opens the temp file through the shell's
                                    // default program.
                                    XtraReport r = new XtraReport();
                                    MemoryStream report1 = new MemoryStream();
                                    r = search.LoadReport(ObjectSpace);
                                    if (lastFeeGroupReceipt != null)
                                        reportCriteria = CriteriaOperator.Parse("GroupReceipt = ?", lastFeeGroupReceipt);
                                    else
                                        reportCriteria = new InOperator("Oid", objectkeys);

                                    IList<FeeReceipt> detailfeereceipt = ObjectSpace.GetObjects<FeeReceipt>(reportCriteria);

                                    r.DataSource = detailfeereceipt;
                                    
                                    // The temp folder comes from the "temp" environment variable.
                                    // The file name is fixed, so each export overwrites the
                                    // previous one.
                                    string PdfPath = System.Environment.GetEnvironmentVariable("temp");

                                    if (Captions.CopyFolder != "")
                                        r.ExportToPdf(Captions.CopyFolder + "\\POPdf\\FeeGroupReceipt.pdf");
                                    r.ExportToPdf(PdfPath + "\\FeeGroupReceipt.pdf", r.ExportOptions.Pdf);
                                    r.ExportToPdf(report1);
                                    System.Diagnostics.Process.Start(PdfPath + "\\FeeGroupReceipt.pdf");


                                }
                                //Marked Print
                                if (Captions.GroupReceiptPrintingType != ePrintingType.NoPrint)
                                {
                                    // Flags each receipt matched by the same criteria as printed.
                                    // This uses a separate UnitOfWork on the session's data layer,
                                    // so the flag is committed apart from the object space. Save
                                    // receives the whole collection on each pass, and one
                                    // CommitChanges writes it.
                                    using (UnitOfWork nestedUoW = new UnitOfWork(xpoSession.DataLayer))
                                    {
                                        if (lastFeeGroupReceipt != null)
                                            reportCriteria = new BinaryOperator("GroupReceipt", lastFeeGroupReceipt.Oid);
                                        else
                                            reportCriteria = new InOperator("Oid", objectkeys);
                                        var myReceipts = new XPCollection<FeeReceipt>(nestedUoW, reportCriteria, new SortProperty[] { });
                                        foreach (FeeReceipt feeReceipt in myReceipts)
                                        {
                                            feeReceipt.Print = true;
                                            nestedUoW.Save(myReceipts);
                                        }
                                        nestedUoW.CommitChanges();
                                    }
                                }
                            }
                            else
                            {
                                    // Same Direct, Preview and View handling for other views; only
                                    // the exported file is named FeeReceipt.pdf.
                                    if (Captions.GroupReceiptPrintingType == ePrintingType.Direct)
                                    {
                                        // Print the report without showing the preview window.
                                        using (IObjectSpace reportObjectSpace = Application.CreateObjectSpace())
                                        {
                                            XafReport r;

                                            r = (XafReport)report.LoadReport(reportObjectSpace);
                                            if (lastFeeGroupReceipt != null)
                                                r.Filtering.Filter = CriteriaOperator.Parse("GroupReceipt.Oid = ?", lastFeeGroupReceipt.Oid).ToString();
                                            else
                                                r.Filtering.Filter = new InOperator("Oid", objectkeys).ToString();
                                            r.Print();

                                        }

                                    }
                                    else if (Captions.GroupReceiptPrintingType == ePrintingType.Preview)
                                    {
                                        if (lastFeeGroupReceipt != null)
                                            Frame.GetController<ReportServiceController>().ShowPreview(search, new BinaryOperator("GroupReceipt", lastFeeGroupReceipt.Oid));
                                        else
                                            Frame.GetController<ReportServiceController>().ShowPreview(search, new InOperator("Oid", objectkeys));
                                    }
                                    else if (Captions.GroupReceiptPrintingType == ePrintingType.View)
                                    {
                                        XtraReport r = new XtraReport();
                                        MemoryStream report1 = new MemoryStream();
                                        r = search.LoadReport(ObjectSpace);
                                        if (lastFeeGroupReceipt != null)
                                            reportCriteria = CriteriaOperator.Parse("GroupReceipt = ?", lastFeeGroupReceipt);
                                        else
                                            reportCriteria = new InOperator("Oid", objectkeys);
                                        IList<FeeReceipt> detailfeereceipt = ObjectSpace.GetObjects<FeeReceipt>(reportCriteria);

                                        r.DataSource = detailfeereceipt;

                                        string PdfPath = System.Environment.GetEnvironmentVariable("temp");

                                        if (Captions.CopyFolder != "")
                                            r.ExportToPdf(Captions.CopyFolder + "\\POPdf\\FeeReceipt.pdf");
                                        r.ExportToPdf(PdfPath + "\\FeeReceipt.pdf", r.ExportOptions.Pdf);
                                        r.ExportToPdf(report1);
                                        System.Diagnostics.Process.Start(PdfPath + "\\FeeReceipt.pdf");
                                    }
                                    //Marked Print
                                    if (Captions.GroupReceiptPrintingType != ePrintingType.NoPrint)
                                    {
                                        // Same Print flagging as the group branch, skipped when
                                        // the printing type is NoPrint.
                                        using (UnitOfWork nestedUoW = new UnitOfWork(xpoSession.DataLayer))
                                        {
                                            if (lastFeeGroupReceipt != null)
                                                reportCriteria = new BinaryOperator("GroupReceipt", lastFeeGroupReceipt.Oid);
                                            else
                                                reportCriteria = new InOperator("Oid", objectkeys);
                                            var myReceipts = new XPCollection<FeeReceipt>(nestedUoW, reportCriteria, new SortProperty[] { });
                                            foreach (FeeReceipt feeReceipt in myReceipts)
                                            {
                                                feeReceipt.Print = true;
                                                nestedUoW.Save(myReceipts);
                                            }
                                            nestedUoW.CommitChanges();

                                        }
                                   
                                    }

                        }
                    }
                }
                }
            }
            // Runs at the end of every path that gets this far, passing the student's Oid as text.
            // The early returns above skip it.
            Func.UpdateStudentFeeDetails(aStudent.Oid.ToString());
        }
        private void DetailView_SelectionChanged(object sender, EventArgs e)
        {
            UpdateDetailView();
        }
        /// <summary>
        /// Decides whether the Fee Due List action shows on a receipt detail view. With
        /// GroupReceipt None it shows whenever a student is set or there are no details. With group
        /// receipts on it shows only to an administrator on a receipt with no details. A receipt
        /// that has details but no student hides it.
        /// </summary>
        private void UpdateDetailView() {
            if (View.CurrentObject == null)
                return;

            // Each branch passes a type test rather than a plain true, so on a detail view of
            // another type the action stays off.
            if (((FeeReceipt)View.CurrentObject).StudentName != null || ((FeeReceipt)View.CurrentObject).FeeReceiptDetails.Count == 0)
            {
                if (Captions.GroupReceipt == eGroupReceipt.None)
                {
                    actionFeeReceiptDetailView.Active.SetItemValue("ObjectType1", View.ObjectTypeInfo.Type == typeof(FeeReceipt));
                }
                else if (((FeeReceipt)View.CurrentObject).FeeReceiptDetails.Count == 0 &&  Captions.IsAdministrator)
                {
                    actionFeeReceiptDetailView.Active.SetItemValue("ObjectType1", View.ObjectTypeInfo.Type == typeof(FeeReceipt));
                }
                else
                {
                    actionFeeReceiptDetailView.Active.SetItemValue("ObjectType1", false);
                }
            }
            else
            {
                actionFeeReceiptDetailView.Active.SetItemValue("ObjectType1", false);
            }
        }
      
        /// <summary>
        /// Fills the current receipt from the due-list dialog. It first checks the student's hostel
        /// and transport flags against the receipt's screen type, then shows the candidate rows,
        /// deletes the receipt's existing details, adds a detail for each ticked row, and
        /// recalculates when any detail exists. Nothing is committed here; the changes wait in the
        /// detail view's object space.
        /// </summary>
        private void ShowFeeDueList_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // The receipt's own session is saved for the XPCollections that fnShowFueDueList
            // builds.
            mySession = ((FeeReceipt)e.CurrentObject).Session;

            myStudentName = ((FeeReceipt)e.CurrentObject).StudentName;

            if (myStudentName == null)
            {
                XtraMessageBox.Show("Student Name Not Selected", "Infomation", MessageBoxButtons.OK);
            }
            else
            {
                FeeReceiptScreenType = ((FeeReceipt)e.CurrentObject).FeeReceiptScreenType;
                currentobj = ((FeeReceipt)e.CurrentObject);

                // Hostel receipts need the student's Hostel flag. Bus receipts need both Transport
                // and a BusStopName. A failed check shows a message and leaves the receipt
                // unchanged.
                if (!myStudentName.Hostel && FeeReceiptScreenType == FeeReceiptScreenType.HostelReceipt)
                {

                    XtraMessageBox.Show("This Student Not Choose Hostel", "Infomation", MessageBoxButtons.OK);
                }
                else
                  if ((myStudentName.BusStopName == null || !myStudentName.Transport) && FeeReceiptScreenType == FeeReceiptScreenType.BusFeeReceipt)
                {
                    XtraMessageBox.Show("This Student Not Choose Transport Or Bus Stop Name", "Infomation", MessageBoxButtons.OK);
                }
                else
                {

                    // Starting with an empty GridView means that an early return in
                    // fnShowFueDueList, or a cancelled dialog, leaves RowCount at 0. The handler
                    // then stops before touching the receipt.
                    myGridView = new GridView();

                    fnShowFueDueList();

                    if (myGridView == null || myGridView.RowCount == 0)
                    {
                        return;
                    }

                    // With no ticked row the handler returns before deleting anything, so the
                    // receipt keeps its existing lines.
                    intGridTrueValueCount = 0;

                    for (int i = 0; i < myGridView.RowCount; i++)
                    {
                        if ((bool)myGridView.GetRowCellValue(i, "IsAdd"))
                        {
                            intGridTrueValueCount++;
                            break;
                        }
                    }
                    if (intGridTrueValueCount == 0)
                    {
                        return;
                    }
                    // Existing details are deleted one at a time from index 0 before the ticked
                    // rows are added.
                    if (((FeeReceipt)e.CurrentObject).FeeReceiptDetails.Count > 0)
                        for (int i=0; i<=((FeeReceipt)e.CurrentObject).FeeReceiptDetails.Count; i++)
                        {
                            (((FeeReceipt)e.CurrentObject).FeeReceiptDetails[0]).Delete(); if (((FeeReceipt)e.CurrentObject).FeeReceiptDetails.Count == 1 || i >= ((FeeReceipt)e.CurrentObject).FeeReceiptDetails.Count) { i = 0; }
                        }

                    for (int i = 0; i < myGridView.RowCount; i++)
                    {
                        if ((bool)myGridView.GetRowCellValue(i, "IsAdd"))
                        {
                            // Same fee-index lookup as the group paths. It uses the row's FeeType
                            // text to choose the constant group value and the FeeIndex text as
                            // Description.
                            ConstantInfo aFeeIndex = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = ? And Description = ?", ((string)myGridView.GetRowCellValue(i, "FeeType") == eFeeType.Month.ToString() ? (int)eFeeType.Month : (int)eFeeType.Term).ToString(), (string)myGridView.GetRowCellValue(i, "FeeIndex")));
                            string MyFeeName = (string)myGridView.GetRowCellValue(i, "FeeName");

                            FeeMaster aFeeName = ObjectSpace.FindObject<FeeMaster>(CriteriaOperator.Parse("FeeName=?", MyFeeName));
                            // A row whose fee name matches no FeeMaster is skipped and the loop
                            // goes on; the group paths return at this point instead.
                            if (aFeeName != null)
                            {


                                FeeReceiptDetail FeeDetail = ObjectSpace.CreateObject<FeeReceiptDetail>();
                                FeeDetail.FeeType = ((string)myGridView.GetRowCellValue(i, "FeeType") == eFeeType.Term.ToString() ? eFeeType.Term : eFeeType.Month);
                                FeeDetail.FeeIndex = aFeeIndex;
                                FeeDetail.FeeName = aFeeName;
                                FeeDetail.OptionalSubjectFee = (bool)myGridView.GetRowCellValue(i, "OptionalSubjectFee");
                                FeeDetail.FeeAmount = (double)myGridView.GetRowCellValue(i, "FeeAmount");
                                FeeDetail.ConcessionAmount = (double)myGridView.GetRowCellValue(i, "ConcessionAmount");
                                FeeDetail.ExclusionAmount = (double)myGridView.GetRowCellValue(i, "ExclusionAmount");
                                FeeDetail.NetAmount = (double)myGridView.GetRowCellValue(i, "NetAmount");
                                // Payable takes the row's full BalanceAmount, not a PayableAmount
                                // cell. Each ticked fee is therefore entered as its whole
                                // outstanding balance.
                                FeeDetail.Payable = (double)myGridView.GetRowCellValue(i, "BalanceAmount");

                                ((FeeReceipt)e.CurrentObject).FeeReceiptDetails.Add(FeeDetail);
                            }
                        }
                    }

                    // UpdateAmountPaid(true) is called only when the receipt ended up with at
                    // least one detail.
                    if (((FeeReceipt)e.CurrentObject).FeeReceiptDetails.Count > 0)
                    {
                        ((FeeReceipt)e.CurrentObject).UpdateAmountPaid(true);
                    }

                }
            }

        }
        /// <summary>
        /// Builds the candidate rows for the due-list dialog in a fresh object space from several
        /// sources in turn: optional-subject and class fee structures, student extra fees,
        /// transport fee and deposit, stock item details, arrears, and hostel fees. Each source
        /// keeps only fees whose CollectOn equals FeeReceiptScreenType, and rows with a zero
        /// balance are dropped. Several failed lookups return early without showing the dialog.
        /// myGridView is replaced only on OK.
        /// </summary>
        private void fnShowFueDueList()
        {
            IObjectSpace FeeDueObjectSpace = Application.CreateObjectSpace();
            if (FeeDueObjectSpace == null)
            {
                return;
            }
            // With loading disabled, stored FeeDueList objects stay out and the grid shows only
            // the rows built here.
            CollectionSource myCollection = new CollectionSource(FeeDueObjectSpace, typeof(FeeDueList));
            if (myCollection.Collection is XPBaseCollection)
                ((XPBaseCollection)myCollection.Collection).LoadingEnabled = false;
            if (myStudentName == null)
            {
                return;
            }

            // The current year and school come from the criteria functions. A missing one ends the
            // method before any row is built.
            AcademicYearMaster myCurrentYear = FeeDueObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));

            if (myCurrentYear == null)
            {
                return;
            }
            School mySchool = FeeDueObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            if (mySchool == null)
            {
                return;
            }
            // Finds the student's section row for the current year, using the student record's Oid
            // and the year Oid written into the criteria text.
            StudentSection myStudent = FeeDueObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse(string.Format("StudentName = '{0}' And AcademicYearId = '{1}'", myStudentName.StudentName.Oid, myCurrentYear.Oid)));

            if (myStudent == null)
            {
                return;
            }
            // The ShortDesc looked up is the opposite letter of the student's status: "Old
            // Admission" maps to "N" and any other value to "O". Fees whose Applicablefor is the
            // ConstantInfo found here are excluded below.
            string strOLDNEW = (myStudent.StudentName.OldNew == "Old Admission") ? "N" : "O";
            ConstantInfo MyFeeConcession = FeeDueObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 5 And ShortDesc = '{0}'", strOLDNEW)));

            if (MyFeeConcession == null)
            {
                return;
            }
            // Same reversal for gender: a Gender ShortDesc of "M" maps to "G" and anything else to
            // "B". Fees whose GenderGroup is that constant are excluded.
            string strGender = (myStudent.StudentName.ApplicationNo.Gender.ShortDesc == "M") ? "G" : "B";
            ConstantInfo MyFeeExclusion = FeeDueObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 110 And ShortDesc = '{0}'", strGender)));
            if (MyFeeExclusion == null)
            {
                return;
            }
            SubjectMaster OptionalSubject = null;
            if (myStudent.OptionalSubjectName != null)
                OptionalSubject = myStudent.OptionalSubjectName;
            #region "No Instalment Defined"
            IList<FeeStructure> FeeDetail = null;
            // Optional-subject fees are read only when the student has an OptionalSubjectName.
            // Otherwise FeeDetail stays null and this block adds no rows. Both queries keep fees
            // whose StudentWiseFee ShortDesc is "N", and classes with section groups also filter
            // on SectionGroup.
            if (OptionalSubject != null )
            {
                if (myStudent.ClassName.IsSectionGroupAvailable)
                {
                    FeeDetail = FeeDueObjectSpace.GetObjects<FeeStructure>(CriteriaOperator.Parse(string.Format("FeeName.StudentWiseFee.ShortDesc = 'N' and ClassName = '{0}' And SectionGroup = '{1}' And Not(FeeName.Applicablefor In('{2}')) And Not(FeeName.GenderGroup In('{3}')) And AcademicYearId = '{4}' and OptionalSubject='{5}'", myStudent.ClassName.Oid, myStudent.SectionGroup.Oid, MyFeeConcession.Oid, MyFeeExclusion.Oid, myCurrentYear.Oid,OptionalSubject.Oid)));
                   
                }
                else
                {
                    FeeDetail = FeeDueObjectSpace.GetObjects<FeeStructure>(CriteriaOperator.Parse(string.Format("FeeName.StudentWiseFee.ShortDesc = 'N' and ClassName = '{0}' And Not(FeeName.Applicablefor In('{1}')) And Not(FeeName.GenderGroup In('{2}')) And AcademicYearId = '{3}' and OptionalSubject='{4}'", myStudent.ClassName.Oid, MyFeeConcession.Oid, MyFeeExclusion.Oid, myCurrentYear.Oid,OptionalSubject.Oid)));
                   
                }

            }

          
            if (FeeDetail != null)
            {
                if (FeeDetail.Count > 0)
                {
                    foreach (FeeStructure myrow in FeeDetail)
                    {
                        // Fees collected on a different screen type are skipped, so a tuition
                        // receipt never lists hostel or bus fees.
                        if (myrow.FeeName.CollectOn != FeeReceiptScreenType)
                            continue;
                        FeeDueList newDueRow;
                        newDueRow = FeeDueObjectSpace.CreateObject<FeeDueList>();
                        newDueRow.IsAdd = false;
                        newDueRow.FeeType = myrow.FeeType.ToString();
                        newDueRow.FeeIndex = myrow.FeeIndex.Description;
                        newDueRow.FeeName = myrow.FeeName.FeeName;
                        newDueRow.OptionalSubjectFee = true;
                        newDueRow.FeeAmount = myrow.Amount;
                        // A non-cancelled concession for this student, fee index and fee name
                        // gives a percentage of the fee amount when its ConcessionType ShortDesc
                        // is "P", and a fixed ConcessionAmount otherwise. Example: an amount of
                        // 2000 at 10 percent gives 200.
                        StudentFeeConcession myConcession = FeeDueObjectSpace.FindObject<StudentFeeConcession>(CriteriaOperator.Parse(string.Format("StudentName = '{0}' And ConcessionName.FeeIndex = '{1}' And ConcessionName.FeeName = '{2}' and Cancel=0", myStudent.Oid, myrow.FeeIndex.Oid, myrow.FeeName.Oid)));
                        if (myConcession != null)
                        {
                            if (myConcession.ConcessionName.ConcessionName.ConcessionType.ShortDesc == "P")
                            {
                                newDueRow.ConcessionAmount = (myrow.Amount * myConcession.ConcessionName.ConcessionPercentage) / 100;
                            }
                            else
                            {
                                newDueRow.ConcessionAmount = myConcession.ConcessionName.ConcessionAmount;
                            }
                        }
                        else
                        {
                            newDueRow.ConcessionAmount = 0;
                        }
                        // The exclusion is a fixed amount per student, fee index and fee name, or
                        // 0 when none exists.
                        StudentFeeExclusion myExclusion = FeeDueObjectSpace.FindObject<StudentFeeExclusion>(CriteriaOperator.Parse(string.Format("StudentName = '{0}' And FeeIndex = '{1}' And FeeName = '{2}'", myStudent.Oid, myrow.FeeIndex.Oid, myrow.FeeName.Oid)));
                        if (myExclusion != null)
                        {
                            newDueRow.ExclusionAmount = myExclusion.ExclusionAmount;
                        }
                        else
                        {
                            newDueRow.ExclusionAmount = 0;
                        }
                        // NetAmount is what the fee costs after reductions, before any payment.
                        // Example: 2000 − (200 + 100) = 1700.
                        newDueRow.NetAmount = myrow.Amount - (newDueRow.ConcessionAmount + newDueRow.ExclusionAmount);
                        newDueRow.PaidAmount = 0;
                        newDueRow.RefundAmount = 0;

                        // Details on other receipts for this student, fee index and fee name count
                        // as paid. Cancelled receipts are left out, and so is the receipt being
                        // edited, whose lines are added from memory in the loop below.
                        IList<FeeReceiptDetail> FSource = FeeDueObjectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse(string.Format("[FeeIndex] = '{0}' And [FeeName] = '{1}' And ReceiptNo.StudentName = '{2}' and ReceiptNo.Cancel = false and ReceiptNo!='{3}'", myrow.FeeIndex.Oid, myrow.FeeName.Oid, myStudentName.Oid, currentobj.Oid)));
                        if (FSource != null)
                        {
                            foreach (FeeReceiptDetail myReceiptSubject in FSource)
                            {
                                newDueRow.PaidAmount = newDueRow.PaidAmount + myReceiptSubject.Payable;
                                // Refunds are summed only from FeeRefundDetail rows whose master
                                // has FeeWiseBreakup true, and each refund raises the balance
                                // again.
                                IList<FeeRefundDetail> FeeRefundDetailAmt = FeeDueObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", myReceiptSubject.Oid));
                                if (FeeRefundDetailAmt != null)
                                {
                                    foreach (FeeRefundDetail myRow in FeeRefundDetailAmt)
                                    {
                                        newDueRow.RefundAmount = newDueRow.RefundAmount + myRow.RefundAmount;
                                    }
                                }

                            }
                        }

                        // Lines of the current receipt whose FeeName and FeeIndex compare equal to
                        // this fee's add their Payable and refunds, so unsaved lines on the open
                        // receipt affect the balance.
                        foreach (FeeReceiptDetail FeeR in currentobj.FeeReceiptDetails)
                        {
                            if (FeeR.FeeName == myrow.FeeName && FeeR.FeeIndex == myrow.FeeIndex)
                            {
                                newDueRow.PaidAmount = newDueRow.PaidAmount + FeeR.Payable;

                                IList<FeeRefundDetail> FeeRefundDetailAmt = FeeDueObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", FeeR.Oid));
                                if (FeeRefundDetailAmt != null)
                                {
                                    foreach (FeeRefundDetail myRow in FeeRefundDetailAmt)
                                    {
                                        newDueRow.RefundAmount = newDueRow.RefundAmount + myRow.RefundAmount;
                                    }
                                }
                            }
                        }
                        // Balance = amount − (concession + exclusion + paid) + refund. Example:
                        // 5000 − (500 + 0 + 3000) + 200 = 1700. Only an exact zero is dropped, so
                        // a negative balance from overpayment still appears.
                        double AmountPaid = myrow.Amount - (newDueRow.ConcessionAmount + newDueRow.ExclusionAmount + newDueRow.PaidAmount) + newDueRow.RefundAmount;
                        newDueRow.BalanceAmount = AmountPaid;
                        if (AmountPaid != 0)
                        {
                            myCollection.Add(newDueRow);
                        }
                    }
                }
            }
            #endregion
            #region Class Wise Fee Due
            IList<FeeStructure> myFeeDetail1 = null;
            // Class-wide fees with no optional subject, using the same StudentWiseFee,
            // concession-group, gender-group and year filters as above.
            if (myStudent.ClassName.IsSectionGroupAvailable)
            {
                myFeeDetail1 = FeeDueObjectSpace.GetObjects<FeeStructure>(CriteriaOperator.Parse(string.Format("FeeName.StudentWiseFee.ShortDesc = 'N' and ClassName = '{0}' And SectionGroup = '{1}' And Not(FeeName.Applicablefor In('{2}')) And Not(FeeName.GenderGroup In('{3}')) And AcademicYearId = '{4}' and  OptionalSubject is null", myStudent.ClassName.Oid, myStudent.SectionGroup.Oid, MyFeeConcession.Oid, MyFeeExclusion.Oid, myCurrentYear.Oid)));
            }
            else
            {
                myFeeDetail1 = FeeDueObjectSpace.GetObjects<FeeStructure>(CriteriaOperator.Parse(string.Format("FeeName.StudentWiseFee.ShortDesc = 'N' and ClassName = '{0}' And Not(FeeName.Applicablefor In('{1}')) And Not(FeeName.GenderGroup In('{2}')) And AcademicYearId = '{3}' and OptionalSubject is null", myStudent.ClassName.Oid, MyFeeConcession.Oid, MyFeeExclusion.Oid, myCurrentYear.Oid)));
            }

            if (myFeeDetail1 == null)
            {
                return;
            }
            if (myFeeDetail1.Count > 0)
            {
                foreach (FeeStructure myrow in myFeeDetail1)
                {
                    // intFeeNameCount drops to 0 when the optional-subject list already holds this
                    // fee name and index. A fee defined both ways then appears once, from the
                    // optional-subject structure.
                    int intFeeNameCount = 1;
                    if (myrow.FeeName.CollectOn != FeeReceiptScreenType)
                    {
                        continue;
                    }
                    if (FeeDetail != null)
                    {
                        if (FeeDetail.Count > 0)
                        {
                            foreach (FeeStructure myrow1 in FeeDetail)
                            {
                                if (myrow1.FeeName == myrow.FeeName && myrow1.FeeIndex == myrow.FeeIndex)
                                {
                                    intFeeNameCount = 0;
                                    break;
                                }
                            }
                        }
                    }
                    if (intFeeNameCount == 1)
                    {
                        FeeDueList newDueRow;
                        newDueRow = FeeDueObjectSpace.CreateObject<FeeDueList>();
                        newDueRow.IsAdd = false;
                        newDueRow.FeeType = myrow.FeeType.ToString();
                        newDueRow.FeeIndex = myrow.FeeIndex.Description;
                        newDueRow.FeeName = myrow.FeeName.FeeName;
                        newDueRow.OptionalSubjectFee = false;
                        newDueRow.FeeAmount = myrow.Amount;
                        StudentFeeConcession myConcession = FeeDueObjectSpace.FindObject<StudentFeeConcession>(CriteriaOperator.Parse(string.Format("StudentName = '{0}' And ConcessionName.FeeIndex = '{1}' And ConcessionName.FeeName = '{2}' and Cancel=0", myStudent.Oid, myrow.FeeIndex.Oid, myrow.FeeName.Oid)));
                        if (myConcession != null)
                        {
                            if (myConcession.ConcessionName.ConcessionName.ConcessionType.ShortDesc == "P")
                            {
                                newDueRow.ConcessionAmount = (myrow.Amount * myConcession.ConcessionName.ConcessionPercentage) / 100;
                            }
                            else
                            {
                                newDueRow.ConcessionAmount = myConcession.ConcessionName.ConcessionAmount;
                            }
                        }
                        else
                        {
                            newDueRow.ConcessionAmount = 0;
                        }
                        StudentFeeExclusion myExclusion = FeeDueObjectSpace.FindObject<StudentFeeExclusion>(CriteriaOperator.Parse(string.Format("StudentName = '{0}' And FeeIndex = '{1}' And FeeName = '{2}'", myStudent.Oid, myrow.FeeIndex.Oid, myrow.FeeName.Oid)));
                        if (myExclusion != null)
                        {
                            newDueRow.ExclusionAmount = myExclusion.ExclusionAmount;
                        }
                        else
                        {
                            newDueRow.ExclusionAmount = 0;
                        }
                        newDueRow.NetAmount = myrow.Amount - (newDueRow.ConcessionAmount + newDueRow.ExclusionAmount);
                        newDueRow.PaidAmount = 0;
                        newDueRow.RefundAmount = 0;

                        IList<FeeReceiptDetail> FSource = FeeDueObjectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse(string.Format("[FeeIndex] = '{0}' And [FeeName] = '{1}' And ReceiptNo.StudentName = '{2}' and ReceiptNo.Cancel = false and ReceiptNo!='{3}'", myrow.FeeIndex.Oid, myrow.FeeName.Oid, myStudentName.Oid, currentobj.Oid)));
                        if (FSource != null)
                        {
                            foreach (FeeReceiptDetail myReceiptSubject in FSource)
                            {
                                newDueRow.PaidAmount = newDueRow.PaidAmount + myReceiptSubject.Payable;
                                IList<FeeRefundDetail> FeeRefundDetailAmt = FeeDueObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", myReceiptSubject.Oid));
                                if (FeeRefundDetailAmt != null)
                                {
                                    foreach (FeeRefundDetail myRow in FeeRefundDetailAmt)
                                    {
                                        newDueRow.RefundAmount = newDueRow.RefundAmount + myRow.RefundAmount;
                                    }
                                }
                            }
                        }

                        foreach (FeeReceiptDetail FeeR in currentobj.FeeReceiptDetails)
                        {
                            if (FeeR.FeeName == myrow.FeeName && FeeR.FeeIndex == myrow.FeeIndex)
                            {
                                newDueRow.PaidAmount = newDueRow.PaidAmount + FeeR.Payable;

                                IList<FeeRefundDetail> FeeRefundDetailAmt = FeeDueObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", FeeR.Oid));
                                if (FeeRefundDetailAmt != null)
                                {
                                    foreach (FeeRefundDetail myRow in FeeRefundDetailAmt)
                                    {
                                        newDueRow.RefundAmount = newDueRow.RefundAmount + myRow.RefundAmount;
                                    }
                                }
                            }
                        }

                        double AmountPaid = myrow.Amount - (newDueRow.ConcessionAmount + newDueRow.ExclusionAmount + newDueRow.PaidAmount) + newDueRow.RefundAmount;
                        newDueRow.BalanceAmount = AmountPaid;
                        if (AmountPaid != 0)
                        {
                            myCollection.Add(newDueRow);
                        }


                    }
                }
            }
            #endregion

            #region "Extra Fee"
            // Extra fees assigned to this student section. Concession, exclusion, paid and refund
            // amounts are worked out as for the structure fees, and an empty list simply adds
            // nothing.
            IList<ExtraFees> StudentExtraDetail = FeeDueObjectSpace.GetObjects<ExtraFees>(CriteriaOperator.Parse("StudentName= ?",myStudent.Oid));
            if (StudentExtraDetail == null)
            {
                return;
            }
            if (StudentExtraDetail.Count > 0)
            {
                foreach (ExtraFees myrow in StudentExtraDetail)
                {
                    if (myrow.FeeName.CollectOn != FeeReceiptScreenType)
                        continue;

                    FeeDueList newDueRow;
                    newDueRow = FeeDueObjectSpace.CreateObject<FeeDueList>();
                    newDueRow.IsAdd = false;
                    newDueRow.FeeType = myrow.FeeType.ToString();
                    newDueRow.FeeIndex = myrow.FeeIndex.Description;
                    newDueRow.FeeName = myrow.FeeName.FeeName;
                    newDueRow.OptionalSubjectFee = false;
                    newDueRow.FeeAmount = myrow.FeeAmount;
                    StudentFeeConcession myConcession = FeeDueObjectSpace.FindObject<StudentFeeConcession>(CriteriaOperator.Parse(string.Format("StudentName = '{0}' And ConcessionName.FeeIndex = '{1}' And ConcessionName.FeeName = '{2}' and Cancel=0", myStudent.Oid, myrow.FeeIndex.Oid, myrow.FeeName.Oid)));
                    if (myConcession != null)
                        if (myConcession.ConcessionName.ConcessionName.ConcessionType.ShortDesc == "P")
                            newDueRow.ConcessionAmount = (myrow.FeeAmount * myConcession.ConcessionName.ConcessionPercentage) / 100;
                        else
                            newDueRow.ConcessionAmount = myConcession.ConcessionName.ConcessionAmount;
                    else
                        newDueRow.ConcessionAmount = 0;

                    StudentFeeExclusion myExclusion = FeeDueObjectSpace.FindObject<StudentFeeExclusion>(CriteriaOperator.Parse(string.Format("StudentName = '{0}' And FeeIndex = '{1}' And FeeName = '{2}'", myStudent.Oid, myrow.FeeIndex.Oid, myrow.FeeName.Oid)));
                    if (myExclusion != null)
                        newDueRow.ExclusionAmount = myExclusion.ExclusionAmount;
                    else
                        newDueRow.ExclusionAmount = 0;

                    newDueRow.NetAmount = myrow.FeeAmount - (newDueRow.ConcessionAmount + newDueRow.ExclusionAmount);
                    newDueRow.PaidAmount = 0;
                    newDueRow.RefundAmount = 0;

                    IList<FeeReceiptDetail> FSource = FeeDueObjectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse(string.Format("[FeeIndex] = '{0}' And [FeeName] = '{1}' And ReceiptNo.StudentName = '{2}' and ReceiptNo.Cancel = false and ReceiptNo!='{3}'", myrow.FeeIndex.Oid, myrow.FeeName.Oid, myStudentName.Oid, currentobj.Oid)));
                    if (FSource != null)
                    {
                        foreach (FeeReceiptDetail myReceiptSubject in FSource)
                        {
                            newDueRow.PaidAmount = newDueRow.PaidAmount + myReceiptSubject.Payable;
                            IList<FeeRefundDetail> FeeRefundDetailAmt = FeeDueObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", myReceiptSubject.Oid));
                            if (FeeRefundDetailAmt != null)
                            {
                                foreach (FeeRefundDetail myRow in FeeRefundDetailAmt)
                                {
                                    newDueRow.RefundAmount = newDueRow.RefundAmount + myRow.RefundAmount;
                                }
                            }
                        }
                    }

                    foreach (FeeReceiptDetail FeeR in currentobj.FeeReceiptDetails)
                    {
                        if (FeeR.FeeName == myrow.FeeName && FeeR.FeeIndex == myrow.FeeIndex)
                        {
                            newDueRow.PaidAmount = newDueRow.PaidAmount + FeeR.Payable;

                            IList<FeeRefundDetail> FeeRefundDetailAmt = FeeDueObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", FeeR.Oid));
                            if (FeeRefundDetailAmt != null)
                            {
                                foreach (FeeRefundDetail myRow in FeeRefundDetailAmt)
                                {
                                    newDueRow.RefundAmount = newDueRow.RefundAmount + myRow.RefundAmount;
                                }
                            }
                        }
                    }

                    double AmountPaid = myrow.FeeAmount - (newDueRow.ConcessionAmount + newDueRow.ExclusionAmount + newDueRow.PaidAmount) + newDueRow.RefundAmount;

                    newDueRow.BalanceAmount = AmountPaid;
                    if (AmountPaid != 0)
                        myCollection.Add(newDueRow);
                }
            }
            #endregion

            #region "Transport FEE"
            // The transport block needs this year's YearlySettings. Without that row the method
            // returns and the dialog is not shown, even if other rows were already built.
            YearlySettings AcaStatus = FeeDueObjectSpace.FindObject<YearlySettings>(CriteriaOperator.Parse("AcademicYearId = CurrentAcademicYearId() and SchoolId = CurrentUserSchoolId()"));
            if (AcaStatus == null)
            {
                return;
            }
            // The transport fee is added only when YearlySettings names one and a FeeMaster with
            // that name exists for the school. A missing master returns early.
            if (AcaStatus.TransportFee != null)
            {
                FeeMaster aFees = FeeDueObjectSpace.FindObject<FeeMaster>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId() and FeeName = ?", AcaStatus.TransportFee.FeeName));
                if (aFees == null)
                {
                    return;
                }
                double Transport = 0;
                // The transport fee must be a student-wise fee (StudentWiseFee ShortDesc "Y")
                // collected on the current screen type.
                if (aFees.CollectOn == FeeReceiptScreenType && aFees.StudentWiseFee.ShortDesc == "Y")
                {

                    // Needs a transport entry for the student whose status ShortDesc is "A".
                    // Without one no transport row is added.
                    TransportEntryDetail aTransportEntryDetail = FeeDueObjectSpace.FindObject<TransportEntryDetail>(CriteriaOperator.Parse(string.Format("StudentName.StudentName = '{0}' and Status.ShortDesc = 'A' ", myStudentName.Oid)));
                    if (aTransportEntryDetail != null)
                    {
                        FeeDueList newDueRow;
                        // The first TransportFeeStructure found for the entry's year and school
                        // decides whether the term index constants or the month index constants
                        // are looped.
                        TransportFeeStructure aTransportFeeStructure = FeeDueObjectSpace.FindObject<TransportFeeStructure>(CriteriaOperator.Parse("AcademicYearId =? and SchoolId=?", aTransportEntryDetail.StudentName.AcademicYearId, aTransportEntryDetail.StudentName.SchoolId));
                        if (aTransportFeeStructure != null)
                        {
                            if (aTransportFeeStructure.FeeType == eFeeType.Term)
                            {
                                IList<ConstantInfo> myconstant = FeeDueObjectSpace.GetObjects<ConstantInfo>(CriteriaOperator.Parse("constantName = 121"));
                                foreach (ConstantInfo myrow in myconstant)
                                {
                                    // When pickup and drop are the same stop, that stop's BothRate
                                    // is charged. Otherwise the pickup stop's PickupRate is added
                                    // to the drop stop's DropRate; for example 400 + 300 = 700. A
                                    // missing rate row adds 0.
                                    if (aTransportEntryDetail.PickupPoint== aTransportEntryDetail.DropPoint)
                                    {


                                        Transport = 0;
                                        TransportFeeStructureDetail myrow1 = FeeDueObjectSpace.FindObject<TransportFeeStructureDetail>(CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =? and FeeIndex=?", aTransportEntryDetail.PickupPoint, aTransportEntryDetail.StudentName.AcademicYearId, myrow));
                                        if (myrow1 != null)
                                            Transport += myrow1.BothRate;

                                        newDueRow = FeeDueObjectSpace.CreateObject<FeeDueList>();
                                        newDueRow.IsAdd = false;
                                        // The row's FeeType follows the matched rate row's
                                        // structure, falling back to the structure found above
                                        // when there is no rate row.
                                        newDueRow.FeeType = (myrow1 != null ? myrow1.TransportFeeStructure.FeeType : aTransportFeeStructure.FeeType) == eFeeType.Term ? "Term" : "Month";
                                        newDueRow.FeeIndex = myrow.Description;
                                        newDueRow.FeeName = aFees.FeeName;
                                        newDueRow.OptionalSubjectFee = false;
                                        newDueRow.FeeAmount = Transport;
                                        newDueRow.priority = myrow.IndexValue;
                                    }
                                    else
                                    {
                                        Transport = 0;
                                        TransportFeeStructureDetail myPickupRate = FeeDueObjectSpace.FindObject<TransportFeeStructureDetail>(CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =? and FeeIndex=?", aTransportEntryDetail.PickupPoint, aTransportEntryDetail.StudentName.AcademicYearId, myrow));
                                        if (myPickupRate != null)
                                            Transport += myPickupRate.PickupRate;

                                        TransportFeeStructureDetail myDropRate = FeeDueObjectSpace.FindObject<TransportFeeStructureDetail>(CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =? and FeeIndex=?", aTransportEntryDetail.DropPoint, aTransportEntryDetail.StudentName.AcademicYearId, myrow));
                                        if (myDropRate != null)
                                            Transport += myDropRate.DropRate;

                                        newDueRow = FeeDueObjectSpace.CreateObject<FeeDueList>();
                                        newDueRow.IsAdd = false;
                                        // When no pickup rate exists, the drop rate's structure
                                        // supplies the FeeType. With neither rate found,
                                        // myDropRate is null and this line throws.
                                        if (myPickupRate != null)
                                            newDueRow.FeeType = myPickupRate.TransportFeeStructure.FeeType == eFeeType.Term ? "Term" : "Month";
                                        else
                                            newDueRow.FeeType = myDropRate.TransportFeeStructure.FeeType == eFeeType.Term ? "Term" : "Month";
                                        newDueRow.FeeIndex = myrow.Description;
                                        newDueRow.FeeName = aFees.FeeName;
                                        newDueRow.OptionalSubjectFee = false;
                                        newDueRow.FeeAmount = Transport;
                                        newDueRow.priority = myrow.IndexValue;
                                    }
                                    // Concession and exclusion for transport are matched on the
                                    // index constant's Oid and the transport FeeMaster. A
                                    // percentage concession applies to the computed transport
                                    // charge.
                                    StudentFeeConcession myConcession = FeeDueObjectSpace.FindObject<StudentFeeConcession>(CriteriaOperator.Parse(string.Format("StudentName = '{0}' And ConcessionName.FeeIndex = '{1}' And ConcessionName.FeeName = '{2}' and Cancel=0", myStudent.Oid, myrow.Oid, aFees.Oid)));
                                    if (myConcession != null)
                                    {
                                        if (myConcession.ConcessionName.ConcessionName.ConcessionType.ShortDesc == "P")
                                        {
                                            newDueRow.ConcessionAmount = ((Transport) * myConcession.ConcessionName.ConcessionPercentage) / 100;
                                        }
                                        else
                                        {
                                            newDueRow.ConcessionAmount = myConcession.ConcessionName.ConcessionAmount;
                                        }
                                    }
                                    else
                                    {
                                        newDueRow.ConcessionAmount = 0;
                                    }
                                    StudentFeeExclusion myExclusion = FeeDueObjectSpace.FindObject<StudentFeeExclusion>(CriteriaOperator.Parse(string.Format("StudentName = '{0}' And FeeIndex = '{1}' And FeeName = '{2}'", myStudent.Oid, myrow.Oid, aFees.Oid)));
                                    if (myExclusion != null)
                                    {
                                        newDueRow.ExclusionAmount = myExclusion.ExclusionAmount;
                                    }
                                    else
                                    {
                                        newDueRow.ExclusionAmount = 0;
                                    }
                                    newDueRow.NetAmount = Transport - (newDueRow.ConcessionAmount + newDueRow.ExclusionAmount);
                                    newDueRow.PaidAmount = 0;
                                    newDueRow.RefundAmount = 0;

                                    // Payments on other receipts are matched on the index constant
                                    // and the transport FeeMaster, with the same exclusion of
                                    // cancelled receipts and the open receipt.
                                    IList<FeeReceiptDetail> FSource = FeeDueObjectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse(string.Format("[FeeIndex] = '{0}' And [FeeName] = '{1}' And ReceiptNo.StudentName = '{2}' and ReceiptNo.Cancel = false and ReceiptNo!='{3}'", myrow.Oid, aFees.Oid, myStudentName.Oid, currentobj.Oid)));
                                    if (FSource != null)
                                    {
                                        foreach (FeeReceiptDetail myReceiptSubject in FSource)
                                        {
                                            newDueRow.PaidAmount = newDueRow.PaidAmount + myReceiptSubject.Payable;
                                            IList<FeeRefundDetail> FeeRefundDetailAmt = FeeDueObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", myReceiptSubject.Oid));
                                            if (FeeRefundDetailAmt != null)
                                            {
                                                foreach (FeeRefundDetail myRow in FeeRefundDetailAmt)
                                                {
                                                    newDueRow.RefundAmount = newDueRow.RefundAmount + myRow.RefundAmount;
                                                }
                                            }
                                        }
                                    }

                                    foreach (FeeReceiptDetail FeeR in currentobj.FeeReceiptDetails)
                                    {
                                        if (FeeR.FeeName == aFees && FeeR.FeeIndex == myrow)
                                        {
                                            newDueRow.PaidAmount = newDueRow.PaidAmount + FeeR.Payable;

                                            IList<FeeRefundDetail> FeeRefundDetailAmt = FeeDueObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", FeeR.Oid));
                                            if (FeeRefundDetailAmt != null)
                                            {
                                                foreach (FeeRefundDetail myRow in FeeRefundDetailAmt)
                                                {
                                                    newDueRow.RefundAmount = newDueRow.RefundAmount + myRow.RefundAmount;
                                                }
                                            }
                                        }
                                    }
                                    // Same balance rule, with the computed transport charge in
                                    // place of a structure amount. Example: a charge of 700 with
                                    // 700 already paid gives 0, and the row is dropped.
                                    double AmountPaid = Transport - (newDueRow.ConcessionAmount + newDueRow.ExclusionAmount + newDueRow.PaidAmount) + newDueRow.RefundAmount;
                                    newDueRow.BalanceAmount = AmountPaid;
                                    if (AmountPaid != 0)
                                    {
                                        myCollection.Add(newDueRow);
                                    }

                                }
                            }
                            else
                            {
                                // Structures that are not term-based loop over another constant
                                // group. The rate, concession, exclusion and balance steps repeat
                                // the term branch.
                                IList<ConstantInfo> myconstant = FeeDueObjectSpace.GetObjects<ConstantInfo>(CriteriaOperator.Parse("constantName = 50"));
                                foreach (ConstantInfo myrow in myconstant)
                                {
                                    if (aTransportEntryDetail.PickupPoint == aTransportEntryDetail.DropPoint)
                                    {
                                        Transport = 0;
                                        TransportFeeStructureDetail myrow1 = FeeDueObjectSpace.FindObject<TransportFeeStructureDetail>(CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =? and FeeIndex=?", aTransportEntryDetail.PickupPoint, aTransportEntryDetail.StudentName.AcademicYearId, myrow));
                                        if (myrow1 != null)
                                            Transport += myrow1.BothRate;

                                        newDueRow = FeeDueObjectSpace.CreateObject<FeeDueList>();
                                        newDueRow.IsAdd = false;
                                        newDueRow.FeeType = (myrow1 != null ? myrow1.TransportFeeStructure.FeeType : aTransportFeeStructure.FeeType) == eFeeType.Term ? "Term" : "Month";
                                        newDueRow.FeeIndex = myrow.Description;
                                        newDueRow.FeeName = aFees.FeeName;
                                        newDueRow.OptionalSubjectFee = false;
                                        newDueRow.FeeAmount = Transport;
                                        newDueRow.priority = myrow.IndexValue;
                                    }
                                    else
                                    {
                                        Transport = 0;
                                        TransportFeeStructureDetail myPickupRate = FeeDueObjectSpace.FindObject<TransportFeeStructureDetail>(CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =? and FeeIndex=?", aTransportEntryDetail.PickupPoint, aTransportEntryDetail.StudentName.AcademicYearId, myrow));
                                        if (myPickupRate != null)
                                            Transport += myPickupRate.PickupRate;

                                        TransportFeeStructureDetail myDropRate = FeeDueObjectSpace.FindObject<TransportFeeStructureDetail>(CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =? and FeeIndex=?", aTransportEntryDetail.DropPoint, aTransportEntryDetail.StudentName.AcademicYearId, myrow));
                                        if (myDropRate != null)
                                            Transport += myDropRate.DropRate;

                                        newDueRow = FeeDueObjectSpace.CreateObject<FeeDueList>();
                                        newDueRow.IsAdd = false;
                                        if (myPickupRate != null)
                                            newDueRow.FeeType = myPickupRate.TransportFeeStructure.FeeType == eFeeType.Term ? "Term" : "Month";
                                        else
                                            newDueRow.FeeType = myDropRate.TransportFeeStructure.FeeType == eFeeType.Term ? "Term" : "Month";
                                        newDueRow.FeeIndex = myrow.Description;
                                        newDueRow.FeeName = aFees.FeeName;
                                        newDueRow.OptionalSubjectFee = false;
                                        newDueRow.FeeAmount = Transport;
                                        newDueRow.priority = myrow.IndexValue;
                                    }

                                    StudentFeeConcession myConcession = FeeDueObjectSpace.FindObject<StudentFeeConcession>(CriteriaOperator.Parse(string.Format("StudentName = '{0}' And ConcessionName.FeeIndex = '{1}' And ConcessionName.FeeName = '{2}' and Cancel=0", myStudent.Oid, myrow.Oid, aFees.Oid)));
                                    if (myConcession != null)
                                    {
                                        if (myConcession.ConcessionName.ConcessionName.ConcessionType.ShortDesc == "P")
                                        {
                                            newDueRow.ConcessionAmount = ((Transport) * myConcession.ConcessionName.ConcessionPercentage) / 100;
                                        }
                                        else
                                        {
                                            newDueRow.ConcessionAmount = myConcession.ConcessionName.ConcessionAmount;
                                        }
                                    }
                                    else
                                    {
                                        newDueRow.ConcessionAmount = 0;
                                    }
                                    StudentFeeExclusion myExclusion = FeeDueObjectSpace.FindObject<StudentFeeExclusion>(CriteriaOperator.Parse(string.Format("StudentName = '{0}' And FeeIndex = '{1}' And FeeName = '{2}'", myStudent.Oid, myrow.Oid, aFees.Oid)));
                                    if (myExclusion != null)
                                    {
                                        newDueRow.ExclusionAmount = myExclusion.ExclusionAmount;
                                    }
                                    else
                                    {
                                        newDueRow.ExclusionAmount = 0;
                                    }
                                    newDueRow.NetAmount = Transport - (newDueRow.ConcessionAmount + newDueRow.ExclusionAmount);
                                    newDueRow.PaidAmount = 0;
                                    newDueRow.RefundAmount = 0;

                                    IList<FeeReceiptDetail> FSource = FeeDueObjectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse(string.Format("[FeeIndex] = '{0}' And [FeeName] = '{1}' And ReceiptNo.StudentName = '{2}' and ReceiptNo.Cancel = false and ReceiptNo!='{3}'", myrow.Oid, aFees.Oid, myStudentName.Oid, currentobj.Oid)));
                                    if (FSource != null)
                                    {
                                        foreach (FeeReceiptDetail myReceiptSubject in FSource)
                                        {
                                            newDueRow.PaidAmount = newDueRow.PaidAmount + myReceiptSubject.Payable;
                                            IList<FeeRefundDetail> FeeRefundDetailAmt = FeeDueObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", myReceiptSubject.Oid));
                                            if (FeeRefundDetailAmt != null)
                                            {
                                                foreach (FeeRefundDetail myRow in FeeRefundDetailAmt)
                                                {
                                                    newDueRow.RefundAmount = newDueRow.RefundAmount + myRow.RefundAmount;
                                                }
                                            }
                                        }
                                    }

                                    foreach (FeeReceiptDetail FeeR in currentobj.FeeReceiptDetails)
                                    {
                                        if (FeeR.FeeName == aFees && FeeR.FeeIndex == myrow)
                                        {
                                            newDueRow.PaidAmount = newDueRow.PaidAmount + FeeR.Payable;

                                            IList<FeeRefundDetail> FeeRefundDetailAmt = FeeDueObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", FeeR.Oid));
                                            if (FeeRefundDetailAmt != null)
                                            {
                                                foreach (FeeRefundDetail myRow in FeeRefundDetailAmt)
                                                {
                                                    newDueRow.RefundAmount = newDueRow.RefundAmount + myRow.RefundAmount;
                                                }
                                            }
                                        }
                                    }
                                    double AmountPaid = Transport - (newDueRow.ConcessionAmount + newDueRow.ExclusionAmount + newDueRow.PaidAmount) + newDueRow.RefundAmount;
                                    newDueRow.BalanceAmount = AmountPaid;
                                    if (AmountPaid != 0)
                                    {
                                        myCollection.Add(newDueRow);
                                    }
                                   
                                }
                            }
                        }
                    }
                }
            }
            // The deposit row is a fixed Term/Term1 line for the deposit FeeMaster. It is added
            // when the student's transport entry has a Deposit above zero, and it has no
            // concession or exclusion.
            if (AcaStatus.TransportDeposit != null)
            {
                FeeMaster aDepositFee = FeeDueObjectSpace.FindObject<FeeMaster>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId() and FeeName = ?", AcaStatus.TransportDeposit.FeeName));
                if (aDepositFee == null)
                {
                    return;
                }
                if (aDepositFee.CollectOn == FeeReceiptScreenType && aDepositFee.StudentWiseFee.ShortDesc == "Y")
                {
                    // This lookup has no status filter, unlike the transport fee lookup above.
                    TransportEntryDetail aTransportEntryDetail = FeeDueObjectSpace.FindObject<TransportEntryDetail>(CriteriaOperator.Parse(string.Format("StudentName.StudentName = '{0}'", myStudentName.Oid)));
                    if (aTransportEntryDetail != null)
                    {
                        if (aTransportEntryDetail.Deposit > 0)
                        {

                            FeeDueList newDueRow;
                            newDueRow = FeeDueObjectSpace.CreateObject<FeeDueList>();
                            newDueRow.IsAdd = false;
                            newDueRow.FeeType = "Term";
                            newDueRow.FeeIndex = "Term1";
                            newDueRow.FeeName = aDepositFee.FeeName;
                            newDueRow.OptionalSubjectFee = false;
                            newDueRow.FeeAmount = aTransportEntryDetail.Deposit;
                            newDueRow.ConcessionAmount = 0;
                            newDueRow.ExclusionAmount = 0;
                            newDueRow.NetAmount = aTransportEntryDetail.Deposit - (newDueRow.ConcessionAmount + newDueRow.ExclusionAmount);
                            newDueRow.PaidAmount = 0;
                            newDueRow.RefundAmount = 0;

                            // Deposit payments are matched on FeeType text, index Description
                            // "Term1" and the deposit FeeMaster, because the row has no index
                            // object to compare.
                            IList<FeeReceiptDetail> FSource = FeeDueObjectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse(string.Format("[FeeType] = '{0}' And [FeeIndex.Description] = '{1}' And [FeeName] = '{2}' And ReceiptNo.StudentName = '{3}' and ReceiptNo.Cancel = false and ReceiptNo!='{4}'", newDueRow.FeeType, newDueRow.FeeIndex, aDepositFee.Oid, myStudentName.Oid, currentobj.Oid)));
                            if (FSource != null)
                            {
                                foreach (FeeReceiptDetail myReceiptSubject in FSource)
                                {
                                    newDueRow.PaidAmount = newDueRow.PaidAmount + myReceiptSubject.Payable;
                                    IList<FeeRefundDetail> FeeRefundDetailAmt = FeeDueObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", myReceiptSubject.Oid));
                                    if (FeeRefundDetailAmt != null)
                                    {
                                        foreach (FeeRefundDetail myRow in FeeRefundDetailAmt)
                                        {
                                            newDueRow.RefundAmount = newDueRow.RefundAmount + myRow.RefundAmount;
                                        }
                                    }
                                }
                            }

                            foreach (FeeReceiptDetail FeeR in currentobj.FeeReceiptDetails)
                            {
                                if (FeeR.FeeName == aDepositFee && FeeR.FeeIndex.Description == "Term1")
                                {
                                    newDueRow.PaidAmount = newDueRow.PaidAmount + FeeR.Payable;

                                    IList<FeeRefundDetail> FeeRefundDetailAmt = FeeDueObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", FeeR.Oid));
                                    if (FeeRefundDetailAmt != null)
                                    {
                                        foreach (FeeRefundDetail myRow in FeeRefundDetailAmt)
                                        {
                                            newDueRow.RefundAmount = newDueRow.RefundAmount + myRow.RefundAmount;
                                        }
                                    }
                                }
                            }
                            double AmountPaid = aTransportEntryDetail.Deposit - (newDueRow.ConcessionAmount + newDueRow.ExclusionAmount + newDueRow.PaidAmount) + newDueRow.RefundAmount;
                            newDueRow.BalanceAmount = AmountPaid;
                            if (AmountPaid != 0)
                            {
                                myCollection.Add(newDueRow);
                            }

                        }
                    }
                }
            }
            #endregion

            #region "Extra Fee"
            // Stock item details for the student are first turned into StudentFeeDue totals. The
            // XPCollection is sorted by ReceiptType, and consecutive details with the same item
            // type text are summed; each change of that text starts a new total.
            List<StudentFeeDue> myFeeItemList = new List<StudentFeeDue>();
            using (var myRecord = new XPCollection<StudentItemDetail>(mySession,CriteriaOperator.Parse("StudentItemMaster.StudentName = ?",myStudentName), new SortProperty[] { new SortProperty("[ReceiptType]", SortingDirection.Ascending) }))
            {
                if(myRecord==null)
                return;
                string aRecord = string.Empty;
                double aAmount = 0;
                foreach (StudentItemDetail myrow in myRecord)
                {
                    if (myrow.FeeName.CollectOn != FeeReceiptScreenType)
                    {
                        continue;
                    }
                    else
                    {
                        // When the whole collection holds exactly one detail, its ReceiptType
                        // becomes the fee name and its NetAmount the amount. The test counts the
                        // collection, not the details left after the CollectOn filter.
                        if (myRecord.Count == 1)
                        {
                            StudentFeeDue aStudentFeeDue = FeeDueObjectSpace.CreateObject<StudentFeeDue>();
                            aStudentFeeDue.StudentName = myrow.StudentItemMaster.StudentName.StudentName.StudentName;
                            aStudentFeeDue.FeeType = "Term";
                            aStudentFeeDue.FeeIndex ="Term1" ;
                            aStudentFeeDue.FeeName = myrow.ReceiptType;
                            aStudentFeeDue.Amount = myrow.NetAmount;
                            myFeeItemList.Add(aStudentFeeDue);
                        }
                        else
                        {
                            // Emits the running total of the previous item type when the type text
                            // changes. Example: types A, A and B with amounts 100, 50 and 70 give
                            // A = 150 here and B = 70 after the loop.
                            if ((String.Compare(aRecord, myrow.ItemName.ItemName.ItemType.ToString(), false) != 0) && (String.Compare(aRecord, string.Empty, false) != 0))
                            {
                                StudentFeeDue aStudentFeeDue = FeeDueObjectSpace.CreateObject<StudentFeeDue>();
                                aStudentFeeDue.StudentName = myrow.StudentItemMaster.StudentName.StudentName.StudentName;
                                aStudentFeeDue.FeeType = "Term";
                                aStudentFeeDue.FeeIndex = "Term1";
                                aStudentFeeDue.FeeName = aRecord;
                                aStudentFeeDue.Amount = aAmount;
                                myFeeItemList.Add(aStudentFeeDue);
                                aAmount = 0;
                            }
                            aRecord = myrow.ItemName.ItemName.ItemType.ToString();
                            aAmount = aAmount + myrow.NetAmount;
                        }
                    }
                }
                // Adds the last running total when there is more than one detail. A total of 0 is
                // later dropped by the zero-balance test.
                if (myRecord.Count > 1)
                {
                    StudentFeeDue aStudentFeeDue = FeeDueObjectSpace.CreateObject<StudentFeeDue>();
                    aStudentFeeDue.StudentName = myStudentName.StudentName.StudentName;
                    aStudentFeeDue.FeeType = "Term";
                    aStudentFeeDue.FeeIndex = "Term1";
                    aStudentFeeDue.FeeName = aRecord;
                    aStudentFeeDue.Amount = aAmount;
                    myFeeItemList.Add(aStudentFeeDue);
                }
            }
            // Each total becomes an unticked grid row with no concession or exclusion. It has no
            // FeeMaster object, so payments are matched by text.
            myFeeItemList.ForEach(fItemList =>
            {
                FeeDueList newDueRow;
                newDueRow = FeeDueObjectSpace.CreateObject<FeeDueList>();
                newDueRow.IsAdd = false;
                newDueRow.FeeType = fItemList.FeeType;
                newDueRow.FeeIndex = fItemList.FeeIndex;
                newDueRow.FeeName = fItemList.FeeName;
                newDueRow.OptionalSubjectFee = false;
                newDueRow.FeeAmount = fItemList.Amount;
                newDueRow.ConcessionAmount = 0;
                newDueRow.ExclusionAmount = 0;
                newDueRow.NetAmount = fItemList.Amount - (newDueRow.ConcessionAmount + newDueRow.ExclusionAmount);
                newDueRow.PaidAmount = 0;
                newDueRow.RefundAmount = 0;

                // Matches on FeeType text, index Description and fee name text, with the student
                // and the open receipt passed as Oid strings.
                IList<FeeReceiptDetail> FSource = FeeDueObjectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse("[FeeType] = ? And [FeeIndex.Description] = ? And [FeeName.FeeName] = ? And ReceiptNo.StudentName = ? and ReceiptNo.Cancel = false and ReceiptNo!=?", fItemList.FeeType, fItemList.FeeIndex, fItemList.FeeName, myStudentName.Oid.ToString(), currentobj.Oid.ToString()));
                if (FSource != null)
                {
                    foreach (FeeReceiptDetail myReceiptSubject in FSource)
                    {
                        newDueRow.PaidAmount = newDueRow.PaidAmount + myReceiptSubject.Payable;
                        IList<FeeRefundDetail> FeeRefundDetailAmt = FeeDueObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", myReceiptSubject.Oid));
                        if (FeeRefundDetailAmt != null)
                        {
                            foreach (FeeRefundDetail myRow in FeeRefundDetailAmt)
                            {
                                newDueRow.RefundAmount = newDueRow.RefundAmount + myRow.RefundAmount;
                            }
                        }
                    }
                }

                foreach (FeeReceiptDetail FeeR in currentobj.FeeReceiptDetails)
                {
                    // The open receipt's lines are compared by fee name text and index
                    // Description, the same keys used by the query above.
                    if (FeeR.FeeName.FeeName == fItemList.FeeName && FeeR.FeeIndex.Description == fItemList.FeeIndex)
                    {
                        newDueRow.PaidAmount = newDueRow.PaidAmount + FeeR.Payable;

                        IList<FeeRefundDetail> FeeRefundDetailAmt = FeeDueObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", FeeR.Oid));
                        if (FeeRefundDetailAmt != null)
                        {
                            foreach (FeeRefundDetail myRow in FeeRefundDetailAmt)
                            {
                                newDueRow.RefundAmount = newDueRow.RefundAmount + myRow.RefundAmount;
                            }
                        }
                    }
                }

                double AmountPaid = fItemList.Amount - (newDueRow.ConcessionAmount + newDueRow.ExclusionAmount + newDueRow.PaidAmount) + newDueRow.RefundAmount;
                newDueRow.BalanceAmount = AmountPaid;
                if (AmountPaid != 0)
                {
                    myCollection.Add(newDueRow);
                }
            }
            );

            #endregion

            #region "FeeArrearDetail"
            // Arrears for the student are read through mySession and always use the Term/Term1
            // index. Only arrears whose fee collects on the current screen type are listed.
            var ArrearRecord = new XPCollection<FeeArrearDetail>(mySession, CriteriaOperator.Parse("StudentName = ?", myStudentName), new SortProperty[] { });
            foreach (FeeArrearDetail myrow in ArrearRecord)
            {
                if (myrow.ArrearFeeName.CollectOn != FeeReceiptScreenType)
                {
                    continue;
                }
                else
                {
                    FeeDueList newDueRow;
                    newDueRow = FeeDueObjectSpace.CreateObject<FeeDueList>();
                    newDueRow.IsAdd = false;
                    newDueRow.FeeType = "Term";
                    newDueRow.FeeIndex = "Term1";
                    newDueRow.FeeName = myrow.ArrearFeeName.FeeName;
                    newDueRow.OptionalSubjectFee = false;
                    newDueRow.FeeAmount = myrow.ArrearAmount;
                    // The concession lookup passes FeeType, FeeIndex and FeeName as text values.
                    // The exclusion lookup below matches FeeType text, index Description and the
                    // FeeMaster Oid.
                    StudentFeeConcession myConcession = FeeDueObjectSpace.FindObject<StudentFeeConcession>(CriteriaOperator.Parse("StudentName = ? And FeeType = ? And FeeIndex = ? And FeeName = ? and Cancel=0", myStudentName.Oid.ToString(), "Term", "Term1", myrow.ArrearFeeName.FeeName));
                    if (myConcession != null)
                        if (myConcession.ConcessionName.ConcessionName.ConcessionType.ShortDesc == "P")
                            newDueRow.ConcessionAmount = (myrow.ArrearAmount * myConcession.ConcessionName.ConcessionPercentage) / 100;
                        else
                            newDueRow.ConcessionAmount = myConcession.ConcessionName.ConcessionAmount;
                    else
                        newDueRow.ConcessionAmount = 0;

                    StudentFeeExclusion myExclusion = FeeDueObjectSpace.FindObject<StudentFeeExclusion>(CriteriaOperator.Parse(string.Format("StudentName = '{0}' And FeeType = '{1}' And FeeIndex.Description = '{2}' And FeeName = '{3}'", myStudentName.Oid, "Term", "Term1", myrow.ArrearFeeName.Oid)));
                    if (myExclusion != null)
                    {
                        newDueRow.ExclusionAmount = myExclusion != null ? myExclusion.ExclusionAmount : 0;
                    }
                    else
                    {
                        newDueRow.ExclusionAmount = 0;
                    }
                    newDueRow.NetAmount = myrow.ArrearAmount - (newDueRow.ConcessionAmount + newDueRow.ExclusionAmount);
                    newDueRow.PaidAmount = 0;
                    newDueRow.RefundAmount = 0;

                    // Paid arrears are found by index Description "Term1", fee name text, the
                    // student and the open receipt's Oid, with cancelled receipts left out.
                    IList<FeeReceiptDetail> FSource = FeeDueObjectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse("[FeeIndex.Description] = ? And [FeeName.FeeName] = ? And ReceiptNo.StudentName = ? and ReceiptNo.Cancel = false and ReceiptNo!=?", "Term1", Convert.ToString(myrow.ArrearFeeName), myStudentName.Oid.ToString(), currentobj.Oid.ToString()));
                    if (FSource != null)
                    {
                        foreach (FeeReceiptDetail myReceiptSubject in FSource)
                        {
                            newDueRow.PaidAmount = newDueRow.PaidAmount + myReceiptSubject.Payable;
                            IList<FeeRefundDetail> FeeRefundDetailAmt = FeeDueObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", myReceiptSubject.Oid));
                            if (FeeRefundDetailAmt != null)
                            {
                                foreach (FeeRefundDetail myRow in FeeRefundDetailAmt)
                                {
                                    newDueRow.RefundAmount = newDueRow.RefundAmount + myRow.RefundAmount;
                                }
                            }
                        }
                    }

                    foreach (FeeReceiptDetail FeeR in currentobj.FeeReceiptDetails)
                    {
                        if (FeeR.FeeName == myrow.ArrearFeeName && FeeR.FeeIndex.Description == "Term1")
                        {
                            newDueRow.PaidAmount = newDueRow.PaidAmount + FeeR.Payable;

                            IList<FeeRefundDetail> FeeRefundDetailAmt = FeeDueObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", FeeR.Oid));
                            if (FeeRefundDetailAmt != null)
                            {
                                foreach (FeeRefundDetail myRow in FeeRefundDetailAmt)
                                {
                                    newDueRow.RefundAmount = newDueRow.RefundAmount + myRow.RefundAmount;
                                }
                            }
                        }
                    }

                    double AmountPaid = myrow.ArrearAmount - (newDueRow.ConcessionAmount + newDueRow.ExclusionAmount + newDueRow.PaidAmount) + newDueRow.RefundAmount;
                    newDueRow.BalanceAmount = AmountPaid;
                    if (AmountPaid != 0) myCollection.Add(newDueRow);
                }
            }
            #endregion

            #region "Hostel FEE"
            // Hostel fees for this student. No concession or exclusion is applied, and the FeeType
            // text follows the hostel record's StudentName.FeeType.
            IList<HostelFees> StudentHostelDetail = FeeDueObjectSpace.GetObjects<HostelFees>(CriteriaOperator.Parse("StudentName.StudentName= ?", myStudent.Oid));
            if (StudentHostelDetail == null)
            {
                return;
            }
            if (StudentHostelDetail.Count > 0)
            {
                foreach (HostelFees myrow in StudentHostelDetail)
                {
                    if (myrow.FeeName.CollectOn != FeeReceiptScreenType)
                    {
                        continue;
                    }
                    else
                    {
                        FeeDueList newDueRow;
                        newDueRow = FeeDueObjectSpace.CreateObject<FeeDueList>();
                        newDueRow.IsAdd = false;
                        newDueRow.FeeType = myrow.StudentName.FeeType == eFeeType.Term ? "Term" : "Month";
                        newDueRow.FeeType = myrow.StudentName.FeeType == eFeeType.Term ? "Term" : "Month";
                        newDueRow.FeeIndex = myrow.FeeIndex.Description;
                        newDueRow.FeeName = myrow.FeeName.FeeName;
                        newDueRow.OptionalSubjectFee = false;
                        newDueRow.FeeAmount = myrow.FeeAmount;
                        newDueRow.ConcessionAmount = 0;
                        newDueRow.ExclusionAmount = 0;
                        newDueRow.NetAmount = myrow.FeeAmount - (newDueRow.ConcessionAmount + newDueRow.ExclusionAmount);
                        newDueRow.PaidAmount = 0;
                        newDueRow.RefundAmount = 0;

                        // Hostel payments are matched on the fee index and fee Oids, like the
                        // structure fees.
                        IList<FeeReceiptDetail> FSource = FeeDueObjectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse(string.Format("[FeeIndex] = '{0}' And [FeeName] = '{1}' And ReceiptNo.StudentName = '{2}' and ReceiptNo.Cancel = false and ReceiptNo!='{3}'", myrow.FeeIndex.Oid, myrow.FeeName.Oid, myStudentName.Oid, currentobj.Oid)));
                        if (FSource != null)
                        {
                            foreach (FeeReceiptDetail myReceiptSubject in FSource)
                            {
                                newDueRow.PaidAmount = newDueRow.PaidAmount + myReceiptSubject.Payable;
                                IList<FeeRefundDetail> FeeRefundDetailAmt = FeeDueObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", myReceiptSubject.Oid));
                                if (FeeRefundDetailAmt != null)
                                {
                                    foreach (FeeRefundDetail myRow in FeeRefundDetailAmt)
                                    {
                                        newDueRow.RefundAmount = newDueRow.RefundAmount + myRow.RefundAmount;
                                    }
                                }
                            }
                        }

                        foreach (FeeReceiptDetail FeeR in currentobj.FeeReceiptDetails)
                        {
                            if (FeeR.FeeName == myrow.FeeName && FeeR.FeeIndex == myrow.FeeIndex)
                            {
                                newDueRow.PaidAmount = newDueRow.PaidAmount + FeeR.Payable;

                                IList<FeeRefundDetail> FeeRefundDetailAmt = FeeDueObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", FeeR.Oid));
                                if (FeeRefundDetailAmt != null)
                                {
                                    foreach (FeeRefundDetail myRow in FeeRefundDetailAmt)
                                    {
                                        newDueRow.RefundAmount = newDueRow.RefundAmount + myRow.RefundAmount;
                                    }
                                }
                            }
                        }

                        double AmountPaid = myrow.FeeAmount - (newDueRow.ConcessionAmount + newDueRow.ExclusionAmount + newDueRow.PaidAmount) + newDueRow.RefundAmount;
                        newDueRow.BalanceAmount = AmountPaid;
                        if (AmountPaid != 0)
                            myCollection.Add(newDueRow);
                    }
                }
            }
            #endregion

            // The dialog is bound, sorted and has its columns hidden with the same positional
            // indexes as the group dialog. ShowFeeDueList_Execute reads the IsAdd, amount and name
            // cells afterwards.
            ShowFeeDueList_frm fFeeDueListfrm = new ShowFeeDueList_frm();
            fFeeDueListfrm.gcFeeDueList.DataSource = null;
            fFeeDueListfrm.gcFeeDueList.DataSource = myCollection.Collection;
            fFeeDueListfrm.gvFeeDueList.SortInfo.Add(fFeeDueListfrm.gvFeeDueList.Columns[7], DevExpress.Data.ColumnSortOrder.Ascending);
            fFeeDueListfrm.gvFeeDueList.SortInfo.Add(fFeeDueListfrm.gvFeeDueList.Columns[8], DevExpress.Data.ColumnSortOrder.Ascending);
            fFeeDueListfrm.gvFeeDueList.Columns[1].Visible = false;
            fFeeDueListfrm.gvFeeDueList.Columns[2].Visible = false;
            fFeeDueListfrm.gvFeeDueList.Columns[3].Visible = false;
            fFeeDueListfrm.gvFeeDueList.Columns[4].Visible = false;
            fFeeDueListfrm.gvFeeDueList.Columns[5].Visible = false;
            fFeeDueListfrm.gvFeeDueList.Columns[6].Visible = false;
            fFeeDueListfrm.gvFeeDueList.Columns[8].Visible = false;

            // Cancel returns and leaves the shared grid as the empty GridView the caller set, so
            // the caller stops at its RowCount test.
            DialogResult dialogResult = fFeeDueListfrm.ShowDialog();
            if (dialogResult != DialogResult.OK)
            {
                return;
            }

            // Only OK publishes the dialog's grid for ShowFeeDueList_Execute to read.
            myGridView = fFeeDueListfrm.gvFeeDueList;
        }
        #endregion

        /// <summary>
        /// Key used to keep a fee from being listed twice in the edit dialog. Equality uses
        /// FeeIndex and FeeName only; FeeReceiptDetails is stored with the key but ignored when
        /// comparing.
        /// </summary>
        public class ListFeeDue : IEquatable<ListFeeDue>
        {
            public string FeeIndex { get; set; }
            public string FeeName { get; set; }
            public string FeeReceiptDetails { get; set; }

            /// <summary>
            /// The text leaves out FeeReceiptDetails, matching the fields that equality compares.
            /// </summary>
            public override string ToString()
            {
                return "FeeIndex: " + FeeIndex + "   FeeName: " + FeeName;
            }
            /// <summary>
            /// Any object that is not a ListFeeDue, including null, is unequal; otherwise the typed
            /// overload decides.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                ListFeeDue objAsFeeDue = obj as ListFeeDue;
                if (objAsFeeDue == null) return false;
                else return Equals(objAsFeeDue);
            }
            /// <summary>
            /// string.Equals compares ordinally and treats two nulls as equal, so two keys with
            /// null names and null indexes match.
            /// </summary>
            public bool Equals(ListFeeDue other)
            {
                if (other == null) return false;
                return string.Equals(FeeIndex, other.FeeIndex) && string.Equals(FeeName, other.FeeName);
            }
        }
    }
}
