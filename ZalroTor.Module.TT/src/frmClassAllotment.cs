/*
 * Lets a user pick a class, fill a grid of subject, teacher, period count, charge, lab room and
 * continuous-period allotments for it, and save them to the database along with empty timetable
 * slots for each teacher. Picking a class fills dgvClassAllotment from saved allotments, or from
 * the room's subject period settings when there are none; for rooms whose category is not "1" it
 * shows lab division details read-only in dgvClassAllotmentLab instead. Rows from combined or
 * bifurcation entries are painted Beige, and that colour is the lock marker the edit, delete and
 * save code checks. Cell edits rerun the totals, the lab capacity check, the continuous-period
 * check and the charge rules, and ids of deleted rows wait in dtblDeletedIDs until Save. Save
 * checks the class period limit, then the teacher limits, then deletes, adds or edits allotments,
 * adds timetable slots and reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace ZalroTor.Module.TT
{
    public partial class frmClassAllotment : DevExpress.XtraEditors.XtraForm
    {
        #region --> Definitions

        /// <summary>
        /// Room category of the selected class's room, set in cmbClassName_SelectedIndexChanged.
        /// "1" selects the editable allotment grid and is required by Save, Delete and the class
        /// branch of TotalPeriods; any other value shows the read-only lab grid.
        /// </summary>
        string strRoomCategoryId = "";
        /// <summary>
        /// Room id of the selected class. SumOfTotalPeriods reads it for the room's period capacity
        /// and SaveTimetale reads it for the room's day settings; both skip their room work when it
        /// is "".
        /// </summary>
        string strRoomId = "";
        /// <summary>
        /// Counts every firing of cmbClassName_SelectedIndexChanged; the grid loads only once it is
        /// past 2, so the firings that happen while Load binds the list and clears its selection do
        /// not load a class.
        /// </summary>
        int inClsIndex = 0;
        /// <summary>
        /// Sum of the room's periods across its days, written only by SumOfTotalPeriods. btnSave
        /// reads it right after that call, and 0 means the room has no day settings, so nothing is
        /// saved.
        /// </summary>
        int inMax = 0;
        /// <summary>
        /// Allotment ids of rows the user deleted from the grid, in the single AllotmentID column
        /// that Load creates. They are removed from the database only on Save, then cleared;
        /// changing the class drops them unsaved.
        /// </summary>
        DataTable dtblDeletedIDs = new DataTable();
        /// <summary>
        /// Comma-joined teacher codes that TotalPeriodsOfTeacher found over their limit, shown in
        /// btnSave's confirmation message.
        /// </summary>
        string strMaxPeridTeches = "";

        #endregion

        #region --> Methods

        #region "Constructor"

        public frmClassAllotment()
        {
            InitializeComponent();
        }

        #endregion

        #region "AfeterSaveShowDetails"

        /// <summary>
        /// Reloads the grid from the database for the selected class after a save or delete, so new
        /// rows show their database ids in the hidden SlNo column. Unlike the class-change handler,
        /// it adds no rows from the subject period settings.
        /// </summary>
        public void AfterSaveShowDetails()
        {
            dgvClassAllotment.Rows.Clear();
            AllotmentSP objAllotmentSP = new AllotmentSP();

            DataTable dtblViewClassAllotment = new DataTable();
            // With no class chosen the grid is only cleared; SelectedValue is read only after this
            // check.
            if (cmbClassName.Text != "")
            {
                dtblViewClassAllotment = objAllotmentSP.AllotmentViewByDivisionId(cmbClassName.SelectedValue.ToString());
                int intSlno = 0;
                // Columns of the allotment view: 2 subject id, 5 teacher id, 8 period count, 7
                // charge, 6 lab division, 10 continuous periods, 0 allotment id (kept in SlNo and
                // used by save and delete) and 12 bifurcation master id.
                foreach (DataRow dr in dtblViewClassAllotment.Rows)
                {
                    dgvClassAllotment.Rows.Add();
                    dgvClassAllotment.Rows[intSlno].Cells["classSubject"].Value = dr.ItemArray[2].ToString();
                    dgvClassAllotment.Rows[intSlno].Cells["classTeacher"].Value = dr.ItemArray[5].ToString();
                    dgvClassAllotment.Rows[intSlno].Cells["classNoPeriod"].Value = dr.ItemArray[8].ToString();
                    dgvClassAllotment.Rows[intSlno].Cells["classCharge"].Value = dr.ItemArray[7].ToString();
                    dgvClassAllotment.Rows[intSlno].Cells["classLab"].Value = dr.ItemArray[6].ToString();
                    dgvClassAllotment.Rows[intSlno].Cells["continuousPeriod"].Value = dr.ItemArray[10].ToString();
                    dgvClassAllotment.Rows[intSlno].Cells["SlNo"].Value = dr.ItemArray[0].ToString();
                    dgvClassAllotment.Rows[intSlno].Cells["BifurMastrID"].Value = dr.ItemArray[12].ToString();

                    // A non-empty column 3 marks a combined entry. The Beige colour is what later
                    // code tests to keep the row read-only, undeletable and skipped by
                    // SaveAllotment and RemoveTimetable.
                    if (dr.ItemArray[3].ToString() != "")
                    {
                        dgvClassAllotment.Rows[intSlno].ReadOnly = true;
                        dgvClassAllotment.Rows[intSlno].DefaultCellStyle.BackColor = Color.Beige;
                        dgvClassAllotment.Rows[intSlno].Cells[0].ToolTipText = "Combined Entry";
                        dgvClassAllotment.Rows[intSlno].Cells[1].ToolTipText = "Combined Entry";
                        dgvClassAllotment.Rows[intSlno].Cells[2].ToolTipText = "Combined Entry";
                        dgvClassAllotment.Rows[intSlno].Cells[3].ToolTipText = "Combined Entry";
                        dgvClassAllotment.Rows[intSlno].Cells[4].ToolTipText = "Combined Entry";
                        dgvClassAllotment.Rows[intSlno].Cells[5].ToolTipText = "Combined Entry";
                    }
                    // A non-empty column 4 marks a bifurcation entry and locks the row in the same
                    // way; if both columns are set, this later tooltip replaces the combined one.
                    if (dr.ItemArray[4].ToString() != "")
                    {
                        dgvClassAllotment.Rows[intSlno].ReadOnly = true;
                        dgvClassAllotment.Rows[intSlno].DefaultCellStyle.BackColor = Color.Beige;
                        dgvClassAllotment.Rows[intSlno].Cells[0].ToolTipText = "Bifurcation Entry";
                        dgvClassAllotment.Rows[intSlno].Cells[1].ToolTipText = "Bifurcation Entry";
                        dgvClassAllotment.Rows[intSlno].Cells[2].ToolTipText = "Bifurcation Entry";
                        dgvClassAllotment.Rows[intSlno].Cells[3].ToolTipText = "Bifurcation Entry";
                        dgvClassAllotment.Rows[intSlno].Cells[4].ToolTipText = "Bifurcation Entry";
                        dgvClassAllotment.Rows[intSlno].Cells[5].ToolTipText = "Bifurcation Entry";
                    }
                    intSlno++;
                }
                // Runs after all rows exist because it swaps the continuous-period cell of each
                // Beige row for a lock-image cell.
                LockGridSettings();
                TotalPeriods();
            }
        }

        #endregion

        #region "btnExit_Click"

        private void btnExit_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                this.Close();
            }
        }

        #endregion

        #region "btnClear_Click"

        /// <summary>
        /// Setting SelectedIndex to -1 raises SelectedIndexChanged, which also empties the totals
        /// label and the pending deleted ids; the grid stays disabled until a class is picked
        /// again.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            dgvClassAllotment.Rows.Clear();
            dgvClassAllotment.Visible = true;
            cmbClassName.SelectedIndex = -1;
            dgvClassAllotment.Enabled = false;
        }

        #endregion

        #region "btnDelete_Click"

        /// <summary>
        /// Acts only for a class-room category with a class chosen and a grid that passes
        /// ClassGridCheck, and asks for confirmation first.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (strRoomCategoryId == "1" && cmbClassName.Text != "" && ClassGridCheck())
            {
                if (XtraMessageBox.Show("Do you want to delete?", "BRILARO TalviRio Time Table",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    AllotmentSP objAllotSp = new AllotmentSP();
                    objAllotSp.AllotmentDeleteByDivisionIDWithOutCBIandBifurcation(cmbClassName.SelectedValue.ToString());
                    // RemoveTimetable walks the grid rows that still hold the old allotment ids,
                    // so it must run before AfterSaveShowDetails replaces them with the reloaded
                    // data.
                    RemoveTimetable();
                    AfterSaveShowDetails();
                }
            }
        }

        #endregion

        #region "btnSave_Click"

        /// <summary>
        /// Saving runs through a chain of checks; any exception thrown along the way is shown in
        /// full in a message box instead of ending the form.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
               
                if (cmbClassName.SelectedIndex != -1 && strRoomCategoryId == "1")
                {
                    // SumOfTotalPeriods also writes inMax and lblTotals, so it has to run before
                    // inMax is tested below.
                    bool blnNoteExceed = SumOfTotalPeriods();
                    if (inMax != 0)
                    {
                        if (blnNoteExceed == true)
                        {
                            // True means at least one teacher goes over their maximum periods; the
                            // user may still confirm and save.
                            if (TotalPeriodsOfTeacher() == true)
                            {
                                if (XtraMessageBox.Show(strMaxPeridTeches + "  Teachers Maximum periods limit over, \n Do you want to continue?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                {
                                    if (ClassGridCheck())
                                    {
                                        // Pending deletions go first so their allotments and
                                        // timetable periods are removed before the grid rows are
                                        // added or edited. The list is then cleared so a later
                                        // save does not delete them again, and the reload gives
                                        // new rows their ids.
                                        DeleteSelectedAllotmentID();
                                        SaveAllotment();
                                        SaveTimetale();
                                        dtblDeletedIDs.Clear();
                                        AfterSaveShowDetails();
                                        XtraMessageBox.Show("Saved Successfully", "BRILARO TalviRio Time Table",
                                                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    // Focus returns to the class list whether or not
                                    // ClassGridCheck let the save go ahead.
                                    cmbClassName.Focus();
                                }
                            }
                            else
                            {
                                if (ClassGridCheck())
                                {
                                    DeleteSelectedAllotmentID();
                                    SaveAllotment();
                                    SaveTimetale();
                                    dtblDeletedIDs.Clear();
                                    AfterSaveShowDetails();
                                    XtraMessageBox.Show("Saved Successfully", "BRILARO TalviRio Time Table",
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                cmbClassName.Focus();
                            }
                        }
                        else
                        {
                            XtraMessageBox.Show("Exceeded class period ", "BRILARO TalviRio Time Table",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                       // inMax is 0 when the room's summed day periods are zero, which blocks
                       // saving.
                       XtraMessageBox.Show("Day settings not done for this class", "BRILARO TalviRio Time Table",
                                        MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception Ex)
            {
                XtraMessageBox.Show(Ex.ToString(), "BRILARO TalviRio Time Table",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        #region "CheckContinuousPeriods"
        
        /// <summary>
        /// Clears the continuous-period cell of the current row when the row has no period count or
        /// fewer periods than continuous periods. Example: 2 periods with 3 continuous clears the
        /// cell; 4 with 3 keeps it.
        /// </summary>
        public void CheckContinuousPeriods()
        {
           if (dgvClassAllotment.CurrentRow.Cells[2].Value != null)
            {
               if (dgvClassAllotment.CurrentRow.Cells[2].Value.ToString() != "")
               {
                   // The continuous-period cell is parsed without its own check because the only
                   // caller runs this after making sure that cell is not empty.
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
        
       
        #endregion

       #region "CkeckChargeInGrid"

        /// <summary>
        /// Keeps the charge flag with one teacher on the grid. Checking charge on a row makes the
        /// charge cells of other teachers' rows unchecked and read-only; unchecking it opens those
        /// cells again and unchecks the charge of the current teacher's rows.
        /// </summary>
        public void CkeckChargeInGrid()
        {
            // The charge of the current row, read through the grid indexer at that cell's own
            // column and row.
            bool blnChargeCheck = Convert.ToBoolean(dgvClassAllotment[dgvClassAllotment.CurrentRow.Cells[3].ColumnIndex, dgvClassAllotment.CurrentRow.Cells[3].RowIndex].Value);
            if (dgvClassAllotment.CurrentRow.Cells[1].Value != null)
            {
                foreach (DataGridViewRow dr in dgvClassAllotment.Rows)
                {
                    // Only unlocked rows with a teacher and a charge value that is already set are
                    // touched; rows whose charge cell was never set are skipped.
                    if (dr.DefaultCellStyle.BackColor != Color.Beige && dr.Cells[1].Value != null && dr.Cells[3].Value != null &&
                        dr.Cells[1].Value.ToString() != "" && dr.Cells[3].Value.ToString() != "")
                    {

                        // Example: row A with teacher T1 is checked; a row with T2 becomes
                        // read-only and unchecked, while other T1 rows stay editable.
                        if (blnChargeCheck == true)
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
                            // With the charge cleared, other teachers' charge cells become
                            // editable again and this teacher's rows, the current one included,
                            // are set unchecked.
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

        #endregion

        #region "ClassGridCheck"

        /// <summary>
        /// Only a grid of exactly one row can fail: it fails when no deletions are pending and that
        /// row lacks a subject, a teacher or a period count, or when no class is chosen. Grids with
        /// any other row count always pass.
        /// </summary>
        public bool ClassGridCheck()
        {
            if (dgvClassAllotment.Rows.Count == 1)
            {
                if (
                    dtblDeletedIDs.Rows.Count <= 0 &&
                    (dgvClassAllotment.Rows[0].Cells[0].Value == null ||
                    dgvClassAllotment.Rows[0].Cells[1].Value == null ||
                    dgvClassAllotment.Rows[0].Cells[2].Value == null ||
                    cmbClassName.Text == "" ||
                    dgvClassAllotment.Rows[0].Cells[2].Value.ToString() == ""
                    )
                   )
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }


        #endregion

        #region "cmbClassName_SelectedIndexChanged"
        
        /// <summary>
        /// Loads the chosen class: it resets the grid, totals and pending deletions, looks up the
        /// class's room and its category, then fills either the editable grid or the read-only lab
        /// grid.
        /// </summary>
        private void cmbClassName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The counter rises on every firing; see inClsIndex for why the first two do not
                // load anything.
                inClsIndex++;
                bool blnTwoRows = false;
                dgvClassAllotment.Rows.Clear();
                lblTotals.Text = "";
                // Deleted ids belong to the previous class, so they are dropped here and never
                // sent to the database.
                dtblDeletedIDs.Clear();
                AllotmentSP objAllotmentSP = new AllotmentSP();

                DataTable dtblViewClassAllotment = new DataTable();
                dgvClassAllotmentLab.Visible = false;
                if (cmbClassName.SelectedIndex != -1 && inClsIndex > 2)
                {
                    dgvClassAllotment.Enabled = true;
                    dtblViewClassAllotment = objAllotmentSP.AllotmentViewByDivisionId(cmbClassName.SelectedValue.ToString());
                    int intSlno = 0;
                    DivisionSP objClassSp = new DivisionSP();
                    DivisionInfo objClassInfo = new DivisionInfo();
                    string strClassId = cmbClassName.SelectedValue.ToString();
                    objClassInfo = objClassSp.DivisionView(strClassId);
                    // A null room id leaves the grids empty, and the category and room id stay as
                    // they were.
                    strRoomId = objClassInfo.RoomId;
                    dgvClassAllotment.Visible = true;
                    if (strRoomId != null)
                    {
                        RoomSP objRoomSp = new RoomSP();
                        RoomInfo objinfo = new RoomInfo();
                        objinfo = objRoomSp.RoomView(strRoomId);
                        strRoomCategoryId = objinfo.RoomCategoryId;
                        SubjectPeriodSettingsSP objSubjectSettings = new SubjectPeriodSettingsSP();
                        DataTable dtblSubjectSettings = new DataTable();
                        // Only category "1" rooms use the editable grid; other rooms show lab
                        // division details.
                        if (strRoomCategoryId == "1")
                        {
                            dgvClassAllotmentLab.Visible = false;
                            dgvClassAllotment.Visible = true;
                            // A class with no saved allotments starts with one row per subject
                            // period setting of its room: column 2 is the subject id and column 3
                            // the period count, with the teacher left to fill in.
                            if (dtblViewClassAllotment.Rows.Count == 0)
                            {
                                dtblSubjectSettings = objSubjectSettings.SubjectPeriodSettingsViewByRoomId(strRoomId);

                                foreach (DataRow dr in dtblSubjectSettings.Rows)
                                {
                                    dgvClassAllotment.Rows.Add();
                                    dgvClassAllotment.Rows[intSlno].Cells["classSubject"].Value = dr.ItemArray[2].ToString();
                                    dgvClassAllotment.Rows[intSlno].Cells["classNoPeriod"].Value = dr.ItemArray[3].ToString();
                                    intSlno++;
                                }
                            }
                            else
                            {
                                foreach (DataRow dr in dtblViewClassAllotment.Rows)
                                {
                                    dgvClassAllotment.Rows.Add();
                                    dgvClassAllotment.Rows[intSlno].Cells["classSubject"].Value = dr.ItemArray[2].ToString();
                                    dgvClassAllotment.Rows[intSlno].Cells["classTeacher"].Value = dr.ItemArray[5].ToString();
                                    dgvClassAllotment.Rows[intSlno].Cells["classNoPeriod"].Value = dr.ItemArray[8].ToString();
                                    dgvClassAllotment.Rows[intSlno].Cells["classCharge"].Value = dr.ItemArray[7].ToString();
                                    dgvClassAllotment.Rows[intSlno].Cells["classLab"].Value = dr.ItemArray[6].ToString();
                                    dgvClassAllotment.Rows[intSlno].Cells["continuousPeriod"].Value = dr.ItemArray[10].ToString();
                                    dgvClassAllotment.Rows[intSlno].Cells["SlNo"].Value = dr.ItemArray[0].ToString();
                                    dgvClassAllotment.Rows[intSlno].Cells["BifurMastrID"].Value = dr.ItemArray[12].ToString();

                                    if (dr.ItemArray[3].ToString() != "")
                                    {
                                        dgvClassAllotment.Rows[intSlno].ReadOnly = true;
                                        dgvClassAllotment.Rows[intSlno].DefaultCellStyle.BackColor = Color.Beige;
                                        dgvClassAllotment.Rows[intSlno].Cells[0].ToolTipText = "Combined Entry";
                                        dgvClassAllotment.Rows[intSlno].Cells[1].ToolTipText = "Combined Entry";
                                        dgvClassAllotment.Rows[intSlno].Cells[2].ToolTipText = "Combined Entry";
                                        dgvClassAllotment.Rows[intSlno].Cells[3].ToolTipText = "Combined Entry";
                                        dgvClassAllotment.Rows[intSlno].Cells[4].ToolTipText = "Combined Entry";
                                        dgvClassAllotment.Rows[intSlno].Cells[5].ToolTipText = "Combined Entry";
                                    }
                                    if (dr.ItemArray[4].ToString() != "")
                                    {
                                        dgvClassAllotment.Rows[intSlno].ReadOnly = true;
                                        dgvClassAllotment.Rows[intSlno].DefaultCellStyle.BackColor = Color.Beige;
                                        dgvClassAllotment.Rows[intSlno].Cells[0].ToolTipText = "Bifurcation Entry";
                                        dgvClassAllotment.Rows[intSlno].Cells[1].ToolTipText = "Bifurcation Entry";
                                        dgvClassAllotment.Rows[intSlno].Cells[2].ToolTipText = "Bifurcation Entry";
                                        dgvClassAllotment.Rows[intSlno].Cells[3].ToolTipText = "Bifurcation Entry";
                                        dgvClassAllotment.Rows[intSlno].Cells[4].ToolTipText = "Bifurcation Entry";
                                        dgvClassAllotment.Rows[intSlno].Cells[5].ToolTipText = "Bifurcation Entry";
                                    }
                                    // An allotment that is neither combined nor bifurcation means
                                    // the class has its own rows already, so the subject settings
                                    // are not added again.
                                    if (dr.ItemArray[3].ToString() == "" && dr.ItemArray[4].ToString() == "")
                                    {
                                        blnTwoRows = true;
                                    }

                                    intSlno++;
                                }
                                // When every saved row is combined or bifurcation, the room's
                                // remaining subject settings are added as editable rows.
                                if (blnTwoRows == false)
                                {
                                    dtblSubjectSettings = objSubjectSettings.SubjectPeriodSettingsViewByRoomId(strRoomId);
                                    // Example: saved rows for subjects A and B with settings for
                                    // A, B and C leave only C, giving one new editable row.
                                    dtblSubjectSettings = FilterSubjectSettingsTable(dtblViewClassAllotment, dtblSubjectSettings);
                                    foreach (DataRow dr in dtblSubjectSettings.Rows)
                                    {
                                        dgvClassAllotment.Rows.Add();
                                        dgvClassAllotment.Rows[intSlno].Cells["classSubject"].Value = dr.ItemArray[2].ToString();
                                        dgvClassAllotment.Rows[intSlno].Cells["classNoPeriod"].Value = dr.ItemArray[3].ToString();
                                        intSlno++;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Non-class rooms get the bound lab grid; if the class has no lab
                            // division details, the extra division details are shown instead.
                            dgvClassAllotmentLab.Visible = true;
                            dgvClassAllotment.Visible = false;
                            dtblViewClassAllotment = objClassSp.ViewLabDivisionDetailsForAllotment(cmbClassName.SelectedValue.ToString());
                            if (dtblViewClassAllotment.Rows.Count == 0)
                            {
                                dtblViewClassAllotment = objClassSp.ViewExtraDivisionDetailsForAllotment(cmbClassName.SelectedValue.ToString());
                            }
                            dgvClassAllotmentLab.DataSource = dtblViewClassAllotment;
                            dgvClassAllotmentLab.DefaultCellStyle.BackColor = Color.Beige;
                        }
                        // Both grid branches end here so locks and totals are refreshed for
                        // whichever grid is shown.
                        LockGridSettings();
                        TotalPeriods();
                    }
                }
            }
            catch (Exception Ex)
            {
                XtraMessageBox.Show(Ex.ToString(), "BRILARO TalviRio Time Table",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        #region "cmbClassName_KeyDown"

        /// <summary>
        /// Enter moves to the next control as Tab does.
        /// </summary>
        private void cmbClassName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        #endregion

        #region "CollectDeletedIds"

         /// <summary>
         /// Stores the allotment id of the row being deleted. New rows that were never saved have
         /// no id in the SlNo cell and are not recorded.
         /// </summary>
         public void CollectDeletedIds()
         {
             if (cmbClassName.Text != "" && dgvClassAllotment.CurrentRow.Cells[6].Value != null)
             {
                 string strCombinedId = dgvClassAllotment.CurrentRow.Cells[6].Value.ToString();
                           // The row is added to the table before its field is set; the value
                           // still ends up in the AllotmentID column.
                           DataRow drow = dtblDeletedIDs.NewRow();
                           dtblDeletedIDs.Rows.Add(drow);
                           drow["AllotmentID"] = strCombinedId;
             }
        }
        
        #endregion

        #region "CreateDataTableForCombinedId"

         /// <summary>
         /// Gives dtblDeletedIDs its one column. Load calls it while the table is still empty; it
         /// does nothing once the table has rows.
         /// </summary>
         public void CreateDataTableForAllotmentID()
        {
            if (dtblDeletedIDs.Rows.Count == 0)
            {
                DataColumn dtbcCombinedId = new DataColumn("AllotmentID");
                dtblDeletedIDs.Columns.Add(dtbcCombinedId);
            }
        }
        
        #endregion

        #region "DeleteSelectedCombinedId"

         /// <summary>
         /// Removes every recorded allotment from the database along with the timetable periods
         /// that point at it.
         /// </summary>
         public void DeleteSelectedAllotmentID()
         {
             AllotmentSP objAllotmentSP = new AllotmentSP();
             TimeTableSP objTimeSP = new TimeTableSP();
             foreach (DataRow dr in dtblDeletedIDs.Rows)
             {
                 // Column 0 of each recorded row is the AllotmentID column.
                 objAllotmentSP.AllotmentDeleteNonCombainAndBifurByAllotID(dr.ItemArray[0].ToString());
                 objTimeSP.TimetableRemovePeriodByAllotmentID(dr.ItemArray[0].ToString());
             }
        }
        
        #endregion

        #region "dgvClassAllotment_CellEndEdit"

        /// <summary>
        /// Reacts to a finished cell edit by column: 2 period count, 4 lab room, 5 continuous
        /// periods, 1 teacher and 3 charge.
        /// </summary>
        private void dgvClassAllotment_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A new period count changes the class total shown in lblTotals.
            if (e.ColumnIndex == 2)
            {
                TotalPeriods();
            }
            // The continuous-period check runs only when that cell was edited and holds a value.
            if (e.ColumnIndex == 5)
            {
                if (dgvClassAllotment.CurrentRow.Cells[5].Value != null)
                {
                    if (dgvClassAllotment.CurrentRow.Cells[5].Value.ToString() != "")
                    {
                        CheckContinuousPeriods();
                    }
                }
            }
            // A changed period count or lab room can push the lab's room over its capacity, so the
            // lab check runs for both.
            if (e.ColumnIndex == 2 || e.ColumnIndex == 4)
            {
                TotalPeriodsOfLab();
            }
            // A teacher or charge change can move the charge to another teacher, so the charge
            // rules are reapplied to every row.
            if (e.ColumnIndex == 1 || e.ColumnIndex == 3)
            {
                CkeckChargeInGrid();
            }
        }

        #endregion

        #region "dgvClassAllotment_CellEnter"

        /// <summary>
        /// Opens editing on entry into an unlocked row so typing starts at once; Beige rows are set
        /// read-only instead.
        /// </summary>
        private void dgvClassAllotment_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
           
            
                if (dgvClassAllotment.Rows[dgvClassAllotment.CurrentRow.Index].DefaultCellStyle.BackColor != Color.Beige)
                {
                    // Teacher, period count, lab room and continuous-period cells start editing at
                    // once; the charge column is not in this list.
                    if (e.ColumnIndex == 1 || e.ColumnIndex == 4 || e.ColumnIndex == 2 || e.ColumnIndex == 5)
                    {
                        dgvClassAllotment.CurrentRow.ReadOnly = false;
                        dgvClassAllotment.BeginEdit(true);
                    }
                    if (e.ColumnIndex == 0)
                    {
                        // On the first row the subject cell does not start editing on entry.
                        if (e.RowIndex != 0)
                        {
                            dgvClassAllotment.CurrentRow.ReadOnly = false;
                            dgvClassAllotment.BeginEdit(true);
                        }
                    }
                }
                else
                {
                    dgvClassAllotment.CurrentRow.ReadOnly = true;
                }

            
        }
        #endregion

        #region "dgvClassAllotment_EditingControlShowing"

        /// <summary>
        /// Combo-box and check-box cells give no TextBox editing control, so the key handlers
        /// attach only for the text columns; the digit filter then picks columns 2 and 5 by column
        /// index.
        /// </summary>
        private void dgvClassAllotment_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
                // The handlers are attached each time an editing TextBox is shown. The grid reuses
                // the same editing control, so they are removed first and do not build up.
                TextBox txtbox = e.Control as TextBox;
                if (txtbox != null)
                {
                    txtbox.KeyPress -= new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                    txtbox.KeyDown -= new KeyEventHandler(TextBoxCellEditControlKeyDown);
                    txtbox.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                    txtbox.KeyDown += new KeyEventHandler(TextBoxCellEditControlKeyDown);
                }
            
        }
        
        #endregion

        #region "dgvClassAllotment_KeyDown"

        /// <summary>
        /// Outside cell editing, Enter moves forward a cell as Tab does.
        /// </summary>
        private void dgvClassAllotment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
            // Backspace on the grid moves back a cell as Shift+Tab does.
            if (e.KeyCode == Keys.Back)
            {
                SendKeys.Send("+{TAB}");
                
                e.Handled = true;
            }
        }

        #endregion

        #region "dgvClassAllotment_RowHeaderMouseClick"

        /// <summary>
        /// A row selected from its header becomes read-only, so the whole-row selection cannot be
        /// typed into.
        /// </summary>
        private void dgvClassAllotment_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            dgvClassAllotment.CurrentRow.ReadOnly = true;
        }

        #endregion

        #region "dgvClassAllotment_RowsRemoved"

        /// <summary>
        /// After rows go, locks are redrawn and totals recomputed so the label matches the
        /// remaining rows.
        /// </summary>
        private void dgvClassAllotment_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            LockGridSettings();
            // The total is recomputed when a class is chosen or rows remain.
            if (cmbClassName.SelectedIndex != -1 || dgvClassAllotment.Rows.Count > 0)
            {
                TotalPeriods();
            }
        }

        #endregion

        #region "dgvClassAllotment_UserDeletingRow"

        /// <summary>
        /// Beige rows cannot be deleted; other rows have their allotment id recorded for deletion
        /// at the next Save.
        /// </summary>
        private void dgvClassAllotment_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (dgvClassAllotment.Rows[dgvClassAllotment.CurrentRow.Index].DefaultCellStyle.BackColor != Color.Beige)
            {
                CollectDeletedIds();
            }
            else
            {
                e.Cancel = true;
            }
        }

        #endregion

        #region "FillClassCombo"

        /// <summary>
        /// Binds the class list to every division; an empty result leaves the list unbound.
        /// </summary>
        public void FillClassCombo()
        {
            DivisionSP objDivisionSP = new DivisionSP();
            DataTable dtblDivisionUp = new DataTable();
            dtblDivisionUp = objDivisionSP.DivisionViewAll();
            if (dtblDivisionUp.Rows.Count > 0)
            {
                cmbClassName.DataSource = dtblDivisionUp;
                // The list shows column 2 of the division table and returns column 0 as
                // SelectedValue, the division id used by the database calls.
                cmbClassName.DisplayMember = dtblDivisionUp.Columns[2].ToString();
                cmbClassName.ValueMember = dtblDivisionUp.Columns[0].ToString();
            }
        }

        #endregion

        #region "FillClassLabDivisionCombo"

        /// <summary>
        /// Binds the lab room column to the lab divisions; the cell value is column 1, which
        /// SaveAllotment stores as LabDivisionId and TotalPeriodsOfLab passes to DivisionView.
        /// </summary>
        public void FillClassLabDivisionCombo()
        {
            DivisionSP objDivisionSP = new DivisionSP();
            DataTable dtblDivisionUp = new DataTable();
            dtblDivisionUp = objDivisionSP.ViewAllLabDivisionInRoomCategoryClass();
            if (dtblDivisionUp.Rows.Count > 0)
            {
                classLab.DataSource = dtblDivisionUp;
                classLab.DisplayMember = dtblDivisionUp.Columns[0].ToString();
                classLab.ValueMember = dtblDivisionUp.Columns[1].ToString();
            }
        }

        #endregion

        #region "FillSubjectCombo"

        /// <summary>
        /// Binds the subject column. The cell value is the id in column 0, which SaveAllotment
        /// stores as SubjectId.
        /// </summary>
        public void FillSubjectCombo()
        {
            SubjectSP objSubjectSP = new SubjectSP();
            DataTable dtblSubjectUp = new DataTable();
            dtblSubjectUp = objSubjectSP.SubjectViewAll();
            if (dtblSubjectUp.Rows.Count > 0)
            {
                DataRow dr = null;
                if (dtblSubjectUp.Rows.Count > 0)
                {
                    // A leading row with id 0 and an empty name gives the list a blank choice at
                    // the top.
                    dr = dtblSubjectUp.NewRow();
                    dr[0] = 0;
                    dr[1] = "";
                    dtblSubjectUp.Rows.InsertAt(dr, 0);
                }
                classSubject.DataSource = dtblSubjectUp;
                classSubject.DisplayMember = dtblSubjectUp.Columns[1].ToString();
                classSubject.ValueMember = dtblSubjectUp.Columns[0].ToString();
            }
        }

        #endregion

        #region "FillTeacherCombo"

        /// <summary>
        /// Binds the teacher column in the same way, with a blank row first; the teacher id in the
        /// cell is what the save, timetable and limit checks use.
        /// </summary>
        public void FillTeacherCombo()
        {
            TeacherSP objTeacherSP = new TeacherSP();
            DataTable dtblTeacherTable = new DataTable();

            dtblTeacherTable = objTeacherSP.TeacherViewAll();
            if (dtblTeacherTable.Rows.Count > 0)
            {
                DataRow dr = null;
                if (dtblTeacherTable.Rows.Count > 0)
                {
                    dr = dtblTeacherTable.NewRow();
                    dr[0] = 0;
                    dr[1] = "";
                    dtblTeacherTable.Rows.InsertAt(dr, 0);
                }
                classTeacher.DataSource = dtblTeacherTable;
                classTeacher.DisplayMember = dtblTeacherTable.Columns[1].ToString();
                classTeacher.ValueMember = dtblTeacherTable.Columns[0].ToString();
            }
        }

        #endregion

        #region "FilterSubjectSettingsTable"

         /// <summary>
         /// Removes from the settings table each subject that already has an allotment row,
         /// matching column 2 of both tables, and returns the same table changed in place.
         /// </summary>
         public DataTable FilterSubjectSettingsTable(DataTable dtblAllot, DataTable dtblSettgs)
        {

            foreach (DataRow drAllot in dtblAllot.Rows)
            {
                foreach (DataRow drSettgs in dtblSettgs.Rows)
                {
                    if (drAllot.ItemArray[2].ToString() == drSettgs.ItemArray[2].ToString())
                    {
                        // Leaving the inner loop right after Remove stops the enumeration of the
                        // changed row collection, and each allotment row removes at most one
                        // settings row.
                        dtblSettgs.Rows.Remove(drSettgs);
                        break;
                    }
                }
            }
            return dtblSettgs;
        }

        #endregion

        #region "frmClassAllotment_Load"

        /// <summary>
        /// Binds the class list, clears its selection and keeps the grid disabled until a class is
        /// chosen. It then binds the subject, teacher and lab lists so the ids later written into
        /// those cells have items to show, and prepares dtblDeletedIDs.
        /// </summary>
        private void frmClassAllotment_Load(object sender, EventArgs e)
        {
            FillClassCombo();
            cmbClassName.SelectedIndex = -1;
            dgvClassAllotment.Enabled = false;
            FillSubjectCombo();
            FillTeacherCombo();
            FillClassLabDivisionCombo();
            CreateDataTableForAllotmentID();
        }
        
        #endregion

        #region "LockGridSettings"

        /// <summary>
        /// Locked rows are found by their Beige colour, so this relies on the colour set when rows
        /// were loaded.
        /// </summary>
        public void LockGridSettings()
        {
            foreach (DataGridViewRow dr in dgvClassAllotment.Rows)
            {
                if (dr.DefaultCellStyle.BackColor == Color.Beige)
                {
                    LockVisibleTrue(0, dr.Index);
                }
            }
        }

        /// <summary>
        /// Replaces the continuous-period cell of the row with a TextAndImageCell that keeps its
        /// value and style and draws the lock image at X 75, Y 5.
        /// </summary>
        private void LockVisibleTrue(int pcolIndex, int prowIndex)
        {
            TextAndImageCell CelImage = new TextAndImageCell() { Image = imgLock.Image, Value = dgvClassAllotment[5, prowIndex].Value, Style = dgvClassAllotment[5, prowIndex].Style, XPos = 75, YPos = 5 };
            dgvClassAllotment[5, prowIndex] = CelImage;
        }

        #endregion

        #region "RemoveTimetable"

        /// <summary>
        /// Removes timetable periods for every unlocked grid row that has a saved allotment id,
        /// whatever was edited.
        /// </summary>
        public void RemoveTimetable()
        {
            TimeTableSP objTimeTableSP = new TimeTableSP();
            foreach (DataGridViewRow dr in dgvClassAllotment.Rows)
            {
                if (dr.DefaultCellStyle.BackColor != Color.Beige && dr.Cells[6].Value != null)
                {
                    objTimeTableSP.TimetableRemovePeriodByAllotmentID(dr.Cells[6].Value.ToString());
                }
            }
        }

        #endregion

        #region "SaveAllotment"

        /// <summary>
        /// Writes each unlocked grid row to the database: rows without an id in SlNo are added
        /// under a new id from MaxOfAllotmentId, rows with one are edited. Uncharged rows need
        /// subject, teacher and period count; charged rows need only a teacher.
        /// </summary>
        public void SaveAllotment()
        {
            AllotmentSP objAllotmentSP = new AllotmentSP();
            AllotmentInfo objAllotmentInfo = new AllotmentInfo();
            AllotmentInfo objAllot = new AllotmentInfo();
            DataTable dtblAllotTable = new DataTable();
            if (cmbClassName.Text != "")
            {
                dtblAllotTable = objAllotmentSP.AllotmentViewByDivisionId(cmbClassName.SelectedValue.ToString());
                foreach (DataGridViewRow dr in dgvClassAllotment.Rows)
                {
                    // Beige combined and bifurcation rows are never written from this form.
                    if (dr.DefaultCellStyle.BackColor != Color.Beige)
                    {
                        // An empty SlNo cell marks a row that has no database allotment yet.
                        if (dr.Cells[6].Value == null)
                        {
                            bool blnCharge = Convert.ToBoolean(dgvClassAllotment[dr.Cells[3].ColumnIndex, dr.Cells[3].RowIndex].Value);
                            // Uncharged rows with any of subject, teacher or period count missing
                            // are skipped without a message.
                            if (blnCharge == false)
                            {
                                if (dr.Cells[0].Value != null && dr.Cells[1].Value != null &&
                                    dr.Cells[2].Value != null && cmbClassName.Text != "" &&
                                    dr.Cells[2].Value.ToString() != "" && dr.Cells[0].Value.ToString() != "" &&
                                    dr.Cells[1].Value.ToString() != "")
                                {
                                    {
                                        // The id is fetched again for each added row so every row
                                        // gets its own.
                                        objAllotmentInfo.AllotmentId = objAllotmentSP.MaxOfAllotmentId();
                                        objAllotmentInfo.DivisionId = cmbClassName.SelectedValue.ToString();
                                        objAllotmentInfo.SubjectId = dr.Cells[0].Value.ToString();
                                        objAllotmentInfo.TeacherId = dr.Cells[1].Value.ToString();
                                        objAllotmentInfo.NoOfPeriods = int.Parse(dr.Cells[2].Value.ToString());
                                        objAllotmentInfo.Charge = Convert.ToBoolean(dgvClassAllotment[dr.Cells[3].ColumnIndex, dr.Cells[3].RowIndex].Value);


                                        if (dr.Cells[4].Value == null)
                                        {
                                            objAllotmentInfo.LabDivisionId = "";
                                        }
                                        else if (dr.Cells[4].Value.ToString() == "")
                                        {
                                            objAllotmentInfo.LabDivisionId = "";
                                        }
                                        else
                                        {
                                            objAllotmentInfo.LabDivisionId = dr.Cells[4].Value.ToString();
                                        }

                                        // The continuous-period count defaults to 1 when the cell
                                        // is empty or 0. Example: "" or "0" saves 1, "3" saves 3.
                                        if (dr.Cells[5].Value == null)
                                        {
                                            objAllotmentInfo.ContinousPeriods = 1;
                                        }
                                        else if (dr.Cells[5].Value.ToString() == "")
                                        {
                                            objAllotmentInfo.ContinousPeriods = 1;
                                        }
                                        else if (int.Parse(dr.Cells[5].Value.ToString()) == 0)
                                        {
                                            objAllotmentInfo.ContinousPeriods = 1;
                                        }
                                        else
                                        {
                                            objAllotmentInfo.ContinousPeriods = int.Parse(dr.Cells[5].Value.ToString());
                                        }

                                        objAllotmentInfo.RemainingPeriods = int.Parse(dr.Cells[2].Value.ToString());
                                        objAllotmentInfo.CombinedDetailsId = "";
                                        objAllotmentInfo.BifurcationDetailsId = "";
                                        objAllotmentInfo.Description = "";
                                        objAllotmentSP.AllotmentAdd(objAllotmentInfo);
                                    }
                                }
                            }
                            else
                            {
                                // A charged row is saved as soon as it has a teacher; a missing
                                // period count is stored as 0 periods.
                                if (dr.Cells[1].Value != null && cmbClassName.Text != "")
                                {
                                    objAllotmentInfo.AllotmentId = objAllotmentSP.MaxOfAllotmentId();
                                    objAllotmentInfo.DivisionId = cmbClassName.SelectedValue.ToString();
                                    if (dr.Cells[1].Value != null)
                                    {
                                        objAllotmentInfo.TeacherId = dr.Cells[1].Value.ToString();
                                    }
                                    else
                                    {
                                        objAllotmentInfo.TeacherId = "";
                                    }
                                    if (dr.Cells[2].Value == null)
                                    {
                                        objAllotmentInfo.NoOfPeriods = 0;
                                        objAllotmentInfo.RemainingPeriods = 0;
                                    }
                                    else if (dr.Cells[2].Value.ToString() == "")
                                    {
                                        objAllotmentInfo.NoOfPeriods = 0;
                                        objAllotmentInfo.RemainingPeriods = 0;
                                    }
                                    else
                                    {
                                        objAllotmentInfo.NoOfPeriods = int.Parse(dr.Cells[2].Value.ToString());
                                        objAllotmentInfo.RemainingPeriods = int.Parse(dr.Cells[2].Value.ToString());
                                    }
                                    
                                    objAllotmentInfo.Charge = Convert.ToBoolean(dgvClassAllotment[dr.Cells[3].ColumnIndex, dr.Cells[3].RowIndex].Value);
                                    if (dr.Cells[4].Value == null)
                                    {
                                        objAllotmentInfo.LabDivisionId = "";
                                    }
                                    else if (dr.Cells[4].Value.ToString() == "")
                                    {
                                        objAllotmentInfo.LabDivisionId = "";
                                    }
                                    else
                                    {
                                        objAllotmentInfo.LabDivisionId = dr.Cells[4].Value.ToString();
                                    }

                                    if (dr.Cells[5].Value == null)
                                    {
                                        objAllotmentInfo.ContinousPeriods = 1;
                                    }
                                    else if (dr.Cells[5].Value.ToString() == "")
                                    {
                                        objAllotmentInfo.ContinousPeriods = 1;
                                    }
                                    else if (int.Parse(dr.Cells[5].Value.ToString()) == 0)
                                    {
                                        objAllotmentInfo.ContinousPeriods = 1;
                                    }
                                    else
                                    {
                                        objAllotmentInfo.ContinousPeriods = int.Parse(dr.Cells[5].Value.ToString());
                                    }

                                    // A charged row with no subject is saved with empty subject
                                    // and lab and zero periods, remaining periods and continuous
                                    // periods, keeping only teacher and charge.
                                    if (dr.Cells[0].Value != null  && dr.Cells[0].Value.ToString() != "")
                                    {
                                        objAllotmentInfo.SubjectId = dr.Cells[0].Value.ToString();
                                        
                                    }
                                    else
                                    {
                                        objAllotmentInfo.SubjectId = "";
                                        objAllotmentInfo.NoOfPeriods = 0;
                                        objAllotmentInfo.RemainingPeriods = 0;
                                        objAllotmentInfo.ContinousPeriods = 0;
                                        objAllotmentInfo.LabDivisionId = "";
                                    }
                                    objAllotmentInfo.CombinedDetailsId = "";
                                    objAllotmentInfo.BifurcationDetailsId = "";
                                    objAllotmentInfo.Description = "";
                                    objAllotmentSP.AllotmentAdd(objAllotmentInfo);
                                }
                            }
                        }
                        else
                        {
                            // Rows with an id are edited under that id, with the same field rules
                            // as for new rows.
                            bool blnCharge = Convert.ToBoolean(dgvClassAllotment[dr.Cells[3].ColumnIndex, dr.Cells[3].RowIndex].Value);
                            if (blnCharge == false)
                            {
                                if (dr.Cells[0].Value != null && dr.Cells[1].Value != null &&
                                        dr.Cells[2].Value != null && cmbClassName.Text != "" &&
                                        dr.Cells[2].Value.ToString() != "" && dr.Cells[0].Value.ToString() != "" &&
                                        dr.Cells[1].Value.ToString() != "")
                                {
                                    {
                                        objAllotmentInfo.AllotmentId = dr.Cells[6].Value.ToString();
                                        objAllotmentInfo.DivisionId = cmbClassName.SelectedValue.ToString();
                                        objAllotmentInfo.SubjectId = dr.Cells[0].Value.ToString();
                                        objAllotmentInfo.TeacherId = dr.Cells[1].Value.ToString();
                                        objAllotmentInfo.NoOfPeriods = int.Parse(dr.Cells[2].Value.ToString());
                                        objAllotmentInfo.Charge = Convert.ToBoolean(dgvClassAllotment[dr.Cells[3].ColumnIndex, dr.Cells[3].RowIndex].Value);

                                        if (dr.Cells[4].Value == null)
                                        {
                                            objAllotmentInfo.LabDivisionId = "";
                                        }
                                        else if (dr.Cells[4].Value.ToString() == "")
                                        {
                                            objAllotmentInfo.LabDivisionId = "";
                                        }
                                        else
                                        {
                                            objAllotmentInfo.LabDivisionId = dr.Cells[4].Value.ToString();
                                        }

                                        if (dr.Cells[5].Value == null)
                                        {
                                            objAllotmentInfo.ContinousPeriods = 1;
                                        }
                                        else if (dr.Cells[5].Value.ToString() == "")
                                        {
                                            objAllotmentInfo.ContinousPeriods = 1;
                                        }
                                        else if (int.Parse(dr.Cells[5].Value.ToString()) == 0)
                                        {
                                            objAllotmentInfo.ContinousPeriods = 1;
                                        }
                                        else
                                        {
                                            objAllotmentInfo.ContinousPeriods = int.Parse(dr.Cells[5].Value.ToString());
                                        }

                                        objAllotmentInfo.RemainingPeriods = int.Parse(dr.Cells[2].Value.ToString());


                                        // The saved record's combined and bifurcation ids are read
                                        // back and kept, since the grid row does not hold them.
                                        objAllot = objAllotmentSP.AllotmentView(dr.Cells[6].Value.ToString());
                                        objAllotmentInfo.CombinedDetailsId = objAllot.CombinedDetailsId;
                                        objAllotmentInfo.BifurcationDetailsId = objAllot.BifurcationDetailsId;

                                        objAllotmentInfo.Description = "";
                                        objAllotmentSP.AllotmentEdit(objAllotmentInfo);
                                        // After each edit, the timetable periods of every unlocked
                                        // grid row with an id are removed again, not only those of
                                        // this row.
                                        RemoveTimetable();
                                    }
                                }
                            }
                            else
                            {
                                if (dr.Cells[1].Value != null && cmbClassName.Text != "" && dr.Cells[1].Value.ToString() != "")
                                {
                                    objAllotmentInfo.AllotmentId = dr.Cells[6].Value.ToString();
                                    objAllotmentInfo.DivisionId = cmbClassName.SelectedValue.ToString();
                                    if (dr.Cells[1].Value != null)
                                    {
                                        objAllotmentInfo.TeacherId = dr.Cells[1].Value.ToString();
                                    }
                                    else
                                    {
                                        objAllotmentInfo.TeacherId = "";
                                    }
                                    if (dr.Cells[2].Value == null)
                                    {
                                        objAllotmentInfo.NoOfPeriods = 0;
                                        objAllotmentInfo.RemainingPeriods = 0;
                                    }
                                    else if (dr.Cells[2].Value.ToString() == "")
                                    {
                                        objAllotmentInfo.NoOfPeriods = 0;
                                        objAllotmentInfo.RemainingPeriods = 0;
                                    }
                                    else
                                    {
                                        objAllotmentInfo.NoOfPeriods = int.Parse(dr.Cells[2].Value.ToString());
                                        objAllotmentInfo.RemainingPeriods = int.Parse(dr.Cells[2].Value.ToString());
                                    }

                                    objAllotmentInfo.Charge = Convert.ToBoolean(dgvClassAllotment[dr.Cells[3].ColumnIndex, dr.Cells[3].RowIndex].Value);
                                    if (dr.Cells[4].Value == null)
                                    {
                                        objAllotmentInfo.LabDivisionId = "";
                                    }
                                    else if (dr.Cells[4].Value.ToString() == "")
                                    {
                                        objAllotmentInfo.LabDivisionId = "";
                                    }
                                    else
                                    {
                                        objAllotmentInfo.LabDivisionId = dr.Cells[4].Value.ToString();
                                    }

                                    if (dr.Cells[5].Value == null)
                                    {
                                        objAllotmentInfo.ContinousPeriods = 1;
                                    }
                                    else if (dr.Cells[5].Value.ToString() == "")
                                    {
                                        objAllotmentInfo.ContinousPeriods = 1;
                                    }
                                    else if (int.Parse(dr.Cells[5].Value.ToString()) == 0)
                                    {
                                        objAllotmentInfo.ContinousPeriods = 1;
                                    }
                                    else
                                    {
                                        objAllotmentInfo.ContinousPeriods = int.Parse(dr.Cells[5].Value.ToString());
                                    }

                                    if (dr.Cells[0].Value != null && dr.Cells[0].Value.ToString() != "")
                                    {
                                        objAllotmentInfo.SubjectId = dr.Cells[0].Value.ToString();
                                       

                                    }
                                    else
                                    {
                                        objAllotmentInfo.SubjectId = "";
                                        objAllotmentInfo.NoOfPeriods = 0;
                                        objAllotmentInfo.RemainingPeriods = 0;
                                        objAllotmentInfo.ContinousPeriods = 0;
                                        objAllotmentInfo.LabDivisionId = "";
                                    }
                                    objAllot = objAllotmentSP.AllotmentView(dr.Cells[6].Value.ToString());
                                    objAllotmentInfo.CombinedDetailsId = objAllot.CombinedDetailsId;
                                    objAllotmentInfo.BifurcationDetailsId = objAllot.BifurcationDetailsId;
                                    objAllotmentInfo.Description = "";
                                    objAllotmentSP.AllotmentEdit(objAllotmentInfo);
                                    RemoveTimetable();
                                }
                            }
                        }
                    }
                }
            }
        }


        #endregion

        #region "SaveTimetable"

        /// <summary>
        /// Adds empty timetable slots for each teacher on the grid, for every day in the class
        /// room's day settings. Slots are numbered from just above the teacher's highest period
        /// that day up to the day's period count.
        /// </summary>
        public void SaveTimetale()
        {
            TimeTableSP objTimeTableSP = new TimeTableSP();
            TimeTableInfo objTimeTableInfo = new TimeTableInfo();
            RoomDaySettingsSP objRoomDaySettingsSP = new RoomDaySettingsSP();
            DataTable dtblDayTable = new DataTable();
            if (strRoomId != "")
            {
                // Column 0 of the day table is the day id and column 1 the number of periods that
                // day.
                dtblDayTable = objRoomDaySettingsSP.ViewDayAndPeriodsByRoomID(strRoomId);
                int intMaxPeriod;
                if (dtblDayTable.Rows.Count != 0)
                {
                    string strTeacher;
                    foreach (DataGridViewRow dr in dgvClassAllotment.Rows)
                    {
                        // Any row with subject, teacher and period count counts, locked rows
                        // included.
                        if (dr.Cells[0].Value != null && dr.Cells[1].Value != null && dr.Cells[2].Value != null && dr.Cells[2].Value.ToString() != "")
                        {
                            strTeacher = dr.Cells[1].Value.ToString();
                            foreach (DataRow drDayTable in dtblDayTable.Rows)
                            {
                                intMaxPeriod = objTimeTableSP.MaxOfPeriodNoByDayAndTeacherIDs(strTeacher, drDayTable.ItemArray[0].ToString());
                                int intPeriods = int.Parse(drDayTable.ItemArray[1].ToString());

                                // A teacher with no periods that day gets every slot. Example: an
                                // 8-period day adds period numbers 8 down to 1.
                                if (intMaxPeriod == 0)
                                {
                                    for (int i = intPeriods; i > 0; i--)
                                    {
                                        objTimeTableInfo.TimetableId = objTimeTableSP.MaxOfTimetableId();
                                        objTimeTableInfo.TeacherId = strTeacher;
                                        objTimeTableInfo.DayId = drDayTable.ItemArray[0].ToString();
                                        objTimeTableInfo.PeriodNo = i;
                                        objTimeTableInfo.AllotmentId = "";
                                        objTimeTableInfo.SubjectId = "";
                                        objTimeTableInfo.LabDivisionId = "";
                                        objTimeTableInfo.DivisionId = "";
                                        objTimeTableInfo.CombinedMasterId = "";
                                        objTimeTableInfo.BifurcationMasterId = "";
                                        objTimeTableInfo.Lock = false;
                                        objTimeTableInfo.Block = false;
                                        objTimeTableInfo.Description = "";
                                        objTimeTableSP.TimetableAdd(objTimeTableInfo);
                                    }
                                }
                                else
                                {
                                    // Example: 8 periods with a highest existing period of 5 gives
                                    // 3, so period numbers 8, 7 and 6 are added; a highest period
                                    // of 8 or more adds nothing.
                                    int TotalPeriod = intPeriods - intMaxPeriod;
                                    if (TotalPeriod > 0)
                                    {
                                        for (int i = TotalPeriod; i > 0; i--)
                                        {
                                            objTimeTableInfo.TimetableId = objTimeTableSP.MaxOfTimetableId();
                                            objTimeTableInfo.TeacherId = strTeacher;
                                            objTimeTableInfo.DayId = drDayTable.ItemArray[0].ToString();
                                            objTimeTableInfo.PeriodNo = intMaxPeriod + i;
                                            objTimeTableInfo.AllotmentId = "";
                                            objTimeTableInfo.SubjectId = "";
                                            objTimeTableInfo.LabDivisionId = "";
                                            objTimeTableInfo.DivisionId = "";
                                            objTimeTableInfo.CombinedMasterId = "";
                                            objTimeTableInfo.BifurcationMasterId = "";
                                            objTimeTableInfo.Lock = false;
                                            objTimeTableInfo.Block = false;
                                            objTimeTableInfo.Description = "";
                                            objTimeTableSP.TimetableAdd(objTimeTableInfo);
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

        #region "SumOfTotalPeriods"

        /// <summary>
        /// Works out the class total as the sum of all grid period counts, minus the counts of rows
        /// with a bifurcation master id, plus the division's bifurcation periods from the database.
        /// It shows that total, sets inMax to the room's period capacity and returns false only
        /// when the total is above the capacity.
        /// </summary>
        public bool SumOfTotalPeriods()
        {
            bool blnNoOfPeriodExceed = true;
            RoomDaySettingsSP objDaySP = new RoomDaySettingsSP();
            AllotmentSP objAllotmentSp = new AllotmentSP();
            int intTotalPeriods = 0;
            int intNoPeriodsMinusCharge = 0;
            foreach (DataGridViewRow dr in dgvClassAllotment.Rows)
            {
                if (dr.Cells[2].Value != null)
                {
                    if (dr.Cells[2].Value.ToString() != "")
                    {
//Sum of total no of periods
                        int intNoOfPeriod = Convert.ToInt32(dr.Cells[2].Value);
                        intTotalPeriods = intTotalPeriods + intNoOfPeriod;
                    }
                }
                // Column 7 is the hidden BifurMastrID; those rows' periods are taken out here and
                // counted through the database sum below.
                if (dr.Cells[7].Value != null)
                {
                    if (dr.Cells[7].Value.ToString() != "")
                    {
                        int intPeriodNo = Convert.ToInt32(dr.Cells[2].Value);
                        intNoPeriodsMinusCharge = intNoPeriodsMinusCharge + intPeriodNo;
                    }
                }
            }
            // Example: rows of 5, 4 and 3 periods where the 3-period row has a bifurcation master
            // id, with a database bifurcation sum of 6, give 12 - 3 + 6 = 15.
            int intBifPeriodNos = objAllotmentSp.ViewSumOfBifurPeriodsByDivisionID(cmbClassName.SelectedValue.ToString());
            intTotalPeriods = intTotalPeriods - intNoPeriodsMinusCharge;
            intTotalPeriods = intTotalPeriods + intBifPeriodNos;
            lblTotals.Text = intTotalPeriods.ToString();
            if (strRoomId != "")
            {
                int intSumPeriods = objDaySP.ViewSumOfTotalPeriodsByRoomID(strRoomId);
                // inMax is updated only when the room id is set; otherwise it keeps its last
                // value.
                inMax = intSumPeriods;
                // Equal values are allowed. Example: a capacity of 15 with a total of 15 passes,
                // 16 fails.
                if (intSumPeriods < intTotalPeriods)
                {
                    blnNoOfPeriodExceed = false;
                }
            }
            return blnNoOfPeriodExceed;
        }

        #endregion

        #region "TextBoxCellEditControlKeyDown"

        /// <summary>
        /// Enter while a text cell is being edited moves on as Tab does.
        /// </summary>
        private void TextBoxCellEditControlKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{TAB}");
                
                e.Handled = true;
            }
        }
        #endregion

        #region "TextBoxCellEditControlKeyPress "

        /// <summary>
        /// Period count and continuous-period cells accept only digits; together with the column
        /// input limits of 2 and 1 characters this keeps them at 0 to 99 and 0 to 9.
        /// </summary>
        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            if (dgvClassAllotment.CurrentCell.ColumnIndex == 2 || dgvClassAllotment.CurrentCell.ColumnIndex == 5)
            {
                if (!char.IsNumber(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            // Backspace, character 8, is always let through even in the digit-only columns.
            if (e.KeyChar == (char)8)
            {
                e.Handled = false;
            }
        } 
        #endregion

        #region "TotalPeriodCalculateOfLab"

        /// <summary>
        /// Adds the database period sum that ViewSumOfTotalPeriodsByLabDivisionIDClassTwo returns
        /// for the current row's lab division and this class to the periods of every grid row using
        /// that lab, the current row included.
        /// </summary>
        public int TotalPeriodCalculateOfLab()
        {
            int intTotalPeriods = 0;
            AllotmentSP objAllotmentSP = new AllotmentSP();
            if (cmbClassName.SelectedIndex != -1)
            {
                // The current row's lab cell is read without a null check; the only caller checks
                // it first.
                intTotalPeriods = objAllotmentSP.ViewSumOfTotalPeriodsByLabDivisionIDClassTwo(dgvClassAllotment.CurrentRow.Cells[4].Value.ToString(), cmbClassName.SelectedValue.ToString());
                foreach (DataGridViewRow dr in dgvClassAllotment.Rows)
                {
                    if (dr.Cells[4].Value != null && dr.Cells[2].Value != null)
                    {
                        if (dr.Cells[4].Value.ToString() != "" && dr.Cells[2].Value.ToString() != "" && dgvClassAllotment.CurrentRow.Cells[4].Value.ToString() == dr.Cells[4].Value.ToString())
                        {
                            intTotalPeriods = intTotalPeriods + int.Parse(dr.Cells[2].Value.ToString()); 
                        }
                    }
                }
            }
            return intTotalPeriods;
        }

        #endregion

        #region "TotalPeriods"

        /// <summary>
        /// Updates lblTotals. For class rooms it follows the same sum as SumOfTotalPeriods without
        /// the capacity check; for other rooms it adds column 2 of the lab grid rows.
        /// </summary>
        public void TotalPeriods()
        {
            int periods;
            RoomDaySettingsSP objDaySP = new RoomDaySettingsSP();
            AllotmentSP objAllotSp = new AllotmentSP();
            int intTotalPeriods = 0;
            int intNoOfPeriodnMinusCBPeriod = 0;
            

            if (strRoomCategoryId == "1")
            {
                foreach (DataGridViewRow dr in dgvClassAllotment.Rows)
                {
                    if (dr.Cells[2].Value != null)
                    {
                        if (dr.Cells[2].Value.ToString() != "")
                        {
                            periods = Convert.ToInt32(dr.Cells[2].Value);
                            intTotalPeriods = intTotalPeriods + periods;
                        }
                    }
                    // Rows with a bifurcation master id are taken out of the grid sum and counted
                    // through the database bifurcation sum instead.
                    if (dr.Cells[7].Value != null && dr.Cells[2].Value != null)
                    {
                        if (dr.Cells[7].Value.ToString() != "" && dr.Cells[2].Value.ToString() != "")
                        {
                            int intPeriodNo = Convert.ToInt32(dr.Cells[2].Value);
                            intNoOfPeriodnMinusCBPeriod = intNoOfPeriodnMinusCBPeriod + intPeriodNo;
                        }
                    }
                }
                int intBifPeriodNos = objAllotSp.ViewSumOfBifurPeriodsByDivisionID(cmbClassName.SelectedValue.ToString());
                intTotalPeriods = intTotalPeriods - intNoOfPeriodnMinusCBPeriod;
                intTotalPeriods = intTotalPeriods + intBifPeriodNos;
            }
            else
            {
                // The lab grid is bound to a database table, so column 2 is whatever third column
                // that table has.
                foreach (DataGridViewRow dr in dgvClassAllotmentLab.Rows)
                {
                    if (dr.Cells[2].Value != null)
                    {
                        if (dr.Cells[2].Value.ToString() != "")
                        {
                            periods = Convert.ToInt32(dr.Cells[2].Value);
                            intTotalPeriods = intTotalPeriods + periods;
                        }
                    }
                }
            }
            lblTotals.Text = intTotalPeriods.ToString();
        }

        #endregion

        #region "TotalPeriodsOfLab"

        /// <summary>
        /// Checks that the lab room chosen on the current row still has room for its periods; when
        /// it does not, or the lab's room has no day settings, the lab cell is cleared and a
        /// message is shown.
        /// </summary>
        public void TotalPeriodsOfLab()
        {
            RoomDaySettingsSP objDaySP = new RoomDaySettingsSP();
            DivisionSP objDivSP = new DivisionSP();
            DivisionInfo objDivInfo = new DivisionInfo();
            AllotmentSP objAllotmentSP =new AllotmentSP();

            if (dgvClassAllotment.CurrentRow.Cells[2].Value != null  && dgvClassAllotment.CurrentRow.Cells[4].Value != null &&
                dgvClassAllotment.CurrentRow.Cells[2].Value.ToString() != "" && dgvClassAllotment.CurrentRow.Cells[4].Value.ToString() != "")
            {
                objDivInfo = objDivSP.DivisionView(dgvClassAllotment.CurrentRow.Cells[4].Value.ToString());
                // This local hides the field strRoomId, so checking the lab's room leaves the
                // class's room id unchanged.
                string strRoomId = objDivInfo.RoomId;
                int intSumPeriods = objDaySP.ViewSumOfTotalPeriodsByRoomID(strRoomId);
                // A capacity of 0 means the lab's room has no day settings.
                if (intSumPeriods != 0)
                {
                    int intTotalPeriods = TotalPeriodCalculateOfLab();

                    if (intSumPeriods < intTotalPeriods)
                    {
                        // The message shows what was left before this row. Example: capacity 30
                        // and total 34 with this row's 6 periods gives 30 - 34 + 6 = 2 periods
                        // left.
                        int intPeriodLeft = (intSumPeriods - intTotalPeriods) + (int.Parse(dgvClassAllotment.CurrentRow.Cells[2].Value.ToString()));
                        dgvClassAllotment.CurrentRow.Cells[4].Value = null;
                        XtraMessageBox.Show(objDivInfo.DivisionName + " has " + intPeriodLeft + " period left", "BRILARO TalviRio Time Table",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                }
                else
                {
                    XtraMessageBox.Show("Day settings not done for this lab","BRILARO TalviRio Time Table",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    dgvClassAllotment.CurrentRow.Cells[4].Value = null;
                }

            }

        }
        #endregion

        #region "TotalPeriodsOfTeacher"

        /// <summary>
        /// Returns true when any teacher on the grid would go over a nonzero MaxPeriods, and writes
        /// the codes of those teachers to strMaxPeridTeches for btnSave's message.
        /// </summary>
        public bool TotalPeriodsOfTeacher()
        {
            // One slot per grid row is always enough, since each row adds at most one teacher
            // code.
            string[] strTeacherCode = new string[dgvClassAllotment.Rows.Count];
            TeacherSP objTeacherSP = new TeacherSP();
            TeacherInfo objTeacherInfo = new TeacherInfo();
            AllotmentSP objAllotmentSP = new AllotmentSP();
            bool blnTeacherPeriodExceed = false;
            strMaxPeridTeches = "";
            int intTeachCount = 0;
            

            foreach (DataGridViewRow dr in dgvClassAllotment.Rows)
            {
                if (dr.Cells[2].Value != null && dr.Cells[1].Value != null && dr.Cells[2].Value.ToString() != "" && dr.Cells[1].Value.ToString() != "")
                {
                    string strTeacherId = dr.Cells[1].Value.ToString();

                    objTeacherInfo = objTeacherSP.TeacherView(strTeacherId);
                    // A MaxPeriods of 0 means no limit is checked for that teacher.
                    if (objTeacherInfo.MaxPeriods != 0)
                    {
                        // The database sum for this teacher leaves out the current class, as its
                        // arguments suggest, and the periods of every row on this grid for the
                        // same teacher are added to it.
                        int intPeriods = (objAllotmentSP.ViewSumOfTotalPeriodsByTeacherId(strTeacherId, cmbClassName.SelectedValue.ToString())) + SumOfGridPeriodsByTeacher(strTeacherId);
                        // Example: a limit of 30, a database sum of 20 and rows of 6 and 5 give
                        // 31, so the teacher is flagged.
                        if (objTeacherInfo.MaxPeriods < intPeriods)
                        {
                            bool blnFlag = false;
                            // A teacher on several rows is checked once per row, and this search
                            // keeps their code from being listed twice.
                            foreach (string strTeachCode in strTeacherCode)
                            {
                                if (strTeachCode == objTeacherInfo.TeacherCode)
                                {
                                    blnFlag = true;
                                    break;
                                }
                            }
                            if (blnFlag == false)
                            {
                                strTeacherCode[intTeachCount] = objTeacherInfo.TeacherCode;
                                intTeachCount++;
                
                            }
                            blnTeacherPeriodExceed = true;
                        }
                    }

                }
                
            }
            // The filled slots are joined in order with commas, for example "T1,T4"; empty slots
            // are skipped.
            foreach (string strTeachCode in strTeacherCode)
            {
                if (strTeachCode != null)
                {
                    if (strMaxPeridTeches == "")
                    {
                        strMaxPeridTeches = strTeachCode;
                    }
                    else
                    {
                        strMaxPeridTeches = strMaxPeridTeches + "," + strTeachCode;
                    }
                }
            }
            
            return blnTeacherPeriodExceed;
        }

        /// <summary>
        /// Sums the period counts of every grid row for the given teacher, locked rows included.
        /// </summary>
        private int SumOfGridPeriodsByTeacher(string strTeacherId)
        {
            int intSum = 0;
            foreach (DataGridViewRow row in dgvClassAllotment.Rows)
            {
                if (row.Cells[1].Value != null && row.Cells[2].Value != null &&
                    row.Cells[1].Value.ToString() == strTeacherId && row.Cells[2].Value.ToString() != "")
                {
                    intSum = intSum + int.Parse(row.Cells[2].Value.ToString());
                }
            }
            return intSum;
        }

        #endregion

        #endregion

        #region class DataGridViewEnter

        /// <summary>
        /// A DataGridView that treats Enter like a move to the next cell, starting a new row from
        /// the last cell and wrapping from the continuous-period column to the next row.
        /// </summary>
        public class DataGridViewEnter : DataGridView
        {
            protected override bool ProcessDataGridViewKey(KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Enter pressed while the grid itself has focus.
                    return ProcessRightKey(e.KeyData);
                }
                else
                {
                    return base.ProcessDataGridViewKey(e);
                }
            }

            /// <summary>
            /// Enter also reaches the grid through dialog-key processing, the path it takes while a
            /// cell editor is open, so both paths go through ProcessRightKey.
            /// </summary>
            protected override bool ProcessDialogKey(Keys keyData)
            {
                Keys key = (keyData & Keys.KeyCode);

                if (key == Keys.Enter)
                {
                    return ProcessRightKey(keyData);
                }
                else
                {
                    return base.ProcessDialogKey(keyData);
                }
            }

            /// <summary>
            /// Chooses where Enter moves. Read-only rows and other keys fall through to
            /// DataGridView's own right-arrow handling, which moves one cell right.
            /// </summary>
            public bool ProcessRightKey(Keys keyData)
            {
                Keys key = (keyData & Keys.KeyCode);

                if (key == Keys.Enter)
                {
                    if (!this.Rows[this.CurrentRow.Index].ReadOnly)
                    {
                        // On the last cell of the last row the edit is committed and a new record
                        // is added; this needs DataSource to be a BindingSource.
                        if (this.CurrentCell.ColumnIndex == this.ColumnCount - 1 && this.CurrentCell.RowIndex == this.RowCount - 1)
                        {
                            this.EndEdit();
                            ((BindingSource)this.DataSource).AddNew();

                            // The new record's row is last, so focus goes to its first cell.
                            this.CurrentCell = this.Rows[RowCount - 1].Cells[0];
                            return true;
                        }

                        // From column 5, the continuous-period column on the allotment grid, Enter
                        // jumps to the first cell of the next row when there is one.
                        if (this.CurrentCell.ColumnIndex == 5 && this.CurrentCell.RowIndex + 1 < RowCount)
                        {
                            this.CurrentCell = this.Rows[CurrentCell.RowIndex + 1].Cells[0];
                            return true;
                        }
                    }
                    // Any other Enter moves one cell right.
                    return base.ProcessRightKey(keyData);
                    
                    
                }
                else
                {
                    return base.ProcessRightKey(keyData);
                }
            }
        }

        #endregion
    }
}
