/*
 * Lets the user place a class's allotted periods into its day-by-period timetable, and lock,
 * unlock or remove entries already placed. Choosing a class loads its allotments into dgvAllot and
 * builds and fills dgvClass. Clicking an allotment row that still has periods left starts carry
 * mode: isMouseDown is set and lblPeriod follows the pointer. Each click on an empty dgvClass cell
 * then writes the entry through TimeTableSP and AllotmentSP and lowers the remaining count until
 * it reaches zero. The lower grid, dgvTeacher, shows the timetable of a teacher, a class or a
 * room, depending on which check box is ticked. The flags, the two detail tables, the group ids,
 * inPeriodRemain and timetableinfo are shared state. The allotment click sets them, the class-grid
 * click uses them, and LblPeriodClear resets the flags.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZalroTor.Module.TT
{
    public partial class frmClassWiseEditing : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// isBifur and isClubbing pick the placement branch in dgvClass_CellClick, and bifurcation
        /// is tested first. isMouseDown is true while an allotment period is being carried.
        /// LblPeriodClear sets all three back to false.
        /// </summary>
        bool isClubbing = false, isBifur = false, isMouseDown = false;
        /// <summary>
        /// Member rows of a combined group, loaded in dgvAllot_CellClick. Each placement writes one
        /// timetable entry per row, reading the IDs by column position 0 to 4.
        /// </summary>
        DataTable dtblClubbing = new DataTable();
        /// <summary>
        /// Member rows of a lab bifurcation group. Each placement writes one entry per row, reading
        /// positions 0 to 5.
        /// </summary>
        DataTable dtblBifur = new DataTable();
        /// <summary>
        /// Group IDs passed to the slot-emptiness checks. strLabBifurDTID is also compared with
        /// dgvAllot column 11 so that every row of the group gets the new remaining count.
        /// </summary>
        string strCombinedDTID, strLabBifurDTID;
        /// <summary>
        /// Periods still to place for the selected allotment. It is copied from dgvAllot column 3
        /// when a row is clicked, and each successful placement lowers it by one. Reaching 0 ends
        /// carry mode.
        /// </summary>
        int inPeriodRemain = 0;
        /// <summary>
        /// One instance is reused across clicks. Each path assigns only some of its fields, so any
        /// field a path does not assign keeps the value it held from an earlier selection or
        /// placement.
        /// </summary>
        TimeTableInfo timetableinfo = new TimeTableInfo();

        public frmClassWiseEditing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Colours every cell of an allotment row red while its column 3 count is above zero and
        /// black otherwise. A row showing 2 stays red; after its last period is placed the count is
        /// 0 and the row turns black. Column 3 must hold integer text, because int.Parse runs on it
        /// for every cell.
        /// </summary>
        private void AllotmentGridColorChange()
        {
            for (int r = 0; r < dgvAllot.Rows.Count; r++)
            {
                for (int c = 0; c < dgvAllot.Columns.Count; c++)
                {
                    if (int.Parse(dgvAllot[3, r].Value.ToString()) > 0)
                    {
                        dgvAllot[c, r].Style.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        dgvAllot[c, r].Style.ForeColor = System.Drawing.Color.Black;
                    }
                }
            }
        }

        /// <summary>
        /// Locks the entry in the current dgvClass cell. The cell's tooltip holds the entry id that
        /// ViewTimeTableClass wrote there, and cells without an entry have an empty tooltip and are
        /// skipped. The day id comes from hidden column 0, and the period number is the column
        /// index minus one, so column 2 is period 1. The grid is redrawn afterwards so the lock
        /// image appears.
        /// </summary>
        private void btnLock_Click(object sender, EventArgs e)
        {
            if (dgvClass.Rows.Count > 0 && dgvClass.CurrentCell.ToolTipText.ToString() != "")
            {
                TimeTableSP bal = new TimeTableSP();
                // These locals shadow the fields of the same names, so locking does not change the
                // carry-mode branch flags.
                bool isClubbing = bal.CheckForCombinedEntry(dgvClass.CurrentCell.ToolTipText.ToString());
                bool isBifur = bal.CheckForBifurcationEntry(dgvClass.CurrentCell.ToolTipText.ToString());

                if (isBifur == true)
                {
                    // An id reported as both bifurcation and combined takes this branch, because
                    // isBifur is tested first.
                    bal.LockBifurcationEdit(dgvClass.CurrentCell.ToolTipText.ToString(), true, dgvClass[0, dgvClass.CurrentCell.RowIndex].Value.ToString(), dgvClass.CurrentCell.ColumnIndex - 1);
                    ViewTimeTableClass(dgvClass, cmbClass);
                }
                else if (isClubbing == true)
                {
                    bal.LockCombinedEdit(dgvClass.CurrentCell.ToolTipText.ToString(), true, dgvClass[0, dgvClass.CurrentCell.RowIndex].Value.ToString(), dgvClass.CurrentCell.ColumnIndex - 1);
                    ViewTimeTableClass(dgvClass, cmbClass);
                }
                else
                {
                    // A plain entry is locked by its id alone, without day or period.
                    bal.LockEdit(dgvClass.CurrentCell.ToolTipText.ToString(), true);
                    ViewTimeTableClass(dgvClass, cmbClass);
                }
            }
        }

        /// <summary>
        /// Mirror of btnLock_Click that passes false, so the cell is redrawn without the lock
        /// image.
        /// </summary>
        private void btnUnlock_Click(object sender, EventArgs e)
        {
            if (dgvClass.Rows.Count > 0 && dgvClass.CurrentCell.ToolTipText.ToString() != "")
            {
                TimeTableSP bal = new TimeTableSP();
                bool isClubbing = bal.CheckForCombinedEntry(dgvClass.CurrentCell.ToolTipText.ToString());
                bool isBifur = bal.CheckForBifurcationEntry(dgvClass.CurrentCell.ToolTipText.ToString());

                if (isBifur == true)
                {
                    bal.LockBifurcationEdit(dgvClass.CurrentCell.ToolTipText.ToString(), false, dgvClass[0, dgvClass.CurrentCell.RowIndex].Value.ToString(), dgvClass.CurrentCell.ColumnIndex - 1);
                    ViewTimeTableClass(dgvClass, cmbClass);
                }
                else if (isClubbing == true)
                {
                    bal.LockCombinedEdit(dgvClass.CurrentCell.ToolTipText.ToString(), false, dgvClass[0, dgvClass.CurrentCell.RowIndex].Value.ToString(), dgvClass.CurrentCell.ColumnIndex - 1);
                    ViewTimeTableClass(dgvClass, cmbClass);
                }
                else
                {
                    bal.LockEdit(dgvClass.CurrentCell.ToolTipText.ToString(), false);
                    ViewTimeTableClass(dgvClass, cmbClass);
                }
            }
        }

        /// <summary>
        /// The order matters. LblPeriodClear drops any period carried from the previous class.
        /// ViewAllotment loads the new rows. ViewDaysPeriod rebuilds the rows and columns that
        /// ViewTimeTableClass then walks. The recolouring comes last because it reads the freshly
        /// bound dgvAllot rows.
        /// </summary>
        private void cmbClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            LblPeriodClear();
            ViewAllotment();
            ViewDaysPeriod(dgvClass, cmbClass);
            ViewTimeTableClass(dgvClass, cmbClass);
            AllotmentGridColorChange();            
        }

        /// <summary>
        /// Fills the lower grid from the first ticked box, in the order teacher, class, room. If
        /// none is ticked, nothing is drawn. In class mode the class methods run on dgvTeacher, and
        /// ViewTimeTableClass skips its colour and lock-cell steps because the grid's name is not
        /// "dgvClass".
        /// </summary>
        private void cmbTeach_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (chkTeacherName.Checked == true)
            {
                ViewDaysTeacher();
                ViewTimeTableTeacher();
            }
            else if (chkClassName.Checked == true)
            {
                ViewDaysPeriod(dgvTeacher, cmbTeach);
                ViewTimeTableClass(dgvTeacher, cmbTeach);
            }
            else if (chkLabOtherRooms.Checked == true)
            {
                ViewDaysPeriod(dgvTeacher, cmbTeach);
                ViewTimeTableLab();
            }
        }

        /// <summary>
        /// Selecting an allotment row shows that row's teacher in the lower grid and updates the
        /// Period Details labels. When the row still has periods left, it also loads what the next
        /// dgvClass click needs to place one.
        /// </summary>
        private void dgvAllot_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1)
                {
                    // Checked is set before SelectedValue, so the SelectedIndexChanged handler
                    // raised by the value change takes the teacher branch and draws this teacher's
                    // timetable.
                    FillTeacherCombo();
                    chkTeacherName.Checked = true;
                    cmbTeach.SelectedValue = dgvAllot[6, e.RowIndex].Value.ToString();
                    lblBifurcationPeriod.Text = "No";
                    lblCombinedPeriod.Text = "No";
                    // The text is column 1's value followed by column 0's value in parentheses.
                    lblSubjectTeacher.Text = dgvAllot[1, dgvAllot.CurrentCell.RowIndex].Value.ToString()+" ("+dgvAllot[0, dgvAllot.CurrentCell.RowIndex].Value.ToString()+")";

                    // Only rows with periods left start carry mode. LblPeriodMove then moves
                    // lblPeriod and sets its text while the mouse moves.
                    if (int.Parse(dgvAllot[3, dgvAllot.CurrentRow.Index].Value.ToString()) > 0)
                    {
                        isMouseDown = true;
                        lblPeriod.Visible = true;
                        // A non-empty column 10 marks a lab bifurcation row. Its member rows are
                        // loaded, and column 11 becomes the group id. Because this is tested
                        // before column 9, a row with both values is treated as bifurcation.
                        if (dgvAllot[10, dgvAllot.CurrentRow.Index].Value.ToString() != "")
                        {
                            AllotmentSP objSP = new AllotmentSP();
                            dtblBifur = objSP.ViewLabBifurcationDetailsForEditing(dgvAllot[10, dgvAllot.CurrentRow.Index].Value.ToString());
                            isBifur = true;
                            lblBifurcationPeriod.Text = "Yes";
                            strLabBifurDTID = dgvAllot[11, dgvAllot.CurrentRow.Index].Value.ToString();
                            inPeriodRemain = int.Parse(dgvAllot[3, e.RowIndex].Value.ToString());
                        }
                        else if (dgvAllot[9, dgvAllot.CurrentRow.Index].Value.ToString() != "")
                        {
                            AllotmentSP objSP = new AllotmentSP();
                            dtblClubbing = objSP.ViewCombainedDetailsForEditing(dgvAllot[9, dgvAllot.CurrentRow.Index].Value.ToString());
                            isClubbing = true;
                            lblCombinedPeriod.Text = "Yes";
                            strCombinedDTID = dgvAllot[9, dgvAllot.CurrentRow.Index].Value.ToString();
                            inPeriodRemain = int.Parse(dgvAllot[3, e.RowIndex].Value.ToString());
                        }
                        else
                        {
                            timetableinfo.TeacherId = dgvAllot[6, e.RowIndex].Value.ToString();
                            timetableinfo.AllotmentId = dgvAllot[4, e.RowIndex].Value.ToString();
                            timetableinfo.SubjectId = dgvAllot[5, e.RowIndex].Value.ToString();
                            timetableinfo.DivisionId = dgvAllot[7, e.RowIndex].Value.ToString();
                            timetableinfo.LabDivisionId = dgvAllot[8, e.RowIndex].Value.ToString();
                            timetableinfo.CombinedMasterId = dgvAllot[9, e.RowIndex].Value.ToString();
                            timetableinfo.BifurcationMasterId = dgvAllot[10, e.RowIndex].Value.ToString();
                            inPeriodRemain = int.Parse(dgvAllot[3, e.RowIndex].Value.ToString());
                        }
                    }
                    else 
                    {
                        if (dgvAllot[10, dgvAllot.CurrentRow.Index].Value.ToString() != "")
                        {
                            lblBifurcationPeriod.Text = "Yes";
                        }
                        else 
                        {
                            lblBifurcationPeriod.Text = "No";
                        }
                        if (dgvAllot[9, dgvAllot.CurrentRow.Index].Value.ToString() != "")
                        {
                            lblCombinedPeriod.Text = "Yes";
                        }
                        else 
                        {
                            lblCombinedPeriod.Text = "No";
                        }
                        LblPeriodClear(); 
                    }
                }
            }
            catch (Exception excep)
            {
                // Any exception thrown above is shown to the user with its full text instead of
                // leaving the handler.
                MessageBox.Show(excep.ToString(), "Welnetor edutimer demo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// CellEnter fires before CellClick when a new cell is clicked, so a carry from the
        /// previous row is dropped before dgvAllot_CellClick may start a new one. Moving the
        /// selection with the keyboard also cancels the carry.
        /// </summary>
        private void dgvAllot_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (isMouseDown == true)
            {
                LblPeriodClear();
            }
        }

        /// <summary>
        /// A right click anywhere on the allotment grid cancels the carry.
        /// </summary>
        private void dgvAllot_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                LblPeriodClear();
            }
        }

        /// <summary>
        /// e holds coordinates relative to dgvAllot, which sits at (9, 73) in the container. The
        /// offsets therefore put the label about 61 pixels right of and 3 pixels above the pointer.
        /// </summary>
        private void dgvAllot_MouseMove(object sender, MouseEventArgs e)
        {
            LblPeriodMove(70, 70, e);
        }

        /// <summary>
        /// Places one carried period. This runs only while carrying and only on an empty cell: the
        /// day-name column, cells already filled and cells marked "X" all have a value and are
        /// ignored. The day comes from hidden column 0, and the period is the column index minus
        /// one.
        /// </summary>
        private void dgvClass_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1 && isMouseDown == true && dgvClass.CurrentCell.Value==null)
                {
                    TimeTableSP objCls = new TimeTableSP();
                    AllotmentSP objAllot = new AllotmentSP();
                    timetableinfo.DayId = dgvClass[0, e.RowIndex].Value.ToString();
                    timetableinfo.PeriodNo = e.ColumnIndex - 1;
                    // Lock starts false. The group and lab branches set it to true, and the plain
                    // branch writes the entry unlocked.
                    timetableinfo.Lock = false;
                    if (isBifur == true)
                    {
                        // The whole group's slot is checked once, and inPeriodRemain drops by one
                        // per slot. One entry is still written for each member row.
                        if (objCls.CheckEmptyForBifurcation(strLabBifurDTID, timetableinfo.DayId, timetableinfo.PeriodNo, 1) == true)
                        {
                            inPeriodRemain -= 1;

                            foreach (DataRow dr in dtblBifur.Rows)
                            {
                                timetableinfo.AllotmentId = dr.ItemArray[0].ToString();
                                timetableinfo.SubjectId = dr.ItemArray[1].ToString();
                                timetableinfo.LabDivisionId = dr.ItemArray[2].ToString();
                                timetableinfo.DivisionId = dr.ItemArray[3].ToString();
                                timetableinfo.TeacherId = dr.ItemArray[4].ToString();
                                timetableinfo.BifurcationMasterId = dr.ItemArray[5].ToString();
                                timetableinfo.CombinedMasterId = "";
                                timetableinfo.Lock = true;
                                // Decides per member teacher whether to add a new row, with a
                                // fresh id from MaxOfTimetableId, or to edit an existing one for
                                // that day and period.
                                bool checkRow = objCls.CheckCombinedAddRow(timetableinfo.TeacherId, timetableinfo.DayId, timetableinfo.PeriodNo);
                                if (checkRow == true)
                                {
                                    timetableinfo.TimetableId = objCls.MaxOfTimetableId();
                                    timetableinfo.Description = "";
                                    objCls.TimetableAdd(timetableinfo);
                                }
                                else
                                {
                                    objCls.TimetableEdit(timetableinfo);
                                }
                                // The stored remaining count is updated for every member
                                // allotment, not just the clicked row.
                                objAllot.Allotment_EditRemainPeriods(timetableinfo.AllotmentId);
                            }
                            // Every allotment row of the same group shows the new count. If two
                            // member rows showed 3, both show 2 after one placement.
                            for (int r = 0; r < dgvAllot.Rows.Count; r++)
                            {
                                if (dgvAllot[11, r].Value.ToString() == strLabBifurDTID)
                                {
                                    dgvAllot[3, r].Value = inPeriodRemain;
                                }
                            }
                            // Placing the last period ends carry mode and hides the floating
                            // label.
                            if (inPeriodRemain == 0)
                            {
                                isMouseDown = false;
                                LblPeriodClear();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Allocation not possible", "Welnetor edutimer demo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else if (isClubbing == true)
                    {
                        // Combined groups follow the same steps as bifurcation. Here only the
                        // current dgvAllot row's count is updated on screen.
                        if (objCls.CheckEmptyForCombinedEntry(strCombinedDTID, timetableinfo.DayId, timetableinfo.PeriodNo) == true)
                        {
                            inPeriodRemain -= 1;

                            foreach (DataRow dr in dtblClubbing.Rows)
                            {
                                timetableinfo.AllotmentId = dr.ItemArray[0].ToString();
                                timetableinfo.SubjectId = dr.ItemArray[1].ToString();
                                timetableinfo.TeacherId = dr.ItemArray[2].ToString();
                                timetableinfo.DivisionId = dr.ItemArray[3].ToString();
                                timetableinfo.CombinedMasterId = dr.ItemArray[4].ToString();
                                timetableinfo.LabDivisionId = "";
                                timetableinfo.BifurcationMasterId = "";
                                timetableinfo.Lock = true;

                                bool checkRow = objCls.CheckCombinedAddRow(timetableinfo.TeacherId, timetableinfo.DayId, timetableinfo.PeriodNo);

                                if (checkRow == true)
                                {
                                    timetableinfo.TimetableId = objCls.MaxOfTimetableId();
                                    timetableinfo.Description = "";
                                    objCls.TimetableAdd(timetableinfo);
                                    objAllot.Allotment_EditRemainPeriods(timetableinfo.AllotmentId);
                                }
                                else
                                {
                                    objCls.TimetableEdit(timetableinfo);
                                    objAllot.Allotment_EditRemainPeriods(timetableinfo.AllotmentId);
                                }
                            }
                            dgvAllot[3, dgvAllot.CurrentRow.Index].Value = inPeriodRemain;
                            if (inPeriodRemain == 0)
                            {
                                isMouseDown = false;
                                LblPeriodClear();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Allocation not possible", "Welnetor edutimer demo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else if (timetableinfo.LabDivisionId != "")
                    {
                        bool tc = objCls.CheckEmpty(timetableinfo.TeacherId, timetableinfo.DivisionId, timetableinfo.DayId, timetableinfo.PeriodNo, 1);
                        bool lab = objCls.CheckLabEmpty(timetableinfo.LabDivisionId, timetableinfo.DayId, timetableinfo.PeriodNo, 1);
                        if (tc == true && lab == true)
                        {
                            timetableinfo.Lock = true;
                            objCls.TimetableEdit(timetableinfo);
                            inPeriodRemain -= 1;
                            objAllot.Allotment_EditRemainPeriods(timetableinfo.AllotmentId);
                            dgvAllot[3, dgvAllot.CurrentRow.Index].Value = inPeriodRemain;
                            if (inPeriodRemain == 0)
                            {
                                isMouseDown = false;
                                LblPeriodClear();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Allocation not possible", "Welnetor edutimer demo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        if (objCls.CheckEmpty(timetableinfo.TeacherId, timetableinfo.DivisionId, timetableinfo.DayId, timetableinfo.PeriodNo, 1) == true)
                        {
                            objCls.TimetableEdit(timetableinfo);
                            inPeriodRemain -= 1;
                            objAllot.Allotment_EditRemainPeriods(timetableinfo.AllotmentId);
                            dgvAllot[3, dgvAllot.CurrentRow.Index].Value = inPeriodRemain;
                            if (inPeriodRemain == 0)
                            {
                                isMouseDown = false;
                                LblPeriodClear();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Allocation not possible", "Welnetor edutimer demo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    // The grids are refreshed after every click, whether or not the placement
                    // succeeded. The lower grid is redrawn with the teacher method whichever check
                    // box is ticked, and the recolouring turns a row black once its count reaches
                    // 0.
                    ViewTimeTableClass(dgvClass, cmbClass);
                    ViewTimeTableTeacher();
                    AllotmentGridColorChange();
                }
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.ToString(), "Welnetor edutimer demo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Removes the entry in the double-clicked cell, found by the id in its tooltip. Unlike the
        /// lock handlers, this assigns the fields isClubbing and isBifur, and LblPeriodClear later
        /// resets them. The grid is rebuilt with ViewDaysPeriod before it is refilled, because
        /// ViewTimeTableClass writes only cells that have data and would otherwise leave the
        /// removed entry's text in place.
        /// </summary>
        private void dgvClass_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && dgvClass[e.ColumnIndex, e.RowIndex].ToolTipText.ToString() != "")
            {
                TimeTableSP bal = new TimeTableSP();
                isClubbing = bal.CheckForCombinedEntry(dgvClass[e.ColumnIndex, e.RowIndex].ToolTipText.ToString());
                isBifur = bal.CheckForBifurcationEntry(dgvClass[e.ColumnIndex, e.RowIndex].ToolTipText.ToString());

                if (isBifur == true)
                {
                    bal.TimetableRemoveBifurcationPeriod(dgvClass[e.ColumnIndex, e.RowIndex].ToolTipText.ToString(), dgvClass[0, e.RowIndex].Value.ToString(), e.ColumnIndex - 1);
                }
                else if (isClubbing == true)
                {
                    bal.TimetableRemoveCombinedPeriod(dgvClass[e.ColumnIndex, e.RowIndex].ToolTipText.ToString(), dgvClass[0, e.RowIndex].Value.ToString(), e.ColumnIndex - 1);
                }
                else
                {
                    bal.TimetableRemovePeriod(dgvClass[e.ColumnIndex, e.RowIndex].ToolTipText.ToString());
                }

                ViewDaysPeriod(dgvClass, cmbClass);
                // Reloads the remaining counts from the store, since removal changes them there
                // and not in the bound table.
                ViewAllotment();
                ViewTimeTableClass(dgvClass, cmbClass);
                isMouseDown = false;
                LblPeriodClear();
                AllotmentGridColorChange();
                // Redraws the lower grid in whatever mode is ticked so it matches the removal.
                cmbTeach_SelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// While carrying, the cell under the pointer becomes the current cell. lblPeriod sits over
        /// the grid and takes the click, and lblPeriod_MouseDown places into this current cell.
        /// Column 1 (the day names) is skipped.
        /// </summary>
        private void dgvClass_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (isMouseDown == true && e.ColumnIndex != 1 && e.RowIndex != -1)
            {
                dgvClass.CurrentCell = dgvClass.Rows[e.RowIndex].Cells[e.ColumnIndex];
            }
        }

        /// <summary>
        /// A right click on the class grid cancels the carry, the same as on the allotment grid.
        /// </summary>
        private void dgvClass_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                LblPeriodClear();
            }
        }

        /// <summary>
        /// dgvClass sits at (262, 4) in the container. The offsets 275 and 23 therefore place the
        /// label 13 pixels right of and 19 pixels below the pointer.
        /// </summary>
        private void dgvClass_MouseMove(object sender, MouseEventArgs e)
        {
            LblPeriodMove(275, 23, e);
        }

        /// <summary>
        /// Binds the given combo to the class-category divisions and then clears the selection. The
        /// view methods all return early while SelectedIndex is -1, so binding does not draw
        /// anything.
        /// </summary>
        private void FillClassCombo(ComboBox pCmb)
        {
            DataTable dt = new DataTable();
            DivisionSP objPE = new DivisionSP();
            dt = objPE.ViewAllDivisionInRoomCategoryClass();
            pCmb.DataSource = dt;
            pCmb.DisplayMember = "Division";
            pCmb.ValueMember = "Division Id";
            pCmb.SelectedIndex = -1;
        }

        /// <summary>
        /// Binds cmbTeach to divisions outside the class category, the rooms used in lab mode, and
        /// leaves nothing selected.
        /// </summary>
        private void FillLabCombo()
        {
            DataTable dt = new DataTable();
            DivisionSP objPE = new DivisionSP();
            dt = objPE.ViewAllDivisionInRoomCategoryExceptClass();
            cmbTeach.DataSource = dt;
            cmbTeach.DisplayMember = "Division";
            cmbTeach.ValueMember = "Division Id";
            cmbTeach.SelectedIndex = -1;
        }

        /// <summary>
        /// Binds cmbTeach to all teachers, showing codes and holding IDs. dgvAllot_CellClick relies
        /// on this to select a teacher by the ID in column 6.
        /// </summary>
        private void FillTeacherCombo()
        {
            DataTable dt = new DataTable();
            TeacherSP objTeacher = new TeacherSP();
            dt = objTeacher.TeacherViewAll();
            cmbTeach.DataSource = dt;
            cmbTeach.DisplayMember = "Teacher Code";
            cmbTeach.ValueMember = "Teacher ID";
            cmbTeach.SelectedIndex = -1;
        }

        /// <summary>
        /// Escape closes the form only after a Yes answer to the confirmation prompt.
        /// </summary>
        private void frmClassWiseEditing_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// All three fills target a combo, and cmbTeach ends up holding the room list. No check box
        /// is ticked at load, so the lower grid stays empty until one is.
        /// </summary>
        private void frmClassWiseEditing_Load(object sender, EventArgs e)
        {
            FillClassCombo(cmbClass);
            FillTeacherCombo();
            FillLabCombo();
        }

        /// <summary>
        /// Form-level coordinates: the inner panel starts at (2, 23), so the label lands 68 pixels
        /// right of and 29 pixels below the pointer.
        /// </summary>
        private void frmClassWiseEditing_MouseMove(object sender, MouseEventArgs e)
        {
            LblPeriodMove(70, 52, e);
        }

        /// <summary>
        /// The floating label lies under the pointer over the class grid, so a left click on it is
        /// forwarded as a click on dgvClass's current cell. dgvClass_CellMouseMove keeps that cell
        /// in step with the pointer.
        /// </summary>
        private void lblPeriod_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                LblPeriodClear();
            }
            else if (isMouseDown == true)
            {
                DataGridViewCellEventArgs pDGV = new DataGridViewCellEventArgs(dgvClass.CurrentCell.ColumnIndex, dgvClass.CurrentCell.RowIndex);
                dgvClass_CellClick(sender, pDGV);
            }
        }

        /// <summary>
        /// The single reset point for carry mode. It hides the label and clears all three flags, so
        /// the next placement needs a fresh allotment click.
        /// </summary>
        private void LblPeriodClear()
        {
            isMouseDown = false;
            lblPeriod.Visible = false;
            isBifur = false;
            isClubbing = false;
        }

        /// <summary>
        /// Moves the label only while carrying, and also refreshes its text from column 0 of the
        /// current allotment row.
        /// </summary>
        private void LblPeriodMove(int pX, int pY, MouseEventArgs e)
        {
            if (isMouseDown == true)
            {
                lblPeriod.Location = new System.Drawing.Point(e.X + pX, e.Y + pY);
                lblPeriod.Text = dgvAllot[0, dgvAllot.CurrentRow.Index].Value.ToString();
            }
        }

        /// <summary>
        /// The check boxes do not clear each other. Clicking one only reloads cmbTeach with its
        /// list, and cmbTeach_SelectedIndexChanged still uses the first ticked box in its order.
        /// </summary>
        private void chkClassName_Click(object sender, EventArgs e)
        {
            if (chkClassName.Checked == true)
            {
                FillClassCombo(cmbTeach);
                dgvTeacher.BorderStyle = BorderStyle.FixedSingle;
            }
        }

        /// <summary>
        /// Loads the room list into cmbTeach for lab mode. The grid is drawn when a room is chosen.
        /// </summary>
        private void chkLabOtherRooms_Click(object sender, EventArgs e)
        {
            if (chkLabOtherRooms.Checked == true)
            {
                FillLabCombo();
                dgvTeacher.BorderStyle = BorderStyle.FixedSingle;
            }
        }

        /// <summary>
        /// Reloads the teacher list into cmbTeach for teacher mode.
        /// </summary>
        private void chkTeacherName_Click(object sender, EventArgs e)
        {
            if (chkTeacherName.Checked == true)
            {
                FillTeacherCombo();
                dgvTeacher.BorderStyle = BorderStyle.FixedSingle;
            }
        }

        /// <summary>
        /// Loads the selected class's allotments and its in-charge name. Only columns 0 to 3 are
        /// shown, with column 3 holding the remaining count. Columns 4 to 11 are hidden IDs that
        /// other methods read by position, so the result is expected to have at least 12 columns.
        /// </summary>
        private void ViewAllotment()
        {
            DataTable dt = new DataTable();
            AllotmentSP objAllot = new AllotmentSP();
            if (cmbClass.SelectedIndex != -1)
            {
                lblClassInChargerName.Text = objAllot.ChargeBasedOnDivision(cmbClass.SelectedValue.ToString());
                dt = objAllot.ViewAllotmentForClassEdit(cmbClass.SelectedValue.ToString());
                dgvAllot.DataSource = dt;

                if (dgvAllot.Rows.Count > 0)
                {
                    dgvAllot.BorderStyle = BorderStyle.None;
                }
                if (dgvAllot.Columns.Count > 0)
                {
                    dgvAllot.Columns[0].Width = 60;
                    dgvAllot.Columns[1].Width = 50;
                    dgvAllot.Columns[2].Width = 40;
                    dgvAllot.Columns[3].Width = 40;
                    dgvAllot.Columns[4].Visible = false;
                    dgvAllot.Columns[5].Visible = false;
                    dgvAllot.Columns[6].Visible = false;
                    dgvAllot.Columns[7].Visible = false;
                    dgvAllot.Columns[8].Visible = false;
                    dgvAllot.Columns[9].Visible = false;
                    dgvAllot.Columns[10].Visible = false;
                    dgvAllot.Columns[11].Visible = false;
                }
            }
        }

        /// <summary>
        /// Builds one row per day and one column per period. Column 0 holds the hidden day id,
        /// column 1 the frozen day name, and period i sits in column i + 1. The column count comes
        /// from the longest day. For example, if Monday has 8 periods and Saturday 5, Saturday's
        /// periods 6 to 8 get greyed "X" cells, which the placement click then refuses.
        /// </summary>
        private void ViewDaysPeriod(DataGridView pdgv, ComboBox pcmb)
        {
            int iRow = 0, iMaxPeriod = 0;
            RoomDaySettingsSP objPE = new RoomDaySettingsSP();
            DataTable dt = new DataTable();
            pdgv.Rows.Clear();
            pdgv.Columns.Clear();
            if (pcmb.SelectedIndex != -1)
            {
                pdgv.Columns.Add("DayID", "DayID");
                pdgv.Columns.Add("Day", "");
                pdgv.Columns[0].Visible = false;
                pdgv.Columns[1].Width = 35;
                pdgv.Columns[1].Frozen = true;
                pdgv.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

                // Each row gives the day name at position 0, its period count at position 1 and
                // the day id at position 3.
                dt = objPE.ViewAllDaysBasedOnDivisionID(pcmb.SelectedValue.ToString());
                foreach (DataRow dr in dt.Rows)
                {
                    pdgv.BorderStyle = BorderStyle.None;
                    if (iMaxPeriod < int.Parse(dr.ItemArray[1].ToString()))
                    {
                        iMaxPeriod = int.Parse(dr.ItemArray[1].ToString());
                    }
                }

                for (int i = 1; i <= iMaxPeriod; i++)
                {
                    string name = i.ToString();
                    pdgv.Columns.Add(name, i.ToString());
                    pdgv.Columns[i + 1].Width = 75;
                    pdgv.Columns[i + 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                foreach (DataRow dr in dt.Rows)
                {
                    pdgv.Rows.Add();
                    pdgv.Rows[iRow].Cells[0].Value = dr.ItemArray[3].ToString();
                    pdgv.Rows[iRow].Cells[1].Value = dr.ItemArray[0].ToString();
                    pdgv.Rows[iRow].Height = 35;
                    pdgv[1, iRow].Style.BackColor = System.Drawing.Color.FromName("Control");
                    // Columns.Count minus 2 is the longest day's period count. The loop starts at
                    // this day's count, so with 8 and 5 it marks cells 7, 8 and 9.
                    if ((pdgv.Columns.Count - 2) > int.Parse(dr.ItemArray[1].ToString()))
                    {
                        for (int i = int.Parse(dr.ItemArray[1].ToString()); i < pdgv.Columns.Count - 2; i++)
                        {
                            pdgv.Rows[iRow].Cells[i + 2].Value = "X";
                            pdgv[i + 2, iRow].Style.BackColor = System.Drawing.Color.FromName("Control");
                        }
                    }

                    iRow += 1;
                }
            }
        }        

        /// <summary>
        /// Teacher version of the day grid. The query can return several rows per day, so a new
        /// grid row is added only when the day id differs from the previous row's. This means rows
        /// for one day must arrive together. The period count comes from position 2, and no "X"
        /// cells are marked here.
        /// </summary>
        private void ViewDaysTeacher()
        {
            int iRow = 0, iMaxPeriod = 0;
            string strDayID = "";
            TimeTableSP objTme = new TimeTableSP();
            DataTable dt = new DataTable();
            dgvTeacher.Rows.Clear();
            dgvTeacher.Columns.Clear();
            if (cmbTeach.SelectedIndex != -1)
            {
                dgvTeacher.Columns.Add("DayID", "DayID");
                dgvTeacher.Columns.Add("Day", "");
                dgvTeacher.Columns[0].Visible = false;
                dgvTeacher.Columns[1].Width = 35;
                dgvTeacher.Columns[1].Frozen = true;
                dgvTeacher.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

                dt = objTme.ViewAllDaysBasedOnTeacherID(cmbTeach.SelectedValue.ToString());
                foreach (DataRow dr in dt.Rows)
                {
                    dgvTeacher.BorderStyle = BorderStyle.None;
                    if (iMaxPeriod < int.Parse(dr.ItemArray[2].ToString()))
                    {
                        iMaxPeriod = int.Parse(dr.ItemArray[2].ToString());
                    }
                }

                for (int i = 1; i <= iMaxPeriod; i++)
                {
                    string name = i.ToString();
                    dgvTeacher.Columns.Add(name, i.ToString());
                    dgvTeacher.Columns[i + 1].Width = 75;
                    dgvTeacher.Columns[i + 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                foreach (DataRow dr in dt.Rows)
                {
                    if (strDayID != dr.ItemArray[0].ToString())
                    {
                        dgvTeacher.Rows.Add();
                        dgvTeacher.Rows[iRow].Cells[0].Value = dr.ItemArray[0].ToString();
                        dgvTeacher.Rows[iRow].Cells[1].Value = dr.ItemArray[1].ToString();
                        dgvTeacher.Rows[iRow].Height = 35;
                        dgvTeacher[1, iRow].Style.BackColor = System.Drawing.Color.FromName("Control");
                        iRow += 1;
                    }
                    strDayID = dr.ItemArray[0].ToString();
                }
            }
        }

        /// <summary>
        /// Fills a day grid with one query per cell, so the cost is rows times periods. Only cells
        /// that return data are written; others keep whatever they held. Several results are joined
        /// with "/", so A and B give "A/B". The first result supplies the colour, the tooltip id
        /// and the lock flag.
        /// </summary>
        private void ViewTimeTableClass(DataGridView pdgv, ComboBox pcmb)
        {
            bool isLock = false;
            if (pcmb.SelectedIndex != -1)
            {
                DataTable dt = new DataTable();
                TimeTableSP objTme = new TimeTableSP();
                for (int col = 2; col < pdgv.Columns.Count; col++)
                {
                    for (int r = 0; r < pdgv.Rows.Count; r++)
                    {
                        dt = objTme.ViewClassTimetableofSinglePeriod(pcmb.SelectedValue.ToString(), pdgv[0, r].Value.ToString(), col - 1);
                        if (dt.Rows.Count > 0)
                        {
                            // Position 1 is read as an integer ARGB colour and applied only on
                            // dgvClass.
                            if (dt.Rows[0][1].ToString() != "" && pdgv.Name == "dgvClass")
                            {
                                int iColor = int.Parse(dt.Rows[0][1].ToString());
                                pdgv[col, r].Style.ForeColor = System.Drawing.Color.FromArgb(iColor);
                            }
                            pdgv[col, r].Value = null;
                            foreach (DataRow dr in dt.Rows)
                            {
                                if (pdgv[col, r].Value != null)
                                {
                                    pdgv[col, r].Value = String.Format("{0}/{1}", pdgv[col, r].Value, dr.ItemArray[0]);
                                }
                                else
                                {
                                    pdgv[col, r].Value = dr.ItemArray[0].ToString();
                                }
                            }

                            pdgv[col, r].ToolTipText = dt.Rows[0][2].ToString();
                            pdgv[col, r].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            // Position 3 must be text that bool.Parse accepts, such as "True" or
                            // "False".
                            isLock = bool.Parse(dt.Rows[0][3].ToString());

                            if (pdgv.Name.ToString() == "dgvClass")
                            {
                                if (isLock == true)
                                {
                                    // Each filled dgvClass cell is replaced by a TextAndImageCell
                                    // that keeps the value, tooltip and style. Its image is the
                                    // lock picture when locked and null otherwise, which is how
                                    // unlocking removes the icon.
                                    TextAndImageCell pCell = new TextAndImageCell
                                    {
                                        Image = imgLock.Image,
                                        Value = dgvClass[col, r].Value,
                                        ToolTipText = dgvClass[col, r].ToolTipText,
                                        Style = dgvClass[col, r].Style,
                                        XPos = 56,
                                        YPos = 18
                                    };
                                    dgvClass[col, r] = pCell;
                                }
                                else
                                {
                                    TextAndImageCell pCell = new TextAndImageCell
                                    {
                                        Image = null,
                                        Value = dgvClass[col, r].Value,
                                        ToolTipText = dgvClass[col, r].ToolTipText,
                                        Style = dgvClass[col, r].Style,
                                        XPos = 56,
                                        YPos = 18
                                    };
                                    dgvClass[col, r] = pCell;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the room's timetable, writing only the first result's position 0 into each cell
        /// that has data.
        /// </summary>
        private void ViewTimeTableLab()
        {
            if (cmbTeach.SelectedIndex != -1)
            {
                DataTable dt = new DataTable();
                TimeTableSP objTme = new TimeTableSP();
                for (int col = 2; col < dgvTeacher.Columns.Count; col++)
                {
                    for (int r = 0; r < dgvTeacher.Rows.Count; r++)
                    {
                        dt = objTme.ViewLabTimetableofSinglePeriod(cmbTeach.SelectedValue.ToString(), dgvTeacher[0, r].Value.ToString(), col - 1);
                        if (dt.Rows.Count > 0)
                        {
                            dgvTeacher[col, r].Value = dt.Rows[0][0].ToString();
                            dgvTeacher[col, r].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Shows the teacher's timetable. The first entry is written as "x (y)", and each later one
        /// is appended as "/x (y)", giving "A (1)/B (2)". A row with empty position 0 is skipped
        /// only while the cell is still empty.
        /// </summary>
        private void ViewTimeTableTeacher()
        {
            if (cmbTeach.SelectedIndex != -1)
            {
                DataTable dt = new DataTable();
                TimeTableSP objTme = new TimeTableSP();
                for (int col = 2; col < dgvTeacher.Columns.Count; col++)
                {
                    for (int r = 0; r < dgvTeacher.Rows.Count; r++)
                    {
                        dt = objTme.ViewTeacherTimetableofSinglePeriod(cmbTeach.SelectedValue.ToString(), dgvTeacher[0, r].Value.ToString(), col - 1);
                        if (dt.Rows.Count > 0)
                        {
                            dgvTeacher[col, r].Value = null;
                            foreach (DataRow dr in dt.Rows)
                            {
                                    if (dgvTeacher[col, r].Value != null)
                                    {
                                        dgvTeacher[col, r].Value = String.Format("{0}/{1} ({2})", new object[] { dgvTeacher[col, r].Value, dr.ItemArray[0].ToString(), dr.ItemArray[1].ToString() });
                                    }
                                    else if (dr.ItemArray[0].ToString() != "")
                                    {
                                        dgvTeacher[col, r].Value = String.Format("{0} ({1})", dr.ItemArray[0], dr.ItemArray[1]);
                                    }
                                    dgvTeacher[col, r].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                
                            }
                            // If the first result's position 2 is true, the cell's text is
                            // replaced with a greyed "X".
                            if (bool.Parse(dt.Rows[0][2].ToString()) == true)
                            {
                                dgvTeacher[col, r].Value = "X";
                                dgvTeacher[col, r].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                dgvTeacher[col, r].Style.BackColor = System.Drawing.Color.FromName("Control");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closes immediately, without the confirmation that Escape asks for.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
