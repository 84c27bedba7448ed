/*
 * Presents a student's outstanding fees in a grid so the operator can tick the ones to include and
 * then confirm or cancel the dialog. An admission number comes in three ways: typed into
 * cboAdmissionNo, picked from a list loaded with F12, or chosen in the search overlay panel1
 * opened with F1. Each path ends at a StudentSection lookup for the current school and academic
 * year, and that lookup feeds fnStudentFeeDetail. fnStudentFeeDetail builds unsaved FeeDueList
 * objects, binds them to gcFeeDueList and totals their balances into label2. Ticking rows updates
 * PayableAmount and the selected total in label1. The form can return only OK or Cancel to its
 * caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZalroTor.Module.Utils;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Transport;
using DevExpress.ExpressApp.Win.Core;

namespace ZalroTor.Module.Win.ShowFeeDueList
{
    public partial class ChallanGenerate_frm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Loads the session, school and academic year that every later lookup filters on. These
        /// come from the object space held in Captions, so that object space must be set before the
        /// form is built.
        /// </summary>
        public ChallanGenerate_frm()
        {
            InitializeComponent();
            // The cast assumes the shared object space is XPO-based; the session is kept in
            // mySession.
            mySession = ((XPObjectSpace)Captions.myObjectSpace).Session;
            // School and year are found through the CurrentUserSchoolId() and
            // CurrentAcademicYearId() criteria functions, and the results are kept in objSchoolId
            // and objCurrentAcademicYear for the admission-number queries.
            objSchoolId = Captions.myObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid=CurrentUserSchoolId()"));
            objCurrentAcademicYear = Captions.myObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            // With no current academic year the constructor stops early, so RecDt keeps the
            // enabled state set in the designer instead of the global setting.
            if (objCurrentAcademicYear == null)
                return;
            // Whether the receipt date can be edited comes from the shared GlobalSeqDateChange
            // flag.
            RecDt.Enabled = Captions.GlobalSeqDateChange;
        }

        /// <summary>
        /// Checks only that an admission number has been selected, not that it resolved to a
        /// student. It shows a message and returns false when SelectedItem is null or its text is
        /// empty.
        /// </summary>
        private bool validation()
        {
            // Text typed into the combo does not count here; only SelectedItem is tested.
            if (cboAdmissionNo.SelectedItem == null || cboAdmissionNo.SelectedItem.ToString() == "")
            {
                Messaging.DefaultMessaging.Show("Student Admission No must not be empty", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Does two jobs. While the search overlay is visible, it works like pressing Enter in the
        /// student grid. Otherwise it closes the dialog with OK when at least one fee row is ticked
        /// and an admission number is selected.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            int getRecCount = 0;
            // panel1 lies over the fee grid when it is visible, so Ok has to finish the search
            // before anything else.
            if (panel1.Visible)
            {
                // Passes a synthetic Enter to the search grid's key handler, which loads the
                // focused student and hides the overlay.
                gridView1_KeyDown(gridStud, new KeyEventArgs(Keys.Return));
            }
            else
            {
                GridColumn IsAdd = gvFeeDueList.Columns["IsAdd"];
                // Counts ticked rows. A row counts when its first grid column reads "True" as
                // text, so that column has to hold the IsAdd flag.
                for (int i = 0; i <= gvFeeDueList.RowCount - 1; i++)
                {
                    if ((gvFeeDueList.GetRowCellValue(i, gvFeeDueList.Columns[0])).ToString() == "True")
                        getRecCount = getRecCount + 1;
                }

                // The result is kept in the valid field as well as used on the next lines.
                valid = validation();
                // Example: two ticked rows and a selected admission number give OK, which closes a
                // modal form. Zero ticked rows with a valid number shows the prompt and the form
                // stays open. An invalid number has already shown its own message, so nothing more
                // appears.
                if (getRecCount > 0 && valid)
                    this.DialogResult = DialogResult.OK;
                else if (valid)
                    MessageBox.Show("Choose Any One Fees Amount");
                // Resets Confirm, which btnCancel_Click clears before it asks its question.
                Confirm = true;
            } // if (panel1.Visible)
        }

        /// <summary>
        /// The Cancel button, and also Esc because the designer makes it the form's CancelButton.
        /// It asks whether to save before leaving. Yes runs the full Ok path, No closes with
        /// Cancel, and Cancel sets DialogResult to None so the form stays open.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Confirm is set false for the time the prompt is open; btnOk_Click sets it back to
            // true.
            Confirm = false;
            // Three answers, three outcomes. Example: pressing Esc by mistake and then answering
            // Cancel leaves the operator on the form with the ticks unchanged.
            var saveprompt = DevExpress.XtraEditors.XtraMessageBox.Show("Are You Confirm Save Receipt ........ ? ", "Save Group Receipt", MessageBoxButtons.YesNoCancel);
            // On Yes the Ok handler runs with its normal checks, so an empty selection still shows
            // "Choose Any One Fees Amount".
            if (saveprompt == DialogResult.Yes)
                btnOk_Click(btnOk, e);
            else if (saveprompt == DialogResult.No)
                this.DialogResult = DialogResult.Cancel;
            else
                this.DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Makes the caller see only two results. Any close that did not set OK, such as the
        /// title-bar close button, is turned into Cancel.
        /// </summary>
        private void ShowFeeDueList_frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Nothing needs doing for OK; only the other results are rewritten.
            if (this.DialogResult == DialogResult.OK)
            {
            }
            else
                this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Makes the fee grid read-only except for the IsAdd tick column. The editor is cancelled
        /// for every other focused column.
        /// </summary>
        private void gvFeeDueList_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GridView View = sender as GridView;
            int FocusedRow = View.FocusedRowHandle;
            GridColumn IsAdd = View.Columns["IsAdd"];
            bool FocusValue = Convert.ToBoolean(View.GetRowCellValue(FocusedRow, IsAdd));
            // The test uses the focused column's FieldName, so renaming the IsAdd property would
            // lock every cell, including the tick box.
            if (gvFeeDueList.FocusedColumn.FieldName == "IsAdd")
                e.Cancel = false;
            else
            {

                e.Cancel = true;
            }
        }

        /// <summary>
        /// Recomputes the selected total in label1 when "Select All" (Alt+A) changes. It sums
        /// BalanceAmount over the rows whose IsAdd is true, and treats the focused row as toggled.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            double ipayvalue = 0;
            GridView View = gvFeeDueList;
            string fname = gvFeeDueList.FocusedColumn.FieldName;
            int FocusedRow = View.FocusedRowHandle;
            // Loops over visible row handles in display order, so rows hidden by a filter are left
            // out of the sum.
            for (int v = 0; v < View.RowCount; v++)
            {
                GridColumn IsAdd = View.Columns["IsAdd"];
                bool FocusValue = Convert.ToBoolean(View.GetRowCellValue(v, IsAdd));

                // The focused row's IsAdd is inverted only the first time that row is seen, that
                // is, while lastfocusrow differs. Example: balances 100, 200, 300 with only row 0
                // ticked, focus on row 2 and lastfocusrow -1. Row 2 counts as ticked, so label1
                // shows 400.
                if (FocusedRow == v && lastfocusrow!=FocusedRow )
                {
                    FocusValue = Convert.ToBoolean(View.GetRowCellValue(FocusedRow, IsAdd)) == true ? false : true;
                }
                if (FocusValue)
                {
                    GridColumn Payable = View.Columns["BalanceAmount"];
                    // Adds the balance, not PayableAmount, so the figure matches the full
                    // outstanding amount of each ticked row.
                    ipayvalue = ipayvalue + Convert.ToDouble(View.GetRowCellValue(v, Payable));
                }
            }
            // Records the focused row. A second change with focus still on row 2 reads row 2 as
            // stored, so the total above becomes 100.
            lastfocusrow = FocusedRow;
            label1.Text = ipayvalue.ToString();
        }
        
        private void gvFeeDueList_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {

        }

        /// <summary>
        /// Runs while a tick is being edited. It flushes the editor, then rewrites PayableAmount
        /// for every row and the selected total in label1.
        /// </summary>
        private void gvFeeDueList_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Posting the active editor writes the pending tick into the row before the cells
            // below are read.
            this.gvFeeDueList.PostEditor();
            double ipayvalue = 0;
            GridView View = sender as GridView;
            string fname = View.FocusedColumn.FieldName;
            // Uses the row being edited rather than the focused row.
            int FocusedRow = e.RowHandle;
            GridColumn IsAdd = View.Columns["IsAdd"];
            GridColumn Balance = View.Columns["BalanceAmount"];
            GridColumn Payable = View.Columns["PayableAmount"];
            bool FocusValue = Convert.ToBoolean(View.GetRowCellValue(e.RowHandle, IsAdd));
            // Both branches produce the same value, the inverse of the row's stored IsAdd. That
            // inverse is taken as the state the row is moving to.
            if (lastfocusrow != FocusedRow)
                FocusValue = Convert.ToBoolean(View.GetRowCellValue(FocusedRow, IsAdd)) == true ? false : true;
            else
                FocusValue = Convert.ToBoolean(View.GetRowCellValue(FocusedRow, IsAdd)) == true ? false : true;

            // Only a change in the tick column clears that row's PayableAmount early. Edits in
            // other columns are cancelled by gvFeeDueList_ShowingEditor anyway.
            if (fname == "IsAdd")
            {
                if (FocusValue)
                {
                }
                else
                    View.SetRowCellValue(FocusedRow, Payable, 0);
            }
            // Every visible row is refreshed on each change, so PayableAmount always mirrors the
            // tick state.
            for (int j = 0; j < View.RowCount; j++)
            {

                bool FocusValue1 = Convert.ToBoolean(View.GetRowCellValue(j, IsAdd));
                // Same first-visit inversion as checkBox1_CheckedChanged. Example: balances 100
                // and 200, row 0 already ticked, user ticks row 1 with lastfocusrow 0. Row 1 is
                // inverted to ticked, giving Payable 100 and 200 and a total of 300.
                if (FocusedRow == j && lastfocusrow != FocusedRow)
                    FocusValue1 = Convert.ToBoolean(View.GetRowCellValue(FocusedRow, IsAdd)) == true ? false : true;

                if (FocusValue1)
                {
                    // A ticked row always pays its whole balance; part payments are not possible
                    // here because PayableAmount is overwritten on every change.
                    ipayvalue = ipayvalue + Convert.ToDouble(View.GetRowCellValue(j, Balance));
                    // Writing through SetRowCellValue stores the value on the bound FeeDueList
                    // object, so whatever reads PayableAmount later gets these figures.
                    View.SetRowCellValue(j, Payable, Convert.ToDouble(View.GetRowCellValue(j, Balance)));
                }
                else
                    View.SetRowCellValue(j, Payable, 0);
            }
            // Remembered so that a repeated change on the same row reads IsAdd as stored instead
            // of inverting it again.
            lastfocusrow = FocusedRow;
            label1.Text = ipayvalue.ToString();
        }

        private void gvFeeDueList_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void gvFeeDueList_ValidateRow(object sender, ValidateRowEventArgs e)
        {
        }

        /// <summary>
        /// Sets label colours and shows the balance total of whatever rows the grid holds when the
        /// form first appears.
        /// </summary>
        private void ShowFeeDueList_frm_Load(object sender, EventArgs e)
        {
            double ipayvalue = 0;
            // Both total labels take the checkbox colour so they match the current skin.
            label1.ForeColor = checkBox1.ForeColor;
            label2.ForeColor = checkBox1.ForeColor;
            GridColumn Balance = gvFeeDueList.Columns["BalanceAmount"];
            // Sums BalanceAmount over visible rows. With no data source the loop does not run and
            // label2 shows 0.
            for (int i = 0; i <= gvFeeDueList.RowCount - 1; i++)
            {
                ipayvalue = ipayvalue + Convert.ToDouble(gvFeeDueList.GetRowCellValue(i, Balance));
            }
            label2.Text = ipayvalue.ToString();
            Fill();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Looks up the student for the admission number picked in the combo's list and loads that
        /// student's fee rows. The grid is cleared first, so a failed lookup leaves it empty.
        /// </summary>
        private void cboAdmissionNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            gcFeeDueList.DataSource = null;
            // Placeholder text that stays on screen whenever the lookup below does not finish with
            // a student.
            lblStudentName.Text = "         Invalid Admission No";
            IObjectSpace myObjectSpace = Captions.myObjectSpace;

            if (myObjectSpace == null)
                return;

            // Skips the lookup when the selected item is an empty string.
            if (cboAdmissionNo.SelectedItem == "")
                return;

            // The same school and academic year filter as every other lookup here, so admission
            // numbers from other years do not match.
            StudentSection myProgression = myObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("AcademicYearId=? And SchoolId=? And StudentName.AdmissionNo=?", objCurrentAcademicYear, objSchoolId, cboAdmissionNo.SelectedItem));
            if (myProgression == null)
            {
                myStudentName = null;
                return;
            }
            else
            {
                // Only section records whose status short code is A, T or N are treated as
                // feeable. Any other status shows its description and leaves the grid empty.
                if (myProgression.Status.ShortDesc == "A" || myProgression.Status.ShortDesc == "T" || myProgression.Status.ShortDesc == "N")
                {
                    myStudentName = myProgression;
                    // This path also shows the student's photo in pictureBox1.
                    pictureBox1.Image = myProgression.StudentName.Photo;
                    lblStudentName.Text = "  " + myProgression.StudentName.StudentName;
                    // Section is optional; a student without one shows "Class  -  " with nothing
                    // after the dash.
                    lblclasssec.Text = "  " + myProgression.ClassName.ClassName + "  -  " + (myProgression.SectionName != null ? myProgression.SectionName.SectionName : "");
                    // Fills the grid from the stored per-student fee details.
                    fnStudentFeeDetail(myProgression);
                }
                else
                {
                    MessageBox.Show("Student Status : " + myProgression.Status.Description);
                    return;
                }
            }
        }

        /// <summary>
        /// Builds the due list directly from fee definitions rather than from StudentFeeDetails.
        /// Optional-subject fees come first, then class fees not overridden by them, then extra
        /// fees, term or monthly transport fees, and the transport deposit. Each item becomes a
        /// FeeDueList row carrying amount, concession, exclusion, paid, refund and balance, and
        /// rows with a zero balance are dropped. An early return at any step leaves the grid
        /// unbound.
        /// </summary>
        public void fnShowFueDue()
        {
            IObjectSpace myObjectSpace = Captions.myObjectSpace;
            if (myObjectSpace == null)
                return;
            // FeeDueList objects collect in this CollectionSource without being saved; it becomes
            // the grid's data source at the end.
            CollectionSource myFeeDue = new CollectionSource(myObjectSpace, typeof(FeeDueList));
            // Loading is switched off so the collection starts empty and holds only the rows added
            // below, not FeeDueList records from the database.
            if (myFeeDue.Collection is XPBaseCollection)
            {
                (myFeeDue.Collection as XPBaseCollection).LoadingEnabled = false;
            }
            double ipayvalue;
            // myStudentName is set by the admission-number handlers; without it there is no
            // student to price.
            if (myStudentName == null)
                return;
            AcademicYearMaster myAcademicYear = myObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            if (myAcademicYear == null)
                return;
            School myschool = myObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            if (myschool == null)
                return;
            // The student's section record for the current year. Example: the criteria compare the
            // student's Oid and the year's Oid as quoted strings.
            StudentSection myprogression = myObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse(string.Format("StudentName = '{0}' And " +
                "AcademicYearId = '{1}'", myStudentName.StudentName.Oid, myAcademicYear.Oid)));

            if (myprogression == null)
            {
                return;
            }

            // Chooses the opposite code so that fees meant for the other group can be excluded.
            // Example: OldNew "Old Admission" gives code N, and fee names whose Applicablefor is
            // that N constant are left out of the queries below.
            string myOldNew = myprogression.StudentName.OldNew == "Old Admission" ? "N" : "O";
            // Finds the applicability constant with that short code inside the Applicablefor
            // constant group; without it no fee query can be built.
            ConstantInfo myApplicableFor = myObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = {0} And ShortDesc = '{1}'", (int)ConstantInfo.ConstantName.Applicablefor, myOldNew)));
            if (myApplicableFor == null)
            {
                return;
            }
            // Works the same way for gender. A gender short code M gives G, any other gives B, and
            // fees in that gender group are excluded.
            string myGenderCode = myprogression.StudentName.ApplicationNo.Gender.ShortDesc == "M" ? "G" : "B";
            ConstantInfo myGenderGroup = myObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = {0} And ShortDesc = '{1}'", (int)ConstantInfo.ConstantName.GenderGroup, myGenderCode)));
            if (myGenderGroup == null)
            {
                return;
            }
            // An optional subject, when present, adds a separate pass over fee structures tied to
            // that subject.
            SubjectMaster objOptSub = null;
            if (myprogression.OptionalSubjectName != null)
                objOptSub = myprogression.OptionalSubjectName;

            IList<FeeStructure> myFeeStructureOpt = null;
            // The query is narrowed by SectionGroup only when the class uses section groups. Both
            // forms keep fees that are not student-wise (StudentWiseFee N), belong to this class
            // and year, pass the applicability and gender exclusions, and belong to the optional
            // subject.
            if (objOptSub != null)
            {
                if (myprogression.ClassName.IsSectionGroupAvailable)
                    myFeeStructureOpt = myObjectSpace.GetObjects<FeeStructure>(CriteriaOperator.Parse(string.Format("FeeName.StudentWiseFee.ShortDesc = 'N' and " +
                       "ClassName = '{0}' And SectionGroup = '{1}' And Not(FeeName.Applicablefor In('{2}'))" +
                       " And Not(FeeName.GenderGroup In('{3}')) And AcademicYearId = '{4}' and OptionalSubject='{5}'", myprogression.ClassName.Oid, myprogression.SectionGroup.Oid,
                       myApplicableFor.Oid, myGenderGroup.Oid, myAcademicYear.Oid, objOptSub.Oid)));
                else
                    myFeeStructureOpt = myObjectSpace.GetObjects<FeeStructure>(CriteriaOperator.Parse(string.Format("FeeName.StudentWiseFee.ShortDesc = 'N' and " +
                      "ClassName = '{0}' And Not(FeeName.Applicablefor In('{1}')) And Not(FeeName.GenderGroup In('{2}'))" +
                      " And AcademicYearId = '{3}' and OptionalSubject='{4}'", myprogression.ClassName.Oid, myApplicableFor.Oid, myGenderGroup.Oid
                      , myAcademicYear.Oid, objOptSub.Oid)));
            }
            IList<FeeStructure> myFeeStructure;
            if (myFeeStructureOpt != null)
            {
                // Optional-subject fee rows are built first; the class-fee loop below skips any
                // fee name and index they already cover.
                if (myFeeStructureOpt.Count > 0)
                {
                    foreach (FeeStructure item in myFeeStructureOpt)
                    {
                        FeeDueList ifee;
                        ifee = myObjectSpace.CreateObject<FeeDueList>();
                        // Every row starts unticked, so the operator chooses what to pay.
                        ifee.IsAdd = false;

                        ifee.FeeType = item.FeeType.ToString();
                        ifee.FeeIndex = item.FeeIndex.Description;
                        ifee.FeeName = item.FeeName.FeeName;
                        // Marks the row as an optional-subject fee.
                        ifee.OptionalSubjectFee = true;
                        ifee.FeeAmount = item.Amount;
                        //1.Fee Concession 
                        StudentFeeConcession myStudentFeeConcession = myObjectSpace.FindObject<StudentFeeConcession>
                        (CriteriaOperator.Parse(string.Format("StudentName = '{0}' And ConcessionName.FeeIndex = '{1}' And ConcessionName.FeeName = '{2}' and Cancel=0",
                        myprogression.Oid, item.FeeIndex.Oid, item.FeeName.Oid)));
                        // A concession matches on student section, fee index and fee name and must
                        // not be cancelled.
                        if (myStudentFeeConcession != null)
                        {
                            if (myStudentFeeConcession.ConcessionName.ConcessionName.ConcessionType.ShortDesc == "P")
                            {
                                // Type P is a percentage of the structure amount; any other type
                                // is a flat amount. Example: amount 5000 at 10 percent gives a
                                // concession of 500.
                                ifee.ConcessionAmount = item.Amount * myStudentFeeConcession.ConcessionName.ConcessionPercentage / 100;
                            }
                            else
                            {
                                ifee.ConcessionAmount = myStudentFeeConcession.ConcessionName.ConcessionAmount;
                            }
                        }
                        else
                        {
                            ifee.ConcessionAmount = 0;
                        }

                        // Student Exclusion
                        StudentFeeExclusion myNotApplicableFee = myObjectSpace.FindObject<StudentFeeExclusion>
                        (CriteriaOperator.Parse(string.Format("StudentName = '{0}' And FeeIndex = '{1}' And FeeName = '{2}'",
                        myprogression.Oid, item.FeeIndex.Oid, item.FeeName.Oid)));
                        // An exclusion record for the same fee index and name takes a fixed amount
                        // off the fee.
                        if (myNotApplicableFee != null)
                        {
                            ifee.ExclusionAmount = myNotApplicableFee.ExclusionAmount;
                        }
                        else
                        {
                            ifee.ExclusionAmount = 0;
                        }
                        // Student Exclusion
                        ifee.NetAmount = item.Amount - (ifee.ConcessionAmount + ifee.ExclusionAmount);

                        // Paid and refunded totals start at zero and are summed from receipts
                        // below.
                        ifee.PaidAmount = 0;
                        ifee.RefundAmount = 0;
                        // Receipt lines for this fee index and name on this student's receipts
                        // that are not cancelled.
                        IList<FeeReceiptDetail> myFeeReceiptDetail = myObjectSpace.GetObjects<FeeReceiptDetail>
                        (CriteriaOperator.Parse(string.Format("[FeeIndex] = '{0}' And [FeeName] = '{1}' And ReceiptNo.StudentName = '{2}' and ReceiptNo.Cancel = false",
                        item.FeeIndex.Oid, item.FeeName.Oid, myStudentName.Oid)));
                        if (myFeeReceiptDetail != null)
                        {
                            foreach (FeeReceiptDetail myReceiptDetail in myFeeReceiptDetail)
                            {
                                // Each receipt line adds its Payable to PaidAmount.
                                ifee.PaidAmount = ifee.PaidAmount + myReceiptDetail.Payable;
                                // Refunds only count when their master record is a fee-wise
                                // breakup, and they are matched to the receipt line by its Oid.
                                IList<FeeRefundDetail> myRefund = myObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", myReceiptDetail.Oid));
                                if (myRefund != null)
                                {
                                    foreach (FeeRefundDetail myRefundDetail in myRefund)
                                    {
                                        ifee.RefundAmount = ifee.RefundAmount + myRefundDetail.RefundAmount;
                                    }
                                }
                            }
                        }
                        double iBalance;
                        // Balance is amount less concession, exclusion and paid, plus refunds.
                        // Example: 5000 - (500 + 0 + 3000) + 200 = 1700, while NetAmount stays
                        // 5000 - 500 = 4500.
                        iBalance = item.Amount - (ifee.ConcessionAmount + ifee.ExclusionAmount + ifee.PaidAmount) + ifee.RefundAmount;
                        ifee.BalanceAmount = iBalance;
                        // Fully settled fees are left out. A negative balance (overpaid) is not
                        // zero, so it still appears.
                        if (iBalance != 0)
                        {
                            myFeeDue.Add(ifee);
                        }
                    }
                }
            }
            // The second pass reads the class's regular fee structures, those with no optional
            // subject.
            myFeeStructure = null;
            if (myprogression.ClassName.IsSectionGroupAvailable)
                myFeeStructure = myObjectSpace.GetObjects<FeeStructure>(CriteriaOperator.Parse(string.Format("FeeName.StudentWiseFee.ShortDesc = 'N' and " +
                    "ClassName = '{0}' And SectionGroup = '{1}' And Not(FeeName.Applicablefor In('{2}'))" +
                    " And Not(FeeName.GenderGroup In('{3}')) And AcademicYearId = '{4}' and " +
                    " OptionalSubject is null", myprogression.ClassName.Oid, myprogression.SectionGroup.Oid, myApplicableFor.Oid, myGenderGroup.Oid, myAcademicYear.Oid)));
            else
                myFeeStructure = myObjectSpace.GetObjects<FeeStructure>(CriteriaOperator.Parse(string.Format("FeeName.StudentWiseFee.ShortDesc = 'N' and " +
                    "ClassName = '{0}' And Not(FeeName.Applicablefor In('{1}')) And Not(FeeName.GenderGroup In('{2}'))" +
                    " And AcademicYearId = '{3}' and " +
                    " OptionalSubject is null", myprogression.ClassName.Oid, myApplicableFor.Oid, myGenderGroup.Oid, myAcademicYear.Oid)));

            // A null list stops the method before extra fees, transport and binding.
            if (myFeeStructure == null)
            {
                return;
            }
            if (myFeeStructure.Count > 0)
            {
                foreach (FeeStructure item in myFeeStructure)
                {
                    // iadd stays 1 unless an optional-subject row above already covers this fee
                    // name and index.
                    int iadd = 1;
                    if (myFeeStructureOpt != null)
                    {
                        if (myFeeStructureOpt.Count > 0)
                        {
                            foreach (FeeStructure myitem1 in myFeeStructureOpt)
                            {
                                // Compares fee name and fee index as objects. Example: an optional
                                // Term1 lab fee hides the class's own Term1 lab fee, so the
                                // student is not charged twice.
                                if (myitem1.FeeName == item.FeeName && myitem1.FeeIndex == item.FeeIndex)
                                {
                                    iadd = 0;
                                    break;
                                }
                            }
                        }
                    }
                    // Past this point the regular-fee row is built with the same concession,
                    // exclusion, receipt and balance rules as the optional pass, except
                    // OptionalSubjectFee is false.
                    if (iadd == 1)
                    {
                        FeeDueList ifee;
                        ifee = myObjectSpace.CreateObject<FeeDueList>();
                        ifee.IsAdd = false;

                        ifee.FeeType = item.FeeType.ToString();
                        ifee.FeeIndex = item.FeeIndex.Description;
                        ifee.FeeName = item.FeeName.FeeName;
                        ifee.OptionalSubjectFee = false;
                        ifee.FeeAmount = item.Amount;
                        //1.Fee Concession 
                        StudentFeeConcession myStudentFeeConcession = myObjectSpace.FindObject<StudentFeeConcession>
                        (CriteriaOperator.Parse(string.Format("StudentName = '{0}' And ConcessionName.FeeIndex = '{1}' And ConcessionName.FeeName = '{2}' and Cancel=0",
                        myprogression.Oid, item.FeeIndex.Oid, item.FeeName.Oid)));
                        if (myStudentFeeConcession != null)
                        {
                            if (myStudentFeeConcession.ConcessionName.ConcessionName.ConcessionType.ShortDesc == "P")
                            {
                                ifee.ConcessionAmount = item.Amount * myStudentFeeConcession.ConcessionName.ConcessionPercentage / 100;
                            }
                            else
                            {
                                ifee.ConcessionAmount = myStudentFeeConcession.ConcessionName.ConcessionAmount;
                            }
                        }
                        else
                        {
                            ifee.ConcessionAmount = 0;
                        }

                        // Student Exclusion
                        StudentFeeExclusion myNotApplicableFee = myObjectSpace.FindObject<StudentFeeExclusion>
                        (CriteriaOperator.Parse(string.Format("StudentName = '{0}' And FeeIndex = '{1}' And FeeName = '{2}'",
                        myprogression.Oid, item.FeeIndex.Oid, item.FeeName.Oid)));
                        if (myNotApplicableFee != null)
                        {
                            ifee.ExclusionAmount = myNotApplicableFee.ExclusionAmount;
                        }
                        else
                        {
                            ifee.ExclusionAmount = 0;
                        }
                        // Student Exclusion
                        ifee.NetAmount = item.Amount - (ifee.ConcessionAmount + ifee.ExclusionAmount);

                        ifee.PaidAmount = 0;
                        ifee.RefundAmount = 0;
                        IList<FeeReceiptDetail> myFeeReceiptDetail = myObjectSpace.GetObjects<FeeReceiptDetail>
                        (CriteriaOperator.Parse(string.Format("[FeeIndex] = '{0}' And [FeeName] = '{1}' And ReceiptNo.StudentName = '{2}' and ReceiptNo.Cancel = false",
                        item.FeeIndex.Oid, item.FeeName.Oid, myStudentName.Oid)));
                        if (myFeeReceiptDetail != null)
                        {
                            foreach (FeeReceiptDetail myReceiptDetail in myFeeReceiptDetail)
                            {
                                ifee.PaidAmount = ifee.PaidAmount + myReceiptDetail.Payable;
                                IList<FeeRefundDetail> myRefund = myObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", myReceiptDetail.Oid));
                                if (myRefund != null)
                                {
                                    foreach (FeeRefundDetail myRefundDetail in myRefund)
                                    {
                                        ifee.RefundAmount = ifee.RefundAmount + myRefundDetail.RefundAmount;
                                    }
                                }
                            }
                        }
                        double iBalance;
                        // Same balance formula as the optional-subject pass.
                        iBalance = item.Amount - (ifee.ConcessionAmount + ifee.ExclusionAmount + ifee.PaidAmount) + ifee.RefundAmount;
                        ifee.BalanceAmount = iBalance;
                        if (iBalance != 0)
                        {
                            myFeeDue.Add(ifee);
                        }
                    }
                }
            }

            // Extra fees are charged to this one student section and are added on top of the
            // structured fees.
            IList<ExtraFees> extFee;
            extFee = myObjectSpace.GetObjects<ExtraFees>(CriteriaOperator.Parse("StudentName= ?",
                          myprogression.Oid));
            // A null list returns before transport fees and before the grid is bound.
            if (extFee == null)
            {
                return;
            }
            if (extFee.Count > 0)
            {
                foreach (ExtraFees extitem in extFee)
                {
                    FeeDueList ifee;
                    ifee = myObjectSpace.CreateObject<FeeDueList>();
                    ifee.IsAdd = false;

                    ifee.FeeType = extitem.FeeType.ToString();
                    ifee.FeeIndex = extitem.FeeIndex.Description;
                    ifee.FeeName = extitem.FeeName.FeeName;
                    ifee.OptionalSubjectFee = false;
                    // Extra fees take their amount from the ExtraFees record instead of a fee
                    // structure, but use the same deductions.
                    ifee.FeeAmount = extitem.FeeAmount;
                    //1.Fee Concession 
                    StudentFeeConcession myStudentFeeConcession = myObjectSpace.FindObject<StudentFeeConcession>
                    (CriteriaOperator.Parse(string.Format("StudentName = '{0}' And ConcessionName.FeeIndex = '{1}' And ConcessionName.FeeName = '{2}' and Cancel=0",
                    myprogression.Oid, extitem.FeeIndex.Oid, extitem.FeeName.Oid)));
                    if (myStudentFeeConcession != null)
                    {
                        if (myStudentFeeConcession.ConcessionName.ConcessionName.ConcessionType.ShortDesc == "P")
                            ifee.ConcessionAmount = extitem.FeeAmount * myStudentFeeConcession.ConcessionName.ConcessionPercentage / 100;
                        else
                            ifee.ConcessionAmount = myStudentFeeConcession.ConcessionName.ConcessionAmount;
                    }
                    else
                    {
                        ifee.ConcessionAmount = 0;
                    }

                    // Student Exclusion
                    StudentFeeExclusion myNotApplicableFee = myObjectSpace.FindObject<StudentFeeExclusion>
                    (CriteriaOperator.Parse(string.Format("StudentName = '{0}' And FeeIndex = '{1}' And FeeName = '{2}'",
                    myprogression.Oid, extitem.FeeIndex.Oid, extitem.FeeName.Oid)));
                    if (myNotApplicableFee != null)
                    {
                        ifee.ExclusionAmount = myNotApplicableFee.ExclusionAmount;
                    }
                    else
                    {
                        ifee.ExclusionAmount = 0;
                    }
                    // Student Exclusion
                    ifee.NetAmount = extitem.FeeAmount - (ifee.ConcessionAmount + ifee.ExclusionAmount);

                    ifee.PaidAmount = 0;
                    ifee.RefundAmount = 0;
                    IList<FeeReceiptDetail> myFeeReceiptDetail = myObjectSpace.GetObjects<FeeReceiptDetail>
                    (CriteriaOperator.Parse(string.Format("[FeeIndex] = '{0}' And [FeeName] = '{1}' And ReceiptNo.StudentName = '{2}' and ReceiptNo.Cancel = false ",
                    extitem.FeeIndex.Oid, extitem.FeeName.Oid, myStudentName.Oid)));
                    if (myFeeReceiptDetail != null)
                    {
                        foreach (FeeReceiptDetail myReceiptDetail in myFeeReceiptDetail)
                        {
                            ifee.PaidAmount = ifee.PaidAmount + myReceiptDetail.Payable;
                            IList<FeeRefundDetail> myRefund = myObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", myReceiptDetail.Oid));
                            if (myRefund != null)
                            {
                                foreach (FeeRefundDetail myRefundDetail in myRefund)
                                {
                                    ifee.RefundAmount = ifee.RefundAmount + myRefundDetail.RefundAmount;
                                }
                            }
                        }
                    }
                    double iBalance;
                    iBalance = extitem.FeeAmount - (ifee.ConcessionAmount + ifee.ExclusionAmount + ifee.PaidAmount) + ifee.RefundAmount;
                    ifee.BalanceAmount = iBalance;
                    if (iBalance != 0)
                    {
                        myFeeDue.Add(ifee);
                    }
                }
            }
            // Yearly settings for the current year and school name which fee masters hold
            // transport fees and transport deposits.
            YearlySettings yearly = myObjectSpace.FindObject<YearlySettings>(CriteriaOperator.Parse("AcademicYearId = CurrentAcademicYearId() and SchoolId = CurrentUserSchoolId()"));
            if (yearly != null)
            {
                //TransportFee
                if (yearly.TransportFee != null)
                {
                    // The transport fee master is matched by fee name within the user's school.
                    FeeMaster myfee = myObjectSpace.FindObject<FeeMaster>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId() and FeeName = ?", yearly.TransportFee.FeeName));
                    // Returning here skips the deposit section and leaves the grid unbound.
                    if (myfee == null)
                        return;
                    double iFee = 0;

                    // Transport is priced only when the fee master is marked student-wise (Y).
                    if (myfee.StudentWiseFee.ShortDesc == "Y")
                    {
                        FeeDueList ifee;
                        // Needs an active transport entry (status A) for this student; without one
                        // no transport rows are added.
                        TransportEntryDetail myTransport = myObjectSpace.FindObject<TransportEntryDetail>(CriteriaOperator.Parse(string.Format("StudentName.StudentName = '{0}' and Status.ShortDesc = 'A' ", myStudentName.Oid)));
                        if (myTransport != null)
                        {
                            // The transport fee structure for the entry's year and school decides
                            // whether fees are charged per term or per month.
                            TransportFeeStructure myTransportFee = myObjectSpace.FindObject<TransportFeeStructure>(CriteriaOperator.Parse("AcademicYearId =? and SchoolId=?", myTransport.StudentName.AcademicYearId, myTransport.StudentName.SchoolId));
                            if (myTransportFee != null)
                            {
                                // Term pricing makes one row per constant in the group selected by
                                // constantName 121; monthly pricing below uses the group selected
                                // by constantName 50.
                                if (myTransportFee.FeeType == eFeeType.Term)
                                {
                                    // Each constant in this group becomes a row's FeeIndex and is
                                    // the key for stop rates and receipts.
                                    IList<ConstantInfo> myTrmconstant = myObjectSpace.GetObjects<ConstantInfo>(CriteriaOperator.Parse("constantName = 121"));
                                    foreach (ConstantInfo myitem in myTrmconstant)
                                    {
                                        // When pickup and drop are the same stop, a single
                                        // BothRate is charged. Otherwise the pickup stop's
                                        // PickupRate is added to the drop stop's DropRate.
                                        if (myTransport.PickupPoint == myTransport.DropPoint)
                                        {
                                            iFee = 0;
                                            // Stop rates are matched by stop, academic year and
                                            // this term's constant; a missing rate adds nothing,
                                            // leaving the fee at 0.
                                            TransportFeeStructureDetail myPickupPoint = myObjectSpace.FindObject<TransportFeeStructureDetail>(CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =? and FeeIndex=?",
                                                myTransport.PickupPoint, myTransport.StudentName.AcademicYearId, myitem));
                                            if (myPickupPoint != null)
                                                iFee = iFee + myPickupPoint.BothRate;
                                            ifee = myObjectSpace.CreateObject<FeeDueList>();
                                            ifee.IsAdd = false;

                                            // The row is labelled Term or Month from the matched
                                            // rate's structure, or from the year's structure when
                                            // no rate was found.
                                            ifee.FeeType = (myPickupPoint != null ? myPickupPoint.TransportFeeStructure.FeeType : myTransportFee.FeeType) == eFeeType.Term ? "Term" : "Month";
                                            ifee.FeeIndex = myitem.Description;
                                            ifee.FeeName = myfee.FeeName;
                                            ifee.OptionalSubjectFee = false;
                                            ifee.FeeAmount = iFee;
                                        }
                                        else
                                        {
                                            iFee = 0;
                                            // Example: pickup rate 600 at one stop and drop rate
                                            // 400 at another give a term fee of 1000.
                                            TransportFeeStructureDetail myPickupPoint = myObjectSpace.FindObject<TransportFeeStructureDetail>(CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =? and FeeIndex=?",
                                                myTransport.PickupPoint, myTransport.StudentName.AcademicYearId, myitem));
                                            if (myPickupPoint != null)
                                                iFee = iFee + myPickupPoint.PickupRate;
                                            // The drop stop is looked up on its own, so a missing
                                            // drop rate still leaves the pickup part in the fee.
                                            TransportFeeStructureDetail myDropPoint = myObjectSpace.FindObject<TransportFeeStructureDetail>(CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =? and FeeIndex=?",
                                                myTransport.DropPoint, myTransport.StudentName.AcademicYearId, myitem));
                                            if (myDropPoint != null)
                                                iFee = iFee + myDropPoint.DropRate;
                                            ifee = myObjectSpace.CreateObject<FeeDueList>();
                                            ifee.IsAdd = false;

                                            ifee.FeeType = (myPickupPoint != null ? myPickupPoint.TransportFeeStructure.FeeType : myTransportFee.FeeType) == eFeeType.Term ? "Term" : "Month";
                                            ifee.FeeIndex = myitem.Description;
                                            ifee.FeeName = myfee.FeeName;
                                            ifee.OptionalSubjectFee = false;
                                            ifee.FeeAmount = iFee;
                                        }

                                        //1.Fee Concession 
                                        StudentFeeConcession myStudentFeeConcession = myObjectSpace.FindObject<StudentFeeConcession>
                                        (CriteriaOperator.Parse(string.Format("StudentName = '{0}' And ConcessionName.FeeIndex = '{1}' And ConcessionName.FeeName = '{2}' and Cancel=0",
                                        myprogression.Oid, myitem.Oid, myfee.Oid)));
                                        // Concession, exclusion and receipts are matched on the
                                        // term constant and the transport fee master, the same way
                                        // as for class fees.
                                        if (myStudentFeeConcession != null)
                                        {
                                            if (myStudentFeeConcession.ConcessionName.ConcessionName.ConcessionType.ShortDesc == "P")
                                            {
                                                ifee.ConcessionAmount = iFee * myStudentFeeConcession.ConcessionName.ConcessionPercentage / 100;
                                            }
                                            else
                                            {
                                                ifee.ConcessionAmount = myStudentFeeConcession.ConcessionName.ConcessionAmount;
                                            }
                                        }
                                        else
                                        {
                                            ifee.ConcessionAmount = 0;
                                        }

                                        // Student Exclusion
                                        StudentFeeExclusion myNotApplicableFee = myObjectSpace.FindObject<StudentFeeExclusion>
                                        (CriteriaOperator.Parse(string.Format("StudentName = '{0}' And FeeIndex = '{1}' And FeeName = '{2}'",
                                        myprogression.Oid, myitem.Oid, myfee.Oid)));
                                        if (myNotApplicableFee != null)
                                        {
                                            ifee.ExclusionAmount = myNotApplicableFee.ExclusionAmount;
                                        }
                                        else
                                        {
                                            ifee.ExclusionAmount = 0;
                                        }
                                        // Student Exclusion
                                        ifee.NetAmount = iFee - (ifee.ConcessionAmount + ifee.ExclusionAmount);

                                        ifee.PaidAmount = 0;
                                        ifee.RefundAmount = 0;
                                        IList<FeeReceiptDetail> myFeeReceiptDetail = myObjectSpace.GetObjects<FeeReceiptDetail>
                                        (CriteriaOperator.Parse(string.Format("[FeeIndex] = '{0}' And [FeeName] = '{1}' And ReceiptNo.StudentName = '{2}' and ReceiptNo.Cancel = false",
                                        myitem.Oid, myfee.Oid, myStudentName.Oid)));
                                        if (myFeeReceiptDetail != null)
                                        {
                                            foreach (FeeReceiptDetail myReceiptDetail in myFeeReceiptDetail)
                                            {
                                                ifee.PaidAmount = ifee.PaidAmount + myReceiptDetail.Payable;
                                                IList<FeeRefundDetail> myRefund = myObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", myReceiptDetail.Oid));
                                                if (myRefund != null)
                                                {
                                                    foreach (FeeRefundDetail myRefundDetail in myRefund)
                                                    {
                                                        ifee.RefundAmount = ifee.RefundAmount + myRefundDetail.RefundAmount;
                                                    }
                                                }
                                            }
                                        }
                                        double iBalance;
                                        // A term with no rates, concession or receipts has balance
                                        // 0 and is skipped.
                                        iBalance = iFee - (ifee.ConcessionAmount + ifee.ExclusionAmount + ifee.PaidAmount) + ifee.RefundAmount;
                                        ifee.BalanceAmount = iBalance;
                                        if (iBalance != 0)
                                        {
                                            myFeeDue.Add(ifee);
                                        }
                                    } //foreach (Constant myitem in myTrmconstant)
                                }
                                else
                                {
                                    // The monthly branch repeats the term logic over the month
                                    // constants.
                                    IList<ConstantInfo> myMthconstant = myObjectSpace.GetObjects<ConstantInfo>(CriteriaOperator.Parse("constantName = 50"));
                                    foreach (ConstantInfo myitemMth in myMthconstant)
                                    {
                                        if (myTransport.PickupPoint == myTransport.DropPoint)
                                        {
                                            iFee = 0;
                                            TransportFeeStructureDetail myPickupPoint = myObjectSpace.FindObject<TransportFeeStructureDetail>(CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =? and FeeIndex=?",
                                                myTransport.PickupPoint, myTransport.StudentName.AcademicYearId, myitemMth));
                                            if (myPickupPoint != null)
                                                iFee = iFee + myPickupPoint.BothRate;
                                            ifee = myObjectSpace.CreateObject<FeeDueList>();
                                            ifee.IsAdd = false;

                                            ifee.FeeType = myPickupPoint.TransportFeeStructure.FeeType == eFeeType.Term ? "Term" : "Month";
                                            ifee.FeeIndex = myitemMth.Description;
                                            ifee.FeeName = myfee.FeeName;
                                            ifee.OptionalSubjectFee = false;
                                            ifee.FeeAmount = iFee;
                                        }
                                        else
                                        {
                                            iFee = 0;
                                            TransportFeeStructureDetail myPickupPoint = myObjectSpace.FindObject<TransportFeeStructureDetail>(CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =? and FeeIndex=?",
                                                myTransport.PickupPoint, myTransport.StudentName.AcademicYearId, myitemMth));
                                            if (myPickupPoint != null)
                                                iFee = iFee + myPickupPoint.PickupRate;
                                            TransportFeeStructureDetail myDropPoint = myObjectSpace.FindObject<TransportFeeStructureDetail>(CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =? and FeeIndex=?",
                                                myTransport.DropPoint, myTransport.StudentName.AcademicYearId, myitemMth));
                                            if (myDropPoint != null)
                                                iFee = iFee + myDropPoint.DropRate;
                                            ifee = myObjectSpace.CreateObject<FeeDueList>();
                                            ifee.IsAdd = false;

                                            ifee.FeeType = (myPickupPoint != null ? myPickupPoint.TransportFeeStructure.FeeType : myTransportFee.FeeType) == eFeeType.Term ? "Term" : "Month";
                                            ifee.FeeIndex = myitemMth.Description;
                                            ifee.FeeName = myfee.FeeName;
                                            ifee.OptionalSubjectFee = false;
                                            ifee.FeeAmount = iFee;
                                        }

                                        //1.Fee Concession 
                                        StudentFeeConcession myStudentFeeConcession = myObjectSpace.FindObject<StudentFeeConcession>
                                        (CriteriaOperator.Parse(string.Format("StudentName = '{0}' And ConcessionName.FeeIndex = '{1}' And ConcessionName.FeeName = '{2}' and Cancel=0",
                                        myprogression.Oid, myitemMth.Oid, myfee.Oid)));
                                        if (myStudentFeeConcession != null)
                                        {
                                            if (myStudentFeeConcession.ConcessionName.ConcessionName.ConcessionType.ShortDesc == "P")
                                            {
                                                ifee.ConcessionAmount = iFee * myStudentFeeConcession.ConcessionName.ConcessionPercentage / 100;
                                            }
                                            else
                                            {
                                                ifee.ConcessionAmount = myStudentFeeConcession.ConcessionName.ConcessionAmount;
                                            }
                                        }
                                        else
                                        {
                                            ifee.ConcessionAmount = 0;
                                        }

                                        // Student Exclusion
                                        StudentFeeExclusion myNotApplicableFee = myObjectSpace.FindObject<StudentFeeExclusion>
                                        (CriteriaOperator.Parse(string.Format("StudentName = '{0}' And FeeIndex = '{1}' And FeeName = '{2}'",
                                        myprogression.Oid, myitemMth.Oid, myfee.Oid)));
                                        if (myNotApplicableFee != null)
                                        {
                                            ifee.ExclusionAmount = myNotApplicableFee.ExclusionAmount;
                                        }
                                        else
                                        {
                                            ifee.ExclusionAmount = 0;
                                        }
                                        // Student Exclusion
                                        ifee.NetAmount = iFee - (ifee.ConcessionAmount + ifee.ExclusionAmount);

                                        ifee.PaidAmount = 0;
                                        ifee.RefundAmount = 0;
                                        IList<FeeReceiptDetail> myFeeReceiptDetail = myObjectSpace.GetObjects<FeeReceiptDetail>
                                        (CriteriaOperator.Parse(string.Format("[FeeIndex] = '{0}' And [FeeName] = '{1}' And ReceiptNo.StudentName = '{2}' and ReceiptNo.Cancel = false",
                                        myitemMth.Oid, myfee.Oid, myStudentName.Oid)));
                                        if (myFeeReceiptDetail != null)
                                        {
                                            foreach (FeeReceiptDetail myReceiptDetail in myFeeReceiptDetail)
                                            {
                                                ifee.PaidAmount = ifee.PaidAmount + myReceiptDetail.Payable;
                                                IList<FeeRefundDetail> myRefund = myObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", myReceiptDetail.Oid));
                                                if (myRefund != null)
                                                {
                                                    foreach (FeeRefundDetail myRefundDetail in myRefund)
                                                    {
                                                        ifee.RefundAmount = ifee.RefundAmount + myRefundDetail.RefundAmount;
                                                    }
                                                }
                                            }
                                        }
                                        double iBalance;
                                        iBalance = iFee - (ifee.ConcessionAmount + ifee.ExclusionAmount + ifee.PaidAmount) + ifee.RefundAmount;
                                        ifee.BalanceAmount = iBalance;
                                        if (iBalance != 0)
                                        {
                                            myFeeDue.Add(ifee);
                                        }
                                    } //foreach (Constant myitem in myTrmconstant)
                                }
                            }
                        }
                    }
                }
            }
            //=====================================================
            if (yearly != null)
            {
                //Transport Deposit
                if (yearly.TransportDeposit != null)
                {
                    // The deposit fee master is matched by name in the user's school; if it is
                    // missing, the method returns before binding.
                    FeeMaster myfee = myObjectSpace.FindObject<FeeMaster>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId() and FeeName = ?", yearly.TransportDeposit.FeeName));
                    if (myfee == null)
                        return;
                    if (myfee.StudentWiseFee.ShortDesc == "Y")
                    {
                        FeeDueList ifee;
                        // This lookup does not filter on transport status, unlike the
                        // transport-fee lookup above.
                        TransportEntryDetail myTransport = myObjectSpace.FindObject<TransportEntryDetail>(CriteriaOperator.Parse(string.Format("StudentName.StudentName = '{0}'", myStudentName.Oid)));
                        if (myTransport != null)
                        {
                            // Only a positive deposit on the transport entry adds a row.
                            if (myTransport.Deposit > 0)
                            {
                                ifee = myObjectSpace.CreateObject<FeeDueList>();
                                ifee.IsAdd = false;

                                // The deposit is always posted as a Term fee under index "Term1",
                                // with no concession or exclusion.
                                ifee.FeeType = "Term";
                                ifee.FeeIndex = "Term1";
                                ifee.FeeName = myfee.FeeName;
                                ifee.OptionalSubjectFee = false;
                                ifee.FeeAmount = myTransport.Deposit;
                                ifee.ConcessionAmount = 0;
                                ifee.ExclusionAmount = 0;
                                ifee.NetAmount = myTransport.Deposit - (ifee.ConcessionAmount + ifee.ExclusionAmount);

                                ifee.PaidAmount = 0;
                                ifee.RefundAmount = 0;
                                // Receipts are matched by fee type text and by the index
                                // description "Term1" instead of an index Oid.
                                IList<FeeReceiptDetail> myFeeReceiptDetail = myObjectSpace.GetObjects<FeeReceiptDetail>
                                (CriteriaOperator.Parse(string.Format("[FeeType] = '{0}' And [FeeIndex.Description] = '{1}' And [FeeName] = '{2}' And ReceiptNo.StudentName = '{3}' and ReceiptNo.Cancel = false ",
                                ("Term"), ("Term1"), myfee.Oid, myStudentName.Oid)));
                                if (myFeeReceiptDetail != null)
                                {
                                    foreach (FeeReceiptDetail myReceiptDetail in myFeeReceiptDetail)
                                    {
                                        ifee.PaidAmount = ifee.PaidAmount + myReceiptDetail.Payable;
                                        IList<FeeRefundDetail> myRefund = myObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", myReceiptDetail.Oid));
                                        if (myRefund != null)
                                        {
                                            foreach (FeeRefundDetail myRefundDetail in myRefund)
                                            {
                                                ifee.RefundAmount = ifee.RefundAmount + myRefundDetail.RefundAmount;
                                            }
                                        }
                                    }
                                }
                                double iBalance;
                                iBalance = myTransport.Deposit - (ifee.ConcessionAmount + ifee.ExclusionAmount + ifee.PaidAmount) + ifee.RefundAmount;
                                ifee.BalanceAmount = iBalance;
                                if (iBalance != 0)
                                {
                                    myFeeDue.Add(ifee);
                                }
                            }
                        }
                    }
                }
            }
            //=====================================================
            gcFeeDueList.DataSource = null;
            // The data source is reset first and then bound to the collected FeeDueList objects,
            // so the grid creates its columns again from that type.
            gcFeeDueList.DataSource = myFeeDue.Collection;
            // Columns are addressed by position, so sorting and hiding depend on the order of the
            // generated columns. Reordering FeeDueList properties changes which columns these
            // lines affect.
            gvFeeDueList.SortInfo.Add(gvFeeDueList.Columns[5], DevExpress.Data.ColumnSortOrder.Ascending);
            // Columns 1 to 3 are hidden from the operator.
            gvFeeDueList.Columns[1].Visible = false;
            gvFeeDueList.Columns[2].Visible = false;
            gvFeeDueList.Columns[3].Visible = false;

            ipayvalue = 0;

            GridColumn Balance = gvFeeDueList.Columns["BalanceAmount"];
            // The balance total in label2 sums only the rows shown.
            for (int i = 0; i <= gvFeeDueList.RowCount - 1; i++)
            {
                ipayvalue = ipayvalue + Convert.ToDouble(gvFeeDueList.GetRowCellValue(i, Balance));
            }
            label2.Text = ipayvalue.ToString();
            // With exactly one row focus stays where it is; otherwise the row with handle 2 is
            // focused.
            if (gvFeeDueList.RowCount == 1)
            {
                return;
            }
            else
                gvFeeDueList.FocusedRowHandle = 2;
        }

        /// <summary>
        /// Fills the grid from the stored StudentFeeDetails of the given section record rather than
        /// recalculating fees. Fees that already appear on a challan, fees with no name and fully
        /// paid fees are left out, and the balance total is written to label2.
        /// </summary>
        private void fnStudentFeeDetail(StudentSection StudentName)
        {
            IObjectSpace myObjectSpace = Captions.myObjectSpace;
            if (myObjectSpace == null)
                return;
            School objSchool = this.objSchoolId;
            AcademicYearMaster objCurAy = this.objCurrentAcademicYear;
            // Runs with the section's Oid before the fee details are read below.
            Func.UpdateStudentFeeDetails(StudentName.Oid.ToString());
            // An unsaved, non-loading collection, as in fnShowFueDue, that holds only the rows
            // added here.
            CollectionSource myFeeDue = new CollectionSource(myObjectSpace, typeof(FeeDueList));
            if (myFeeDue.Collection is XPBaseCollection)
            {
                (myFeeDue.Collection as XPBaseCollection).LoadingEnabled = false;
            }
            // The current user's school decides which collection points (ShowReceipt) are visible.
            UserAccess myuser = SecuritySystem.CurrentUser as UserAccess;

            // Keeps only fee details whose CollectOn value is in the school's ShowReceipt list.
            CriteriaOperator IsShowReceipt = new InOperator("CollectOn", myuser.School.ShowReceipt);

            // Adds the student, academic year and school filters to the collection-point filter
            // with AND.
            IsShowReceipt = DevExpress.Data.Filtering.CriteriaOperator.And(IsShowReceipt, CriteriaOperator.Parse("StudentName= ? and AcademicYearId=? and SchoolId=?"
            ,StudentName.Oid, objCurAy.Oid,objSchool,myuser.School.ShowItem));
            
            IList<StudentFeeDetails> myStudentFeeDetail = myObjectSpace.GetObjects<StudentFeeDetails>(IsShowReceipt);
            if (myStudentFeeDetail == null)
                return;
            if (myStudentFeeDetail.Count > 0)
            {
                foreach (StudentFeeDetails item in myStudentFeeDetail)
                {
                    // Looks for an existing challan line for the same student, fee index and fee
                    // name whose challan status is not 1.
                    ChallanDetail myChallan = myObjectSpace.FindObject<ChallanDetail>(CriteriaOperator.Parse("ChallanNo.StudentName=? and "+
                        " FeeIndex=? and FeeName=? and ChallanNo.Status <> 1 ", StudentName, item.FeeIndex, item.FeeName));

                    // A fee is offered only with a non-zero balance, a fee name and no such
                    // challan line. Example: a Term2 fee already on a challan is hidden even if
                    // unpaid.
                    if (item.BalanceAmount != 0 && item.FeeName != null && myChallan == null)
                    {
                        FeeDueList ifee;
                        ifee = myObjectSpace.CreateObject<FeeDueList>();
                        ifee.IsAdd = false;
                        // Priority comes from the fee master and is used for sorting below.
                        ifee.priority = item.FeeName.priority;
                        ifee.FeeType = item.FeeType.ToString();
                        ifee.FeeIndex = item.FeeIndex.Description;
                        ifee.FeeName = item.FeeName.FeeName;
                        ifee.OptionalSubjectFee = false;
                        ifee.FeeAmount = item.FeeAmount;
                        ifee.ConcessionAmount = item.ConcessionAmt;
                        ifee.ExclusionAmount = item.ExclusionAmount;
                        ifee.NetAmount = item.NetAmount;
                        ifee.PaidAmount = item.PaidAmount;
                        ifee.RefundAmount = item.RefundAmount;
                        ifee.BalanceAmount = item.BalanceAmount;
                        // Repeats the balance check before adding the row to the collection.
                        if (item.BalanceAmount != 0)
                            myFeeDue.Add(ifee);
                    }
                }
            }
            gcFeeDueList.DataSource = null;
            // Rebinding regenerates the columns, so the positional column calls below must run
            // after this line.
            gcFeeDueList.DataSource = myFeeDue.Collection;
            // Rows are sorted by column 7 and then by column 8. Column 8 is hidden below but still
            // used for sorting.
            gvFeeDueList.SortInfo.Add(gvFeeDueList.Columns[7], DevExpress.Data.ColumnSortOrder.Ascending);
            gvFeeDueList.SortInfo.Add(gvFeeDueList.Columns[8], DevExpress.Data.ColumnSortOrder.Ascending);
            // Hides columns 1 to 6 and 8, leaving the tick column and the amount columns visible.
            gvFeeDueList.Columns[1].Visible = false;
            gvFeeDueList.Columns[2].Visible = false;
            gvFeeDueList.Columns[3].Visible = false;
            gvFeeDueList.Columns[4].Visible = false;
            gvFeeDueList.Columns[5].Visible = false;
            gvFeeDueList.Columns[6].Visible = false;
            gvFeeDueList.Columns[8].Visible = false;
            // Totals BalanceAmount over the visible rows into label2; label1 is left unchanged.
            double ipayvalue = 0;
            GridColumn Balance = gvFeeDueList.Columns["BalanceAmount"];
            for (int i = 0; i <= gvFeeDueList.RowCount - 1; i++)
            {
                ipayvalue = ipayvalue + Convert.ToDouble(gvFeeDueList.GetRowCellValue(i, Balance));
            }
            label2.Text = ipayvalue.ToString();
        }

        private void cboPaymentType_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Recomputes the selected total in label1 whenever the focused column changes. It sums
        /// PayableAmount, which gvFeeDueList_CellValueChanging keeps equal to the balance for
        /// ticked rows and 0 for the rest.
        /// </summary>
        private void gvFeeDueList_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            GridView View = (GridView)sender;
            bool b = View.CanShowEditor;
            if (!b)
            {
            }
            // Uses PayableAmount, not BalanceAmount, so it agrees with the amounts the ticks have
            // written into the rows.
            double ipayvalue = 0;
            GridColumn Payable = gvFeeDueList.Columns["PayableAmount"];
            for (int i = 0; i <= gvFeeDueList.RowCount - 1; i++)
            {
                ipayvalue = ipayvalue + Convert.ToDouble(gvFeeDueList.GetRowCellValue(i, Payable));
            }
            label1.Text = ipayvalue.ToString();
        }

        private void txtAmount_TextChanged(object sender, EventArgs e)
        {
            Fill();
        }

        private void Fill()
        {
        }
        
        private void gvFeeDueList_ShowFilterPopupListBox(object sender, FilterPopupListBoxEventArgs e)
        {
            Fill();
        }

        private void gvFeeDueList_ColumnFilterChanged(object sender, EventArgs e)
        {
            Fill();
        }

        /// <summary>
        /// Keyboard handler for the admission-number combo. F1 opens the search overlay, Enter
        /// (including Ctrl+Enter, because KeyCode ignores modifiers) loads the student, and F12
        /// switches between a loaded pick list and free typing.
        /// </summary>
        private void cboAdmissionNo_Properties_KeyDown(object sender, KeyEventArgs e)
        {
            Keys TheKey = Keys.None;
            string gradno = "";
            // Shows the search overlay over the fee grid and puts the cursor in the search box.
            if (e.KeyCode == Keys.F1)
            {
                panel1.Visible = true; txtSch.Focus();
            }
            else if (e.KeyCode == Keys.Return)
            {
                // The grid and name label are reset before the lookup, so a wrong number leaves an
                // empty grid and "Invalid Admission No".
                gcFeeDueList.DataSource = null;
                // Uses SelectedItem, not the typed text, and treats no selection as empty.
                gradno = cboAdmissionNo.SelectedItem == null ? "" : cboAdmissionNo.SelectedItem.ToString();
                lblStudentName.Text = "         Invalid Admission No";
                IObjectSpace myObjectSpace = Captions.myObjectSpace;
                if (myObjectSpace == null)
                    return;
                if (gradno == "")
                    return;
                // Same school and year filter as the list-selection path.
                StudentSection myProgression = myObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse(
                    "AcademicYearId=? And SchoolId=? And StudentName.AdmissionNo=?", objCurrentAcademicYear, objSchoolId, gradno));
                if (myProgression == null)
                {
                    myStudentName = null;
                    return;
                }
                else
                {
                    // Same A, T and N status rule as cboAdmissionNo_SelectedIndexChanged; other
                    // statuses show their description.
                    if (myProgression.Status.ShortDesc == "A" || myProgression.Status.ShortDesc == "T" || myProgression.Status.ShortDesc == "N")
                    {
                        // Shown while the lookup runs and replaced by the student's name two lines
                        // later.
                        lblStudentName.Text = "          Please Wait.....";
                        // Flush processes the queued Windows messages before the lookup carries
                        // on.
                        System.Windows.Forms.SendKeys.Flush();
                        myStudentName = myProgression;
                        lblStudentName.Text = "  " + myProgression.StudentName.StudentName;
                        lblclasssec.Text = "  " + myProgression.ClassName.ClassName + "  -  " + (myProgression.SectionName != null ? myProgression.SectionName.SectionName : "");
                        fnStudentFeeDetail(myProgression);
                    }
                    else
                    {
                        MessageBox.Show("Student Status : " + myProgression.Status.Description);
                        return;
                    }
                }
            }
            else if (e.KeyCode == Keys.F12 && cboAdmissionNo.Properties.Items.Count == 0)
            {
                // First F12 with an empty list fills it with the admission numbers of every N, A
                // or T student in the current school and year.
                IObjectSpace myObjectSpace = Captions.myObjectSpace;
                if (myObjectSpace == null)
                    return;
                // Status is filtered in the query, so the list holds only students the Enter path
                // will accept.
                IList<StudentSection> myStudentList =
                    myObjectSpace.GetObjects<StudentSection>(CriteriaOperator.Parse("AcademicYearId=? and SchoolId=? and  Status.ShortDesc In ('N','A','T')", objCurrentAcademicYear, objSchoolId));
                // A wait form covers the projection and list fill; it is closed in both the
                // success and the exception path.
                SplashScreenManager.ShowForm(typeof(WaitForm1));
                try
                {
                    // Projects each section record to its admission number. The combo is set to
                    // sort its items, so they show in sorted order.
                    var items = myStudentList.AsEnumerable().Select(row => row.StudentName.AdmissionNo).ToArray();
                    cboAdmissionNo.Properties.Items.AddRange(items);
                    SplashScreenManager.CloseForm();
                }
                catch (Exception)
                {
                    // Any failure while filling is swallowed after the wait form is closed,
                    // leaving the list partly filled or empty.
                    SplashScreenManager.CloseForm();
                }
                // Hiding the text editor makes the combo pick-only while the list is loaded.
                cboAdmissionNo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            }
            else if (e.KeyCode == Keys.F12 && cboAdmissionNo.Properties.Items.Count > 0)
            {
                // A second F12 empties the list and turns typing back on, so the next F12 reloads
                // it from the database.
                cboAdmissionNo.Properties.Items.Clear();
                cboAdmissionNo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            }

        }

        /// <summary>
        /// Any change to the combo text clears the name, class and fee grid. A grid is only shown
        /// for the number most recently confirmed.
        /// </summary>
        private void cboAdmissionNo_TextChanged(object sender, EventArgs e)
        {
            lblStudentName.Text = "";
            gcFeeDueList.DataSource = null;
            lblclasssec.Text = "";
        }

        /// <summary>
        /// Hides the search overlay.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            panel1.Visible = false;
        }
        /// <summary>
        /// Enter in the search grid loads the focused student. btnOk_Click sends the same synthetic
        /// key.
        /// </summary>
        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marking the key handled stops the grid from also acting on Enter.
                e.Handled = true;
                loadStudentDetails(sender);
            }
        }

        /// <summary>
        /// Also hides the search overlay.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            panel1.Visible = false;
        }

        /// <summary>
        /// Rebuilds the search result table on every keystroke in txtSch. It matches the text
        /// anywhere in student name, admission number or Aadhar number within the current school
        /// and year, and binds the table to gridStudList.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // A new DataTable each time, so the search grid shows only the latest results.
            System.Data.DataTable ds = new System.Data.DataTable();
            try
            {
                ds.Columns.Add("Admission No", typeof(string));
                ds.Columns.Add("Student Name", typeof(string));
                ds.Columns.Add("Class Name", typeof(string));
                ds.Columns.Add("Section Name", typeof(string));
                ds.Columns.Add("Aadhar No", typeof(string));
                ds.Columns.Add("Status", typeof(string));
                DataRow drw;
                IObjectSpace myObjectSpace = Captions.myObjectSpace;
                if (myObjectSpace == null)
                    return;
                School objSchool = myObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                if (objSchool == null)
                    return;
                AcademicYearMaster myAcademic = myObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                if (myAcademic == null)
                    return;
                IList<StudentSection> myStudentAcademicProgression = null;
                // Wrapped in % wildcards for a contains match. An empty box gives "%%", which
                // matches every student in the school and year.
                string searchPattern = "%" + txtSch.Text + "%";
                // All statuses are returned here, unlike the F12 list; the status column lets the
                // operator see which students the Enter path will refuse.
                myStudentAcademicProgression = myObjectSpace.GetObjects<StudentSection>(CriteriaOperator.Parse(
                    "SchoolId = ? And AcademicYearId = ? and (StudentName.StudentName like ? or StudentName.AdmissionNo Like ? or StudentName.AadharNo like ? ) ",
                     objSchool.Oid, myAcademic.Oid, searchPattern, searchPattern, searchPattern));
                if (myStudentAcademicProgression != null)
                {
                    foreach (StudentSection myDetail in myStudentAcademicProgression)
                    {
                        drw = ds.NewRow();

                        drw["Admission No"] = myDetail.StudentName.AdmissionNo;
                        // Stores the student object in a string column; the other columns hold
                        // plain text values.
                        drw["Student Name"] = myDetail.StudentName;
                        if (myDetail.ClassName != null)
                            drw["Class Name"] = myDetail.ClassName.ClassName;
                        if (myDetail.SectionName != null)
                            drw["Section Name"] = myDetail.SectionName.SectionName;
                        if (myDetail.StudentName.AadharNo != null)
                            drw["Aadhar No"] = myDetail.StudentName.AadharNo;
                        if (myDetail.Status != null)
                            drw["Status"] = myDetail.Status.Description;

                        ds.Rows.Add(drw);
                    }
                }
            }
            catch
            {
            }
            // Binding happens outside the try, so after a swallowed exception the grid shows
            // whatever rows were added before the failure.
            gridStudList.DataSource = ds;
            // Widths are set by position from the six columns added above, then BestFitColumns
            // resizes the columns to their content.
            gridStud.Columns[0].Width = 45;
            gridStud.Columns[1].Width = 150;
            gridStud.Columns[2].Width = 20;
            gridStud.Columns[3].Width = 20;
            gridStud.Columns[4].Width = 70;
            gridStud.BestFitColumns();
        }

        /// <summary>
        /// A click in the search grid shows the clicked student's admission number, name and photo.
        /// </summary>
        private void gridStud_Click(object sender, EventArgs e)
        {
            loadimage(sender);
        }

        /// <summary>
        /// Keeps the search grid read-only by cancelling every editor.
        /// </summary>
        private void gridStud_ShowingEditor(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Double-clicking a search row loads that student, like pressing Enter.
        /// </summary>
        private void gridStud_DoubleClick(object sender, EventArgs e)
        {
            loadStudentDetails(sender);
        }
        /// <summary>
        /// Copies the focused search row's admission number into the combo and runs the Enter
        /// lookup for it, then hides the overlay. Any exception, such as no focused row, is
        /// swallowed and the overlay stays open.
        /// </summary>
        private void loadStudentDetails(object sender)
        {
            try
            {
                GridView grid = (GridView)sender;
                int row = grid.FocusedRowHandle;
                GridColumn colAdmissionNo = grid.Columns["Admission No"];
                // Setting Text fires cboAdmissionNo_TextChanged, which clears the grid before the
                // simulated Enter below reloads it.
                cboAdmissionNo.Text = (gridStud.GetRowCellValue(row, colAdmissionNo)).ToString();
                gridStud.Focus();
                // A synthetic Enter sends control through the same lookup and fee loading as
                // typing the number and pressing Enter.
                cboAdmissionNo_Properties_KeyDown(cboAdmissionNo, new KeyEventArgs(Keys.Return));
                // Runs only when the steps above did not throw.
                panel1.Visible = false;
            }
            catch
            {
            }
        }

        private void gvFeeDueList_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
        }

        private void gvFeeDueList_ShownEditor(object sender, EventArgs e)
        {
        }

        private void cboAdmissionNo_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void gvFeeDueList_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {

        }

        /// <summary>
        /// A change of selection in the search grid also refreshes the preview.
        /// </summary>
        private void gridStud_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            loadimage(sender);
        }

        /// <summary>
        /// Down arrow in the search box moves focus into the result grid so the keyboard can pick a
        /// row.
        /// </summary>
        private void txtSch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
                this.gridStud.Focus();
        }

        /// <summary>
        /// In the receipt date box, F1 opens the student search and Enter moves on to the admission
        /// number, as a keyboard-only flow.
        /// </summary>
        private void RecDt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                panel1.Visible = true; txtSch.Focus();
            }
            else if (e.KeyCode == Keys.Return)
                this.cboAdmissionNo.Focus();
        }

        /// <summary>
        /// Moving focus between search rows keeps the preview in step with the focused row.
        /// </summary>
        private void gridStud_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            loadimage(sender);
        }
        /// <summary>
        /// Fills the preview area of the search overlay from the focused row: admission number in
        /// label5, name in label7 and the student's photo in pictureBox2. Exceptions, such as a
        /// null cell when no row is focused, are swallowed and the labels stay as they were.
        /// </summary>
        private void loadimage(object sender)
        {
            try
            {
                IObjectSpace myObjectSpace = Captions.myObjectSpace;
                GridView grid = sender as GridView;
                int row = grid.FocusedRowHandle;
                GridColumn colAdmissionNo = grid.Columns["Admission No"];
                GridColumn colStudentName = grid.Columns["Student Name"];

                // Cells are read through gridStud directly; the sender only provides the focused
                // row handle and column objects.
                string AdmissionNo = (gridStud.GetRowCellValue(row, colAdmissionNo)).ToString();
                label5.Text = AdmissionNo;
                label7.Text = (gridStud.GetRowCellValue(row, colStudentName)).ToString();
                // Finds the section record again for the current school and year to get the photo.
                StudentSection myProgression = myObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse(
                    "AcademicYearId=? And SchoolId=? And StudentName.AdmissionNo=?", objCurrentAcademicYear, objSchoolId, AdmissionNo));
                // The image is cleared first, so a student with no photo, or with no match, does
                // not keep the previous student's picture.
                pictureBox2.Image = null;
                if (myProgression != null)
                    if (myProgression.StudentName.Photo != null)
                        pictureBox2.Image = myProgression.StudentName.Photo;
            }
            catch
            {
            }
        }
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }
    }
}
