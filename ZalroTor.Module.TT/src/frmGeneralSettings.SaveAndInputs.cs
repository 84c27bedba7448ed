/*
 * Implements part of a tabbed settings form for rooms, room categories, day settings, subjects and
 * teachers. The tab-control click handler reloads the selected page and applies per-user
 * privileges. Key handlers move focus through each page's fields on Enter, filter numeric input
 * and check codes and names for duplicates before moving on. The Save methods read the form
 * controls into info objects and pass them to the matching stored-procedure classes. Several
 * fields are shared between handlers: the Enter counter `i`, the edit/search flags such as
 * isRoomEdit and isRoomSearch1, and the colour labels that SaveSubject and SaveTeacher later read.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
	public partial class frmGeneralSettings : XtraForm
	{
		/// <summary>
		/// The label's BackColor is the subject colour: SaveSubject reads it back as an ARGB
		/// integer, so the chosen colour takes effect only when the dialog returns OK.
		/// </summary>
		private void lblcolor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ColorDialog colorDialog = new ColorDialog();
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				this.lblsubjectColor.BackColor = colorDialog.Color;
			}
		}
		/// <summary>
		/// Works like lblcolor_LinkClicked, but sets the teacher colour label that SaveTeacher
		/// stores.
		/// </summary>
		private void lblcolorteacher_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ColorDialog colorDialog = new ColorDialog();
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				this.lblteacherColor.BackColor = colorDialog.Color;
			}
		}
		private void lblsubjectColor_Click(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Returns true when the phone box is empty or matches the pattern. On a mismatch it
		/// returns false and clears the box only when the teacher close button lacks focus and this
		/// form is the active MDI child; otherwise it returns true without showing a message.
		/// </summary>
		public bool PhoneNumberCheck()
		{
			bool result = true;
			if (this.txtteacherPhone.Text != "")
			{
				int num = 0;
				// Accepts either four digits, a separator and seven digits (e.g. "1234 5678901"),
				// or an optional "+", "0" or "00" prefix with up to two digits, an optional
				// separator and 9 to 12 digits; the trailing empty alternative also matches an
				// empty string.
				string pattern = "^((([0-9]{4}([-| ]{1}))?[0-9]{7})|((([+]?([0-9]{2})?)|([0][0]?([0-9]{2})?))?([-| ]{1})?[0-9]{9,12})|)$";
				System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(pattern);
				if (!regex.IsMatch(this.txtteacherPhone.Text))
				{
					num = 1;
				}
				if (num == 0)
				{
					return true;
				}
				// Skipping the check while the close button is focused lets the user leave the
				// form without being held on an invalid number.
				if (!this.btnTeacherClose.Focused && ((Form)MDITalviRioTimeTable.MDIObj).ActiveMdiChild == this)
				{
					result = false;
					XtraMessageBox.Show("Invalid phone number", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.txtteacherPhone.Text = "";
					this.txtteacherPhone.Focus();
				}
			}
			return result;
		}
		/// <summary>
		/// Enter on either gender radio button moves to the address box with the caret placed after
		/// any existing text.
		/// </summary>
		private void rbtnteacherFemale_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.txtteacherAddress.SelectionStart = this.txtteacherAddress.Text.Length;
				this.txtteacherAddress.Focus();
			}
		}
		private void rbtnteacherMale_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.txtteacherAddress.SelectionStart = this.txtteacherAddress.Text.Length;
				this.txtteacherAddress.Focus();
			}
		}
		/// <summary>
		/// For every room ticked in the day-edit grid, writes one room-day row for each day-view
		/// row that has both an id and a period count. For example, 2 ticked rooms and 5 filled day
		/// rows give 10 DaysEdit and 10 RoomDaySettingsAdd calls.
		/// </summary>
		public void SaveDay()
		{
			try
			{
				RoomDaySettingsInfo roomDaySettingsInfo = new RoomDaySettingsInfo();
				RoomDaySettingsSP roomDaySettingsSP = new RoomDaySettingsSP();
				DaysSP daysSP = new DaysSP();
				DaysInfo daysInfo = new DaysInfo();
				// The same info objects are reused on each pass; every field they send is
				// overwritten before each call, so no value carries over between rows.
				foreach (DataGridViewRow dataGridViewRow in this.dgvdayEdit.Rows)
				{
					// Column 1 of the day-edit grid is read as the selection tick for the room
					// whose id is in column 0.
					if (Convert.ToBoolean(this.dgvdayEdit[dataGridViewRow.Cells[1].ColumnIndex, dataGridViewRow.Cells[1].RowIndex].Value))
					{
						foreach (DataGridViewRow dataGridViewRow2 in this.dgvdayView.Rows)
						{
							// Rows without an id or with an empty period count are skipped. A
							// non-numeric count makes int.Parse throw, which the catch below
							// reports; rows already written stay saved.
							if (dataGridViewRow2.Cells[0].Value != null && dataGridViewRow2.Cells[3].Value != null && dataGridViewRow2.Cells[3].Value.ToString() != "")
							{
								daysInfo.DayId = dataGridViewRow2.Cells[0].Value.ToString();
								daysInfo.DayName = dataGridViewRow2.Cells[1].Value.ToString();
								daysInfo.DayCode = dataGridViewRow2.Cells[2].Value.ToString();
								daysSP.DaysEdit(daysInfo);
								// The id is requested before each add rather than once, so every
								// insert asks for a new id after the previous insert has
								// completed.
								roomDaySettingsInfo.RoomDayId = roomDaySettingsSP.MaxOfRoomDayId();
								roomDaySettingsInfo.RoomId = dataGridViewRow.Cells[0].Value.ToString();
								roomDaySettingsInfo.DayId = dataGridViewRow2.Cells[0].Value.ToString();
								roomDaySettingsInfo.Description = "";
								roomDaySettingsInfo.NoOfPeriods = int.Parse(dataGridViewRow2.Cells[3].Value.ToString());
								roomDaySettingsSP.RoomDaySettingsAdd(roomDaySettingsInfo);
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				// Shows the full exception text, including the stack trace, in the message box.
				XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		/// <summary>
		/// Builds a subject from the trimmed text boxes, a freshly requested id and the colour
		/// label, then adds it. Duplicate-code checking happens earlier, in txtsubjectCode_KeyDown.
		/// </summary>
		public void SaveSubject()
		{
			string text = this.txtsubject.Text.Trim();
			string text2 = this.txtsubjectCode.Text.Trim();
			string text3 = this.txtsubjectsDescription.Text.Trim();
			SubjectInfo subjectInfo = new SubjectInfo();
			SubjectSP subjectSP = new SubjectSP();
			subjectInfo.SubjectId = subjectSP.MaxOfSubjectId();
			subjectInfo.SubjectName = text;
			subjectInfo.SubjectCode = text2;
			subjectInfo.Description = text3;
			// Maps the priority text to "1", "2" or "3"; any other text, including no selection,
			// leaves Priority at whatever SubjectInfo starts with.
			if (this.cmbsubjectsPriority.Text == "High")
			{
				subjectInfo.Priority = "1";
			}
			if (this.cmbsubjectsPriority.Text == "Medium")
			{
				subjectInfo.Priority = "2";
			}
			if (this.cmbsubjectsPriority.Text == "Low")
			{
				subjectInfo.Priority = "3";
			}
			// Stores the colour as a signed ARGB integer string, e.g. opaque red (255,0,0) gives
			// 0xFFFF0000, saved as "-65536".
			subjectInfo.SubjectColour = this.lblsubjectColor.BackColor.ToArgb().ToString();
			subjectSP.SubjectAdd(subjectInfo);
		}
		/// <summary>
		/// Builds a teacher record from the detail controls and adds it. Code, name and description
		/// are trimmed, but address, phone and email are stored as typed.
		/// </summary>
		public void SaveTeacher()
		{
			string strTeacherCode = this.txtteacherCode.Text.Trim();
			string text = this.txtteacherName.Text.Trim();
			string text2 = this.txtteacherDescription.Text.Trim();
			TeacherInfo teacherInfo = new TeacherInfo();
			TeacherSP teacherSP = new TeacherSP();
			teacherInfo.TeacherId = teacherSP.MaxOfTeacherID();
			teacherInfo.TeacherCode = strTeacherCode;
			teacherInfo.TeacherName = text;
			// An empty period box means 0 periods; txtteacherPeriod_KeyPress limits typed input to
			// digits.
			if (this.txtteacherPeriod.Text != "")
			{
				teacherInfo.MaxPeriods = int.Parse(this.txtteacherPeriod.Text);
			}
			else
			{
				teacherInfo.MaxPeriods = 0;
			}
			// The order number comes from a second call for the maximum teacher id, parsed as an
			// integer, so a non-numeric id makes this line throw.
			teacherInfo.OrderNo = int.Parse(teacherSP.MaxOfTeacherID());
			// If neither radio button is checked, Gender is left unset.
			if (this.rbtnteacherFemale.Checked)
			{
				teacherInfo.Gender = "Female";
			}
			if (this.rbtnteacherMale.Checked)
			{
				teacherInfo.Gender = "Male";
			}
			teacherInfo.Address = this.txtteacherAddress.Text;
			teacherInfo.Phoneno = this.txtteacherPhone.Text;
			teacherInfo.EmailId = this.txtteacherEmail.Text;
			teacherInfo.TeacherColour = this.lblteacherColor.BackColor.ToArgb().ToString();
			teacherInfo.Description = text2;
			teacherSP.TeacherAdd(teacherInfo);
		}
		/// <summary>
		/// Each channel is drawn from 0 to 254 because the upper bound of Random.Next is exclusive;
		/// FromArgb with three values gives a fully opaque colour.
		/// </summary>
		public void Subjectcolour()
		{
			Random random = new Random();
			int red = random.Next(0, 255);
			int green = random.Next(0, 255);
			int blue = random.Next(0, 255);
			this.lblsubjectColor.BackColor = System.Drawing.Color.FromArgb(red, green, blue);
		}
		/// <summary>
		/// Runs on every click of the tab control and reloads whichever page is selected. Each
		/// branch fills its combos and grids, clears the input fields, sets that page's search or
		/// edit flag, and disables the page's controls for a "User" account that lacks the page's
		/// privilege.
		/// </summary>
		private void tbctrlGeneralSettings_Click(object sender, EventArgs e)
		{
			RoomSP roomSP = new RoomSP();
			RoomCategorySP roomCategorySP = new RoomCategorySP();
			RoomDaySettingsSP roomDaySettingsSP = new RoomDaySettingsSP();
			if (this.tbctrlGeneralSettings.SelectedTabPage == this.tbpgeRoomDetails)
			{
				this.cmbcategory.Enabled = true;
				string text = roomCategorySP.MaxOfRoomCategoryId();
				this.txtroomName.Focus();
				this.FillRoomDetailsSearchCombo();
				this.ClearRoomDetails();
				this.cmbcategory.DataSource = roomCategorySP.RoomCategoryViewAll();
				this.cmbcategory.DisplayMember = "Room Category Name";
				this.cmbcategory.ValueMember = "Room Category Id";
				// The flag must be set before the search combo's index changes and before
				// ValueChange is called, because ValueChange does nothing while it is false.
				this.isRoomSearch1 = true;
				// Selects the first room, or none when the list is empty; ValueChange then loads
				// that room or switches the page to new-room mode.
				this.cmbRoomDetailsSearch.SelectedIndex = ((this.cmbRoomDetailsSearch.Items.Count == 0) ? -1 : 0);
				this.ValueChange();
				if (UserLoginSP.UserType == "User" && !this.userprivilegesp.CheckPrivilege(UserLoginSP.UserName, "RoomDetails"))
				{
					this.gbxRoomDetails.Enabled = false;
				}
			}
			if (this.tbctrlGeneralSettings.SelectedTabPage == this.tbpgeRoomCategory)
			{
				this.txtcategoryName.Focus();
				string text = roomCategorySP.MaxOfRoomCategoryId();
				this.FillRoomcategoryCombo();
				this.ClearRoomCategory();
				this.isRoomCategorySearch = true;
				if (UserLoginSP.UserType == "User" && !this.userprivilegesp.CheckPrivilege(UserLoginSP.UserName, "RoomCategory"))
				{
					this.gbxRoomCategory.Enabled = false;
				}
			}
			if (this.tbctrlGeneralSettings.SelectedTabPage == this.tbpgeDivisionOrder)
			{
				this.FillDivisionOrderGrid();
				if (UserLoginSP.UserType == "User" && !this.userprivilegesp.CheckPrivilege(UserLoginSP.UserName, "DivisionOrder"))
				{
					this.dgvDivisionOrder.Enabled = false;
					this.btnDivisionOrderSave.Enabled = false;
					this.btnDivisionOrderClose.Enabled = false;
				}
			}
			if (this.tbctrlGeneralSettings.SelectedTabPage == this.tbpgeDaySettings)
			{
				this.FillDayEditCombo();
				this.FillDayEditGrid();
				this.strRoomDaysettings = roomDaySettingsSP.MaxOfRoomDayId();
				this.FillDayViewGrid();
				this.isDaySearch = true;
				if (UserLoginSP.UserType == "User" && !this.userprivilegesp.CheckPrivilege(UserLoginSP.UserName, "DaySettings"))
				{
					this.gbxDaySettings.Enabled = false;
				}
			}
			if (this.tbctrlGeneralSettings.SelectedTabPage == this.tbpgeSubjectDetails)
			{
				this.cmbsubjectsPriority.SelectedIndex = -1;
				this.txtsubject.Focus();
				SubjectInfo subjectInfo = new SubjectInfo();
				string text2 = new SubjectSP().MaxOfSubjectId();
				this.ClearSubject();
				this.FillSubjectGrid();
				this.isSubjectCellEnter = false;
				if (UserLoginSP.UserType == "User" && !this.userprivilegesp.CheckPrivilege(UserLoginSP.UserName, "SubjectDetails"))
				{
					this.gbxSubjectDetails.Enabled = false;
				}
				if (this.dgvsubjectView.Rows.Count > 0 && this.dgvsubjectView.CurrentRow != null)
				{
					// Copies the colour cell's own background into its selection colours so that
					// the subject colour stays visible on the selected row.
					this.dgvsubjectView.CurrentRow.Cells[4].Style.SelectionBackColor = this.dgvsubjectView.CurrentRow.Cells[4].Style.BackColor;
					this.dgvsubjectView.CurrentRow.Cells[4].Style.SelectionForeColor = System.Drawing.Color.Black;
				}
			}
			if (this.tbctrlGeneralSettings.SelectedTabPage == this.tbpgeTeacherdetails)
			{
				// Clears the flag that the two tab-change handlers set, so isOtherTab is false
				// only after the teacher page has been reloaded here.
				this.isOtherTab = false;
				this.txtteacherName.Focus();
				this.strteachermax = new TeacherSP().MaxOfTeacherID();
				this.ClearTeacherDetails();
				this.FillTeacherGrid();
				this.rbtnteacherMale.Checked = true;
				if (UserLoginSP.UserType == "User" && !this.userprivilegesp.CheckPrivilege(UserLoginSP.UserName, "TeacherDetails"))
				{
					this.gbxTeacherDetails.Enabled = false;
				}
				// Like the subject tab, this also checks CurrentRow for null before changing its
				// style.
				if (this.dgvteacherView.Rows.Count > 0 && this.dgvteacherView.CurrentRow != null)
				{
					// Keeps the teacher colour cell (column 3) showing its own colour when its row
					// is selected, as the subject page does with column 4.
					this.dgvteacherView.CurrentRow.Cells[3].Style.SelectionBackColor = this.dgvteacherView.CurrentRow.Cells[3].Style.BackColor;
					this.dgvteacherView.CurrentRow.Cells[3].Style.SelectionForeColor = System.Drawing.Color.Black;
				}
			}
			if (this.tbctrlGeneralSettings.SelectedTabPage == this.tbpgeTeachers)
			{
				this.FillTeacherOrderGrid();
				if (UserLoginSP.UserType == "User" && !this.userprivilegesp.CheckPrivilege(UserLoginSP.UserName, "TeacherOrder"))
				{
					this.gbxTeacher.Enabled = false;
				}
			}
		}
		/// <summary>
		/// Both tab-change events set isOtherTab; only the teacher branch of
		/// tbctrlGeneralSettings_Click clears it again.
		/// </summary>
		private void tbctrlGeneralSettings_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.isOtherTab = true;
		}
		private void tbctrlGeneralSettings_Selecting(object sender, TabControlCancelEventArgs e)
		{
			this.isOtherTab = true;
		}
		public void TeacherColor()
		{
			Random random = new Random();
			int red = random.Next(0, 255);
			int green = random.Next(0, 255);
			int blue = random.Next(0, 255);
			this.lblteacherColor.BackColor = System.Drawing.Color.FromArgb(red, green, blue);
		}
		/// <summary>
		/// Turns Enter in a grid cell editor into Tab so that editing moves on rather than
		/// committing in place; Handled stops the default Enter behaviour. The two variants below
		/// behave the same way.
		/// </summary>
		private void TextBoxCellEditControlKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}
		}
		private void TextBoxCellEditControlKeyDown1(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}
		}
		private void TextBoxCellEditControlKeyDown2(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}
		}
		/// <summary>
		/// In column 3 of the division-order grid, only characters that char.IsNumber accepts can
		/// be typed; this also admits non-ASCII numeric characters, unlike the range check used for
		/// the division count.
		/// </summary>
		private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
		{
			if (this.dgvDivisionOrder.CurrentCell.ColumnIndex == 3 && !char.IsNumber(e.KeyChar))
			{
				e.Handled = true;
			}
			// Backspace is not a number, so the first check blocks it; this line allows it again
			// in every column.
			if (e.KeyChar == '\b')
			{
				e.Handled = false;
			}
		}
		private void TextBoxCellEditControlKeyPress1(object sender, KeyPressEventArgs e)
		{
			if (this.dgvteacher.CurrentCell.ColumnIndex == 4 && !char.IsNumber(e.KeyChar))
			{
				e.Handled = true;
			}
			if (e.KeyChar == '\b')
			{
				e.Handled = false;
			}
		}
		private void TextBoxCellEditControlKeyPress2(object sender, KeyPressEventArgs e)
		{
			if (this.dgvdayView.CurrentCell.ColumnIndex == 3 && !char.IsNumber(e.KeyChar))
			{
				e.Handled = true;
			}
			if (e.KeyChar == '\b')
			{
				e.Handled = false;
			}
		}
		/// <summary>
		/// On Enter, moves to the description box only if the category name is non-empty and not
		/// already in use. When the name is empty, nothing happens and focus stays put.
		/// </summary>
		private void txtcategoryName_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				string text = this.txtcategoryName.Text.Trim();
				RoomCategoryInfo roomCategoryInfo = new RoomCategoryInfo();
				RoomCategorySP roomCategorySP = new RoomCategorySP();
				// When adding a category, any existing match is a duplicate; the match test itself
				// is done by CheckDuplicateRoomCategoryName.
				if (!this.isRoomCategoryEdit)
				{
					if (text != "")
					{
						if (roomCategorySP.CheckDuplicateRoomCategoryName(text))
						{
							this.txtcategoryName.Text = string.Empty;
							XtraMessageBox.Show("Category name already exist", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							this.txtcategoryName.Focus();
							return;
						}
						this.txtroomCategoryDescription.SelectionStart = this.txtroomCategoryDescription.Text.Length;
						this.txtroomCategoryDescription.Focus();
						return;
					}
				}
				else
				{
					if (text != "" && this.cmbSearchRoomCategory.Text != "")
					{
						// When editing, the duplicate check runs only if the name differs
						// (case-insensitively) from the selected category's stored name, so
						// keeping the category's own name is not reported as a duplicate.
						if (roomCategorySP.RoomCategoryView(this.cmbSearchRoomCategory.SelectedValue.ToString()).RoomCategoryName.ToLower() != text.ToLower())
						{
							if (roomCategorySP.CheckDuplicateRoomCategoryName(text))
							{
								this.txtcategoryName.Text = string.Empty;
								XtraMessageBox.Show("Category name already exist", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								this.txtcategoryName.Focus();
								return;
							}
							this.txtroomCategoryDescription.SelectionStart = this.txtroomCategoryDescription.Text.Length;
							this.txtroomCategoryDescription.Focus();
							return;
						}
						else
						{
							this.txtroomCategoryDescription.SelectionStart = this.txtroomCategoryDescription.Text.Length;
							this.txtroomCategoryDescription.Focus();
							return;
						}
					}
				}
			}
		}
		private void txtdescription_KeyDown(object sender, KeyEventArgs e)
		{
		}
		/// <summary>
		/// `i` counts consecutive Enter presses and is shared by several description and address
		/// boxes. Enter, Enter gives i = 2 and moves focus to the generate button; Enter, 'a',
		/// Enter gives 1, 0, 1 and stays.
		/// </summary>
		private void txtdescription_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.i++;
			}
			else
			{
				this.i = 0;
			}
			if (this.i >= 2)
			{
				this.btngenerate.Focus();
			}
		}
		/// <summary>
		/// Resetting on Leave stops a single Enter left in one box from counting toward the double
		/// Enter in another box that uses `i`.
		/// </summary>
		private void txtdescription_Leave(object sender, System.EventArgs e)
		{
			this.i = 0;
		}
		/// <summary>
		/// An empty division count defaults to 1. Focus then goes to the division combo if it is
		/// enabled, otherwise to the category combo if that is enabled, otherwise to the
		/// description box.
		/// </summary>
		private void txtnoDivision_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				if (this.txtnoDivision.Text == "")
				{
					this.txtnoDivision.Text = "1";
				}
				if (!this.cmbdivision.Enabled)
				{
					if (!this.cmbcategory.Enabled)
					{
						this.txtdescription.SelectionStart = this.txtdescription.Text.Length;
						this.txtdescription.Focus();
						return;
					}
					this.cmbcategory.Focus();
					return;
				}
				else
				{
					this.cmbdivision.Focus();
				}
			}
		}
		private void txtnoDivision_KeyPress(object sender, KeyPressEventArgs e)
		{
			// '/' and ':' sit just below '0' and just above '9', so only ASCII digits and
			// backspace get through; for example, '5' is accepted and '-' is rejected.
			if (((e.KeyChar <= '/' || e.KeyChar >= ':') && e.KeyChar != '\b'))
			{
				e.Handled = true;
				return;
			}
			e.Handled = false;
		}
		private void txtroomCategoryDescription_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.i++;
			}
			else
			{
				this.i = 0;
			}
			if (this.i >= 2)
			{
				this.btnRoomCategorySave.Focus();
			}
		}
		private void txtroomCategoryDescription_Leave(object sender, System.EventArgs e)
		{
			this.i = 0;
		}
		/// <summary>
		/// A box holding exactly one space is emptied first, so a lone space never counts as a room
		/// name; longer blank text is removed by the Trim below.
		/// </summary>
		private void txtroomName_KeyDown(object sender, KeyEventArgs e)
		{
			if (this.txtroomName.Text == " ")
			{
				this.txtroomName.Text = "";
			}
			if (e.KeyCode == Keys.Return)
			{
				string text = this.txtroomName.Text.Trim();
				RoomInfo roomInfo = new RoomInfo();
				RoomSP roomSP = new RoomSP();
				if (text != "")
				{
					if (!this.isRoomEdit)
					{
						if (roomSP.CheckDuplicateRoomName(text))
						{
							XtraMessageBox.Show("Class Room name already exist", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							this.txtroomName.Text = string.Empty;
							this.txtroomName.Focus();
							return;
						}
						this.txtnoDivision.Focus();
						return;
					}
					else
					{
						if (this.cmbRoomDetailsSearch.Text != "")
						{
							// When editing, the duplicate check runs only if the name has changed
							// from the selected room's stored name, compared case-insensitively.
							// With an empty search combo, Enter does nothing.
							if (roomSP.RoomView(this.cmbRoomDetailsSearch.SelectedValue.ToString()).RoomName.ToLower() != text.ToLower())
							{
								if (roomSP.CheckDuplicateRoomName(text))
								{
									XtraMessageBox.Show("Class Room name already exist", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									this.txtroomName.Text = string.Empty;
									this.txtroomName.Focus();
									return;
								}
								this.txtnoDivision.Focus();
								return;
							}
							else
							{
								this.txtnoDivision.Focus();
							}
						}
					}
				}
			}
		}
		private void txtroomName_Leave(object sender, System.EventArgs e)
		{
			if (this.txtroomName.Text == " ")
			{
				this.txtroomName.Text = "";
			}
		}
		private void txtsubject_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return && this.txtsubject.Text.Trim() != "")
			{
				this.txtsubjectCode.Focus();
			}
		}
		/// <summary>
		/// Refills the subject grid on every text change, not only when Enter is pressed.
		/// </summary>
		private void txtsubject_TextChanged(object sender, System.EventArgs e)
		{
			this.FillSubjectGrid();
		}
		private void txtsubjectCode_KeyDown(object sender, KeyEventArgs e)
		{
			// The raw text is tested here and the trimmed text below, so a code made only of
			// spaces passes this test but then does nothing.
			if (this.txtsubjectCode.Text != "" && e.KeyCode == Keys.Return)
			{
				string text = this.txtsubjectCode.Text.Trim();
				SubjectInfo subjectInfo = new SubjectInfo();
				SubjectSP subjectSP = new SubjectSP();
				if (!this.isSubjectEdit)
				{
					if (text != "")
					{
						if (subjectSP.CheckDuplicateSubjectCode(text))
						{
							this.txtsubjectCode.Text = string.Empty;
							XtraMessageBox.Show("Subject code already exist", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							this.txtsubjectCode.Focus();
							return;
						}
						this.txtsubjectsDescription.SelectionStart = this.txtsubjectsDescription.Text.Length;
						this.txtsubjectsDescription.Focus();
						return;
					}
				}
				else
				{
					// Edit mode compares against the record for strSubjectID rather than a combo
					// selection; if strSubjectID is empty, nothing happens.
					if (text != "" && this.strSubjectID != "")
					{
						if (subjectSP.SubjectView(this.strSubjectID).SubjectCode.ToLower() != text.ToLower())
						{
							if (subjectSP.CheckDuplicateSubjectCode(text))
							{
								this.txtsubjectCode.Text = string.Empty;
								XtraMessageBox.Show("Subject code already exist", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								this.txtsubjectCode.Focus();
								return;
							}
							this.txtsubjectsDescription.SelectionStart = this.txtsubjectsDescription.Text.Length;
							this.txtsubjectsDescription.Focus();
							return;
						}
						else
						{
							this.txtsubjectsDescription.SelectionStart = this.txtsubjectsDescription.Text.Length;
							this.txtsubjectsDescription.Focus();
						}
					}
				}
			}
		}
		private void txtsubjectsDescription_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.i++;
			}
			else
			{
				this.i = 0;
			}
			// On the second consecutive Enter, focus moves on by sending Tab, and Handled keeps
			// that Enter from being typed into the box.
			if (this.i >= 2)
			{
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}
		}
		private void txtsubjectsDescription_Leave(object sender, System.EventArgs e)
		{
			this.i = 0;
		}
		private void txtteacherAddress_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.i++;
			}
			else
			{
				this.i = 0;
			}
			if (this.i >= 2)
			{
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}
		}
		private void txtteacherAddress_Leave(object sender, System.EventArgs e)
		{
			this.i = 0;
		}
		/// <summary>
		/// Unlike the subject code handler, this one trims before its non-empty test, so a code
		/// made only of spaces is ignored at once.
		/// </summary>
		private void txtteacherCode_KeyDown(object sender, KeyEventArgs e)
		{
			string text = this.txtteacherCode.Text.Trim();
			if (text != "" && e.KeyCode == Keys.Return)
			{
				TeacherInfo teacherInfo = new TeacherInfo();
				TeacherSP teacherSP = new TeacherSP();
				if (!this.isTeacherEdit)
				{
					if (text != "")
					{
						if (teacherSP.CheckDuplicateTeacherCode(text))
						{
							this.txtteacherCode.Text = string.Empty;
							XtraMessageBox.Show("Teacher code already exist", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							this.txtteacherCode.Focus();
							return;
						}
						SendKeys.Send("{TAB}");
						e.Handled = true;
						return;
					}
				}
				else
				{
					if (text != "" && this.strTeacherID != "")
					{
						// An unchanged code (ignoring case) moves on without a duplicate check; a
						// changed code is checked first and cleared if it is already taken.
						if (teacherSP.TeacherView(this.strTeacherID).TeacherCode.ToLower() != text.ToLower())
						{
							if (teacherSP.CheckDuplicateTeacherCode(text))
							{
								this.txtteacherCode.Text = string.Empty;
								XtraMessageBox.Show("Teacher code already exist", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								this.txtteacherCode.Focus();
								return;
							}
							SendKeys.Send("{TAB}");
							e.Handled = true;
							return;
						}
						else
						{
							SendKeys.Send("{TAB}");
							e.Handled = true;
						}
					}
				}
			}
		}
		/// <summary>
		/// Same double-Enter counting as the other description boxes, but it moves focus to the
		/// teacher save button.
		/// </summary>
		private void txtteacherDescription_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.i++;
			}
			else
			{
				this.i = 0;
			}
			if (this.i >= 2)
			{
				this.btnTeacherDetailsSave.Focus();
			}
		}
		private void txtteacherDescription_Leave(object sender, System.EventArgs e)
		{
			this.i = 0;
		}
		private void txtteacherEmail_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}
		}
		private void txtteacherEmail_Leave(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Enter moves on only when the name has non-space text; otherwise focus stays in the name
		/// box.
		/// </summary>
		private void txtteacherName_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return && this.txtteacherName.Text.Trim() != "")
			{
				this.txtteacherCode.Focus();
			}
		}
		/// <summary>
		/// Refills the teacher grid on every change to the name text.
		/// </summary>
		private void txtteacherName_TextChanged(object sender, System.EventArgs e)
		{
			this.FillTeacherGrid();
		}
		private void txtteacherPeriod_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.txtteacherDescription.SelectionStart = this.txtteacherDescription.Text.Length;
				this.txtteacherDescription.Focus();
			}
		}
		/// <summary>
		/// Applies the same ASCII-digit and backspace filter as txtnoDivision_KeyPress.
		/// </summary>
		private void txtteacherPeriod_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (((e.KeyChar <= '/' || e.KeyChar >= ':') && e.KeyChar != '\b'))
			{
				e.Handled = true;
				return;
			}
			e.Handled = false;
		}
		private void txtteacherPhone_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}
		}
		private void txtteacherPhone_Leave(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Loads the room chosen in the search combo into the room-details controls and its
		/// divisions into dgvroom, or switches the page to new-room mode when nothing is chosen.
		/// </summary>
		public void ValueChange()
		{
			if (this.isRoomSearch1)
			{
				// The pending-deletion table and the grid are cleared first, so the rows added
				// below start at index 0 and line up with the counter num.
				this.dtblDeleteDivision.Rows.Clear();
				this.dgvroom.Rows.Clear();
				this.isbtngenerate = false;
				RoomInfo roomInfo = new RoomInfo();
				RoomSP roomSP = new RoomSP();
				DivisionInfo divisionInfo = new DivisionInfo();
				DivisionSP divisionSP = new DivisionSP();
				DataTable dataTable = new DataTable();
				if (this.cmbRoomDetailsSearch.Text != "")
				{
					this.cmbcategory.Enabled = true;
					if (this.cmbRoomDetailsSearch.Text != "")
					{
						this.cmbdivision.Enabled = false;
						roomInfo = roomSP.RoomView(this.cmbRoomDetailsSearch.SelectedValue.ToString());
						this.txtroomName.Text = roomInfo.RoomName;
						this.cmbcategory.SelectedValue = roomInfo.RoomCategoryId;
						// The category can be changed only when CheckAllotment returns true for
						// this room; otherwise the combo stays disabled.
						if (roomSP.CheckAllotment(this.cmbRoomDetailsSearch.SelectedValue.ToString()))
						{
							this.cmbcategory.Enabled = true;
						}
						else
						{
							this.cmbcategory.Enabled = false;
						}
						this.txtdescription.Text = roomInfo.Description;
						// The number of division rows becomes the division count shown in the text
						// box.
						dataTable = divisionSP.DivisionViewByRoomID(this.cmbRoomDetailsSearch.SelectedValue.ToString());
						this.txtnoDivision.Text = dataTable.Rows.Count.ToString();
						int count = dataTable.Rows.Count;
						int num = 0;
						foreach (DataRow dataRow in dataTable.Rows)
						{
							this.dgvroom.Rows.Add();
							if (num <= count)
							{
								// Grid column 0 gets the row's third field and column 1 its first;
								// num always stays within count inside this loop.
								this.dgvroom.Rows[num].Cells[0].Value = dataRow.ItemArray[2].ToString();
								this.dgvroom.Rows[num].Cells[1].Value = dataRow.ItemArray[0].ToString();
								num++;
							}
						}
						if (this.dgvroom.Rows.Count > 0)
						{
							// Works out the division naming style from the first division: if what
							// follows the room-name prefix parses as an integer, index 1 is
							// chosen, otherwise index 0. For room "Lab", "Lab1" gives 1 and "LabA"
							// gives 0.
							int length = this.txtroomName.Text.Length;
							string text = this.dgvroom.Rows[0].Cells[0].Value.ToString();
							try
							{
								// An empty remainder (FormatException) or a division name shorter
								// than the room name (ArgumentOutOfRangeException from Substring)
								// both fall into the catch and select index 0.
								int.Parse(text.Substring(length));
								this.cmbdivision.SelectedIndex = 1;
							}
							catch
							{
								this.cmbdivision.SelectedIndex = 0;
							}
						}
						this.isRoomEdit = true;
					}
				}
				// With no room selected, later saves and the name check in txtroomName_KeyDown
				// treat the entry as a new room.
				if (this.cmbRoomDetailsSearch.Text == "")
				{
					this.isRoomEdit = false;
				}
			}
		}
		private void dgvdayEdit_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
		}
	}
}
