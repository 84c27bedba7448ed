/*
 * Fills and saves the settings form's grids, combos and edit boxes for rooms, divisions, days,
 * subjects and teachers, moving data between the controls and the RoomSP, DivisionSP, DaysSP,
 * RoomDaySettingsSP, SubjectSP and TeacherSP classes. The Fill methods read a DataTable and either
 * bind it or copy it cell by cell into a grid, then hide id columns and tint read-only ones beige.
 * The Add and Edit methods read the controls back into info objects and call the matching add or
 * edit method. Entering a row of the subject or teacher view grid loads that record into the edit
 * boxes and stores its id in strSubjectID or strTeacherID, which EditSubject and EditTeacher need
 * before they save anything. While a record loads, isSubjectCellEnter or isTeacherCellEnter is
 * raised, and FillSubjectGrid or FillTeacherGrid then leaves the grid untouched.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;

namespace ZalroTor.Module.TT
{
    public partial class frmGeneralSettings : DevExpress.XtraEditors.XtraForm
    {
        private void dgvdayView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text-box cells get the key handlers; any other editing control gives null from
            // the as-cast and is left alone.
            DataGridViewTextBoxEditingControl txt = e.Control as DataGridViewTextBoxEditingControl;
            if (txt != null)
            {
                // The grid reuses one editing control across cells, so the handlers are removed
                // before being added; without the removal each new edit would attach another copy
                // and every key would be handled once per earlier edit.
                txt.KeyPress -= new KeyPressEventHandler(TextBoxCellEditControlKeyPress2);
                txt.KeyDown -= new KeyEventHandler(TextBoxCellEditControlKeyDown2);
                txt.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress2);
                txt.KeyDown += new KeyEventHandler(TextBoxCellEditControlKeyDown2);
            }
        }

        private void dgvdayView_KeyDown(object sender, KeyEventArgs e)
        {
            // Return on the last row jumps to the day save button instead of moving down the grid;
            // with 5 rows, only a CurrentRow.Index of 4 qualifies.
            if ((dgvdayView.Rows.Count > 0) && ((dgvdayView.Rows.Count - 1) == dgvdayView.CurrentRow.Index) && (e.KeyCode == Keys.Return))
            {
                btnDaySave.Focus();
            }
        }

        private void dgvdayView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
        }

        private void dgvDivisionOrder_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Column 3 is the order column that FillDivisionOrderGrid limits to 3 characters;
            // entering it starts editing at once with the text selected, so typing replaces the
            // old value.
            if (e.ColumnIndex == 3)
            {
                dgvDivisionOrder.BeginEdit(true);
            }
        }

        private void dgvDivisionOrder_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewTextBoxEditingControl txt = e.Control as DataGridViewTextBoxEditingControl;
            if (txt != null)
            {
                // Each grid has its own handler pair (no suffix here, 1 for teachers, 2 for days),
                // so swapping them would route this grid's keys to another grid's handlers.
                txt.KeyPress -= new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                txt.KeyDown -= new KeyEventHandler(TextBoxCellEditControlKeyDown);
                txt.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                txt.KeyDown += new KeyEventHandler(TextBoxCellEditControlKeyDown);
            }
        }

        private void dgvDivisionOrder_KeyDown(object sender, KeyEventArgs e)
        {
            // Same last-row rule as the day grid, leading to the division order save button.
            if ((dgvDivisionOrder.Rows.Count > 0) && ((dgvDivisionOrder.Rows.Count - 1) == dgvDivisionOrder.CurrentRow.Index) && (e.KeyCode == Keys.Return))
            {
                btnDivisionOrderSave.Focus();
            }
        }

        private void dgvroom_KeyUp(object sender, KeyEventArgs e)
        {
            // This fires on KeyUp for any row, not only the last, so Return anywhere in the room
            // grid moves focus to the room save button.
            if (e.KeyCode == Keys.Return)
            {
                btnRoomsave.Focus();
            }
        }

        //Display the record on selected row.
        private void dgvsubjectView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The guard skips re-entry while a record is loading and ignores any row whose hidden
            // id cell (column 0) is null or empty, so only rows with an id are looked up.
            if (!isSubjectCellEnter && ((dgvsubjectView.CurrentRow != null) && ((dgvsubjectView.CurrentRow.Cells[0].Value != null) && (dgvsubjectView.CurrentRow.Cells[0].Value.ToString() != ""))))
            {
                SubjectInfo subjectinfo = new SubjectInfo();
                SubjectSP subjectsp = new SubjectSP();
                subjectinfo = subjectsp.SubjectView(dgvsubjectView.CurrentRow.Cells[0].Value.ToString());
                // strSubjectID takes the looked-up id before the null check, so a failed lookup
                // replaces the previous id with null.
                strSubjectID = subjectinfo.SubjectId;
                if (subjectinfo.SubjectId != null)
                {
                    // Raised for the length of the load so this handler and FillSubjectGrid do
                    // nothing meanwhile; it is lowered again at the end of this block.
                    isSubjectCellEnter = true;
                    txtsubject.Text = subjectinfo.SubjectName;
                    txtsubjectCode.Text = subjectinfo.SubjectCode;
                    txtsubjectsDescription.Text = subjectinfo.Description;
                    if (subjectinfo.SubjectColour != "")
                    {
                        // The colour is stored as the decimal text of a 32-bit ARGB value, the
                        // form EditSubject writes; e.g. "-65536" is 0xFFFF0000, opaque red.
                        // Non-numeric text makes int.Parse throw.
                        int color = int.Parse(subjectinfo.SubjectColour);
                        lblsubjectColor.BackColor = System.Drawing.Color.FromArgb(color);
                    }
                    else
                    {
                        lblsubjectColor.BackColor = System.Drawing.Color.Transparent;
                    }
                    // Codes map "1" to High, "2" to Medium and "3" to Low, the inverse of
                    // EditSubject; any other code leaves the combo showing the previous record's
                    // priority.
                    if (subjectinfo.Priority == "1")
                    {
                        cmbsubjectsPriority.Text = "High";
                    }
                    if (subjectinfo.Priority == "2")
                    {
                        cmbsubjectsPriority.Text = "Medium";
                    }
                    if (subjectinfo.Priority == "3")
                    {
                        cmbsubjectsPriority.Text = "Low";
                    }
                    if (dgvsubjectView.Rows.Count > 0)
                    {
                        // Column 4 shows the colour only as the cell background, so the selection
                        // colour is set to that same background to keep the swatch visible while
                        // the row is selected.
                        dgvsubjectView.CurrentRow.Cells[4].Style.SelectionBackColor = dgvsubjectView.CurrentRow.Cells[4].Style.BackColor;
                        dgvsubjectView.CurrentRow.Cells[4].Style.SelectionForeColor = System.Drawing.Color.Black;
                    }
                    // isSubjectEdit marks that the boxes now hold an existing subject.
                    isSubjectEdit = true;
                    isSubjectCellEnter = false;
                }
            }
        }

        private void dgvteacher_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Column 4 holds the 3-character order cells from FillTeacherOrderGrid; editing starts
            // on entry with the text selected.
            if (e.ColumnIndex == 4)
            {
                dgvteacher.BeginEdit(true);
            }
        }

        private void dgvteacher_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewTextBoxEditingControl txt = e.Control as DataGridViewTextBoxEditingControl;
            if (txt != null)
            {
                // Same remove-then-add pattern as the day grid, using the teacher grid's handler
                // pair.
                txt.KeyPress -= new KeyPressEventHandler(TextBoxCellEditControlKeyPress1);
                txt.KeyDown -= new KeyEventHandler(TextBoxCellEditControlKeyDown1);
                txt.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress1);
                txt.KeyDown += new KeyEventHandler(TextBoxCellEditControlKeyDown1);
            }
        }

        private void dgvteacher_KeyDown(object sender, KeyEventArgs e)
        {
            // On the last row, Return is sent on as a Tab keystroke and marked handled, so focus
            // moves to the next control instead of the grid's own Return handling.
            if ((dgvteacher.Rows.Count > 0) && ((dgvteacher.Rows.Count - 1) == dgvteacher.CurrentRow.Index) && (e.KeyCode == Keys.Return))
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        private void dgvteacherView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Same guard as the subject grid: no re-entry during a load and no lookup for rows
            // without an id in column 0.
            if (!isTeacherCellEnter && ((dgvteacherView.CurrentRow != null) && ((dgvteacherView.CurrentRow.Cells[0].Value != null) && (dgvteacherView.CurrentRow.Cells[0].Value.ToString() != ""))))
            {
                TeacherInfo teacherinfo = new TeacherInfo();
                TeacherSP teachersp = new TeacherSP();
                // A null TeacherId means no record was found; the edit boxes stay as they were
                // and, unlike the subject handler, strTeacherID keeps its old value.
                teacherinfo = teachersp.TeacherView(dgvteacherView.CurrentRow.Cells[0].Value.ToString());
                if (teacherinfo.TeacherId != null)
                {
                    // strTeacherID keeps the id that EditTeacher checks before saving.
                    strTeacherID = teacherinfo.TeacherId;// teacher id is assigned for checking in teacheredit
                    isTeacherCellEnter = true;
                    txtteacherCode.Text = teacherinfo.TeacherCode;
                    txtteacherName.Text = teacherinfo.TeacherName;
                    // MaxPeriods is shown as plain digits; EditTeacher parses it back and treats
                    // an empty box as 0.
                    txtteacherPeriod.Text = teacherinfo.MaxPeriods.ToString();
                    // Only "Female" or "Male" checks a button; any other value leaves the radio
                    // buttons as the previous record set them.
                    if (teacherinfo.Gender == "Female")
                    {
                        rbtnteacherFemale.Checked = true;
                    }
                    if (teacherinfo.Gender == "Male")
                    {
                        rbtnteacherMale.Checked = true;
                    }
                    txtteacherAddress.Text = teacherinfo.Address;
                    txtteacherPhone.Text = teacherinfo.Phoneno;
                    txtteacherEmail.Text = teacherinfo.EmailId;
                    // Same ARGB text format as subjects, written back by EditTeacher; empty text
                    // shows a transparent swatch.
                    if (teacherinfo.TeacherColour != "")
                    {
                        int color = int.Parse(teacherinfo.TeacherColour);
                        lblteacherColor.BackColor = System.Drawing.Color.FromArgb(color);
                    }
                    else
                    {
                        lblteacherColor.BackColor = System.Drawing.Color.Transparent;
                    }
                    txtteacherDescription.Text = teacherinfo.Description;
                    isTeacherEdit = true;
                    isTeacherCellEnter = false;
                    if (dgvteacherView.Rows.Count > 0)
                    {
                        // Column 3 is this grid's colour swatch, so its selection colours are
                        // matched to its background as in the subject grid.
                        dgvteacherView.CurrentRow.Cells[3].Style.SelectionBackColor = dgvteacherView.CurrentRow.Cells[3].Style.BackColor;
                        dgvteacherView.CurrentRow.Cells[3].Style.SelectionForeColor = System.Drawing.Color.Black;
                    }
                }
            }
        }


        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; they are disposed only on an explicit
            // Dispose (disposing true), not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void EditDay()
        {
            // Any exception ends the whole save and is shown in a message box; records written for
            // earlier rows stay written.
            try
            {
                RoomDaySettingsInfo roomdaysettingsinfo = new RoomDaySettingsInfo();
                RoomDaySettingsSP roomdaysettingssp = new RoomDaySettingsSP();
                DaysSP gradesp = new DaysSP();
                DaysInfo gradeinfo = new DaysInfo();
                // For each room row in dgvdayEdit with its check box (column 1) ticked, the
                // room-day settings are deleted and rewritten from dgvdayView. The delete uses the
                // room chosen in cmbdayEdit, while the added rows use the ticked row's hidden id
                // in column 0.
                foreach (System.Windows.Forms.DataGridViewRow row in this.dgvdayEdit.Rows)
                {
                    // Convert.ToBoolean returns false for a null cell value, so a check box never
                    // touched counts as unticked.
                    if (System.Convert.ToBoolean(this.dgvdayEdit[row.Cells[1].ColumnIndex, row.Cells[1].RowIndex].Value))
                    {
                        // cmbdayEdit must have a selection; calling ToString on a null
                        // SelectedValue throws and the catch reports it.
                        roomdaysettingssp.RoomDaySettingsDeleteByRoomId(this.cmbdayEdit.SelectedValue.ToString());
                        int i = this.dgvdayView.Rows.Count;
                        foreach (System.Windows.Forms.DataGridViewRow row1 in this.dgvdayView.Rows)
                        {
                            // Rows without an id or with an empty periods cell (column 3) are
                            // skipped, so a day left blank gets no setting for the room.
                            if ((row1.Cells[0].Value != null) && (row1.Cells[3].Value != null) && (row1.Cells[3].Value.ToString() != ""))
                            {
                                gradeinfo.DayId = row1.Cells[0].Value.ToString();
                                gradeinfo.DayName = row1.Cells[1].Value.ToString();
                                gradeinfo.DayCode = row1.Cells[2].Value.ToString();
                                gradesp.DaysEdit(gradeinfo);
                                // The id comes from MaxOfRoomDayId, called again for every row
                                // added.
                                roomdaysettingsinfo.RoomDayId = roomdaysettingssp.MaxOfRoomDayId();
                                roomdaysettingsinfo.RoomId = row.Cells[0].Value.ToString();
                                roomdaysettingsinfo.DayId = row1.Cells[0].Value.ToString();
                                roomdaysettingsinfo.Description = "";
                                // int.Parse throws on non-numeric period text such as "5a", which
                                // ends the whole save in the catch.
                                roomdaysettingsinfo.NoOfPeriods = int.Parse(row1.Cells[3].Value.ToString());
                                roomdaysettingssp.RoomDaySettingsAdd(roomdaysettingsinfo);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public void AddRoomDetails()
        {
            // No try/catch here: a missing category selection throws before anything is saved, but
            // a failure inside the division loop comes after RoomAdd, leaving the room saved.
            string roomcode = txtroomName.Text.Trim();
            string description = txtdescription.Text.Trim();
            RoomInfo roominfo = new RoomInfo();
            RoomSP roomsp = new RoomSP();
            DivisionInfo divisioninfo = new DivisionInfo();
            DivisionSP divisionsp = new DivisionSP();
            // The new room's id comes from MaxOfRoomId and is kept in MaxRoomId so each division
            // row below is tied to the same room.
            roominfo.RoomId = roomsp.MaxOfRoomId();
            string MaxRoomId = roominfo.RoomId;
            roominfo.RoomId = MaxRoomId;
            roominfo.RoomName = roomcode;
            roominfo.RoomCategoryId = cmbcategory.SelectedValue.ToString();
            roominfo.Description = description;
            roomsp.RoomAdd(roominfo);
            // Each row of dgvroom with a name in column 0 is saved: a row with a value in column 1
            // is edited as an existing division, a row without one is added as new.
            foreach (DataGridViewRow row in dgvroom.Rows)
            {
                if (row.Cells[0].Value != null)
                {
                    if (row.Cells[1].Value != null)
                    {
                        divisioninfo.DivisionId = row.Cells[1].Value.ToString();
                        divisioninfo.RoomId = MaxRoomId;
                        divisioninfo.DivisionName = row.Cells[0].Value.ToString();
                        // Column 1 serves as both id and order number, so it must hold integer
                        // text; e.g. "12" gives DivisionId "12" and OrderNo 12.
                        divisioninfo.OrderNo = int.Parse(row.Cells[1].Value.ToString());
                        divisioninfo.Description = txtdescription.Text;
                        divisionsp.DivisionEdit(divisioninfo);
                    }
                    else
                    {
                        // For a new division MaxOfDayId is called twice, once for the order number
                        // and once for the id; its result must parse as an integer.
                        string orderno = divisionsp.MaxOfDayId();
                        divisioninfo.DivisionId = divisionsp.MaxOfDayId();
                        divisioninfo.RoomId = MaxRoomId;
                        divisioninfo.DivisionName = row.Cells[0].Value.ToString();
                        divisioninfo.OrderNo = int.Parse(orderno);
                        divisioninfo.Description = txtdescription.Text;
                        divisionsp.DivisionAdd(divisioninfo);
                    }
                }
            }
            // Refreshing the search combo also clears isRoomEdit; the boxes are then emptied for
            // the next room.
            FillRoomDetailsSearchCombo();
            ClearRoomDetails();
            isRoomEdit = false;
        }

        public void EditRoomDetails()
        {
            // Empty search text means no room is chosen, so nothing is saved.
            if (cmbRoomDetailsSearch.Text != "")
            {
                // When isbtngenerate is set, DeleteSelectedDivisionId runs before the room and its
                // divisions are rewritten.
                if (isbtngenerate)
                    DeleteSelectedDivisionId();
                string roomcode = txtroomName.Text.Trim();
                string description = txtdescription.Text.Trim();
                RoomInfo roominfo = new RoomInfo();
                RoomSP roomsp = new RoomSP();
                DivisionInfo divisioninfo = new DivisionInfo();
                DivisionSP divisionsp = new DivisionSP();
                // The stored record is loaded by the selected room id so the id is kept while
                // name, category and description are overwritten from the boxes.
                roominfo = roomsp.RoomView(cmbRoomDetailsSearch.SelectedValue.ToString());
                string MaxRoomId = roominfo.RoomId;
                roominfo.RoomId = MaxRoomId;
                roominfo.RoomName = roomcode;
                roominfo.RoomCategoryId = cmbcategory.SelectedValue.ToString();
                roominfo.Description = description;
                roomsp.RoomEdit(roominfo);
                // Division rows follow the same edit-or-add rule as AddRoomDetails and are tied to
                // the loaded room's id.
                foreach (DataGridViewRow row in dgvroom.Rows)
                {
                    if (row.Cells[0].Value != null)
                    {
                        if (row.Cells[1].Value != null)
                        {
                            divisioninfo.DivisionId = row.Cells[1].Value.ToString();
                            divisioninfo.RoomId = MaxRoomId;
                            divisioninfo.DivisionName = row.Cells[0].Value.ToString();
                            divisioninfo.OrderNo = int.Parse(row.Cells[1].Value.ToString());
                            divisioninfo.Description = txtdescription.Text;
                            divisionsp.DivisionEdit(divisioninfo);
                        }
                        else
                        {
                            string orderno = divisionsp.MaxOfDayId();
                            divisioninfo.DivisionId = divisionsp.MaxOfDayId();
                            divisioninfo.RoomId = MaxRoomId;
                            divisioninfo.DivisionName = row.Cells[0].Value.ToString();
                            divisioninfo.OrderNo = int.Parse(orderno);
                            divisioninfo.Description = txtdescription.Text;
                            divisionsp.DivisionAdd(divisioninfo);
                        }
                    }
                }
                FillRoomDetailsSearchCombo();
                ClearRoomDetails();
                isRoomEdit = false;
            }
        }

        public void EditSubject()
        {
            // strSubjectID is filled by dgvsubjectView_CellEnter; an empty id means no subject was
            // loaded and nothing is saved.
            if (strSubjectID != "")
            {
                string subject = txtsubject.Text.Trim();
                string subjectcode = txtsubjectCode.Text.Trim();
                string description = txtsubjectsDescription.Text.Trim();
                SubjectInfo subjectinfo = new SubjectInfo();
                SubjectSP subjectsp = new SubjectSP();
                subjectinfo.SubjectId = strSubjectID;
                subjectinfo.SubjectName = subject;
                subjectinfo.SubjectCode = subjectcode;
                subjectinfo.Description = description;
                // Priority text maps back to the codes "1" to "3"; any other combo text leaves
                // Priority unset on the new SubjectInfo.
                if (cmbsubjectsPriority.Text == "High")
                {
                    subjectinfo.Priority = "1";
                }
                if (cmbsubjectsPriority.Text == "Medium")
                {
                    subjectinfo.Priority = "2";
                }
                if (cmbsubjectsPriority.Text == "Low")
                {
                    subjectinfo.Priority = "3";
                }
                // The swatch is stored as ARGB integer text, e.g. opaque red gives "-65536"; a
                // Transparent swatch gives "16777215", which is not empty and so is parsed as a
                // colour on reload.
                subjectinfo.SubjectColour = lblsubjectColor.BackColor.ToArgb().ToString();
                subjectsp.SubjectEdit(subjectinfo);
            }
        }

        public void EditTeacher()
        {
            string teachercode = txtteacherCode.Text.Trim();
            string teachername = txtteacherName.Text.Trim();
            string description = txtteacherDescription.Text.Trim();
            // strTeacherID comes from dgvteacherView_CellEnter; an empty id means no teacher was
            // loaded and nothing is saved.
            if (strTeacherID != "")
            {
                TeacherInfo teacherinfo = new TeacherInfo();
                TeacherSP teachersp = new TeacherSP();
                teacherinfo.TeacherId = strTeacherID;
                teacherinfo.TeacherCode = teachercode;
                teacherinfo.TeacherName = teachername;
                // Non-empty period text must be an integer; int.Parse throws on text such as "x"
                // or "4.5".
                if (txtteacherPeriod.Text != "")
                {
                    teacherinfo.MaxPeriods = int.Parse(txtteacherPeriod.Text);
                }
                else
                {
                    teacherinfo.MaxPeriods = 0;
                }
                // OrderNo is taken from the id itself, so the id must parse as an integer; id "7"
                // gives OrderNo 7.
                teacherinfo.OrderNo = int.Parse(strTeacherID);
                // If neither radio button is checked, Gender stays unset.
                if (rbtnteacherFemale.Checked)
                {
                    teacherinfo.Gender = "Female";
                }
                if (rbtnteacherMale.Checked)
                {
                    teacherinfo.Gender = "Male";
                }
                teacherinfo.Address = txtteacherAddress.Text;
                teacherinfo.Phoneno = txtteacherPhone.Text;
                teacherinfo.EmailId = txtteacherEmail.Text;
                // Same ARGB text format that dgvteacherView_CellEnter and FillTeacherGrid parse
                // back.
                teacherinfo.TeacherColour = lblteacherColor.BackColor.ToArgb().ToString();
                teacherinfo.Description = description;
                teachersp.TeacherEdit(teacherinfo);
            }
        }

        public bool EmailCheck()
        {
            // An empty box counts as valid and returns true.
            bool returnvalue = true;
            if (txtteacherEmail.Text != "")
            {
                string emailid = txtteacherEmail.Text;
                string pattern = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
                if (Regex.Match(emailid.Trim(), pattern, RegexOptions.IgnoreCase).Success)
                {
                    return true;
                }
                else
                {
                    // The warning, clearing and refocus happen only when the close button lacks
                    // focus and this form is the active MDI child; otherwise an invalid address
                    // still returns true.
                    if (!btnTeacherClose.Focused && (MDITalviRioTimeTable.MDIObj).ActiveMdiChild == this)
                    {
                        returnvalue = false;
                        XtraMessageBox.Show("Invalid email id", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtteacherEmail.Text = "";
                        txtteacherEmail.Focus();
                    }
                }
            }
            return returnvalue;
        }
        public void FillDayEditCombo()
        {
            // The combo binds to RoomViewAllInRoomdaySettings by the "Room Name" and "Room Id"
            // columns, so those names must match the returned table; SelectedIndex -1 leaves no
            // room selected until the user picks one.
            RoomSP roomsp = new RoomSP();
            DataTable dtroom = new DataTable();
            dtroom = roomsp.RoomViewAllInRoomdaySettings();
            cmbdayEdit.DataSource = dtroom;
            cmbdayEdit.DisplayMember = "Room Name";
            cmbdayEdit.ValueMember = "Room Id";
            cmbdayEdit.SelectedIndex = -1;
        }

        public void FillDayEditGrid()
        {
            // Rebuilds one row per room; a room that already has any room-day setting gets a
            // beige, read-only check box, so only rooms without settings can be ticked.
            dgvdayEdit.Rows.Clear();
            RoomSP roomsp = new RoomSP();
            RoomInfo roominfo = new RoomInfo();
            DataTable dtroom = new DataTable();
            RoomDaySettingsSP Roomdaysettingssp = new RoomDaySettingsSP();
            dtroom = roomsp.RoomViewAll();
            bool blnview = false;
            DataTable dtroomdaysettings = new DataTable();
            dtroomdaysettings = Roomdaysettingssp.RoomDaySettingsViewAll();
            // i is the index of the grid row just added for the current room.
            int i = 0;
            int j = 0;
            foreach (DataRow dr in dtroom.Rows)
            {
                dgvdayEdit.Rows.Add();
                foreach (DataRow dr2 in dtroomdaysettings.Rows)
                {
                    // The scan stops at the first settings row whose second field equals the room
                    // id; the comparison is by string, so ids must have the same text form in both
                    // tables.
                    if (dr.ItemArray[0].ToString() == dr2.ItemArray[1].ToString())
                    {
                        blnview = true;
                        break;
                    }
                    j++;
                }
                if (blnview)
                {
                    dgvdayEdit.Rows[i].Cells[1].Style.BackColor = System.Drawing.Color.Beige;
                    dgvdayEdit.Rows[i].Cells[2].Style.BackColor = System.Drawing.Color.Beige;
                    dgvdayEdit.Rows[i].Cells[1].ReadOnly = true;
                }
                // Column 2 shows the room's third field and hidden column 0 keeps the room id that
                // EditDay reads.
                dgvdayEdit.Rows[i].Cells[2].Value = dr.ItemArray[2].ToString();
                dgvdayEdit.Rows[i].Cells[0].Value = dr.ItemArray[0].ToString();
                i++;
                // blnview is reset for each room so one room's match does not mark the next.
                blnview = false;
            }
            dgvdayEdit.Columns[0].Visible = false;
            dgvdayEdit.Columns[2].ReadOnly = true;
            dgvdayEdit.Columns[1].Width = 30;
            isDayEdit = false;
        }

        public void FillDayViewGrid()
        {
            // Lists every day with id, name and code, and blanks in period column 3 and hidden
            // column 4; EditDay saves only the days whose column 3 the user has filled.
            dgvdayView.Rows.Clear();
            RoomDaySettingsInfo Daysettingsinfo = new RoomDaySettingsInfo();
            RoomDaySettingsSP Daysettingssp = new RoomDaySettingsSP();
            DaysSP daysp = new DaysSP();
            DaysInfo dayinfo = new DaysInfo();
            DataTable dtday = new DataTable();
            dtday = daysp.DaysViewAll();
            int i = 0;
            foreach (DataRow dr in dtday.Rows)
            {
                dgvdayView.Rows.Add();
                dgvdayView.Rows[i].Cells[0].Value = dr.ItemArray[0].ToString();
                dgvdayView.Rows[i].Cells[1].Value = dr.ItemArray[1].ToString();
                dgvdayView.Rows[i].Cells[2].Value = dr.ItemArray[2].ToString();
                dgvdayView.Rows[i].Cells[3].Value = "";
                dgvdayView.Rows[i].Cells[4].Value = "";
                i++;
            }
            // Only the day name column is locked and tinted; code and periods stay editable.
            dgvdayView.Columns[0].Visible = false;
            dgvdayView.Columns[1].DefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            dgvdayView.Columns[4].Visible = false;
            dgvdayView.Columns[1].ReadOnly = true;
        }

        public void FillDivisionOrderGrid()
        {
            DivisionSP divisionsp = new DivisionSP();
            DataTable dtdivision = new DataTable();
            dtdivision = divisionsp.DivisionViewAll();
            // Binding makes the table's columns the grid's columns, so the indexes below depend on
            // the column order DivisionViewAll returns.
            dgvDivisionOrder.DataSource = dtdivision;
            dgvDivisionOrder.Columns[0].Visible = false;
            dgvDivisionOrder.Columns[1].Visible = false;
            dgvDivisionOrder.Columns[4].Visible = false;
            dgvDivisionOrder.Columns[2].ReadOnly = true;
            dgvDivisionOrder.Columns[2].DefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            // Each row's order cell (column 3) is replaced by a text cell that takes at most 3
            // characters, e.g. "999" but not "1000".
            for (int i = 0; i < this.dgvDivisionOrder.Rows.Count; i++)
            {
                DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                cell.MaxInputLength = 3;
                dgvDivisionOrder[3, i] = cell;
            }
        }

        public void FillRoomcategoryCombo()
        {
            // Nothing is selected after binding, and isRoomCategoryEdit is cleared.
            cmbSearchRoomCategory.DataSource = new RoomCategorySP().RoomCategoryViewAllByEditable();
            cmbSearchRoomCategory.DisplayMember = "Room Category Name";
            cmbSearchRoomCategory.ValueMember = "Room Category Id";
            cmbSearchRoomCategory.SelectedIndex = -1;
            isRoomCategoryEdit = false;
        }

        public void FillRoomDetailsSearchCombo()
        {
            RoomInfo roominfo = new RoomInfo();
            // Rebinding drops the current choice; SelectedIndex -1 leaves no room selected and
            // isRoomEdit is cleared.
            cmbRoomDetailsSearch.DataSource = new RoomSP().RoomViewAll();
            cmbRoomDetailsSearch.DisplayMember = "Room Name";
            cmbRoomDetailsSearch.ValueMember = "Room Id";
            cmbRoomDetailsSearch.SelectedIndex = -1;
            isRoomEdit = false;
        }

        public void FillSubjectGrid()
        {
            // Skipped while a subject row is loading, so the grid is not cleared under
            // dgvsubjectView_CellEnter.
            if (!isSubjectCellEnter)
            {
                dgvsubjectView.Rows.Clear();
                string searchname = "";
                SubjectInfo subjectinfo = new SubjectInfo();
                SubjectSP subjectsp = new SubjectSP();
                DataTable dtsubject = new DataTable();
                // The subject name box also acts as the search filter for SubjectViewByAlphabet;
                // an empty box passes an empty string.
                if (txtsubject.Text != "")
                {
                    searchname = txtsubject.Text;
                }
                dtsubject = subjectsp.SubjectViewByAlphabet(searchname);
                int i = 0;
                foreach (DataRow dr in dtsubject.Rows)
                {
                    dgvsubjectView.Rows.Add();
                    // Grid columns do not follow table order: column 1 gets field 2 and column 2
                    // gets field 1; field 3 is the priority code and field 4 the ARGB colour text.
                    dgvsubjectView.Rows[i].Cells[0].Value = dr.ItemArray[0].ToString();
                    dgvsubjectView.Rows[i].Cells[1].Value = dr.ItemArray[2].ToString();
                    dgvsubjectView.Rows[i].Cells[2].Value = dr.ItemArray[1].ToString();
                    if (dr.ItemArray[3].ToString() == "1")
                    {
                        dgvsubjectView.Rows[i].Cells[3].Value = "High";
                    }
                    if (dr.ItemArray[3].ToString() == "2")
                    {
                        dgvsubjectView.Rows[i].Cells[3].Value = "Medium";
                    }
                    if (dr.ItemArray[3].ToString() == "3")
                    {
                        dgvsubjectView.Rows[i].Cells[3].Value = "Low";
                    }
                    // Rows with empty colour text keep the default background.
                    if (dr.ItemArray[4].ToString() != "")
                    {
                        int color = int.Parse(dr.ItemArray[4].ToString());
                        dgvsubjectView.Rows[i].Cells[4].Style.BackColor = System.Drawing.Color.FromArgb(color);
                    }
                    dgvsubjectView.Rows[i].Cells[5].Value = dr.ItemArray[5].ToString();
                    i++;
                }
                dgvsubjectView.Columns[0].Visible = false;
                dgvsubjectView.Columns[5].Visible = false;
                dgvsubjectView.Columns[4].Width = 50;
            }
        }

        public void FillTeacherGrid()
        {
            if (!isTeacherCellEnter)
            {
                // Same reload pattern as FillSubjectGrid: the name box is the filter, field 9
                // holds the colour and field 3 goes to column 4.
                dgvteacherView.Rows.Clear();
                string searchname = "";
                TeacherInfo teacherinfo = new TeacherInfo();
                TeacherSP teachersp = new TeacherSP();
                DataTable dtteacher = new DataTable();
                if (txtteacherName.Text != "")
                {
                    searchname = txtteacherName.Text;
                }
                dtteacher = teachersp.TeacherViewByAlphabet(searchname);
                int i = 0;
                foreach (DataRow dr in dtteacher.Rows)
                {
                    dgvteacherView.Rows.Add();
                    dgvteacherView.Rows[i].Cells[0].Value = dr.ItemArray[0].ToString();
                    dgvteacherView.Rows[i].Cells[1].Value = dr.ItemArray[2].ToString();
                    dgvteacherView.Rows[i].Cells[2].Value = dr.ItemArray[1].ToString();
                    if (dr.ItemArray[9].ToString() != "")
                    {
                        int color = int.Parse(dr.ItemArray[9].ToString());
                        dgvteacherView.Rows[i].Cells[3].Style.BackColor = System.Drawing.Color.FromArgb(color);
                    }
                    dgvteacherView.Rows[i].Cells[4].Value = dr.ItemArray[3].ToString();
                    i++;
                }
                dgvteacherView.Columns[0].Visible = false;
            }
        }

        public void FillTeacherOrderGrid()
        {
            TeacherSP teachersp = new TeacherSP();
            DataTable dtteacher = new DataTable();
            dtteacher = teachersp.TeacherViewAllByOrderNo();
            // After binding, the shown columns are 1 to 4; columns 1 to 3 are read-only and beige,
            // leaving column 4, the order cell, as the only editable one.
            dgvteacher.DataSource = dtteacher;
            dgvteacher.Columns[1].ReadOnly = true;
            dgvteacher.Columns[2].ReadOnly = true;
            dgvteacher.Columns[3].ReadOnly = true;
            dgvteacher.Columns[0].Visible = false;
            dgvteacher.Columns[5].Visible = false;
            dgvteacher.Columns[6].Visible = false;
            dgvteacher.Columns[7].Visible = false;
            dgvteacher.Columns[8].Visible = false;
            dgvteacher.Columns[9].Visible = false;
            dgvteacher.Columns[10].Visible = false;
            dgvteacher.Columns[1].DefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            dgvteacher.Columns[2].DefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            dgvteacher.Columns[3].DefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            // Order cells are limited to 3 characters, as in the division grid.
            for (int i = 0; i < this.dgvteacher.Rows.Count; i++)
            {
                DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                cell.MaxInputLength = 3;
                dgvteacher[4, i] = cell;
            }
        }

        private void frmGeneralSettings_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape asks before closing; any answer other than Yes keeps the form open.
            if (e.KeyCode == Keys.Escape)
            {
                if (XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.Close();
                }
            }
        }
        private void frmGeneralSettings_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Colour setup and both CreatingDatatable calls run first, before any tab-specific
                // binding.
                RoomCategoryInfo roomcategoryinfo = new RoomCategoryInfo();
                RoomCategorySP roomcategorysp = new RoomCategorySP();
                RoomSP roomsp = new RoomSP();
                Subjectcolour();
                TeacherColor();
                CreatingDatatable();
                CreatingDayDatatable();
                cmbcategory.Enabled = true;

                // Room tab bindings are made only when that tab is the selected one at load time.
                if (tbctrlGeneralSettings.SelectedTabPage == tbpgeRoomDetails)
                {
                    cmbcategory.Enabled = true;
                    string maxrecord = roomcategorysp.MaxOfRoomCategoryId();
                    txtroomName.Focus();
                    // Expects cmbdivision to hold at least one item; otherwise setting index 0
                    // throws and the catch shows it.
                    cmbdivision.SelectedIndex = 0;
                    cmbcategory.DataSource = roomcategorysp.RoomCategoryViewAll();
                    cmbcategory.DisplayMember = "Room Category Name";
                    cmbcategory.ValueMember = "Room Category Id";
                    cmbRoomDetailsSearch.DataSource = roomsp.RoomViewAll();
                    cmbRoomDetailsSearch.DisplayMember = "Room Name";
                    cmbRoomDetailsSearch.ValueMember = "Room Id";
                    // isRoomSearch1 is raised before the first selection is set; ValueChange then
                    // runs with the first room chosen, or none if there are no rooms.
                    isRoomSearch1 = true;
                    cmbRoomDetailsSearch.SelectedIndex = (cmbRoomDetailsSearch.Items.Count == 0) ? -1 : 0;
                    ValueChange();
                }

                // Only users of type "User" are checked; those without the "RoomDetails" privilege
                // get the room group box disabled.
                if ((UserLoginSP.UserType == "User") && !userprivilegesp.CheckPrivilege(UserLoginSP.UserName, "RoomDetails"))
                {
                    gbxRoomDetails.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                // Any failure during load is shown as the full exception text, and the form stays
                // open with whatever was bound so far.
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
