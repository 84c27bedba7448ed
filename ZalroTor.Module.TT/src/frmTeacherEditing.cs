/*
 * Lets a user place pending teacher allotments into a teacher-by-period grid, remove placed
 * periods, and lock or unlock them, reading and writing through TimeTableSP, AllotmentSP and
 * TeacherSP. Load builds the period columns and header rows, adds a row for each teacher returned,
 * fills every period cell and binds the teacher combo last. Choosing a teacher loads their pending
 * allotments into dgvAllotment. A click there picks one up, setting isMouseDown, timetableinfo,
 * inPeriodRemain and the group flags that the drop code reads later. A click on an empty cell of
 * that teacher's row, or on the floating label over it, checks the slot, writes timetable rows,
 * counts down inPeriodRemain and redraws; a right-click, picking a row with no periods left, or
 * placing the last period calls LblPeriodClear, which ends the drag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZalroTor.Module.TT.Properties;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Timetable editor for one screen. dgvTeacher rows 0–2 are header rows: row 0 is the hidden
    /// day id, row 1 is the day name and row 2 is the period number. Teacher rows start at index 3.
    /// Column 0 is the hidden teacher id, column 1 is the frozen teacher code, and period columns
    /// start at index 2.
    /// </summary>
    public class frmTeacherEditing : XtraForm
    {
        private SimpleButton btnBlockstgs;
        private SimpleButton btnLock;
        private SimpleButton btnUnlock;
        /// <summary>
        /// Its SelectedValue is the teacher id that ViewAllotment loads allotments for and that a
        /// drop must match in dgvTeacher column 0. Both are compared as strings.
        /// </summary>
        private ComboBox cmbTeacher;
        private IContainer components = null;
        private LabelControl dd;
        /// <summary>
        /// Rows of the split lab group loaded at pick-up. The drop loop reads items 0–5 of each row
        /// as allotment, subject, lab division, division, teacher and bifurcation master ids.
        /// </summary>
        private DataTable dtblBifur = new DataTable();
        /// <summary>
        /// Rows of the combined group loaded at pick-up. Its item order differs from dtblBifur:
        /// allotment, subject, teacher, division and combined master ids are items 0–4.
        /// </summary>
        private DataTable dtblClubbing = new DataTable();
        /// <summary>
        /// Column 0 holds the text shown on the drag label and column 3 the remaining periods.
        /// Hidden columns 4–9 hold the allotment, subject, division, lab division, combined master
        /// and bifurcation master ids read at pick-up.
        /// </summary>
        private DataGridView dgvAllotment;
        private DataGridView dgvTeacher;
        private GroupControl groupBox1;
        private GroupControl groupBox2;
        private GroupControl groupBox7;
        /// <summary>
        /// Hidden picture whose image is reused as the lock icon drawn in locked period cells.
        /// </summary>
        private PictureEdit imgLock;
        /// <summary>
        /// Remaining periods of the allotment row being dragged. It is copied from dgvAllotment
        /// column 3 and counted down once per successful drop.
        /// </summary>
        private int inPeriodRemain;
        /// <summary>
        /// Set during a drag from a split lab allotment, or by remove for the clicked cell. It is
        /// reset by LblPeriodClear.
        /// </summary>
        private bool isBifur;
        /// <summary>
        /// Set during a drag from a combined allotment (column 8 filled, column 9 empty), or by the
        /// double-click remove for the clicked cell. LblPeriodClear resets it. The lock buttons use
        /// a local variable of the same name instead.
        /// </summary>
        private bool isClubbing;
        /// <summary>
        /// True while an allotment is "picked up". Clicks on dgvTeacher then place it instead of
        /// showing period details.
        /// </summary>
        private bool isMouseDown;
        private LabelControl label4;
        private LabelControl label5;
        private LabelControl label6;
        private LabelControl lblBifur;
        private LabelControl lblCombined;
        /// <summary>
        /// Floating marker for an active drag. Pick-up shows it, LblPeriodMove moves it and sets
        /// its text, and LblPeriodClear hides it.
        /// </summary>
        private LabelControl lblPeriod;
        private LabelControl lblSubTeach;
        private PictureEdit pictureBox2;
        /// <summary>
        /// Combined master id of the dragged allotment. It is only meaningful while isClubbing is
        /// true.
        /// </summary>
        private string strCombinedDTID;
        /// <summary>
        /// Bifurcation master id of the dragged allotment. It is only meaningful while isBifur is
        /// true.
        /// </summary>
        private string strLabBifurDTID;
        /// <summary>
        /// Shared record filled on pick-up and completed on drop. The bifurcation and combined
        /// branches overwrite its ids row by row.
        /// </summary>
        private TimeTableInfo timetableinfo = new TimeTableInfo();
        private SimpleButton btnClose;

        /// <summary>
        /// Only controls are created here. Grid columns, header rows and teacher rows are built
        /// later by the Load handler.
        /// </summary>
        public frmTeacherEditing()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Opens block settings for the selected teacher only if that teacher already has days in
        /// the timetable. An already open instance is reused rather than opening a second one.
        /// </summary>
        private void btnBlockstgs_Click(object sender, EventArgs e)
        {
            frmBlockSettings newForm = new frmBlockSettings();
            TimeTableSP sp = new TimeTableSP();
            DataTable tableDays = new DataTable();
            // Looked up by form name, so at most one block settings window exists. The new
            // instance created above is only shown when none is found.
            frmBlockSettings openForm = System.Windows.Forms.Application.OpenForms["frmBlockSettings"] as frmBlockSettings;
            if (openForm == null)
            {
                // An empty combo text means no teacher is selected. SelectedValue would be null
                // here, so nothing happens.
                if (this.cmbTeacher.Text != "")
                {
                    // Only the row count of the day lookup is used. Zero rows leads to the message
                    // below instead of opening the window.
                    if (sp.ViewAllDaysBasedOnTeacherID(this.cmbTeacher.SelectedValue.ToString()).Rows.Count != 0)
                    {
                        // The new window receives this form as well as the teacher id. MdiParent
                        // is then set so it joins the same MDI parent as this form.
                        newForm.ShowFromTeacherEdit(this.cmbTeacher.SelectedValue.ToString(), this);
                        newForm.MdiParent = base.MdiParent;
                    }
                    else
                    {
                        XtraMessageBox.Show("Blocking a teacher should be done only after alloting them  ", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
            {
                newForm.MdiParent = base.MdiParent;
                // Brings the window that is already open to the front instead of opening another.
                openForm.Activate();
            }
        }

        /// <summary>
        /// Locks the period under the current cell. Combined and split lab periods are locked as a
        /// group for that day and period, then the whole grid is redrawn. A plain period is locked
        /// in place by swapping the cell.
        /// </summary>
        private void btnLock_Click(object sender, EventArgs e)
        {
            // The tooltip of a filled cell holds its timetable entry id. An empty tooltip means an
            // empty period, which cannot be locked.
            if ((this.dgvTeacher.Rows.Count > 0) && (this.dgvTeacher.CurrentCell.ToolTipText.ToString() != ""))
            {
                TimeTableSP sp = new TimeTableSP();
                // Both checks take the entry id from the cell tooltip. Their results choose one of
                // three lock paths below.
                bool isClubbing = sp.CheckForCombinedEntry(this.dgvTeacher.CurrentCell.ToolTipText.ToString());
                // Bifurcation is tested before combining. An entry reporting both is handled as
                // bifurcation.
                bool isBifur = sp.CheckForBifurcationEntry(this.dgvTeacher.CurrentCell.ToolTipText.ToString());
                if (isBifur)
                {
                    // The day id comes from hidden header row 0 and the period number from header
                    // row 2 of the same column.
                    sp.LockBifurcationEdit(this.dgvTeacher.CurrentCell.ToolTipText.ToString(), true, this.dgvTeacher[this.dgvTeacher.CurrentCell.ColumnIndex, 0].Value.ToString(), int.Parse(this.dgvTeacher[this.dgvTeacher.CurrentCell.ColumnIndex, 2].Value.ToString()));
                    // A group lock changes cells on other teacher rows as well, so the whole grid
                    // is redrawn rather than one cell.
                    this.ViewTimeTable();
                }
                else if (isClubbing)
                {
                    sp.LockCombinedEdit(this.dgvTeacher.CurrentCell.ToolTipText.ToString(), true, this.dgvTeacher[this.dgvTeacher.CurrentCell.ColumnIndex, 0].Value.ToString(), int.Parse(this.dgvTeacher[this.dgvTeacher.CurrentCell.ColumnIndex, 2].Value.ToString()));
                    // Combined rows carry their own teacher ids, so this path also redraws the
                    // full grid.
                    this.ViewTimeTable();
                }
                else
                {
                    // A plain entry is locked by its id alone; no day or period is passed.
                    sp.LockEdit(this.dgvTeacher.CurrentCell.ToolTipText.ToString(), true);
                    // A new TextAndImageCell replaces the cell so the lock image is drawn. Value,
                    // tooltip and style are carried over so the entry id and colour survive the
                    // swap.
                    TextAndImageCell cell = new TextAndImageCell
                    {
                        Image = this.imgLock.Image,
                        Value = this.dgvTeacher[this.dgvTeacher.CurrentCell.ColumnIndex, this.dgvTeacher.CurrentCell.RowIndex].Value,
                        ToolTipText = this.dgvTeacher[this.dgvTeacher.CurrentCell.ColumnIndex, this.dgvTeacher.CurrentCell.RowIndex].ToolTipText,
                        Style = this.dgvTeacher[this.dgvTeacher.CurrentCell.ColumnIndex, this.dgvTeacher.CurrentCell.RowIndex].Style,
                        XPos = 30,
                        YPos = 0x12
                    };
                    // Assigning a new cell object replaces the grid's cell at this position. Later
                    // code reading this position sees the TextAndImageCell.
                    this.dgvTeacher[this.dgvTeacher.CurrentCell.ColumnIndex, this.dgvTeacher.CurrentCell.RowIndex] = cell;
                }
            }
        }

        /// <summary>
        /// Mirror of btnLock_Click. It passes false and clears the image instead of setting
        /// imgLock.
        /// </summary>
        private void btnUnlock_Click(object sender, EventArgs e)
        {
            // Same guards as btnLock_Click: the grid must have rows and the current cell must
            // carry an entry id in its tooltip.
            if ((this.dgvTeacher.Rows.Count > 0) && (this.dgvTeacher.CurrentCell.ToolTipText.ToString() != ""))
            {
                TimeTableSP sp = new TimeTableSP();
                bool isClubbing = sp.CheckForCombinedEntry(this.dgvTeacher.CurrentCell.ToolTipText.ToString());
                bool isBifur = sp.CheckForBifurcationEntry(this.dgvTeacher.CurrentCell.ToolTipText.ToString());
                if (isBifur)
                {
                    sp.LockBifurcationEdit(this.dgvTeacher.CurrentCell.ToolTipText.ToString(), false, this.dgvTeacher[this.dgvTeacher.CurrentCell.ColumnIndex, 0].Value.ToString(), int.Parse(this.dgvTeacher[this.dgvTeacher.CurrentCell.ColumnIndex, 2].Value.ToString()));
                    this.ViewTimeTable();
                }
                else if (isClubbing)
                {
                    sp.LockCombinedEdit(this.dgvTeacher.CurrentCell.ToolTipText.ToString(), false, this.dgvTeacher[this.dgvTeacher.CurrentCell.ColumnIndex, 0].Value.ToString(), int.Parse(this.dgvTeacher[this.dgvTeacher.CurrentCell.ColumnIndex, 2].Value.ToString()));
                    this.ViewTimeTable();
                }
                else
                {
                    // Unlocks by entry id only, as the plain lock does.
                    sp.LockEdit(this.dgvTeacher.CurrentCell.ToolTipText.ToString(), false);
                    // A null image makes the replacement cell draw without the lock icon while
                    // keeping its text, tooltip and style.
                    TextAndImageCell cell = new TextAndImageCell
                    {
                        Image = null,
                        Value = this.dgvTeacher[this.dgvTeacher.CurrentCell.ColumnIndex, this.dgvTeacher.CurrentCell.RowIndex].Value,
                        ToolTipText = this.dgvTeacher[this.dgvTeacher.CurrentCell.ColumnIndex, this.dgvTeacher.CurrentCell.RowIndex].ToolTipText,
                        Style = this.dgvTeacher[this.dgvTeacher.CurrentCell.ColumnIndex, this.dgvTeacher.CurrentCell.RowIndex].Style,
                        XPos = 30,
                        YPos = 0x12
                    };
                    this.dgvTeacher[this.dgvTeacher.CurrentCell.ColumnIndex, this.dgvTeacher.CurrentCell.RowIndex] = cell;
                }
            }
        }

        /// <summary>
        /// Changing the teacher reloads their pending allotments and moves the grid cursor to their
        /// row.
        /// </summary>
        private void cmbTeacher_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list is loaded before the grid cursor moves. With no selection, ViewAllotment
            // leaves the list empty and SelectGridRow matches no row.
            this.ViewAllotment();
            this.SelectGridRow();
        }

        /// <summary>
        /// Picks up an allotment for dragging. Rows with no remaining periods (column 3 ≤ 0) cancel
        /// any drag instead. The hidden column 9 (bifurcation) is checked before column 8
        /// (combined).
        /// </summary>
        private void dgvAllotment_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception from a lookup or an int.Parse is shown in full, stack trace included,
            // instead of leaving the handler.
            try
            {
                // RowIndex -1 is the column header row; clicks there do nothing.
                if (e.RowIndex != -1)
                {
                    // CurrentRow is used for the row, not e.RowIndex. CellEnter forwards here
                    // while dragging, so both point at the same row.
                    if (int.Parse(this.dgvAllotment[3, this.dgvAllotment.CurrentRow.Index].Value.ToString()) > 0)
                    {
                        // From here until LblPeriodClear, clicks on dgvTeacher are handled as
                        // drops.
                        this.isMouseDown = true;
                        this.lblPeriod.Visible = true;
                        // A filled column 9 wins, so a row holding both group ids is dragged as a
                        // split lab group.
                        if (this.dgvAllotment[9, this.dgvAllotment.CurrentRow.Index].Value.ToString() != "")
                        {
                            // Loads every allotment belonging to the split lab group, so that one
                            // drop can write all of them.
                            this.dtblBifur = new AllotmentSP().ViewLabBifurcationDetailsForEditing(this.dgvAllotment[9, this.dgvAllotment.CurrentRow.Index].Value.ToString());
                            this.isBifur = true;
                            this.strLabBifurDTID = this.dgvAllotment[9, this.dgvAllotment.CurrentRow.Index].Value.ToString();
                            // In the group branches only DivisionId goes into timetableinfo now.
                            // The drop overwrites every other id from the loaded group table.
                            this.inPeriodRemain = int.Parse(this.dgvAllotment[3, e.RowIndex].Value.ToString());
                            this.timetableinfo.DivisionId = this.dgvAllotment[6, e.RowIndex].Value.ToString();
                        }
                        else if (this.dgvAllotment[8, this.dgvAllotment.CurrentRow.Index].Value.ToString() != "")
                        {
                            this.dtblClubbing = new AllotmentSP().ViewCombainedDetailsForEditing(this.dgvAllotment[8, this.dgvAllotment.CurrentRow.Index].Value.ToString());
                            // isBifur is cleared here because a previous split lab pick-up,
                            // re-picked through CellEnter, may have left it set.
                            this.isBifur = false;
                            this.isClubbing = true;
                            this.strCombinedDTID = this.dgvAllotment[8, this.dgvAllotment.CurrentRow.Index].Value.ToString();
                            this.inPeriodRemain = int.Parse(this.dgvAllotment[3, e.RowIndex].Value.ToString());
                            this.timetableinfo.DivisionId = this.dgvAllotment[6, e.RowIndex].Value.ToString();
                        }
                        else
                        {
                            // Plain allotment: every id the drop needs is captured now, because
                            // the row may be removed before the drop completes.
                            this.isBifur = false;
                            this.isClubbing = false;
                            // TeacherId comes from the combo rather than the row, because the list
                            // is loaded for the combo's teacher.
                            this.timetableinfo.TeacherId = this.cmbTeacher.SelectedValue.ToString();
                            this.timetableinfo.AllotmentId = this.dgvAllotment[4, e.RowIndex].Value.ToString();
                            this.timetableinfo.SubjectId = this.dgvAllotment[5, e.RowIndex].Value.ToString();
                            this.timetableinfo.DivisionId = this.dgvAllotment[6, e.RowIndex].Value.ToString();
                            // An empty LabDivisionId here later selects the non-lab drop path,
                            // which checks only teacher and class.
                            this.timetableinfo.LabDivisionId = this.dgvAllotment[7, e.RowIndex].Value.ToString();
                            this.timetableinfo.CombinedMasterId = this.dgvAllotment[8, e.RowIndex].Value.ToString();
                            this.timetableinfo.BifurcationMasterId = this.dgvAllotment[9, e.RowIndex].Value.ToString();
                            // For example, a row showing 3 lets three drops succeed. The third
                            // brings inPeriodRemain to 0 and removes the row from the list.
                            this.inPeriodRemain = int.Parse(this.dgvAllotment[3, e.RowIndex].Value.ToString());
                        }
                    }
                    else
                    {
                        // Picking a row with 0 remaining ends any drag, so the next click on
                        // dgvTeacher does not drop the previously picked allotment.
                        this.LblPeriodClear();
                    }
                }
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(exception.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// While an allotment is picked up, moving to another row re-picks that row, so the dragged
        /// item follows the selection.
        /// </summary>
        private void dgvAllotment_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // CellEnter also fires when the arrow keys move the current cell, so keyboard moves
            // switch the dragged allotment as well.
            if (this.isMouseDown)
            {
                this.dgvAllotment_CellClick(sender, e);
            }
        }

        /// <summary>
        /// A right button press cancels the drag from the allotment list. Left clicks are handled
        /// by CellClick.
        /// </summary>
        private void dgvAllotment_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.LblPeriodClear();
            }
        }

        /// <summary>
        /// The label follows the pointer. Offsets differ per grid because e is relative to the
        /// control raising the event.
        /// </summary>
        private void dgvAllotment_MouseMove(object sender, MouseEventArgs e)
        {
            // LblPeriodMove does nothing unless a drag is active, so ordinary pointer moves here
            // only pass through.
            this.LblPeriodMove(0x195, 0x182, e);
        }

        /// <summary>
        /// Drop target and detail viewer. Header rows 0–2 are ignored. With a drag active, it
        /// places the allotment on the clicked teacher row; otherwise it shows details of the
        /// clicked period and selects that teacher.
        /// </summary>
        private void dgvTeacher_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > 2)
                {
                    if (this.isMouseDown)
                    {
                        // A drop is only accepted on the row of the teacher whose allotments are
                        // listed.
                        if (this.dgvTeacher[0, e.RowIndex].Value.ToString() == this.cmbTeacher.SelectedValue.ToString())
                        {
                            // Occupied cells are silently ignored during a drag.
                            if (this.dgvTeacher.CurrentCell.Value == null)
                            {
                                TimeTableSP sp = new TimeTableSP();
                                // fsp is only used for Allotment_EditRemainPeriods, once for every
                                // allotment a drop writes.
                                AllotmentSP fsp = new AllotmentSP();
                                // Day id and period number come from header rows 0 and 2 of the
                                // clicked column. For example, a column whose row 2 holds "3"
                                // gives PeriodNo 3.
                                this.timetableinfo.DayId = this.dgvTeacher[e.ColumnIndex, 0].Value.ToString();
                                this.timetableinfo.PeriodNo = int.Parse(this.dgvTeacher[e.ColumnIndex, 2].Value.ToString());
                                // Plain placements default to unlocked. Combined, split lab and
                                // lab placements below set Lock to true.
                                this.timetableinfo.Lock = false;
                                // The class must have this period on this day. DivisionId was set
                                // at pick-up.
                                if (sp.CheckPeriodExists(this.timetableinfo.DivisionId, this.timetableinfo.DayId, this.timetableinfo.PeriodNo))
                                {
                                    // Set for each group member, it decides between inserting a
                                    // new timetable row and editing an existing one.
                                    bool bAddRow;
                                    if (this.isBifur)
                                    {
                                        // The whole split lab group must be free at this day and
                                        // period before any row is written.
                                        if (sp.CheckEmptyForBifurcation(this.strLabBifurDTID, this.timetableinfo.DayId, this.timetableinfo.PeriodNo, 1))
                                        {
                                            // One drop consumes one period of the dragged row,
                                            // even though a timetable row is written for each
                                            // group member.
                                            this.inPeriodRemain--;
                                            // Each group row overwrites every id in the shared
                                            // timetableinfo, so after the loop it holds the last
                                            // member's values. A second drop from the same pick-up
                                            // runs CheckPeriodExists with that member's
                                            // DivisionId.
                                            foreach (DataRow row in this.dtblBifur.Rows)
                                            {
                                                this.timetableinfo.AllotmentId = row.ItemArray[0].ToString();
                                                this.timetableinfo.SubjectId = row.ItemArray[1].ToString();
                                                this.timetableinfo.LabDivisionId = row.ItemArray[2].ToString();
                                                this.timetableinfo.DivisionId = row.ItemArray[3].ToString();
                                                this.timetableinfo.TeacherId = row.ItemArray[4].ToString();
                                                this.timetableinfo.BifurcationMasterId = row.ItemArray[5].ToString();
                                                // Cleared so a combined master id left from an
                                                // earlier combined drop is not written with this
                                                // split lab row.
                                                this.timetableinfo.CombinedMasterId = "";
                                                this.timetableinfo.Lock = true;
                                                // As for a combined entry, a member without a
                                                // timetable row for this slot gets a new row.
                                                bAddRow = sp.CheckCombinedAddRow(this.timetableinfo.TeacherId, this.timetableinfo.DayId, this.timetableinfo.PeriodNo);
                                                if (bAddRow)
                                                {
                                                    // The id is fetched again for each member, after the
                                                    // previous member's insert has run.
                                                    this.timetableinfo.TimetableId = sp.MaxOfTimetableId();
                                                    this.timetableinfo.Description = "";
                                                    sp.TimetableAdd(this.timetableinfo);
                                                }
                                                else
                                                {
                                                    sp.TimetableEdit(this.timetableinfo);
                                                }
                                                // Called once per member, so every allotment in the
                                                // group is updated for this one slot.
                                                fsp.Allotment_EditRemainPeriods(this.timetableinfo.AllotmentId);
                                            }
                                            // The grid count is updated directly so the allotment
                                            // list does not need reloading. At zero the row leaves
                                            // the list, and an empty list refreshes the teacher
                                            // combo.
                                            this.dgvAllotment[3, this.dgvAllotment.CurrentRow.Index].Value = this.inPeriodRemain;
                                            if (this.inPeriodRemain == 0)
                                            {
                                                this.isMouseDown = false;
                                                this.LblPeriodClear();
                                                // CurrentRow is the dragged row, because CellEnter
                                                // re-picks the allotment whenever the current row
                                                // changes during a drag.
                                                this.dgvAllotment.Rows.Remove(this.dgvAllotment.CurrentRow);
                                                if (!(this.dgvAllotment.Rows.Count > 0))
                                                {
                                                    // FillTeacherComboBox resets the selection to -1, so
                                                    // the list stays empty until another teacher is
                                                    // chosen.
                                                    this.FillTeacherComboBox();
                                                }
                                            }
                                            // Full redraw, because split lab rows may sit on other
                                            // teachers' rows.
                                            this.ViewTimeTable();
                                        }
                                        else
                                        {
                                            // A failed check writes nothing and leaves the drag
                                            // active, so another cell can be tried.
                                            XtraMessageBox.Show("Allocation not possible", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                    else if (this.isClubbing)
                                    {
                                        // A combined entry needs every participating class free at
                                        // this day and period.
                                        if (sp.CheckEmptyForCombinedEntry(this.strCombinedDTID, this.timetableinfo.DayId, this.timetableinfo.PeriodNo))
                                        {
                                            // For example, with 2 remaining, one successful
                                            // combined drop writes or edits a row for each member
                                            // and the dragged row then shows 1.
                                            this.inPeriodRemain--;
                                            foreach (DataRow row in this.dtblClubbing.Rows)
                                            {
                                                this.timetableinfo.AllotmentId = row.ItemArray[0].ToString();
                                                this.timetableinfo.SubjectId = row.ItemArray[1].ToString();
                                                this.timetableinfo.TeacherId = row.ItemArray[2].ToString();
                                                this.timetableinfo.DivisionId = row.ItemArray[3].ToString();
                                                this.timetableinfo.CombinedMasterId = row.ItemArray[4].ToString();
                                                // Lab and bifurcation ids are blanked so values from
                                                // an earlier split lab drop are not written with
                                                // this combined row.
                                                this.timetableinfo.LabDivisionId = "";
                                                this.timetableinfo.BifurcationMasterId = "";
                                                this.timetableinfo.Lock = true;
                                                // A member without a timetable row for this slot
                                                // gets a new row with the next id. Otherwise the
                                                // existing row is updated.
                                                if (sp.CheckCombinedAddRow(this.timetableinfo.TeacherId, this.timetableinfo.DayId, this.timetableinfo.PeriodNo))
                                                {
                                                    this.timetableinfo.TimetableId = sp.MaxOfTimetableId();
                                                    this.timetableinfo.Description = "";
                                                    sp.TimetableAdd(this.timetableinfo);
                                                        // The count update runs on both the insert and the
                                                        // edit path, so each member is updated once per
                                                        // drop.
                                                        fsp.Allotment_EditRemainPeriods(this.timetableinfo.AllotmentId);
                                                    
                                                }
                                                else
                                                {
                                                    sp.TimetableEdit(this.timetableinfo);
                                                        fsp.Allotment_EditRemainPeriods(this.timetableinfo.AllotmentId);
                                                    
                                                }
                                            }
                                            this.dgvAllotment[3, this.dgvAllotment.CurrentRow.Index].Value = this.inPeriodRemain;
                                            if (this.inPeriodRemain == 0)
                                            {
                                                this.isMouseDown = false;
                                                this.LblPeriodClear();
                                                this.dgvAllotment.Rows.Remove(this.dgvAllotment.CurrentRow);
                                                if (!(this.dgvAllotment.Rows.Count > 0))
                                                {
                                                    this.FillTeacherComboBox();
                                                }
                                            }
                                            // Full redraw, since the combined rows belong to
                                            // several teachers.
                                            this.ViewTimeTable();
                                            // The allotment list is reloaded after a combined drop
                                            // because other members' rows in the list may have
                                            // changed.
                                            this.cmbTeacher_SelectedIndexChanged(sender, e);
                                        }
                                        else
                                        {
                                            XtraMessageBox.Show("Allocation not possible", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                    else
                                    {
                                        // Plain drop: timetableinfo still holds the ids captured
                                        // at pick-up, plus the day and period set above.
                                        bool bEmptyTeacher;
                                        bool bEmptyLab;
                                        // Lab allotments also need the lab division free, and they
                                        // are stored locked. Non-lab ones check only teacher and
                                        // class.
                                        if (this.timetableinfo.LabDivisionId != "")
                                        {
                                            bEmptyTeacher = sp.CheckEmpty(this.timetableinfo.TeacherId, this.timetableinfo.DivisionId, this.timetableinfo.DayId, this.timetableinfo.PeriodNo, 1);
                                            bEmptyLab = sp.CheckLabEmpty(this.timetableinfo.LabDivisionId, this.timetableinfo.DayId, this.timetableinfo.PeriodNo, 1);
                                            // Both the teacher and class slot and the lab division
                                            // must be free. If either is taken, nothing is
                                            // written.
                                            if (bEmptyTeacher && bEmptyLab)
                                            {
                                                this.timetableinfo.Lock = true;
                                                // A plain drop always edits and never inserts,
                                                // unlike the group paths, which insert when
                                                // CheckCombinedAddRow returns true.
                                                sp.TimetableEdit(this.timetableinfo);
                                                // The count drops only after the edit returns. An
                                                // exception from TimetableEdit skips the decrement
                                                // and goes to the catch below.
                                                this.inPeriodRemain--;
                                                    fsp.Allotment_EditRemainPeriods(this.timetableinfo.AllotmentId);
                                                this.dgvAllotment[3, this.dgvAllotment.CurrentRow.Index].Value = this.inPeriodRemain;
                                                if (this.inPeriodRemain == 0)
                                                {
                                                    this.isMouseDown = false;
                                                    this.LblPeriodClear();
                                                    this.dgvAllotment.Rows.Remove(this.dgvAllotment.CurrentRow);
                                                    if (!(this.dgvAllotment.Rows.Count > 0))
                                                    {
                                                        this.FillTeacherComboBox();
                                                    }
                                                }
                                                // Only the dropped cell is redrawn, unlike the group
                                                // cases, which redraw the whole grid.
                                                this.ViewSinglePeriod(e.ColumnIndex, e.RowIndex);
                                            }
                                            else
                                            {
                                                XtraMessageBox.Show("Allocation not possible", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                        }
                                        else if (sp.CheckEmpty(this.timetableinfo.TeacherId, this.timetableinfo.DivisionId, this.timetableinfo.DayId, this.timetableinfo.PeriodNo, 1))
                                        {
                                            // Non-lab entries keep the Lock value false that was
                                            // set before the period check.
                                            sp.TimetableEdit(this.timetableinfo);
                                            this.inPeriodRemain--;
                                                fsp.Allotment_EditRemainPeriods(this.timetableinfo.AllotmentId);
                                            this.dgvAllotment[3, this.dgvAllotment.CurrentRow.Index].Value = this.inPeriodRemain;
                                            if (this.inPeriodRemain == 0)
                                            {
                                                this.isMouseDown = false;
                                                this.LblPeriodClear();
                                                this.dgvAllotment.Rows.Remove(this.dgvAllotment.CurrentRow);
                                                if (!(this.dgvAllotment.Rows.Count > 0))
                                                {
                                                    this.FillTeacherComboBox();
                                                }
                                            }
                                            // As on the lab path, only the dropped cell is
                                            // redrawn.
                                            this.ViewSinglePeriod(e.ColumnIndex, e.RowIndex);
                                        }
                                        else
                                        {
                                            XtraMessageBox.Show("Allocation not possible", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                }
                                else
                                {
                                    // The drag stays active when the class has no such period on
                                    // that day, so another cell can be tried.
                                    XtraMessageBox.Show("Period does not exists for selected class", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                        else
                        {
                            // A drop on another teacher's row is refused, but the drag stays
                            // active.
                            XtraMessageBox.Show("Incorrect place", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        // Without a drag, clicking an empty cell clears the detail labels.
                        if (this.dgvTeacher.CurrentCell.Value != null)
                        {
                            this.PeriodInformation(this.dgvTeacher.CurrentCell.ColumnIndex, this.dgvTeacher.CurrentCell.RowIndex);
                        }
                        else
                        {
                            this.lblSubTeach.Text = "";
                            this.lblCombined.Text = "";
                            this.lblBifur.Text = "";
                        }
                        if (this.dgvTeacher[0, this.dgvTeacher.CurrentCell.RowIndex].Value != null)
                        {
                            // Selecting the teacher here raises cmbTeacher_SelectedIndexChanged,
                            // which reloads that teacher's allotments.
                            this.cmbTeacher.SelectedValue = this.dgvTeacher[0, this.dgvTeacher.CurrentCell.RowIndex].Value;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Drag state stays as it was at the moment of the exception. Nothing already
                // written is rolled back here.
                XtraMessageBox.Show(exception.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Removes a period on double-click. Group entries are removed for all members at that day
        /// and period. The teacher list is then rebuilt, because removal can create pending periods
        /// again.
        /// </summary>
        private void dgvTeacher_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header rows are not excluded by index, but their cells never get tooltip text,
                // so this check stops them. A double-click also raises CellClick first, so during
                // a drag the first click is handled as a drop attempt.
                if ((e.RowIndex != -1) && (this.dgvTeacher[e.ColumnIndex, e.RowIndex].ToolTipText.ToString() != ""))
                {
                    TimeTableSP sp = new TimeTableSP();
                    // Unlike the lock buttons, these assign the form's fields, which the drop code
                    // also reads.
                    this.isClubbing = sp.CheckForCombinedEntry(this.dgvTeacher[e.ColumnIndex, e.RowIndex].ToolTipText.ToString());
                    this.isBifur = sp.CheckForBifurcationEntry(this.dgvTeacher[e.ColumnIndex, e.RowIndex].ToolTipText.ToString());
                    if (this.isBifur)
                    {
                        sp.TimetableRemoveBifurcationPeriod(this.dgvTeacher[e.ColumnIndex, e.RowIndex].ToolTipText.ToString(), this.dgvTeacher[e.ColumnIndex, 0].Value.ToString(), int.Parse(this.dgvTeacher[e.ColumnIndex, 2].Value.ToString()));
                        this.ViewTimeTable();
                    }
                    else if (this.isClubbing)
                    {
                        sp.TimetableRemoveCombinedPeriod(this.dgvTeacher[e.ColumnIndex, e.RowIndex].ToolTipText.ToString(), this.dgvTeacher[e.ColumnIndex, 0].Value.ToString(), int.Parse(this.dgvTeacher[e.ColumnIndex, 2].Value.ToString()));
                        this.ViewTimeTable();
                    }
                    else
                    {
                        // A plain entry is removed by its id alone, and only this cell is redrawn.
                        sp.TimetableRemovePeriod(this.dgvTeacher[e.ColumnIndex, e.RowIndex].ToolTipText.ToString());
                        this.ViewSinglePeriod(e.ColumnIndex, e.RowIndex);
                    }
                    this.FillTeacherComboBox();
                    // FillTeacherComboBox clears the selection, so the clicked row's teacher is
                    // reselected to reload their allotments.
                    this.cmbTeacher.SelectedValue = this.dgvTeacher[0, e.RowIndex].Value.ToString();
                }
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(exception.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// During a drag, hovering moves the current cell so the label click can drop onto it.
        /// Column 1, the teacher code, is skipped.
        /// </summary>
        private void dgvTeacher_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex -1 is the hidden column header row. Header rows 1 and 2 can still become
            // current, and a drop there is skipped by CellClick's row check.
            if ((this.isMouseDown && (e.ColumnIndex != 1)) && (e.RowIndex != -1))
            {
                this.dgvTeacher.CurrentCell = this.dgvTeacher.Rows[e.RowIndex].Cells[e.ColumnIndex];
                this.dgvTeacher.Focus();
            }
        }

        /// <summary>
        /// A right-click anywhere cancels the drag.
        /// </summary>
        private void dgvTeacher_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.LblPeriodClear();
            }
        }

        private void dgvTeacher_MouseMove(object sender, MouseEventArgs e)
        {
            this.LblPeriodMove(0x5f, 0x10, e);
        }

        /// <summary>
        /// Designer dispose: components holds designer-created items, and the base form then
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Teacher list for the combo. Nothing is selected afterwards, so the allotment grid stays
        /// empty until the user picks.
        /// </summary>
        private void FillTeacherComboBox()
        {
            TeacherSP sp = new TeacherSP();
            DataTable tableteacher = new DataTable();
            tableteacher = sp.ViewTeacherListForTeacherEdit();
            this.cmbTeacher.DataSource = tableteacher;
            this.cmbTeacher.DisplayMember = "Teacher Code";
            // "Teacher ID" becomes SelectedValue, which other methods compare with dgvTeacher
            // column 0 as strings.
            this.cmbTeacher.ValueMember = "Teacher ID";
            // Setting -1 raises SelectedIndexChanged. ViewAllotment then skips loading because of
            // the index check.
            this.cmbTeacher.SelectedIndex = -1;
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches this handler whichever child control has focus.
        /// </summary>
        private void frmTeacherEditing_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Escape) && (XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes))
            {
                base.Close();
            }
        }

        /// <summary>
        /// Order matters. Columns and header rows must exist before teacher rows are added. Teacher
        /// rows must exist before the timetable is filled. The combo comes last so no allotments
        /// load during setup.
        /// </summary>
        private void frmTeacherEditing_Load(object sender, EventArgs e)
        {
            this.ViewDayPeriods();
            this.LoadTeacherToGrid();
            // More than 3 rows means at least one teacher row exists below the headers.
            if (this.dgvTeacher.Rows.Count > 3)
                this.ViewTimeTable();
            this.FillTeacherComboBox();
        }

        /// <summary>
        /// Designer setup. dgvTeacher hides its column headers, because rows 1–2 act as headers,
        /// and it hides cell tooltips, which carry entry ids. lblPeriod and imgLock start hidden,
        /// and KeyPreview lets the form see Escape.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTeacherEditing));
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnUnlock = new DevExpress.XtraEditors.SimpleButton();
            this.btnLock = new DevExpress.XtraEditors.SimpleButton();
            this.dgvAllotment = new System.Windows.Forms.DataGridView();
            this.groupBox7 = new DevExpress.XtraEditors.GroupControl();
            this.lblBifur = new DevExpress.XtraEditors.LabelControl();
            this.lblCombined = new DevExpress.XtraEditors.LabelControl();
            this.lblSubTeach = new DevExpress.XtraEditors.LabelControl();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.btnBlockstgs = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBox2 = new DevExpress.XtraEditors.PictureEdit();
            this.cmbTeacher = new System.Windows.Forms.ComboBox();
            this.dd = new DevExpress.XtraEditors.LabelControl();
            this.dgvTeacher = new System.Windows.Forms.DataGridView();
            this.imgLock = new DevExpress.XtraEditors.PictureEdit();
            this.lblPeriod = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAllotment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox7)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTeacher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLock.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.groupBox1.Appearance.Options.UseFont = true;
            this.groupBox1.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.groupBox1.AppearanceCaption.Options.UseFont = true;
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.lblPeriod);
            this.groupBox1.Controls.Add(this.imgLock);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1013, 681);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "Teacher Editing";
            // 
            // groupBox2
            // 
            this.groupBox2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.groupBox2.Appearance.Options.UseFont = true;
            this.groupBox2.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.groupBox2.AppearanceCaption.Options.UseFont = true;
            this.groupBox2.Controls.Add(this.btnClose);
            this.groupBox2.Controls.Add(this.btnUnlock);
            this.groupBox2.Controls.Add(this.btnLock);
            this.groupBox2.Controls.Add(this.dgvAllotment);
            this.groupBox2.Controls.Add(this.groupBox7);
            this.groupBox2.Controls.Add(this.btnBlockstgs);
            this.groupBox2.Controls.Add(this.pictureBox2);
            this.groupBox2.Controls.Add(this.cmbTeacher);
            this.groupBox2.Controls.Add(this.dd);
            this.groupBox2.Controls.Add(this.dgvTeacher);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(2, 23);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(12);
            this.groupBox2.ShowCaption = false;
            this.groupBox2.Size = new System.Drawing.Size(1009, 656);
            this.groupBox2.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnClose.Location = new System.Drawing.Point(950, 599);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(57, 50);
            this.btnClose.TabIndex = 135;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnUnlock
            // 
            this.btnUnlock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUnlock.Image = global::ZalroTor.Module.TT.Properties.Resources.SlicerUnlock;
            this.btnUnlock.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnUnlock.Location = new System.Drawing.Point(887, 599);
            this.btnUnlock.Name = "btnUnlock";
            this.btnUnlock.Size = new System.Drawing.Size(57, 50);
            this.btnUnlock.TabIndex = 9;
            this.btnUnlock.Click += new System.EventHandler(this.btnUnlock_Click);
            // 
            // btnLock
            // 
            this.btnLock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLock.Image = global::ZalroTor.Module.TT.Properties.Resources.SlicerLock;
            this.btnLock.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnLock.Location = new System.Drawing.Point(824, 600);
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new System.Drawing.Size(57, 50);
            this.btnLock.TabIndex = 8;
            this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
            // 
            // dgvAllotment
            // 
            this.dgvAllotment.AllowUserToAddRows = false;
            this.dgvAllotment.AllowUserToDeleteRows = false;
            this.dgvAllotment.AllowUserToResizeRows = false;
            this.dgvAllotment.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAllotment.BackgroundColor = System.Drawing.Color.LightYellow;
            this.dgvAllotment.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvAllotment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("Segoe UI", 9F);
            cellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            cellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(202)))), ((int)(((byte)(113)))));
            cellStyle.SelectionForeColor = System.Drawing.Color.DarkBlue;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAllotment.DefaultCellStyle = cellStyle;
            this.dgvAllotment.Location = new System.Drawing.Point(365, 433);
            this.dgvAllotment.MultiSelect = false;
            this.dgvAllotment.Name = "dgvAllotment";
            this.dgvAllotment.ReadOnly = true;
            this.dgvAllotment.RowHeadersVisible = false;
            this.dgvAllotment.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAllotment.Size = new System.Drawing.Size(642, 165);
            this.dgvAllotment.TabIndex = 134;
            this.dgvAllotment.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAllotment_CellClick);
            this.dgvAllotment.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAllotment_CellEnter);
            this.dgvAllotment.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvAllotment_MouseDown);
            this.dgvAllotment.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgvAllotment_MouseMove);
            // 
            // groupBox7
            // 
            this.groupBox7.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.groupBox7.Appearance.Options.UseFont = true;
            this.groupBox7.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.groupBox7.AppearanceCaption.Options.UseFont = true;
            this.groupBox7.Controls.Add(this.lblBifur);
            this.groupBox7.Controls.Add(this.lblCombined);
            this.groupBox7.Controls.Add(this.lblSubTeach);
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.Controls.Add(this.label5);
            this.groupBox7.Controls.Add(this.label4);
            this.groupBox7.Location = new System.Drawing.Point(3, 464);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(356, 134);
            this.groupBox7.TabIndex = 133;
            this.groupBox7.Text = "Period Details";
            // 
            // lblBifur
            // 
            this.lblBifur.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblBifur.Appearance.ForeColor = System.Drawing.Color.Olive;
            this.lblBifur.Location = new System.Drawing.Point(132, 93);
            this.lblBifur.Name = "lblBifur";
            this.lblBifur.Size = new System.Drawing.Size(0, 15);
            this.lblBifur.TabIndex = 100;
            // 
            // lblCombined
            // 
            this.lblCombined.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblCombined.Appearance.ForeColor = System.Drawing.Color.Olive;
            this.lblCombined.Location = new System.Drawing.Point(132, 65);
            this.lblCombined.Name = "lblCombined";
            this.lblCombined.Size = new System.Drawing.Size(0, 15);
            this.lblCombined.TabIndex = 100;
            // 
            // lblSubTeach
            // 
            this.lblSubTeach.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblSubTeach.Appearance.ForeColor = System.Drawing.Color.Olive;
            this.lblSubTeach.Location = new System.Drawing.Point(132, 37);
            this.lblSubTeach.Name = "lblSubTeach";
            this.lblSubTeach.Size = new System.Drawing.Size(0, 15);
            this.lblSubTeach.TabIndex = 100;
            // 
            // label6
            // 
            this.label6.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label6.Appearance.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(7, 93);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 15);
            this.label6.TabIndex = 99;
            this.label6.Text = "Bifurcation Period :";
            // 
            // label5
            // 
            this.label5.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label5.Appearance.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(7, 65);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 15);
            this.label5.TabIndex = 99;
            this.label5.Text = "Combined Period :";
            // 
            // label4
            // 
            this.label4.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label4.Appearance.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(7, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 15);
            this.label4.TabIndex = 99;
            this.label4.Text = "Class && Subject   :";
            // 
            // btnBlockstgs
            // 
            this.btnBlockstgs.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnBlockstgs.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(71)))), ((int)(((byte)(70)))));
            this.btnBlockstgs.Appearance.Options.UseFont = true;
            this.btnBlockstgs.Appearance.Options.UseForeColor = true;
            this.btnBlockstgs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBlockstgs.Location = new System.Drawing.Point(29, 431);
            this.btnBlockstgs.Name = "btnBlockstgs";
            this.btnBlockstgs.Size = new System.Drawing.Size(115, 27);
            this.btnBlockstgs.TabIndex = 132;
            this.btnBlockstgs.Text = "Block Settings";
            this.btnBlockstgs.Click += new System.EventHandler(this.btnBlockstgs_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.EditValue = global::ZalroTor.Module.TT.Properties.Resources.SlicerLock_Small;
            this.pictureBox2.Location = new System.Drawing.Point(3, 433);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.pictureBox2.Properties.Appearance.Options.UseBackColor = true;
            this.pictureBox2.Properties.Appearance.Options.UseFont = true;
            this.pictureBox2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureBox2.Size = new System.Drawing.Size(23, 23);
            this.pictureBox2.TabIndex = 131;
            // 
            // cmbTeacher
            // 
            this.cmbTeacher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTeacher.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmbTeacher.FormattingEnabled = true;
            this.cmbTeacher.Location = new System.Drawing.Point(216, 433);
            this.cmbTeacher.Name = "cmbTeacher";
            this.cmbTeacher.Size = new System.Drawing.Size(121, 23);
            this.cmbTeacher.TabIndex = 129;
            this.cmbTeacher.SelectedIndexChanged += new System.EventHandler(this.cmbTeacher_SelectedIndexChanged);
            // 
            // dd
            // 
            this.dd.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dd.Location = new System.Drawing.Point(160, 437);
            this.dd.Name = "dd";
            this.dd.Size = new System.Drawing.Size(48, 15);
            this.dd.TabIndex = 1;
            this.dd.Text = "Teacher :";
            // 
            // dgvTeacher
            // 
            this.dgvTeacher.AllowUserToAddRows = false;
            this.dgvTeacher.AllowUserToDeleteRows = false;
            this.dgvTeacher.AllowUserToResizeColumns = false;
            this.dgvTeacher.AllowUserToResizeRows = false;
            style2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dgvTeacher.AlternatingRowsDefaultCellStyle = style2;
            this.dgvTeacher.BackgroundColor = System.Drawing.Color.LightYellow;
            this.dgvTeacher.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvTeacher.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTeacher.ColumnHeadersVisible = false;
            style3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = System.Drawing.SystemColors.Window;
            style3.Font = new System.Drawing.Font("Segoe UI", 9F);
            style3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            style3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(202)))), ((int)(((byte)(113)))));
            style3.SelectionForeColor = System.Drawing.Color.DarkBlue;
            style3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTeacher.DefaultCellStyle = style3;
            this.dgvTeacher.Location = new System.Drawing.Point(3, 3);
            this.dgvTeacher.MultiSelect = false;
            this.dgvTeacher.Name = "dgvTeacher";
            this.dgvTeacher.ReadOnly = true;
            this.dgvTeacher.RowHeadersVisible = false;
            style4.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dgvTeacher.RowsDefaultCellStyle = style4;
            this.dgvTeacher.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvTeacher.ShowCellToolTips = false;
            this.dgvTeacher.Size = new System.Drawing.Size(1004, 422);
            this.dgvTeacher.TabIndex = 0;
            this.dgvTeacher.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTeacher_CellClick);
            this.dgvTeacher.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTeacher_CellDoubleClick);
            this.dgvTeacher.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTeacher_CellMouseMove);
            this.dgvTeacher.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvTeacher_MouseDown);
            this.dgvTeacher.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgvTeacher_MouseMove);
            // 
            // imgLock
            // 
            this.imgLock.EditValue = global::ZalroTor.Module.TT.Properties.Resources._lock;
            this.imgLock.Location = new System.Drawing.Point(22, 519);
            this.imgLock.Name = "imgLock";
            this.imgLock.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.imgLock.Size = new System.Drawing.Size(16, 16);
            this.imgLock.TabIndex = 9;
            this.imgLock.Visible = false;
            // 
            // lblPeriod
            // 
            this.lblPeriod.Appearance.BackColor = System.Drawing.Color.DarkKhaki;
            this.lblPeriod.Appearance.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
            this.lblPeriod.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.lblPeriod.Location = new System.Drawing.Point(14, 467);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(24, 12);
            this.lblPeriod.TabIndex = 8;
            this.lblPeriod.Text = "10-A";
            this.lblPeriod.Visible = false;
            this.lblPeriod.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblPeriod_MouseDown);
            // 
            // frmTeacherEditing
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(1013, 681);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmTeacherEditing";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmTeacherEditing_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTeacherEditing_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAllotment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox7)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTeacher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLock.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The floating label covers the cell under the pointer. Clicking it drops onto
        /// dgvTeacher's current cell, as if that cell were clicked.
        /// </summary>
        private void lblPeriod_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.LblPeriodClear();
            }
            else if (this.isMouseDown)
            {
                // The args use dgvTeacher's current cell, which CellMouseMove last moved to the
                // cell under the pointer.
                DataGridViewCellEventArgs args = new DataGridViewCellEventArgs(this.dgvTeacher.CurrentCell.ColumnIndex, this.dgvTeacher.CurrentCell.RowIndex);
                // The label is passed as sender. CellClick only forwards it to
                // cmbTeacher_SelectedIndexChanged, which does not read it.
                this.dgvTeacher_CellClick(sender, args);
            }
        }

        /// <summary>
        /// Ends any drag and clears the group flags, so the next pick-up or drop starts from plain
        /// mode.
        /// </summary>
        private void LblPeriodClear()
        {
            // inPeriodRemain and the ids in timetableinfo are left as they are. The next pick-up
            // overwrites them.
            this.isMouseDown = false;
            this.lblPeriod.Visible = false;
            this.isBifur = false;
            this.isClubbing = false;
        }

        /// <summary>
        /// Also sets the label text from dgvAllotment column 0 of the current row, so it shows what
        /// is being dragged.
        /// </summary>
        private void LblPeriodMove(int pX, int pY, MouseEventArgs e)
        {
            if (this.isMouseDown)
            {
                this.lblPeriod.Location = new Point(e.X + pX, e.Y + pY);
                // The text is read again on every move, so it follows re-picks made through
                // CellEnter.
                this.lblPeriod.Text = this.dgvAllotment[0, this.dgvAllotment.CurrentRow.Index].Value.ToString();
            }
        }

        /// <summary>
        /// Adds one row per teacher after the three header rows. Column 0 gets the id and column 1
        /// the code.
        /// </summary>
        private void LoadTeacherToGrid()
        {
            // Starts at 3 because ViewDayPeriods already added the three header rows. Without
            // them, indexing the new row at 3 would fail.
            int rowIndex = 3;
            TeacherSP sp = new TeacherSP();
            DataTable tableTeachers = new DataTable();
            tableTeachers = sp.TeacherViewAllByOrderNo();
            foreach (DataRow row in tableTeachers.Rows)
            {
                // Rows.Add appends at the end, so rowIndex matches the new row only while the grid
                // had exactly three rows before the loop.
                this.dgvTeacher.Rows.Add();
                this.dgvTeacher[0, rowIndex].Value = row.ItemArray[0].ToString();
                this.dgvTeacher[1, rowIndex].Value = row.ItemArray[1].ToString();
                this.dgvTeacher[1, rowIndex].Style.BackColor = Color.FromName("Control");
                this.dgvTeacher.Rows[rowIndex].Height = 30;
                // An empty column 9 keeps the default colour. Otherwise it is parsed as a packed
                // ARGB int, and cells later copy this colour from column 1.
                if (row.ItemArray[9].ToString() != "")
                {
                    // int.Parse accepts negative values. For example, -16777216 is 0xFF000000,
                    // which FromArgb turns into opaque black.
                    int color = int.Parse(row.ItemArray[9].ToString());
                    this.dgvTeacher[1, rowIndex].Style.ForeColor = Color.FromArgb(color);
                }
                rowIndex++;
            }
        }

        /// <summary>
        /// Fills the detail labels from the first timetable row of this teacher, day and period.
        /// Non-empty columns 11 and 12 mean combined and bifurcated respectively.
        /// </summary>
        private void PeriodInformation(int inCol, int inRow)
        {
            TimeTableSP sp = new TimeTableSP();
            DataTable tableTimeTable = new DataTable();
            // With no teacher rows, or no day id in the column, the table stays empty and the
            // labels keep their old text.
            if (this.dgvTeacher.Rows.Count > 3)
            {
                // Column 0 of the row and row 0 of the column must both hold values. Header rows
                // have a null column 0 and are skipped.
                if ((this.dgvTeacher[inCol, 0].Value != null) && (this.dgvTeacher[0, inRow].Value != null))
                {
                    tableTimeTable = sp.ViewTeacherTimetableofSinglePeriod(this.dgvTeacher[0, inRow].Value.ToString(), this.dgvTeacher[inCol, 0].Value.ToString(), int.Parse(this.dgvTeacher[inCol, 2].Value.ToString()));
                }
                if (tableTimeTable.Rows.Count > 0)
                {
                    // Item 0 followed by item 1 in brackets; for example, "A" and "B" give "A
                    // (B)".
                    this.lblSubTeach.Text = tableTimeTable.Rows[0].ItemArray[0].ToString() + " (" + tableTimeTable.Rows[0].ItemArray[1].ToString() + ")";
                    // Only the first row is read, even when several entries share the period.
                    if (tableTimeTable.Rows[0].ItemArray[11].ToString() != "")
                    {
                        this.lblCombined.Text = "Yes";
                    }
                    else
                    {
                        this.lblCombined.Text = "No";
                    }
                    if (tableTimeTable.Rows[0].ItemArray[12].ToString() != "")
                    {
                        this.lblBifur.Text = "Yes";
                    }
                    else
                    {
                        this.lblBifur.Text = "No";
                    }
                }
            }
        }

        /// <summary>
        /// Moves the current cell to the teacher code of the row matching the combo value. A null
        /// selection matches nothing.
        /// </summary>
        private void SelectGridRow()
        {
            // The loop does not stop at a match, so with duplicate ids the last matching row
            // becomes current.
            for (int inI = 0; inI < this.dgvTeacher.Rows.Count; inI++)
            {
                if (((this.dgvTeacher[0, inI].Value != null) && (this.cmbTeacher.SelectedValue != null)) && (this.cmbTeacher.SelectedValue.ToString() == this.dgvTeacher[0, inI].Value.ToString()))
                {
                    // Column 1 is used because column 0 is hidden, and a hidden cell cannot become
                    // the current cell.
                    this.dgvTeacher.CurrentCell = this.dgvTeacher[1, inI];
                }
            }
        }

        /// <summary>
        /// Binds the selected teacher's pending allotments. Columns 4–10 hold ids used by the drag
        /// code and are hidden.
        /// </summary>
        private void ViewAllotment()
        {
            DataTable tableAllotment = new DataTable();
            AllotmentSP sp = new AllotmentSP();
            // Unbinding first clears the previous teacher's rows even when no teacher is selected.
            this.dgvAllotment.DataSource = null;
            this.dgvAllotment.BorderStyle = BorderStyle.Fixed3D;
            // -1 comes from FillTeacherComboBox or from a combo with no items.
            if (this.cmbTeacher.SelectedIndex != -1)
            {
                tableAllotment = sp.ViewAllotmentForTeacherEdit(this.cmbTeacher.SelectedValue.ToString());
                this.dgvAllotment.DataSource = tableAllotment;
                // The 3D border stays only while the list is empty.
                if (this.dgvAllotment.Rows.Count > 0) this.dgvAllotment.BorderStyle = BorderStyle.None;
                // Hiding by index needs at least 11 columns in the returned table. The column
                // order must match what dgvAllotment_CellClick reads.
                this.dgvAllotment.Columns[4].Visible = false;
                this.dgvAllotment.Columns[5].Visible = false;
                this.dgvAllotment.Columns[6].Visible = false;
                this.dgvAllotment.Columns[7].Visible = false;
                this.dgvAllotment.Columns[8].Visible = false;
                this.dgvAllotment.Columns[9].Visible = false;
                this.dgvAllotment.Columns[10].Visible = false;
            }
        }

        /// <summary>
        /// Builds the columns: one per period for each day, up to that day's maximum. The three
        /// header rows hold day id, day name and period number. For example, days with 7 and 6
        /// periods give columns 2–8 and 9–14.
        /// </summary>
        private void ViewDayPeriods()
        {
            int colIndex = 2;
            // Removing all columns of an unbound grid also removes its rows, so this must run
            // before LoadTeacherToGrid.
            this.dgvTeacher.Columns.Clear();
            this.dgvTeacher.Columns.Add("TID", "TID");
            this.dgvTeacher.Columns.Add("TCODE", "Teacher");
            // Cells in columns added later are created for these three rows automatically.
            this.dgvTeacher.Rows.Add(3);
            this.dgvTeacher.Columns[1].Frozen = true;
            this.dgvTeacher.Columns[1].Width = 60;
            this.dgvTeacher.Columns[0].Visible = false;
            DataTable tableDaySett = new DataTable();
            // Each returned row gives the day id in item 0, the day name in item 1 and that day's
            // maximum period count in item 2.
            tableDaySett = new RoomDaySettingsSP().ViewMaxPeriodonEachDay();
            this.dgvTeacher[1, 1].Value = "Teacher";
            this.dgvTeacher[1, 0].Style.BackColor = Color.FromName("Control");
            this.dgvTeacher[1, 1].Style.BackColor = Color.FromName("Control");
            this.dgvTeacher[1, 2].Style.BackColor = Color.FromName("Control");
            foreach (DataRow row in tableDaySett.Rows)
            {
                // A day with 0 periods adds no columns.
                int maxPeriod = int.Parse(row.ItemArray[2].ToString());
                for (int inColC = 1; inColC <= maxPeriod; inColC++)
                {
                    // The column name is the day id, so several columns share a name. Cells are
                    // always addressed by index.
                    this.dgvTeacher.Columns.Add(row.ItemArray[0].ToString(), row.ItemArray[0].ToString());
                    
                    this.dgvTeacher.Columns[colIndex].Width = 40;
                    this.dgvTeacher.Columns[colIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                    this.dgvTeacher[colIndex, 0].Value = row.ItemArray[0].ToString();
                    this.dgvTeacher[colIndex, 1].Value = row.ItemArray[1].ToString();
                    // Period numbers are stored as text and parsed back with int.Parse wherever a
                    // period number is needed.
                    this.dgvTeacher[colIndex, 2].Value = inColC.ToString();
                    this.dgvTeacher[colIndex, 0].Style.BackColor = Color.FromName("Control");
                    this.dgvTeacher[colIndex, 1].Style.BackColor = Color.FromName("Control");
                    this.dgvTeacher[colIndex, 2].Style.BackColor = Color.FromName("Control");
                    colIndex++;
                }
            }
            // Row 0 only holds day ids for lookups, so it is hidden. Rows 1 and 2 stay frozen
            // while scrolling teachers.
            this.dgvTeacher.Rows[0].Visible = false;
            this.dgvTeacher.Rows[1].Frozen = true;
            this.dgvTeacher.Rows[2].Frozen = true;
        }

        /// <summary>
        /// Redraws one cell from the database. Several entries in one period are joined with "/",
        /// and the cell is replaced to show or clear the lock image.
        /// </summary>
        private void ViewSinglePeriod(int inCol, int inRow)
        {
            // Unlike ViewTimeTable, it does not read column 2 of the result or change the cell's
            // background colour.
            DataTable tableTimeTable = new DataTable();
            // Requires a teacher row and a period column. A header row has a null column 0, so
            // ToString would throw.
            tableTimeTable = new TimeTableSP().ViewTeacherTimetableofSinglePeriod(this.dgvTeacher[0, inRow].Value.ToString(), this.dgvTeacher[inCol, 0].Value.ToString(), int.Parse(this.dgvTeacher[inCol, 2].Value.ToString()));
            // With no rows returned, the cell keeps its old value, tooltip and image.
            if (tableTimeTable.Rows.Count > 0)
            {
                // Cleared first so the first entry starts the text instead of appending to the old
                // value.
                this.dgvTeacher[inCol, inRow].Value = null;

                TextAndImageCell cell;
                foreach (DataRow row in tableTimeTable.Rows)
                {
                    // Once a value is set, later rows are appended even if their text is empty;
                    // for example, "A" then "" gives "A/".
                    if (this.dgvTeacher[inCol, inRow].Value != null)
                    {
                        this.dgvTeacher[inCol, inRow].Value = this.dgvTeacher[inCol, inRow].Value + "/" + row.ItemArray[0].ToString();
                        this.dgvTeacher[inCol, inRow].Style.ForeColor = this.dgvTeacher[1, inRow].Style.ForeColor;
                    }
                    else if (row.ItemArray[0].ToString() != "")
                    {
                        // An empty first entry is skipped, so the next non-empty entry starts the
                        // text and sets the tooltip.
                        this.dgvTeacher[inCol, inRow].Value = row.ItemArray[0].ToString();
                        this.dgvTeacher[inCol, inRow].Style.ForeColor = this.dgvTeacher[1, inRow].Style.ForeColor;
                        // Only the first non-empty entry sets the tooltip, so the cell's entry id
                        // is that row's id.
                        this.dgvTeacher[inCol, inRow].ToolTipText = row.ItemArray[3].ToString();
                    }
                }
                // Column 4 of the first row gives the lock state for the whole cell.
                if (bool.Parse(tableTimeTable.Rows[0][4].ToString()))
                {
                    cell = new TextAndImageCell
                    {
                        Image = this.imgLock.Image,
                        Value = this.dgvTeacher[inCol, inRow].Value,
                        ToolTipText = this.dgvTeacher[inCol, inRow].ToolTipText,
                        Style = this.dgvTeacher[inCol, inRow].Style,
                        XPos = 30,
                        YPos = 0x12
                    };
                    this.dgvTeacher[inCol, inRow] = cell;
                }
                else
                {
                    cell = new TextAndImageCell
                    {
                        Image = null,
                        Value = this.dgvTeacher[inCol, inRow].Value,
                        ToolTipText = this.dgvTeacher[inCol, inRow].ToolTipText,
                        Style = this.dgvTeacher[inCol, inRow].Style,
                        XPos = 30,
                        YPos = 0x12
                    };
                    this.dgvTeacher[inCol, inRow] = cell;
                }
            }
        }

        /// <summary>
        /// Redraws every period cell of every teacher, one query per cell. Cells with no rows are
        /// left untouched.
        /// </summary>
        public void ViewTimeTable()
        {
            DataTable tableTimeTable = new DataTable();
            TimeTableSP sp = new TimeTableSP();
            // Outer loop over period columns, inner loop over teacher rows. For example, 30 period
            // columns and 40 teachers make 1200 queries.
            for (int inColTimeT = 2; inColTimeT < dgvTeacher.Columns.Count; inColTimeT++)
            {
                // The wait cursor is set at the start of each column and reset only after both
                // loops finish.
                Cursor.Current = Cursors.WaitCursor;
                for (int inRowTimeT = 3; inRowTimeT < dgvTeacher.Rows.Count; inRowTimeT++)
                {
                    // Every teacher row must have column 0 set, or ToString on null throws.
                    // LoadTeacherToGrid sets it for each row.
                    tableTimeTable = sp.ViewTeacherTimetableofSinglePeriod(dgvTeacher[0, inRowTimeT].Value.ToString(), dgvTeacher[inColTimeT, 0].Value.ToString(), int.Parse(dgvTeacher[inColTimeT, 2].Value.ToString()));
                    if (tableTimeTable.Rows.Count > 0)
                    {
                        dgvTeacher[inColTimeT, inRowTimeT].Value = null;

                        TextAndImageCell cell;
                        foreach (DataRow row in tableTimeTable.Rows)
                        {
                            if (dgvTeacher[inColTimeT, inRowTimeT].Value != null)
                            {
                                this.dgvTeacher[inColTimeT, inRowTimeT].Value = this.dgvTeacher[inColTimeT, inRowTimeT].Value + "/" + row.ItemArray[0].ToString();
                                this.dgvTeacher[inColTimeT, inRowTimeT].Style.ForeColor = this.dgvTeacher[1, inRowTimeT].Style.ForeColor;
                            }
                            else if (row.ItemArray[0].ToString() != "")
                            {
                                this.dgvTeacher[inColTimeT, inRowTimeT].Value = row.ItemArray[0].ToString();
                                this.dgvTeacher[inColTimeT, inRowTimeT].Style.ForeColor = this.dgvTeacher[1, inRowTimeT].Style.ForeColor;
                                this.dgvTeacher[inColTimeT, inRowTimeT].ToolTipText = row.ItemArray[3].ToString();
                            }
                        }
                        // When column 2 of the first row is true, the cell shows "X" in the
                        // control colour and the entry text is replaced. Otherwise the background
                        // is reset to white.
                        if (bool.Parse(tableTimeTable.Rows[0][2].ToString()))
                        {
                            // The "X" replaces the joined entry text but keeps the tooltip set
                            // above, so lock, unlock and remove still find the entry id.
                            this.dgvTeacher[inColTimeT, inRowTimeT].Value = "X";
                            this.dgvTeacher[inColTimeT, inRowTimeT].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            this.dgvTeacher[inColTimeT, inRowTimeT].Style.BackColor = Color.FromName("Control");
                        }
                        else
                        {
                            // Resetting to white clears the control colour that an earlier redraw
                            // may have left on this cell.
                            this.dgvTeacher[inColTimeT, inRowTimeT].Style.BackColor = Color.White;
                        }
                        // The lock image choice reads column 4 of the first row, as
                        // ViewSinglePeriod does.
                        if (bool.Parse(tableTimeTable.Rows[0][4].ToString()))
                        {
                            cell = new TextAndImageCell
                            {
                                Image = this.imgLock.Image,
                                Value = this.dgvTeacher[inColTimeT, inRowTimeT].Value,
                                ToolTipText = this.dgvTeacher[inColTimeT, inRowTimeT].ToolTipText,
                                Style = this.dgvTeacher[inColTimeT, inRowTimeT].Style,
                                XPos = 30,
                                YPos = 0x12
                            };
                            this.dgvTeacher[inColTimeT, inRowTimeT] = cell;
                        }
                        else
                        {
                            cell = new TextAndImageCell
                            {
                                Image = null,
                                Value = this.dgvTeacher[inColTimeT, inRowTimeT].Value,
                                ToolTipText = this.dgvTeacher[inColTimeT, inRowTimeT].ToolTipText,
                                Style = this.dgvTeacher[inColTimeT, inRowTimeT].Style,
                                XPos = 30,
                                YPos = 0x12
                            };
                            this.dgvTeacher[inColTimeT, inRowTimeT] = cell;
                        }
                    }
                }
            }
            // The cursor is also restored when there are no period columns and the loop never ran.
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Closes at once, without the confirmation that Escape asks for.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
