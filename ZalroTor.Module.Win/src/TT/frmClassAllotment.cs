/*
 * Lets the user pick a class division and keep its teaching allotments in a grid: one row per
 * subject, with teacher, number of periods, a charge flag, a lab division, a continuous-period
 * count and two hidden ids (SlNo holds the stored allotment id). Choosing a class reads its
 * division, then its room, then the room's category. Category "1" fills the editable grid from
 * stored allotments or from the room's subject period settings; any other category shows lab or
 * extra division details in a second, read-only grid. Rows that carry combined or bifurcation
 * entries are painted Beige, and row deletion, cell entry, charge handling, RemoveTimetable and
 * SaveAllotment all test that color to leave those rows alone. Deleted row ids are held in a table
 * until Save, which checks the totals against the room's day settings, warns about teacher limits,
 * then deletes, inserts or edits allotments, adds empty timetable slots and reloads the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    public partial class frmClassAllotment : XtraForm
    {
        /// <summary>
        /// Room category of the selected class's room, set in cmbClassName_SelectedIndexChanged.
        /// Only "1" enables Save and Delete and makes TotalPeriods sum the editable grid instead of
        /// the lab grid.
        /// </summary>
        string strRoomCategoryId = "";
        /// <summary>
        /// Room id of the selected division. SumOfTotalPeriods reads its day settings from this
        /// room, and so does SaveTimetale when it creates timetable slots.
        /// </summary>
        string strRoomId = "";
        /// <summary>
        /// Counts every raise of cmbClassName_SelectedIndexChanged. A class is loaded only from the
        /// third raise onward, so the raises caused while the form binds and resets the class list
        /// do not load any data.
        /// </summary>
        int inClsIndex = 0;
        /// <summary>
        /// Sum of the room's day-setting periods, written by SumOfTotalPeriods when a room id is
        /// known. btnSave_Click reads 0 here as "no day settings", so SumOfTotalPeriods has to run
        /// before this field is tested.
        /// </summary>
        int inMax = 0;
        /// <summary>
        /// Allotment ids of rows the user deleted from the grid, with a single "AllotmentID" column
        /// added at load. The ids are applied at the next Save and then cleared. Choosing another
        /// class also clears them.
        /// </summary>
        DataTable dtblDeletedIDs = new DataTable();
        /// <summary>
        /// Comma-separated teacher codes that TotalPeriodsOfTeacher found over their maximum
        /// periods, shown in Save's confirmation message.
        /// </summary>
        string strMaxPeridTeches = "";
        
        public frmClassAllotment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the editable grid from the allotments stored for the selected division, without
        /// adding rows from the subject period settings. After a save, each reloaded row has its
        /// new allotment id in SlNo, so the next save edits these rows instead of inserting them
        /// again.
        /// </summary>
        public void AfterSaveShowDetails()
        {
            dgvClassAllotment.Rows.Clear();

            AllotmentSP scheduleSp = new AllotmentSP();
            DataTable dtblTTAllotmentDetail = new DataTable();
            if (cmbClassName.Text != "")
            {
                // Columns of the returned row are read by position: 0 is the allotment id, 2 the
                // subject, 5 the teacher, 6 the lab, 7 the charge, 8 the periods, 10 the
                // continuous periods and 12 the bifurcation master id. A non-empty 3 or 4 marks a
                // combined or a bifurcation entry.
                dtblTTAllotmentDetail = scheduleSp.AllotmentViewByDivisionId(cmbClassName.SelectedValue.ToString());
                int i = 0;
                foreach (DataRow dr in dtblTTAllotmentDetail.Rows)
                {
                    // Rows.Add inserts above the grid's new-row placeholder, so after the Clear
                    // above the row just added is always at index i.
                    dgvClassAllotment.Rows.Add();
                    dgvClassAllotment.Rows[i].Cells["classSubject"].Value = dr.ItemArray[2].ToString();
                    dgvClassAllotment.Rows[i].Cells["classTeacher"].Value = dr.ItemArray[5].ToString();
                    dgvClassAllotment.Rows[i].Cells["classNoPeriod"].Value = dr.ItemArray[8].ToString();
                    dgvClassAllotment.Rows[i].Cells["classCharge"].Value = dr.ItemArray[7].ToString();
                    dgvClassAllotment.Rows[i].Cells["classLab"].Value = dr.ItemArray[6].ToString();
                    dgvClassAllotment.Rows[i].Cells["continuousPeriod"].Value = dr.ItemArray[10].ToString();
                    dgvClassAllotment.Rows[i].Cells["SlNo"].Value = dr.ItemArray[0].ToString();
                    dgvClassAllotment.Rows[i].Cells["BifurMastrID"].Value = dr.ItemArray[12].ToString();

                    // A combined entry is locked: the row is made read-only and painted Beige, and
                    // the Beige color is what the other handlers test. Tooltips go on the six
                    // visible columns, 0 to 5.
                    if (dr.ItemArray[3].ToString() != "")
                    {
                        dgvClassAllotment.Rows[i].ReadOnly = true;
                        dgvClassAllotment.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Beige;
                        dgvClassAllotment.Rows[i].Cells[0].ToolTipText = "Combined Entry";
                        dgvClassAllotment.Rows[i].Cells[1].ToolTipText = "Combined Entry";
                        dgvClassAllotment.Rows[i].Cells[2].ToolTipText = "Combined Entry";
                        dgvClassAllotment.Rows[i].Cells[3].ToolTipText = "Combined Entry";
                        dgvClassAllotment.Rows[i].Cells[4].ToolTipText = "Combined Entry";
                        dgvClassAllotment.Rows[i].Cells[5].ToolTipText = "Combined Entry";
                    }

                    // A bifurcation entry is locked the same way. If a row has both markers, this
                    // second block runs last, so its tooltip text replaces the first.
                    if (dr.ItemArray[4].ToString() != "")
                    {
                        dgvClassAllotment.Rows[i].ReadOnly = true;
                        dgvClassAllotment.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Beige;
                        dgvClassAllotment.Rows[i].Cells[0].ToolTipText = "Bifurcation Entry";
                        dgvClassAllotment.Rows[i].Cells[1].ToolTipText = "Bifurcation Entry";
                        dgvClassAllotment.Rows[i].Cells[2].ToolTipText = "Bifurcation Entry";
                        dgvClassAllotment.Rows[i].Cells[3].ToolTipText = "Bifurcation Entry";
                        dgvClassAllotment.Rows[i].Cells[4].ToolTipText = "Bifurcation Entry";
                        dgvClassAllotment.Rows[i].Cells[5].ToolTipText = "Bifurcation Entry";
                    }
                    i++;
                }
                // The lock icon goes on after all rows exist, because LockGridSettings walks the
                // whole grid looking for Beige rows.
                LockGridSettings();
                TotalPeriods();
            }
        }


        //----------------------Exit for form -------------------


        private void btnExit_Click(object sender, EventArgs e)
        {

            // Closes the form only if the user confirms with Yes.
            if (XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                Close();
            }
        }



        //----------------------Clear All Entries-------------------


        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clears the rows before the selection reset below. The reset raises
            // SelectedIndexChanged, but with index -1 that handler only clears again and loads
            // nothing.
            dgvClassAllotment.Rows.Clear();
            dgvClassAllotment.Visible = true;
            // Setting -1 leaves no class selected. The grid stays disabled until a later selection
            // enables it.
            cmbClassName.SelectedIndex = -1;
            dgvClassAllotment.Enabled = false;
           
        }


        //---------------------------Delete Entry---------------------


        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Nested ifs: delete runs only for room category "1", a selected class, a grid that
            // passes ClassGridCheck and a Yes answer.
            if (strRoomCategoryId == "1")
                if (cmbClassName.Text != "")
                    if (ClassGridCheck())
                        if (XtraMessageBox.Show("Do you want to delete?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            // Timetable periods are removed first, while the grid still holds the
                            // allotment ids in SlNo. The reload further down replaces those rows.
                            RemoveTimetable();
                            AllotmentSP allotmentSp = new AllotmentSP();
                            // The stored allotments of the division are removed by division id,
                            // and then the grid is rebuilt from whatever the store still returns
                            // for that division.
                            allotmentSp.AllotmentDeleteByDivisionIDWithOutCBIandBifurcation(cmbClassName.SelectedValue.ToString());
                            AfterSaveShowDetails();
                        }
        }


        //----------------------------------save combo list entries---------------


        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {

                // Save works only for a selected class whose room category is "1". In every other
                // case the click does nothing.
                if (cmbClassName.SelectedIndex != -1 && strRoomCategoryId == "1")
                {
                    // This call also sets inMax and writes the class total to lblTotals, so it
                    // must run before inMax is tested on the next line.
                    bool blSum = SumOfTotalPeriods();
                    // An inMax of 0 means no room day settings were found, and the user is told
                    // that day settings are missing.
                    if (inMax != 0)
                    {
                        if (blSum)
                        {
                            // A teacher over their limit is only a warning: the user can still go
                            // on with the save after confirming.
                            if (TotalPeriodsOfTeacher())
                            {
                                // strMaxPeridTeches was filled by the TotalPeriodsOfTeacher call
                                // just above, so the message names the teachers found over their
                                // limit.
                                if (XtraMessageBox.Show(strMaxPeridTeches + "  Teachers Maximum periods limit over, \n Do you want to continue?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                {
                                    // Order matters: pending deletions are applied first, then
                                    // allotments are inserted or edited, then timetable slots are
                                    // added. The deleted-id table is cleared only after it has
                                    // been used, so the same ids are not deleted again at the next
                                    // save.
                                    if (ClassGridCheck())
                                    {
                                        // deletion process by allotmentID
                                        DeleteSelectedAllotmentID();

                                        // SaveAllotment reads the grid rows as they are now. The
                                        // reload comes after SaveTimetale, which also walks these
                                        // same rows.
                                        SaveAllotment();
                                        SaveTimetale();
                                        dtblDeletedIDs.Clear();
                                        // Reloading puts the stored allotment ids into SlNo, so
                                        // later saves edit these rows.
                                        AfterSaveShowDetails();
                                        XtraMessageBox.Show("Saved Successfully", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }

                                    cmbClassName.Focus();
                                }
                            }
                            else
                            {
                                // No teacher is over the limit: the same save sequence runs
                                // without a confirmation.
                                if (ClassGridCheck())
                                {
                                    DeleteSelectedAllotmentID();
                                    SaveAllotment();
                                    SaveTimetale();
                                    dtblDeletedIDs.Clear();
                                    AfterSaveShowDetails();
                                    XtraMessageBox.Show("Saved Successfully", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }

                                cmbClassName.Focus();
                            }

                        }
                        else
                        {
                            XtraMessageBox.Show("Exceeded class period ", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                    }
                    else
                    {
                        XtraMessageBox.Show("Day settings not done for this class", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }


        }


        //------------------------ Check blank continuous period with period


        public void CheckContinuousPeriods()
        {
            // Keeps the continuous-period cell (column 5) no larger than the number of periods
            // (column 2). For example, 2 periods with 3 continuous clears column 5, while 4
            // periods with 3 continuous keeps it. A null or blank period count clears column 5 as
            // well.
            if (dgvClassAllotment.CurrentRow.Cells[2].Value != null)
            {
                if (dgvClassAllotment.CurrentRow.Cells[2].Value.ToString() != "")
                {
                    // Both cells are parsed as integers. The caller runs this only after column 5
                    // was edited to a non-empty value, and the key filter allows only digits
                    // there.
                    if (int.Parse(dgvClassAllotment.CurrentRow.Cells[2].Value.ToString()) < int.Parse(dgvClassAllotment.CurrentRow.Cells[5].Value.ToString()))
                    {
                        dgvClassAllotment.CurrentRow.Cells[5].Value = "";
                    }
                }
                else
                {
                    dgvClassAllotment.CurrentRow.Cells[5].Value = "";
                }
            }
            else
            {
                dgvClassAllotment.CurrentRow.Cells[5].Value = "";
            }
        }


        //-----------------------charge settings for teacher------------------


        public void CkeckChargeInGrid()
        {

            // Reads the charge checkbox (column 3) of the current row by column and row index. A
            // null value converts to false.
            bool blCharge = Convert.ToBoolean(dgvClassAllotment[dgvClassAllotment.CurrentRow.Cells[3].ColumnIndex,
                dgvClassAllotment.CurrentRow.Cells[3].RowIndex].Value);

            // Lets one teacher at a time hold the charge flag. When the current row is ticked,
            // rows of other teachers lose the tick and their charge cell is made read-only. When
            // it is unticked, those rows become editable again and the same teacher's rows are
            // unticked.
            if (dgvClassAllotment.CurrentRow.Cells[1].Value !=null)
            {

                foreach (DataGridViewRow dr in dgvClassAllotment.Rows)
                {
                    // Beige rows are skipped. So are rows whose teacher or charge cell is still
                    // null or empty, which includes checkboxes that have never been set.
                    if (dr.DefaultCellStyle.BackColor != System.Drawing.Color.Beige)
                        if (dr.Cells[1].Value != null && dr.Cells[3].Value != null)
                            if (dr.Cells[1].Value.ToString() != "" && dr.Cells[3].Value.ToString() != "")
                            {
                                // Example with the current row ticked for teacher A: a row for
                                // teacher B gets a read-only, unticked charge cell, and another
                                // row for A keeps an editable charge cell.
                                if (blCharge == true)
                                {
                                    if (dgvClassAllotment.CurrentRow.Cells[1].Value.ToString() != dr.Cells[1].Value.ToString())
                                    {
                                        dr.Cells[3].ReadOnly = true;
                                        dr.Cells[3].Value = false;
                                    }
                                    else
                                    {
                                        dr.Cells[3].ReadOnly = false;
                                    }
                                }
                                else
                                {
                                    // Example with the current row unticked for teacher A: a row
                                    // for teacher B becomes editable, and any other row for A is
                                    // unticked.
                                    if (dgvClassAllotment.CurrentRow.Cells[1].Value.ToString() != dr.Cells[1].Value.ToString())
                                    {
                                        dr.Cells[3].ReadOnly = false;
                                    }
                                    else
                                    {
                                        dr.Cells[3].Value = false;
                                    }
                                }
                            }
                }


            }

        }
        //------------------------class grid row check for save-----------------


        public bool ClassGridCheck()
        {
            // Checks only the case of a single row. With one row and no pending deletions, that
            // row needs a subject, a teacher and a non-empty period count, and a class must be
            // selected. Any other row count passes.
            if (dgvClassAllotment.Rows.Count == 1)
            {
                // A single remaining row is accepted when deletions are pending, so a save or
                // delete can still apply removals that leave the grid empty.
                if (dtblDeletedIDs.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    if (dgvClassAllotment.Rows[0].Cells[0].Value != null && dgvClassAllotment.Rows[0].Cells[1].Value != null &&
                        dgvClassAllotment.Rows[0].Cells[2].Value != null)
                    {

                        if (cmbClassName.Text != "" && dgvClassAllotment.Rows[0].Cells[2].Value.ToString() != "")
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    }
                    else
                    {
                        return false;
                    }
                }
            }
            // Zero rows or more than one row pass without checking cell values.
            return true;
        }


        //--------------------filling all settings when a divisin is selected-------------------


        private void cmbClassName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {


                // Counts the raise before anything else, so the skipped early raises are counted
                // too.
                inClsIndex++;
                bool blLock = false;

                dgvClassAllotment.Rows.Clear();
                lblTotals.Text = "";
                // Deletions queued for the previously selected class are dropped, so they never
                // reach another class's save.
                dtblDeletedIDs.Clear();


                AllotmentSP allotmentSp = new AllotmentSP();

                DataTable dtblAllotmentExist = new DataTable();
                dgvClassAllotmentLab.Visible = false;

                // Loads data only for a real selection from the third raise onward. Otherwise the
                // grids are just cleared and the lab grid hidden.
                if (cmbClassName.SelectedIndex != -1 && inClsIndex > 2)
                {

                    dgvClassAllotment.Enabled = true;


                    // Stored allotments for the division. The count decides between a first-time
                    // fill from settings and a reload of saved rows.
                    dtblAllotmentExist = allotmentSp.AllotmentViewByDivisionId(cmbClassName.SelectedValue.ToString());

                    int i = 0;

                    DivisionSP divisionSP = new DivisionSP();
                    DivisionInfo divisionInfo = new DivisionInfo();
                    string strDivisionid = cmbClassName.SelectedValue.ToString();
                    // The division gives the room id, and the room gives the category that chooses
                    // which grid is shown.
                    divisionInfo = divisionSP.DivisionView(strDivisionid);
                    strRoomId = divisionInfo.RoomId;
                    dgvClassAllotment.Visible = true;


                    if (strRoomId != null)
                    {

                        RoomSP roomSp = new RoomSP();
                        RoomInfo roomInfo = new RoomInfo();
                        roomInfo = roomSp.RoomView(strRoomId);

                        // Reading the category only when the room id is not null avoids a room
                        // lookup with a null id.
                        strRoomCategoryId = roomInfo.RoomCategoryId;
                        SubjectPeriodSettingsSP subjectPeriodSettingsSP = new SubjectPeriodSettingsSP();
                        DataTable dtblTTSubjectPeriodSettings = new DataTable();


                        if (strRoomCategoryId == "1")
                        {
                            dgvClassAllotmentLab.Visible = false;
                            dgvClassAllotment.Visible = true;
                            // No saved allotments: one row per subject period setting of the room,
                            // with the subject id from column 2 and the periods from column 3, and
                            // teacher and the other cells left empty.
                            if (dtblAllotmentExist.Rows.Count == 0)
                            {
                                dtblTTSubjectPeriodSettings = subjectPeriodSettingsSP.SubjectPeriodSettingsViewByRoomId(strRoomId);

                                foreach (DataRow dr in dtblTTSubjectPeriodSettings.Rows)
                                {
                                    dgvClassAllotment.Rows.Add();
                                    dgvClassAllotment.Rows[i].Cells["classSubject"].Value = dr.ItemArray[2].ToString();
                                    dgvClassAllotment.Rows[i].Cells["classNoPeriod"].Value = dr.ItemArray[3].ToString();
                                    i++;
                                }

                                
                            }
                            else
                            {


                                // get all old settings


                                foreach (DataRow dr in dtblAllotmentExist.Rows)
                                {
                                    // Same column mapping and Beige locking as
                                    // AfterSaveShowDetails.
                                    dgvClassAllotment.Rows.Add();
                                    dgvClassAllotment.Rows[i].Cells["classSubject"].Value = dr.ItemArray[2].ToString();
                                    dgvClassAllotment.Rows[i].Cells["classTeacher"].Value = dr.ItemArray[5].ToString();
                                    dgvClassAllotment.Rows[i].Cells["classNoPeriod"].Value = dr.ItemArray[8].ToString();
                                    dgvClassAllotment.Rows[i].Cells["classCharge"].Value = dr.ItemArray[7].ToString();
                                    dgvClassAllotment.Rows[i].Cells["classLab"].Value = dr.ItemArray[6].ToString();

                                    dgvClassAllotment.Rows[i].Cells["continuousPeriod"].Value = dr.ItemArray[10].ToString();
                                    dgvClassAllotment.Rows[i].Cells["SlNo"].Value = dr.ItemArray[0].ToString();
                                    dgvClassAllotment.Rows[i].Cells["BifurMastrID"].Value = dr.ItemArray[12].ToString();

                                    // lock grid entry

                                    if (dr.ItemArray[3].ToString() != "")
                                    {
                                        dgvClassAllotment.Rows[i].ReadOnly = true;
                                        dgvClassAllotment.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Beige;
                                        dgvClassAllotment.Rows[i].Cells[0].ToolTipText = "Combined Entry";
                                        dgvClassAllotment.Rows[i].Cells[1].ToolTipText = "Combined Entry";
                                        dgvClassAllotment.Rows[i].Cells[2].ToolTipText = "Combined Entry";
                                        dgvClassAllotment.Rows[i].Cells[3].ToolTipText = "Combined Entry";
                                        dgvClassAllotment.Rows[i].Cells[4].ToolTipText = "Combined Entry";
                                        dgvClassAllotment.Rows[i].Cells[5].ToolTipText = "Combined Entry";
                                    }

                                    if (dr.ItemArray[4].ToString() != "")
                                    {
                                        dgvClassAllotment.Rows[i].ReadOnly = true;
                                        dgvClassAllotment.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Beige;
                                        dgvClassAllotment.Rows[i].Cells[0].ToolTipText = "Bifurcation Entry";
                                        dgvClassAllotment.Rows[i].Cells[1].ToolTipText = "Bifurcation Entry";
                                        dgvClassAllotment.Rows[i].Cells[2].ToolTipText = "Bifurcation Entry";
                                        dgvClassAllotment.Rows[i].Cells[3].ToolTipText = "Bifurcation Entry";
                                        dgvClassAllotment.Rows[i].Cells[4].ToolTipText = "Bifurcation Entry";
                                        dgvClassAllotment.Rows[i].Cells[5].ToolTipText = "Bifurcation Entry";
                                    }


                                    // blLock turns true as soon as any loaded row is neither
                                    // combined nor bifurcation.
                                    if (dr.ItemArray[3].ToString() == "" && dr.ItemArray[4].ToString() == "")
                                    {
                                        blLock = true;
                                    }

                                    i++;
                                }

                                // Subjects from the settings are appended only when every loaded
                                // row is a combined or bifurcation entry. Example: settings Maths,
                                // Science, English with one combined Maths allotment gives Science
                                // and English as new rows. If an ordinary allotment exists,
                                // nothing is appended.
                                if (blLock == false)
                                {
                                   
                                    dtblTTSubjectPeriodSettings = subjectPeriodSettingsSP.SubjectPeriodSettingsViewByRoomId(strRoomId);
                                    // Drops settings whose subject already has an allotment row,
                                    // so a subject is not listed twice.
                                    dtblTTSubjectPeriodSettings = FilterSubjectSettingsTable(dtblAllotmentExist, dtblTTSubjectPeriodSettings);
                                    foreach (DataRow dr in dtblTTSubjectPeriodSettings.Rows)
                                    {
                                        dgvClassAllotment.Rows.Add();
                                        dgvClassAllotment.Rows[i].Cells["classSubject"].Value = dr.ItemArray[2].ToString();
                                        dgvClassAllotment.Rows[i].Cells["classNoPeriod"].Value = dr.ItemArray[3].ToString();
                                        i++;
                                    }
                                }




                            }



                        }
                        else
                        {
                            // For a room category other than "1", the editable grid is hidden and
                            // the read-only lab grid is bound instead.
                            dgvClassAllotmentLab.Visible = true;
                            dgvClassAllotment.Visible = false;
                            dtblAllotmentExist = divisionSP.ViewLabDivisionDetailsForAllotment(cmbClassName.SelectedValue.ToString());

                            if (dtblAllotmentExist.Rows.Count == 0)
                            {
                                // If the division has no lab division details, the extra division
                                // details are shown instead.
                                dtblAllotmentExist = divisionSP.ViewExtraDivisionDetailsForAllotment(cmbClassName.SelectedValue.ToString());
                            }

                            // The lab grid is bound directly to the returned table. TotalPeriods
                            // then sums the third column of that table.
                            dgvClassAllotmentLab.DataSource = dtblAllotmentExist;
                            dgvClassAllotmentLab.DefaultCellStyle.BackColor = System.Drawing.Color.Beige;
                        }
                        // Both calls are needed for either grid: icons for Beige rows in the
                        // editable grid, and the total for whichever grid is shown.
                        LockGridSettings();
                        TotalPeriods();

                    }
                }

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }


        //----------------key down event on class name combo--------


        private void cmbClassName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the class list moves focus on like Tab, and the key is marked as handled.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }


        //-------------------collect deleted allotment ids----------------


        public void CollectDeletedIds()
        {
            // Queues the current row's SlNo value (column 6), the stored allotment id, for
            // deletion at the next save. Rows that were never saved have a null SlNo and queue
            // nothing.
            if (cmbClassName.Text != "")
                if (dgvClassAllotment.CurrentRow.Cells[6].Value != null)
                {
                    string strTTSettingsId = dgvClassAllotment.CurrentRow.Cells[6].Value.ToString();
                    DataRow dr = dtblDeletedIDs.NewRow();
                    // The new row is added to the table first and its AllotmentID field is set
                    // after, so the row already belongs to the table when the value is written.
                    dtblDeletedIDs.Rows.Add(dr);
                    dr["AllotmentID"] = strTTSettingsId;
                }
        }


        //------------------create deleted ids table---------------


        public void CreateDataTableForAllotmentID()
        {
            // Adds the AllotmentID column while the table is empty. It is called once at load; a
            // second call with no rows would try to add a column with the same name, which
            // DataColumnCollection rejects.
            if (dtblDeletedIDs.Rows.Count == 0)
            {
                DataColumn dtclArea = new DataColumn("AllotmentID");
                dtblDeletedIDs.Columns.Add(dtclArea);
            }
        }


        //------------------delete allotment id based on allotment id-------------------


        public void DeleteSelectedAllotmentID()
        {
            AllotmentSP allotmentSp = new AllotmentSP();
            TimeTableSP timeTableSP = new TimeTableSP();
            // Each queued id has its allotment deleted and its timetable periods removed.
            // AllotmentID is the table's only column, so ItemArray[0] is the id.
            foreach (DataRow dr in dtblDeletedIDs.Rows)
            {
                allotmentSp.AllotmentDeleteNonCombainAndBifurByAllotID(dr.ItemArray[0].ToString());
                timeTableSP.TimetableRemovePeriodByAllotmentID(dr.ItemArray[0].ToString());
            }
        }



        //-------------------------grid cell edit end-----------------------


        private void dgvClassAllotment_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Column 2 is the period count, so the class total is recalculated after it changes.
            if (e.ColumnIndex == 2)
            {
                TotalPeriods();
            }

            // Column 5, the continuous periods, is checked against the period count only when it
            // holds a value.
            if (e.ColumnIndex == 5 && dgvClassAllotment.CurrentRow.Cells[5].Value != null)
            {
                if (dgvClassAllotment.CurrentRow.Cells[5].Value.ToString() != "")
                {
                    CheckContinuousPeriods();
                } 
            }

            // A change to the periods (2) or the lab division (4) rechecks the lab room's
            // capacity, which may clear the lab cell.
            if (e.ColumnIndex == 2 || e.ColumnIndex == 4)
            {
                TotalPeriodsOfLab();
            }

            // A change to the teacher (1) or the charge flag (3) reapplies the one-teacher charge
            // rule.
            if (e.ColumnIndex == 1 || e.ColumnIndex == 3)
            {
                CkeckChargeInGrid();
            }


        }


        //--------------------grid cell enter-----------------------------


        private void dgvClassAllotment_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Rows that are not Beige open straight into edit mode on the teacher, periods, lab
            // and continuous columns. Beige rows are forced read-only again.
            if (dgvClassAllotment.Rows[dgvClassAllotment.CurrentRow.Index].DefaultCellStyle.BackColor != System.Drawing.Color.Beige)
            {
                if (e.ColumnIndex == 1 || e.ColumnIndex == 4 || e.ColumnIndex == 2 || e.ColumnIndex == 5)
                {
                    dgvClassAllotment.CurrentRow.ReadOnly = false;
                    dgvClassAllotment.BeginEdit(true);
                }

                // The subject column opens for editing on every row except the first, where the
                // user has to start the edit.
                if (e.ColumnIndex == 0 && e.RowIndex != 0)
                {
                    dgvClassAllotment.CurrentRow.ReadOnly = false;
                    dgvClassAllotment.BeginEdit(true);
                }
            }
            else
            {
                // Forcing read-only here undoes any change made through a row header or by other
                // code for a locked row.
                dgvClassAllotment.CurrentRow.ReadOnly = true;
            }


        }


        //---------------------editing control change find current cell in grid-----------------


        private void dgvClassAllotment_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its text editing control from cell to cell, so handlers are removed
            // before they are added. Without the removal each edit would attach another copy and
            // every key would be handled more than once.
            DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;
            if (tb != null)
            {
                tb.KeyPress -= new KeyPressEventHandler(this.TextBoxCellEditControlKeyPress);
                tb.KeyDown -= new KeyEventHandler(this.TextBoxCellEditControlKeyDown);
                tb.KeyPress += new KeyPressEventHandler(this.TextBoxCellEditControlKeyPress);
                tb.KeyDown += new KeyEventHandler(this.TextBoxCellEditControlKeyDown);
            }
        }


        //----------------------- grid view key down event return-----------------


        private void dgvClassAllotment_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to the next cell like Tab, and Backspace moves back like Shift+Tab, when
            // the grid itself has the key rather than an editing control.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }

            if(e.KeyCode == Keys.Back)
            {
                SendKeys.Send("+{TAB}");
                e.Handled = true;
            }
        }


        //--------------------row header click locks row-------------------


        private void dgvClassAllotment_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicking a row header makes the row read-only. CellEnter makes it editable again
            // when a cell in an unlocked row is entered.
            dgvClassAllotment.CurrentRow.ReadOnly = true;
        }


        //--------------------grid row removed event-----------------------


        private void dgvClassAllotment_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Lock icons are put on again for the Beige rows that remain, and the total is
            // recalculated while a class is selected or rows remain.
            LockGridSettings();
            if (cmbClassName.SelectedIndex != -1 || dgvClassAllotment.Rows.Count > 0)
            {
                TotalPeriods();
            }
        }


        //----------------------------grid user deleting row--------------------------


        private void dgvClassAllotment_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Deleting a Beige row is cancelled. For other rows the stored id is queued so that
            // Save deletes it from the store.
            if (dgvClassAllotment.Rows[dgvClassAllotment.CurrentRow.Index].DefaultCellStyle.BackColor == System.Drawing.Color.Beige)
            {
                e.Cancel = true;
            }
            else
            {
                CollectDeletedIds();
            }
        }


        //---------------class name combo filling-----------------


        public void FillClassCombo()
        {
            // Binds the class list to all divisions, showing column 2 and using column 0 as the
            // selected value. With no divisions the list is left unbound.
            DivisionSP divisionSP = new DivisionSP();
            DataTable dtblTTDivision = new DataTable();
            dtblTTDivision = divisionSP.DivisionViewAll();


            if (dtblTTDivision.Rows.Count > 0)
            {
                cmbClassName.DataSource = dtblTTDivision;
                cmbClassName.DisplayMember = dtblTTDivision.Columns[2].ToString();
                cmbClassName.ValueMember = dtblTTDivision.Columns[0].ToString();


            }

        }

        /// <summary>
        /// Fills the lab column's choices from the lab divisions, showing column 0 and storing
        /// column 1. With no rows the column is left unbound.
        /// </summary>
        public void FillClassLabDivisionCombo()
        {
            DivisionSP divisionSP = new DivisionSP();
            DataTable dtblTTDivision = new DataTable();
            dtblTTDivision = divisionSP.ViewAllLabDivisionInRoomCategoryClass();


            if (dtblTTDivision.Rows.Count > 0)
            {
                classLab.DataSource = dtblTTDivision;
                classLab.DisplayMember = dtblTTDivision.Columns[0].ToString();
                classLab.ValueMember = dtblTTDivision.Columns[1].ToString();


            }

        }


        //---------------subject combo filling-----------------


        public void FillSubjectCombo()
        {
            // Fills the subject column's choices, showing column 1 and storing column 0 as the
            // cell value, so subject cells hold ids.
            SubjectSP subjectSp = new SubjectSP();
            DataTable dtblTTSubject = new DataTable();
            dtblTTSubject = subjectSp.SubjectViewAll();


            if (dtblTTSubject.Rows.Count > 0)
            {
                DataRow drNew = null;
                if (dtblTTSubject.Rows.Count > 0)
                {
                    // A blank first row gives empty cells a matching item in the list. A combo
                    // cell whose value is not one of its items raises the grid's DataError event.
                    drNew = dtblTTSubject.NewRow();
                    drNew[0] = "";
                    drNew[1] = "";
                    dtblTTSubject.Rows.InsertAt(drNew, 0);
                }

                classSubject.DataSource = dtblTTSubject;
                classSubject.DisplayMember = dtblTTSubject.Columns[1].ToString();
                classSubject.ValueMember = dtblTTSubject.Columns[0].ToString();


            }


        }




        //---------------teacher combo filling-----------------


        public void FillTeacherCombo()
        {
            // Fills the teacher column's choices the same way: teacher ids are stored and column 1
            // is shown, with a blank item first.
            TeacherSP teacherSp = new TeacherSP();
            DataTable dtblTTTeacher = new DataTable();
            dtblTTTeacher = teacherSp.TeacherViewAll();


            if (dtblTTTeacher.Rows.Count > 0)
            {
                DataRow drNew = null;
                if (dtblTTTeacher.Rows.Count > 0)
                {
                    drNew = dtblTTTeacher.NewRow();
                    drNew[0] = "";
                    drNew[1] = "";
                    dtblTTTeacher.Rows.InsertAt(drNew, 0);
                }

                classTeacher.DataSource = dtblTTTeacher;
                classTeacher.DisplayMember = dtblTTTeacher.Columns[1].ToString();
                classTeacher.ValueMember = dtblTTTeacher.Columns[0].ToString();


            }


        }

        /// <summary>
        /// Removes from the settings table the settings whose subject (column 2) already has an
        /// allotment, and returns that same table, now changed.
        /// </summary>
        public DataTable FilterSubjectSettingsTable(DataTable dtblAllot, DataTable dtblSettgs)
        {

            foreach (DataRow dr in dtblAllot.Rows)
            {
                foreach (DataRow drs in dtblSettgs.Rows)
                {
                    // Each allotment row removes at most one setting with the same subject.
                    // Example: two Maths allotments against one Maths setting remove it once, and
                    // the second finds none.
                    if (dr.ItemArray[2].ToString() == drs.ItemArray[2].ToString())
                    {
                        dtblSettgs.Rows.Remove(drs);
                        // Leaving the inner loop right after Remove keeps the loop from going on
                        // over a collection that has just changed.
                        break;
                    }

                }
            }

            return dtblSettgs;

        }

        //----------form load------------------


        private void frmClassAllotment_Load(object sender, EventArgs e)
        {
            // Order matters: binding the list and then resetting it to -1 raises the selection
            // event, and those are the raises the counter lets through without loading.
            FillClassCombo();
            // Starts with no class selected and the grid disabled until the user picks one.
            cmbClassName.SelectedIndex = -1;
            dgvClassAllotment.Enabled = false;
            FillSubjectCombo();
            FillTeacherCombo();
            FillClassLabDivisionCombo();
            // The deleted-id table gets its column here, before any row can be deleted.
            CreateDataTableForAllotmentID();
        }


        //---------------------lock grid settings-----------------------------


        public void LockGridSettings()
        {
            // Puts the lock icon on every row that is Beige. The icon is the only other mark of a
            // locked row.
            foreach (DataGridViewRow dr in dgvClassAllotment.Rows)
            {
                if (dr.DefaultCellStyle.BackColor == System.Drawing.Color.Beige)
                {
                    LockVisibleTrue(0, dr.Index);
                }
            }
        }


        //------------------lock image on locked row-------------------------------------


        private void LockVisibleTrue(int pcolIndex, int prowIndex)
        {

            // Replaces the continuous-period cell (column 5) with a text-and-image cell that keeps
            // the old cell's value and style and shows imgLock's picture, placed by XPos and YPos.
            DataGridViewCell cellSelected = new TextAndImageCell
            {
                Image = imgLock.Image,
                Value = dgvClassAllotment[5, prowIndex].Value,
                Style = dgvClassAllotment[5, prowIndex].Style,
                XPos = 75,
                YPos = 5,
            };

            // Putting the new cell into the grid swaps the cell object itself, so the value copied
            // above is what stays in the cell.
            dgvClassAllotment[5, prowIndex] = cellSelected;
               

              
            
        }

        //-------------------------remove timetable entries for current allotment--------------------

        public void RemoveTimetable()
        {
            // Removes the timetable periods of every row that is not Beige and has a stored id in
            // SlNo. Rows never saved are skipped.
            TimeTableSP timeTableSP = new TimeTableSP();
            foreach (DataGridViewRow dr in dgvClassAllotment.Rows)
            {
                if (dr.DefaultCellStyle.BackColor != System.Drawing.Color.Beige)
                {
                    if (dr.Cells[6].Value != null)
                    {
                        timeTableSP.TimetableRemovePeriodByAllotmentID(dr.Cells[6].Value.ToString());
                    }
                }
            }
        }

        //---------------save allotement---------------


        public void SaveAllotment()
        {
            // Writes each row that is not Beige to the store: rows with no SlNo are inserted with
            // a new id from MaxOfAllotmentId, and rows with one are edited. Rows are handled
            // differently depending on whether the charge flag is ticked.
            AllotmentSP allotmentSp = new AllotmentSP();
            AllotmentInfo allotmentInfo = new AllotmentInfo();
            AllotmentInfo allotmentInfoOld = new AllotmentInfo();
            DataTable dtblTTAllotmentDetail = new DataTable();


            if (cmbClassName.Text != "")
            {
                dtblTTAllotmentDetail = allotmentSp.AllotmentViewByDivisionId(cmbClassName.SelectedValue.ToString());
                foreach (DataGridViewRow dr in dgvClassAllotment.Rows)
                {
                    if (dr.DefaultCellStyle.BackColor != System.Drawing.Color.Beige)
                    {

                        // A null SlNo (column 6) means the row has never been saved.
                        if (dr.Cells[6].Value == null)
                        {
                            // Without the charge flag, a row needs a subject, a teacher and a
                            // period count, or it is skipped.
                            if (Convert.ToBoolean(dgvClassAllotment[dr.Cells[3].ColumnIndex, dr.Cells[3].RowIndex].Value) != true)
                            {
                                if (dr.Cells[0].Value != null && dr.Cells[1].Value != null && dr.Cells[2].Value != null && cmbClassName.Text != "")
                                    if (dr.Cells[2].Value.ToString() != "" && dr.Cells[0].Value.ToString() != "" &&
                                        dr.Cells[1].Value.ToString() != "")
                                    {
                                        // The id is fetched just before each insert, one row at a
                                        // time.
                                        allotmentInfo.AllotmentId = allotmentSp.MaxOfAllotmentId();
                                        allotmentInfo.DivisionId = cmbClassName.SelectedValue.ToString();
                                        allotmentInfo.SubjectId = dr.Cells[0].Value.ToString();
                                        allotmentInfo.TeacherId = dr.Cells[1].Value.ToString();
                                        allotmentInfo.NoOfPeriods = int.Parse(dr.Cells[2].Value.ToString());
                                        allotmentInfo.Charge = Convert.ToBoolean(dgvClassAllotment[dr.Cells[3].ColumnIndex, dr.Cells[3].RowIndex].Value);
                                        // A null or blank lab cell is stored as an empty lab
                                        // division id.
                                        if (dr.Cells[4].Value == null)
                                        {
                                            allotmentInfo.LabDivisionId = "";
                                        }
                                        else if (dr.Cells[4].Value.ToString() == "")
                                        {
                                            allotmentInfo.LabDivisionId = "";
                                        }
                                        else
                                        {
                                            allotmentInfo.LabDivisionId = dr.Cells[4].Value.ToString();
                                        }

                                        // Continuous periods default to 1 when the cell is null,
                                        // blank or 0. For example, "" gives 1 and "2" gives 2.
                                        if (dr.Cells[5].Value == null)
                                        {
                                            allotmentInfo.ContinousPeriods = 1;
                                        }
                                        else if (dr.Cells[5].Value.ToString() == "")
                                        {
                                            allotmentInfo.ContinousPeriods = 1;
                                        }
                                        else if (int.Parse(dr.Cells[5].Value.ToString()) == 0)
                                        {
                                            allotmentInfo.ContinousPeriods = 1;
                                        }
                                        else
                                        {
                                            allotmentInfo.ContinousPeriods = int.Parse(dr.Cells[5].Value.ToString());
                                        }

                                        // A new allotment starts with all its periods remaining,
                                        // and with empty combined and bifurcation ids.
                                        allotmentInfo.RemainingPeriods = int.Parse(dr.Cells[2].Value.ToString());
                                        allotmentInfo.CombinedDetailsId = "";
                                        allotmentInfo.BifurcationDetailsId = "";
                                        allotmentInfo.Description = "";
                                        allotmentSp.AllotmentAdd(allotmentInfo);


                                    }

                            }
                            else
                            {
                                // With the charge flag ticked, only a teacher is needed. A blank
                                // period count is stored as 0.
                                if (dr.Cells[1].Value != null && cmbClassName.Text != "")
                                {
                                    allotmentInfo.AllotmentId = allotmentSp.MaxOfAllotmentId();
                                    allotmentInfo.DivisionId = cmbClassName.SelectedValue.ToString();
                                    if (dr.Cells[1].Value != null)
                                    {
                                        allotmentInfo.TeacherId = dr.Cells[1].Value.ToString();
                                    }
                                    else
                                    {
                                        allotmentInfo.TeacherId = "";
                                    }
                                    

                                    // Periods and remaining periods are both 0 when the period
                                    // cell is null or blank.
                                    if (dr.Cells[2].Value == null)
                                    {
                                        allotmentInfo.NoOfPeriods = 0;
                                        allotmentInfo.RemainingPeriods =0;
                                    }
                                    else if (dr.Cells[2].Value.ToString() == "")
                                    {
                                        allotmentInfo.NoOfPeriods = 0;
                                        allotmentInfo.RemainingPeriods = 0;
                                    }
                                    else
                                    {
                                        allotmentInfo.NoOfPeriods = int.Parse(dr.Cells[2].Value.ToString());
                                        allotmentInfo.RemainingPeriods = int.Parse(dr.Cells[2].Value.ToString());
                                    }


                                    allotmentInfo.Charge = Convert.ToBoolean(dgvClassAllotment[dr.Cells[3].ColumnIndex, dr.Cells[3].RowIndex].Value);
                                    if (dr.Cells[4].Value == null)
                                    {
                                        allotmentInfo.LabDivisionId = "";
                                    }
                                    else if (dr.Cells[4].Value.ToString() == "")
                                    {
                                        allotmentInfo.LabDivisionId = "";
                                    }
                                    else
                                    {
                                        allotmentInfo.LabDivisionId = dr.Cells[4].Value.ToString();
                                    }

                                    if (dr.Cells[5].Value == null)
                                    {
                                        allotmentInfo.ContinousPeriods = 1;
                                    }
                                    else if (dr.Cells[5].Value.ToString() == "")
                                    {
                                        allotmentInfo.ContinousPeriods = 1;
                                    }
                                    else if (int.Parse(dr.Cells[5].Value.ToString()) == 0)
                                    {
                                        allotmentInfo.ContinousPeriods = 1;
                                    }
                                    else
                                    {
                                        allotmentInfo.ContinousPeriods = int.Parse(dr.Cells[5].Value.ToString());
                                    }


                                    // Without a subject, periods, remaining and continuous periods
                                    // are set to 0 and the lab is cleared, even if those cells
                                    // held values.
                                    if (dr.Cells[0].Value != null && dr.Cells[0].Value.ToString() != "")
                                    {
                                        allotmentInfo.SubjectId = dr.Cells[0].Value.ToString();
                                    }
                                    else
                                    {
                                        allotmentInfo.SubjectId = "";
                                        allotmentInfo.NoOfPeriods = 0;
                                        allotmentInfo.RemainingPeriods = 0;
                                        allotmentInfo.ContinousPeriods = 0;
                                        allotmentInfo.LabDivisionId = "";
                                    }

                                    allotmentInfo.CombinedDetailsId = "";
                                    allotmentInfo.BifurcationDetailsId = "";
                                    allotmentInfo.Description = "";
                                    allotmentSp.AllotmentAdd(allotmentInfo);
                                }
                                
                            }
                        }
                        else
                        {
                            // Saved rows without the charge flag need the same three values as new
                            // ones.
                            if (Convert.ToBoolean(dgvClassAllotment[dr.Cells[3].ColumnIndex, dr.Cells[3].RowIndex].Value) != true)
                            {
                                if (dr.Cells[0].Value != null && dr.Cells[1].Value != null && dr.Cells[2].Value != null && cmbClassName.Text != "")
                                    if (dr.Cells[2].Value.ToString() != "" && dr.Cells[0].Value.ToString() != "" &&
                                        dr.Cells[1].Value.ToString() != "")
                                    {
                                        // The stored id from SlNo is kept, so the edit updates the
                                        // existing allotment.
                                        allotmentInfo.AllotmentId = dr.Cells[6].Value.ToString();
                                        allotmentInfo.DivisionId = cmbClassName.SelectedValue.ToString();
                                        allotmentInfo.SubjectId = dr.Cells[0].Value.ToString();
                                        allotmentInfo.TeacherId = dr.Cells[1].Value.ToString();
                                        allotmentInfo.NoOfPeriods = int.Parse(dr.Cells[2].Value.ToString());
                                        allotmentInfo.Charge = Convert.ToBoolean(dgvClassAllotment[dr.Cells[3].ColumnIndex, dr.Cells[3].RowIndex].Value);
                                        if (dr.Cells[4].Value == null)
                                        {
                                            allotmentInfo.LabDivisionId = "";
                                        }
                                        else if (dr.Cells[4].Value.ToString() == "")
                                        {
                                            allotmentInfo.LabDivisionId = "";
                                        }
                                        else
                                        {
                                            allotmentInfo.LabDivisionId = dr.Cells[4].Value.ToString();
                                        }


                                        // continuous period save

                                        if (dr.Cells[5].Value == null)
                                        {
                                            allotmentInfo.ContinousPeriods = 1;
                                        }
                                        else if (dr.Cells[5].Value.ToString() == "")
                                        {
                                            allotmentInfo.ContinousPeriods = 1;
                                        }
                                        else if (int.Parse(dr.Cells[5].Value.ToString()) == 0)
                                        {
                                            allotmentInfo.ContinousPeriods = 1;
                                        }
                                        else
                                        {
                                            allotmentInfo.ContinousPeriods = int.Parse(dr.Cells[5].Value.ToString());
                                        }

                                        allotmentInfo.RemainingPeriods = int.Parse(dr.Cells[2].Value.ToString());
                                        // The combined and bifurcation ids are copied from the
                                        // stored record, so editing from the grid keeps those
                                        // links as they are.
                                        allotmentInfoOld = allotmentSp.AllotmentView(dr.Cells[6].Value.ToString());
                                        allotmentInfo.CombinedDetailsId = allotmentInfoOld.CombinedDetailsId;
                                        allotmentInfo.BifurcationDetailsId = allotmentInfoOld.BifurcationDetailsId;
                                        allotmentInfo.Description = "";
                                        allotmentSp.AllotmentEdit(allotmentInfo);

                                        // After each edit, the timetable periods of every unlocked
                                        // saved row in the grid are removed, not just this row's.
                                        RemoveTimetable();


                                    }

                            }
                            else
                            {
                                // A saved row with the charge flag ticked needs a non-empty
                                // teacher. The other values follow the same rules as a new charge
                                // row.
                                if (dr.Cells[1].Value != null && cmbClassName.Text != "")
                                    if (dr.Cells[1].Value.ToString() != "")
                                    {
                                        allotmentInfo.AllotmentId = dr.Cells[6].Value.ToString();
                                        allotmentInfo.DivisionId = cmbClassName.SelectedValue.ToString();

                                        if (dr.Cells[1].Value != null)
                                        {
                                            allotmentInfo.TeacherId = dr.Cells[1].Value.ToString();
                                        }
                                        else
                                        {
                                            allotmentInfo.TeacherId = "";
                                        }

                                        if (dr.Cells[2].Value == null)
                                        {
                                            allotmentInfo.NoOfPeriods = 0;
                                            allotmentInfo.RemainingPeriods = 0;
                                        }
                                        else if (dr.Cells[2].Value.ToString() == "")
                                        {
                                            allotmentInfo.NoOfPeriods = 0;
                                            allotmentInfo.RemainingPeriods = 0;
                                        }
                                        else
                                        {
                                            allotmentInfo.NoOfPeriods = int.Parse(dr.Cells[2].Value.ToString());
                                            allotmentInfo.RemainingPeriods = int.Parse(dr.Cells[2].Value.ToString());
                                        }

                                        allotmentInfo.Charge = Convert.ToBoolean(dgvClassAllotment[dr.Cells[3].ColumnIndex, dr.Cells[3].RowIndex].Value);
                                        if (dr.Cells[4].Value == null)
                                        {
                                            allotmentInfo.LabDivisionId = "";
                                        }
                                        else if (dr.Cells[4].Value.ToString() == "")
                                        {
                                            allotmentInfo.LabDivisionId = "";
                                        }
                                        else
                                        {
                                            allotmentInfo.LabDivisionId = dr.Cells[4].Value.ToString();
                                        }

                                        if (dr.Cells[5].Value == null)
                                        {
                                            allotmentInfo.ContinousPeriods = 1;
                                        }
                                        else if (dr.Cells[5].Value.ToString() == "")
                                        {
                                            allotmentInfo.ContinousPeriods = 1;
                                        }
                                        else if (int.Parse(dr.Cells[5].Value.ToString()) == 0)
                                        {
                                            allotmentInfo.ContinousPeriods = 1;
                                        }
                                        else
                                        {
                                            allotmentInfo.ContinousPeriods = int.Parse(dr.Cells[5].Value.ToString());
                                        }
                                        if (dr.Cells[0].Value != null && dr.Cells[0].Value.ToString() != "")
                                        {
                                            allotmentInfo.SubjectId = dr.Cells[0].Value.ToString();
                                        }
                                        else
                                        {
                                            allotmentInfo.SubjectId = "";
                                            allotmentInfo.NoOfPeriods = 0;
                                            allotmentInfo.RemainingPeriods = 0;
                                            allotmentInfo.ContinousPeriods = 0;
                                            allotmentInfo.LabDivisionId = "";
                                        }
                                        // Again the stored combined and bifurcation ids are kept.
                                        allotmentInfoOld = allotmentSp.AllotmentView(dr.Cells[6].Value.ToString());
                                        allotmentInfo.CombinedDetailsId = allotmentInfoOld.CombinedDetailsId;
                                        allotmentInfo.BifurcationDetailsId = allotmentInfoOld.BifurcationDetailsId;
                                        allotmentInfo.Description = "";
                                        allotmentSp.AllotmentEdit(allotmentInfo);

                                        // As in the other edit branch, the timetable periods of
                                        // all unlocked saved rows are removed after the edit.
                                        RemoveTimetable();

                                    }

                                
                            }
                        }
                    }
                }
            }

        }


        //---save timetable for selected class-----

        public void SaveTimetale()
        {

            // For each row with a subject, a teacher and a period count, and each day in the
            // room's day settings, adds empty timetable slots for the teacher up to that day's
            // number of periods. Beige rows are included.
            TimeTableSP timeTableSp = new TimeTableSP();
            TimeTableInfo timeTableInfo = new TimeTableInfo();
            RoomDaySettingsSP roomDaySettingsSp = new RoomDaySettingsSP();
            DataTable dtblTTDaysPeriodsByRoom = new DataTable();

            // Nothing is added when the room id is empty or the room has no day settings.
            if (strRoomId != "")
            {
                dtblTTDaysPeriodsByRoom = roomDaySettingsSp.ViewDayAndPeriodsByRoomID(strRoomId);
                if (dtblTTDaysPeriodsByRoom.Rows.Count != 0)
                {
                    foreach (DataGridViewRow dr in dgvClassAllotment.Rows)
                    {
                        // Rows need the subject, teacher and periods cells set, but slots are made
                        // per teacher. A second row for the same teacher finds the day already
                        // full and adds nothing.
                        if (dr.Cells[0].Value != null && dr.Cells[1].Value != null && dr.Cells[2].Value != null)
                        {
                            if (dr.Cells[2].Value.ToString() != "")
                            {
                                string strTeacherId = dr.Cells[1].Value.ToString();
                                foreach (DataRow drday in dtblTTDaysPeriodsByRoom.Rows)
                                {

                                    // The day's id is in column 0 and its number of periods in
                                    // column 1. The highest existing period number for this
                                    // teacher on this day decides how many slots to add.
                                    int inPeriodNo = timeTableSp.MaxOfPeriodNoByDayAndTeacherIDs(strTeacherId, drday.ItemArray[0].ToString());
                                    int inTotalPeriods = int.Parse(drday.ItemArray[1].ToString());

                                    // No slots yet: adds period numbers from the day total down to
                                    // 1. For example, a total of 8 adds 8, 7, ... 1.
                                    if (inPeriodNo == 0)
                                    {
                                        int inLoop1 = inTotalPeriods;
                                        while (inLoop1 > 0)
                                        {
                                            // Each slot gets a fresh id before it is added, and
                                            // the other fields are written again on the reused
                                            // object.
                                            timeTableInfo.TimetableId = timeTableSp.MaxOfTimetableId();
                                            timeTableInfo.TeacherId = strTeacherId;
                                            timeTableInfo.DayId = drday.ItemArray[0].ToString();
                                            timeTableInfo.PeriodNo = inLoop1;
                                            timeTableInfo.AllotmentId = "";
                                            timeTableInfo.SubjectId = "";
                                            timeTableInfo.LabDivisionId = "";
                                            timeTableInfo.DivisionId = "";
                                            timeTableInfo.CombinedMasterId = "";
                                            timeTableInfo.BifurcationMasterId = "";
                                            timeTableInfo.Lock = false;
                                            timeTableInfo.Block = false;
                                            timeTableInfo.Description = "";
                                            timeTableSp.TimetableAdd(timeTableInfo);

                                            inLoop1--;
                                        }
                                    }
                                    else //max present
                                    {
                                        // Some slots exist: only the missing higher numbers are
                                        // added. For example, a total of 8 with a highest of 5
                                        // gives a gap of 3 and adds 8, 7, 6. A gap of zero or less
                                        // adds nothing.
                                        int inGap = inTotalPeriods - inPeriodNo;

                                        if (inGap > 0)
                                        {
                                            int inLoopGap = inGap;
                                            while (inLoopGap > 0)
                                            {
                                                timeTableInfo.TimetableId = timeTableSp.MaxOfTimetableId();
                                                timeTableInfo.TeacherId = strTeacherId;
                                                timeTableInfo.DayId = drday.ItemArray[0].ToString();
                                                timeTableInfo.PeriodNo =  inPeriodNo + inLoopGap;
                                                timeTableInfo.AllotmentId = "";
                                                timeTableInfo.SubjectId = "";
                                                timeTableInfo.LabDivisionId = "";
                                                timeTableInfo.DivisionId = "";
                                                timeTableInfo.CombinedMasterId = "";
                                                timeTableInfo.BifurcationMasterId = "";
                                                timeTableInfo.Lock = false;
                                                timeTableInfo.Block = false;
                                                timeTableInfo.Description = "";
                                                timeTableSp.TimetableAdd(timeTableInfo);

                                                inLoopGap--;
                                            }
                                        }
                                    }


                                }

                            }
                        }
                    }
                }
            }
        }




        //------------------Calculate Sum Of Total Period-----------

        public bool SumOfTotalPeriods()
        {
            // Returns false when the class total goes over the room's total periods, sets inMax to
            // that room total and shows the class total in lblTotals.
            bool blSum = true;
            RoomDaySettingsSP roomDaySettingsSp = new RoomDaySettingsSP();
            AllotmentSP allotmentSp = new AllotmentSP();
            int inSum = 0; int inCharge = 0; int inBifur = 0;
            // The class total is the sum of column 2, minus the periods of rows with a value in
            // column 7 (BifurMastrID), plus the bifurcation periods stored for the division.
            foreach (DataGridViewRow dr in dgvClassAllotment.Rows)
            {
                if (dr.Cells[2].Value != null)
                    if (dr.Cells[2].Value.ToString() != "")
                    {
                        int inTotalPeriods = System.Convert.ToInt32(dr.Cells[2].Value);
                        inSum = inSum + inTotalPeriods;
                    }



                // A row with a BifurMastrID has its periods counted in the subtraction. A null
                // period cell converts to 0 here.
                if (dr.Cells[7].Value != null)
                    if (dr.Cells[7].Value.ToString() != "")
                    {
                        int inTotalPeriods = System.Convert.ToInt32(dr.Cells[2].Value);
                        inCharge = inCharge + inTotalPeriods;
                    }
            }

            // Example: rows of 5, 6 and 4 where the 4 has a BifurMastrID, with 4 stored
            // bifurcation periods, gives 15 - 4 + 4 = 15. Against a room total of 40 this returns
            // true.
            inBifur = allotmentSp.ViewSumOfBifurPeriodsByDivisionID(cmbClassName.SelectedValue.ToString());
            inSum = inSum - inCharge;
            inSum = inSum + inBifur;
            lblTotals.Text = inSum.ToString();
            if (strRoomId != "")
            {
                // inMax is updated only when a room id is set. Otherwise it keeps its earlier
                // value and blSum stays true.
                int inValue = roomDaySettingsSp.ViewSumOfTotalPeriodsByRoomID(strRoomId);
                inMax = inValue;
                if (inValue < inSum)
                {
                    blSum = false;
                }
            }


            return blSum;
        }


        //--------------period check only number valid----------


        private void TextBoxCellEditControlKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }

        }

        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            // && binds tighter than ||, so this reads as (periods column and not a digit) or
            // (continuous column and not a digit). Other columns accept any key.
            if (dgvClassAllotment.CurrentCell.ColumnIndex == 2 && !char.IsNumber(e.KeyChar) || dgvClassAllotment.CurrentCell.ColumnIndex == 5 && !char.IsNumber(e.KeyChar))
            {
                e.Handled = true;
            }
            // Backspace is always let through, even in the digit-only columns.
            if (e.KeyChar == (char)(Keys.Back))
            {
                e.Handled = false;
            }
        }


        //----------total_period calculation for lab

        public int TotalPeriodCalculateOfLab()
        {
            // Adds the lab periods stored for the current row's lab division (passed with the
            // selected class) to the periods of every grid row with the same lab. The caller has
            // already checked that the current row's lab cell is set.
            int inTotal = 0;
            AllotmentSP allotmentSp = new AllotmentSP();
            if (cmbClassName.SelectedIndex != -1)
            {
                inTotal = allotmentSp.ViewSumOfTotalPeriodsByLabDivisionIDClassTwo(dgvClassAllotment.CurrentRow.Cells[4].Value.ToString(), cmbClassName.SelectedValue.ToString());
                foreach (DataGridViewRow dr in dgvClassAllotment.Rows)
                {
                    if (dr.Cells[4].Value != null && dr.Cells[2].Value != null)
                    {
                        if (dr.Cells[4].Value.ToString() != "" && dr.Cells[2].Value.ToString() != "")
                            if (dgvClassAllotment.CurrentRow.Cells[4].Value.ToString() == dr.Cells[4].Value.ToString())
                            {
                                // The current row itself matches, so its own periods are counted.
                                // Example: 20 stored plus grid rows of 6 and 8 for that lab gives
                                // 34.
                                inTotal = inTotal + int.Parse(dr.Cells[2].Value.ToString());
                            }
                    }
                }
            }
            return inTotal;
        }


        //--------------total period calculation 

        public void TotalPeriods()
        {
            // Only updates lblTotals, with no limit check. For category "1" it uses the same sum
            // as SumOfTotalPeriods; for other categories it sums column 2 of the lab grid.
            RoomDaySettingsSP roomDaySettingsSp = new RoomDaySettingsSP();
            AllotmentSP allotmentSp = new AllotmentSP();
            int inSum = 0; int inBifur = 0;
            int inCharge = 0;

            if (strRoomCategoryId == "1")
            {
                foreach (DataGridViewRow dr in dgvClassAllotment.Rows)
                {
                    if (dr.Cells[2].Value != null)
                        if (dr.Cells[2].Value.ToString() != "")
                        {
                            int inTotalPeriods = System.Convert.ToInt32(dr.Cells[2].Value);
                            inSum = inSum + inTotalPeriods;
                        }



                    // Here the periods are subtracted only when both the BifurMastrID and the
                    // period cell hold values.
                    if (dr.Cells[7].Value != null && dr.Cells[2].Value != null)
                        if (dr.Cells[7].Value.ToString() != "" && dr.Cells[2].Value.ToString() != "")
                        {
                            int inTotalPeriods = System.Convert.ToInt32(dr.Cells[2].Value);
                            inCharge = inCharge + inTotalPeriods;
                        }
                }

                inBifur = allotmentSp.ViewSumOfBifurPeriodsByDivisionID(cmbClassName.SelectedValue.ToString());
                inSum = inSum - inCharge;
                inSum = inSum + inBifur;
            }
            else
            {
                // The lab grid is bound to a division detail table, so column 2 is that table's
                // third column.
                foreach (DataGridViewRow dr in dgvClassAllotmentLab.Rows)
                {
                    if (dr.Cells[2].Value != null)
                        if (dr.Cells[2].Value.ToString() != "")
                        {
                            int inTotalPeriods = System.Convert.ToInt32(dr.Cells[2].Value);
                            inSum = inSum + inTotalPeriods;
                        }


                }


            }


            lblTotals.Text = inSum.ToString();
        }




        //-----------teacher period check for current lab  and color change------------


        public void TotalPeriodsOfLab()
        {
            // When the current row has both periods and a lab division, checks that lab room's
            // day-setting capacity. If it is missing or exceeded, the lab cell is cleared and the
            // user is told.
            RoomDaySettingsSP roomDaySettingsSp = new RoomDaySettingsSP();
            DivisionSP divisionSp = new DivisionSP();
            DivisionInfo divisionInfo = new DivisionInfo();
            AllotmentSP allotmentSp = new AllotmentSP();
            if (dgvClassAllotment.CurrentRow.Cells[2].Value != null)
            {
                if (dgvClassAllotment.CurrentRow.Cells[4].Value != null)
                {
                    if (dgvClassAllotment.CurrentRow.Cells[2].Value.ToString() != "" && dgvClassAllotment.CurrentRow.Cells[4].Value.ToString() != "")
                    {
                        divisionInfo = divisionSp.DivisionView(dgvClassAllotment.CurrentRow.Cells[4].Value.ToString());
                        // Declared locally, so it hides the strRoomId field and the selected
                        // class's room is not overwritten.
                        string strRoomId = divisionInfo.RoomId;
                        int inValue = roomDaySettingsSp.ViewSumOfTotalPeriodsByRoomID(strRoomId);
                        // A capacity of 0 means the lab room has no day settings, so the lab is
                        // cleared with a message instead.
                        if (inValue != 0)
                        {
                            int inperiods = TotalPeriodCalculateOfLab();
                            if (inValue < inperiods)
                            {
                                // Periods still free for this row: the capacity minus the total,
                                // plus this row's own periods. Example: 30 capacity, 34 total, 8
                                // on this row gives (30 - 34) + 8 = 4.
                                int inDifferece = (inValue - inperiods) + int.Parse(dgvClassAllotment.CurrentRow.Cells[2].Value.ToString());
                                dgvClassAllotment.CurrentRow.Cells[4].Value = null;
                                XtraMessageBox.Show(divisionInfo.DivisionName + " has " +
                                                    inDifferece + " period left", "BRILARO TalviRio Time Table",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            }
                        }
                        else
                        {
                            XtraMessageBox.Show("Day settings not done for this lab", "BRILARO TalviRio Time Table",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            dgvClassAllotment.CurrentRow.Cells[4].Value = null;

                        }

                    }

                }

            }
        }

        //-----------teacher period check for current teacher give warning only------------


        public bool TotalPeriodsOfTeacher()
        {
            // Returns true if any teacher in the grid would go over a non-zero maximum, and fills
            // strMaxPeridTeches with their codes. The array has one slot per grid row, which is
            // enough because each row adds at most one code.
            string[] ar = new string[dgvClassAllotment.Rows.Count];
            TeacherSP teacherSp = new TeacherSP();
            TeacherInfo teacherInfo = new TeacherInfo();
            AllotmentSP allotmentSp = new AllotmentSP();
            bool blGreater = false;
            strMaxPeridTeches = "";
            int inCount = 0;
            foreach (DataGridViewRow dr in dgvClassAllotment.Rows)
            {
                if (dr.Cells[2].Value != null && dr.Cells[1].Value != null)
                {
                    if (dr.Cells[2].Value.ToString() != "" && dr.Cells[1].Value.ToString() != "")
                    {
                        string strTechr = dr.Cells[1].Value.ToString();
                        teacherInfo = teacherSp.TeacherView(strTechr);

                        // A maximum of 0 means no limit, and the teacher is not checked.
                        if (teacherInfo.MaxPeriods != 0)
                        {
                            // The periods of every grid row for the same teacher are added.
                            int inTechrPeriods = allotmentSp.ViewSumOfTotalPeriodsByTeacherId(strTechr,
                                                                                               cmbClassName.SelectedValue.
                                                                                                   ToString()) +
                                                                                                   SumOfGridPeriodsByTeacher(strTechr);
                            // Example: maximum 30, 24 already stored, grid rows of 4 and 3 for the
                            // same teacher gives 31, which is over. Both rows find the same 31,
                            // and the code is recorded once.
                            if (teacherInfo.MaxPeriods < inTechrPeriods)
                            {
                                bool blStatus = false;
                                // Unused slots in the array stay null, so the search compares
                                // against null entries as well.
                                foreach (string strArray in ar)
                                {
                                    if (strArray == teacherInfo.TeacherCode)
                                    {
                                        blStatus = true;
                                        break;
                                    }
                                }

                                if (!blStatus)
                                {
                                    // inCount is the next free slot, so codes stay in the order
                                    // they were first found.
                                    ar[inCount] = teacherInfo.TeacherCode;
                                    inCount = inCount + 1;
                                }

                                blGreater = true;

                            }
                            
                        }
                    }
                }
            }


            // Null slots are skipped, and the codes are joined with commas into the message text.
            foreach (string strMaxPeridTeach in ar)
            {
                if (strMaxPeridTeach != null)
                {
                    if (strMaxPeridTeches == "")
                    {
                        strMaxPeridTeches = strMaxPeridTeach;
                    }
                    else
                    {
                        strMaxPeridTeches = strMaxPeridTeches + "," + strMaxPeridTeach;
                    }
                }
            }

            return blGreater;


        }

        /// <summary>
        /// Sums the period cells of all grid rows whose teacher cell equals the given id, Beige
        /// rows included. Rows with a null or blank period are skipped.
        /// </summary>
        private int SumOfGridPeriodsByTeacher(string strTechr)
        {
            int inSum = 0;
            foreach (DataGridViewRow row in dgvClassAllotment.Rows)
            {
                if (row.Cells[1].Value != null && row.Cells[2].Value != null &&
                    row.Cells[1].Value.ToString() == strTechr && row.Cells[2].Value.ToString() != "")
                {
                    inSum = inSum + int.Parse(row.Cells[2].Value.ToString());
                }
            }
            return inSum;
        }

        /// <summary>
        /// A DataGridView in which Enter moves like the Right key, with extra jumps when a row is
        /// editable.
        /// </summary>
        public class DataGridViewEnter : DataGridView
        {

            /// <summary>
            /// Enter as a grid key goes to the same handling as the dialog-key path below.
            /// </summary>
            protected override bool ProcessDataGridViewKey(KeyEventArgs e)
            {
                switch (e.KeyCode)
                {
                    case Keys.Enter:
                        return ProcessRightKey(e.KeyData);

                    default:
                        return base.ProcessDataGridViewKey(e);
                }
            }

            protected override bool ProcessDialogKey(Keys keyData)
            {
                // The modifier bits are masked off, so Shift+Enter or Ctrl+Enter also take the
                // Enter branch.
                Keys key = (keyData & Keys.KeyCode);
                switch (key)
                {
                    case Keys.Enter:
                        return ProcessRightKey(keyData);

                    default:
                        return base.ProcessDialogKey(keyData);
                }
            }
            public bool ProcessRightKey(Keys keyData)
            {
                Keys key = (keyData & Keys.KeyCode);
                switch (key)
                {
                    case Keys.Enter:
                        // The jumps apply only to editable rows. Read-only rows fall back to the
                        // standard Right-key move.
                        if (Rows[CurrentRow.Index].ReadOnly == false)
                        {
                            if (CurrentCell.ColumnIndex == this.ColumnCount - 1 &&
                                this.CurrentCell.RowIndex == this.RowCount - 1)
                            {
                                // On the last cell of the last row, the edit is committed and a
                                // new row is added through the data source. DataSource must be a
                                // BindingSource, or the cast fails.
                                EndEdit();
                                ((BindingSource)this.DataSource).AddNew();
                                this.CurrentCell = this.Rows[this.RowCount - 1].Cells[0];
                                return true;

                            }
                            else if (CurrentCell.ColumnIndex == 5 && this.CurrentCell.RowIndex + 1 < this.RowCount)
                            {
                                // From column 5 with a row below, the focus jumps to the first
                                // cell of the next row.
                                this.CurrentCell = this.Rows[this.CurrentCell.RowIndex + 1].Cells[0];
                                return true;
                            }
                        }

                        // Any other position uses the grid's normal Right-key handling.
                        return base.ProcessRightKey(keyData);

                    default:
                        return base.ProcessRightKey(keyData);
                }
            }
        }
    }
}
