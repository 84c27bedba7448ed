/*
 * Builds a modal dialog for entering a group fee receipt for one student against a grid of fee-due
 * rows. The constructor loads the current school, the academic year, the payment type list and the
 * bank ledger list from the shared object space. Picking an admission number loads the student,
 * and ticking rows or editing cells recomputes the receipt total (label1), the paid amount left to
 * allocate (AdjBal) and the remaining due (label2). The OK button checks these figures and sets
 * DialogResult. When layoutControlItem5 is hidden, payment fields are skipped and only row
 * selection counts; lastfocusrow and Confirm carry state between handlers.
 */
#region Using directives

using System;
using System.Drawing;
using System.Runtime;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Updating;
using DevExpress.ExpressApp.Utils;
using DevExpress.Data;
using DevExpress.Data.Filtering.Exceptions;
using DevExpress.Xpo.DB;
using DevExpress.Data.Helpers;

using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.XtraPrinting;

using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Accounts;
using DevExpress.ExpressApp.Win.Core;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Win;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
#endregion

namespace ZalroTor.Module.Win.ShowFeeDueList
{
    public partial class ShowFeeGroupReceipt_frm : XtraForm
    {
        /// <summary>
        /// Set in the constructor by casting the shared object space to XPObjectSpace; the cast
        /// throws InvalidCastException if that object space is of another kind.
        /// </summary>
        DevExpress.Xpo.Session mySession;
        /// <summary>
        /// Set to the matched StudentSection when the looked-up student's status is A, T or N, and
        /// to null when no student matches; any other status leaves it unchanged. Code holding the
        /// form can read it because it is public.
        /// </summary>
        public StudentSection myStudentName = null;

        /// <summary>
        /// Row handle last processed by the total-recalculation handlers; -1 means none yet. When
        /// the focused row differs from this value, those handlers read that row's IsAdd as the
        /// opposite of its stored value.
        /// </summary>
        private int lastfocusrow = -1;
        /// <summary>
        /// Found in the constructor by the CurrentAcademicYearId criteria function and used as a
        /// filter in the student lookup.
        /// </summary>
        public AcademicYearMaster objCurrentAcademicYear;
        /// <summary>
        /// Holds the result of the last validation() call, made only when layoutControlItem5 is
        /// visible.
        /// </summary>
        private bool valid = true;
        /// <summary>
        /// Found in the constructor by the CurrentUserSchoolId criteria function; it filters both
        /// the bank ledger list and the student lookup.
        /// </summary>
        public School objSchoolId;
         
        public ShowFeeGroupReceipt_frm()
        {
            InitializeComponent();

            // The steps run in order. If no current academic year is found, the method returns
            // early, so the payment type and bank combos stay empty and RecDt keeps its designer
            // state.
            IObjectSpace objectSpace = Captions.myObjectSpace;
            mySession = ((XPObjectSpace)objectSpace).Session;  
            objSchoolId = objectSpace.FindObject<School>(CriteriaOperator.Parse("Oid=CurrentUserSchoolId()"));
            objCurrentAcademicYear = objectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            if (objCurrentAcademicYear == null) return;

            // When the form is opened with FormCalling set to "R", the gift amount cannot be
            // typed.
            if (Captions.FormCalling =="R") txtGiftAmt.Enabled = false;

            // The payment type choices are the descriptions of the matching ConstantInfo rows,
            // added in the order they are returned.
            IList<ConstantInfo> objCi = objectSpace.GetObjects<ConstantInfo>(CriteriaOperator.Parse("constantName = 77"));
            for (int i = 0; i <= objCi.Count - 1; i++) cboPaymentType.Properties.Items.Add(objCi[i].Description);

            // The bank list shows the ledger names of the current school only.
            IList<AccountLedger> objcash = objectSpace.GetObjects<AccountLedger>(CriteriaOperator.Parse("SchoolId = ?", objSchoolId));
            for (int i = 0; i <= objcash.Count - 1; i++) cboBankName.Properties.Items.Add(objcash[i].LedgerName);
            // The receipt date is editable only when the global date-change flag is set.
            RecDt.Enabled = Captions.GlobalSeqDateChange;
        }

        /// <summary>
        /// Runs the checks in order, shows the message for the first one that fails and returns
        /// false. It returns true only when every check passes.
        /// </summary>
        private bool validation()
        {
            if (cboAdmissionNo.SelectedItem.ToString() == "")
            {
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Student Admission No must not be empty", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                return false;
            }
            // Convert.ToString turns a null selection into "", so an unselected combo counts as
            // empty.
            if (Convert.ToString(cboPaymentType.SelectedItem) == "")
            {
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Payment Type must not be empty", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                return false;
            }
            // Any payment type other than the exact text "Cash" also needs a bank, a cheque number
            // and a received bank name.
            if (Convert.ToString(cboPaymentType.SelectedItem) != "Cash")
            {
                if (Convert.ToString(cboBankName.SelectedItem) == "")
                {
                    DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Bank must not be empty", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                    return false;
                }

              if ((txtChequeNo.Text == "")||(txtReceivedBankName.Text==""))
                {
                    DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("ChequeNo,ChequeDate,receivedBankName must not be empty", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// When true, btnOk_Click asks for confirmation itself. btnCancel_Click sets it to false
        /// before calling btnOk_Click so the question is not asked twice, and btnOk_Click sets it
        /// back to true when it runs to its end.
        /// </summary>
        private bool Confirm = true;
        private void btnOk_Click(object sender, EventArgs e)
        {
            // While panel1 is shown, OK does nothing; closing the form hides the panel instead.
            if (panel1.Visible)
            {
                return; 
            }

            if (txtAmount.Text == "") txtAmount.Text = "0";
            // Saving goes on only when the paid amount is non-zero, AdjBal is zero and the receipt
            // total is non-zero. For example, paid 500, receipt 500 and AdjBal 0 goes on, while
            // paid 500, receipt 400 and AdjBal 100 shows the three figures and returns.
            if (!(Convert.ToDouble(txtAmount.Text) != 0 && Convert.ToDouble(AdjBal.Text) == 0) || Convert.ToDouble(label1.Text) == 0)
            {
                DialogResult dlgResult = XtraMessageBox.Show(" Parent Paid    Amount  : - " + txtAmount.Text.PadLeft(5) + "\n\n"
                     + " Fee Receipt    Amount  : - " + label1.Text.PadLeft(5) + "\n\n"
                     + " Non Adjustable Amount  : - " + AdjBal.Text.PadLeft(5), "Save Group Receipt", MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);

                return; 
            }

            // Count treats a positive gift amount as one item and adds one for each ticked row
            // below.
            int Count = 0;
            if (txtGiftAmt.Text == "") txtGiftAmt.Text = "0";
            if (Convert.ToDouble(txtGiftAmt.Text) > 0) Count++;

            if (Confirm == true)
            {
                DialogResult dlgResult = XtraMessageBox.Show("Are You Confirm Save Receipt ........ ? ", "Save Group Receipt", MessageBoxButtons.YesNoCancel);
                // No closes the dialog with Cancel, Cancel keeps it open with None, and Yes falls
                // through to the save checks.
                if (dlgResult == DialogResult.No)
                {
                    DialogResult = DialogResult.Cancel;
                    return;
                }
                else if (dlgResult == DialogResult.Cancel)
                {
                    DialogResult = DialogResult.None;
                    return;
                }
            }

            DevExpress.XtraGrid.Columns.GridColumn ColOne = gvFeeDueList.Columns["IsAdd"];
            for (int rowHandle = 0; rowHandle <= gvFeeDueList.RowCount-1; rowHandle++)
            {
                // Reads the first grid column's value as text and counts the rows where it is
                // "True".
                if (gvFeeDueList.GetRowCellValue(rowHandle,gvFeeDueList.Columns[0]).ToString() == "True")
                {
                    Count++;
                }
            }
             
            // With layoutControlItem5 hidden, one selected item is enough. Otherwise validation()
            // must also pass, and if it fails only its own message is shown.
            if (layoutControlItem5.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Never)
            {
                if (Count > 0) DialogResult = DialogResult.OK;
                else MessageBox.Show("Choose Any One Fees Amount");
            }
            else 
            {
                valid = validation();
                if ((Count > 0 && valid == true)) DialogResult = DialogResult.OK;
                else if (valid == true) MessageBox.Show("Choose Any One Fees Amount");
            }
            Confirm = true;
        }

        /// <summary>
        /// Asks the same save question as OK. Yes runs the OK path without a second prompt, No
        /// closes with Cancel, and Cancel keeps the form open.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (panel1.Visible) return;

            Confirm = false; 
            DialogResult dlgResult = XtraMessageBox.Show("Are You Confirm Save Receipt ........ ? ", "Save Group Receipt", MessageBoxButtons.YesNoCancel);
            if (dlgResult == DialogResult.Yes) btnOk_Click(btnOk, e);
            else if (dlgResult == DialogResult.No) DialogResult = DialogResult.Cancel; 
            else DialogResult = DialogResult.None;
        }

        /// <summary>
        /// While panel1 is visible, closing only hides the panel, moves focus to the admission
        /// combo and cancels the close. Otherwise any result other than OK is turned into Cancel.
        /// </summary>
        private void ShowFeeDueList_frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (panel1.Visible)
            {
                panel1.Visible = false;
                cboAdmissionNo.Focus();
                e.Cancel = true;
                return;
            }

            if (this.DialogResult == DialogResult.OK )
            {
                return;
            }
            
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// With layoutControlItem5 hidden, only the IsAdd cell can be edited. Otherwise IsAdd is
        /// always editable, and PayableAmount is editable only on a ticked row while Auto is
        /// unchecked; every other column stays read-only.
        /// </summary>
        private void gvFeeDueList_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (layoutControlItem5.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Never)
            {
                e.Cancel = ((gvFeeDueList.FocusedColumn.FieldName == "IsAdd") ? false : true);  
                return;
            }
            GridView view = sender as GridView;
            int rowHandle = view.FocusedRowHandle;

            DevExpress.XtraGrid.Columns.GridColumn ColOne = view.Columns["IsAdd"];
            bool bo = Convert.ToBoolean(view.GetRowCellValue(rowHandle, ColOne));

            if (gvFeeDueList.FocusedColumn.FieldName == "IsAdd" || ((gvFeeDueList.FocusedColumn.FieldName == "PayableAmount") && bo && Auto.Checked == false))
                e.Cancel = false;
            else
                e.Cancel = true;
        }
       
        /// <summary>
        /// With layoutControlItem5 hidden, this acts as select-all. When checked, every row is
        /// ticked and its BalanceAmount copied into PayableAmount; when unchecked, PayableAmount
        /// and the first column are cleared, so the sum stays 0. The total is the sum plus the
        /// gift, so balances 300 and 200 with a gift of 50 give 550.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (layoutControlItem5.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Never)
            {
                double sum = 0;
                DevExpress.XtraGrid.Columns.GridColumn ColOne = gvFeeDueList.Columns["BalanceAmount"];
                DevExpress.XtraGrid.Columns.GridColumn ColTwo = gvFeeDueList.Columns["IsAdd"];
                DevExpress.XtraGrid.Columns.GridColumn ColThree = gvFeeDueList.Columns["PayableAmount"];
                for (int rowHandle = 0; rowHandle <= gvFeeDueList.RowCount-1; rowHandle++)
                {
                    if (checkBox1.Checked == true)
                    {
                        gvFeeDueList.SetRowCellValue(rowHandle, ColTwo, 1);
                        gvFeeDueList.SetRowCellValue(rowHandle, ColThree, Convert.ToDouble(gvFeeDueList.GetRowCellValue(rowHandle, ColOne)));
                        sum = sum + Convert.ToDouble(gvFeeDueList.GetRowCellValue(rowHandle, ColOne));
                    }
                    else
                    {
                        gvFeeDueList.SetRowCellValue(rowHandle, ColThree, 0);
                        gvFeeDueList.SetRowCellValue(rowHandle, gvFeeDueList.Columns[0], 0);
                    }


                }
                if (txtGiftAmt.Text == "") txtGiftAmt.Text = "0";
                label1.Text = (sum + Convert.ToDouble(txtGiftAmt.Text)).ToString();
                return;
            }
            // In the other mode no cells change; only the BalanceAmount total of ticked rows is
            // recomputed. For example, with rows ticked true, false, true, balances 100, 200, 300,
            // focus on row 1 and lastfocusrow -1, row 1 counts as ticked and the total is 600.
            double ReceiptTotal = 0;
            GridView view = gvFeeDueList;
            string focusedColumn = view.FocusedColumn.FieldName;
            int focusedRow = view.FocusedRowHandle;
            for (int rowHandle = 0; rowHandle < view.RowCount; rowHandle++)
            {
                DevExpress.XtraGrid.Columns.GridColumn ColAdd = view.Columns["IsAdd"];
                bool IsAdd = Convert.ToBoolean(view.GetRowCellValue(rowHandle, ColAdd));
                bool bo = false; 
                if (focusedRow == rowHandle && !(lastfocusrow == focusedRow))
                {
                    IsAdd = bo = ((Convert.ToBoolean(view.GetRowCellValue(focusedRow, ColAdd))) == true ? false : true); 
                }

                if (IsAdd )
                {
                    DevExpress.XtraGrid.Columns.GridColumn ColBal = view.Columns["BalanceAmount"];
                    ReceiptTotal += Convert.ToDouble(view.GetRowCellValue(rowHandle, ColBal));
                   
                }  
            }
            // Recording the focused row means the next call for the same row reads its stored
            // IsAdd as it is.
            lastfocusrow = focusedRow;
            if (txtGiftAmt.Text == "") txtGiftAmt.Text = "0";
            label1.Text = (ReceiptTotal + Convert.ToDouble(txtGiftAmt.Text)).ToString();
        }

        private void gvFeeDueList_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            
        }
         /// <summary>
         /// With layoutControlItem5 hidden, this repeats the balance-total logic of
         /// checkBox1_CheckedChanged and updates only label1.
         /// </summary>
         private void gvFeeDueList_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (layoutControlItem5.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Never)
            {
                double sum = 0;
                GridView view = sender as GridView;
                string focusedColumn = view.FocusedColumn.FieldName;
                int focusedRow = view.FocusedRowHandle;
                for (int rowHandle = 0; rowHandle < view.RowCount; rowHandle++)
                {
                    DevExpress.XtraGrid.Columns.GridColumn ColAdd = view.Columns["IsAdd"];
                    bool IsAdd = Convert.ToBoolean(view.GetRowCellValue(rowHandle, ColAdd));
                    bool bo = false;
                    if (focusedRow == rowHandle && !(lastfocusrow == focusedRow))
                    {
                        IsAdd = bo = ((Convert.ToBoolean(view.GetRowCellValue(focusedRow, ColAdd))) == true ? false : true);
                    }

                    if (IsAdd)
                    {
                        DevExpress.XtraGrid.Columns.GridColumn ColBal = view.Columns["BalanceAmount"];
                        sum += Convert.ToDouble(view.GetRowCellValue(rowHandle, ColBal));
                    }
                }
                lastfocusrow = focusedRow;
                if (txtGiftAmt.Text == "") txtGiftAmt.Text = "0";
                label1.Text = (sum + Convert.ToDouble(txtGiftAmt.Text)).ToString();
                return;
            }

            // Commits the active cell editor's value to the row before the row values below are
            // read.
            gvFeeDueList.PostEditor();
            
            double ReceiptTotal = 0;
            GridView view1 = sender as GridView;
            string focusedColumn1 = view1.FocusedColumn.FieldName;
            int focusedRow1 = e.RowHandle;
            DevExpress.XtraGrid.Columns.GridColumn Add = view1.Columns["IsAdd"];
            DevExpress.XtraGrid.Columns.GridColumn Bal = view1.Columns["BalanceAmount"];
            DevExpress.XtraGrid.Columns.GridColumn Pay = view1.Columns["PayableAmount"];
              
            bool bo1 = Convert.ToBoolean(view1.GetRowCellValue(e.RowHandle, Add));
            // Both branches set the value to the opposite of the row's stored IsAdd.
            if (!(lastfocusrow == focusedRow1)) bo1 = ((Convert.ToBoolean(view1.GetRowCellValue(focusedRow1, Add))) == true ? false : true);
            else bo1 = ((Convert.ToBoolean(view1.GetRowCellValue(focusedRow1, Add))) == true ? false : true);
            
            // When the IsAdd cell is edited on a row treated as ticked, PayableAmount becomes the
            // smaller of BalanceAmount and AdjBal; otherwise it becomes 0. For example, balance
            // 400 with AdjBal 250 gives 250, and balance 100 with AdjBal 250 gives 100.
            if (focusedColumn1 == "IsAdd")
            {
                if (bo1 == true)
                {
                    if (Convert.ToDouble(view1.GetRowCellValue(focusedRow1, Bal)) < Convert.ToDouble(AdjBal.Text))
                        view1.SetRowCellValue(focusedRow1, Pay, Convert.ToDouble(view1.GetRowCellValue(focusedRow1, Bal)));
                    else
                        view1.SetRowCellValue(focusedRow1, Pay, Convert.ToDouble(AdjBal.Text));
                }
                else view1.SetRowCellValue(focusedRow1, Pay, 0);
            }
            
            // Totals PayableAmount over ticked rows, using the same focused-row inversion. When
            // the edited column is IsAdd, rows not ticked also have PayableAmount reset to 0.
            for (int rowHandle1 = 0; rowHandle1 < view1.RowCount; rowHandle1++)
            {
                DevExpress.XtraGrid.Columns.GridColumn ColAdd = view1.Columns["IsAdd"];
                bool IsAdd = Convert.ToBoolean(view1.GetRowCellValue(rowHandle1, ColAdd));
                bool value; 

                if (focusedRow1 == rowHandle1 && !(lastfocusrow == focusedRow1))
                {
                    IsAdd = value = ((Convert.ToBoolean(view1.GetRowCellValue(focusedRow1, ColAdd))) == true ? false : true); 
                }

                if (IsAdd)
                {  
                    ReceiptTotal += Convert.ToDouble(view1.GetRowCellValue(rowHandle1, Pay));
                }
                else if(focusedColumn1=="IsAdd")view1.SetRowCellValue(rowHandle1, Pay, 0);
            }
            lastfocusrow = focusedRow1;
            if (txtGiftAmt.Text == "") txtGiftAmt.Text = "0";
            label1.Text = (ReceiptTotal + Convert.ToDouble(txtGiftAmt.Text)).ToString();
            
            // AdjBal is the paid amount minus the payable total, without the gift; label2 is the
            // pending amount minus the receipt total, with the gift. For example, paid 1000,
            // payable 800, gift 50 and pending 1200 give label1 850, AdjBal 200 and label2 350.
            AdjBal.Text = ((Convert.ToDouble(txtAmount.Text) - ReceiptTotal)).ToString();
            label2.Text = (Convert.ToDouble(txtpending.Text) - Convert.ToDouble(label1.Text)).ToString();
        }

        private void gvFeeDueList_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void gvFeeDueList_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
           
        }

        /// <summary>
        /// Sums BalanceAmount over the rows present at load into both label2 and txtpending, which
        /// later recalculations subtract from. It then calls Fill and focuses the admission combo.
        /// </summary>
        private void ShowFeeDueList_frm_Load(object sender, EventArgs e)
        {
            double Bal = 0;
            label1.ForeColor = checkBox1.ForeColor;
            label2.ForeColor = checkBox1.ForeColor;

            DevExpress.XtraGrid.Columns.GridColumn ColBal = gvFeeDueList.Columns["BalanceAmount"];
            for (int rowHandle = 0; rowHandle <= gvFeeDueList.RowCount - 1; rowHandle++)
            {
                Bal += Convert.ToDouble(gvFeeDueList.GetRowCellValue(rowHandle, ColBal));
            }
            label2.Text = Bal.ToString();
            txtpending.Text = Bal.ToString();

            Fill(); 
            cboAdmissionNo.Focus();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {

        }

        private void cboPayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The exact text "Cash" disables the cheque and bank inputs and any other type
                // enables them. With no selection, the ToString call throws and the empty catch
                // leaves the editors as they were.
                if (cboPaymentType.SelectedItem.ToString() == "Cash")
                {
                    txtChequeNo.Enabled = false;
                    dctChequeDate.Enabled = false;
                    cboBankName.Enabled = false;
                    txtReceivedBankName.Enabled = false;
                }
                else
                {
                    txtChequeNo.Enabled = true;
                    dctChequeDate.Enabled = true;
                    cboBankName.Enabled = true;
                    txtReceivedBankName.Enabled = true;
                }
            }
            catch { }
        }

        private void cboAdmissionNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The photo, the grid and the student label are reset before the lookup, so a failed
            // lookup leaves the "Invalid Admission No" text showing.
            pictureBox2.Image = null;
            gcFeeDueList.DataSource = null;
            lblStudentName.Text = "         Invalid Admission No";
             
            IObjectSpace objectSpace = Captions.myObjectSpace;
            if (objectSpace == null) return;
            if (cboAdmissionNo.SelectedItem == "") return;
           
            // Matches on the current academic year, the current school and the selected admission
            // number.
            StudentSection objStudent = objectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("AcademicYearId=? And SchoolId=? And StudentName.AdmissionNo=?", objCurrentAcademicYear, objSchoolId, cboAdmissionNo.SelectedItem));
            if (objStudent == null)
            {
                myStudentName = null;
            }
            else if (objStudent.Status.ShortDesc == "A" || objStudent.Status.ShortDesc == "T" || objStudent.Status.ShortDesc == "N")
            {
                myStudentName = objStudent;
                // The payment type is reset to Cash and Auto is ticked after the fee details load.
                // In the second mode, a ticked Auto makes PayableAmount read-only.
                cboPaymentType.Text = "Cash";
                pictureBox1.Image = objStudent.StudentName.Photo;
                lblStudentName.Text = "  " + objStudent.StudentName.StudentName;
                lblclasssec.Text = "  " + objStudent.ClassName.ClassName + "  -  " + (objStudent.SectionName != null ? objStudent.SectionName.SectionName : "");
                fnStudentFeeDetail(objStudent);
                Auto.Checked = true;
            }
            else
            {
                MessageBox.Show("Student Status : " + objStudent.Status.Description);
            }
        }

        /// <summary>
        /// Controls created in InitializeComponent. Public ones can be read or set by code holding
        /// the form.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl lcFeeDueList;
        private DevExpress.XtraLayout.LayoutControlGroup lcgFeeDueList;
        private DevExpress.XtraLayout.LayoutControlItem lciFeeDueList;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnOk;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnCancel;
        private System.Windows.Forms.ImageList img;
        public DevExpress.XtraGrid.GridControl gcFeeDueList;
        public DevExpress.XtraGrid.Views.Grid.GridView gvFeeDueList;
        private System.Windows.Forms.CheckBox checkBox1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        /// <summary>
        /// Shows the receipt total, which is the selected fee amounts plus the gift amount.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        /// <summary>
        /// Shows the pending amount minus the receipt total.
        /// </summary>
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        public DevExpress.XtraEditors.TextEdit txtReceivedBankName;
        public DevExpress.XtraEditors.DateEdit dctChequeDate;
        public DevExpress.XtraEditors.TextEdit txtChequeNo;
        public DevExpress.XtraEditors.ComboBoxEdit cboBankName;
        public DevExpress.XtraEditors.ComboBoxEdit cboPaymentType;
        public DevExpress.XtraEditors.TextEdit txtAmount;
        public DevExpress.XtraEditors.ComboBoxEdit cboAdmissionNo;
        /// <summary>
        /// Holds the BalanceAmount total taken at load, which label2 is computed from.
        /// </summary>
        public DevExpress.XtraEditors.TextEdit txtpending;
        public DevExpress.XtraEditors.CheckEdit AutoAdj;
        /// <summary>
        /// Holds the paid amount not yet allocated to rows; OK needs it to be zero.
        /// </summary>
        public DevExpress.XtraEditors.TextEdit AdjBal;
        public DevExpress.XtraEditors.SimpleButton simpleButton1;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        /// <summary>
        /// Its visibility picks the mode: when it is Never, the payment fields and the allocation
        /// of the paid amount are skipped.
        /// </summary>
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        public DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        public DevExpress.XtraEditors.TextEdit txtReceipt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        public DevExpress.XtraEditors.DateEdit RecDt;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblclasssec;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl lblStudentName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        /// <summary>
        /// When checked in the second mode, PayableAmount cells cannot be edited by hand.
        /// </summary>
        public System.Windows.Forms.CheckBox Auto;
        /// <summary>
        /// While visible, OK and Cancel are ignored and closing the form only hides it.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        public DevExpress.XtraGrid.GridControl gridStudList;
        public DevExpress.XtraGrid.Views.Grid.GridView gridStud;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSch;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        /// <summary>
        /// Empty text is written back as "0" before each total or save check that reads it.
        /// </summary>
        public DevExpress.XtraEditors.TextEdit txtGiftAmt;
        private System.ComponentModel.IContainer components = null;
    }
}
