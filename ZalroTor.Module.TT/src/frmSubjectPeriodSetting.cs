/*
 * Edits how many periods each subject gets in each class. The grid holds one row per class and
 * subject: a hidden stored id in column 0, then the class name, the subject code and the period
 * count. Picking a class loads its stored rows. Add checks the typed subject, rejects a subject
 * already listed for the class and compares the class total with the maximum from its room day
 * settings, but changes only the grid. Rows the user deletes are queued as ids in dbtlgrid; Save
 * applies those deletions, updates rows that have an id, inserts rows that lack one, then reloads
 * the class. Boolean fields shared by the handlers decide whether entering a row copies it into
 * the editors and whether Add inserts a row or overwrites one.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    public partial class frmSubjectPeriodSetting : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Only builds the controls; the grid and the combo boxes are filled later by the Load
        /// handler.
        /// </summary>
        public frmSubjectPeriodSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Enter moves focus to Add only when a period count has been typed, so an empty box keeps
        /// the focus.
        /// </summary>
        private void txtNoOfPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && txtNoOfPeriod.Text != "")
            {
                btnAdd.Focus();
            }
        }

        /// <summary>
        /// Adds a new grid row when isRowSelected is false, or overwrites the row that was copied
        /// into the editors when it is true. Nothing is written to the store here; Save does that.
        /// Each path must pass three checks in order: the subject is known, it is not already
        /// listed for the class, and the new class total fits the maximum.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try {
                if (txtNoOfPeriod.Text != "" && cmbSubject.Text != "" && cmbClassName.Text != "")
                {
                    SubjectInfo objSubjectInfo = new SubjectInfo();
                    SubjectSP objSubjectSP = new SubjectSP();
                    string strSubject = cmbSubject.Text.Trim();
                    // isSubject is set by a successful check and cleared when a row is written.
                    // An invalid subject shows the message and clears the flag.
                    if (strSubject != "")
                    {
                        // A true result is taken to mean the typed code matches a stored subject,
                        // so only then may a row be written.
                        bool isDuplicateSubjectCode = objSubjectSP.CheckDuplicateSubjectCode(strSubject);
                        if (isDuplicateSubjectCode)
                        {
                            isSubject = true;
                        }
                        else
                        {
                            isSubject = false;
                            XtraMessageBox.Show("Select a valid subject", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Rebinding the subject list also sets its SelectedIndex to -1, which
                            // clears the invalid text before focus returns to it.
                            FillSubjectCombo();
                            cmbSubject.Focus();
                        }

                    }
                    if (isSubject )
                    {
                        // A count of zero passes no further and shows no message. Text that
                        // int.Parse cannot read throws, and the catch at the end shows the
                        // exception text.
                        if (isSubject && int.Parse(txtNoOfPeriod.Text) != 0)
                        {
                            if (isRowSelected == false)
                            {
                                // Read before Rows.Add. AllowUserToAddRows is false, so there is
                                // no trailing blank row and the old count becomes the new row's
                                // index: with 3 rows, the new row is Rows[3].
                                int intRows = dgvSubjectperiod.Rows.Count;
                                issubjectexistentence = SubjectExistence(strSubject);
                                if (issubjectexistentence == false)
                                {
                                    // Returns 0 when the count fits and 1 when it would exceed the
                                    // maximum. When it rejects, it has already shown its own
                                    // message and emptied txtNoOfPeriod.
                                    int intPeriod = Checkingperiod();
                                    // Checkingperiod empties txtNoOfPeriod when the total would be
                                    // exceeded, and CheckPeriodMax empties it when the class has
                                    // no maximum set. Checking the text again stops a row from
                                    // being written in either case, even though Checkingperiod
                                    // returns 0 when no maximum exists.
                                    if (txtNoOfPeriod.Text != "")
                                    {
                                        if (intPeriod == 0)
                                        {
                                            // Cell 0 is left empty. Save uses that empty id to
                                            // tell a new row, which it inserts, from a stored row,
                                            // which it updates.
                                            dgvSubjectperiod.Rows.Add();
                                            dgvSubjectperiod.Rows[intRows].Cells[1].Value = cmbClassName.Text;
                                            dgvSubjectperiod.Rows[intRows].Cells[2].Value = strSubject;
                                            dgvSubjectperiod.Rows[intRows].Cells[3].Value = txtNoOfPeriod.Text;
                                            cmbSubject.Text = "";
                                            cmbSubject.Focus();
                                            cmbSubject.SelectedIndex = -1;
                                            txtNoOfPeriod.Text = "";
                                            // Resetting both flags means the next Add appends a
                                            // row and must check the subject again.
                                            isRowSelected = false;
                                            isSubject = false;
                                            
                                        }
                                        else
                                        {
                                            XtraMessageBox.Show("Exceeded total period limit", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            txtNoOfPeriod.Focus();
                                        }
                                    }
                                }
                                else
                                {
                                    XtraMessageBox.Show("Already exist", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    cmbSubject.Focus();
                                }
                            }
                            // Overwrites the selected row only while it belongs to the class now
                            // chosen in the combo; otherwise nothing happens and no message is
                            // shown.
                            if (isRowSelected == true && dgvSubjectperiod.CurrentRow != null)
                            {
                                if (dgvSubjectperiod.CurrentRow.Cells[1].Value.ToString() == cmbClassName.Text)
                                {
                                    issubjectexistentence = SubjectExistence(strSubject);
                                    if (issubjectexistentence == false)
                                    {
                                        int intPeriod = Checkingperiod();
                                        if (txtNoOfPeriod.Text != "")
                                        {
                                            if (intPeriod == 0)
                                            {
                                                // The row keeps its id in cell 0, so Save updates
                                                // the stored record instead of inserting a second
                                                // one.
                                                int intRows = dgvSubjectperiod.CurrentRow.Index;
                                                dgvSubjectperiod.Rows[intRows].Cells[1].Value = cmbClassName.Text;
                                                dgvSubjectperiod.Rows[intRows].Cells[2].Value = strSubject;
                                                dgvSubjectperiod.Rows[intRows].Cells[3].Value = txtNoOfPeriod.Text;
                                                cmbSubject.Text = "";
                                                cmbSubject.Focus();
                                                cmbSubject.SelectedIndex = -1;
                                                txtNoOfPeriod.Text = "";
                                                isRowSelected = false;
                                                isSubject = false;
                                            }
                                            else
                                            {
                                                XtraMessageBox.Show("Exceeded total period limit", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                txtNoOfPeriod.Focus();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        XtraMessageBox.Show("Already exist", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        cmbSubject.Focus();
                                    }
                                }
                            }

                        }
                    }
                }
                else
                {
                    // Reached when any of the class, subject or period boxes is empty.
                    XtraMessageBox.Show("Incomplete details", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information); 
                }
            }catch (Exception ex) { XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }

        /// <summary>
        /// Gives dbtlgrid its single "Subject Period Id" column. It runs once from Load and must
        /// run before DeleteSubjectPeriodId writes to that column; adding the same column name a
        /// second time throws.
        /// </summary>
        public void CreatingDatatable()
        {
            DataColumn workCol = new DataColumn("Subject Period Id");
            dbtlgrid.Columns.Add(workCol);
        }

        /// <summary>
        /// Sums the period counts of grid rows whose class cell equals the chosen class, adds the
        /// typed count and compares the result with CheckPeriodMax. It returns 0 to allow the
        /// change and 1 to reject it, and it updates lblTotal along the way. Example for a new row:
        /// the maximum is 40, the class rows sum to 35 and 6 is typed; 41 &gt; 40, so a message is
        /// shown, the box is emptied and 1 is returned.
        /// </summary>
        public int Checkingperiod()
        {
            // These are fields, so they are reset on every call to keep earlier sums out of this
            // one.
            isPeriod = 0;
            isSumOfperiods = 0;
            int isSumOfNewPeriod = 0;
            int isSumOfExistencePeriod = 0;
            int intTotalperiod = 0;
            // Must run before the isDayset test, because CheckPeriodMax is what sets isDayset.
            intTotalperiod = CheckPeriodMax();
            // When no maximum is set, no sum is computed and 0 is returned; callers rely on the
            // emptied text box to stop.
            if (isDayset == false)
            {
                SubjectPeriodSettingsSP objSubjectPeriodSettingsSP = new SubjectPeriodSettingsSP();
                if (isRowSelected == true)
                {
                    foreach (DataGridViewRow dgvRow in dgvSubjectperiod.Rows)
                    {
                        if (dgvRow.Cells[1].Value != null && dgvRow.Cells[3].Value != null && dgvRow.Cells[3].Value.ToString() != "" && dgvRow.Cells[1].Value.ToString() == cmbClassName.Text)
                        {
                            isSumOfperiods = isSumOfperiods + int.Parse(dgvRow.Cells[3].Value.ToString());
                        }
                    }
                    // The selected row's old count is taken off so that it is not counted twice.
                    // Example: the class rows sum to 35 and the selected row holds 5, so the rest
                    // is 30; typing 8 gives 38, which fits a maximum of 40 and shows 38.
                    if (dgvSubjectperiod.CurrentRow != null && dgvSubjectperiod.CurrentRow.Cells[3].Value.ToString() != "")
                    {
                        isSumOfExistencePeriod = isSumOfperiods - int.Parse(dgvSubjectperiod.CurrentRow.Cells[3].Value.ToString());
                        if (txtNoOfPeriod.Text != "")
                        {
                            // lblTotal first shows the total without the selected row. If the new
                            // count is then rejected, the label is left at that figure.
                            if (isSumOfExistencePeriod <= intTotalperiod)
                            {
                                lblTotal.Text = isSumOfExistencePeriod.ToString();
                                isPeriod = 0;
                            }
                            isSumOfNewPeriod = isSumOfExistencePeriod + int.Parse(txtNoOfPeriod.Text);
                            if (isSumOfNewPeriod <= intTotalperiod)
                            {
                                lblTotal.Text = isSumOfNewPeriod.ToString();
                                isPeriod = 0;
                            }
                            else
                            {
                                isPeriod = 1;
                                XtraMessageBox.Show("Exceeded total period limit", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                txtNoOfPeriod.Focus();
                                txtNoOfPeriod.Text = "";
                            }
                        }
                    }
                }
                // Runs only in new-row mode. Neither branch changes isRowSelected, so at most one
                // of the two blocks runs.
                if (isRowSelected == false)
                {
                    if (txtNoOfPeriod.Text != "")
                    {
                        foreach (DataGridViewRow dgvRow in dgvSubjectperiod.Rows)
                        {
                            if (dgvRow.Cells[1].Value != null && dgvRow.Cells[3].Value != null && dgvRow.Cells[3].Value.ToString() != "" && dgvRow.Cells[1].Value.ToString() == cmbClassName.Text)
                            {
                                isSumOfperiods = isSumOfperiods + int.Parse(dgvRow.Cells[3].Value.ToString());
                            }
                        }
                        if (txtNoOfPeriod.Text != "")
                        {
                            // As in the edit branch, the label shows the current class sum even
                            // when the addition is then rejected.
                            if (isSumOfperiods <= intTotalperiod)
                            {
                                isPeriod = 0;
                                lblTotal.Text = isSumOfperiods.ToString();
                            }
                            isSumOfNewPeriod = isSumOfperiods + int.Parse(txtNoOfPeriod.Text);
                            if (isSumOfNewPeriod <= intTotalperiod)
                            {
                                isPeriod = 0;
                                lblTotal.Text = isSumOfNewPeriod.ToString();
                            }
                            else
                            {
                                XtraMessageBox.Show("Exceeded total period limit", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                isPeriod = 1;
                                txtNoOfPeriod.Focus();
                                txtNoOfPeriod.Text = "";

                            }
                        }
                    }
                }
            }
            return isPeriod;
        }

        /// <summary>
        /// Only queues the id. The stored row is deleted when Save calls
        /// DeleteSelectedSubjectPeriodId. Needs the column created by CreatingDatatable.
        /// </summary>
        public void DeleteSubjectPeriodId(string SubjectperiodId)
        {
            DataRow dr = dbtlgrid.NewRow();
            dbtlgrid.Rows.Add(dr);

            dr["Subject Period Id"] = SubjectperiodId;
        }

        /// <summary>
        /// Returns true when the subject is already listed for the chosen class, which blocks Add.
        /// In edit mode, keeping the selected row's own subject is allowed. Example: rows (A, MATH)
        /// and (A, SCI) with (A, SCI) selected; typing SCI returns false and typing MATH returns
        /// true. If the selected row belongs to another class, the result is false.
        /// </summary>
        public bool SubjectExistence(string subject)
        {
            // A field, so it is reset on each call; every path below returns whatever value it
            // ends with.
            isCheckForExistence = false;
            if (isRowSelected == false)
            {
                foreach (DataGridViewRow dgvRow in dgvSubjectperiod.Rows)
                {
                    if (dgvRow.Cells[1].Value != null && dgvRow.Cells[2].Value != null && (dgvRow.Cells[1].Value.ToString() == cmbClassName.Text && dgvRow.Cells[2].Value.ToString() == subject))
                    {
                        isCheckForExistence = true;
                        break;
                    }
                }
            }
            else
            {
                if (dgvSubjectperiod.CurrentRow != null && dgvSubjectperiod.CurrentRow.Cells[1].Value.ToString() == cmbClassName.Text)
                {
                    if (dgvSubjectperiod.CurrentRow.Cells[2].Value.ToString() == subject)
                    {
                        isCheckForExistence = false;
                    }
                    else
                    {
                        // The selected row cannot match here, because its subject is already known
                        // to differ from the one typed.
                        foreach (DataGridViewRow dgvRow in dgvSubjectperiod.Rows)
                        {
                            if (dgvRow.Cells[1].Value != null && dgvRow.Cells[1].Value.ToString() == cmbClassName.Text)
                            {
                                if (dgvRow.Cells[2].Value.ToString() == subject)
                                {
                                    isCheckForExistence = true;
                                    break;
                                }
                                else
                                {
                                    isCheckForExistence = false;
                                }
                            }
                        }
                    }
                }
            }
            return isCheckForExistence;
        }

        /// <summary>
        /// Returns the form to its fresh state. The grid is reloaded with every class's settings,
        /// not just one, and any deletions queued in dbtlgrid are discarded, so rows removed since
        /// the last Save stay stored. Rebinding the class combo can raise
        /// cmbClassName_SelectedIndexChanged, which may load a class and set isClearFlag. The grid
        /// reload and the flag resets placed after it decide the final state.
        /// </summary>
        public void Clear()
        {
            try
            {
                cmbClassName.Enabled = true;
                isDayset = false;
                FillStandardCombo();
                txtNoOfPeriod.Text = "";
                FillSubjectCombo();
                FillSubjectperiodGrid();
                dgvSubjectperiod.ReadOnly = true;
                lblTotal.Text = "";
                dbtlgrid.Rows.Clear();
                isSelectionChanged = false;
                isRowSelected = false;
                isCellEnter = false;
                cmbSubject.Text = "";
                isClearFlag = false;
            }
            catch (Exception ex) { XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information); }
        } 

        /// <summary>
        /// Binds the class combo to the rooms returned by RoomViewAllClasses. The room name is
        /// shown and the room id becomes SelectedValue, which the class lookups, CheckPeriodMax and
        /// Delete pass on. SelectedIndex -1 leaves the text empty, which the other handlers treat
        /// as "no class chosen".
        /// </summary>
        public void FillStandardCombo()
        {
            RoomSP objRoomSP = new RoomSP();
            DataTable tblRoom = new DataTable();
            tblRoom = objRoomSP.RoomViewAllClasses();
            cmbClassName.DataSource = tblRoom;
            cmbClassName.DisplayMember = "Room Name";
            cmbClassName.ValueMember = "Room Id";
            cmbClassName.SelectedIndex = -1;
        }

        /// <summary>
        /// The subject combo shows the subject code, the same text that grid column 2 holds and
        /// that Save turns back into an id with SubjectReturnsId. The selection is cleared
        /// afterwards.
        /// </summary>
        public void FillSubjectCombo()
        {
            SubjectSP objSubjectSP = new SubjectSP();
            DataTable tblSubject = new DataTable();
            tblSubject = objSubjectSP.SubjectViewAll();
            cmbSubject.DataSource = tblSubject;
            cmbSubject.DisplayMember = "Subject Code";
            cmbSubject.ValueMember = "Subject Id";
            cmbSubject.SelectedIndex = -1;
        }

        /// <summary>
        /// Loads every stored setting for all classes and copies the first four columns of each
        /// result row, as strings, into grid cells 0 to 3. Unlike the class loaders, it does not
        /// look up room names or subject codes. The grid is cleared first, so the running index
        /// matches each new row.
        /// </summary>
        public void FillSubjectperiodGrid()
        {
            dgvSubjectperiod.Rows.Clear();
            SubjectPeriodSettingsSP objSubjectPeriodSettingsSP = new SubjectPeriodSettingsSP();
            DataTable tblSubjectPeriodsettings = new DataTable();
            tblSubjectPeriodsettings = objSubjectPeriodSettingsSP.SubjectPeriodSettingsViewAll();
            if (tblSubjectPeriodsettings.Rows.Count != 0)
            {
                int intSubjectPeriodSettings = 0;
                foreach (DataRow row in tblSubjectPeriodsettings.Rows)
                {
                    dgvSubjectperiod.Rows.Add();
                    dgvSubjectperiod.Rows[intSubjectPeriodSettings].Cells[0].Value = row.ItemArray[0].ToString();
                    dgvSubjectperiod.Rows[intSubjectPeriodSettings].Cells[1].Value = row.ItemArray[1].ToString();
                    dgvSubjectperiod.Rows[intSubjectPeriodSettings].Cells[2].Value = row.ItemArray[2].ToString();
                    dgvSubjectperiod.Rows[intSubjectPeriodSettings].Cells[3].Value = row.ItemArray[3].ToString();
                    intSubjectPeriodSettings++;
                }
                dgvSubjectperiod.Columns[0].Visible = false;
                dgvSubjectperiod.Columns[1].ReadOnly = true;
                dgvSubjectperiod.Columns[2].ReadOnly = true;
            }
        }

        /// <summary>
        /// CreatingDatatable must come before any deletion is queued. isSearch is set only after
        /// the class combo is bound, so the selection changes raised while binding do not load a
        /// class. isClearFlag stays false until the user picks a class.
        /// </summary>
        private void frmSubjectPeriodSetting_Load(object sender, EventArgs e)
        {
            isSelectionChanged = false;
            CreatingDatatable();
            FillSubjectperiodGrid();
            FillStandardCombo();
            FillSubjectCombo();
            dgvSubjectperiod.ReadOnly = true;
            isSearch = true;
            isDayset = false;
            isRowSelected = false;
            isClearFlag = false;
            isCellEnter = false;
        }

        /// <summary>
        /// Loads the chosen class's stored rows and shows their period total; for example, counts
        /// 5, 6 and 4 give 15. If the class has no rows, the grid stays empty and the total is 0.
        /// It is skipped while CellEnter copies a row into the editors (isSelectionChanged) and
        /// before Load has finished (isSearch). Changing class also discards deletions queued in
        /// dbtlgrid.
        /// </summary>
        private void cmbClassName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSearch)
            {
                dbtlgrid.Rows.Clear();
                if (isSelectionChanged == false)
                {
                    isRowSelected = false;
                    RoomInfo objRoomInfo = new RoomInfo();
                    RoomSP objRoomSP = new RoomSP();
                    SubjectInfo objSubjectInfo = new SubjectInfo();
                    SubjectSP objSubjectSP = new SubjectSP();
                    SubjectPeriodSettingsSP objSubjectPeriodSettingsSP = new SubjectPeriodSettingsSP();
                    SubjectPeriodSettingsInfo objSubjectPeriodSettingsInfo = new SubjectPeriodSettingsInfo();
                    DataTable tblSubjectsettings = new DataTable();
                    if (cmbClassName.Text != "")
                    {
                        dgvSubjectperiod.Rows.Clear();
                        txtNoOfPeriod.Text = "";
                        cmbSubject.SelectedIndex = -1;
                        // Column 1 of the result is treated as a room id and column 2 as a subject
                        // id; each row is resolved to the room name and subject code that the grid
                        // shows.
                        tblSubjectsettings = objSubjectPeriodSettingsSP.SubjectPeriodSettingsViewByRoomId(cmbClassName.SelectedValue.ToString());
                        int intTotal = 0;
                        if (tblSubjectsettings.Rows.Count > 0)
                        {
                            int intSubjectPeriodSettings = 0;

                            FillSubjectCombo();
                            foreach (DataRow row in tblSubjectsettings.Rows)
                            {
                                dgvSubjectperiod.Rows.Add();
                                dgvSubjectperiod.Rows[intSubjectPeriodSettings].Cells[0].Value = row.ItemArray[0].ToString();
                                objRoomInfo = objRoomSP.RoomView(row.ItemArray[1].ToString());
                                dgvSubjectperiod.Rows[intSubjectPeriodSettings].Cells[1].Value = objRoomInfo.RoomName;
                                objSubjectInfo = objSubjectSP.SubjectView(row.ItemArray[2].ToString());
                                dgvSubjectperiod.Rows[intSubjectPeriodSettings].Cells[2].Value = objSubjectInfo.SubjectCode;
                                dgvSubjectperiod.Rows[intSubjectPeriodSettings].Cells[3].Value = row.ItemArray[3].ToString();
                                intTotal = intTotal + int.Parse(row.ItemArray[3].ToString());
                                intSubjectPeriodSettings++;
                            }
                            dgvSubjectperiod.Columns[1].ReadOnly = true;
                            dgvSubjectperiod.Columns[2].ReadOnly = true;
                        }
                        lblTotal.Text = intTotal.ToString();
                        // From now on, entering or clicking a row copies it into the editors, and
                        // deleting a row updates the total and queues its id.
                        isClearFlag = true;
                    }
                }
            }
        }

        /// <summary>
        /// Enter moves focus from the class combo to the subject combo.
        /// </summary>
        private void cmbClassName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbSubject.Focus();
            }
        }

        /// <summary>
        /// Deletes every stored setting for the chosen class at once; it does not wait for Save.
        /// </summary>
        public void Delete()
        {
            SubjectPeriodSettingsInfo objSubjectPeriodSettingsInfo = new SubjectPeriodSettingsInfo();
            SubjectPeriodSettingsSP objSubjectPeriodSettingsSP = new SubjectPeriodSettingsSP();
            if (cmbClassName.Text != "")
            {
                objSubjectPeriodSettingsSP.SubjectPeriodSettingsDeleteByRoomId(cmbClassName.SelectedValue.ToString());
            }
        }

        /// <summary>
        /// After confirmation, removes the class's settings from the store, empties the grid and
        /// editors and sets the total to 0.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (cmbClassName.Text != "")
            {
                if (XtraMessageBox.Show("Do you want to delete?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    Delete();
                    dgvSubjectperiod.Rows.Clear();
                    cmbSubject.Text = "";
                    txtNoOfPeriod.Text = "";
                    isRowSelected = false;
                    lblTotal.Text = "0";
                }
            }
        }

        /// <summary>
        /// Writes the grid to the store. A row with an id in cell 0 is updated under that id; a row
        /// without one is inserted under the id returned by MaxOfSubjectPeriodId, which is asked
        /// again for each new row after the previous insert. Rows with an empty count are skipped.
        /// The class name and subject code are turned back into ids. One info object is reused, but
        /// every field is set again for each row, so no values carry over.
        /// </summary>
        public void Save()
        {
            SubjectPeriodSettingsInfo objSubjectPeriodSettingsInfo = new SubjectPeriodSettingsInfo();
            SubjectPeriodSettingsSP objSubjectPeriodSettingsSP = new SubjectPeriodSettingsSP();
            SubjectSP objSubjectSP = new SubjectSP();
            RoomSP objRoomSP = new RoomSP();
            string strSubjectId = "";
            string strRoomId = "";

            foreach (DataGridViewRow row in dgvSubjectperiod.Rows)
            {
                if (row.Cells[0].Value != null && row.Cells[3].Value != null && row.Cells[3].Value.ToString() != "")
                {
                    objSubjectPeriodSettingsInfo.SubjectPeriodId = row.Cells[0].Value.ToString();
                    strSubjectId = objSubjectSP.SubjectReturnsId(row.Cells[2].Value.ToString());
                    objSubjectPeriodSettingsInfo.SubjectId = strSubjectId;
                    strRoomId = objRoomSP.RoomIdReturnsByCode(row.Cells[1].Value.ToString());
                    objSubjectPeriodSettingsInfo.RoomId = strRoomId;
                    objSubjectPeriodSettingsInfo.NoOfPeriods = int.Parse(row.Cells[3].Value.ToString());
                    objSubjectPeriodSettingsInfo.Description = "";
                    objSubjectPeriodSettingsSP.SubjectPeriodSettingsEdit(objSubjectPeriodSettingsInfo);
                }
                if (row.Cells[0].Value == null && row.Cells[3].Value != null && row.Cells[3].Value.ToString() != "")
                {
                    objSubjectPeriodSettingsInfo.SubjectPeriodId = objSubjectPeriodSettingsSP.MaxOfSubjectPeriodId();
                    strSubjectId = objSubjectSP.SubjectReturnsId(row.Cells[2].Value.ToString());
                    objSubjectPeriodSettingsInfo.SubjectId = strSubjectId;
                    strRoomId = objRoomSP.RoomIdReturnsByCode(row.Cells[1].Value.ToString());
                    objSubjectPeriodSettingsInfo.RoomId = strRoomId;
                    objSubjectPeriodSettingsInfo.NoOfPeriods = int.Parse(row.Cells[3].Value.ToString());
                    objSubjectPeriodSettingsInfo.Description = "";
                    objSubjectPeriodSettingsSP.SubjectPeriodSettingsAdd(objSubjectPeriodSettingsInfo);
                }
            }
        }

        /// <summary>
        /// Repeats the class load from cmbClassName_SelectedIndexChanged but leaves dbtlgrid and
        /// the flags alone. Reloading after Save gives newly inserted rows their stored ids in cell
        /// 0, so the next Save updates them instead of inserting them again.
        /// </summary>
        public void FillAfterSave()
        {
            SubjectPeriodSettingsSP objSubjectPeriodSettingsSP = new SubjectPeriodSettingsSP();
            DataTable tblSubjectsettings = new DataTable();
            RoomInfo objRoomInfo = new RoomInfo();
            RoomSP objRoomSP = new RoomSP();
            SubjectInfo objSubjectInfo = new SubjectInfo();
            SubjectSP objSubjectSP = new SubjectSP();
            if (cmbClassName.Text != "")
            {
                dgvSubjectperiod.Rows.Clear();
                txtNoOfPeriod.Text = "";
                cmbSubject.SelectedIndex = -1;
                tblSubjectsettings = objSubjectPeriodSettingsSP.SubjectPeriodSettingsViewByRoomId(cmbClassName.SelectedValue.ToString());
                int intTotal = 0;
                if (tblSubjectsettings.Rows.Count > 0)
                {
                    int intSubjectPeriodSettings = 0;
                    FillSubjectCombo();
                    foreach (DataRow row in tblSubjectsettings.Rows)
                    {
                        dgvSubjectperiod.Rows.Add();
                        dgvSubjectperiod.Rows[intSubjectPeriodSettings].Cells[0].Value = row.ItemArray[0].ToString();
                        objRoomInfo = objRoomSP.RoomView(row.ItemArray[1].ToString());
                        dgvSubjectperiod.Rows[intSubjectPeriodSettings].Cells[1].Value = objRoomInfo.RoomName;
                        objSubjectInfo = objSubjectSP.SubjectView(row.ItemArray[2].ToString());
                        dgvSubjectperiod.Rows[intSubjectPeriodSettings].Cells[2].Value = objSubjectInfo.SubjectCode;
                        dgvSubjectperiod.Rows[intSubjectPeriodSettings].Cells[3].Value = row.ItemArray[3].ToString();
                        intTotal = intTotal + int.Parse(row.ItemArray[3].ToString());
                        intSubjectPeriodSettings++;
                    }
                    dgvSubjectperiod.Columns[1].ReadOnly = true;
                    dgvSubjectperiod.Columns[2].ReadOnly = true;
                }
                lblTotal.Text = intTotal.ToString();
            }
        }

        /// <summary>
        /// Saves only when the chosen class has a maximum and the grid total fits it. Example: with
        /// a maximum of 40, counts 12, 10 and 8 (30) are saved; counts totalling 45 show a message,
        /// nothing is written and the queued deletions remain. When the grid is empty, the queued
        /// deletions are applied with no total check.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try {
                if (dgvSubjectperiod.Rows.Count > 0)
                {
                    // Sets isDayset as a side effect; the test on the next line depends on this
                    // call coming first.
                    int MaxPeriod = CheckPeriodMax();
                    if (isDayset == false)
                    {                        
                        int TotPeriod = 0;
                        if (cmbClassName.Text != "")
                        {
                            foreach (DataGridViewRow dgvRow in dgvSubjectperiod.Rows)
                            {
                                if (dgvRow.Cells[3].Value != null && dgvRow.Cells[3].Value.ToString() != "")
                                {
                                    TotPeriod = TotPeriod + int.Parse(dgvRow.Cells[3].Value.ToString());
                                }
                            }
                            if (TotPeriod <= MaxPeriod)
                            {
                                // Queued deletions are applied first, then the remaining rows are
                                // written, then the grid is reloaded from the store.
                                DeleteSelectedSubjectPeriodId();
                                Save();
                                FillAfterSave();
                                XtraMessageBox.Show("Saved Successfully", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                cmbClassName.Focus();
                            }
                            else
                            {
                                XtraMessageBox.Show("Exceeded total period limit", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            }
                        }
                    }
                }
                else
                {
                    DeleteSelectedSubjectPeriodId();
                    Save();
                }
            }catch (Exception ex) { XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }

        /// <summary>
        /// Returns the class's maximum, the sum of total periods from its room day settings. With a
        /// class chosen and no day settings, it shows a message, sets isDayset and empties the
        /// period box. The inSumPeriod field then keeps the value from an earlier call, so callers
        /// must check isDayset. With no class chosen, it uses the current grid row's class name
        /// instead and leaves isDayset unchanged.
        /// </summary>
        public int CheckPeriodMax()
        {
            RoomDaySettingsSP objRoomDaySettingsSP = new RoomDaySettingsSP();
            DataTable tblRoomDaySet = new DataTable();

            if (cmbClassName.Text != "")
            {
                if (objRoomDaySettingsSP.RoomDaySettingsViewByRoomId(cmbClassName.SelectedValue.ToString()).Rows.Count > 0)
                {
                    inSumPeriod = objRoomDaySettingsSP.ViewSumOfTotalPeriodsByRoomID(cmbClassName.SelectedValue.ToString());
                    isDayset = false;
                }
                else
                {
                    XtraMessageBox.Show("Maximum periods not set for this class", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    isDayset = true;
                    txtNoOfPeriod.Text = "";
                }
            }
            else
            {
                RoomSP objRoomsp = new RoomSP();
                if (dgvSubjectperiod.CurrentRow != null && dgvSubjectperiod.CurrentRow.Cells[1].Value != null && dgvSubjectperiod.CurrentRow.Cells[1].Value.ToString() != "")
                {
                    string strRoomId = objRoomsp.RoomIdReturnsByCode(dgvSubjectperiod.CurrentRow.Cells[1].Value.ToString());
                    if (strRoomId != "")
                    {
                        if (objRoomDaySettingsSP.RoomDaySettingsViewByRoomId(strRoomId).Rows.Count > 0)
                        {
                            inSumPeriod = objRoomDaySettingsSP.ViewSumOfTotalPeriodsByRoomID(strRoomId);
                        }
                        else
                        {
                            XtraMessageBox.Show("Maximum periods not set for this class", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txtNoOfPeriod.Text = "";
                        }
                    }
                }
            }
            return inSumPeriod;
        }

        /// <summary>
        /// Escape asks for confirmation before closing the form.
        /// </summary>
        private void frmSubjectPeriodSetting_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Enter checks the typed subject. A known subject moves focus to the period box; an
        /// unknown one shows a message and rebinds the list, which clears the text. isSubject is
        /// not set here; Add checks the subject again.
        /// </summary>
        private void cmbSubject_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbSubject.Text != "")
                {
                    SubjectInfo objSubjectInfo = new SubjectInfo();
                    SubjectSP objSubjectSP = new SubjectSP();
                    string strSubject = cmbSubject.Text.Trim();
                    if (strSubject != "")
                    {
                        bool isDuplicateSubjectCode = objSubjectSP.CheckDuplicateSubjectCode(strSubject);
                        if (isDuplicateSubjectCode)
                        {
                            txtNoOfPeriod.Focus();
                        }
                        else
                        {
                            XtraMessageBox.Show("Select a valid subject", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            FillSubjectCombo();
                        }
                    }

                }
            }
        }

        /// <summary>
        /// After a period cell is edited, lblTotal is recomputed as the sum of column 3 over every
        /// grid row, skipping empty cells; for example, 5, 7 and 4 show 16.
        /// </summary>
        private void dgvSubjectperiod_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                int intTotal = 0;
                foreach (DataGridViewRow row in dgvSubjectperiod.Rows)
                {
                    if (row.Cells[3].Value != null && row.Cells[3].Value.ToString() != "")
                    {
                        intTotal = intTotal + int.Parse(row.Cells[3].Value.ToString());
                    }
                }
                lblTotal.Text = intTotal.ToString();
            }
        }

        /// <summary>
        /// Deletes each queued id, taken from the first item of the row, and then empties the queue
        /// so that no id is deleted twice.
        /// </summary>
        public void DeleteSelectedSubjectPeriodId()
        {
            SubjectPeriodSettingsSP objSubjectPeriodSettingsSP = new SubjectPeriodSettingsSP();
            if (dbtlgrid.Rows.Count != 0)
            {
                foreach (DataRow row in dbtlgrid.Rows)
                {
                    objSubjectPeriodSettingsSP.SubjectPeriodSettingsDelete(row.ItemArray[0].ToString());
                }
            }
            dbtlgrid.Rows.Clear();
        }

        /// <summary>
        /// Clicking a row header copies that row into the editors and sets isRowSelected, so the
        /// next Add overwrites it. This works only after a class has been loaded and not right
        /// after a row deletion (isCellEnter). Rows with any empty cell are ignored.
        /// </summary>
        private void dgvSubjectperiod_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (isClearFlag == true && isCellEnter == false)
            {
                SubjectPeriodSettingsSP objSubjectPeriodSettingsSP = new SubjectPeriodSettingsSP();
                SubjectPeriodSettingsInfo objSubjectPeriodsettingsInfo = new SubjectPeriodSettingsInfo();
                if (dgvSubjectperiod.CurrentRow.Cells[1].Value != null && dgvSubjectperiod.CurrentRow.Cells[2].Value != null && dgvSubjectperiod.CurrentRow.Cells[3].Value != null && dgvSubjectperiod.CurrentRow.Cells[1].Value.ToString() != "" && dgvSubjectperiod.CurrentRow.Cells[2].Value.ToString() != "" && dgvSubjectperiod.CurrentRow.Cells[3].Value.ToString() != "")
                {
                    cmbClassName.Text = dgvSubjectperiod.CurrentRow.Cells[1].Value.ToString();
                    cmbSubject.Text = dgvSubjectperiod.CurrentRow.Cells[2].Value.ToString();
                    txtNoOfPeriod.Text = dgvSubjectperiod.CurrentRow.Cells[3].Value.ToString();
                    isRowSelected = true;
                }
            }
        }

        /// <summary>
        /// The current row is taken as the one being deleted; lblTotal shows the grid total minus
        /// its count, so deleting 6 from 5, 6 and 4 shows 9. A stored row, one with an id, is also
        /// queued so that Save deletes it; an unsaved row just leaves the grid. isCellEnter is set
        /// so that entering the next row does not copy it into the editors.
        /// </summary>
        private void dgvSubjectperiod_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            int intTotal = 0;
            int strTotal = 0;
            if (cmbClassName.Text != "")
            {
                if (isClearFlag == true && dgvSubjectperiod.Rows.Count > 0)
                {
                    if (dgvSubjectperiod.CurrentRow.Cells[0].Value != null)
                    {
                        foreach (DataGridViewRow dgvRow in dgvSubjectperiod.Rows)
                        {
                            if (dgvRow.Cells[3].Value != null && dgvRow.Cells[3].Value.ToString() != "")
                            {
                                intTotal = intTotal + int.Parse(dgvRow.Cells[3].Value.ToString());
                            }
                        }
                        strTotal = intTotal - int.Parse(dgvSubjectperiod.CurrentRow.Cells[3].Value.ToString());
                        lblTotal.Text = strTotal.ToString();
                        DeleteSubjectPeriodId(dgvSubjectperiod.CurrentRow.Cells[0].Value.ToString());
                        FillSubjectCombo();
                        txtNoOfPeriod.Text = "";
                        isRowSelected = false;
                        isCellEnter = true;
                    }
                    else
                    {
                        foreach (DataGridViewRow dgvRow in dgvSubjectperiod.Rows)
                        {
                            if (dgvRow.Cells[3].Value != null && dgvRow.Cells[3].Value.ToString() != "")
                            {
                                intTotal = intTotal + int.Parse(dgvRow.Cells[3].Value.ToString());
                            }
                        }
                        lblTotal.Text = (intTotal - int.Parse(dgvSubjectperiod.CurrentRow.Cells[3].Value.ToString())).ToString();
                        FillSubjectCombo();
                        txtNoOfPeriod.Text = "";
                        isRowSelected = false;
                        isCellEnter = true;
                    }
                }
            }
        }

        /// <summary>
        /// Column 3 asks the grid to start editing straight away. When a class is loaded and no
        /// deletion just happened, the row is copied into the editors. isSelectionChanged is held
        /// true while the class text is set, so the class handler does not reload the grid and wipe
        /// the row.
        /// </summary>
        private void dgvSubjectperiod_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3)
            { 
            dgvSubjectperiod.BeginEdit(true);
            } 
            SubjectPeriodSettingsSP objSubjectPeriodSettingsSP = new SubjectPeriodSettingsSP();
            SubjectPeriodSettingsInfo objSubjectPeriodsettingsInfo = new SubjectPeriodSettingsInfo();
            if (isClearFlag == true)
            {
                
                    if (isCellEnter == false)
                    {
                        if (dgvSubjectperiod.CurrentRow.Cells[1].Value != null && dgvSubjectperiod.CurrentRow.Cells[2].Value != null && dgvSubjectperiod.CurrentRow.Cells[3].Value != null && dgvSubjectperiod.CurrentRow.Cells[1].Value.ToString() != "" && dgvSubjectperiod.CurrentRow.Cells[2].Value.ToString() != "" && dgvSubjectperiod.CurrentRow.Cells[3].Value.ToString() != "")
                        {
                            isSelectionChanged = true;
                            cmbClassName.Text = dgvSubjectperiod.CurrentRow.Cells[1].Value.ToString();
                            cmbSubject.Text = dgvSubjectperiod.CurrentRow.Cells[2].Value.ToString();
                            txtNoOfPeriod.Text = dgvSubjectperiod.CurrentRow.Cells[3].Value.ToString();
                            isSelectionChanged = false;
                            isRowSelected = true;
                        }
                    }
                
            }
        }

        /// <summary>
        /// A mouse click clears the flag set by a row deletion, so the next row entered is copied
        /// into the editors again.
        /// </summary>
        private void dgvSubjectperiod_MouseClick(object sender, MouseEventArgs e)
        {
            isCellEnter = false;
        }

        /// <summary>
        /// The Enter, arrow and page keys clear the flag set by a row deletion in the same way as a
        /// mouse click.
        /// </summary>
        private void dgvSubjectperiod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown)
            {
                isCellEnter = false;
            }
        }

        /// <summary>
        /// In the cell editor, Enter is turned into Tab, moving to the next cell; Handled stops the
        /// key from being processed again.
        /// </summary>
        private void TextBoxCellEditControlKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{TAB}");

                e.Handled = true;
            }
        }

        /// <summary>
        /// The same editing control serves every column, so the column is checked on each key. In
        /// column 3, non-numeric characters are refused. The backspace test comes after that, so
        /// backspace, char 8, is allowed again: '7' is accepted, 'a' is refused and backspace still
        /// deletes.
        /// </summary>
        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            if (dgvSubjectperiod.CurrentCell.ColumnIndex == 3)
            {
                if (!Char.IsNumber(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            if (e.KeyChar == (char)8)
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// The grid reuses its editing control, so these handlers are removed before they are
        /// attached again each time a cell edit starts.
        /// </summary>
        private void dgvSubjectperiod_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewTextBoxEditingControl dtbControl = e.Control as DataGridViewTextBoxEditingControl;
            if (dtbControl != null)
            {
                dtbControl.KeyPress -= new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                dtbControl.KeyDown -= new KeyEventHandler(TextBoxCellEditControlKeyDown);
                dtbControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                dtbControl.KeyDown += new KeyEventHandler(TextBoxCellEditControlKeyDown);
            }
        }

        /// <summary>
        /// Cancel drops unsaved grid changes and queued deletions by running Clear.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// Exit asks for confirmation before closing the form.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                Close();
            }
        }

        /// <summary>
        /// Allows only ASCII codes 48 to 57, the digits '0' to '9', and backspace (8): '5' (53) is
        /// accepted and '-' (45) is refused. This keeps the text readable by int.Parse in Add and
        /// Checkingperiod when it is typed.
        /// </summary>
        private void txtNoOfPeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar > 47 && e.KeyChar < 58) || (e.KeyChar == (char)8))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
    }
}
