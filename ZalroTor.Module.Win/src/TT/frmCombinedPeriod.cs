/*
 * Maintains combined-period entries. Each entry is a master record with one shared period count
 * and two or more detail rows, and each detail row pairs a class with a teacher code and a subject
 * code. btnAdd_Click builds the rows in the grid. It checks that the teacher and subject exist,
 * that the class still has room under its day settings, and that no class repeats and no teacher
 * appears with two subjects. btnSave_Click requires equal period counts, applies detail deletions
 * queued in dtGridValue, and writes master, detail and allotment records through Save or Edit. It
 * then pads each teacher's timetable with blank slots through SaveTimetable. Choosing an id in
 * cmbSearch loads a stored entry and switches the form into edit mode, which the grid and button
 * handlers track through shared boolean fields.
 */
using ZalroTor.Module.Masters;
using ZalroTor.Module.TT;
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZalroTor.Module.TT {
	/// <summary>
	/// Two groups of flags decide what Add does. isEdit marks an entry loaded through cmbSearch.
	/// isAddSame and isrowselet mark that a grid row has been copied into the inputs, so the next
	/// Add overwrites that row instead of appending. isDelete marks that the next Add in edit mode
	/// appends.
	/// </summary>
	public class frmCombinedPeriod : XtraForm {
		private GroupControl gcCombinedPeriod;
		private GroupControl gcInnerLayer;
		private TextEdit txtCombinedNo;
		private LabelControl lblCombinedNo;
		private ComboBox cmbClassName;
		private LabelControl lblClassName;
		private ComboBox cmbTeacherName;
		private LabelControl lblTeacherName;
		private LabelControl lblSubjectName;
		private ComboBox cmbSubjectName;
		private SimpleButton btnAdd;
		private TextEdit txtNoOfPeriod;
		private LabelControl lblNoOfPeriod;
		/// <summary>
		/// Queue of stored detail ids whose rows were removed from the grid in edit mode.
		/// CreatingDatatable gives it its single column, DeleteCombinedPeriodId adds rows, and only
		/// DeleteSelectedCombnedPeriodId applies the deletions to storage during save. Selecting
		/// another entry or calling Clear empties it and drops any queued deletions.
		/// </summary>
		private System.Data.DataTable dtGridValue = new System.Data.DataTable();
		/// <summary>
		/// btnAdd_Click sets this to 1 when the teacher or subject lookup fails, which skips the
		/// capacity and grid steps. The same click resets it to 0 at the end of the check.
		/// </summary>
		private int intLeave = 0;
		/// <summary>
		/// Result of the latest conflict or capacity check in btnAdd_Click. A value of 1 blocks
		/// writing the row and 0 lets it through.
		/// </summary>
		private int intSamerow = 0;
		/// <summary>
		/// Periods still free in the selected class, as computed by an earlier Add. The first
		/// over-capacity message in btnAdd_Click shows this stored value.
		/// </summary>
		private int intSubPeriod = 0;
		private DataGridView dgvCombinedperiod;
		/// <summary>
		/// True after a grid row is entered outside edit mode, so Add replaces the current row
		/// instead of appending. UserDeletingRow and Clear reset it.
		/// </summary>
		private bool isAddSame = false;
		/// <summary>
		/// UserDeletingRow sets this so the CellEnter raised as the grid moves after a deletion
		/// does not copy a row into the inputs. A navigation key or a mouse click on the grid
		/// clears it again.
		/// </summary>
		private bool isCellEnter = false;
		/// <summary>
		/// True when CheckPeriod found no day settings for the selected class. btnAdd_Click then
		/// does nothing further on that click.
		/// </summary>
		private bool isDaySet = false;
		/// <summary>
		/// In edit mode, true means the next Add appends a new row. Entering a row sets it false,
		/// and deleting a row or finishing an overwrite sets it true again.
		/// </summary>
		private bool isDelete = false;
		private bool isEdit = false;
		/// <summary>
		/// Set by btnSave_Click when two grid rows carry different period counts, which stops the
		/// save.
		/// </summary>
		private bool isOrderRepeating1 = false;
		/// <summary>
		/// In edit mode, true while a grid row's values are copied into the inputs, so Add checks
		/// and overwrites that row.
		/// </summary>
		private bool isrowselet = false;
		/// <summary>
		/// Stays false until Load finishes, so binding cmbSearch during Load does not run its
		/// selection handler.
		/// </summary>
		private bool isSearch = false;
		/// <summary>
		/// The handlers address grid cells by index. Index 0 is the stored detail id, empty for
		/// rows not yet saved. Indexes 1 to 4 hold class name, teacher code, subject code and
		/// period count, all as text.
		/// </summary>
		private DataGridViewTextBoxColumn Column1;
		private DataGridViewTextBoxColumn classPeriod;
		private DataGridViewTextBoxColumn periodTeacher;
		private DataGridViewTextBoxColumn periodSubject;
		private DataGridViewTextBoxColumn periods;
		private LabelControl lblSearch;
		private ComboBox cmbSearch;
		private SimpleButton btnExit;
		private SimpleButton btnClear;
		private SimpleButton btnDelete;
		private SimpleButton btnSave;
		private System.ComponentModel.IContainer components = null;
		public frmCombinedPeriod() {
			InitializeComponent();
		}

		/// <summary>
		/// Validates the four inputs, then either appends a grid row or overwrites the current one;
		/// nothing reaches storage until Save. Class capacity is the room total from CheckPeriod,
		/// compared with the periods already allotted to the division plus the new count. Outside
		/// edit mode, isAddSame picks append or overwrite. In edit mode, isDelete selects the
		/// append path and isrowselet selects the overwrite path.
		/// </summary>
		private void btnAdd_Click( object sender, EventArgs e ) {
			intSamerow = 0;
			int intCurRow = 0;
			int intNewRow = 0;
			int AvailableRow = 0;
			int intAvilablePeriod = 0;
			int intLeftPeriod = 0;
			RoomSP objRoomSP = new RoomSP();

			// Teacher and subject are trimmed for this test, but class and period count are not.
			// An empty field shows the incomplete-details message and nothing else runs.
			if ( txtNoOfPeriod.Text != "" && cmbClassName.Text != "" && cmbSubjectName.Text.Trim() != "" && cmbTeacherName.Text.Trim() != "" ) {

				SubjectInfo objSubjectInfo = new SubjectInfo();
				SubjectSP objSubjectSP = new SubjectSP();
				TeacherInfo objTeacherInfo = new TeacherInfo();
				TeacherSP objTeacherSP = new TeacherSP();
				AllotmentSP objAllotmentSP = new AllotmentSP();
				CombinedTeacherClassMasterInfo objCTCMInfo = new CombinedTeacherClassMasterInfo();
				CombinedTeacherClassMasterSP objCTCMSP = new CombinedTeacherClassMasterSP();
				string TeacherCode = cmbTeacherName.Text.Trim();
				string SubjectCode = cmbSubjectName.Text.Trim();
				// CheckPeriod runs before the isDaySet test and refreshes that flag, so a class
				// without day settings stops this click right after its own message.
				int intPeriod = CheckPeriod();
				//check day is set
				if ( !isDaySet ) {
					//check teacher is available or not
					if ( TeacherCode != "" ) {
						// A true result is taken to mean the typed code exists. Otherwise the list
						// is reloaded and intLeave blocks the later steps.
						if ( objTeacherSP.CheckDuplicateTeacherCode( TeacherCode ) ) {
							cmbTeacherName.AutoCompleteMode = AutoCompleteMode.None;
							cmbSubjectName.Focus();
							intLeave = 0;
						} else {
							XtraMessageBox.Show( "Select an existing teacher", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
							FillTeacherCombo();
							cmbTeacherName.Focus();
							intLeave = 1;
						}
					}

					//check subject available or not
					if ( intLeave == 0 ) {
						if ( SubjectCode != "" ) {
							if ( objSubjectSP.CheckDuplicateSubjectCode( SubjectCode ) ) {
								cmbSubjectName.AutoCompleteMode = AutoCompleteMode.None;
								txtNoOfPeriod.Focus();
								intLeave = 0;
							} else {
								XtraMessageBox.Show( "Select a valid subject", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
								FillSubjectCombo();
								cmbSubjectName.Focus();
								intLeave = 1;
							}
						}
					}
					if ( cmbClassName.Text != "" ) {
						// Periods already allotted to the selected division. SelectedValue is the
						// Division Id bound in FillClassCombo, and for this drop-down list
						// non-empty text means an item is selected.
						AvailableRow = objAllotmentSP.ViewSumOfPeriodsByDivisionIDForCLBLAB( cmbClassName.SelectedValue.ToString() );
						// A count of exactly "0" is skipped without any message.
						if ( txtNoOfPeriod.Text != "" && intLeave == 0 && txtNoOfPeriod.Text != "0" ) {
							int intIndex;
							// The row count is read before Rows.Add. Because users cannot add rows
							// themselves, this count is the index of the row Rows.Add creates.
							int a = dgvCombinedperiod.Rows.Count;
							if ( !isEdit ) {
								// The class is already over its total. The message shows
								// intSubPeriod as last stored, because this path does not
								// recompute it.
								if ( AvailableRow > intPeriod ) {
									XtraMessageBox.Show( string.Format( "{0} has {1} periods left", cmbClassName.Text, intSubPeriod ), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
									txtNoOfPeriod.Focus();
									txtNoOfPeriod.Text = "";
								} else {
									intCurRow = int.Parse( txtNoOfPeriod.Text );
									// Example: room total 40 and 36 already allotted give
									// intSubPeriod 4. Entering 5 makes intNewRow 41, which exceeds
									// 40 and is refused with "4 periods left". Entering 4 makes
									// 40, which passes.
									intSubPeriod = intPeriod - AvailableRow;
									intNewRow = AvailableRow + intCurRow;
									if ( intNewRow > intPeriod ) {
										XtraMessageBox.Show( string.Format( "{0} has {1} periods left", cmbClassName.Text, intSubPeriod ), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
										txtNoOfPeriod.Focus();
										txtNoOfPeriod.Text = "";
									} else if ( !isAddSame ) {
										intSamerow = 0;
										// A teacher already in the grid may repeat only with the
										// same subject, and a class may appear only once. The
										// first row that breaks either rule stops the scan.
										foreach ( DataGridViewRow r in dgvCombinedperiod.Rows ) {
											if ( r.Cells[ 2 ].Value.ToString() == cmbTeacherName.Text && r.Cells[ 3 ].Value.ToString() != cmbSubjectName.Text ) {
												XtraMessageBox.Show( "Combined entry not possible for same teacher with different subject", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
												cmbTeacherName.Focus();
												intSamerow = 1;
												break;
											} else if ( r.Cells[ 1 ].Value.ToString() == cmbClassName.Text ) {
												XtraMessageBox.Show( "Combined entry not possible for same class", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
												cmbClassName.Focus();
												intSamerow = 1;
												break;
											} else {
												intSamerow = 0;
											}
										}

										if ( intSamerow == 0 ) {
											// Appends the row and resets the inputs for the next
											// entry, including AutoCompleteMode None on both
											// editable combos.
											dgvCombinedperiod.Rows.Add();
											dgvCombinedperiod.Rows[ a ].Cells[ 1 ].Value = cmbClassName.Text;
											dgvCombinedperiod.Rows[ a ].Cells[ 2 ].Value = TeacherCode;
											dgvCombinedperiod.Rows[ a ].Cells[ 3 ].Value = SubjectCode;
											dgvCombinedperiod.Rows[ a ].Cells[ 4 ].Value = txtNoOfPeriod.Text;
											cmbClassName.SelectedIndex = -1;
											cmbSubjectName.SelectedIndex = -1;
											cmbTeacherName.SelectedIndex = -1;
											txtNoOfPeriod.Text = "";
											cmbClassName.Focus();
											cmbTeacherName.AutoCompleteMode = AutoCompleteMode.None;
											cmbSubjectName.AutoCompleteMode = AutoCompleteMode.None;
											cmbTeacherName.Text = "";
											cmbSubjectName.Text = "";
										}
									} else {
										// Overwrite path after a row was entered outside edit
										// mode. The current row is skipped in the scan, so its
										// unchanged class or teacher does not conflict with
										// itself.
										intSamerow = 0;
										if ( dgvCombinedperiod.Rows.Count > 0 ) {
											foreach ( DataGridViewRow r in dgvCombinedperiod.Rows ) {
												if ( r != dgvCombinedperiod.CurrentRow ) {
													if ( r.Cells[ 2 ].Value.ToString() == cmbTeacherName.Text && r.Cells[ 3 ].Value.ToString() != cmbSubjectName.Text ) {
														XtraMessageBox.Show( "Combined entry not possible for same teacher with different subject", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
														cmbTeacherName.Focus();
														intSamerow = 1;
														break;
													} else if ( r.Cells[ 1 ].Value.ToString() == cmbClassName.Text ) {
														XtraMessageBox.Show( "Combined entry not possible for same class", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
														cmbClassName.Focus();
														intSamerow = 1;
														break;
													} else {
														intSamerow = 0;
													}
												}
											}
											if ( intSamerow == 0 ) {

												// CurrentRow is the row whose values CellEnter
												// copied into the inputs, so that row is replaced in
												// place and isAddSame ends.
												intIndex = dgvCombinedperiod.CurrentRow.Index;
												dgvCombinedperiod.Rows[ intIndex ].Cells[ 1 ].Value = cmbClassName.Text;
												dgvCombinedperiod.Rows[ intIndex ].Cells[ 2 ].Value = TeacherCode;
												dgvCombinedperiod.Rows[ intIndex ].Cells[ 3 ].Value = SubjectCode;
												dgvCombinedperiod.Rows[ intIndex ].Cells[ 4 ].Value = txtNoOfPeriod.Text;
												cmbClassName.Focus();
												cmbTeacherName.Text = "";
												cmbSubjectName.Text = "";
												cmbClassName.SelectedIndex = -1;
												cmbSubjectName.SelectedIndex = -1;
												cmbTeacherName.SelectedIndex = -1;
												txtNoOfPeriod.Text = "";
												isAddSame = false;
											}
										}
									}
								}
							}

							// Edit mode also needs an entry selected in cmbSearch. AvailableRow
							// still includes the periods stored for the loaded entry, so the
							// checks below take those periods off before comparing.
							if ( isEdit ) {
								if ( cmbSearch.Text != "" ) {
									// Append path inside a loaded entry, taken right after loading
									// or after a row deletion.
									if ( isDelete ) {
										foreach ( DataGridViewRow r in dgvCombinedperiod.Rows ) {
											if ( r.Cells[ 2 ].Value.ToString() == cmbTeacherName.Text && r.Cells[ 3 ].Value.ToString() != cmbSubjectName.Text ) {
												XtraMessageBox.Show( "Combined entry not possible for same teacher with different subject", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
												cmbTeacherName.Focus();
												intSamerow = 1;
												break;
											} else if ( r.Cells[ 1 ].Value.ToString() == cmbClassName.Text ) {
												XtraMessageBox.Show( "Combined entry not possible for same class", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
												cmbClassName.Focus();
												intSamerow = 1;
												cmbTeacherName.AutoCompleteMode = AutoCompleteMode.None;
												cmbSubjectName.AutoCompleteMode = AutoCompleteMode.None;
												break;
											} else {
												intSamerow = 0;
											}
										}

										if ( intSamerow == 0 ) {
											if ( AvailableRow > intPeriod ) {
												XtraMessageBox.Show( cmbClassName.Text + " has " + intLeftPeriod + " periods left", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
												txtNoOfPeriod.Focus();
												txtNoOfPeriod.Text = "";
												intSamerow = 1;
											} else {
												// When a queued deleted detail belongs to this
												// class, the master's period count is taken off
												// AvailableRow, because that allotment stays stored
												// until save. Example: 38 allotted including 4 from
												// the deleted row, room total 40, new count 6. That
												// gives available 34, left 6, new 40, which passes.
												if ( dtGridValue.Rows.Count > 0 ) {
													foreach ( DataRow r in dtGridValue.Rows ) {
														CombinedTeacherClassDetailsSP CTCD = new CombinedTeacherClassDetailsSP();
														CombinedTeacherClassDetailsInfo CTCDN = new CombinedTeacherClassDetailsInfo();
														// Empty ids are skipped. The loop stops at the first
														// detail whose division matches the selected class;
														// if none matches, the last iteration leaves the
														// unadjusted sums.
														if ( r.ItemArray[ 0 ].ToString() != "" ) {
															CTCDN = CTCD.CombinedTeacherClassDetailsView( r.ItemArray[ 0 ].ToString() );
															if ( CTCDN.DivisionId == cmbClassName.SelectedValue.ToString() ) {
																objCTCMInfo = objCTCMSP.CombinedTeacherClassMasterView( cmbSearch.SelectedValue.ToString() );
																intAvilablePeriod = AvailableRow - objCTCMInfo.NoOfPeriods;
																intCurRow = int.Parse( txtNoOfPeriod.Text );
																intLeftPeriod = intPeriod - intAvilablePeriod;
																intNewRow = intAvilablePeriod + intCurRow;
																break;
															} else {
																intCurRow = int.Parse( txtNoOfPeriod.Text );
																intSubPeriod = intPeriod - AvailableRow;
																intNewRow = AvailableRow + intCurRow;
															}
														}
													}
												} else {
													// No deletions are queued, so the plain sum is used,
													// as on the non-edit path.
													intCurRow = int.Parse( txtNoOfPeriod.Text );
													intSubPeriod = intPeriod - AvailableRow;
													intNewRow = AvailableRow + intCurRow;
												}
												if ( intNewRow > intPeriod ) {
													XtraMessageBox.Show( cmbClassName.Text + " has " + intLeftPeriod + " periods left", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
													txtNoOfPeriod.Focus();
													txtNoOfPeriod.Text = "";
													intSamerow = 1;
												} else {
													intSamerow = 0;
												}
											}
										}
										// Same append and reset as outside edit mode. Clearing
										// isrowselet keeps the overwrite block below from also
										// running on this click.
										if ( intSamerow == 0 ) {
											dgvCombinedperiod.Rows.Add();
											dgvCombinedperiod.Rows[ a ].Cells[ 1 ].Value = cmbClassName.Text;
											dgvCombinedperiod.Rows[ a ].Cells[ 2 ].Value = TeacherCode;
											dgvCombinedperiod.Rows[ a ].Cells[ 3 ].Value = SubjectCode;
											dgvCombinedperiod.Rows[ a ].Cells[ 4 ].Value = txtNoOfPeriod.Text;
											cmbClassName.SelectedIndex = -1;
											cmbSubjectName.SelectedIndex = -1;
											cmbTeacherName.SelectedIndex = -1;
											txtNoOfPeriod.Text = "";
											isrowselet = false;
											cmbClassName.Focus();
											cmbTeacherName.AutoCompleteMode = AutoCompleteMode.None;
											cmbSubjectName.AutoCompleteMode = AutoCompleteMode.None;
											cmbTeacherName.Text = "";
											cmbSubjectName.Text = "";
										}
									}
									// Overwrite path inside a loaded entry after a row was entered
									// through CellEnter or its row header. The current row is
									// excluded from the conflict scan.
									if ( isrowselet ) {
										foreach ( DataGridViewRow r in dgvCombinedperiod.Rows ) {
											if ( r != dgvCombinedperiod.CurrentRow ) {
												if ( r.Cells[ 2 ].Value.ToString() == cmbTeacherName.Text && r.Cells[ 3 ].Value.ToString() != cmbSubjectName.Text ) {
													XtraMessageBox.Show( "Combined entry not possible for same teacher with different subject", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
													cmbTeacherName.Focus();
													intSamerow = 1;
													break;
												} else if ( r.Cells[ 1 ].Value.ToString() == cmbClassName.Text ) {
													XtraMessageBox.Show( "Combined entry not possible for same class", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
													cmbClassName.Focus();
													intSamerow = 1;
													break;
												}
												else {
													intSamerow = 0;
												}
											}
										}
										if ( intSamerow == 0 ) {
											// Reads the loaded master for its shared period count.
											objCTCMInfo = objCTCMSP.CombinedTeacherClassMasterView( cmbSearch.SelectedValue.ToString() );
											if ( AvailableRow <= intPeriod ) {
												// If the class is one of the loaded entry's stored
												// rows, its current count is part of AvailableRow
												// and is freed before the new count is tested.
												// Example: room total 40 and 38 allotted including
												// this entry's 4. A new count of 6 gives available
												// 34 and new 40, which is accepted. A count of 7
												// gives 41 and is refused with 6 left.
												int intHeldPeriod = 0;
												foreach ( DataRow drDetail in new CombinedTeacherClassDetailsSP().CombinedTeacherClassDetailsViewByCombinedMasterId( cmbSearch.SelectedValue.ToString() ).Rows ) {
													// Detail item 3 is the class name, the same column
													// the search handler puts into grid cell 1.
													if ( drDetail.ItemArray[ 3 ].ToString() == cmbClassName.Text ) {
														intHeldPeriod = objCTCMInfo.NoOfPeriods;
													}
												}
												intAvilablePeriod = AvailableRow - intHeldPeriod;
												intCurRow = int.Parse( txtNoOfPeriod.Text );
												intLeftPeriod = intPeriod - intAvilablePeriod;
												intNewRow = intAvilablePeriod + intCurRow;
												if ( intNewRow > intPeriod ) {
													XtraMessageBox.Show( cmbClassName.Text + " has " + intLeftPeriod + " periods left", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
													txtNoOfPeriod.Focus();
													txtNoOfPeriod.Text = "";
													intSamerow = 1;
												} else {
													intSamerow = 0;
												}
											} else {
												// Reached when the class's allotted sum already
												// exceeds its room total.
												XtraMessageBox.Show( cmbClassName.Text + " has " + intLeftPeriod + " periods free", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
												txtNoOfPeriod.Focus();
												txtNoOfPeriod.Text = "";
												intSamerow = 1;
											}
										}
										if ( intSamerow == 0 ) {
											intIndex = dgvCombinedperiod.CurrentRow.Index;
											dgvCombinedperiod.Rows[ intIndex ].Cells[ 1 ].Value = cmbClassName.Text;
											dgvCombinedperiod.Rows[ intIndex ].Cells[ 2 ].Value = TeacherCode;
											dgvCombinedperiod.Rows[ intIndex ].Cells[ 3 ].Value = SubjectCode;
											dgvCombinedperiod.Rows[ intIndex ].Cells[ 4 ].Value = txtNoOfPeriod.Text;
											cmbClassName.Focus();
											cmbTeacherName.Text = "";
											cmbSubjectName.Text = "";
											cmbClassName.SelectedIndex = -1;
											cmbSubjectName.SelectedIndex = -1;
											cmbTeacherName.SelectedIndex = -1;
											txtNoOfPeriod.Text = "";
											// isDelete returns to true, so the next Add appends
											// unless another row is entered first.
											isDelete = true;
											isrowselet = false;
										}
									}
								}
							}
						}
					}
					// Reset for the next click whatever the outcome above.
					intLeave = 0;

				}

			} else {
				XtraMessageBox.Show( "Incomplete details", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
			}
		}

		/// <summary>
		/// Returns the form to a blank new entry.
		/// </summary>
		private void btnClear_Click( object sender, EventArgs e ) {
			Clear();
		}

		/// <summary>
		/// Closes only after a Yes answer.
		/// </summary>
		private void btnExit_Click( object sender, EventArgs e ) {
			if ( XtraMessageBox.Show( "Do you want to close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes ) {
				Close();
			}
		}

		/// <summary>
		/// Deletes the entry selected in cmbSearch after confirmation, then resets the form. Any
		/// exception is shown as text and not rethrown.
		/// </summary>
		private void btnDelete_Click( object sender, EventArgs e ) {
			try {
				if ( cmbSearch.Text != "" ) {
					if ( XtraMessageBox.Show( "Do you want to delete?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes ) {

						Delete();
						Clear();
					}
				}
			} catch ( Exception ex ) {
				XtraMessageBox.Show( ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
			}
		}

		/// <summary>
		/// Checks the grid, then stores it. Every pair of rows must carry the same period count,
		/// because Save and Edit write only row 0's count to the master.
		/// </summary>
		private void btnSave_Click( object sender, EventArgs e ) {
			try {
				int intRows = dgvCombinedperiod.Rows.Count;
				CombinedTeacherClassDetailsSP CTCDSP = new CombinedTeacherClassDetailsSP();
				CombinedTeacherClassMasterSP CTCMSP = new CombinedTeacherClassMasterSP();
				System.Data.DataTable dt = new System.Data.DataTable();
				int intKey = 0;
				// Pairwise comparison of column 4, where null or empty counts are skipped.
				// Example: rows with 4, 4 and 5 stop at the pair (0, 2) with the mismatch message,
				// and nothing is saved.
				for ( int i = 0; i < intRows - 1; i++ ) {
					for ( int j = i + 1; j < intRows; j++ ) {
						if ( dgvCombinedperiod.Rows[ j ].Cells[ 4 ].Value != null ) {
							if ( dgvCombinedperiod.Rows[ j ].Cells[ 4 ].Value != null && dgvCombinedperiod.Rows[ i ].Cells[ 4 ].Value != null ) {
								if ( dgvCombinedperiod.Rows[ j ].Cells[ 4 ].Value.ToString() != "" && dgvCombinedperiod.Rows[ i ].Cells[ 4 ].Value.ToString() != "" ) {
									if ( dgvCombinedperiod.Rows[ i ].Cells[ 4 ].Value.ToString() != dgvCombinedperiod.Rows[ j ].Cells[ 4 ].Value.ToString() ) {
										XtraMessageBox.Show( "Number of periods should be same for combined entry", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
										isOrderRepeating1 = true;
										intKey = i;
										break;
									} else {
										isOrderRepeating1 = false;
									}
								}
							}
						}
					}
					if ( isOrderRepeating1 ) {
						break;
					}
				}
				if ( !isOrderRepeating1 ) {

					DivisionSP DVSP = new DivisionSP();
					System.Data.DataTable dtDay = new System.Data.DataTable();
					DivisionInfo DVN = new DivisionInfo();
					RoomDaySettingsSP RDSSP = new RoomDaySettingsSP();
					// Saving needs an id in txtCombinedNo and at least two rows; a single row only
					// gets a warning.
					if ( txtCombinedNo.Text != "" && intRows > 0 ) {
						if ( intRows == 1 ) {
							XtraMessageBox.Show( "Cannot save,Combined entry should contain atleast 2 entry", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Warning );
						} else {
							// Queued deletions are applied before rows are written, then timetable
							// slots are padded for each row's teacher and the form is cleared.
							// This block runs only when isEdit is false and Clear keeps it false,
							// so exactly one of the two blocks runs per click.
							if ( !isEdit ) {
								DeleteSelectedCombnedPeriodId();
								Save();
								SaveTimetable();
								Clear();
								XtraMessageBox.Show( "Saved successfully", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
							}
							if ( isEdit ) {
								DeleteSelectedCombnedPeriodId();
								Edit();
								SaveTimetable();
								Clear();
								XtraMessageBox.Show( "Saved successfully", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
								isEdit = false;
							}
						}

						cmbClassName.Focus();
					} else {
						XtraMessageBox.Show( "Incomplete details", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
					}
				}

			} catch ( Exception ex ) {
				XtraMessageBox.Show( ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
			}

		}

		/// <summary>
		/// Returns the selected class's room total, summed over its day settings. If the room has
		/// no day settings, it shows a message, sets isDaySet and returns 0. With no class
		/// selected, it returns 0 and leaves isDaySet unchanged.
		/// </summary>
		public int CheckPeriod() {
			RoomDaySettingsSP RDSSP = new RoomDaySettingsSP();
			DivisionSP DVSP = new DivisionSP();
			DivisionInfo DVN = new DivisionInfo();
			System.Data.DataTable dtDay = new System.Data.DataTable();
			int intPeriod = 0;
			if ( cmbClassName.Text != "" ) {
				// Goes from class to room: the division record carries the RoomId whose day
				// settings define capacity.
				DVN = DVSP.DivisionView( cmbClassName.SelectedValue.ToString() );
				if ( cmbClassName.Text != "" ) {
					if ( RDSSP.RoomDaySettingsViewByRoomId( DVN.RoomId ).Rows.Count > 0 ) {
						intPeriod = RDSSP.ViewSumOfTotalPeriodsByRoomID( DVN.RoomId );
						isDaySet = false;
					} else {
						XtraMessageBox.Show( "Day settings not done for this class", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
						isDaySet = true;
					}
				}
			}
			return intPeriod;
		}

		/// <summary>
		/// Resets the form to a new entry. If rebinding cmbSearch raises SelectedIndexChanged, the
		/// handler may load an entry and set isEdit. The grid clear and flag resets that follow
		/// undo that, so they must stay after FillSearchCombo.
		/// </summary>
		public void Clear() {
			try {
				CombinedTeacherClassMasterSP CTCMSP = new CombinedTeacherClassMasterSP();
				FillSearchCombo();
				// Shows the value MaxOfCombinedMasterId returns as the id of the next new entry.
				txtCombinedNo.Text = CTCMSP.MaxOfCombinedMasterId();
				txtNoOfPeriod.Text = "";
				FillClassCombo();
				FillSubjectCombo();
				FillTeacherCombo();
				// Queued deletions are dropped together with the grid rows.
				dtGridValue.Rows.Clear();
				dgvCombinedperiod.Rows.Clear();

				cmbSearch.SelectedIndex = -1;
				dgvCombinedperiod.ReadOnly = true;
				isDaySet = false;
				isrowselet = false;
				isEdit = false;
				isCellEnter = false;
				cmbSubjectName.Text = "";
				cmbTeacherName.Text = "";
				isAddSame = false;
			} catch ( Exception ex ) {
				XtraMessageBox.Show( ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
			}
		}

		/// <summary>
		/// On Enter, rejects a class already in the grid and otherwise moves focus to the teacher
		/// field. During the scan, each non-matching row moves focus to the teacher and a match
		/// moves it back to the class, so the last focus call wins.
		/// </summary>
		private void cmbClassName_KeyDown( object sender, KeyEventArgs e ) {
			if ( e.KeyCode == Keys.Enter ) {
				if ( cmbClassName.Text != "" ) {
					if ( dgvCombinedperiod.Rows.Count > 0 ) {
						if ( !isEdit ) {
							foreach ( DataGridViewRow r in dgvCombinedperiod.Rows ) {
								if ( r.Cells[ 1 ].Value != null ) {
									if ( r.Cells[ 1 ].Value.ToString() == cmbClassName.Text ) {
										XtraMessageBox.Show( "Combined entry not possible for same class", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
										cmbClassName.Focus();
										break;
									} else {
										cmbTeacherName.Focus();
									}
								}
							}

						} else {
							// In edit mode this reads CurrentRow.Index before checking CurrentRow
							// for null.
							int intRow = dgvCombinedperiod.CurrentRow.Index;
							if ( isrowselet ) {
								if ( dgvCombinedperiod.CurrentRow != null ) {
									// The row being edited may keep its own class, so a match with
									// the current row is allowed.
									if ( dgvCombinedperiod.CurrentRow.Cells[ 1 ].Value.ToString() == cmbClassName.Text ) {
										cmbTeacherName.Focus();
									} else {
										foreach ( DataGridViewRow r in dgvCombinedperiod.Rows ) {
											if ( r.Cells[ 1 ].Value != null ) {
												if ( r.Cells[ 1 ].Value.ToString() == cmbClassName.Text ) {
													XtraMessageBox.Show( "Combined entry not possible for same class", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
													cmbClassName.Focus();
													break;
												} else {
													cmbTeacherName.Focus();
												}
											}
										}
									}
								}
							} else {
								foreach ( DataGridViewRow r in dgvCombinedperiod.Rows ) {
									if ( r.Cells[ 1 ].Value != null ) {
										if ( r.Cells[ 1 ].Value.ToString() == cmbClassName.Text ) {
											XtraMessageBox.Show( "Combined entry not possible for same class", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
											cmbClassName.Focus();
											break;
										} else {
											cmbTeacherName.Focus();
										}
									}
								}
							}
						}
					} else {
						cmbTeacherName.Focus();
					}

				}

			}
		}

		/// <summary>
		/// Loads the chosen stored entry into the grid and enters edit mode. Detail item 0 goes to
		/// the hidden id, item 3 to class, item 2 to teacher and item 1 to subject. Every row shows
		/// the master's single period count.
		/// </summary>
		private void cmbSearch_SelectedIndexChanged( object sender, EventArgs e ) {
			try {
				if ( isSearch ) {
					// Pending deletions belong to the previously loaded entry, so every selection
					// change discards them.
					dtGridValue.Rows.Clear();
					if ( cmbSearch.SelectedIndex != -1 ) {
						txtNoOfPeriod.Text = "";
						cmbTeacherName.SelectedIndex = -1;
						cmbSubjectName.SelectedIndex = -1;
						cmbClassName.SelectedIndex = -1;
						if ( cmbSearch.Text != "" ) {
							dgvCombinedperiod.Rows.Clear();
							CombinedTeacherClassDetailsInfo objCTCD = new CombinedTeacherClassDetailsInfo();
							CombinedTeacherClassDetailsSP objCTCDSP = new CombinedTeacherClassDetailsSP();
							CombinedTeacherClassMasterInfo objCTCModal = new CombinedTeacherClassMasterInfo();
							CombinedTeacherClassMasterSP objCTCMSP = new CombinedTeacherClassMasterSP();
							System.Data.DataTable dtCTCD = new System.Data.DataTable();
							int intRowIndex = 0;
							objCTCModal = objCTCMSP.CombinedTeacherClassMasterView( cmbSearch.SelectedValue.ToString() );
							txtCombinedNo.Text = objCTCModal.CombinedMasterId;
							dtCTCD = objCTCDSP.CombinedTeacherClassDetailsViewByCombinedMasterId( cmbSearch.SelectedValue.ToString() );
							if ( dtCTCD.Rows.Count > 0 ) {
								foreach ( DataRow dr in dtCTCD.Rows ) {
									dgvCombinedperiod.Rows.Add();
									dgvCombinedperiod.Rows[ intRowIndex ].Cells[ 0 ].Value = dr.ItemArray[ 0 ].ToString();
									dgvCombinedperiod.Rows[ intRowIndex ].Cells[ 1 ].Value = dr.ItemArray[ 3 ].ToString();
									dgvCombinedperiod.Rows[ intRowIndex ].Cells[ 2 ].Value = dr.ItemArray[ 2 ].ToString();
									dgvCombinedperiod.Rows[ intRowIndex ].Cells[ 3 ].Value = dr.ItemArray[ 1 ].ToString();
									dgvCombinedperiod.Rows[ intRowIndex ].Cells[ 4 ].Value = objCTCModal.NoOfPeriods.ToString();
									intRowIndex = intRowIndex + 1;
								}
							}
							isEdit = true;
							isDelete = true;
							dgvCombinedperiod.ReadOnly = true;
							dgvCombinedperiod.Columns[ 1 ].ReadOnly = true;
							dgvCombinedperiod.Columns[ 2 ].ReadOnly = true;
							dgvCombinedperiod.Columns[ 3 ].ReadOnly = true;

						}
					}
				}
			} catch ( Exception ex ) {
				XtraMessageBox.Show( ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
			}
		}

		/// <summary>
		/// On Enter, accepts a subject code that exists and moves to the period count. Otherwise it
		/// reloads the list and keeps focus on the subject.
		/// </summary>
		private void cmbSubjectName_KeyDown( object sender, KeyEventArgs e ) {
			if ( e.KeyCode == Keys.Enter ) {
				if ( cmbSubjectName.Text != "" ) {
					SubjectInfo objSubjectInfo = new SubjectInfo();
					SubjectSP objSubjectSP = new SubjectSP();
					string SubjectCode = cmbSubjectName.Text.Trim();
					if ( SubjectCode != "" ) {
						if ( objSubjectSP.CheckDuplicateSubjectCode( SubjectCode ) ) {
							cmbSubjectName.AutoCompleteMode = AutoCompleteMode.None;
							txtNoOfPeriod.Focus();
						} else {
							XtraMessageBox.Show( "Select a valid subject", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
							FillSubjectCombo();
							cmbSubjectName.Focus();
						}
					}
				}
			}
		}

		/// <summary>
		/// On Enter, accepts a teacher code that exists and moves to the subject. Otherwise it
		/// reloads the list and keeps focus on the teacher.
		/// </summary>
		private void cmbTeacherName_KeyDown( object sender, KeyEventArgs e ) {
			if ( e.KeyCode == Keys.Enter ) {
				if ( cmbTeacherName.Text != "" ) {
					TeacherInfo objTeacherInfo = new TeacherInfo();
					TeacherSP objTeacherSP = new TeacherSP();
					string TeacherCode = cmbTeacherName.Text.Trim();
					if ( TeacherCode != "" ) {
						if ( objTeacherSP.CheckDuplicateTeacherCode( TeacherCode ) ) {
							cmbTeacherName.AutoCompleteMode = AutoCompleteMode.None;
							cmbSubjectName.Focus();
						} else {
							XtraMessageBox.Show( "Select an existing teacher", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
							FillTeacherCombo();
							cmbTeacherName.Focus();
						}
					}
				}
			}
		}

		/// <summary>
		/// Gives dtGridValue its one column. Load calls it once; a second call would add a repeated
		/// column name, which DataTable rejects.
		/// </summary>
		public void CreatingDatatable() {

			DataColumn colCode = new DataColumn( "Combined Period Id" );
			dtGridValue.Columns.Add( colCode );
		}

		/// <summary>
		/// Removes the loaded entry from storage. Each detail's allotments are deleted by detail id
		/// before the master delete call, then the id box is emptied.
		/// </summary>
		public void Delete() {
			if ( cmbSearch.Text != "" ) {
				AllotmentSP objAllotmentSP = new AllotmentSP();
				System.Data.DataTable dtCTCD = new System.Data.DataTable();
				CombinedTeacherClassDetailsInfo objCTCDMInfo = new CombinedTeacherClassDetailsInfo();
				CombinedTeacherClassDetailsSP objCTCDSP = new CombinedTeacherClassDetailsSP();
				CombinedTeacherClassMasterInfo objCTCMInfo = new CombinedTeacherClassMasterInfo();
				CombinedTeacherClassMasterSP objCTCMSP = new CombinedTeacherClassMasterSP();

				dtCTCD = objCTCDSP.CombinedTeacherClassDetailsViewByCombinedMasterId( cmbSearch.SelectedValue.ToString() );
				if ( dtCTCD.Rows.Count > 0 ) {
					foreach ( DataRow dr in dtCTCD.Rows ) {
						if ( dr.ItemArray[ 0 ].ToString() != "" ) {
							objAllotmentSP.AllotmentDeleteByCombinedDetailsId( dr.ItemArray[ 0 ].ToString() );
						}
					}
				}

				objCTCMSP.CombinedTeacherClassMasterDelete( cmbSearch.SelectedValue.ToString() );
				txtCombinedNo.Text = "";

			}
		}

		/// <summary>
		/// Queues one stored detail id for deletion at the next save; nothing is removed from
		/// storage here.
		/// </summary>
		public void DeleteCombinedPeriodId( string CombinedPeriodId ) {

			DataRow Row = dtGridValue.NewRow();
			dtGridValue.Rows.Add( Row );
			Row[ "Combined Period Id" ] = CombinedPeriodId;

		}

		/// <summary>
		/// Deletes every queued detail id from storage, then empties the queue so a later save does
		/// not repeat the deletes.
		/// </summary>
		public void DeleteSelectedCombnedPeriodId() {
			CombinedTeacherClassDetailsSP objCTCDSP = new CombinedTeacherClassDetailsSP();

			foreach ( DataRow dr in dtGridValue.Rows ) {
				objCTCDSP.CombinedTeacherClassDetailsDelete( dr.ItemArray[ 0 ].ToString() );
			}
			dtGridValue.Rows.Clear();
		}

		/// <summary>
		/// Copies the entered row into the inputs so Add can overwrite it. isCellEnter suppresses
		/// this right after a deletion.
		/// </summary>
		private void dgvCombinedperiod_CellEnter( object sender, DataGridViewCellEventArgs e ) {
			CombinedTeacherClassDetailsSP objCTCDSP = new CombinedTeacherClassDetailsSP();
			CombinedTeacherClassDetailsInfo objCTCDInfo = new CombinedTeacherClassDetailsInfo();
			CombinedTeacherClassMasterInfo objCTCMInfo = new CombinedTeacherClassMasterInfo();
			CombinedTeacherClassMasterSP objCTCMSP = new CombinedTeacherClassMasterSP();
			if ( !isCellEnter ) {
				if ( isEdit ) {
					if ( dgvCombinedperiod.CurrentRow.Cells[ 0 ].Value != null ) {
						objCTCDInfo = objCTCDSP.CombinedTeacherClassDetailsView( dgvCombinedperiod.CurrentRow.Cells[ 0 ].Value.ToString() );
						if ( objCTCDInfo.CombinedMasterId != "" ) {
							FillClassCombo();
							FillSubjectCombo();
							FillTeacherCombo();
							// The combos are rebound first because each fill clears its selection.
							// Assigning Text then selects the matching item, which gives
							// cmbClassName the SelectedValue that Add needs.
							cmbClassName.Text = dgvCombinedperiod.CurrentRow.Cells[ 1 ].Value.ToString();
							cmbTeacherName.Text = dgvCombinedperiod.CurrentRow.Cells[ 2 ].Value.ToString();
							cmbSubjectName.Text = dgvCombinedperiod.CurrentRow.Cells[ 3 ].Value.ToString();
							txtCombinedNo.Text = objCTCDInfo.CombinedMasterId;
							objCTCMInfo = objCTCMSP.CombinedTeacherClassMasterView( objCTCDInfo.CombinedMasterId );
							txtNoOfPeriod.Text = dgvCombinedperiod.CurrentRow.Cells[ 4 ].Value.ToString();
							isDelete = false;
							isEdit = true;
							isrowselet = true;
						}
					} else if ( dgvCombinedperiod.Rows.Count > 0 && txtCombinedNo.Text != "" ) {
						if ( dgvCombinedperiod.CurrentRow.Cells[ 1 ].Value != null && dgvCombinedperiod.CurrentRow.Cells[ 2 ].Value != null && dgvCombinedperiod.CurrentRow.Cells[ 3 ].Value != null ) {
							FillClassCombo();
							FillSubjectCombo();
							FillTeacherCombo();
							cmbClassName.Text = dgvCombinedperiod.CurrentRow.Cells[ 1 ].Value.ToString();
							cmbTeacherName.Text = dgvCombinedperiod.CurrentRow.Cells[ 2 ].Value.ToString();
							cmbSubjectName.Text = dgvCombinedperiod.CurrentRow.Cells[ 3 ].Value.ToString();
							txtNoOfPeriod.Text = dgvCombinedperiod.CurrentRow.Cells[ 4 ].Value.ToString();
							isDelete = false;
							isEdit = true;
							isrowselet = true;
						}

					}
				} else if ( dgvCombinedperiod.Rows.Count > 0 && txtCombinedNo.Text != "" ) {
					if ( dgvCombinedperiod.CurrentRow.Cells[ 1 ].Value != null && dgvCombinedperiod.CurrentRow.Cells[ 2 ].Value != null && dgvCombinedperiod.CurrentRow.Cells[ 3 ].Value != null ) {
						FillClassCombo();
						FillSubjectCombo();
						FillTeacherCombo();
						cmbClassName.Text = dgvCombinedperiod.CurrentRow.Cells[ 1 ].Value.ToString();
						cmbTeacherName.Text = dgvCombinedperiod.CurrentRow.Cells[ 2 ].Value.ToString();
						cmbSubjectName.Text = dgvCombinedperiod.CurrentRow.Cells[ 3 ].Value.ToString();
						txtNoOfPeriod.Text = dgvCombinedperiod.CurrentRow.Cells[ 4 ].Value.ToString();
						isEdit = false;
						isAddSame = true;
					}

				}
			}
		}

		/// <summary>
		/// Keyboard navigation turns row loading back on after a deletion suspended it.
		/// </summary>
		private void dgvCombinedperiod_KeyDown( object sender, KeyEventArgs e ) {
			if ( e.KeyCode == Keys.Enter || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown ) {
				isCellEnter = false;
			}
		}

		/// <summary>
		/// A mouse click on the grid also turns row loading back on.
		/// </summary>
		private void dgvCombinedperiod_MouseClick( object sender, MouseEventArgs e ) {
			isCellEnter = false;
		}

		/// <summary>
		/// Copies a row into the inputs like CellEnter does, but only in edit mode and regardless
		/// of isCellEnter. It sets isrowselet so Add overwrites that row.
		/// </summary>
		private void dgvCombinedperiod_RowHeaderMouseClick( object sender, DataGridViewCellMouseEventArgs e ) {
			CombinedTeacherClassDetailsSP objCTCDSP = new CombinedTeacherClassDetailsSP();
			CombinedTeacherClassDetailsInfo objCTCDInfo = new CombinedTeacherClassDetailsInfo();
			CombinedTeacherClassMasterInfo objCTCMInfo = new CombinedTeacherClassMasterInfo();
			CombinedTeacherClassMasterSP objCTCMSP = new CombinedTeacherClassMasterSP();
			if ( isEdit ) {
				if ( dgvCombinedperiod.CurrentRow.Cells[ 0 ].Value != null ) {
					objCTCDInfo = objCTCDSP.CombinedTeacherClassDetailsView( dgvCombinedperiod.CurrentRow.Cells[ 0 ].Value.ToString() );
					if ( objCTCDInfo.CombinedMasterId != "" ) {
						FillClassCombo();
						FillSubjectCombo();
						FillTeacherCombo();
						cmbClassName.Text = dgvCombinedperiod.CurrentRow.Cells[ 1 ].Value.ToString();
						cmbTeacherName.Text = dgvCombinedperiod.CurrentRow.Cells[ 2 ].Value.ToString();
						cmbSubjectName.Text = dgvCombinedperiod.CurrentRow.Cells[ 3 ].Value.ToString();
						txtCombinedNo.Text = objCTCDInfo.CombinedMasterId;
						objCTCMInfo = objCTCMSP.CombinedTeacherClassMasterView( objCTCDInfo.CombinedMasterId );
						txtNoOfPeriod.Text = dgvCombinedperiod.CurrentRow.Cells[ 4 ].Value.ToString();
						isDelete = false;
						isEdit = true;
						isrowselet = true;
					}
				} else if ( dgvCombinedperiod.Rows.Count > 0 && txtCombinedNo.Text != "" ) {
					FillClassCombo();
					FillSubjectCombo();
					FillTeacherCombo();
					cmbClassName.Text = dgvCombinedperiod.CurrentRow.Cells[ 1 ].Value.ToString();
					cmbTeacherName.Text = dgvCombinedperiod.CurrentRow.Cells[ 2 ].Value.ToString();
					cmbSubjectName.Text = dgvCombinedperiod.CurrentRow.Cells[ 3 ].Value.ToString();
					txtNoOfPeriod.Text = dgvCombinedperiod.CurrentRow.Cells[ 4 ].Value.ToString();
					isDelete = false;
					isEdit = true;
					isrowselet = true;
				}
			}
		}

		/// <summary>
		/// The event is not cancelled, so the grid removes the row itself. In edit mode a stored
		/// row's id is queued, and its detail is deleted only when Save runs. Inputs are reset, and
		/// isCellEnter stops the following CellEnter from reloading them.
		/// </summary>
		private void dgvCombinedperiod_UserDeletingRow( object sender, DataGridViewRowCancelEventArgs e ) {
			AllotmentSP objAllotmentSP = new AllotmentSP();
			AllotmentInfo objAllotmentInfo = new AllotmentInfo();
			TimeTableSP objTimeTableSP = new TimeTableSP();
			CombinedTeacherClassDetailsSP objCTCDSP = new CombinedTeacherClassDetailsSP();
			if ( isEdit ) {
				if ( dgvCombinedperiod.CurrentRow.Cells[ 0 ].Value != null ) {
					DeleteCombinedPeriodId( dgvCombinedperiod.CurrentRow.Cells[ 0 ].Value.ToString() );
					FillClassCombo();
					FillSubjectCombo();
					FillTeacherCombo();
					txtNoOfPeriod.Text = "";
					isDelete = true;
					isrowselet = false;
					isCellEnter = true;
				} else if ( dgvCombinedperiod.Rows.Count > 0 ) {
					FillClassCombo();
					FillSubjectCombo();
					FillTeacherCombo();
					txtNoOfPeriod.Text = "";
					isDelete = true;
					isrowselet = false;
					isCellEnter = true;
				}
			} else if ( dgvCombinedperiod.Rows.Count > 0 ) {
				FillClassCombo();
				FillSubjectCombo();
				FillTeacherCombo();
				txtNoOfPeriod.Text = "";
				isCellEnter = true;
				isAddSame = false;
				isEdit = false;
			}
		}

		/// <summary>
		/// Writes a loaded entry back to storage. The master gets row 0's count. Rows without a
		/// detail id become new details and allotments, and rows with an id update their detail and
		/// allotment.
		/// </summary>
		public void Edit() {
			if ( dgvCombinedperiod.Rows.Count > 0 ) {
				string Division = "";
				string Teacher = "";
				string Subject = "";
				DivisionSP objDivisionSP = new DivisionSP();
				SubjectSP objSubjectSP = new SubjectSP();
				AllotmentInfo objAllotmentInfo = new AllotmentInfo();
				AllotmentSP objAllotmentSP = new AllotmentSP();
				TeacherSP objTeacherSP = new TeacherSP();
				CombinedTeacherClassDetailsInfo objCTCDInfo = new CombinedTeacherClassDetailsInfo();
				CombinedTeacherClassMasterInfo objCTCMInfo = new CombinedTeacherClassMasterInfo();
				CombinedTeacherClassDetailsSP objCTCDSP = new CombinedTeacherClassDetailsSP();
				CombinedTeacherClassMasterSP objCTCMSP = new CombinedTeacherClassMasterSP();
				if ( dgvCombinedperiod.Rows[ 0 ].Cells[ 4 ].Value != null ) {
					if ( dgvCombinedperiod.Rows[ 0 ].Cells[ 4 ].Value.ToString() != "" ) {
						objCTCMInfo.CombinedMasterId = txtCombinedNo.Text;
						objCTCMInfo.NoOfPeriods = int.Parse( dgvCombinedperiod.Rows[ 0 ].Cells[ 4 ].Value.ToString() );
						objCTCMSP.CombinedTeacherClassMasterEdit( objCTCMInfo );
						foreach ( DataGridViewRow dr in dgvCombinedperiod.Rows ) {
							// For each new row, fresh detail and allotment ids are requested, and
							// the allotment starts with all its periods remaining.
							if ( dr.Cells[ 0 ].Value == null && dr.Cells[ 4 ].Value != null ) {
								if ( dr.Cells[ 4 ].Value.ToString() != "" ) {
									//Insert new records
									string CombineDetailsId = objCTCDSP.MaxOfCombinedDetailsId();
									objCTCDInfo.CombinedDetailsId = CombineDetailsId;
									objCTCDInfo.CombinedMasterId = txtCombinedNo.Text;
									Division = objDivisionSP.DivisionIdIdReturnsByName( dr.Cells[ 1 ].Value.ToString() );
									objCTCDInfo.DivisionId = Division;
									Teacher = objTeacherSP.TeacherIdIdReturnsByCode( dr.Cells[ 2 ].Value.ToString() );
									objCTCDInfo.TeacherId = Teacher;
									Subject = objSubjectSP.SubjectReturnsId( dr.Cells[ 3 ].Value.ToString() );
									objCTCDInfo.SubjectId = Subject;
									objCTCDInfo.Description = "";
									objAllotmentInfo.AllotmentId = objAllotmentSP.MaxOfAllotmentId();
									objAllotmentInfo.DivisionId = Division;
									objAllotmentInfo.SubjectId = Subject;
									objAllotmentInfo.CombinedDetailsId = CombineDetailsId;
									objAllotmentInfo.BifurcationDetailsId = "";
									objAllotmentInfo.TeacherId = Teacher;
									objAllotmentInfo.LabDivisionId = "";
									objAllotmentInfo.Charge = false;
									objAllotmentInfo.NoOfPeriods = int.Parse( dr.Cells[ 4 ].Value.ToString() );
									objAllotmentInfo.RemainingPeriods = int.Parse( dr.Cells[ 4 ].Value.ToString() );
									objAllotmentInfo.ContinousPeriods = 1;
									objAllotmentInfo.Description = "";
									objCTCDSP.CombinedTeacherClassDetailsAdd( objCTCDInfo );
									objAllotmentSP.AllotmentAdd( objAllotmentInfo );
								}
							}
							// This check runs after the insert block, but an inserted row's cell 0
							// is still empty, so that row is not also edited here.
							if ( dr.Cells[ 0 ].Value != null && dr.Cells[ 4 ].Value != null ) {
								if ( dr.Cells[ 4 ].Value.ToString() != "" ) {
									objCTCDInfo.CombinedDetailsId = dr.Cells[ 0 ].Value.ToString();
									objCTCDInfo.CombinedMasterId = txtCombinedNo.Text;
									Division = objDivisionSP.DivisionIdIdReturnsByName( dr.Cells[ 1 ].Value.ToString() );
									objCTCDInfo.DivisionId = Division;
									Teacher = objTeacherSP.TeacherIdIdReturnsByCode( dr.Cells[ 2 ].Value.ToString() );
									objCTCDInfo.TeacherId = Teacher;
									Subject = objSubjectSP.SubjectReturnsId( dr.Cells[ 3 ].Value.ToString() );
									objCTCDInfo.SubjectId = Subject;
									objCTCDInfo.Description = "";

									// Loads the stored allotment so its previous NoOfPeriods and
									// RemainingPeriods drive the adjustment below.
									objAllotmentInfo = objAllotmentSP.AllotmentViewByCombinedDetailsId( dr.Cells[ 0 ].Value.ToString() );
									objAllotmentInfo.AllotmentId = objAllotmentInfo.AllotmentId;
									objAllotmentInfo.DivisionId = Division;
									objAllotmentInfo.SubjectId = Subject;
									objAllotmentInfo.CombinedDetailsId = dr.Cells[ 0 ].Value.ToString();
									// RemainingPeriods moves by the change in the period count,
									// so periods already placed stay subtracted.
									objAllotmentInfo.BifurcationDetailsId = "";
									objAllotmentInfo.TeacherId = Teacher;
									objAllotmentInfo.LabDivisionId = "";
									objAllotmentInfo.Charge = false;
									int intOldPeriods = objAllotmentInfo.NoOfPeriods;
									objAllotmentInfo.NoOfPeriods = int.Parse( dr.Cells[ 4 ].Value.ToString() );
									int Remain = objAllotmentInfo.RemainingPeriods;
									// Example: old count 4, Remain 3, new count 5 gives
									// 3 + (5 - 4) = 4.
									int intResult = Remain + ( int.Parse( dr.Cells[ 4 ].Value.ToString() ) - intOldPeriods );
									objAllotmentInfo.RemainingPeriods = intResult;
									objAllotmentInfo.ContinousPeriods = 1;
									objAllotmentInfo.Description = "";
									objCTCDSP.CombinedTeacherClassDetailsEdit( objCTCDInfo );
									objAllotmentSP.AllotmentEdit( objAllotmentInfo );
								}
							}
						}
					}
				}

			}
		}

		/// <summary>
		/// Binds all classes except labs, showing names with Division Id as the value, and clears
		/// the selection so no class appears chosen.
		/// </summary>
		public void FillClassCombo() {
			DivisionSP objDivisionSP = new DivisionSP();
			System.Data.DataTable dtDivision = new System.Data.DataTable();
			dtDivision = objDivisionSP.DivisionViewAllExceptLab();
			cmbClassName.DataSource = dtDivision;
			cmbClassName.DisplayMember = "Division Name";
			cmbClassName.ValueMember = "Division Id";
			cmbClassName.SelectedIndex = -1;
		}

		/// <summary>
		/// Both display and value are the master id, so SelectedValue equals the shown text.
		/// </summary>
		public void FillSearchCombo() {
			CombinedTeacherClassMasterSP objCTCMSP = new CombinedTeacherClassMasterSP();
			System.Data.DataTable dtCTC = new System.Data.DataTable();
			dtCTC = objCTCMSP.CombinedTeacherClassMasterViewAll();
			cmbSearch.DataSource = dtCTC;
			cmbSearch.DisplayMember = "Combined Master Id";
			cmbSearch.ValueMember = "Combined Master Id";
			cmbSearch.SelectedIndex = -1;
		}

		/// <summary>
		/// Shows subject codes, which are what the grid stores and what SubjectReturnsId later
		/// resolves.
		/// </summary>
		public void FillSubjectCombo() {
			SubjectInfo objSubjectInfo = new SubjectInfo();
			SubjectSP objSubjectSP = new SubjectSP();
			System.Data.DataTable dtSubject = new System.Data.DataTable();
			dtSubject = objSubjectSP.SubjectViewAll();
			cmbSubjectName.DataSource = dtSubject;
			cmbSubjectName.DisplayMember = "Subject Code";
			cmbSubjectName.ValueMember = "Subject Id";
			cmbSubjectName.SelectedIndex = -1;
		}

		/// <summary>
		/// Shows teacher codes, which are what the grid stores and what TeacherIdIdReturnsByCode
		/// later resolves.
		/// </summary>
		public void FillTeacherCombo() {
			TeacherInfo objTeacherInfo = new TeacherInfo();
			TeacherSP objTeacherSP = new TeacherSP();
			System.Data.DataTable dtTeacher = new System.Data.DataTable();
			dtTeacher = objTeacherSP.TeacherViewAll();
			cmbTeacherName.DataSource = dtTeacher;
			cmbTeacherName.DisplayMember = "Teacher Code";
			cmbTeacherName.ValueMember = "Teacher Id";
			cmbTeacherName.SelectedIndex = -1;
		}

		/// <summary>
		/// isSearch is set last, so binding cmbSearch here does not load an entry.
		/// </summary>
		private void frmCombinedPeriod_Load( object sender, EventArgs e ) {
			try {
				dgvCombinedperiod.ReadOnly = true;
				FillClassCombo();
				FillSubjectCombo();
				FillTeacherCombo();
				FillSearchCombo();
				CreatingDatatable();
				txtCombinedNo.Text = new CombinedTeacherClassMasterSP().MaxOfCombinedMasterId();
				isEdit = false;
				isDaySet = false;
				isSearch = true;
			} catch ( Exception ex ) {
				XtraMessageBox.Show( ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
			}
		}

		/// <summary>
		/// Inserts a new entry: one master record, then one detail and one allotment per complete
		/// grid row.
		/// </summary>
		public void Save() {
			if ( dgvCombinedperiod.Rows.Count > 0 ) {
				AllotmentInfo objAllotmentInfo = new AllotmentInfo();
				AllotmentSP objAllotmentSP = new AllotmentSP();
				string Division = "";
				string Teacher = "";
				string Subject = "";
				DivisionSP objDivisionSP = new DivisionSP();
				SubjectSP objSubjectSP = new SubjectSP();
				TeacherSP objTeacherSP = new TeacherSP();
				CombinedTeacherClassDetailsInfo objCTCDInfo = new CombinedTeacherClassDetailsInfo();
				CombinedTeacherClassMasterInfo objCTCMInfo = new CombinedTeacherClassMasterInfo();
				CombinedTeacherClassDetailsSP objCTCDSP = new CombinedTeacherClassDetailsSP();
				CombinedTeacherClassMasterSP objCTCMSP = new CombinedTeacherClassMasterSP();

				//Master Entry
				txtCombinedNo.Text = objCTCMSP.MaxOfCombinedMasterId();
				// The master id is fetched again at save time and written back into the text box,
				// so the id used comes from that call and not from what the box showed.
				objCTCMInfo.CombinedMasterId = txtCombinedNo.Text;
				// Row 0's count stands for every row; btnSave_Click has checked that all the
				// counts are equal.
				objCTCMInfo.NoOfPeriods = int.Parse( dgvCombinedperiod.Rows[ 0 ].Cells[ 4 ].Value.ToString() );
				objCTCMSP.CombinedTeacherClassMasterAdd( objCTCMInfo );

				//Detail Entry
				foreach ( DataGridViewRow dr in dgvCombinedperiod.Rows ) {
					// Each row with class, teacher and subject becomes one detail plus one
					// allotment. Ids are fetched inside the loop, after the previous row's
					// inserts.
					if ( dr.Cells[ 1 ].Value != null && dr.Cells[ 2 ].Value != null && dr.Cells[ 3 ].Value != null ) {
						string CombineDetailsId = objCTCDSP.MaxOfCombinedDetailsId();
						objCTCDInfo.CombinedDetailsId = CombineDetailsId;
						objCTCDInfo.CombinedMasterId = txtCombinedNo.Text;
						Division = objDivisionSP.DivisionIdIdReturnsByName( dr.Cells[ 1 ].Value.ToString() );
						objCTCDInfo.DivisionId = Division;
						Teacher = objTeacherSP.TeacherIdIdReturnsByCode( dr.Cells[ 2 ].Value.ToString() );
						objCTCDInfo.TeacherId = Teacher;
						Subject = objSubjectSP.SubjectReturnsId( dr.Cells[ 3 ].Value.ToString() );
						objCTCDInfo.SubjectId = Subject;
						objCTCDInfo.Description = "";

						objAllotmentInfo.AllotmentId = objAllotmentSP.MaxOfAllotmentId();
						objAllotmentInfo.DivisionId = Division;
						objAllotmentInfo.SubjectId = Subject;
						objAllotmentInfo.CombinedDetailsId = CombineDetailsId;
						objAllotmentInfo.BifurcationDetailsId = "";
						objAllotmentInfo.TeacherId = Teacher;
						objAllotmentInfo.LabDivisionId = "";
						objAllotmentInfo.Charge = false;
						objAllotmentInfo.NoOfPeriods = int.Parse( dr.Cells[ 4 ].Value.ToString() );
						objAllotmentInfo.RemainingPeriods = int.Parse( dr.Cells[ 4 ].Value.ToString() );
						objAllotmentInfo.ContinousPeriods = 1;
						objAllotmentInfo.Description = "";

						// The detail is added before its allotment, which carries the same detail
						// id.
						objCTCDSP.CombinedTeacherClassDetailsAdd( objCTCDInfo );
						objAllotmentSP.AllotmentAdd( objAllotmentInfo );
					}
				}
			}
		}

		/// <summary>
		/// Gives each row's teacher timetable slots numbered 1 up to the period count of every day
		/// set for the class's room. Blank slots are inserted only above the teacher's highest
		/// existing period number.
		/// </summary>
		public void SaveTimetable() {
			TimeTableSP objTimeTableSP = new TimeTableSP();
			TimeTableInfo objTimeTableInfo = new TimeTableInfo();
			RoomDaySettingsSP objRoomDaySettingsSP = new RoomDaySettingsSP();
			DivisionSP objDivisionSP = new DivisionSP();
			DivisionInfo objDivisionInfo = new DivisionInfo();
			System.Data.DataTable dt = new System.Data.DataTable();
			TeacherSP objTeacherSP = new TeacherSP();

			foreach ( DataGridViewRow dr in dgvCombinedperiod.Rows ) {
				if ( dr.Cells[ 1 ].Value != null && dr.Cells[ 2 ].Value != null ) {
					string DivisionId = objDivisionSP.DivisionIdIdReturnsByName( dr.Cells[ 1 ].Value.ToString() );
					objDivisionInfo = objDivisionSP.DivisionView( DivisionId );
					// Each day row gives the day id in item 0 and that day's period count in item
					// 1.
					dt = objRoomDaySettingsSP.ViewDayAndPeriodsByRoomID( objDivisionInfo.RoomId );
					if ( dt.Rows.Count != 0 ) {
						foreach ( DataRow dr1 in dt.Rows ) {
							int intNewPeriodNo;
							string TeacherId = objTeacherSP.TeacherIdIdReturnsByCode( dr.Cells[ 2 ].Value.ToString() );
							// Highest period number the teacher already has on this day; 0 means
							// none.
							int intPeriodNo = objTimeTableSP.MaxOfPeriodNoByDayAndTeacherIDs( TeacherId, dr1.ItemArray[ 0 ].ToString() );
							int intTotalRows = int.Parse( dr1.ItemArray[ 1 ].ToString() );
							// Example: 8 periods on a day with nothing existing inserts slots 8
							// down to 1.
							if ( intPeriodNo == 0 ) {

								intNewPeriodNo = intTotalRows;

								while ( intNewPeriodNo > 0 ) {
									// A timetable id is fetched for each slot, after the previous
									// insert.
									objTimeTableInfo.TimetableId = objTimeTableSP.MaxOfTimetableId();
									objTimeTableInfo.TeacherId = TeacherId;
									objTimeTableInfo.DayId = dr1.ItemArray[ 0 ].ToString();
									objTimeTableInfo.PeriodNo = intNewPeriodNo;
									objTimeTableInfo.AllotmentId = "";
									objTimeTableInfo.SubjectId = "";
									objTimeTableInfo.LabDivisionId = "";
									objTimeTableInfo.DivisionId = "";
									objTimeTableInfo.CombinedMasterId = "";
									objTimeTableInfo.BifurcationMasterId = "";
									objTimeTableInfo.Lock = false;
									objTimeTableInfo.Block = false;
									objTimeTableInfo.Description = "";
									objTimeTableSP.TimetableAdd( objTimeTableInfo );
									intNewPeriodNo = intNewPeriodNo - 1;
								}
							} else {
								// Example: 8 periods with 5 existing leaves 3, so slots 8, 7 and 6
								// are inserted. If the existing highest is 8 or more, nothing is
								// inserted.
								int intRemainingPeriod = intTotalRows - intPeriodNo;
								if ( intRemainingPeriod > 0 ) {
									intNewPeriodNo = intRemainingPeriod;
									while ( intNewPeriodNo > 0 ) {
										objTimeTableInfo.TimetableId = objTimeTableSP.MaxOfTimetableId();
										objTimeTableInfo.TeacherId = TeacherId;
										objTimeTableInfo.DayId = dr1.ItemArray[ 0 ].ToString();
										objTimeTableInfo.PeriodNo = intPeriodNo + intNewPeriodNo;
										objTimeTableInfo.AllotmentId = "";
										objTimeTableInfo.SubjectId = "";
										objTimeTableInfo.LabDivisionId = "";
										objTimeTableInfo.DivisionId = "";
										objTimeTableInfo.CombinedMasterId = "";
										objTimeTableInfo.BifurcationMasterId = "";
										objTimeTableInfo.Lock = false;
										objTimeTableInfo.Block = false;
										objTimeTableInfo.Description = "";
										objTimeTableSP.TimetableAdd( objTimeTableInfo );
										intNewPeriodNo = intNewPeriodNo - 1;
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Enter moves focus to the class list.
		/// </summary>
		private void txtCombinedNo_KeyDown( object sender, KeyEventArgs e ) {
			if ( e.KeyCode == Keys.Enter ) {
				cmbClassName.Focus();
			}
		}

		/// <summary>
		/// Enter moves focus to Add only when a count has been typed.
		/// </summary>
		private void txtNoOfPeriod_KeyDown( object sender, KeyEventArgs e ) {
			if ( e.KeyCode == Keys.Enter ) {
				if ( txtNoOfPeriod.Text != "" ) {
					btnAdd.Focus();
				}
			}
		}

		/// <summary>
		/// Lets the typed digits '0' to '9' and backspace through. Any other character is marked
		/// handled and never reaches the box.
		/// </summary>
		private void txtNoOfPeriod_KeyPress( object sender, KeyPressEventArgs e ) {
			if ( ( ( e.KeyChar > 47 && e.KeyChar < 58 ) || ( e.KeyChar == 8 ) ) ) {
				e.Handled = false;
			} else {
				e.Handled = true;
			}
		}

		/// <summary>
		/// Disposes the designer components when disposing, then the base form.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if ( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
           
		/// <summary>
		/// Builds the layout and wires every handler above. The grid has five read-only columns,
		/// the first hidden for the detail id, and users cannot add rows, so rows come only from
		/// Add or a search load. The class and search lists are drop-down lists, while teacher and
		/// subject accept typed codes, which is why those two are checked against storage.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCombinedPeriod));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gcCombinedPeriod = new DevExpress.XtraEditors.GroupControl();
            this.gcInnerLayer = new DevExpress.XtraEditors.GroupControl();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.lblSearch = new DevExpress.XtraEditors.LabelControl();
            this.dgvCombinedperiod = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.classPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.periodTeacher = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.periodSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.periods = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.txtNoOfPeriod = new DevExpress.XtraEditors.TextEdit();
            this.lblNoOfPeriod = new DevExpress.XtraEditors.LabelControl();
            this.cmbSubjectName = new System.Windows.Forms.ComboBox();
            this.lblSubjectName = new DevExpress.XtraEditors.LabelControl();
            this.cmbTeacherName = new System.Windows.Forms.ComboBox();
            this.lblTeacherName = new DevExpress.XtraEditors.LabelControl();
            this.cmbClassName = new System.Windows.Forms.ComboBox();
            this.lblClassName = new DevExpress.XtraEditors.LabelControl();
            this.txtCombinedNo = new DevExpress.XtraEditors.TextEdit();
            this.lblCombinedNo = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcCombinedPeriod)).BeginInit();
            this.gcCombinedPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcInnerLayer)).BeginInit();
            this.gcInnerLayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCombinedperiod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoOfPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCombinedNo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gcCombinedPeriod
            // 
            this.gcCombinedPeriod.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.gcCombinedPeriod.Appearance.Options.UseFont = true;
            this.gcCombinedPeriod.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.gcCombinedPeriod.AppearanceCaption.Options.UseFont = true;
            this.gcCombinedPeriod.Controls.Add(this.gcInnerLayer);
            this.gcCombinedPeriod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCombinedPeriod.Location = new System.Drawing.Point(0, 0);
            this.gcCombinedPeriod.Name = "gcCombinedPeriod";
            this.gcCombinedPeriod.Size = new System.Drawing.Size(843, 679);
            this.gcCombinedPeriod.TabIndex = 0;
            this.gcCombinedPeriod.Text = "Combined Period";
            // 
            // gcInnerLayer
            // 
            this.gcInnerLayer.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.gcInnerLayer.Appearance.Options.UseFont = true;
            this.gcInnerLayer.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcInnerLayer.AppearanceCaption.Options.UseFont = true;
            this.gcInnerLayer.Controls.Add(this.btnExit);
            this.gcInnerLayer.Controls.Add(this.btnClear);
            this.gcInnerLayer.Controls.Add(this.btnDelete);
            this.gcInnerLayer.Controls.Add(this.btnSave);
            this.gcInnerLayer.Controls.Add(this.cmbSearch);
            this.gcInnerLayer.Controls.Add(this.lblSearch);
            this.gcInnerLayer.Controls.Add(this.dgvCombinedperiod);
            this.gcInnerLayer.Controls.Add(this.btnAdd);
            this.gcInnerLayer.Controls.Add(this.txtNoOfPeriod);
            this.gcInnerLayer.Controls.Add(this.lblNoOfPeriod);
            this.gcInnerLayer.Controls.Add(this.cmbSubjectName);
            this.gcInnerLayer.Controls.Add(this.lblSubjectName);
            this.gcInnerLayer.Controls.Add(this.cmbTeacherName);
            this.gcInnerLayer.Controls.Add(this.lblTeacherName);
            this.gcInnerLayer.Controls.Add(this.cmbClassName);
            this.gcInnerLayer.Controls.Add(this.lblClassName);
            this.gcInnerLayer.Controls.Add(this.txtCombinedNo);
            this.gcInnerLayer.Controls.Add(this.lblCombinedNo);
            this.gcInnerLayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcInnerLayer.Location = new System.Drawing.Point(2, 22);
            this.gcInnerLayer.Name = "gcInnerLayer";
            this.gcInnerLayer.ShowCaption = false;
            this.gcInnerLayer.Size = new System.Drawing.Size(839, 655);
            this.gcInnerLayer.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnExit.Appearance.Options.UseFont = true;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(747, 607);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(87, 37);
            this.btnExit.TabIndex = 134;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnClear
            // 
            this.btnClear.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnClear.Appearance.Options.UseFont = true;
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.Location = new System.Drawing.Point(652, 607);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(87, 37);
            this.btnClear.TabIndex = 133;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnDelete.Appearance.Options.UseFont = true;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(558, 607);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(87, 37);
            this.btnDelete.TabIndex = 132;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(463, 607);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 37);
            this.btnSave.TabIndex = 131;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cmbSearch
            // 
            this.cmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch.FormattingEnabled = true;
            this.cmbSearch.Location = new System.Drawing.Point(120, 614);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(186, 23);
            this.cmbSearch.TabIndex = 130;
            this.cmbSearch.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_SelectedIndexChanged);
            // 
            // lblSearch
            // 
            this.lblSearch.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSearch.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblSearch.Appearance.Image")));
            this.lblSearch.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSearch.Appearance.Options.UseFont = true;
            this.lblSearch.Appearance.Options.UseImage = true;
            this.lblSearch.Appearance.Options.UseImageAlign = true;
            this.lblSearch.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblSearch.Location = new System.Drawing.Point(6, 607);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(108, 36);
            this.lblSearch.TabIndex = 12;
            this.lblSearch.Text = "Search By Id";
            // 
            // dgvCombinedperiod
            // 
            this.dgvCombinedperiod.AllowUserToAddRows = false;
            this.dgvCombinedperiod.AllowUserToResizeColumns = false;
            this.dgvCombinedperiod.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvCombinedperiod.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCombinedperiod.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCombinedperiod.BackgroundColor = System.Drawing.Color.White;
            this.dgvCombinedperiod.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvCombinedperiod.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCombinedperiod.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.classPeriod,
            this.periodTeacher,
            this.periodSubject,
            this.periods});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(202)))), ((int)(((byte)(113)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.DarkBlue;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCombinedperiod.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCombinedperiod.Location = new System.Drawing.Point(6, 91);
            this.dgvCombinedperiod.MultiSelect = false;
            this.dgvCombinedperiod.Name = "dgvCombinedperiod";
            this.dgvCombinedperiod.ReadOnly = true;
            this.dgvCombinedperiod.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dgvCombinedperiod.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCombinedperiod.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCombinedperiod.Size = new System.Drawing.Size(828, 510);
            this.dgvCombinedperiod.TabIndex = 11;
            this.dgvCombinedperiod.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCombinedperiod_CellEnter);
            this.dgvCombinedperiod.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCombinedperiod_RowHeaderMouseClick);
            this.dgvCombinedperiod.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvCombinedperiod_UserDeletingRow);
            this.dgvCombinedperiod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvCombinedperiod_KeyDown);
            this.dgvCombinedperiod.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvCombinedperiod_MouseClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "CombinedDetailsId";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // classPeriod
            // 
            this.classPeriod.HeaderText = "Class";
            this.classPeriod.Name = "classPeriod";
            this.classPeriod.ReadOnly = true;
            // 
            // periodTeacher
            // 
            this.periodTeacher.HeaderText = "Teacher";
            this.periodTeacher.Name = "periodTeacher";
            this.periodTeacher.ReadOnly = true;
            // 
            // periodSubject
            // 
            this.periodSubject.HeaderText = "Subject";
            this.periodSubject.Name = "periodSubject";
            this.periodSubject.ReadOnly = true;
            // 
            // periods
            // 
            this.periods.HeaderText = "No of periods";
            this.periods.MaxInputLength = 2;
            this.periods.Name = "periods";
            this.periods.ReadOnly = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnAdd.Appearance.Options.UseFont = true;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(762, 5);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(72, 51);
            this.btnAdd.TabIndex = 10;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtNoOfPeriod
            // 
            this.txtNoOfPeriod.Location = new System.Drawing.Point(458, 35);
            this.txtNoOfPeriod.Name = "txtNoOfPeriod";
            this.txtNoOfPeriod.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtNoOfPeriod.Properties.Appearance.Options.UseFont = true;
            this.txtNoOfPeriod.Size = new System.Drawing.Size(264, 22);
            this.txtNoOfPeriod.TabIndex = 9;
            this.txtNoOfPeriod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNoOfPeriod_KeyDown);
            this.txtNoOfPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNoOfPeriod_KeyPress);
            // 
            // lblNoOfPeriod
            // 
            this.lblNoOfPeriod.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblNoOfPeriod.Appearance.Options.UseFont = true;
            this.lblNoOfPeriod.Location = new System.Drawing.Point(375, 37);
            this.lblNoOfPeriod.Name = "lblNoOfPeriod";
            this.lblNoOfPeriod.Size = new System.Drawing.Size(69, 15);
            this.lblNoOfPeriod.TabIndex = 8;
            this.lblNoOfPeriod.Text = "No Of Period";
            // 
            // cmbSubjectName
            // 
            this.cmbSubjectName.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmbSubjectName.FormattingEnabled = true;
            this.cmbSubjectName.Location = new System.Drawing.Point(90, 62);
            this.cmbSubjectName.Name = "cmbSubjectName";
            this.cmbSubjectName.Size = new System.Drawing.Size(258, 23);
            this.cmbSubjectName.TabIndex = 7;
            this.cmbSubjectName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSubjectName_KeyDown);
            // 
            // lblSubjectName
            // 
            this.lblSubjectName.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblSubjectName.Appearance.Options.UseFont = true;
            this.lblSubjectName.Location = new System.Drawing.Point(10, 66);
            this.lblSubjectName.Name = "lblSubjectName";
            this.lblSubjectName.Size = new System.Drawing.Size(74, 15);
            this.lblSubjectName.TabIndex = 6;
            this.lblSubjectName.Text = "Subject Name";
            // 
            // cmbTeacherName
            // 
            this.cmbTeacherName.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmbTeacherName.FormattingEnabled = true;
            this.cmbTeacherName.Location = new System.Drawing.Point(458, 6);
            this.cmbTeacherName.Name = "cmbTeacherName";
            this.cmbTeacherName.Size = new System.Drawing.Size(264, 23);
            this.cmbTeacherName.TabIndex = 5;
            this.cmbTeacherName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTeacherName_KeyDown);
            // 
            // lblTeacherName
            // 
            this.lblTeacherName.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblTeacherName.Appearance.Options.UseFont = true;
            this.lblTeacherName.Location = new System.Drawing.Point(375, 10);
            this.lblTeacherName.Name = "lblTeacherName";
            this.lblTeacherName.Size = new System.Drawing.Size(77, 15);
            this.lblTeacherName.TabIndex = 4;
            this.lblTeacherName.Text = "Teacher Name";
            // 
            // cmbClassName
            // 
            this.cmbClassName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClassName.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmbClassName.FormattingEnabled = true;
            this.cmbClassName.Location = new System.Drawing.Point(90, 34);
            this.cmbClassName.Name = "cmbClassName";
            this.cmbClassName.Size = new System.Drawing.Size(258, 23);
            this.cmbClassName.TabIndex = 3;
            this.cmbClassName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbClassName_KeyDown);
            // 
            // lblClassName
            // 
            this.lblClassName.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblClassName.Appearance.Options.UseFont = true;
            this.lblClassName.Location = new System.Drawing.Point(10, 37);
            this.lblClassName.Name = "lblClassName";
            this.lblClassName.Size = new System.Drawing.Size(62, 15);
            this.lblClassName.TabIndex = 2;
            this.lblClassName.Text = "Class Name";
            // 
            // txtCombinedNo
            // 
            this.txtCombinedNo.Location = new System.Drawing.Point(90, 7);
            this.txtCombinedNo.Name = "txtCombinedNo";
            this.txtCombinedNo.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtCombinedNo.Properties.Appearance.Options.UseFont = true;
            this.txtCombinedNo.Size = new System.Drawing.Size(95, 22);
            this.txtCombinedNo.TabIndex = 1;
            this.txtCombinedNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCombinedNo_KeyDown);
            // 
            // lblCombinedNo
            // 
            this.lblCombinedNo.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblCombinedNo.Appearance.Options.UseFont = true;
            this.lblCombinedNo.Location = new System.Drawing.Point(10, 11);
            this.lblCombinedNo.Name = "lblCombinedNo";
            this.lblCombinedNo.Size = new System.Drawing.Size(75, 15);
            this.lblCombinedNo.TabIndex = 0;
            this.lblCombinedNo.Text = "Combined No";
            // 
            // frmCombinedPeriod
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(843, 679);
            this.ControlBox = false;
            this.Controls.Add(this.gcCombinedPeriod);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmCombinedPeriod";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmCombinedPeriod_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcCombinedPeriod)).EndInit();
            this.gcCombinedPeriod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcInnerLayer)).EndInit();
            this.gcInnerLayer.ResumeLayout(false);
            this.gcInnerLayer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCombinedperiod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoOfPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCombinedNo.Properties)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
