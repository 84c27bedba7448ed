/*
 * Edits the allotment rows of one teacher at a time, each pairing a subject with a class, a period
 * count, an optional lab room, a charge flag and a continuous-period count, and writes them
 * through the allotment and timetable procedures. Load binds the teacher list and the grid's combo
 * columns; picking a teacher reloads the grid from stored allotments and keeps each row's
 * allotment id in the hidden SlNo column. Rows from combined or bifurcation entries are painted
 * Beige, and every later step tests that colour to leave them alone. Cell edits run period and
 * charge checks, user deletions queue ids in dtblDeletedIDs, and Save applies deletions, inserts
 * and edits, and blank timetable slots before reloading.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZalroTor.Module.TT.Properties;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    public partial class frmTeacherAllotment : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// In frmTeacherAllotment we are going to manage TeacherAllotment Details
        /// </summary>
        /// 
        #region ::Global Declaration::
        DataTable dtblDeletedIDs = new DataTable();
        /// <summary>
        /// Counts every change of the teacher combo's selection. cmbTeacher_SelectedIndexChanged
        /// loads a grid only once this count is above 2, so the selection changes raised while Load
        /// binds the combo and then resets it to no selection never fill the grid before the user
        /// has picked anyone.
        /// </summary>
        int inTcrIndex = 0;
        /// <summary>
        /// Holds the maximum period count of the chosen teacher as last read by SumOfTotalPeriods.
        /// btnSave_Click prints it in the over-limit prompt, so SumOfTotalPeriods has to run before
        /// that prompt is built. SaveTimetale declares a local of the same name that hides this
        /// field inside its loop.
        /// </summary>
        int inMaxPeriod = 0;
        #endregion

        #region ::Constructor::
        public frmTeacherAllotment()
        {
            // Only builds the controls and wires the events; no data is read until the Load event
            // reaches frmTeacherAllotment_Load.
            InitializeComponent();
        }
        #region ::Load::
        /// <summary>
        /// While load frmTeacherAllotment FillTeacherCombo and 
        /// used our supported function for fill
        /// Teacher combo,Subject combo,Division combo,Lab Division combo.
        /// Also Settings for Teacher combo and Grid
        /// </summary>
        private void frmTeacherAllotment_Load(object sender, EventArgs e)
        {
            // The teacher combo is bound first and then set back to no selection, so the form
            // opens with no teacher chosen and an empty grid.
            FillTeacherCombo();
            cmbTeacher.SelectedIndex = -1;
            // The grid stays disabled until cmbTeacher_SelectedIndexChanged enables it for a
            // chosen teacher; btnClr_Click disables it again.
            dgvTeacherAllotment.Enabled = false;
            // The subject, lab and class combo columns receive their lists here, before any grid
            // row is filled. A combo cell shows its value by finding it in its column's list, so
            // the stored ids that GridFillByTeacherId writes need these lists in place.
            FillSubjectCombo();
            FillLabDivisionCombo();
            FillClassCombo();
            // Adds the single AllotmentID column that CollectDeletedRowIndexes writes into; this
            // has to happen before the first user deletion.
            CreateDataTableForAllotmentID();
        }
        #endregion

        #region ::Combo Fill::
        /// <summary>
        /// FillTeacherCombo is for the Teacher combo.
        /// </summary>
        public void FillTeacherCombo()
        {
            TeacherSP objTcSP = new TeacherSP();
            DataTable dtblTeacher = new DataTable();
            dtblTeacher = objTcSP.TeacherViewAll();
            // With no teachers the combo stays unbound and empty, so the handlers that test its
            // selection or its text do nothing.
            if (dtblTeacher.Rows.Count > 0)
            {
                cmbTeacher.DataSource = dtblTeacher;
                // Column 1 of the teacher table is shown and column 0 is the value; SelectedValue
                // is later passed as the teacher id to every allotment and timetable call in this
                // form.
                cmbTeacher.DisplayMember = dtblTeacher.Columns[1].ToString();
                cmbTeacher.ValueMember = dtblTeacher.Columns[0].ToString();
            }
        }
        /// <summary>
        /// FillLabDivisionCombo method for filling Grid
        /// LabDivisionCombo Column.
        /// </summary>
        public void FillLabDivisionCombo()
        {
            DataTable dtblRoomCategoryLab = new DataTable();
            DivisionSP objDivSP = new DivisionSP();
            dtblRoomCategoryLab = objDivSP.ViewAllLabDivisionInRoomCategoryClass();
            // The lab list is bound only when it has rows. Column 0 is the shown name and column 1
            // the value, the reverse of the teacher and subject lists. No blank entry is added
            // here, so an unset lab cell stays null, and SaveAllotment stores a null or empty lab
            // cell as an empty lab id.
            if (dtblRoomCategoryLab.Rows.Count > 0)
            {
                teacherLab.DataSource = dtblRoomCategoryLab;
                teacherLab.DisplayMember = dtblRoomCategoryLab.Columns[0].ToString();
                teacherLab.ValueMember = dtblRoomCategoryLab.Columns[1].ToString();
            }
        }
        /// <summary>
        /// FillSubjectCombo method for filling Grid
        /// SubjectCombo Column.
        /// </summary>
        public void FillSubjectCombo()
        {
            SubjectSP objSubjSP = new SubjectSP();
            DataTable dtblSubject = new DataTable();
            dtblSubject = objSubjSP.SubjectViewAll();
            DataRow dtrSubject;

            // Column 0 of the subject table is the id and column 1 the name. When at least one
            // subject exists, a row with id 0 and an empty name is inserted at position 0, so the
            // subject cell can be set back to a blank choice from the drop-down.
            if (dtblSubject.Rows.Count > 0)
            {
                dtrSubject = dtblSubject.NewRow();
                dtrSubject[0] = 0;
                dtrSubject[1] = "";
                dtblSubject.Rows.InsertAt(dtrSubject, 0);
                teacherSubject.DataSource = dtblSubject;
                teacherSubject.DisplayMember = dtblSubject.Columns[1].ToString();
                teacherSubject.ValueMember = dtblSubject.Columns[0].ToString();
            }
        }
        /// <summary>
        /// FillClassCombo for filling Grid
        /// ClassCombo Column.
        /// </summary>
        public void FillClassCombo()
        {
            DivisionSP objDivSP = new DivisionSP();
            DataTable dtblAllDivision = new DataTable();
            dtblAllDivision = objDivSP.ViewAllDivisionInRoomCategoryClass();
            DataRow dtrDivision = null;
            // The class table is ordered name first, id second, so the blank entry puts 0 in
            // column 1 and an empty name in column 0 before being inserted at the top. With no
            // classes the column stays unbound.
            if (dtblAllDivision.Rows.Count > 0)
            {
                dtrDivision = dtblAllDivision.NewRow();
                dtrDivision[1] = 0;
                dtrDivision[0] = "";

                dtblAllDivision.Rows.InsertAt(dtrDivision, 0);

                teacherClass.DataSource = dtblAllDivision;
                teacherClass.DisplayMember = dtblAllDivision.Columns[0].ToString();
                teacherClass.ValueMember = dtblAllDivision.Columns[1].ToString();
            }
        }
        #endregion

        #region ::Grid::
        /// <summary>
        /// After all operation about run this code will be fill the grid.
        /// </summary>
        public void AfterSaveOrDeleteDetailsView()
        {
            // The rows are cleared first because GridFillByTeacherId writes by row index from 0
            // and expects a grid that holds nothing but its new-row placeholder.
            dgvTeacherAllotment.Rows.Clear();
            // With no teacher chosen the grid is simply left empty.
            if (cmbTeacher.Text != "")
            {
                GridFillByTeacherId();
            }

        }
        /// <summary>
        /// GridFillByTeacherId method for fill the grid.
        /// </summary>
        public void GridFillByTeacherId()
        {
            AllotmentSP objAllotSP = new AllotmentSP();
            DataTable dtbl = new DataTable();
            // SelectedValue must be set here, so callers reach this method only with a teacher
            // chosen.
            dtbl = objAllotSP.AllotmentViewByTeacherId(cmbTeacher.SelectedValue.ToString());
            int i = 0;
            // Positions read from each stored row: 0 allotment id, 1 class id, 2 subject id, 3
            // combined link, 4 bifurcation link, 6 lab id, 7 charge, 8 number of periods, 10
            // continuous periods; positions 5 and 9 are not read. With no stored rows nothing
            // below runs.
            if (dtbl.Rows.Count != 0)
            {
                foreach (DataRow dtrw in dtbl.Rows)
                {
                    // Rows.Add inserts above the new-row placeholder, so on a cleared grid the row
                    // just added sits at index i and the cells below land in it.
                    dgvTeacherAllotment.Rows.Add();

                    dgvTeacherAllotment.Rows[i].Cells["teacherSubject"].Value = dtrw.ItemArray[2].ToString();
                    dgvTeacherAllotment.Rows[i].Cells["teacherClass"].Value = dtrw.ItemArray[1].ToString();
                    dgvTeacherAllotment.Rows[i].Cells["teacherPeriod"].Value = dtrw.ItemArray[8].ToString();
                    // Charge goes in as the text of the stored value; CkeckChargeInGrid and
                    // SaveAllotment read it back with Convert.ToBoolean, which accepts text such
                    // as "True" and "False".
                    dgvTeacherAllotment.Rows[i].Cells["teacherCharge"].Value = dtrw.ItemArray[7].ToString();
                    dgvTeacherAllotment.Rows[i].Cells["teacherLab"].Value = dtrw.ItemArray[6].ToString();
                    dgvTeacherAllotment.Rows[i].Cells["teacherContinuousPeriod"].Value = dtrw.ItemArray[10].ToString();
                    // The hidden SlNo column carries the stored allotment id. A non-null value
                    // here is how SaveAllotment, RemoveTimetable, CollectDeletedRowIndexes and the
                    // period checks tell a stored row from a new one.
                    dgvTeacherAllotment.Rows[i].Cells["SlNo"].Value = dtrw.ItemArray[0].ToString();

                    // A non-empty combined link marks a combined entry: the row becomes read only,
                    // is painted Beige and cells 0 to 5 get a tooltip. Beige is the flag that
                    // deleting, editing, charge handling, saving and timetable removal all test to
                    // skip such rows.
                    if (dtrw.ItemArray[3].ToString() != "")
                    {

                        dgvTeacherAllotment.Rows[i].ReadOnly = true;
                        dgvTeacherAllotment.Rows[i].DefaultCellStyle.BackColor = Color.Beige;
                        dgvTeacherAllotment.Rows[i].Cells[0].ToolTipText = "Combined Entry";
                        dgvTeacherAllotment.Rows[i].Cells[1].ToolTipText = "Combined Entry";
                        dgvTeacherAllotment.Rows[i].Cells[2].ToolTipText = "Combined Entry";
                        dgvTeacherAllotment.Rows[i].Cells[3].ToolTipText = "Combined Entry";
                        dgvTeacherAllotment.Rows[i].Cells[4].ToolTipText = "Combined Entry";
                        dgvTeacherAllotment.Rows[i].Cells[5].ToolTipText = "Combined Entry";


                    }
                    // A bifurcation link gets the same treatment. A row with both links ends up
                    // with the bifurcation tooltip, because this block runs second and overwrites
                    // the texts.
                    if (dtrw.ItemArray[4].ToString() != "")
                    {
                        dgvTeacherAllotment.Rows[i].ReadOnly = true;
                        dgvTeacherAllotment.Rows[i].DefaultCellStyle.BackColor = Color.Beige;
                        dgvTeacherAllotment.Rows[i].Cells[0].ToolTipText = "Bifurcation Entry";
                        dgvTeacherAllotment.Rows[i].Cells[1].ToolTipText = "Bifurcation Entry";
                        dgvTeacherAllotment.Rows[i].Cells[2].ToolTipText = "Bifurcation Entry";
                        dgvTeacherAllotment.Rows[i].Cells[3].ToolTipText = "Bifurcation Entry";
                        dgvTeacherAllotment.Rows[i].Cells[4].ToolTipText = "Bifurcation Entry";
                        dgvTeacherAllotment.Rows[i].Cells[5].ToolTipText = "Bifurcation Entry";
                    }
                    i++;
                }
                // Lock images and the total are refreshed only when the teacher has stored rows;
                // with none, lblTotal keeps whatever text it had before.
                LockGridSettings();
                TotalPeriods();
            }
        }
        #region ::Lock Settings::
        /// <summary>
        /// LockVisibleTrue is a supported method for LockGridSettings()
        /// </summary>
        /// <param name="pcolIndex"></param>
        /// <param name="prowIndex"></param>
        private void LockVisibleTrue(int pcolIndex, int prowIndex)
        {
            // Replaces the continuous-period cell (column 5) of the given row with a
            // TextAndImageCell that takes over the old value and style and draws imgLock's picture
            // at the XPos and YPos set below. Running it again on the same row simply swaps in
            // another cell with the same content.
            TextAndImageCell txtAndImgObj = new TextAndImageCell();
            txtAndImgObj.Image = imgLock.Image;
            txtAndImgObj.Value = dgvTeacherAllotment[5, prowIndex].Value;
            txtAndImgObj.Style = dgvTeacherAllotment[5, prowIndex].Style;
            txtAndImgObj.XPos = 75;
            txtAndImgObj.YPos = 5;
            dgvTeacherAllotment[5, prowIndex] = txtAndImgObj;
        }
        /// <summary>
        /// LockGridSettings,If row color is Beige
        /// it is a lock entry.so using LockVisibleTrue() method 
        /// we set the lock image in sub category column
        /// </summary>
        public void LockGridSettings()
        {
            // Walks every row, the new-row placeholder included, and puts the lock picture on each
            // Beige one. It is called after the grid is filled and again after rows are removed.
            foreach (DataGridViewRow dtrow in dgvTeacherAllotment.Rows)
            {
                if (dtrow.DefaultCellStyle.BackColor == Color.Beige)
                {
                    LockVisibleTrue(0, dtrow.Index);
                }
            }
        }
        #endregion
        /// <summary>
        /// You can't delete a row if row color is Beige
        /// it's is combine or bifurcation entry.
        /// Here we find out that.
        /// </summary>
        private void dgvTeacherAllotment_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // The row being deleted is looked up through CurrentRow. A Beige row cancels the
            // delete, so combined and bifurcation entries never reach CollectDeletedRowIndexes and
            // never leave the grid this way.
            if (dgvTeacherAllotment.Rows[dgvTeacherAllotment.CurrentRow.Index].DefaultCellStyle.BackColor == Color.Beige)
            {
                e.Cancel = true;
            }
            else
            {
                // The allotment id is queued while the row still exists; the database delete waits
                // until Save, where DeleteSelectedAllotmentID carries it out.
                CollectDeletedRowIndexes();
            }
        }
        /// <summary>
        /// In RowsRemoved we fill the Dropdown grid setting, Total Periods
        /// </summary>
        private void dgvTeacherAllotment_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Lock pictures are redrawn after a removal. Rows.Count includes the new-row
            // placeholder, so whenever a teacher is chosen or any row is left the total below is
            // recomputed.
            LockGridSettings();
            if (this.cmbTeacher.SelectedIndex != -1 || dgvTeacherAllotment.Rows.Count > 0)
            {
                TotalPeriods();
            }
        }
        /// <summary>
        /// After a cell is edited the totals, the continuous periods,
        /// the class and lab period limits and the charge are checked.
        /// </summary>
        private void dgvTeacherAllotment_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Column numbers follow the order set in InitializeComponent: 0 subject, 1 class, 2
            // number of periods, 3 charge, 4 lab, 5 continuous periods, 6 hidden allotment id.
            // Each check below runs only for the columns that feed it, and several can run after
            // one edit.
            if (e.ColumnIndex == 2)
            {
                TotalPeriods();
            }
            // The continuous count is checked only when a value was entered, since
            // CheckContinuousPeriods parses column 5 with int.Parse and an empty text would not
            // parse.
            if (e.ColumnIndex == 5 && dgvTeacherAllotment.CurrentRow.Cells[5].Value != null && dgvTeacherAllotment.CurrentRow.Cells[5].Value.ToString() != "")
            {
                CheckContinuousPeriods();
            }
            // Editing the periods or the class rechecks the class's room capacity through
            // TotalPeriodsOfTeacherClass, which may blank the period cell.
            if (e.ColumnIndex == 2 || e.ColumnIndex == 1)
            {
                TotalPeriodsOfTeacherClass();
            }
            // Editing the periods or the lab rechecks the lab room's capacity; on overflow only
            // the lab cell is cleared and the periods stay.
            if (e.ColumnIndex == 2 || e.ColumnIndex == 4)
            {
                TotalPeriodsOfLab();
            }
            // Editing the class or the charge box re-runs the charge rule, so the tick stays with
            // one class among the non-Beige rows.
            if (e.ColumnIndex == 1 || e.ColumnIndex == 3)
            {
                CkeckChargeInGrid();
            }
        }
        /// <summary>
        /// Combined or bifurcation rows (Beige) stay read only,
        /// the other rows start editing when a cell is entered.
        /// </summary>
        private void dgvTeacherAllotment_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // In a non-Beige row, entering the class, periods, lab or continuous cell unlocks the
            // row and opens the editor at once; BeginEdit(true) selects the cell's current text.
            // The charge column is not opened here.
            if (dgvTeacherAllotment.Rows[dgvTeacherAllotment.CurrentRow.Index].DefaultCellStyle.BackColor != Color.Beige)
            {
                if (e.ColumnIndex == 1 || e.ColumnIndex == 4 || e.ColumnIndex == 2 || e.ColumnIndex == 5)
                {
                    dgvTeacherAllotment.CurrentRow.ReadOnly = false;
                    dgvTeacherAllotment.BeginEdit(true);
                }
                // The subject cell is opened the same way, but not in the first row.
                if (e.ColumnIndex == 0 && e.RowIndex != 0)
                {
                    dgvTeacherAllotment.CurrentRow.ReadOnly = false;
                    dgvTeacherAllotment.BeginEdit(true);
                }
            }
            else
            {
                // A Beige row is locked again on every entry, which undoes any unlock left on the
                // current row.
                dgvTeacherAllotment.CurrentRow.ReadOnly = true;
            }
        }
        /// <summary>
        /// Clicking the row header makes the row read only.
        /// </summary>
        private void dgvTeacherAllotment_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Selecting a whole row by its header leaves that row read only, so the selection does
            // not open a cell editor.
            dgvTeacherAllotment.CurrentRow.ReadOnly = true;
        }
        #region ::Period::
        /// <summary>
        /// TeacherPeriod TextBox accepted only numeric digits
        /// </summary>
        private void dgvTeacherAllotment_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text cells use a DataGridViewTextBoxEditingControl; combo and check box editors
            // fail this cast and get no handler. Because the editor can serve any text column, the
            // key filter checks the current column itself.
            DataGridViewTextBoxEditingControl objTextBox = e.Control as DataGridViewTextBoxEditingControl;
            if (objTextBox != null)
            {
                //TeacherPeriod and ContinuousPeriod TextBox
                objTextBox.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);

            }
        }
        /// <summary>
        /// TextBoxCellEditControlKeyPress method accept only the numeric digit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {

            // In the period and continuous-period columns every key that is not a digit is
            // swallowed; other text columns pass keys through. With MaxInputLength 2 and 1, those
            // cells hold at most two digits and one digit.
            if ((dgvTeacherAllotment.CurrentCell.ColumnIndex == 2 || dgvTeacherAllotment.CurrentCell.ColumnIndex == 5) && !char.IsNumber(e.KeyChar))
            {
                e.Handled = true;
            }

            // Backspace, character 8, is let through afterwards, even though the check above
            // swallowed it, so digits can still be erased.
            if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
        }
        /// <summary>
        /// If we change Teacher period grid cellEndEdit or RowDeleted we use TotalPeriods() function.
        /// </summary>
        public void TotalPeriods()
        {
            // Sums column 2 over all rows, Beige rows included, skipping null and empty cells, and
            // shows the sum in lblTotal; rows holding 4, blank and 6 show 10.
            int localTotalPeriods = 0;
            int localTeacherPeriod;

            foreach (DataGridViewRow dtrwTeacherAllotment in dgvTeacherAllotment.Rows)
            {
                if (dtrwTeacherAllotment.Cells[2].Value != null && dtrwTeacherAllotment.Cells[2].Value.ToString() != "")
                {
                    localTeacherPeriod = Convert.ToInt32(dtrwTeacherAllotment.Cells[2].Value);
                    localTotalPeriods = localTotalPeriods + localTeacherPeriod;
                }
            }
            this.lblTotal.Text = localTotalPeriods.ToString();
        }

        /// <summary>
        /// SumOfTotalPeriods() is to check that our periods is equal or lesser than 
        /// teacher maximum period. When we click on save button this function will call.
        /// if periods more than the maximum period then it will be display a messagebox
        /// with the confirmation of "Teacher Maximum Periods ?? Do you want to continue?" 
        /// </summary>
        /// <returns></returns>
        public bool SumOfTotalPeriods()
        {
            // Returns false only when a teacher is chosen, the stored maximum is not 0 and the
            // grid total exceeds it; a maximum of 0 means no limit. Example: rows with 5, 6 and 4
            // periods give 15, and against MaxPeriods 12 the result is false.
            bool blnReturn = true;
            int intTotalPeriods = 0, intTeacherPeriod;
            TeacherSP objTeacherSP = new TeacherSP();
            TeacherInfo objTeacherInfo = new TeacherInfo();

            foreach (DataGridViewRow dtrwTeacherAllotment in dgvTeacherAllotment.Rows)
            {
                if (dtrwTeacherAllotment.Cells[2].Value != null && dtrwTeacherAllotment.Cells[2].Value.ToString() != "")
                {
                    intTeacherPeriod = Convert.ToInt32(dtrwTeacherAllotment.Cells[2].Value);
                    intTotalPeriods = intTotalPeriods + intTeacherPeriod;
                }
            }
            // lblTotal is refreshed here as well, so Save shows the same sum it is about to check.
            this.lblTotal.Text = intTotalPeriods.ToString();
            if (cmbTeacher.Text != "")
            {

                objTeacherInfo = objTeacherSP.TeacherView(cmbTeacher.SelectedValue.ToString());
                // The maximum is kept in the field so btnSave_Click can print it in its prompt.
                inMaxPeriod = objTeacherInfo.MaxPeriods;
                if (inMaxPeriod == 0)
                {
                    return blnReturn;
                }
                // Equal to the maximum still passes: 12 periods against a maximum of 12 returns
                // true.
                if (objTeacherInfo.MaxPeriods < intTotalPeriods)
                {
                    blnReturn = false;
                }
            }

            return blnReturn;
        }
        /// <summary>
        /// TotalPeriodsOfLab method ensure that Lab Divison total two section period 
        /// not more than division period.
        /// </summary>
        public void TotalPeriodsOfLab()
        {
            RoomDaySettingsSP objRoomDaySettingsSP = new RoomDaySettingsSP();
            DivisionSP objDivisionSP = new DivisionSP();
            DivisionInfo objDivisionInfo = new DivisionInfo();

            int inTotalPeriodsForTeacher;
            string stRoomID;
            int inDivisionTotalPeriod;
            int intPeriodLeft;
            // Checks the current row's lab against the periods its room offers: the lab id is
            // resolved to a division, the division to a room id, and the room's day settings to a
            // total number of periods. Both the periods and lab cells must be non-null and
            // non-empty, otherwise nothing is checked.
            if (dgvTeacherAllotment.CurrentRow.Cells[2].Value != null && dgvTeacherAllotment.CurrentRow.Cells[4].Value != null)
            {
                if (dgvTeacherAllotment.CurrentRow.Cells[2].Value.ToString() != "" && dgvTeacherAllotment.CurrentRow.Cells[4].Value.ToString() != "")
                {
                    //this finc.Is to make an object to currwent Division.
                    objDivisionInfo = objDivisionSP.DivisionView(dgvTeacherAllotment.CurrentRow.Cells[4].Value.ToString());
                    stRoomID = objDivisionInfo.RoomId;
                    // To get room with,find out the total periods.
                    inDivisionTotalPeriod = objRoomDaySettingsSP.ViewSumOfTotalPeriodsByRoomID(stRoomID);
                    // A room total of 0 is taken as missing day settings: the lab cell is cleared
                    // and the user is told.
                    if (inDivisionTotalPeriod != 0)
                    {
                        //Add current Division periods & Teacher periods(everyone)
                        inTotalPeriodsForTeacher = TotalPeriodCalculateOfLab();
                        //When Division period is greater than Total periods
                        //We will display the messagedlialog
                        if (inDivisionTotalPeriod < inTotalPeriodsForTeacher)
                        {
                            //,the rest period is greater than 0
                            intPeriodLeft = (inDivisionTotalPeriod - inTotalPeriodsForTeacher) + int.Parse(dgvTeacherAllotment.CurrentRow.Cells[2].Value.ToString());
                            // The message reports what the room would have left without this row:
                            // room total minus the summed demand plus this row's own periods. With
                            // 40 room periods, demand 44 and this row at 6 it reads 2 left, and
                            // the lab choice is dropped while the period count stays.
                            dgvTeacherAllotment.CurrentRow.Cells[4].Value = null;
                            XtraMessageBox.Show("" + objDivisionInfo.DivisionName + " has " + intPeriodLeft + " period left", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        dgvTeacherAllotment.CurrentRow.Cells[4].Value = null;
                        XtraMessageBox.Show("Day settings not done", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }

        }
        /// <summary>
        /// Calculate the Total Period for Lab Division by DB Level
        /// Return the value
        /// </summary>
        /// <returns></returns>
        public int TotalPeriodCalculateOfLab()
        {
            int inTotalPeriodsForTeacher = 0;

            // Starts from the database sum that ViewSumOfTotalPeriodsByLabDivisionIDTwo returns
            // for this lab and the chosen teacher, then adds the periods of every grid row that
            // uses the same lab, the current row included.
            inTotalPeriodsForTeacher = new AllotmentSP().ViewSumOfTotalPeriodsByLabDivisionIDTwo(dgvTeacherAllotment.CurrentRow.Cells[4].Value.ToString(), cmbTeacher.SelectedValue.ToString());


            // Rows with a null or empty lab or period cell add nothing.
            foreach (DataGridViewRow dtrwAllotment in dgvTeacherAllotment.Rows)
            {
                if (dtrwAllotment.Cells[4].Value != null && dtrwAllotment.Cells[2].Value != null && dtrwAllotment.Cells[4].Value.ToString() != "" && dtrwAllotment.Cells[2].Value.ToString() != "")
                {
                    if (dgvTeacherAllotment.CurrentRow.Cells[4].Value.ToString() == dtrwAllotment.Cells[4].Value.ToString())
                    {
                        inTotalPeriodsForTeacher = inTotalPeriodsForTeacher + int.Parse(dtrwAllotment.Cells[2].Value.ToString());
                    }
                }
            }
            // Example: a database figure of 30 and grid rows for this lab holding 6 and 8 give 44.
            return inTotalPeriodsForTeacher;
        }
        #endregion

        #region ::TeacherClass::
        /// <summary>    
        /// When we Change forcus from gridNoOfPeriod 
        /// TextBox Control to grid TeacherClass  or 
        /// cell value changed when we use this function.
        /// </summary>
        public void TotalPeriodsOfTeacherClass()
        {
            RoomDaySettingsSP objRoomDaySettingsSP = new RoomDaySettingsSP();
            DivisionSP objDivisionSP = new DivisionSP();
            DivisionInfo objDivisionInfo = new DivisionInfo();

            int inTotalPeriodsForTeacher;
            string stRoomID;
            int inDivisionTotalPeriod;
            int intPeriodLeft;
            // Same room-capacity check as TotalPeriodsOfLab but for the class in column 1; on
            // overflow it blanks the period cell instead of the lab cell. The class id is resolved
            // to a division and its room, and the room's day settings give the total.
            if (dgvTeacherAllotment.CurrentRow.Cells[2].Value != null && dgvTeacherAllotment.CurrentRow.Cells[1].Value != null)
            {
                if (dgvTeacherAllotment.CurrentRow.Cells[2].Value.ToString() != "" && dgvTeacherAllotment.CurrentRow.Cells[1].Value.ToString() != "")
                {
                    //this finc.Is to make an object to currwent Division.
                    objDivisionInfo = objDivisionSP.DivisionView(dgvTeacherAllotment.CurrentRow.Cells[1].Value.ToString());
                    stRoomID = objDivisionInfo.RoomId;
                    // To get room with,find out the total periods.
                    inDivisionTotalPeriod = objRoomDaySettingsSP.ViewSumOfTotalPeriodsByRoomID(stRoomID);
                    //we check the room/division total perioods is not 0
                    if (inDivisionTotalPeriod != 0)
                    {
                        //Add current Division periods & Teacher periods(everyone)
                        inTotalPeriodsForTeacher = TotalPeriodCalculateOfTeacherClass();

                        //When Division period is greater than Total periods
                        //We will display the messagedlialog
                        if (inDivisionTotalPeriod < inTotalPeriodsForTeacher)
                        {
                            //,the rest period is greater than 0
                            intPeriodLeft = (inDivisionTotalPeriod - inTotalPeriodsForTeacher) + int.Parse(dgvTeacherAllotment.CurrentRow.Cells[2].Value.ToString());
                            // The period cell becomes an empty string rather than null, so
                            // TotalPeriods and the other checks treat it as blank. With a room
                            // total of 35, demand of 38 and this row at 5, the message reports 2
                            // left.
                            dgvTeacherAllotment.CurrentRow.Cells[2].Value = "";
                            // The message and the Shift+Tab that moves focus back one cell are
                            // skipped while the Close button has focus or another MDI child is
                            // active, so leaving the form raises no prompt; the cell is blanked
                            // either way.
                            if (!btnClose.Focused && MDITalviRioTimeTable.MDIObj.ActiveMdiChild == this)
                            {
                                XtraMessageBox.Show("" + objDivisionInfo.DivisionName + " has " + intPeriodLeft + " period left", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                SendKeys.Send("+{TAB}");
                            }
                        }
                    }
                    else
                    {
                        // Missing day settings, shown by a room total of 0, blank the period cell
                        // and show the message with no focus or active-form test.
                        dgvTeacherAllotment.CurrentRow.Cells[2].Value = "";
                        XtraMessageBox.Show("Day settings not done", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }

        }
        /// <summary>
        /// Calculate the Total Period for TeacherClass by DB Level
        /// Return the value
        /// </summary>
        /// <returns></returns>
        public int TotalPeriodCalculateOfTeacherClass()
        {
            int inTotalPeriodsForTeacher = 0;
            AllotmentSP objAllotmentSP = new AllotmentSP();
            AllotmentInfo objAllotmentInfo = new AllotmentInfo();
            // Demand for the class starts from ViewSumOfTotalPeriodsByDivisionIDTwo for this class
            // and the chosen teacher, then adds the grid periods of every row with the same class,
            // the current row included.
            inTotalPeriodsForTeacher = objAllotmentSP.ViewSumOfTotalPeriodsByDivisionIDTwo(dgvTeacherAllotment.CurrentRow.Cells[1].Value.ToString(), cmbTeacher.SelectedValue.ToString());


            foreach (DataGridViewRow dtrwAllotment in dgvTeacherAllotment.Rows)
            {
                if (dtrwAllotment.Cells[1].Value != null && dtrwAllotment.Cells[2].Value != null && dtrwAllotment.Cells[1].Value.ToString() != "" && dtrwAllotment.Cells[2].Value.ToString() != "")
                {
                    if (dgvTeacherAllotment.CurrentRow.Cells[1].Value.ToString() == dtrwAllotment.Cells[1].Value.ToString())
                    {
                        inTotalPeriodsForTeacher = inTotalPeriodsForTeacher + int.Parse(dtrwAllotment.Cells[2].Value.ToString());
                    }
                }
                // A stored row whose class or period cell is null is counted by its stored record
                // instead: its stored NoOfPeriods are added when the stored division matches the
                // current class. Only a null cell sends a row here; an empty string does not.
                if ((dtrwAllotment.Cells[1].Value == null || dtrwAllotment.Cells[2].Value == null) && dtrwAllotment.Cells[6].Value != null)
                {
                    objAllotmentInfo = objAllotmentSP.AllotmentView(dtrwAllotment.Cells[6].Value.ToString());
                    if (dgvTeacherAllotment.CurrentRow.Cells[1].Value.ToString() == objAllotmentInfo.DivisionId)
                    {
                        inTotalPeriodsForTeacher = inTotalPeriodsForTeacher + objAllotmentInfo.NoOfPeriods;
                    }
                }
            }

            // Example: a database figure of 20, grid rows of this class with 5 and 6, and a stored
            // row with a null period cell holding 4 for the class give 35.
            return inTotalPeriodsForTeacher;
        }
        /// <summary>
        /// TotalPeriodsOfClass method ensure that Division total section period 
        /// not more than division period.
        /// </summary>
        public void TotalPeriodsOfClass()
        {
            RoomDaySettingsSP objRoomDaySettingsSP = new RoomDaySettingsSP();
            DivisionSP objDivisionSP = new DivisionSP();
            DivisionInfo objDivisionInfo = new DivisionInfo();
            AllotmentSP objAllotSP = new AllotmentSP();

            int inDivAllotPeriod, inTnAllotPeriod, inNotstored, inStored, inTotStored = 0, inisCurrentUpdate;
            string stRoomID;
            int inDivisionTotalPeriod;
            int intPeriodLeft;
            // Checks the current row's class against its room total using the division's allotment
            // across all teachers, with stored periods replaced by the values now in the grid.
            // Both the period and class cells must be filled.
            if (dgvTeacherAllotment.CurrentRow.Cells[2].Value != null && dgvTeacherAllotment.CurrentRow.Cells[1].Value != null)
            {
                if (dgvTeacherAllotment.CurrentRow.Cells[2].Value.ToString() != "" && dgvTeacherAllotment.CurrentRow.Cells[1].Value.ToString() != "")
                {
                    //this finc.Is to make an object to currwent Division.
                    objDivisionInfo = objDivisionSP.DivisionView(dgvTeacherAllotment.CurrentRow.Cells[1].Value.ToString());
                    stRoomID = objDivisionInfo.RoomId;
                    // To get room with,find out the total periods.
                    inDivisionTotalPeriod = objRoomDaySettingsSP.ViewSumOfTotalPeriodsByRoomID(stRoomID);
                    //this funciton is to get add all teacher,that the current Divition is in allotment
                    //Total Allottet period
                    inDivAllotPeriod = objAllotSP.ViewSumOfTotalPeriodsByDivisionID(dgvTeacherAllotment.CurrentRow.Cells[1].Value.ToString());
                    // inTnAllotPeriod keeps the untouched database total, because inDivAllotPeriod
                    // is rewritten below.
                    inTnAllotPeriod = inDivAllotPeriod;
                    inNotstored = inStored = 0;

                    // inNotstored first sums the grid periods of unsaved rows, those with no
                    // allotment id, that use the same class.
                    foreach (DataGridViewRow dtrwAllotment in dgvTeacherAllotment.Rows)
                    {
                        if (dtrwAllotment.Cells[1].Value != null && dtrwAllotment.Cells[2].Value != null && dtrwAllotment.Cells[6].Value == null && dtrwAllotment.Cells[1].Value.ToString() != "" && dtrwAllotment.Cells[2].Value.ToString() != "")
                        {
                            if (dtrwAllotment.Cells[1].Value.ToString() == dgvTeacherAllotment.CurrentRow.Cells[1].Value.ToString())
                            {
                                inNotstored = inNotstored + int.Parse(dtrwAllotment.Cells[2].Value.ToString());
                            }
                        }
                    }

                    AllotmentInfo objAklotInfo = new AllotmentInfo();
                    bool blIsNow = false;
                    // When the current row is already stored, its stored periods are taken out of
                    // the database total and inNotstored is replaced by the current row's grid
                    // periods alone, so other unsaved rows of the class no longer count in this
                    // path.
                    if (dgvTeacherAllotment.CurrentRow.Cells[1].Value != null && dgvTeacherAllotment.CurrentRow.Cells[2].Value != null && dgvTeacherAllotment.CurrentRow.Cells[6].Value != null)
                    {
                        if (dgvTeacherAllotment.CurrentRow.Cells[1].Value.ToString() != "" && dgvTeacherAllotment.CurrentRow.Cells[2].Value.ToString() != "")
                        {
                            objAklotInfo = objAllotSP.AllotmentView(dgvTeacherAllotment.CurrentRow.Cells[6].Value.ToString());
                            inDivAllotPeriod = inDivAllotPeriod - objAklotInfo.NoOfPeriods;
                            inNotstored = int.Parse(dgvTeacherAllotment.CurrentRow.Cells[2].Value.ToString());
                            blIsNow = true;
                        }
                    }


                    // Otherwise each stored row of the same class has its stored periods swapped
                    // for its grid value: inTotStored sums the stored values and inStored the grid
                    // values.
                    if (blIsNow == false)
                    {
                        foreach (DataGridViewRow dtrwAllotment in dgvTeacherAllotment.Rows)
                        {
                            if (dtrwAllotment.Cells[1].Value != null && dtrwAllotment.Cells[2].Value != null && dtrwAllotment.Cells[6].Value != null && dtrwAllotment.Cells[1].Value.ToString() != "" && dtrwAllotment.Cells[2].Value.ToString() != "")
                            {
                                if (dtrwAllotment.Cells[1].Value.ToString() == dgvTeacherAllotment.CurrentRow.Cells[1].Value.ToString())
                                {
                                    objAklotInfo = objAllotSP.AllotmentView(dtrwAllotment.Cells[6].Value.ToString());
                                    inTotStored = inTotStored + objAklotInfo.NoOfPeriods;
                                    inStored = inStored + int.Parse(dtrwAllotment.Cells[2].Value.ToString());
                                }
                            }
                        }

                        // inDivAllotPeriod becomes the database total minus the stored values plus
                        // the grid values. Example: a database total of 36 with one stored row of
                        // this class saved with 4 and now showing 5 gives 36 - 4 + 5 = 37.
                        inisCurrentUpdate = inTnAllotPeriod - inTotStored;
                        inDivAllotPeriod = inStored + inisCurrentUpdate;
                    }
                    //Then we minus the divisiion total allot periods from the AllotPeriods
                    //total subjects allottet period for this division
                    //so we check for this,in everytime actually.
                    intPeriodLeft = inDivisionTotalPeriod - inDivAllotPeriod;

                    // The periods left were taken before unsaved periods are added, so they show
                    // room total minus committed demand; with a room of 40 that is 3, and an
                    // unsaved current row of 6 then makes 43, which exceeds 40.
                    inDivAllotPeriod = inDivAllotPeriod + inNotstored;

                    //When Division period is greater than Total periods
                    //We will display the messagedlialog
                    if (inDivisionTotalPeriod < inDivAllotPeriod)
                    {
                        // On overflow the period cell is blanked, the message is shown and
                        // Shift+Tab moves focus back one cell, with no active-form test.
                        dgvTeacherAllotment.CurrentRow.Cells[2].Value = "";
                        XtraMessageBox.Show("" + objDivisionInfo.DivisionName + " has " + intPeriodLeft + " period left ", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        SendKeys.Send("+{TAB}");
                    }
                }
            }

        }
        /// <summary>
        /// CheckContinuousPeriods() is to check the value of Teacher periods 
        /// if teacherperiod is zero or blank then the continuous period no will be blank
        /// </summary>
        public void CheckContinuousPeriods()
        {
            // Clears the continuous-period cell when the row has no periods, null or empty, or
            // when it asks for more consecutive periods than the row has: 3 periods with a
            // continuous count of 4 clears it, while 4 with 4 keeps it.
            if (dgvTeacherAllotment.CurrentRow.Cells[2].Value != null)
            {
                if (dgvTeacherAllotment.CurrentRow.Cells[2].Value.ToString() != "")
                {
                    // Both cells are parsed here; CellEndEdit calls this only when column 5 holds
                    // text, and the key filter keeps both cells to digits.
                    if (int.Parse(dgvTeacherAllotment.CurrentRow.Cells[2].Value.ToString()) < int.Parse(dgvTeacherAllotment.CurrentRow.Cells[5].Value.ToString()))
                    {
                        dgvTeacherAllotment.CurrentRow.Cells[5].Value = "";
                    }
                }
                else
                {
                    dgvTeacherAllotment.CurrentRow.Cells[5].Value = "";
                }
            }
            else
            {
                dgvTeacherAllotment.CurrentRow.Cells[5].Value = "";
            }
        }
        #endregion

        #region ::Charge::
        /// <summary>
        /// When we check the Charge then another cell(TeacherCharge) of the same row is 
        /// checked then all the rows of other classes will be in unchecked mode
        /// </summary>
        public void CkeckChargeInGrid()
        {
            bool blCharge;
            DataGridViewCheckBoxCell dtclcheckbox;
            // The charge cell is fetched through the grid indexer and cast to
            // DataGridViewCheckBoxCell; a box that was never touched holds null, which
            // Convert.ToBoolean reads as false.
            dtclcheckbox = (DataGridViewCheckBoxCell)dgvTeacherAllotment[dgvTeacherAllotment.CurrentRow.Cells[3].ColumnIndex,
                                                                        dgvTeacherAllotment.CurrentRow.Cells[3].RowIndex];

            blCharge = Convert.ToBoolean(dtclcheckbox.Value);

            // Nothing changes until the current row has a class.
            if (dgvTeacherAllotment.CurrentRow.Cells[1].Value != null)
            {
                foreach (DataGridViewRow dtrwGrd in dgvTeacherAllotment.Rows)
                {
                    // Beige rows, and rows whose class or charge cell is null or empty, are left
                    // alone; a row whose box was never touched has a null charge and is skipped.
                    if (dtrwGrd.DefaultCellStyle.BackColor != Color.Beige && dtrwGrd.Cells[1].Value != null && dtrwGrd.Cells[3].Value != null)
                    {
                        if (dtrwGrd.Cells[1].Value.ToString() != "" && dtrwGrd.Cells[3].Value.ToString() != "")
                        {
                            // When the current row is ticked, rows of other classes are unticked
                            // and locked and rows of the same class are unlocked. Example: ticking
                            // a class A row clears and locks the boxes on every class B row.
                            if (blCharge)
                            {
                                if (dgvTeacherAllotment.CurrentRow.Cells[1].Value.ToString() != dtrwGrd.Cells[1].Value.ToString())
                                {
                                    dtrwGrd.Cells[3].ReadOnly = true;
                                    dtrwGrd.Cells[3].Value = false;
                                }
                                else
                                {
                                    dtrwGrd.Cells[3].ReadOnly = false;
                                }
                            }
                            else
                            {
                                // When the current row is unticked, rows of other classes are
                                // unlocked again and every row of the same class is unticked, so
                                // clearing one box clears that whole class.
                                if (dgvTeacherAllotment.CurrentRow.Cells[1].Value.ToString() != dtrwGrd.Cells[1].Value.ToString())
                                {
                                    dtrwGrd.Cells[3].ReadOnly = false;
                                }
                                else
                                {
                                    dtrwGrd.Cells[3].Value = false;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region ::Delete button::
        public void RemoveTimetable()
        {
            // Calls TimetableRemovePeriodByAllotmentID for the id of each non-Beige grid row that
            // has one; new rows without an id and combined or bifurcation rows are passed over.
            // The ids come from the grid, so this must run before the grid is cleared or reloaded.
            TimeTableSP objTimetableSP = new TimeTableSP();
            foreach (DataGridViewRow dtrw in dgvTeacherAllotment.Rows)
            {
                if (dtrw.DefaultCellStyle.BackColor != Color.Beige)
                {
                    if (dtrw.Cells[6].Value != null)
                    {
                        objTimetableSP.TimetableRemovePeriodByAllotmentID(dtrw.Cells[6].Value.ToString());
                    }
                }
            }
        }
        #endregion

        #region ::Delete::
        /// <summary>
        /// Collect deleting row index id for next opertaions
        /// </summary>

        public void CollectDeletedRowIndexes()
        {
            // Queues the current row's allotment id when a teacher is chosen and the row is
            // stored; unsaved rows need no database delete and are not queued.
            if (cmbTeacher.Text != "" && dgvTeacherAllotment.CurrentRow.Cells[6].Value != null)
            {
                if (dgvTeacherAllotment.CurrentRow.Cells[6].Value.ToString() != "")
                {
                    string localstrAllotmentID = dgvTeacherAllotment.CurrentRow.Cells[6].Value.ToString();
                    DataRow objRow = dtblDeletedIDs.NewRow();
                    // The row is added to the table before its AllotmentID is set; the value then
                    // lands in that same row object.
                    dtblDeletedIDs.Rows.Add(objRow);
                    objRow["AllotmentID"] = localstrAllotmentID;

                }
            }
        }
        public void CreateDataTableForAllotmentID()
        {
            // The column is added only while the table has no rows, and a column collection does
            // not accept a second column named AllotmentID, so this is meant to run once, as Load
            // does.
            if (dtblDeletedIDs.Rows.Count == 0)
            {
                DataColumn objColumn = new DataColumn("AllotmentID");
                dtblDeletedIDs.Columns.Add(objColumn);
            }
        }
        public void DeleteSelectedAllotmentID()
        {
            AllotmentSP objAllotSP = new AllotmentSP();
            TimeTableSP objTimetableSP = new TimeTableSP();
            // For each queued id, removes the allotment through
            // AllotmentDeleteNonCombainAndBifurByAllotID and then its timetable periods. The queue
            // is not emptied here; btnSave_Click clears it after the save so the same ids are not
            // sent again.
            foreach (DataRow dtrow in dtblDeletedIDs.Rows)
            {
                objAllotSP.AllotmentDeleteNonCombainAndBifurByAllotID(dtrow.ItemArray[0].ToString());
                objTimetableSP.TimetableRemovePeriodByAllotmentID(dtrow.ItemArray[0].ToString());
            }
        }
        #endregion

        /// <summary>
        /// When the Teacher combo selection changes the grid will be full fill
        /// </summary>
        private void cmbTeacher_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Every change clears the grid, the queued deletions and the total, so deletions
                // made for one teacher are dropped, not saved, when another teacher is picked.
                inTcrIndex++;
                dgvTeacherAllotment.Rows.Clear();
                dtblDeletedIDs.Clear();
                lblTotal.Text = "";
                // The grid is enabled and filled only for a real selection once more than two
                // changes have been counted, which keeps the changes caused by Load from loading
                // data.
                if (cmbTeacher.SelectedIndex != -1 && inTcrIndex > 2)
                {
                    this.dgvTeacherAllotment.Enabled = true;
                    GridFillByTeacherId();
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading is shown with the full exception text instead of being
                // thrown further.
                XtraMessageBox.Show("" + ex, "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void cmbTeacher_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus on as Tab would; Handled stops the key from going further.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }
        /// <summary>
        /// When saving or deleting Teacher Allotment details 
        /// grid validation this method is checking the required validation
        /// </summary>
        /// <returns></returns>
        public bool GridCheck()
        {
            //Validation Flag
            bool blnIsValid = true;

            // Rows.Count includes the grid's new-row placeholder, so a count of 1 means no real
            // rows. Then a save with queued deletions is valid, and otherwise that lone row must
            // hold subject, class and periods with a teacher chosen.
            if (dgvTeacherAllotment.Rows.Count == 1)
            {
                if (dtblDeletedIDs.Rows.Count > 0)
                {
                    return true;
                }
                if (dgvTeacherAllotment.Rows[0].Cells[0].Value == null || dgvTeacherAllotment.Rows[0].Cells[1].Value == null
                || dgvTeacherAllotment.Rows[0].Cells[2].Value == null || cmbTeacher.Text == "" || dgvTeacherAllotment.Rows[0].Cells[2].Value.ToString() == "")
                {
                    return false;
                }
            }

            // With two or more rows the grid passes as is; SaveAllotment skips incomplete rows one
            // by one without a message.
            return blnIsValid;
        }
        #region ::Save::
        /// <summary>
        /// SaveAllotment() method for save the entry at DB level
        /// it will be replace the old entries,if not entries then save a new entry.
        /// Same work is SaveTimetable() method.
        /// </summary>
        public void SaveAllotment()
        {
            AllotmentSP objAllotmentSP = new AllotmentSP();
            AllotmentInfo objAllotmentInfo = new AllotmentInfo();
            AllotmentInfo tmpAllotmentInfo = new AllotmentInfo();
            DataTable dtblAllotment = new DataTable();

            // Writes each non-Beige row: a row with no allotment id in column 6 is inserted, one
            // with an id is edited, and Beige rows are never written. Each field this method sets
            // is assigned again for every row, so values from the previous row do not carry over.
            if (cmbTeacher.Text != "")
            {
                // Selecting the Grid Collection fetch All AllotmentId For the Teacher from db.
                dtblAllotment = objAllotmentSP.AllotmentViewByTeacherId(cmbTeacher.SelectedValue.ToString());

                // Finding the Grid not blank 
                foreach (DataGridViewRow dtrwTeacherAllotment in dgvTeacherAllotment.Rows)
                {
                    if (dtrwTeacherAllotment.DefaultCellStyle.BackColor != Color.Beige)
                    {
                        //Adding New 
                        if (dtrwTeacherAllotment.Cells[6].Value == null)
                        {
                            //charge is not Checked normal insert for blank
                            if (!Convert.ToBoolean(((DataGridViewCheckBoxCell)dgvTeacherAllotment[dtrwTeacherAllotment.Cells[3].ColumnIndex,
                                                dtrwTeacherAllotment.Cells[3].RowIndex]).Value))
                            {

                                //Subject,Division and No of periods is not blank.Description and combo blank
                                if (dtrwTeacherAllotment.Cells[0].Value != null && dtrwTeacherAllotment.Cells[1].Value != null &&
                                    dtrwTeacherAllotment.Cells[2].Value != null && cmbTeacher.Text != "" && dtrwTeacherAllotment.Cells[2].Value.ToString() != ""
                                    && dtrwTeacherAllotment.Cells[0].Value.ToString() != "" && dtrwTeacherAllotment.Cells[1].Value.ToString() != "")
                                {
                                    // Rows without charge are inserted only when subject, class
                                    // and periods are all filled; other rows are skipped silently.
                                    // The new id comes from MaxOfAllotmentId and is fetched again
                                    // for every inserted row.
                                    objAllotmentInfo.AllotmentId = objAllotmentSP.MaxOfAllotmentId();

                                    objAllotmentInfo.DivisionId = dtrwTeacherAllotment.Cells[1].Value.ToString();
                                    objAllotmentInfo.SubjectId = dtrwTeacherAllotment.Cells[0].Value.ToString();
                                    objAllotmentInfo.TeacherId = cmbTeacher.SelectedValue.ToString();
                                    // Continuous periods default to 1 when the cell is blank or 0,
                                    // and remaining periods start equal to the period count: a row
                                    // of 5 periods with no continuous count saves NoOfPeriods 5,
                                    // RemainingPeriods 5 and ContinousPeriods 1.
                                    objAllotmentInfo.NoOfPeriods = int.Parse(dtrwTeacherAllotment.Cells[2].Value.ToString());
                                    objAllotmentInfo.Charge = Convert.ToBoolean(((DataGridViewCheckBoxCell)dgvTeacherAllotment[dtrwTeacherAllotment.Cells[3].ColumnIndex,
                                                                                                                dtrwTeacherAllotment.Cells[3].RowIndex]).Value);
                                    //Labdivision is blank for lab option
                                    if (dtrwTeacherAllotment.Cells[4].Value == null)
                                        objAllotmentInfo.LabDivisionId = "";
                                    else if (dtrwTeacherAllotment.Cells[4].Value.ToString() == "")
                                        objAllotmentInfo.LabDivisionId = "";
                                    else
                                        objAllotmentInfo.LabDivisionId = dtrwTeacherAllotment.Cells[4].Value.ToString();
                                    //ContinuousPeriod is blank for ContinuousPeriod==1
                                    if (dtrwTeacherAllotment.Cells[5].Value == null || dtrwTeacherAllotment.Cells[5].Value.ToString() == "")
                                        objAllotmentInfo.ContinousPeriods = 1;
                                    else if (int.Parse(dtrwTeacherAllotment.Cells[5].Value.ToString()) == 0)
                                        objAllotmentInfo.ContinousPeriods = 1;
                                    else
                                        objAllotmentInfo.ContinousPeriods = int.Parse(dtrwTeacherAllotment.Cells[5].Value.ToString());
                                    //remaining periods and total periods same
                                    objAllotmentInfo.RemainingPeriods = int.Parse(dtrwTeacherAllotment.Cells[2].Value.ToString());

                                    //Combained cmb,Bifurcation Cmb,Description is blank.
                                    objAllotmentInfo.CombinedDetailsId = "";
                                    // Rows inserted from this form carry no combined or
                                    // bifurcation link and no description.
                                    objAllotmentInfo.BifurcationDetailsId = "";
                                    objAllotmentInfo.Description = "";

                                    //Save AllotmentDetails
                                    objAllotmentSP.AllotmentAdd(objAllotmentInfo);
                                }
                            }
                            //charge is Checked
                            else
                            {
                                //only divison with no of period and blank for subjects
                                //Division with remaining period and total period
                                //Division is not blank
                                if (dtrwTeacherAllotment.Cells[1].Value != null && cmbTeacher.Text != "" && dtrwTeacherAllotment.Cells[1].Value.ToString() != "")
                                {
                                    // Charged rows need only a class. A blank period cell saves 0
                                    // total and 0 remaining periods; otherwise both equal the grid
                                    // value.
                                    objAllotmentInfo.AllotmentId = objAllotmentSP.MaxOfAllotmentId();

                                    objAllotmentInfo.TeacherId = cmbTeacher.SelectedValue.ToString();
                                    //Not mandatory to be not blank
                                    if (dtrwTeacherAllotment.Cells[1].Value != null)
                                        objAllotmentInfo.DivisionId = dtrwTeacherAllotment.Cells[1].Value.ToString();
                                    else
                                        objAllotmentInfo.DivisionId = "";
                                    //if Teacher period is blank then total period and remaining period is Zero
                                    if (dtrwTeacherAllotment.Cells[2].Value == null || dtrwTeacherAllotment.Cells[2].Value.ToString() == "")
                                    {
                                        objAllotmentInfo.NoOfPeriods = 0;
                                        objAllotmentInfo.RemainingPeriods = 0;
                                    }
                                    else
                                    {
                                        //else Total and remaining is same
                                        objAllotmentInfo.NoOfPeriods = int.Parse(dtrwTeacherAllotment.Cells[2].Value.ToString());
                                        objAllotmentInfo.RemainingPeriods = int.Parse(dtrwTeacherAllotment.Cells[2].Value.ToString());
                                    }

                                    objAllotmentInfo.Charge = Convert.ToBoolean(((DataGridViewCheckBoxCell)dgvTeacherAllotment[dtrwTeacherAllotment.Cells[3].ColumnIndex,
                                                                                                                dtrwTeacherAllotment.Cells[3].RowIndex]).Value);
                                    //Labdivision is blank for lab option
                                    if (dtrwTeacherAllotment.Cells[4].Value == null)
                                        objAllotmentInfo.LabDivisionId = "";
                                    else if (dtrwTeacherAllotment.Cells[4].Value.ToString() == "")
                                        objAllotmentInfo.LabDivisionId = "";
                                    else
                                        objAllotmentInfo.LabDivisionId = dtrwTeacherAllotment.Cells[4].Value.ToString();
                                    //ContinuousPeriod is blank for ContinuousPeriod==1
                                    if (dtrwTeacherAllotment.Cells[5].Value == null || dtrwTeacherAllotment.Cells[5].Value.ToString() == "")
                                        objAllotmentInfo.ContinousPeriods = 1;
                                    else if (int.Parse(dtrwTeacherAllotment.Cells[5].Value.ToString()) == 0)
                                        objAllotmentInfo.ContinousPeriods = 1;
                                    else
                                        objAllotmentInfo.ContinousPeriods = int.Parse(dtrwTeacherAllotment.Cells[5].Value.ToString());
                                    //Subject is not blank
                                    if (dtrwTeacherAllotment.Cells[0].Value != null && dtrwTeacherAllotment.Cells[0].Value.ToString() != "")
                                        objAllotmentInfo.SubjectId = dtrwTeacherAllotment.Cells[0].Value.ToString();
                                    else
                                    {
                                        //if subject is blank then only one entry will be store
                                        //because No of period=0,Total=0,Remaining=0
                                        objAllotmentInfo.SubjectId = "";
                                        // A charged row with no subject is stored with periods,
                                        // remaining periods and continuous periods at 0 and an
                                        // empty lab, overriding whatever the row held in those
                                        // cells.
                                        objAllotmentInfo.NoOfPeriods = 0;
                                        objAllotmentInfo.RemainingPeriods = 0;
                                        objAllotmentInfo.ContinousPeriods = 0;
                                        objAllotmentInfo.LabDivisionId = "";
                                    }
                                    //Combained cmb,Bifurcation Cmb,Description is blank.
                                    objAllotmentInfo.CombinedDetailsId = "";
                                    objAllotmentInfo.BifurcationDetailsId = "";
                                    objAllotmentInfo.Description = "";

                                    //Save AllotmentDetails
                                    objAllotmentSP.AllotmentAdd(objAllotmentInfo);
                                }
                            }
                        }
                        //Old Enries Edit
                        else
                        {
                            //charge is not Checked normal Normal Edit
                            if (!Convert.ToBoolean(((DataGridViewCheckBoxCell)dgvTeacherAllotment[dtrwTeacherAllotment.Cells[3].ColumnIndex,
                                                dtrwTeacherAllotment.Cells[3].RowIndex]).Value))
                            {
                                //Subject,Division and No of periods is not blank.Description and combo blank
                                if (dtrwTeacherAllotment.Cells[0].Value != null && dtrwTeacherAllotment.Cells[1].Value != null &&
                                    dtrwTeacherAllotment.Cells[2].Value != null && cmbTeacher.Text != "" && dtrwTeacherAllotment.Cells[2].Value.ToString() != ""
                                    && dtrwTeacherAllotment.Cells[0].Value.ToString() != "" && dtrwTeacherAllotment.Cells[1].Value.ToString() != "")
                                {
                                    // Stored rows keep their id from column 6 and are written with
                                    // AllotmentEdit, following the same field rules as the
                                    // non-charge insert.
                                    objAllotmentInfo.AllotmentId = dtrwTeacherAllotment.Cells[6].Value.ToString();

                                    objAllotmentInfo.DivisionId = dtrwTeacherAllotment.Cells[1].Value.ToString();
                                    objAllotmentInfo.SubjectId = dtrwTeacherAllotment.Cells[0].Value.ToString();
                                    objAllotmentInfo.TeacherId = cmbTeacher.SelectedValue.ToString();
                                    objAllotmentInfo.NoOfPeriods = int.Parse(dtrwTeacherAllotment.Cells[2].Value.ToString());
                                    objAllotmentInfo.Charge = Convert.ToBoolean(((DataGridViewCheckBoxCell)dgvTeacherAllotment[dtrwTeacherAllotment.Cells[3].ColumnIndex,
                                                                                                                dtrwTeacherAllotment.Cells[3].RowIndex]).Value);
                                    //Labdivision is blank for lab option
                                    if (dtrwTeacherAllotment.Cells[4].Value == null)
                                        objAllotmentInfo.LabDivisionId = "";
                                    else if (dtrwTeacherAllotment.Cells[4].Value.ToString() == "")
                                        objAllotmentInfo.LabDivisionId = "";
                                    else
                                        objAllotmentInfo.LabDivisionId = dtrwTeacherAllotment.Cells[4].Value.ToString();
                                    //ContinuousPeriod is blank for ContinuousPeriod==1
                                    if (dtrwTeacherAllotment.Cells[5].Value == null || dtrwTeacherAllotment.Cells[5].Value.ToString() == "")
                                        objAllotmentInfo.ContinousPeriods = 1;
                                    else if (int.Parse(dtrwTeacherAllotment.Cells[5].Value.ToString()) == 0)
                                        objAllotmentInfo.ContinousPeriods = 1;
                                    else
                                        objAllotmentInfo.ContinousPeriods = int.Parse(dtrwTeacherAllotment.Cells[5].Value.ToString());
                                    //remaining periods and total periods same
                                    objAllotmentInfo.RemainingPeriods = int.Parse(dtrwTeacherAllotment.Cells[2].Value.ToString());
                                    //to get the Combained cmb,Bifurcation Cmb
                                    tmpAllotmentInfo = objAllotmentSP.AllotmentView(dtrwTeacherAllotment.Cells[6].Value.ToString());
                                    // The stored record is read back so the edit keeps its
                                    // existing combined and bifurcation links instead of blanking
                                    // them.
                                    objAllotmentInfo.CombinedDetailsId = tmpAllotmentInfo.CombinedDetailsId;
                                    objAllotmentInfo.BifurcationDetailsId = tmpAllotmentInfo.BifurcationDetailsId;
                                    objAllotmentInfo.Description = "";

                                    //Edit AllotmentDetails
                                    objAllotmentSP.AllotmentEdit(objAllotmentInfo);
                                    // RemoveTimetable runs after each edited row and removes
                                    // timetable periods for every stored non-Beige row in the
                                    // grid, not only this one.
                                    RemoveTimetable();
                                }
                            }
                            //charge is checked Edit
                            else
                            {
                                //only divison with no of period and blank for subjects
                                if (dtrwTeacherAllotment.Cells[1].Value != null && cmbTeacher.Text != "")
                                {
                                    // Charged edits need only a non-null class cell and a chosen
                                    // teacher; the remaining fields follow the charged insert
                                    // rules, and the links are read back from the stored record.
                                    objAllotmentInfo.AllotmentId = dtrwTeacherAllotment.Cells[6].Value.ToString();

                                    objAllotmentInfo.TeacherId = cmbTeacher.SelectedValue.ToString();
                                    //not mandatory to be not blank
                                    if (dtrwTeacherAllotment.Cells[1].Value != null)
                                        objAllotmentInfo.DivisionId = dtrwTeacherAllotment.Cells[1].Value.ToString();
                                    else
                                        objAllotmentInfo.DivisionId = "";
                                    //if Teacher period is blank then total period and remaining period is Zero
                                    if (dtrwTeacherAllotment.Cells[2].Value == null || dtrwTeacherAllotment.Cells[2].Value.ToString() == "")
                                    {
                                        objAllotmentInfo.NoOfPeriods = 0;
                                        objAllotmentInfo.RemainingPeriods = 0;
                                    }
                                    else
                                    {
                                        //else Total and remaining is same
                                        objAllotmentInfo.NoOfPeriods = int.Parse(dtrwTeacherAllotment.Cells[2].Value.ToString());
                                        objAllotmentInfo.RemainingPeriods = int.Parse(dtrwTeacherAllotment.Cells[2].Value.ToString());
                                    }
                                    objAllotmentInfo.Charge = Convert.ToBoolean(((DataGridViewCheckBoxCell)dgvTeacherAllotment[dtrwTeacherAllotment.Cells[3].ColumnIndex,
                                                                                                                dtrwTeacherAllotment.Cells[3].RowIndex]).Value);
                                    //Labdivision is blank for lab option
                                    if (dtrwTeacherAllotment.Cells[4].Value == null)
                                        objAllotmentInfo.LabDivisionId = "";
                                    else if (dtrwTeacherAllotment.Cells[4].Value.ToString() == "")
                                        objAllotmentInfo.LabDivisionId = "";
                                    else
                                        objAllotmentInfo.LabDivisionId = dtrwTeacherAllotment.Cells[4].Value.ToString();
                                    //ContinuousPeriod is blank for ContinuousPeriod==1
                                    if (dtrwTeacherAllotment.Cells[5].Value == null || dtrwTeacherAllotment.Cells[5].Value.ToString() == "")
                                        objAllotmentInfo.ContinousPeriods = 1;
                                    else if (int.Parse(dtrwTeacherAllotment.Cells[5].Value.ToString()) == 0)
                                        objAllotmentInfo.ContinousPeriods = 1;
                                    else
                                        objAllotmentInfo.ContinousPeriods = int.Parse(dtrwTeacherAllotment.Cells[5].Value.ToString());
                                    //subject is not blank
                                    if (dtrwTeacherAllotment.Cells[0].Value != null && dtrwTeacherAllotment.Cells[0].Value.ToString() != "")
                                        objAllotmentInfo.SubjectId = dtrwTeacherAllotment.Cells[0].Value.ToString();
                                    else
                                    {
                                        //if subject is blank then only one entry will be store
                                        //because No of period=0,Total=0,Remaining=0
                                        objAllotmentInfo.SubjectId = "";
                                        objAllotmentInfo.NoOfPeriods = 0;
                                        objAllotmentInfo.RemainingPeriods = 0;
                                        objAllotmentInfo.ContinousPeriods = 0;
                                        objAllotmentInfo.LabDivisionId = "";
                                    }
                                    //to get the Combained cmb,Bifurcation Cmb
                                    tmpAllotmentInfo = objAllotmentSP.AllotmentView(dtrwTeacherAllotment.Cells[6].Value.ToString());
                                    objAllotmentInfo.CombinedDetailsId = tmpAllotmentInfo.CombinedDetailsId;
                                    objAllotmentInfo.BifurcationDetailsId = tmpAllotmentInfo.BifurcationDetailsId;
                                    objAllotmentInfo.Description = "";

                                    //Edit AllotmentDetails
                                    objAllotmentSP.AllotmentEdit(objAllotmentInfo);
                                    RemoveTimetable();
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// SaveTimetable() method for save the entry at DB level
        /// it will be replace the old entries,if not entries then save a new entry.
        /// </summary>
        public void SaveTimetale()
        {
            TimeTableSP objTimetableSP = new TimeTableSP();
            TimeTableInfo objTimetableInfo = new TimeTableInfo();

            RoomDaySettingsSP objRoomDaySettingsSP = new RoomDaySettingsSP();

            DivisionSP objDivisionSP = new DivisionSP();
            DivisionInfo objDivisionInfo = new DivisionInfo();

            DataTable dtblRoomDaySettings = new DataTable();

            //find if entry for that Divition 
            if (cmbTeacher.Text != "")
            {
                // Makes sure the teacher has empty timetable slots for every period of every day
                // in the room of each class used. Only rows with subject, class and a non-zero
                // period count take part; Beige rows are not excluded.
                string stTeacherId = cmbTeacher.SelectedValue.ToString();
                foreach (DataGridViewRow dtrow in dgvTeacherAllotment.Rows)
                {
                    //data row is not empty
                    if (dtrow.Cells[0].Value != null && dtrow.Cells[1].Value != null && dtrow.Cells[2].Value != null &&
                        dtrow.Cells[2].Value.ToString() != "" && int.Parse(dtrow.Cells[2].Value.ToString()) != 0)
                    {
                        //find if entry for that Divition 
                        objDivisionInfo = objDivisionSP.DivisionView(dtrow.Cells[1].Value.ToString());
                        //Finding No of Days and Periods for Divion
                        dtblRoomDaySettings = objRoomDaySettingsSP.ViewDayAndPeriodsByRoomID(objDivisionInfo.RoomId);
                        int i, inMaxPeriod, inPeriodsLeft, inPeriods;
                        // Each day-settings row gives a day id in position 0 and that day's period
                        // count in position 1.
                        if (dtblRoomDaySettings.Rows.Count != 0)
                        {
                            foreach (DataRow dtrw in dtblRoomDaySettings.Rows)
                            {
                                // This inMaxPeriod is a local that hides the field; it holds the
                                // highest period number already stored for the teacher on that
                                // day.
                                inMaxPeriod = objTimetableSP.MaxOfPeriodNoByDayAndTeacherIDs(stTeacherId, dtrw.ItemArray[0].ToString());
                                inPeriods = int.Parse(dtrw.ItemArray[1].ToString());
                                // With nothing stored yet, empty slots numbered from the day's
                                // period count down to 1 are added: 8 periods add slots 8, 7 and
                                // so on down to 1.
                                if (inMaxPeriod == 0)
                                {
                                    for (i = inPeriods; i > 0; i--)
                                    {
                                        // Each slot gets a fresh id from MaxOfTimetableId and
                                        // carries no allotment, subject, class, lab, combined or
                                        // bifurcation link, and is neither locked nor blocked.
                                        objTimetableInfo.TimetableId = objTimetableSP.MaxOfTimetableId();
                                        objTimetableInfo.TeacherId = stTeacherId;
                                        objTimetableInfo.DayId = dtrw.ItemArray[0].ToString();
                                        objTimetableInfo.PeriodNo = i;
                                        objTimetableInfo.AllotmentId = "";
                                        objTimetableInfo.SubjectId = "";
                                        objTimetableInfo.LabDivisionId = "";
                                        objTimetableInfo.DivisionId = "";
                                        objTimetableInfo.CombinedMasterId = "";
                                        objTimetableInfo.BifurcationMasterId = "";
                                        objTimetableInfo.Lock = false;
                                        objTimetableInfo.Block = false;
                                        objTimetableInfo.Description = "";

                                        objTimetableSP.TimetableAdd(objTimetableInfo);
                                    }

                                }
                                else
                                {
                                    // Otherwise only the numbers above the stored maximum are
                                    // added: 8 periods with 6 stored add 8 and 7, and if the
                                    // stored maximum reaches the day's count nothing is added.
                                    // Later rows whose room was already covered therefore add
                                    // nothing.
                                    inPeriodsLeft = inPeriods - inMaxPeriod;
                                    if (inPeriodsLeft > 0)
                                    {

                                        for (i = inPeriodsLeft; i > 0; i--)
                                        {
                                            objTimetableInfo.TimetableId = objTimetableSP.MaxOfTimetableId();
                                            objTimetableInfo.TeacherId = stTeacherId;
                                            objTimetableInfo.DayId = dtrw.ItemArray[0].ToString();
                                            objTimetableInfo.PeriodNo = inMaxPeriod + i;
                                            objTimetableInfo.AllotmentId = "";
                                            objTimetableInfo.SubjectId = "";
                                            objTimetableInfo.LabDivisionId = "";
                                            objTimetableInfo.DivisionId = "";
                                            objTimetableInfo.CombinedMasterId = "";
                                            objTimetableInfo.BifurcationMasterId = "";
                                            objTimetableInfo.Lock = false;
                                            objTimetableInfo.Block = false;
                                            objTimetableInfo.Description = "";

                                            objTimetableSP.TimetableAdd(objTimetableInfo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region ::Clear Button::
        private void btnClr_Click(object sender, EventArgs e)
        {
            dgvTeacherAllotment.Rows.Clear();
            // Resetting the selection raises SelectedIndexChanged, which also clears queued
            // deletions and the total; no grid is loaded because no teacher is selected.
            cmbTeacher.SelectedIndex = -1;
            dgvTeacherAllotment.Enabled = false;
        }
        #endregion

        #region ::Save Button::
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens without a chosen teacher.
                if(cmbTeacher.SelectedIndex==-1)
                    return;
                // SumOfTotalPeriods also sets inMaxPeriod, which the prompt prints; answering No
                // leaves everything unsaved.
                if (!SumOfTotalPeriods())
                {
                    if (XtraMessageBox.Show("Teacher's Maximum Periods " + inMaxPeriod + " \n Do you want to continue?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        if (GridCheck())
                        {
                            // Queued deletions go first, then inserts and edits, then the empty
                            // timetable slots. The queue is then emptied so the ids are not
                            // deleted again, and the reload gives new rows their ids, so a second
                            // Save edits them instead of inserting them twice.
                            DeleteSelectedAllotmentID();
                            SaveAllotment();
                            SaveTimetale();
                            dtblDeletedIDs.Clear();
                            AfterSaveOrDeleteDetailsView();
                            XtraMessageBox.Show("Saved Successfully", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // Focus returns to the teacher combo whether or not GridCheck passed.
                        cmbTeacher.Focus(); 
                    }
                }
                else
                {
                    // Within the limit the same sequence runs without a prompt.
                    if (GridCheck())
                    {
                        DeleteSelectedAllotmentID();
                        SaveAllotment();
                        SaveTimetale();
                        dtblDeletedIDs.Clear();
                        AfterSaveOrDeleteDetailsView();
                        XtraMessageBox.Show("Saved Successfully", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    cmbTeacher.Focus();
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere in the save is shown with the exception text; steps that
                // finished before it are not rolled back in this handler.
                XtraMessageBox.Show("" + ex, "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region ::Detete Button::
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (cmbTeacher.Text != "")
            {
                // GridCheck must pass, so a grid with no real rows and no queued deletions deletes
                // nothing.
                if (GridCheck())
                {
                    if (XtraMessageBox.Show("Do you want to delete?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // AllotmentDeleteByTeacherIDWithOutCBIandBifurcation works from the
                        // teacher id alone. RemoveTimetable then reads the ids still shown in the
                        // grid, which is why it runs before the reload clears the rows.
                        new AllotmentSP().AllotmentDeleteByTeacherIDWithOutCBIandBifurcation(cmbTeacher.SelectedValue.ToString());
                        RemoveTimetable();
                        AfterSaveOrDeleteDetailsView();
                    }
                }
            }
        }
        #endregion

        #region ::Close Button::
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing needs a Yes. InitializeComponent makes this button the form's CancelButton,
            // so Escape goes through the same prompt.
            if (XtraMessageBox.Show("Do you want to Close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                this.Close();
            }
        }
        #endregion

        #region ::Block Settings::
        private void btnBlockstgs_Click(object sender, EventArgs e)
        {
            frmBlockSettings objBlockSettings = new frmBlockSettings();
            TimeTableSP objTimeTableSP = new TimeTableSP();
            DataTable dtDAY = new DataTable();
            // An open frmBlockSettings is found by name in Application.OpenForms; when one exists
            // it is brought forward instead of a second one being opened.
            frmBlockSettings objCheckBlockSettings = System.Windows.Forms.Application.OpenForms["frmBlockSettings"] as frmBlockSettings;
            if (objCheckBlockSettings == null)
            {
                if (cmbTeacher.Text != "")
                {
                    // Block settings open only for a chosen teacher for whom
                    // ViewAllDaysBasedOnTeacherID returns rows; otherwise a message says the
                    // teacher must be allotted first.
                    if (objTimeTableSP.ViewAllDaysBasedOnTeacherID(cmbTeacher.SelectedValue.ToString()).Rows.Count != 0)
                    {
                        objBlockSettings.ShowFromTeacherAllotment(cmbTeacher.SelectedValue.ToString());
                        objBlockSettings.MdiParent = this.MdiParent;
                    }
                    else
                        XtraMessageBox.Show("Blocking a teacher should be done only after alloting them ", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                objBlockSettings.MdiParent = this.MdiParent;
                objCheckBlockSettings.Activate();
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
