/*
 * Handles the settings form's events for rooms and their division rows, subjects, teachers and
 * their order numbers, room categories and room day settings. Each save handler checks the
 * required inputs, checks for duplicates through the matching SP class, then calls an add or edit
 * helper, refreshes the grid and clears the inputs. The shared flags isRoomEdit, isSubjectEdit and
 * isTeacherEdit, together with the ids strSubjectID and strTeacherID, decide whether Save inserts
 * or updates a record, and the Clear methods set them back to insert mode. Deleted division and
 * room-day ids are queued in dtblDeleteDivision and dtblDeleteDays, whose columns
 * CreatingDatatable and CreatingDayDatatable must add first; DeleteSelectedDivisionId and
 * DeleteSelectedDayId later remove the queued records and empty the tables. Most handlers catch
 * any exception and show its full text in a message box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using System.Reflection;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace ZalroTor.Module.TT
{
    public partial class frmGeneralSettings : XtraForm
    {
        /// <summary>
        /// Saves a room with its division rows from dgvroom. A new room is added only when its name
        /// is not a duplicate. An existing room is updated only when the division count matches the
        /// grid, or when isbtngenerate is set.
        /// </summary>
        private void btnRoomsave_Click(object sender, EventArgs e)
        {
            try
            {
                RoomSP sp = new RoomSP();
                RoomInfo info = new RoomInfo();
                // Rows counts every row currently in dgvroom; the edit branches compare it with
                // the division count typed by the user.
                int Rows = dgvroom.Rows.Count;
                int nos = 0;

                // All four conditions must hold, including at least one grid row; otherwise the
                // "Incomplete details" message at the bottom is shown.
                if (txtroomName.Text != "" && cmbdivision.Text != "" && cmbcategory.Text != "" && Rows > 0)
                {
                    string RoomName = txtroomName.Text.Trim();
                    // A blank division count is taken as 1. Non-numeric text makes int.Parse
                    // throw, and the outer catch reports it.
                    if (txtnoDivision.Text == "")
                    { nos = 1; }
                    else
                    {
                        nos = int.Parse(txtnoDivision.Text);
                    }

                    // isRoomEdit chooses the path: false adds a new room, true updates the room
                    // picked in cmbRoomDetailsSearch. Nothing is saved in edit mode when no room
                    // is picked.
                    if (!isRoomEdit)
                    {
                        if (sp.CheckDuplicateRoomName(RoomName) == true)
                        {
                            XtraMessageBox.Show("Class name already exist", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txtroomName.Focus();

                        }
                        else
                        {
                            // After a successful add, isRoomSearch1 is set before ValueChange
                            // runs, the same call the search combo makes when its selection
                            // changes.
                            AddRoomDetails();
                            isRoomSearch1 = true;
                            ValueChange();



                        }
                    }
                    else if (cmbRoomDetailsSearch.Text != "")
                    {
                        // Loads the stored room by the picked id so its saved name can be compared
                        // with the typed name.
                        info = sp.RoomView(cmbRoomDetailsSearch.SelectedValue.ToString());

                        // The names differ even ignoring case, so this is a real rename. A
                        // duplicate check is needed here, which an unchanged name skips because
                        // the room would match itself.
                        if (info.RoomName.ToLower() != RoomName.ToLower())
                        {
                            if (sp.CheckDuplicateRoomName(RoomName) == true)
                            {
                                XtraMessageBox.Show("Class name already exist", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Unlike the add path, a rejected rename also empties the name
                                // box.
                                txtroomName.Text = string.Empty;

                                txtroomName.Focus();

                            }
                            else if (nos == Rows)
                            {
                                if (nos == Rows)
                                {
                                    // A rename that is not a duplicate is saved when the division
                                    // count equals the grid rows, for example 3 typed with 3 rows.
                                    EditRoomDetails();
                                    isRoomSearch1 = true;
                                    ValueChange();
                                }
                                else
                                {
                                    XtraMessageBox.Show("Generate for changes", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else if (isbtngenerate == true)
                            {
                                // When the counts differ, the edit still goes through if
                                // isbtngenerate is set.
                                EditRoomDetails();
                                isRoomSearch1 = true;
                                ValueChange();
                            }
                            else
                            {
                                XtraMessageBox.Show("Generate for changes", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                        }
                        else if (info.RoomName == txtroomName.Text)
                        {
                            // Reached when the stored name equals the typed text exactly, compared
                            // with case and without trimming. The update happens only if the
                            // division count matches the grid row count, for example 2 typed with
                            // 2 rows.
                            if (nos == Rows)
                            {
                                EditRoomDetails();
                                isRoomSearch1 = true;
                                ValueChange();
                            }
                            else
                            {
                                XtraMessageBox.Show("Generate for changes", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else if (isbtngenerate == true)
                        {
                            // A name that matches only when case is ignored lands here, so such
                            // edits depend on isbtngenerate.
                            EditRoomDetails();
                            isRoomSearch1 = true;
                            ValueChange();
                        }
                        else
                        {
                            XtraMessageBox.Show("Generate for changes", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }


                    }

                }
                else
                {
                    XtraMessageBox.Show("Incomplete details", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtroomName.Focus();
                }

                // Cleared after every attempt, whether it saved or not, so each later edit with a
                // mismatched count needs isbtngenerate set again.
                isbtngenerate = false;

                txtroomName.Focus();
            }
            catch (Exception ex)
            {
                // The whole exception text, stack trace included, is shown to the user.
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }
        /// <summary>
        /// The Right arrow on the save button acts like Tab and moves focus to the next control.
        /// </summary>
        private void btnRoomsave_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right)
            {
                SendKeys.Send("{TAB}");

            }
        }
        private void btnSubjectClear_Click(object sender, EventArgs e)
        {
            try
            {
                ClearSubject();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }
        /// <summary>
        /// Closes only after the user confirms. The other Close handlers below work the same way.
        /// </summary>
        private void btnSubjectClose_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Deletes only in edit mode and only when the current grid row has a non-empty first cell.
        /// The record actually removed is the one in strSubjectID, not the one read from the cell.
        /// </summary>
        private void btnSubjectDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (isSubjectEdit == true)
                {
                    if (dgvsubjectView.CurrentRow.Cells[0].Value != null && dgvsubjectView.CurrentRow.Cells[0].Value.ToString() != "")
                    {
                        if (XtraMessageBox.Show("Do you want to delete?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The grid is refilled and the inputs cleared after the delete, so the
                            // deleted subject is gone from the view and the form is back in insert
                            // mode.
                            DeleteSubject();
                            FillSubjectGrid();
                            ClearSubject();
                        }
                       
                    }

                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Requires a name, a code and a priority. Duplicates are checked by subject code only,
        /// never by subject name.
        /// </summary>
        private void btnSubjectSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtsubject.Text.Trim() == "" || txtsubjectCode.Text.Trim() == "" || cmbsubjectsPriority.Text=="")
                {

                    XtraMessageBox.Show("Incomplete details", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    string subjectName = txtsubject.Text.Trim();
                    string subjectCode = txtsubjectCode.Text.Trim();
                    string subjectDescription = txtsubjectsDescription.Text.Trim();
                    SubjectInfo info = new SubjectInfo();
                    SubjectSP sp = new SubjectSP();
                    if (subjectCode != "")
                    {

                        // In insert mode a code that already exists is rejected and the code box
                        // is emptied so a new one can be typed.
                        if (!isSubjectEdit)
                        {
                            if (sp.CheckDuplicateSubjectCode(subjectCode) == true)
                            {
                                XtraMessageBox.Show("Subject code already exist", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                txtsubjectCode.Focus();
                                txtsubjectCode.Text = string.Empty;
                            }
                            else
                            {

                                // On success the subject is saved, the inputs are cleared, which
                                // also sets isSubjectEdit back to false, and a confirmation is
                                // shown.
                                SaveSubject();
                                Subjectcolour();
                               
                                txtsubject.Focus();
                                isSubjectEdit = false;
                                ClearSubject();
                                Subjectcolour();
                                XtraMessageBox.Show("Saved Successfully", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);



                            }
                        }
                        else
                        {
                            // In edit mode an empty strSubjectID means no subject was picked, and
                            // then nothing is saved and no message appears.
                            if (strSubjectID != "")
                            {
                                // The stored code is compared with the typed code ignoring case.
                                // For example, stored "MAT" and typed "mat" count as the same
                                // code, so the duplicate check is skipped and the subject is
                                // updated directly.
                                if (sp.SubjectView(strSubjectID).SubjectCode.ToLower() != subjectCode.ToLower())
                                {
                                    bool exist = sp.CheckDuplicateSubjectCode(subjectCode);
                                    if (sp.CheckDuplicateSubjectCode(subjectCode) == true)
                                    {
                                        XtraMessageBox.Show("Subject code already exist", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        txtsubjectCode.Focus();
                                        txtsubjectCode.Text = string.Empty;

                                    }
                                    else
                                    {
                                        EditSubject();
                                        Subjectcolour();
                                        txtsubject.Focus();
                                        ClearSubject();
                                        Subjectcolour();
                                        isSubjectEdit = false;
                                        XtraMessageBox.Show("Saved Successfully", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                    }
                                }
                                else
                                {
                                    EditSubject();
                                    Subjectcolour();
                                    txtsubject.Focus();
                                    ClearSubject();
                                    Subjectcolour();
                                    isSubjectEdit = false;
                                    XtraMessageBox.Show("Saved Successfully", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }

                        }
                    }
                }


            }
            catch (Exception ex)
            {

                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Closes the form after a Yes answer, like the subject Close handler.
        /// </summary>
        private void btnTeacherClose_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Close();
            }
        }
        private void btnTeacherDetailsclear_Click(object sender, EventArgs e)
        {
            try
            {
                ClearTeacherDetails();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void btnTeacherDetailsClose_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Works like the subject delete: edit mode and a non-empty first cell in the current row
        /// are both required, and the record removed is the one in strTeacherID.
        /// </summary>
        private void btnTeacherDetailsDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (isTeacherEdit == true)
                {
                    TeacherInfo info = new TeacherInfo();
                    TeacherSP sp = new TeacherSP();
                    if (dgvteacherView.CurrentRow.Cells[0].Value != null && dgvteacherView.CurrentRow.Cells[0].Value.ToString() != "")
                    {
                        if (XtraMessageBox.Show("Do you want to delete?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            DeleteTeacher();
                            ClearTeacherDetails();
                            FillTeacherGrid();


                        }

                    }
                }
            }

            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Saves a teacher from the detail inputs. Required fields, then email and phone, then the
        /// teacher code's uniqueness are checked in that order before an insert or update.
        /// </summary>
        private void btnTeacherDetailsSave_Click(object sender, EventArgs e)
        {

            try
            {
                // CheckEmpty must run first because it sets the shared field inCheckEmptyFlag,
                // which the next test reads.
                CheckEmpty();
                string strteacherCode = txtteacherCode.Text.Trim();

                if (inCheckEmptyFlag == 0)
                {
                    // && short-circuits, so PhoneNumberCheck does not run when EmailCheck returns
                    // false.
                    if (EmailCheck() && PhoneNumberCheck())
                    {
                        TeacherInfo info = new TeacherInfo();
                        TeacherSP sp = new TeacherSP();
                        if (!isTeacherEdit)
                        {
                            // A code that already exists is rejected, and the code box is emptied
                            // before the message is shown.
                            if (sp.CheckDuplicateTeacherCode(strteacherCode) == true)
                            {
                                txtteacherCode.Text = string.Empty;
                                XtraMessageBox.Show("Teacher code already exist", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                txtteacherCode.Focus();

                            }
                            else
                            {
                                // The grid is refilled before TeacherColor and ClearTeacherDetails
                                // run, so the new teacher is in the list when the clear restyles
                                // the current row.
                                SaveTeacher();
                                FillTeacherGrid();
                                TeacherColor();
                                ClearTeacherDetails();
                                XtraMessageBox.Show("Saved Successfully", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);




                            }
                        }
                        else
                        {
                            // In edit mode, nothing happens without a picked teacher id.
                            if (strTeacherID != "")
                            {
                                // The duplicate check runs only when the code changed, ignoring
                                // case. Otherwise the teacher being edited would match its own
                                // stored code.
                                if (sp.TeacherView(strTeacherID).TeacherCode.ToLower() != strteacherCode.ToLower())
                                {
                                    bool exist = sp.CheckDuplicateTeacherCode(strteacherCode);

                                    if (sp.CheckDuplicateTeacherCode(strteacherCode) == true)
                                    {
                                        txtteacherCode.Text = string.Empty;

                                        XtraMessageBox.Show("Teacher code already exist", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        txtteacherCode.Focus();


                                    }

                                    else
                                    {
                                        EditTeacher();
                                        FillTeacherGrid();
                                        TeacherColor();
                                        ClearTeacherDetails();
                                        isTeacherEdit = false;
                                        XtraMessageBox.Show("Saved Successfully", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                    }
                                }

                                else
                                {
                                    EditTeacher();
                                    FillTeacherGrid();
                                    TeacherColor();
                                    ClearTeacherDetails();
                                    isTeacherEdit = false;
                                    XtraMessageBox.Show("Saved Successfully", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                }

                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Writes the order numbers typed in dgvteacher back to each teacher in three steps. If any
        /// order cell is empty, the grid is reloaded and nothing is saved. If two rows share an
        /// order number, the first such pair is reported. Otherwise every row is saved through
        /// TeacherEdit.
        /// </summary>
        private void btnTeacherSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvteacher.Rows.Count > 0)
                {
                    // isTeacherorder ends true only when an empty order cell (column 4) was found.
                    // When every cell is filled, the last pass leaves it false.
                    foreach (DataGridViewRow row in dgvteacher.Rows)
                    {
                        if (row.Cells[4].Value.ToString() == "")
                        {
                            isTeacherorder = true;

                            FillTeacherOrderGrid();
                            break;
                        }
                        else
                        {

                            isTeacherorder = false;
                        }
                    }
                    if (!isTeacherorder)
                    {
                        bool exist = false;
                        TeacherInfo info = new TeacherInfo();
                        TeacherSP sp = new TeacherSP();
                        int r = dgvteacher.Rows.Count;
                        int dupRow = 0;
                        // Compares every pair of rows once. With r = 3 the pairs are (0,1), (0,2)
                        // and (1,2). A null order in the later row of a pair skips that
                        // comparison.
                        for (int Row = 0; Row < r - 1; Row++)
                        {
                            for (int checkDup = Row + 1; checkDup < r; checkDup++)
                            {
                                if (dgvteacher.Rows[checkDup].Cells[4].Value != null)
                                {
                                    if (dgvteacher.Rows[Row].Cells[4].Value.ToString() == dgvteacher.Rows[checkDup].Cells[4].Value.ToString())
                                    {
                                        XtraMessageBox.Show("Order number is reapeating", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        {

                                            dupRow = Row;
                                            exist = true;
                                            // This break leaves only the inner loop. The check on
                                            // exist below then leaves the outer loop, so only the
                                            // first duplicate is reported.
                                            break;
                                        }
                                    }
                                }
                            }
                            if (exist)
                            {
                                break;
                            }

                        }
                        // dupRow stays 0 when no duplicate exists, so in that case the first row's
                        // order cell is selected.
                        dgvteacher.Rows[dupRow].Cells[4].Selected = true;
                        if (!exist)
                        {
                            // The single info object is reused for every row, and all of its
                            // fields are assigned again before each TeacherEdit call. Rows with a
                            // null first cell are skipped.
                            foreach (DataGridViewRow row in dgvteacher.Rows)
                            {
                                if (row.Cells[0].Value != null)
                                {
                                    string strTeacherId = row.Cells[0].Value.ToString();

                                    info.TeacherId = strTeacherId;
                                    info.TeacherCode = row.Cells[1].Value.ToString();
                                    info.TeacherName = row.Cells[2].Value.ToString();
                                    // Max periods and order number must be integer text, or
                                    // int.Parse throws and the outer catch reports it. No teachers
                                    // after that row are updated.
                                    info.MaxPeriods = int.Parse(row.Cells[3].Value.ToString());
                                    info.OrderNo = int.Parse(row.Cells[4].Value.ToString());

                                    info.Gender = row.Cells[5].Value.ToString();
                                    info.Address = row.Cells[6].Value.ToString();
                                    info.Phoneno = row.Cells[7].Value.ToString();
                                    info.EmailId = row.Cells[8].Value.ToString();
                                    info.TeacherColour = row.Cells[9].Value.ToString();
                                    info.Description = row.Cells[10].Value.ToString();

                                    sp.TeacherEdit(info);


                                }
                            }
                            // The order grid is reloaded after all updates so it shows the saved
                            // values.
                            FillTeacherOrderGrid();
                            XtraMessageBox.Show("Saved Successfully", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Returns true at the first row whose checkbox column (index 1) holds true. A null cell
        /// converts to false, and an empty grid returns false.
        /// </summary>
        public bool CheckBoxInGrid()
        {
            bool exist = false;
            foreach (DataGridViewRow row in dgvdayEdit.Rows)
            {
                // The indexer addresses the cell by its own column and row index, so this is the
                // same value as row.Cells[1].Value.
                exist = Convert.ToBoolean(dgvdayEdit[row.Cells[1].ColumnIndex, row.Cells[1].RowIndex].Value);
                if (exist == true)

                {
                    return exist;
                }


            }
            return exist;
        }
        /// <summary>
        /// Sets inCheckEmptyFlag to 1 and shows a message when the teacher name or code is blank
        /// after trimming. Every call first resets the flag to 0, so a passing call clears an
        /// earlier failure.
        /// </summary>
        public void CheckEmpty()
        {
            try
            {
                inCheckEmptyFlag = 0;
                if (txtteacherName.Text.Trim() == "" || txtteacherCode.Text.Trim() == "" )
                {
                    XtraMessageBox.Show("Incomplete details", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    inCheckEmptyFlag=1;


                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Resets the day settings area. The combo is refilled before the selection is set to -1,
        /// so the fresh list ends with nothing selected, and isDayEdit returns to false.
        /// </summary>
        public void ClearDay()
        {
            FillDayEditCombo();
            cmbdayEdit.SelectedIndex = -1;
            FillDayViewGrid();
            FillDayEditGrid();
            isDayEdit = false;
        }
        /// <summary>
        /// Refills the category search list and empties the inputs. isRoomCategoryEdit goes back to
        /// false, so the next save is an insert.
        /// </summary>
        public void ClearRoomCategory()
        {
            FillRoomcategoryCombo();
            txtcategoryName.Text = string.Empty;
            txtroomCategoryDescription.Text = string.Empty;
            isRoomCategoryEdit = false;
            cmbSearchRoomCategory.SelectedIndex = -1;
            txtcategoryName.Focus();
        }
        /// <summary>
        /// Resets the room area to insert mode and re-enables the division and category combos.
        /// </summary>
        public void ClearRoomDetails()
        {
            txtroomName.Text = string.Empty;
            txtnoDivision.Text = string.Empty;
            txtdescription.Text = string.Empty;
            dgvroom.Rows.Clear();
            cmbdivision.Enabled = true;
            isbtngenerate = false;
            cmbcategory.Enabled = true;
            cmbRoomDetailsSearch.SelectedIndex = -1;
            isRoomEdit = false;
            txtroomName.Focus();
        }
        /// <summary>
        /// Resets the subject area to insert mode and empties strSubjectID, which DeleteSubject and
        /// the edit path of Save depend on.
        /// </summary>
        public void ClearSubject()
        {
            isSubjectEdit = false;
            txtsubject.Text = string.Empty;
            txtsubjectCode.Text = string.Empty;
            txtsubjectsDescription.Text = string.Empty;
            cmbsubjectsPriority.SelectedIndex = -1;
            FillSubjectGrid();
            txtsubject.Focus();
            strSubjectID = "";

            isSubjectCellEnter = false;
            // Gives the current row's column 4 its own back colour as its selection colour, so the
            // selection highlight does not cover that cell's colour.
            if (dgvsubjectView.Rows.Count > 0 && dgvsubjectView.CurrentRow != null)
            {
                dgvsubjectView.CurrentRow.Cells[4].Style.SelectionBackColor = dgvsubjectView.CurrentRow.Cells[4].Style.BackColor;
                dgvsubjectView.CurrentRow.Cells[4].Style.SelectionForeColor = Color.Black;
            }
        }
        /// <summary>
        /// Resets the teacher area to insert mode. Gender defaults to male, and strTeacherID is
        /// emptied so Delete and the edit path of Save do nothing until a teacher is picked.
        /// </summary>
        public void ClearTeacherDetails()
        {
            txtteacherName.Text = string.Empty;
            txtteacherCode.Text = string.Empty;
            txtteacherPeriod.Text = string.Empty;
            txtteacherAddress.Text = string.Empty;
            txtteacherPhone.Text = string.Empty;
            txtteacherEmail.Text = string.Empty;
            txtteacherDescription.Text = string.Empty;
            isTeacherCellEnter = false;
            rbtnteacherFemale.Checked=false;
            rbtnteacherMale.Checked = true;
            isTeacherEdit = false;
            strTeacherID = "";
            FillTeacherGrid();
            txtteacherName.Focus();
            // The same selection-colour adjustment as in ClearSubject, here on column 3 of the
            // teacher grid.
            if (dgvteacherView.Rows.Count > 0 && dgvteacherView.CurrentRow != null)
            {
                dgvteacherView.CurrentRow.Cells[3].Style.SelectionBackColor = dgvteacherView.CurrentRow.Cells[3].Style.BackColor;
                dgvteacherView.CurrentRow.Cells[3].Style.SelectionForeColor = Color.Black;

            }
        }
        /// <summary>
        /// Enter in the category combo moves focus to the description box with the caret after its
        /// existing text.
        /// </summary>
        private void cmbcategory_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                txtdescription.SelectionStart = txtdescription.Text.Length;
                txtdescription.Focus();

            }
        }
        /// <summary>
        /// Shows the day settings of the room chosen in cmbdayEdit. Both grids are emptied and
        /// dgvdayEdit is refilled. The row for the chosen room is ticked, and dgvdayView gets one
        /// row per day, holding that room's stored values where they exist.
        /// </summary>
        private void cmbdayEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                dgvdayEdit.Rows.Clear();
                dgvdayView.Rows.Clear();
                DaysSP sps = new DaysSP();
                DaysInfo info = new DaysInfo();

                RoomSP ssp = new RoomSP();
                RoomInfo sinfo = new RoomInfo();

                RoomDaySettingsSP sp = new RoomDaySettingsSP();
                RoomDaySettingsInfo rinfo = new RoomDaySettingsInfo();
                
                FillDayEditGrid();
                // The room lookup runs only when isDaySearch is set and a room is chosen.
                // Otherwise the grids stay as just refilled.
                if (isDaySearch == true && cmbdayEdit.Text != "")
                {
                    sinfo = ssp.RoomView(cmbdayEdit.SelectedValue.ToString());
                    int Rows = 0;
                    int nos = 0;
                    DataTable Roomday = new DataTable();
                    DataTable Day = new DataTable();
                    Day = sps.DaysViewAll();
                    foreach (DataGridViewRow row in dgvdayEdit.Rows)
                    {
                        if (row.Cells[0].Value != null)
                        {
                        // Only the chosen room's row is ticked. Every row gets its checkbox made
                        // read-only, so the selection cannot be changed from the grid.
                        if (row.Cells[0].Value.ToString() == sinfo.RoomId)
                        {
                            row.Cells[1].Value = true;
                            row.Cells[1].ReadOnly = true;
                            Roomday = sp.RoomDaySettingsViewByRoomId(row.Cells[0].Value.ToString());
                            foreach (DataRow day in Day.Rows)
                            {
                                // dgvdayView was cleared at the start, so the counter Rows always
                                // equals the index of the row just added. For example, seven days
                                // give rows 0 to 6.
                                dgvdayView.Rows.Add();
                                dgvdayView.Rows[Rows].Cells[0].Value = day.ItemArray[0].ToString();
                                dgvdayView.Rows[Rows].Cells[1].Value = day.ItemArray[1].ToString();
                                dgvdayView.Rows[Rows].Cells[2].Value = day.ItemArray[2].ToString();
                                // Each non-matching setting blanks columns 3 and 4, and a matching
                                // one overwrites them and stops the loop. A day with no stored
                                // setting therefore ends with blank cells.
                                foreach (DataRow roomday in Roomday.Rows)
                                {
                                    if (day.ItemArray[0].ToString() == roomday.ItemArray[0].ToString())
                                    {
                                        dgvdayView.Rows[Rows].Cells[3].Value = roomday.ItemArray[3].ToString();
                                        dgvdayView.Rows[Rows].Cells[4].Value = roomday.ItemArray[4].ToString();
                                        break;
                                    }
                                    else
                                    {
                                        dgvdayView.Rows[Rows].Cells[3].Value = "";
                                        dgvdayView.Rows[Rows].Cells[4].Value = "";
                                        nos++;
                                    }
                                }
                                Rows++;
                            }
                            // Hides the day id column. The id stays in the cells for later
                            // lookups.
                            dgvdayView.Columns[0].Visible = false;
                        }
                        else
                        {
                            row.Cells[1].ReadOnly = true;
                        }
                        }
                    }
                    isDayEdit = true;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void cmbdivision_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                cmbcategory.Focus();
            }
        }
        private void cmbRoomDetailsSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtroomName.Focus();
            }
        }
        /// <summary>
        /// Any selection change in the room search combo runs ValueChange.
        /// </summary>
        private void cmbRoomDetailsSearch_SelectedValueChanged(object sender, EventArgs e)
        {

            ValueChange();
        }
        private void cmbSearchRoomCategory_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtcategoryName.Focus();
            }
        }
        /// <summary>
        /// Loads the picked category into the inputs and switches to edit mode, but only when
        /// isRoomCategorySearch is set and an item is selected.
        /// </summary>
        private void cmbSearchRoomCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRoomCategorySearch == true && cmbSearchRoomCategory.SelectedIndex != -1)
            {
                RoomCategorySP sp = new RoomCategorySP();
                RoomCategoryInfo info = new RoomCategoryInfo();
                string roomCategoryId = cmbSearchRoomCategory.SelectedValue.ToString();
                info = sp.RoomCategoryView(roomCategoryId);
                txtcategoryName.Text = info.RoomCategoryName;
                txtroomCategoryDescription.Text = info.Description;
                isRoomCategoryEdit = true;
            }
        }
        /// <summary>
        /// Enter moves on only after a priority has been chosen.
        /// </summary>
        private void cmbsubjectsPriority_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && cmbsubjectsPriority.Text != "")
            {
                SendKeys.Send("{TAB}");
            }
        }
        /// <summary>
        /// Adds the only column of the division delete queue. It must run once before
        /// DeletedDivisonsID is used, because adding the same column name twice throws
        /// DuplicateNameException.
        /// </summary>
        public void CreatingDatatable()
        {
            DataColumn col = new DataColumn("DivisionId");
            dtblDeleteDivision.Columns.Add(col);
        }
        /// <summary>
        /// Adds the only column of the room-day delete queue, under the same run-once rule as
        /// CreatingDatatable.
        /// </summary>
        public void CreatingDayDatatable()
        {
            DataColumn col = new DataColumn("Room Day ID");
            dtblDeleteDays.Columns.Add(col);
        }
        /// <summary>
        /// Queues one room-day id for deletion. The value is set after the row is added, and it
        /// still lands in the table because dr refers to that row.
        /// </summary>
        public void DeleteDayId(string RoomDayId)
        {
            DataRow dr = dtblDeleteDays.NewRow();
            dtblDeleteDays.Rows.Add(dr);
            dr["Room Day ID"] = RoomDayId;
        }
        public void DeletedDivisonsID(string DivisionID)
        {
            DataRow dr = dtblDeleteDivision.NewRow();

            dtblDeleteDivision.Rows.Add(dr);
            dr["DivisionId"] = DivisionID;
        }
        /// <summary>
        /// Shows only an informational notice when a room is picked. No record is changed.
        /// </summary>
        public void DeleteRoomDetails()
        {
            if (cmbRoomDetailsSearch.Text != "")
            {

                XtraMessageBox.Show(" Thank you for using  demo." + "\n" + " To gain access please buy full version.", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);



            }
        }
        /// <summary>
        /// Deletes every queued room-day setting, then empties the queue so a second call repeats
        /// nothing.
        /// </summary>
        public void DeleteSelectedDayId()
        {
            RoomDaySettingsSP sp = new RoomDaySettingsSP();
            foreach (DataRow dr in dtblDeleteDays.Rows)
            {
                sp.RoomDaySettingsDelete(dr.ItemArray[0].ToString());
            }
            dtblDeleteDays.Rows.Clear();
        }
        /// <summary>
        /// Deletes every queued division, then empties the queue, like DeleteSelectedDayId.
        /// </summary>
        public void DeleteSelectedDivisionId()
        {
            DivisionSP sp = new DivisionSP();
            foreach (DataRow dr in dtblDeleteDivision.Rows)
            {
                sp.DivisionDelete(dr.ItemArray[0].ToString());
            }
            dtblDeleteDivision.Rows.Clear();
        }
        /// <summary>
        /// Removes the subject in strSubjectID and leaves edit mode. It does nothing when no
        /// subject is picked.
        /// </summary>
        public void DeleteSubject()
        {
            if (strSubjectID != "")
            {
                SubjectInfo info = new SubjectInfo();
                SubjectSP sp = new SubjectSP();
                sp.SubjectDelete(strSubjectID);
                isSubjectEdit = false;
            }
        }
        /// <summary>
        /// Removes the teacher in strTeacherID and leaves edit mode. It does nothing when no
        /// teacher is picked.
        /// </summary>
        public void DeleteTeacher()
        {
            if (strTeacherID != "")
            {
                TeacherInfo info = new TeacherInfo();
                TeacherSP sp = new TeacherSP();
                sp.TeacherDelete(strTeacherID);
                isTeacherEdit = false;

            }
        }
        /// <summary>
        /// When the user deletes a division row, its id from column 1 is queued for deletion from
        /// the store. A row without an id is not queued.
        /// </summary>
        private void dgdroom_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (e.Row.Cells[1].Value != null)
            {
                DeletedDivisonsID(e.Row.Cells[1].Value.ToString());
            }
            // Lowers the typed division count by one so it keeps matching the grid row count that
            // btnRoomsave_Click compares it with. For example, 4 becomes 3.
            if (txtnoDivision.Text != "")
            {
                txtnoDivision.Text = (int.Parse(txtnoDivision.Text) - 1).ToString();
            }

        }
        private void dgvdayEdit_CellEnter(object sender, DataGridViewCellEventArgs e)
        {

        }
        private void dgvdayEdit_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

        }
        /// <summary>
        /// Entering column 3 of the day view starts editing at once with the cell's text selected,
        /// so typing replaces it.
        /// </summary>
        private void dgvdayView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                dgvdayView.BeginEdit(true);
            }
        }
    }
}
