/*
 * Edits a lab bifurcation: a master record holding a class, a period count and a continuous-period
 * count, plus grid rows that each pair a teacher, a lab room and a subject. btnAdd_Click stages
 * rows after checking class and lab capacity through CheckPeriod and CheckLabMaxPeriod, and it
 * rejects a teacher or lab already used in another row. Choosing an id in cmbSearch loads a saved
 * master with its rows and sets isSearchEdit, which moves Add, Save and the key handlers onto
 * their edit paths. Save applies queued row deletions, writes master, detail and allotment
 * records, then adds timetable slots; Clear resets the shared flags.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ZalroTor.Module.TT;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.SqlServer.Management.Common;
namespace ZalroTor.Module.TT
{
    public partial class frmLabBifurcation : DevExpress.XtraEditors.XtraForm
    {
        #region "Declaration"
        /// <summary>
        /// Queue of detail ids for saved rows the user removed from the grid. CreatingDatatable
        /// gives it its one column at load, and DeleteLabBifurcationId appends to it from
        /// UserDeletingRow. DeleteSelectedLabbifuractionPeriodId removes those records on save and
        /// empties it. Clear and loading another search record also empty it, which drops the
        /// queued ids without touching the database.
        /// </summary>
        DataTable dbtlgrid = new DataTable();
        /// <summary>
        /// Shared result slot of CheckPeriod and CheckLabMaxPeriod, and both of them return it. A
        /// call that finds no day settings, or sees an empty combo, leaves it unchanged and so
        /// returns whatever the previous call stored, starting from 0.
        /// </summary>
        int inSumPeriod;
        /// <summary>
        /// Periods the class still has free, computed as capacity minus periods already allotted,
        /// and shown in the class's "periods left" messages. Branches that show the message before
        /// computing it display the value stored by an earlier check.
        /// </summary>
        int inSubPeriods = 0;
        /// <summary>
        /// Lab counterpart of inSubPeriods: lab capacity minus the periods already allotted to the
        /// lab. It is shown in the lab's "periods left" messages and is only updated on the paths
        /// that compute it.
        /// </summary>
        int inLabSubPeriod = 0;
        /// <summary>
        /// Result code of the selected-row edit path in btnAdd_Click. 0 lets the current row be
        /// overwritten, 1 marks a teacher clash, and 2 marks a lab clash or a period limit. Clear
        /// and a successful edit reset it to 0.
        /// </summary>
        int inRowSelectEditFlag = 0;
        /// <summary>
        /// Set by btnAdd_Click when a teacher clash, a lab clash or a period limit was found on the
        /// append paths; while it is true the row is not written. The handler resets it at its
        /// start.
        /// </summary>
        bool iscmbflag = false;
        /// <summary>
        /// True when the last CheckPeriod or CheckLabMaxPeriod call found no day settings.
        /// btnAdd_Click and txtNoOfPeriod_KeyDown then skip all their checks and write nothing.
        /// </summary>
        bool isdayset = false;
        /// <summary>
        /// True while a grid row of a loaded search record sits in the combos for editing.
        /// CellEnter and RowHeaderMouseClick set it. A finished edit or a row deletion clears it,
        /// so the next Add appends instead.
        /// </summary>
        bool isrowselet = false;
        /// <summary>
        /// Set after a search record loads, after a selected row is edited and after a row is
        /// deleted; the search-mode branches of CellEnter and RowHeaderMouseClick clear it. In
        /// btnAdd_Click's edit mode, a true value sends Add down the append path, as a false
        /// isrowselet does.
        /// </summary>
        bool isDelete = false;
        /// <summary>
        /// Stays false until Load has bound every combo. Because of this, the SelectedIndexChanged
        /// raised while FillSearchCombo first binds cmbSearch loads no record.
        /// </summary>
        bool isSearchCombo = false;
        /// <summary>
        /// True while the grid shows a saved bifurcation chosen in cmbSearch. It picks the edit
        /// branches in btnAdd_Click, SaveLabbifurcation, the combo key handlers and the grid
        /// handlers. Clear sets it back to false.
        /// </summary>
        bool isSearchEdit = false;
        /// <summary>
        /// Set when the user enters a row of a grid that is not a loaded search record, so the next
        /// Add overwrites the current row rather than appending. It is reset after that overwrite,
        /// by a deletion in new mode, and by Clear.
        /// </summary>
        bool isAddSame = false;
        /// <summary>
        /// Blocks dgvLabBifurcation_CellEnter from loading a row into the combos. UserDeletingRow
        /// sets it so the row that becomes current after a removal is not loaded. A mouse click on
        /// the grid or a navigation key clears it again.
        /// </summary>
        bool isCellEnter = false;
        #endregion
        #region "Constructor"
        public frmLabBifurcation()
        {
            // Builds the designer controls and wires their handlers; the combos stay empty until
            // frmLabBifurcation_Load fills them.
            InitializeComponent();
        }

        #endregion
        #region "Events"
        /// <summary>
        /// Validates the six entry fields and stages one teacher, lab and subject triple in the
        /// grid, without writing to the database. The class and lab capacities come from
        /// CheckPeriod and CheckLabMaxPeriod, and the allotted sums come from AllotmentSP; a
        /// teacher or lab may appear in only one row. With isSearchEdit set, the row either appends
        /// or overwrites the selected row; otherwise isAddSame chooses between appending and
        /// overwriting the current row. Every rejection shows a message and focuses the field to
        /// correct.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // True when the typed teacher code was not found; it stops the subject check and
            // everything after it.
            bool isFlag = false;
            // Cleared first so that a clash found by an earlier click does not block this one.
            iscmbflag = false;
            iscmbflag = false;
            // All six fields must be filled, and the trimmed teacher, lab and subject text is what
            // gets compared with the grid cells and stored in them. The continuous-period box is
            // optional here.
            if (txtBifurcationNo.Text != "" && cmbClass.Text != "" && txtNoOfPeriod.Text != "" && cmbTeacher.Text.Trim() != "" && cmbLabroom.Text.Trim() != "" && cmbsubject.Text.Trim() != "")
            {
                // These texts are the displayed codes and names, not ids; SaveLabbifurcation turns
                // them back into ids at save time.
                string strclass = cmbClass.Text;
                string strlab = cmbLabroom.Text.Trim();
                string strteacher = cmbTeacher.Text.Trim();
                string strsubject = cmbsubject.Text.Trim();

                SubjectInfo sif = new SubjectInfo();
                SubjectSP ssp = new SubjectSP();
                AllotmentSP als = new AllotmentSP();
                TeacherInfo tif = new TeacherInfo();
                TeacherSP tsp = new TeacherSP();
                LabBifurcationMasterInfo lif = new LabBifurcationMasterInfo();
                LabBifurcationMasterSP lsp = new LabBifurcationMasterSP();
                int intTeacherPeriod = 0;
                // Both checks write the shared inSumPeriod, so each result is copied out right
                // after its call. CheckLabMaxPeriod runs second and rewrites isdayset, so the test
                // below follows the lab's day settings. A missing class setting still shows its
                // own message.
                int intNoOfPeriods = CheckPeriod();
                int intLabNoOfPeriods = CheckLabMaxPeriod();
                // Without day settings there is no capacity to compare against, so nothing is
                // checked or added.
                if (isdayset == false)
                {
                    int intAfterPeriodSum = 0;
                    int intLabActualPeriod = 0;
                    int intLabAfterPeriodSum = 0;
                    int intLabSubPeriod = 0;
                    // Periods already allotted to the chosen class and to the chosen lab. The edit
                    // paths subtract this master's stored count from these sums before comparing.
                    int intViewSum = als.ViewSumOfTotalPeriodsByDivisionID(cmbClass.SelectedValue.ToString());
                    int intLabsSumTotalPeriods1 = als.ViewSumOfTotalPeriodsByLabDivisionID(cmbLabroom.SelectedValue.ToString());

                    // A period count of zero skips all checks and adds nothing; only the
                    // autocomplete reset at the end of this block still runs.
                    if (txtNoOfPeriod.Text != "" && txtNoOfPeriod.Text != "0")
                    {
                        if (strsubject != "")
                        {
                            if (strteacher != "")
                            {
                                // A true result is treated as the code existing. Since cmbTeacher
                                // accepts free typing, any other teacher text shows the message
                                // and reloads the teacher list.
                                if (tsp.CheckDuplicateTeacherCode(strteacher))
                                {
                                    isFlag = false;
                                }
                                else
                                {
                                    isFlag = true;
                                    DevExpress.XtraEditors.XtraMessageBox.Show("Select an existing teacher", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                    FillTeacherCombo();
                                    cmbTeacher.Focus();
                                    cmbTeacher.AutoCompleteMode = AutoCompleteMode.None;
                                }
                            }
                            // The subject is checked only after the teacher has passed, with the
                            // same reading that true means found; cmbsubject also accepts typed
                            // text.
                            if (!isFlag)
                            {
                                if (ssp.CheckDuplicateSubjectCode(strsubject) == false)
                                {
                                    DevExpress.XtraEditors.XtraMessageBox.Show("Select a valid subject", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                    FillSubjectCombo();
                                }
                                else
                                {
                                    int intRowSelectIndex;
                                    // Captured before any Rows.Add, so it is also the index that
                                    // the appended row receives.
                                    int intRowCount = dgvLabBifurcation.Rows.Count;
                                    // Edit mode: the grid holds a saved bifurcation loaded from
                                    // cmbSearch, and the master's stored period count takes part
                                    // in the capacity sums.
                                    if (isSearchEdit == true)
                                    {
                                        // Append path in edit mode, used when no row is selected
                                        // for editing or when one was just edited or deleted.
                                        if (isDelete == true || isrowselet == false)
                                        {
                                            if (intRowCount > 0)
                                            {
                                                // Each row is compared on teacher code (cell 1)
                                                // before lab (cell 2). The first hit shows its
                                                // message and stops, so a row that clashes on both
                                                // reports the teacher.
                                                foreach (DataGridViewRow row in dgvLabBifurcation.Rows)
                                                {
                                                    if (row.Cells[1].Value.ToString() == strteacher)
                                                    {
                                                        DevExpress.XtraEditors.XtraMessageBox.Show("Please select another teacher", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                        cmbTeacher.Focus();
                                                        iscmbflag = true;
                                                        break;
                                                    }
                                                    else if (row.Cells[2].Value.ToString() == strlab)
                                                    {
                                                        DevExpress.XtraEditors.XtraMessageBox.Show("Please select another lab", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                        cmbLabroom.Focus();
                                                        iscmbflag = true;
                                                        break;
                                                    }
                                                }
                                            }
                                            if (iscmbflag == false)
                                            {
                                                // Reloads the master chosen in cmbSearch. An
                                                // unchanged period count is already part of the
                                                // allotted sums, so it skips the capacity checks.
                                                lif = lsp.LabBifurcationMasterView(cmbSearch.SelectedValue.ToString());
                                                if (lif.NoOfPeriods == int.Parse(txtNoOfPeriod.Text))
                                                {
                                                    iscmbflag = false;
                                                }
                                                else
                                                {
                                                    // Worked example: capacity 40 and an allotted sum of
                                                    // 30, of which 4 are stored for this master, gives
                                                    // intLabActualPeriod 26. Entering 6 gives 32, which
                                                    // fits, and inSubPeriods becomes 14. Entering 16
                                                    // gives 42 and is refused.
                                                    if (intViewSum <= intNoOfPeriods)
                                                    {
                                                        intLabActualPeriod = intViewSum - lif.NoOfPeriods;
                                                        intTeacherPeriod = int.Parse(txtNoOfPeriod.Text);
                                                        intAfterPeriodSum = intLabActualPeriod + intTeacherPeriod;
                                                        inSubPeriods = intNoOfPeriods - intLabActualPeriod;
                                                        if (intAfterPeriodSum <= intNoOfPeriods)
                                                        {

                                                            // Lab example: lab capacity 30 and a lab sum of 24
                                                            // with 4 stored gives intLabSubPeriod 20. Entering 6
                                                            // gives 26, which fits, with inLabSubPeriod 10;
                                                            // entering 12 gives 32 and shows "10 periods left".
                                                            if (intLabsSumTotalPeriods1 <= intLabNoOfPeriods)
                                                            {
                                                                intLabSubPeriod = intLabsSumTotalPeriods1 - lif.NoOfPeriods;
                                                                intLabAfterPeriodSum = intLabSubPeriod + intTeacherPeriod;
                                                                inLabSubPeriod = intLabNoOfPeriods - intLabSubPeriod;

                                                                if (intLabAfterPeriodSum <= intLabNoOfPeriods)
                                                                {
                                                                    iscmbflag = false;
                                                                }
                                                                else
                                                                {
                                                                    DevExpress.XtraEditors.XtraMessageBox.Show(strlab + " has " + inLabSubPeriod + " periods left", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                                    txtNoOfPeriod.Focus();
                                                                    txtNoOfPeriod.Text = string.Empty;
                                                                    iscmbflag = true;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                DevExpress.XtraEditors.XtraMessageBox.Show(strlab + " has " + inLabSubPeriod + " periods left", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                                txtNoOfPeriod.Focus();
                                                                txtNoOfPeriod.Text = string.Empty;
                                                                iscmbflag = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            DevExpress.XtraEditors.XtraMessageBox.Show(strclass + " has " + inSubPeriods + " periods left", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                            txtNoOfPeriod.Focus();
                                                            txtNoOfPeriod.Text = string.Empty;
                                                            iscmbflag = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        DevExpress.XtraEditors.XtraMessageBox.Show(strclass + " has " + inSubPeriods + " periods left", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                        txtNoOfPeriod.Focus();
                                                        txtNoOfPeriod.Text = string.Empty;
                                                        iscmbflag = true;
                                                    }
                                                }
                                            }
                                            // The new row's cell 0 stays empty, which marks it as
                                            // unsaved: SaveLabbifurcation inserts such rows, and
                                            // CellEnter treats them as not yet stored.
                                            if (iscmbflag == false)
                                            {
                                                dgvLabBifurcation.Rows.Add();
                                                dgvLabBifurcation.Rows[intRowCount].Cells[1].Value = strteacher;
                                                dgvLabBifurcation.Rows[intRowCount].Cells[2].Value = strlab;
                                                dgvLabBifurcation.Rows[intRowCount].Cells[3].Value = strsubject;
                                                // Resetting the selections and texts readies the
                                                // combos for the next triple, and focus returns to
                                                // the teacher box.
                                                cmbLabroom.SelectedIndex = -1;
                                                cmbTeacher.SelectedIndex = -1;
                                                cmbsubject.SelectedIndex = -1;
                                                cmbTeacher.Text = "";
                                                cmbsubject.Text = "";
                                                cmbTeacher.Focus();
                                                cmbsubject.AutoCompleteMode = AutoCompleteMode.None;
                                            }
                                        }
                                        // Overwrite path for the row selected through CellEnter or
                                        // RowHeaderMouseClick. It is tested separately from the
                                        // append block above. A teacher or lab left unchanged from
                                        // the current row is allowed.
                                        if (isrowselet == true)
                                        {
                                            if (intRowCount > 0)
                                            {
                                                // Keeping the row's own teacher is never a clash;
                                                // any other match in the grid sets flag 1.
                                                if (dgvLabBifurcation.CurrentRow.Cells[1].Value.ToString() == strteacher)
                                                {
                                                    inRowSelectEditFlag = 0;
                                                }
                                                else
                                                {
                                                    // The loop breaks on the first match, so flag 1
                                                    // means some row already has this teacher and 0
                                                    // means none does. The current row cannot match
                                                    // here, because its teacher differs.
                                                    foreach (DataGridViewRow row in dgvLabBifurcation.Rows)
                                                    {
                                                        if (row.Cells[1].Value.ToString() == strteacher)
                                                        {
                                                            DevExpress.XtraEditors.XtraMessageBox.Show("Please select another teacher", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                            cmbTeacher.Focus();
                                                            inRowSelectEditFlag = 1;
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            inRowSelectEditFlag = 0;
                                                        }
                                                    }
                                                }
                                            }
                                            if (inRowSelectEditFlag == 0)
                                            {
                                                // Same rule for the lab, with clashes recorded as
                                                // flag 2; the teacher result must be 0 to get here.
                                                if (dgvLabBifurcation.CurrentRow.Cells[2].Value.ToString() == strlab)
                                                {
                                                    inRowSelectEditFlag = 0;
                                                }
                                                else if (intRowCount > 0)
                                                {
                                                    foreach (DataGridViewRow row in dgvLabBifurcation.Rows)
                                                    {
                                                        if (row.Cells[2].Value.ToString() == strlab)
                                                        {
                                                            DevExpress.XtraEditors.XtraMessageBox.Show("Please select another lab", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                            cmbLabroom.Focus();
                                                            inRowSelectEditFlag = 2;
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            inRowSelectEditFlag = 0;
                                                        }
                                                    }
                                                }
                                                if (inRowSelectEditFlag == 0)
                                                {
                                                    // Same capacity arithmetic as the append path above,
                                                    // with rejections recorded as flag 2 instead of
                                                    // iscmbflag.
                                                    lif = lsp.LabBifurcationMasterView(cmbSearch.SelectedValue.ToString());
                                                    if (lif.NoOfPeriods == int.Parse(txtNoOfPeriod.Text))
                                                    {
                                                        inRowSelectEditFlag = 0;
                                                    }
                                                    else
                                                    {
                                                        if (intViewSum <= intNoOfPeriods)
                                                        {
                                                            intLabActualPeriod = intViewSum - lif.NoOfPeriods;
                                                            intTeacherPeriod = int.Parse(txtNoOfPeriod.Text);
                                                            inSubPeriods = intNoOfPeriods - intLabActualPeriod;
                                                            intAfterPeriodSum = intLabActualPeriod + intTeacherPeriod;
                                                            if (intAfterPeriodSum <= intNoOfPeriods)
                                                            {

                                                                if (intLabsSumTotalPeriods1 <= intLabNoOfPeriods)
                                                                {
                                                                    intLabSubPeriod = intLabsSumTotalPeriods1 - lif.NoOfPeriods;
                                                                    intLabAfterPeriodSum = intLabSubPeriod + intTeacherPeriod;
                                                                    inLabSubPeriod = intLabNoOfPeriods - intLabSubPeriod;
                                                                    if (intLabAfterPeriodSum <= intLabNoOfPeriods)
                                                                    {
                                                                        inRowSelectEditFlag = 0;
                                                                    }
                                                                    else
                                                                    {
                                                                        DevExpress.XtraEditors.XtraMessageBox.Show(strlab + " has " + inLabSubPeriod + " periods left", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                                        txtNoOfPeriod.Focus();
                                                                        txtNoOfPeriod.Text = string.Empty;
                                                                        inRowSelectEditFlag = 2;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    DevExpress.XtraEditors.XtraMessageBox.Show(strlab + " has " + inLabSubPeriod + " periods left", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                                    txtNoOfPeriod.Focus();
                                                                    txtNoOfPeriod.Text = string.Empty;
                                                                    inRowSelectEditFlag = 2;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                DevExpress.XtraEditors.XtraMessageBox.Show(strclass + " has " + inSubPeriods + " periods left", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                                txtNoOfPeriod.Focus();
                                                                txtNoOfPeriod.Text = string.Empty;
                                                                inRowSelectEditFlag = 2;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            DevExpress.XtraEditors.XtraMessageBox.Show(strclass + " has " + inSubPeriods + " periods left", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                            txtNoOfPeriod.Focus();
                                                            txtNoOfPeriod.Text = string.Empty;
                                                            inRowSelectEditFlag = 2;
                                                        }
                                                    }
                                                }
                                            }

                                            if (inRowSelectEditFlag == 0)
                                            {
                                                // Writes over the selected row in place. Cell 0
                                                // keeps its detail id, so a saved row is later
                                                // updated rather than inserted.
                                                intRowSelectIndex = dgvLabBifurcation.CurrentRow.Index;
                                                dgvLabBifurcation.Rows[intRowSelectIndex].Cells[1].Value = strteacher;
                                                dgvLabBifurcation.Rows[intRowSelectIndex].Cells[2].Value = strlab;
                                                dgvLabBifurcation.Rows[intRowSelectIndex].Cells[3].Value = strsubject;
                                                cmbLabroom.SelectedIndex = -1;
                                                cmbTeacher.SelectedIndex = -1;
                                                cmbsubject.SelectedIndex = -1;
                                                cmbTeacher.Text = "";
                                                cmbsubject.Text = "";
                                                cmbsubject.AutoCompleteMode = AutoCompleteMode.None;
                                                cmbTeacher.Focus();
                                                cmbTeacher.SelectedIndex = -1;
                                                // Leaves selection mode so that the next Add
                                                // appends, until another row is entered.
                                                isDelete = true;
                                                isrowselet = false;
                                                inRowSelectEditFlag = 0;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // New-bifurcation path: the class's allotted sum already
                                        // exceeds its capacity, so nothing may be added.
                                        if (intViewSum > intNoOfPeriods)
                                        {
                                            DevExpress.XtraEditors.XtraMessageBox.Show(strclass + " has " + inSubPeriods + " periods left", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                            txtNoOfPeriod.Focus();
                                            txtNoOfPeriod.Text = string.Empty;
                                        }
                                        else
                                        {
                                            // Example: capacity 40 with 35 allotted gives
                                            // inSubPeriods 5. Entering 6 makes 41 and is refused
                                            // with "5 periods left", while entering 5 makes 40 and
                                            // passes.
                                            intTeacherPeriod = int.Parse(txtNoOfPeriod.Text);
                                            intAfterPeriodSum = intViewSum + intTeacherPeriod;
                                            inSubPeriods = intNoOfPeriods - intViewSum;
                                            if (intAfterPeriodSum > intNoOfPeriods)
                                            {
                                                DevExpress.XtraEditors.XtraMessageBox.Show(strclass + " has " + inSubPeriods + " periods left", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                txtNoOfPeriod.Focus();
                                                txtNoOfPeriod.Text = string.Empty;
                                            }
                                            else if (intLabsSumTotalPeriods1 > intLabNoOfPeriods)
                                            {
                                                DevExpress.XtraEditors.XtraMessageBox.Show(strlab + " has " + inLabSubPeriod + " periods left", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                txtNoOfPeriod.Focus();
                                                txtNoOfPeriod.Text = string.Empty;
                                            }
                                            else
                                            {
                                                // Example: lab capacity 30 with 28 allotted gives
                                                // inLabSubPeriod 2; entering 3 makes 31 and is
                                                // refused, and entering 2 passes.
                                                intLabAfterPeriodSum = intLabsSumTotalPeriods1 + intTeacherPeriod;
                                                inLabSubPeriod = intLabNoOfPeriods - intLabsSumTotalPeriods1;
                                                if (intLabAfterPeriodSum > intLabNoOfPeriods)
                                                {
                                                    DevExpress.XtraEditors.XtraMessageBox.Show(strlab + " has " + inLabSubPeriod + " periods left", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                    txtNoOfPeriod.Focus();
                                                    txtNoOfPeriod.Text = string.Empty;
                                                }
                                                else if (isAddSame == false)
                                                {
                                                    foreach (DataGridViewRow row in dgvLabBifurcation.Rows)
                                                    {
                                                        if (row.Cells[1].Value.ToString() == strteacher)
                                                        {
                                                            DevExpress.XtraEditors.XtraMessageBox.Show("Please select another teacher", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                            cmbTeacher.Focus();
                                                            iscmbflag = true;
                                                            break;
                                                        }
                                                        else if (row.Cells[2].Value.ToString() == strlab)
                                                        {
                                                            DevExpress.XtraEditors.XtraMessageBox.Show("Please select another lab", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                            cmbLabroom.Focus();
                                                            iscmbflag = true;
                                                            break;
                                                        }
                                                    }
                                                    if (iscmbflag == false)
                                                    {
                                                        dgvLabBifurcation.Rows.Add();
                                                        dgvLabBifurcation.Rows[intRowCount].Cells[1].Value = strteacher;
                                                        dgvLabBifurcation.Rows[intRowCount].Cells[2].Value = strlab;
                                                        dgvLabBifurcation.Rows[intRowCount].Cells[3].Value = strsubject;
                                                        cmbLabroom.SelectedIndex = -1;
                                                        cmbTeacher.SelectedIndex = -1;
                                                        cmbsubject.SelectedIndex = -1;
                                                        cmbTeacher.Text = "";
                                                        cmbsubject.Text = "";
                                                        cmbTeacher.Focus();
                                                        cmbsubject.AutoCompleteMode = AutoCompleteMode.None;

                                                    }
                                                }
                                                else
                                                {
                                                    // isAddSame path: a row of an unsaved grid was
                                                    // entered, so its values are replaced. The current
                                                    // row is skipped in the clash search, so it may keep
                                                    // its own teacher or lab.
                                                    if (intRowCount > 0)
                                                    {
                                                        iscmbflag = false;
                                                        foreach (DataGridViewRow row in dgvLabBifurcation.Rows)
                                                        {
                                                            if (row != dgvLabBifurcation.CurrentRow)
                                                            {
                                                                if (row.Cells[1].Value.ToString() == strteacher)
                                                                {
                                                                    DevExpress.XtraEditors.XtraMessageBox.Show("Please select another teacher", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                                    cmbTeacher.Focus();
                                                                    iscmbflag = true;
                                                                    break;
                                                                }
                                                                else if (row.Cells[2].Value.ToString() == strlab)
                                                                {
                                                                    DevExpress.XtraEditors.XtraMessageBox.Show("Please select another lab", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                                    cmbLabroom.Focus();
                                                                    iscmbflag = true;
                                                                    break;
                                                                }
                                                                else
                                                                {
                                                                    iscmbflag = false;
                                                                }
                                                            }
                                                        }
                                                        if (iscmbflag == false)
                                                        {
                                                            // Overwrites the current row in place, then drops
                                                            // isAddSame so that the following Add appends again.
                                                            intRowSelectIndex = dgvLabBifurcation.CurrentRow.Index;
                                                            dgvLabBifurcation.Rows[intRowSelectIndex].Cells[1].Value = strteacher;
                                                            dgvLabBifurcation.Rows[intRowSelectIndex].Cells[2].Value = strlab;
                                                            dgvLabBifurcation.Rows[intRowSelectIndex].Cells[3].Value = strsubject;
                                                            cmbLabroom.SelectedIndex = -1;
                                                            cmbTeacher.SelectedIndex = -1;
                                                            cmbsubject.SelectedIndex = -1;
                                                            cmbTeacher.Text = "";
                                                            cmbsubject.Text = "";
                                                            cmbsubject.AutoCompleteMode = AutoCompleteMode.None;
                                                            cmbTeacher.Focus();
                                                            cmbTeacher.SelectedIndex = -1;
                                                            isAddSame = false;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Autocomplete is switched off after each attempt; cmbTeacher_KeyDown
                        // turns it back on in one branch.
                        cmbTeacher.AutoCompleteMode = AutoCompleteMode.None;
                        cmbsubject.AutoCompleteMode = AutoCompleteMode.None;
                    }
                }
            }
            else
            {
                // Reached when any of the six required fields is empty; nothing is changed.
                DevExpress.XtraEditors.XtraMessageBox.Show("Incomplete details", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Discards the staged rows and queued deletions without writing anything; Clear also
        /// fetches the next master id.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// Closes only after the user confirms; staged grid rows that were not saved are lost.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Deletes the bifurcation chosen in cmbSearch from the database at once, children before
        /// parent: the allotments of each detail, then the details, then the master. With no search
        /// selection nothing happens. Afterwards the search list is rebuilt and the form is
        /// cleared.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (cmbSearch.Text != "")
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to delete?", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    LabBifurcationDetailsInfo lif = new LabBifurcationDetailsInfo();
                    LabBifurcationDetailsSP lsp = new LabBifurcationDetailsSP();
                    LabBifurcationMasterInfo lmai = new LabBifurcationMasterInfo();
                    LabBifurcationMasterSP lmas = new LabBifurcationMasterSP();
                    AllotmentSP als = new AllotmentSP();
                    DataTable dbt = new DataTable();
                    // The detail rows of the master. Their first column is the detail id, the same
                    // value the grid keeps in hidden cell 0.
                    dbt = lsp.LabBifurcationDetailsViewByMasterId(cmbSearch.SelectedValue.ToString());
                    if (dbt.Rows.Count != 0)
                    {
                        foreach (DataRow row in dbt.Rows)
                        {
                            // Allotments refer to details through their bifurcation detail id, so
                            // they are removed first.
                            als.AllotmentDeleteByBifurcationId(row.ItemArray[0].ToString());
                        }
                    }

                    // Removed after their allotments and before the master they belong to; all
                    // three calls use the search selection, not the grid.
                    lsp.LabBifurcationDetailsDeleteByMasterId(cmbSearch.SelectedValue.ToString());
                    lmas.LabBifurcationMasterDelete(cmbSearch.SelectedValue.ToString());
                    // Rebuilding the list drops the deleted id; Clear then resets the fields, the
                    // flags and the queued deletions.
                    FillSearchCombo();
                    Clear();

                }


            }
        }

        /// <summary>
        /// Persists the grid. It requires the period count, the class, the bifurcation number and
        /// at least two rows. A blank or zero continuous count means 1, and the period count must
        /// be at least that: 4 periods with 2 continuous saves, but 5 continuous is refused. Queued
        /// deletions run first, then the master, details and allotments, then the timetable slots;
        /// afterwards the search list is rebuilt and the form cleared. Any exception is shown as
        /// its full text and stops the remaining steps.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                LabBifurcationMasterSP lsp = new LabBifurcationMasterSP();
                DivisionSP dsp = new DivisionSP();
                RoomDaySettingsSP rsp = new RoomDaySettingsSP();
                // AllowUserToAddRows is off, so this counts only rows staged by Add or loaded from
                // a search.
                int intGridCount = dgvLabBifurcation.Rows.Count;
                if (txtNoOfPeriod.Text != "" && cmbClass.Text != "" && txtBifurcationNo.Text != "" && intGridCount > 0)
                {
                    // A single row is refused, because at least two entries are needed.
                    if (intGridCount == 1)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("Cannot save,Lab bifurcation  should contain atleast 2 entry", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                    else
                    {
                        int intContinuousPeriods = 0;
                        if (txtContinuousPeriod.Text == "" || txtContinuousPeriod.Text == "0")
                        {
                            intContinuousPeriods = 1;
                        }

                        else
                        {
                            intContinuousPeriods = int.Parse(txtContinuousPeriod.Text);

                        }
                        // Equal counts pass. The same rule is checked earlier, on Enter, by
                        // txtContinuousPeriod_KeyDown.
                        if (int.Parse(txtNoOfPeriod.Text) >= intContinuousPeriods)
                        {
                            // Queued removals go first, so the allotments of deleted rows are gone
                            // before the remaining rows are written.
                            DeleteSelectedLabbifuractionPeriodId();
                            SaveLabbifurcation();
                            // Reads the same grid rows as SaveLabbifurcation, so it must run
                            // before Clear, which empties the grid.
                            SaveTimetable();
                            FillSearchCombo();
                            Clear();
                            DevExpress.XtraEditors.XtraMessageBox.Show("Saved Successfully", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }
                        else
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Continuous period should be less than number of periods ", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            txtContinuousPeriod.Focus();
                            txtContinuousPeriod.Text = "";
                        }
                    }
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Incomplete details", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the data layer or from int.Parse land here, and every step after
                // the failing one is skipped.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Returns the capacity of the selected lab. The lab's division leads to its room, and
        /// RoomDaySettingsSP sums that room's period totals when day-settings rows exist. Without
        /// settings it shows a message, sets isdayset and returns the previous inSumPeriod. With
        /// empty lab text it returns that value without touching isdayset.
        /// </summary>
        public int CheckLabMaxPeriod()
        {
            RoomDaySettingsSP RdS = new RoomDaySettingsSP();
            DivisionSP DS = new DivisionSP();
            DivisionInfo DI = new DivisionInfo();
            DataTable dbt = new DataTable();
            if (cmbLabroom.Text != "")
            {
                // The combo value is a division id, while day settings are keyed on the room id
                // stored in that division.
                DI = DS.DivisionView(cmbLabroom.SelectedValue.ToString());
                if (cmbLabroom.Text != "")
                {
                    // Any row of day settings counts as set up, and only then is the sum read.
                    if (RdS.RoomDaySettingsViewByRoomId(DI.RoomId).Rows.Count > 0)
                    {
                        inSumPeriod = RdS.ViewSumOfTotalPeriodsByRoomID(DI.RoomId);
                        isdayset = false;
                    }
                    else
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("Day settings not done for this lab", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        isdayset = true;
                    }
                }
            }
            return inSumPeriod;
        }
        /// <summary>
        /// Class counterpart of CheckLabMaxPeriod. The class's division gives the room whose
        /// day-setting totals form the class capacity. It has the same message and isdayset
        /// handling and writes the same shared inSumPeriod.
        /// </summary>
        public int CheckPeriod()
        {
            RoomDaySettingsSP RdS = new RoomDaySettingsSP();
            DivisionSP DS = new DivisionSP();
            DivisionInfo DI = new DivisionInfo();
            DataTable dbt = new DataTable();
            if (cmbClass.Text != "")
            {
                DI = DS.DivisionView(cmbClass.SelectedValue.ToString());
                if (cmbClass.Text != "")
                {
                    if (RdS.RoomDaySettingsViewByRoomId(DI.RoomId).Rows.Count > 0)
                    {
                        inSumPeriod = RdS.ViewSumOfTotalPeriodsByRoomID(DI.RoomId);
                        isdayset = false;
                    }
                    else
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("Day settings not done for this class", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        isdayset = true;
                    }
                }
            }
            return inSumPeriod;
        }
        /// <summary>
        /// Returns the form to a new, empty bifurcation. Resetting cmbSearch can raise its
        /// SelectedIndexChanged, which clears the grid and loads nothing for empty text; the flags
        /// are reset after that. The class list is only deselected, not reloaded. txtBifurcationNo
        /// gets the next master id, which SaveLabbifurcation reads again at save time.
        /// </summary>
        public void Clear()
        {
            LabBifurcationMasterSP lmsp = new LabBifurcationMasterSP();
            FillTeacherCombo();
            FillSubjectCombo();
            FillLabCombo();
            cmbSearch.SelectedIndex = -1;
            dgvLabBifurcation.Rows.Clear();
            txtNoOfPeriod.Text = string.Empty;
            txtContinuousPeriod.Text = string.Empty;
            txtBifurcationNo.Text = lmsp.MaxOfBifurcationMasterId();
            isrowselet = false;
            isDelete = false;
            inRowSelectEditFlag = 0;
            isdayset = false;
            // Drops the queued deletions of saved rows, so they are never applied once the form is
            // cleared.
            dbtlgrid.Rows.Clear();
            cmbClass.SelectedIndex = -1;
            isAddSame = false;
            isSearchEdit = false;
            isCellEnter = false;
        }

        /// <summary>
        /// Enter moves along the entry order: bifurcation number, class, period count, continuous
        /// count, teacher, lab, subject, Add. Most steps advance only when their field has text.
        /// </summary>
        private void cmbClass_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && cmbClass.Text != "")
            {
                txtNoOfPeriod.Focus();
            }
        }

        /// <summary>
        /// Enter on the lab checks it against the grid before moving on. In each loop, focus goes
        /// to the subject for every row that does not match and back to the lab on the first match,
        /// which also breaks the loop. The final focus is therefore the lab when any row uses this
        /// lab, and the subject otherwise. An empty grid goes straight to the subject, and empty
        /// text does nothing.
        /// </summary>
        private void cmbLabroom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                String strlabnew = cmbLabroom.Text.Trim();
                if (strlabnew != "")
                {
                    {
                        if (dgvLabBifurcation.Rows.Count > 0)
                        {
                            if (isSearchEdit == false)
                            {
                                foreach (DataGridViewRow row in dgvLabBifurcation.Rows)
                                {
                                    if (row.Cells[2].Value.ToString() == strlabnew)
                                    {
                                        DevExpress.XtraEditors.XtraMessageBox.Show("Please select another lab", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                        cmbLabroom.Focus();
                                        break;
                                    }
                                    else
                                    {
                                        cmbsubject.Focus();
                                    }
                                }
                            }
                            else if (isrowselet == true)
                            {
                                if (dgvLabBifurcation.CurrentRow.Cells[2].Value.ToString() == strlabnew)
                                {
                                    cmbsubject.Focus();
                                }
                                else
                                {
                                    foreach (DataGridViewRow row in dgvLabBifurcation.Rows)
                                    {
                                        if (row.Cells[2].Value.ToString() == strlabnew)
                                        {
                                            DevExpress.XtraEditors.XtraMessageBox.Show("Please select another lab", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                            cmbLabroom.Focus();
                                            break;
                                        }
                                        else
                                        {
                                            cmbsubject.Focus();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                foreach (DataGridViewRow row in dgvLabBifurcation.Rows)
                                {
                                    if (row.Cells[2].Value.ToString() == strlabnew)
                                    {
                                        DevExpress.XtraEditors.XtraMessageBox.Show("Please select another lab", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                        cmbLabroom.Focus();
                                        break;
                                    }
                                    else
                                    {
                                        cmbsubject.Focus();
                                    }
                                }
                            }
                        }
                        else
                        {
                            cmbsubject.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the saved bifurcation picked in cmbSearch. The grid is cleared on every change,
        /// including the deselection done by Clear. Records load only after Load has finished and
        /// when the combo shows text. Queued deletions from the previous record are dropped.
        /// </summary>
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvLabBifurcation.Rows.Clear();
            LabBifurcationDetailsInfo lif = new LabBifurcationDetailsInfo();
            LabBifurcationDetailsSP lsp = new LabBifurcationDetailsSP();
            LabBifurcationMasterInfo lmai = new LabBifurcationMasterInfo();
            LabBifurcationMasterSP lmas = new LabBifurcationMasterSP();
            if (isSearchCombo == true && cmbSearch.Text != "")
            {
                dbtlgrid.Rows.Clear();
                lmai = lmas.LabBifurcationMasterView(cmbSearch.SelectedValue.ToString());
                txtBifurcationNo.Text = lmai.BifurcationMasterId;
                FillClassCombo();
                // DivisionId selects the matching class through the value member bound just above
                // by FillClassCombo.
                cmbClass.SelectedValue = lmai.DivisionId;
                txtContinuousPeriod.Text = lmai.ContinuousPeriods.ToString();
                txtNoOfPeriod.Text = lmai.NoOfPeriods.ToString();
                DataTable dbt = new DataTable();
                dbt = lsp.LabBifurcationDetailsViewByMasterId(cmbSearch.SelectedValue.ToString());
                FillLabCombo();
                FillSubjectCombo();
                FillTeacherCombo();
                // The grid was cleared above, so the n-th detail row lands at index n. Item 0 goes
                // to hidden cell 0, item 2 to the teacher cell, item 1 to the lab cell and item 3
                // to the subject cell.
                int intgridrow = 0;
                foreach (DataRow row in dbt.Rows)
                {

                    dgvLabBifurcation.Rows.Add();
                    dgvLabBifurcation.Rows[intgridrow].Cells[0].Value = row.ItemArray[0].ToString();
                    dgvLabBifurcation.Rows[intgridrow].Cells[1].Value = row.ItemArray[2].ToString();
                    dgvLabBifurcation.Rows[intgridrow].Cells[2].Value = row.ItemArray[1].ToString();
                    dgvLabBifurcation.Rows[intgridrow].Cells[3].Value = row.ItemArray[3].ToString();
                    intgridrow++;

                }

                // From here on, Add, Save and the key handlers take their edit branches. isDelete
                // being true makes Add append until a row is selected.
                isSearchEdit = true;
                isDelete = true;


            }

        }

        /// <summary>
        /// Enter on the subject only moves focus to Add; the subject code is validated in
        /// btnAdd_Click.
        /// </summary>
        private void cmbsubject_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnAdd.Focus();
            }
        }

        /// <summary>
        /// Enter on the teacher checks that the typed code exists and that no other grid row has
        /// it, then moves to the lab. As in the lab handler, focus is set per row inside the loops
        /// and the first match breaks, so focus ends on the teacher if any row clashes. In new
        /// mode, a row that does not match switches autocomplete off and back to SuggestAppend; the
        /// other paths leave it off.
        /// </summary>
        private void cmbTeacher_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TeacherInfo tif = new TeacherInfo();
                TeacherSP tsp = new TeacherSP();
                string strteachernew = cmbTeacher.Text.Trim();
                if (strteachernew != "")
                {
                    // False means the code is unknown, so the list is reloaded and focus stays on
                    // the teacher.
                    if (tsp.CheckDuplicateTeacherCode(strteachernew) == false)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("Select an existing teacher", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        FillTeacherCombo();
                        cmbTeacher.Focus();
                        cmbTeacher.AutoCompleteMode = AutoCompleteMode.None;
                    }
                    else
                    {
                        if (dgvLabBifurcation.Rows.Count > 0)
                        {
                            if (isSearchEdit == false)
                            {
                                foreach (DataGridViewRow row in dgvLabBifurcation.Rows)
                                {
                                    if (row.Cells[1].Value.ToString() == strteachernew)
                                    {
                                        DevExpress.XtraEditors.XtraMessageBox.Show("Please select another teacher", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                        cmbTeacher.Focus();
                                        cmbTeacher.AutoCompleteMode = AutoCompleteMode.None;
                                        break;
                                    }
                                    else
                                    {
                                        cmbLabroom.Focus();
                                        cmbTeacher.AutoCompleteMode = AutoCompleteMode.None;
                                        cmbTeacher.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                                    }
                                }
                            }
                            // Tested separately from the new-mode block above; that block does not
                            // change isSearchEdit, so at most one of the two runs.
                            if (isSearchEdit == true)
                            {
                                if (isrowselet == true)
                                {
                                    if (dgvLabBifurcation.Rows.Count > 0)
                                    {
                                        // Keeping the selected row's own teacher passes straight
                                        // to the lab.
                                        if (dgvLabBifurcation.CurrentRow.Cells[1].Value.ToString() == strteachernew)
                                        {
                                            cmbLabroom.Focus();
                                            cmbTeacher.AutoCompleteMode = AutoCompleteMode.None;
                                        }
                                        else
                                        {
                                            foreach (DataGridViewRow row in dgvLabBifurcation.Rows)
                                            {
                                                if (row.Cells[1].Value.ToString() == strteachernew)
                                                {
                                                    DevExpress.XtraEditors.XtraMessageBox.Show("Please select another teacher", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                    cmbTeacher.Focus();
                                                    cmbTeacher.AutoCompleteMode = AutoCompleteMode.None;
                                                    break;
                                                }
                                                else
                                                {
                                                    cmbLabroom.Focus();
                                                    cmbTeacher.AutoCompleteMode = AutoCompleteMode.None;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (DataGridViewRow row in dgvLabBifurcation.Rows)
                                    {
                                        if (row.Cells[1].Value.ToString() == strteachernew)
                                        {
                                            DevExpress.XtraEditors.XtraMessageBox.Show("Please select another teacher", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                            cmbTeacher.Focus();
                                            cmbTeacher.AutoCompleteMode = AutoCompleteMode.None;
                                            break;
                                        }
                                        else
                                        {
                                            cmbLabroom.Focus();
                                            cmbTeacher.AutoCompleteMode = AutoCompleteMode.None;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An empty grid cannot clash, so focus moves on.
                            cmbLabroom.Focus();
                            cmbTeacher.AutoCompleteMode = AutoCompleteMode.None;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Gives dbtlgrid its single column, and the name must match the one DeleteLabBifurcationId
        /// writes. Load calls it once; adding the same column name to a DataTable again throws.
        /// </summary>
        public void CreatingDatatable()
        {
            DataColumn dbcol = new DataColumn("Lab Bifurcation Id");
            dbtlgrid.Columns.Add(dbcol);
        }
        /// <summary>
        /// Queues a saved detail id for removal at the next save. The row is added before its value
        /// is set, and the assignment still lands because the row already belongs to the table.
        /// </summary>
        public void DeleteLabBifurcationId(string LabbifuractionId)
        {
            DataRow rowid = dbtlgrid.NewRow();
            dbtlgrid.Rows.Add(rowid);
            rowid["Lab Bifurcation Id"] = LabbifuractionId;
        }
        /// <summary>
        /// Applies the queued removals: for each id, its allotment first and then the detail
        /// record. The queue is emptied afterwards, even when it held nothing, so a later save does
        /// not repeat them.
        /// </summary>
        public void DeleteSelectedLabbifuractionPeriodId()
        {
            LabBifurcationDetailsSP lsp = new LabBifurcationDetailsSP();
            if (dbtlgrid.Rows.Count > 0)
            {
                foreach (DataRow row in dbtlgrid.Rows)
                {
                    new AllotmentSP().AllotmentDeleteByBifurcationId(row.ItemArray[0].ToString());
                    lsp.LabBifurcationDetailsDelete(row.ItemArray[0].ToString());
                }
            }
            dbtlgrid.Rows.Clear();
        }

        /// <summary>
        /// Loads the entered row into the combos for editing, unless isCellEnter blocks it. In a
        /// loaded search record, a saved row also reloads its master through the detail record, so
        /// the header fields match, and it sets isrowselet; an unsaved row only fills the combos.
        /// Outside search mode, the row fills the combos and sets isAddSame, so the next Add
        /// replaces it.
        /// </summary>
        private void dgvLabBifurcation_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (isCellEnter == false)
            {
                if (dgvLabBifurcation.Rows.Count > 0)
                {
                    if (isSearchEdit == true)
                    {
                        LabBifurcationDetailsInfo lif = new LabBifurcationDetailsInfo();
                        LabBifurcationDetailsSP lsp = new LabBifurcationDetailsSP();
                        LabBifurcationMasterInfo lmai = new LabBifurcationMasterInfo();
                        LabBifurcationMasterSP lmas = new LabBifurcationMasterSP();


                        // Cell 0 holds a detail id only for rows loaded from the database; rows
                        // added by Add leave it empty.
                        if (dgvLabBifurcation.CurrentRow.Cells[0].Value != null)
                        {
                            FillLabCombo();
                            FillSubjectCombo();
                            FillTeacherCombo();
                            // The class list is rebound before cmbClass.SelectedValue is set
                            // below.
                            FillClassCombo();
                            cmbTeacher.Text = dgvLabBifurcation.CurrentRow.Cells[1].Value.ToString();
                            cmbsubject.Text = dgvLabBifurcation.CurrentRow.Cells[3].Value.ToString();
                            cmbLabroom.Text = dgvLabBifurcation.CurrentRow.Cells[2].Value.ToString();

                            // The master is reached through the detail record rather than through
                            // cmbSearch, so the header fields follow the row's own master.
                            lif = lsp.LabBifurcationDetailsView(dgvLabBifurcation.CurrentRow.Cells[0].Value.ToString());
                            lmai = lmas.LabBifurcationMasterView(lif.BifurcationMasterId);
                            txtBifurcationNo.Text = lmai.BifurcationMasterId;
                            cmbClass.SelectedValue = lmai.DivisionId;
                            txtContinuousPeriod.Text = lmai.ContinuousPeriods.ToString();
                            txtNoOfPeriod.Text = lmai.NoOfPeriods.ToString();
                            isSearchEdit = true;
                            isrowselet = true;
                            isDelete = false;
                        }
                        else
                        {
                            // The row's teacher and lab cells must hold values before they are
                            // copied into the combos.
                            if (dgvLabBifurcation.CurrentRow.Cells[1].Value != null && dgvLabBifurcation.CurrentRow.Cells[2].Value != null && dgvLabBifurcation.CurrentRow.Cells[1].Value != null)
                            {
                                FillLabCombo();
                                FillSubjectCombo();
                                FillTeacherCombo();
                                cmbTeacher.Text = dgvLabBifurcation.CurrentRow.Cells[1].Value.ToString();
                                cmbsubject.Text = dgvLabBifurcation.CurrentRow.Cells[3].Value.ToString();
                                cmbLabroom.Text = dgvLabBifurcation.CurrentRow.Cells[2].Value.ToString();
                                isrowselet = true;
                                isSearchEdit = true;
                                isDelete = false;
                            }
                        }
                    }
                    else
                    {
                        // New mode: the entered row is loaded for replacement, and isAddSame makes
                        // the next Add overwrite the current row.
                        if (dgvLabBifurcation.CurrentRow.Cells[1].Value != null && dgvLabBifurcation.CurrentRow.Cells[2].Value != null && dgvLabBifurcation.CurrentRow.Cells[1].Value != null)
                        {
                            FillLabCombo();
                            FillSubjectCombo();
                            FillTeacherCombo();
                            cmbTeacher.Text = dgvLabBifurcation.CurrentRow.Cells[1].Value.ToString();
                            cmbsubject.Text = dgvLabBifurcation.CurrentRow.Cells[3].Value.ToString();
                            cmbLabroom.Text = dgvLabBifurcation.CurrentRow.Cells[2].Value.ToString();
                            isAddSame = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keys that move or confirm the selection turn CellEnter loading back on, undoing the
        /// block set by a deletion.
        /// </summary>
        private void dgvLabBifurcation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown)
            {
                isCellEnter = false;
            }
        }

        /// <summary>
        /// Any click on the grid turns CellEnter loading back on.
        /// </summary>
        private void dgvLabBifurcation_MouseClick(object sender, MouseEventArgs e)
        {
            isCellEnter = false;
        }

        /// <summary>
        /// Does the same loading as CellEnter's search-mode branch, but it is triggered by a row
        /// header click and has no isCellEnter guard. Outside search mode it does nothing.
        /// </summary>
        private void dgvLabBifurcation_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (isSearchEdit == true)
            {
                LabBifurcationDetailsInfo lif = new LabBifurcationDetailsInfo();
                LabBifurcationDetailsSP lsp = new LabBifurcationDetailsSP();
                LabBifurcationMasterInfo lmai = new LabBifurcationMasterInfo();
                LabBifurcationMasterSP lmas = new LabBifurcationMasterSP();
                if (dgvLabBifurcation.Rows.Count > 0)
                {
                    if (dgvLabBifurcation.CurrentRow.Cells[0].Value != null)
                    {
                        FillLabCombo();
                        FillSubjectCombo();
                        FillTeacherCombo();
                        FillClassCombo();
                        cmbTeacher.Text = dgvLabBifurcation.CurrentRow.Cells[1].Value.ToString();
                        cmbsubject.Text = dgvLabBifurcation.CurrentRow.Cells[3].Value.ToString();
                        cmbLabroom.Text = dgvLabBifurcation.CurrentRow.Cells[2].Value.ToString();

                        lif = lsp.LabBifurcationDetailsView(dgvLabBifurcation.CurrentRow.Cells[0].Value.ToString());
                        lmai = lmas.LabBifurcationMasterView(lif.BifurcationMasterId);
                        txtBifurcationNo.Text = lmai.BifurcationMasterId;
                        cmbClass.SelectedValue = lmai.DivisionId;
                        txtContinuousPeriod.Text = lmai.ContinuousPeriods.ToString();
                        txtNoOfPeriod.Text = lmai.NoOfPeriods.ToString();
                        isSearchEdit = true;
                        isrowselet = true;
                        isDelete = false;
                    }
                    else
                    {
                        FillLabCombo();
                        FillSubjectCombo();
                        FillTeacherCombo();
                        cmbTeacher.Text = dgvLabBifurcation.CurrentRow.Cells[1].Value.ToString();
                        cmbsubject.Text = dgvLabBifurcation.CurrentRow.Cells[3].Value.ToString();
                        cmbLabroom.Text = dgvLabBifurcation.CurrentRow.Cells[2].Value.ToString();
                        isrowselet = true;
                        isSearchEdit = true;
                        isDelete = false;

                    }
                }
            }
        }

        /// <summary>
        /// Runs when the user removes a row from the grid, before the row disappears. A saved row's
        /// detail id is queued in dbtlgrid and removed from the database only on the next save; an
        /// unsaved row just vanishes. Every path clears the combos and sets isCellEnter, so the row
        /// that becomes current is not loaded into them. In search mode Add returns to its append
        /// path; outside it, isAddSame and isSearchEdit are reset.
        /// </summary>
        private void dgvLabBifurcation_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (isSearchEdit == true)
            {
                if (dgvLabBifurcation.CurrentRow.Cells[0].Value != null)
                {
                    LabBifurcationDetailsInfo lif = new LabBifurcationDetailsInfo();
                    LabBifurcationDetailsSP lsp = new LabBifurcationDetailsSP();
                    // Queued, not deleted: leaving without saving keeps the record.
                    DeleteLabBifurcationId(dgvLabBifurcation.CurrentRow.Cells[0].Value.ToString());
                    isDelete = true;
                    isrowselet = false;
                    isCellEnter = true;
                    FillTeacherCombo();
                    FillLabCombo();
                    FillSubjectCombo();
                    cmbTeacher.SelectedIndex = -1;
                    cmbLabroom.SelectedIndex = -1;
                    cmbsubject.SelectedIndex = -1;
                }
                else
                {
                    isDelete = true;
                    isrowselet = false;
                    isCellEnter = true;
                    FillTeacherCombo();
                    FillLabCombo();
                    FillSubjectCombo();
                    cmbTeacher.SelectedIndex = -1;
                    cmbLabroom.SelectedIndex = -1;
                    cmbsubject.SelectedIndex = -1;

                }
            }
            else
            {
                isCellEnter = true;
                FillTeacherCombo();
                FillLabCombo();
                FillSubjectCombo();
                cmbTeacher.SelectedIndex = -1;
                cmbLabroom.SelectedIndex = -1;
                cmbsubject.SelectedIndex = -1;
                isAddSame = false;
                isSearchEdit = false;
            }

        }
        /// <summary>
        /// Binds the class divisions. Binding a ComboBox to a data source preselects its first
        /// item, so SelectedIndex -1 leaves no class chosen.
        /// </summary>
        public void FillClassCombo()
        {
            DivisionSP dsp = new DivisionSP();
            DataTable dbt = new DataTable();
            dbt = dsp.ViewAllDivisionInRoomCategoryClass();
            cmbClass.DataSource = dbt;
            cmbClass.DisplayMember = "Division";
            cmbClass.ValueMember = "Division Id";
            cmbClass.SelectedIndex = -1;
        }
        /// <summary>
        /// Same binding for lab divisions. btnAdd_Click stores the displayed division name, which
        /// SaveLabbifurcation maps back with DivisionIdIdReturnsByName.
        /// </summary>
        public void FillLabCombo()
        {
            DivisionSP dsp = new DivisionSP();
            DataTable dbt = new DataTable();
            dbt = dsp.ViewAllDivisionInRoomCategoryLab();
            cmbLabroom.DataSource = dbt;
            cmbLabroom.DisplayMember = "Division";
            cmbLabroom.ValueMember = "Division Id";
            cmbLabroom.SelectedIndex = -1;
        }
        /// <summary>
        /// Lists saved masters by id. Display and value use the same column, so
        /// cmbSearch.SelectedValue is the master id. Rebinding can raise SelectedIndexChanged, and
        /// callers after Load follow it with Clear.
        /// </summary>
        public void FillSearchCombo()
        {
            LabBifurcationMasterSP lsp = new LabBifurcationMasterSP();
            DataTable dbt = new DataTable();
            dbt = lsp.LabBifurcationMasterViewAll();
            cmbSearch.DataSource = dbt;
            cmbSearch.DisplayMember = "Bifucation Master Id";
            cmbSearch.ValueMember = "Bifucation Master Id";
            cmbSearch.SelectedIndex = -1;
        }
        /// <summary>
        /// The grid stores the displayed subject code, which SaveLabbifurcation turns back into an
        /// id with SubjectReturnsId.
        /// </summary>
        public void FillSubjectCombo()
        {
            SubjectSP sp = new SubjectSP();
            DataTable dbt = new DataTable();
            dbt = sp.SubjectViewAll();
            cmbsubject.DataSource = dbt;
            cmbsubject.DisplayMember = "Subject Code";
            cmbsubject.ValueMember = "Subject Id";
            cmbsubject.SelectedIndex = -1;
        }
        /// <summary>
        /// The teacher code displayed here is what btnAdd_Click validates and stores in cell 1, and
        /// what SaveLabbifurcation maps back to an id.
        /// </summary>
        public void FillTeacherCombo()
        {
            TeacherSP tsp = new TeacherSP();
            DataTable dbt = new DataTable();
            dbt = tsp.TeacherViewAll();
            cmbTeacher.DataSource = tsp.TeacherViewAll();
            cmbTeacher.DisplayMember = "Teacher Code";
            cmbTeacher.ValueMember = "Teacher Id";
            cmbTeacher.SelectedIndex = -1;
        }

        /// <summary>
        /// Fills the form in order: the next master id, the four entry combos, the search list,
        /// then the deletion queue's column. isSearchCombo turns true only after FillSearchCombo,
        /// so binding the search list loads no record. Errors are shown as their full text.
        /// </summary>
        private void frmLabBifurcation_Load(object sender, EventArgs e)
        {
            try
            {
                txtBifurcationNo.Text = new LabBifurcationMasterSP().MaxOfBifurcationMasterId();
                FillClassCombo();
                FillSubjectCombo();
                FillTeacherCombo();
                FillLabCombo();
                FillSearchCombo();
                CreatingDatatable();
                isdayset = false;
                isSearchCombo = true;
                isSearchEdit = false;

            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Escape closes the form after the same confirmation that Exit uses.
        /// </summary>
        private void frmLabBifurcation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.Close();
                }
            }
        }
        /// <summary>
        /// Writes the staged bifurcation. In new mode it takes a fresh master id and inserts the
        /// master; then, for every row with all three cells filled, it inserts a detail and a
        /// matching allotment. In edit mode it updates the master, inserts rows whose cell 0 is
        /// empty, and updates rows that have an id together with their allotment. Grid names and
        /// codes are mapped back to ids through DivisionSP, SubjectSP and TeacherSP. lif and aif
        /// are reused for every row, so each field is set again per row.
        /// </summary>
        public void SaveLabbifurcation()
        {
            LabBifurcationDetailsInfo lif = new LabBifurcationDetailsInfo();
            LabBifurcationDetailsSP lsp = new LabBifurcationDetailsSP();
            LabBifurcationMasterInfo lmai = new LabBifurcationMasterInfo();
            LabBifurcationMasterSP lmas = new LabBifurcationMasterSP();
            DivisionSP dsp = new DivisionSP();
            TeacherSP tsp = new TeacherSP();
            SubjectSP ssp = new SubjectSP();
            AllotmentSP asp = new AllotmentSP();
            AllotmentInfo aif = new AllotmentInfo();
            String strLabDivisionID = "";
            String strSubjectID = "";
            String strTeacherID = "";
            if (cmbClass.Text != "" && txtNoOfPeriod.Text != "")
            {
                string strbifid;
                // The two mode blocks are tested separately, but isSearchEdit does not change
                // between them, so only one runs.
                if (isSearchEdit == false)
                {
                    // The id is read again at save time, so the number shown after Clear or Load
                    // may be replaced.
                    txtBifurcationNo.Text = lmas.MaxOfBifurcationMasterId();
                    lmai.BifurcationMasterId = txtBifurcationNo.Text;
                    lmai.DivisionId = cmbClass.SelectedValue.ToString();
                    // A blank or zero continuous count is stored as 1, matching the rule
                    // btnSave_Click checked.
                    if (txtContinuousPeriod.Text == "0" || txtContinuousPeriod.Text == "")
                    {
                        lmai.ContinuousPeriods = 1;
                    }
                    else
                    {

                        lmai.ContinuousPeriods = int.Parse(txtContinuousPeriod.Text);
                    }

                    lmai.NoOfPeriods = int.Parse(txtNoOfPeriod.Text);
                    lmas.LabBifurcationMasterAdd(lmai);
                    foreach (DataGridViewRow row in dgvLabBifurcation.Rows)
                    {
                        // Rows missing a teacher, a lab or a subject are skipped.
                        if (row.Cells[1].Value != null && row.Cells[2].Value != null && row.Cells[3].Value != null)
                        {
                            // Read per row, after the previous row was inserted, so each row asks
                            // for the next id anew.
                            strbifid = lsp.MaxOfBifurcationDetailsId();
                            lif.BifurcationDetailsId = strbifid;
                            lif.BifurcationMasterId = txtBifurcationNo.Text;
                            strLabDivisionID = dsp.DivisionIdIdReturnsByName(row.Cells[2].Value.ToString());
                            lif.LabDivisionId = strLabDivisionID;
                            strSubjectID = ssp.SubjectReturnsId(row.Cells[3].Value.ToString());
                            lif.SubjectId = strSubjectID;
                            strTeacherID = tsp.TeacherIdIdReturnsByCode(row.Cells[1].Value.ToString());
                            lif.TeacherId = strTeacherID;
                            lif.Description = "";
                            // Allotment ids are fetched the same way, one per detail row.
                            aif.AllotmentId = asp.MaxOfAllotmentId();
                            aif.DivisionId = cmbClass.SelectedValue.ToString();
                            aif.SubjectId = strSubjectID;
                            aif.CombinedDetailsId = "";
                            // Links the allotment to its detail. btnDelete_Click and
                            // DeleteSelectedLabbifuractionPeriodId rely on this link when they
                            // delete by bifurcation id.
                            aif.BifurcationDetailsId = strbifid;
                            aif.TeacherId = strTeacherID;
                            aif.LabDivisionId = strLabDivisionID;
                            aif.Charge = false;
                            // Every row's allotment gets the master's full period count, and a new
                            // allotment starts with all of it remaining.
                            aif.NoOfPeriods = int.Parse(txtNoOfPeriod.Text);
                            aif.RemainingPeriods = int.Parse(txtNoOfPeriod.Text);
                            if (txtContinuousPeriod.Text == "0" || txtContinuousPeriod.Text == "")
                            {
                                aif.ContinousPeriods = 1;
                            }
                            else
                            {

                                aif.ContinousPeriods = int.Parse(txtContinuousPeriod.Text);
                            }


                            aif.Description = "";
                            // The detail is inserted before the allotment that refers to it.
                            lsp.LabBifurcationDetailsAdd(lif);
                            asp.AllotmentAdd(aif);
                        }
                    }
                }
                if (isSearchEdit == true)
                {
                    lmai.BifurcationMasterId = txtBifurcationNo.Text;
                    lmai.DivisionId = cmbClass.SelectedValue.ToString();
                    if (txtContinuousPeriod.Text == "0" || txtContinuousPeriod.Text == "")
                    {
                        lmai.ContinuousPeriods = 1;
                    }
                    else
                    {

                        lmai.ContinuousPeriods = int.Parse(txtContinuousPeriod.Text);
                    }
                    lmai.NoOfPeriods = int.Parse(txtNoOfPeriod.Text);
                    lmas.LabBifurcationMasterEdit(lmai);
                    foreach (DataGridViewRow row in dgvLabBifurcation.Rows)
                    {
                        // An empty cell 0 marks a row added during this edit session, and it is
                        // inserted like a new-mode row.
                        if (row.Cells[0].Value == null)
                        {
                            strbifid = lsp.MaxOfBifurcationDetailsId();
                            lif.BifurcationDetailsId = strbifid;
                            lif.BifurcationMasterId = txtBifurcationNo.Text;
                            strLabDivisionID = dsp.DivisionIdIdReturnsByName(row.Cells[2].Value.ToString());
                            lif.LabDivisionId = strLabDivisionID;
                            strSubjectID = ssp.SubjectReturnsId(row.Cells[3].Value.ToString());
                            lif.SubjectId = strSubjectID;
                            strTeacherID = tsp.TeacherIdIdReturnsByCode(row.Cells[1].Value.ToString());
                            lif.TeacherId = strTeacherID;
                            lif.Description = "";
                            aif.AllotmentId = asp.MaxOfAllotmentId();
                            aif.DivisionId = cmbClass.SelectedValue.ToString();
                            aif.SubjectId = strSubjectID;
                            aif.CombinedDetailsId = "";
                            aif.BifurcationDetailsId = strbifid;
                            aif.TeacherId = strTeacherID;
                            aif.LabDivisionId = strLabDivisionID;
                            aif.Charge = false;
                            aif.NoOfPeriods = int.Parse(txtNoOfPeriod.Text);
                            aif.RemainingPeriods = int.Parse(txtNoOfPeriod.Text);
                            if (txtContinuousPeriod.Text == "0" || txtContinuousPeriod.Text == "")
                            {
                                aif.ContinousPeriods = 1;
                            }
                            else
                            {
                                aif.ContinousPeriods = int.Parse(txtContinuousPeriod.Text);
                            }
                            aif.Description = "";
                            lsp.LabBifurcationDetailsAdd(lif);
                            asp.AllotmentAdd(aif);
                        }
                        else
                        {
                            if (row.Cells[0].Value != null)
                            {
                                lif.BifurcationDetailsId = row.Cells[0].Value.ToString();
                                lif.BifurcationMasterId = txtBifurcationNo.Text;
                                strLabDivisionID = dsp.DivisionIdIdReturnsByName(row.Cells[2].Value.ToString());
                                lif.LabDivisionId = strLabDivisionID;
                                strSubjectID = ssp.SubjectReturnsId(row.Cells[3].Value.ToString());
                                lif.SubjectId = strSubjectID;
                                strTeacherID = tsp.TeacherIdIdReturnsByCode(row.Cells[1].Value.ToString());
                                lif.TeacherId = strTeacherID;
                                lif.Description = "";
                                // The existing allotment is loaded so that its id and remaining
                                // count carry over into the update.
                                aif = asp.AllotmentViewByLabbifurcationDetailsId(row.Cells[0].Value.ToString());
                                aif.AllotmentId = aif.AllotmentId;
                                aif.DivisionId = cmbClass.SelectedValue.ToString();
                                aif.SubjectId = strSubjectID;
                                aif.CombinedDetailsId = "";
                                aif.BifurcationDetailsId = row.Cells[0].Value.ToString();
                                aif.TeacherId = strTeacherID;
                                aif.LabDivisionId = strLabDivisionID;
                                aif.Charge = false;
                                int intOldNoOfPeriods = aif.NoOfPeriods;
                                aif.NoOfPeriods = int.Parse(txtNoOfPeriod.Text);
                                int intRemainingPeriods = aif.RemainingPeriods;
                                // The remaining count moves by the change in the total, so periods
                                // already used stay used. Example: remaining 3, old total 4 and a
                                // new total of 5 gives 3 + (5 - 4) = 4.
                                int intNewRemainingPeriods = intRemainingPeriods + (int.Parse(txtNoOfPeriod.Text) - intOldNoOfPeriods);
                                aif.RemainingPeriods = intNewRemainingPeriods;
                                if (txtContinuousPeriod.Text == "0" || txtContinuousPeriod.Text == "")
                                {
                                    aif.ContinousPeriods = 1;
                                }
                                else
                                {
                                    aif.ContinousPeriods = int.Parse(txtContinuousPeriod.Text);
                                }
                                aif.Description = "";
                                lsp.LabBifurcationDetailsEdit(lif);
                                asp.AllotmentEdit(aif);
                            }

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Gives each teacher in the grid empty timetable slots for every period of every day
        /// configured for the class's room. For each teacher and day it reads the highest period
        /// number already stored. With none stored, it adds periods from the day's count down to 1;
        /// otherwise it adds only the numbers above the highest. Example: 6 periods with none
        /// stored adds 6 down to 1, and a highest of 6 or more adds nothing. Slots carry only
        /// teacher, day and period.
        /// </summary>
        public void SaveTimetable()
        {
            TimeTableSP tsp = new TimeTableSP();
            TimeTableInfo tif = new TimeTableInfo();
            RoomDaySettingsSP rsp = new RoomDaySettingsSP();
            DivisionSP dsp = new DivisionSP();
            DivisionInfo div = new DivisionInfo();
            DataTable dbt = new DataTable();
            TeacherSP trsp = new TeacherSP();
            if (cmbClass.Text != "")
            {
                // Rows need a teacher and a lab. The class room and its days are looked up again
                // for each row.
                foreach (DataGridViewRow rows in dgvLabBifurcation.Rows)
                {
                    if (rows.Cells[1].Value != null && rows.Cells[2].Value != null)
                    {

                        div = dsp.DivisionView(cmbClass.SelectedValue.ToString());
                        dbt = rsp.ViewDayAndPeriodsByRoomID(div.RoomId);
                        if (dbt.Rows.Count != 0)
                        {
                            foreach (DataRow row in dbt.Rows)
                            {
                                // Day rows give the day id in column 0 and the period count in
                                // column 1.
                                String strTeacherID = trsp.TeacherIdIdReturnsByCode(rows.Cells[1].Value.ToString());
                                int MaxPeriodNo = tsp.MaxOfPeriodNoByDayAndTeacherIDs(strTeacherID, row.ItemArray[0].ToString());
                                int intPeriods = int.Parse(row.ItemArray[1].ToString());
                                if (MaxPeriodNo == 0)
                                {
                                    // Counts down, so the highest period is inserted first.
                                    for (int i = intPeriods; i > 0; i--)
                                    {
                                        tif.TimetableId = tsp.MaxOfTimetableId();
                                        tif.TeacherId = strTeacherID;
                                        tif.DayId = row.ItemArray[0].ToString();
                                        tif.PeriodNo = i;
                                        tif.AllotmentId = "";
                                        tif.SubjectId = "";
                                        tif.LabDivisionId = "";
                                        tif.DivisionId = "";
                                        tif.CombinedMasterId = "";
                                        tif.BifurcationMasterId = "";
                                        tif.Lock = false;
                                        tif.Block = false;
                                        tif.Description = "";
                                        tsp.TimetableAdd(tif);
                                    }
                                }
                                else
                                {
                                    // Only the missing periods are added. Example: 8 periods with
                                    // 5 existing gives intMissingPeriods 3 and adds 8, 7 and 6.
                                    int intMissingPeriods = intPeriods - MaxPeriodNo;
                                    if (intMissingPeriods > 0)
                                    {
                                        for (int i = intMissingPeriods; i > 0; i--)
                                        {
                                            tif.TimetableId = tsp.MaxOfTimetableId();
                                            tif.TeacherId = strTeacherID;
                                            tif.DayId = row.ItemArray[0].ToString();
                                            tif.PeriodNo = MaxPeriodNo + i;
                                            tif.AllotmentId = "";
                                            tif.SubjectId = "";
                                            tif.LabDivisionId = "";
                                            tif.DivisionId = "";
                                            tif.CombinedMasterId = "";
                                            tif.BifurcationMasterId = "";
                                            tif.Lock = false;
                                            tif.Block = false;
                                            tif.Description = "";
                                            tsp.TimetableAdd(tif);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enter moves to the class only when a bifurcation number is present.
        /// </summary>
        private void txtBifurcationNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && txtBifurcationNo.Text != "")
            {
                cmbClass.Focus();
            }
        }

        /// <summary>
        /// Enter checks the continuous count against the period count. intContinuousPeriod holds
        /// the period count and inNoOfPeriod holds the continuous count. Example: 4 periods with 5
        /// continuous clears the box and keeps focus there, while 4 with 4 moves to the teacher.
        /// </summary>
        private void txtContinuousPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && txtContinuousPeriod.Text != "" && txtNoOfPeriod.Text != "")
            {
                int intContinuousPeriod = int.Parse(txtNoOfPeriod.Text);
                int inNoOfPeriod = int.Parse(txtContinuousPeriod.Text);
                if (intContinuousPeriod < inNoOfPeriod)
                {
                    txtContinuousPeriod.Focus();
                    txtContinuousPeriod.Text = "";
                }
                else
                {
                    cmbTeacher.Focus();
                }

            }
        }

        private void txtContinuousPeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only the character codes of '0' to '9' (48 to 57) and backspace (8); every
            // other typed key is swallowed.
            if ((e.KeyChar > 47 && e.KeyChar < 58) || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter pre-checks the class capacity for the period count, like btnAdd_Click but without
        /// the lab checks. New mode compares the class's allotted sum plus the entry against the
        /// capacity. Edit mode first subtracts the stored count of the master in cmbSearch, and an
        /// unchanged count passes directly. Passing moves focus to the continuous count; failing
        /// shows the periods left and clears the box.
        /// </summary>
        private void txtNoOfPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && txtNoOfPeriod.Text != "")
            {
                LabBifurcationMasterSP lmas = new LabBifurcationMasterSP();
                LabBifurcationMasterInfo lmai = new LabBifurcationMasterInfo();
                AllotmentSP als = new AllotmentSP();
                DataTable dbtComboClass = new DataTable();
                if (cmbClass.Text != "")
                {
                    string strclass = cmbClass.Text;
                    int intNoOfPeriods = CheckPeriod();
                    // Skipped when the class has no day settings, since CheckPeriod has already
                    // shown why.
                    if (isdayset == false)
                    {

                        int intTeacherPeriod = 0;
                        int intActualPeriod = 0;
                        int intAfterPeriodSum = 0;
                        int intViewSum = als.ViewSumOfTotalPeriodsByDivisionID(cmbClass.SelectedValue.ToString());

                        if (isSearchEdit == false)
                        {
                            if (txtNoOfPeriod.Text != "")
                            {
                                intTeacherPeriod = int.Parse(txtNoOfPeriod.Text);
                                // Example: capacity 40 with 36 allotted gives 4 left, so entering
                                // 5 makes 41 and is refused.
                                if (intViewSum <= intNoOfPeriods)
                                {
                                    inSubPeriods = intNoOfPeriods - intViewSum;
                                    intAfterPeriodSum = intViewSum + intTeacherPeriod;
                                    if (intAfterPeriodSum <= intNoOfPeriods)
                                    {
                                        txtContinuousPeriod.Focus();
                                    }
                                    else
                                    {
                                        DevExpress.XtraEditors.XtraMessageBox.Show(strclass + " has " + inSubPeriods + " periods left", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                        txtNoOfPeriod.Focus();
                                        txtNoOfPeriod.Text = "";
                                    }
                                }
                                else
                                {
                                    DevExpress.XtraEditors.XtraMessageBox.Show(strclass + " has " + inSubPeriods + " periods left", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                    txtNoOfPeriod.Focus();
                                    txtNoOfPeriod.Text = "";
                                }
                            }
                        }
                        else if (cmbSearch.Text != "")
                        {
                            lmai = lmas.LabBifurcationMasterView(cmbSearch.SelectedValue.ToString());
                            if (lmai.NoOfPeriods == int.Parse(txtNoOfPeriod.Text))
                            {
                                txtContinuousPeriod.Focus();
                            }
                            else
                            {
                                if (intViewSum <= intNoOfPeriods)
                                {
                                    // Example: 36 allotted with 6 stored for this master leaves
                                    // 30. Entering 8 makes 38 of 40, which passes, with
                                    // inSubPeriods 10.
                                    intActualPeriod = intViewSum - lmai.NoOfPeriods;
                                    intTeacherPeriod = int.Parse(txtNoOfPeriod.Text);
                                    intAfterPeriodSum = intActualPeriod + intTeacherPeriod;
                                    inSubPeriods = intNoOfPeriods - intActualPeriod;
                                    if (intAfterPeriodSum <= intNoOfPeriods)
                                    {
                                        txtContinuousPeriod.Focus();
                                    }
                                    else
                                    {
                                        DevExpress.XtraEditors.XtraMessageBox.Show(strclass + " has " + inSubPeriods + " periods left", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                        txtNoOfPeriod.Focus();
                                        txtNoOfPeriod.Text = "";
                                    }
                                }
                                else
                                {
                                    DevExpress.XtraEditors.XtraMessageBox.Show(strclass + " has " + inSubPeriods + " periods left", "BRILARO TalviRio Time Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                    txtNoOfPeriod.Focus();
                                    txtNoOfPeriod.Text = "";
                                }
                            }
                        }
                    }
                }
            }
        }

        private void txtNoOfPeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter of digits and backspace as the continuous box, so typed input here is
            // limited to digits.
            if ((e.KeyChar > 47 && e.KeyChar < 58) || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void groupControl2_Paint(object sender, PaintEventArgs e)
        {

        }
        #endregion
    }
}
