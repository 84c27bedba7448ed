/*
 * Shows a teacher's week as a grid of days by periods and lets the user flip a stored per-period
 * flag by clicking a cell, saving each change through TimeTableSP. A caller opens the form with
 * one of the two Show methods, which store the teacher id and then build the grid in
 * ViewDaysTeacher before ViewBlockTeacher fills it with images. The id, the edit flag and the
 * calling form are shared state that the handlers read later. When opened from the teacher edit
 * form, closing asks that form to redisplay its timetable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data;
using System.Data.SqlClient;


namespace ZalroTor.Module.TT
{
    public partial class frmBlockSettings :DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Empty means no teacher is loaded, so the Show methods skip grid loading and
        /// ViewBlockTeacher does nothing.
        /// </summary>
        private string strTeacherId = "";
        /// <summary>
        /// Set to true only by ShowFromTeacherEdit, together with frmTeacher, so FormClosing never
        /// reaches a null frmTeacher.
        /// </summary>
        private bool isTeacherEdit = false;
        private frmTeacherEditing frmTeacher;

        public frmBlockSettings()
        {
            InitializeComponent();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                this.Close();
        }

        /// <summary>
        /// Toggles one period's flag, but only when the period is not already used in the
        /// timetable.
        /// </summary>
        private void dgvBlock_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataTable dt = new DataTable();
            TimeTableSP tSP = new TimeTableSP();          

            // Row -1 is the column header row.
            if (e.RowIndex != -1)
            {
                // Grid column N is period N - 1, because columns 0 and 1 hold the day id and name;
                // clicking column 3 queries period 2.
                dt = tSP.ViewTeacherTimetableofSinglePeriod(strTeacherId, dgvBlock[0, e.RowIndex].Value.ToString(), e.ColumnIndex - 1);
                if (dt.Rows.Count != 0)
                {
                    // A non-empty column 7 means the period is already in the timetable, so the
                    // flag stays unchanged and a message is shown.
                    if (dt.Rows[0][7].ToString() == "")
                    {
                        // The stored flag is inverted: false is written back as true and shown
                        // with pbxFalse, and true becomes false with pdxTrue. This keeps the same
                        // image-to-flag mapping that ViewBlockTeacher uses.
                        if (bool.Parse(dt.Rows[0][2].ToString()) == false)
                        {
                            // The whole cell object is replaced because the grid's columns are
                            // plain text columns, and a text cell cannot show an Image.
                            var cell = new DataGridViewImageCell { Value = pbxFalse.Image };
                            dgvBlock[e.ColumnIndex, e.RowIndex] = cell;
                            tSP.TimetableBlockEdit(strTeacherId, dgvBlock[0, e.RowIndex].Value.ToString(), e.ColumnIndex - 1, true);                            
                        }
                        else
                        {
                            var cell = new DataGridViewImageCell { Value = pdxTrue.Image };
                            dgvBlock[e.ColumnIndex, e.RowIndex] = cell;
                            tSP.TimetableBlockEdit(strTeacherId, dgvBlock[0, e.RowIndex].Value.ToString(), e.ColumnIndex - 1, false);                            
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show("Period already exist in timetable", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        private void frmBlockSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isTeacherEdit)
            {
                frmTeacher.ViewTimeTable();
            }
        }

        /// <summary>
        /// Shows the form before loading. Days must be built before blocks, since ViewBlockTeacher
        /// walks the rows and columns that ViewDaysTeacher creates.
        /// </summary>
        public void ShowFromTeacherAllotment(string chTeachId)
        {
            this.Show();
            strTeacherId = chTeachId;
            if (strTeacherId != "")
            {
                ViewDaysTeacher();
                ViewBlockTeacher();
            }
        }

        public void ShowFromTeacherEdit(string chTeachId,frmTeacherEditing frmTecherEdit)
        {
            this.Show();
            strTeacherId = chTeachId;
            frmTeacher = frmTecherEdit;
            isTeacherEdit =true;
            if (strTeacherId != "")
            {
                ViewDaysTeacher();
                ViewBlockTeacher();
            }
        }

        /// <summary>
        /// Runs one query per cell. A cell whose query returns no row keeps whatever it already
        /// held.
        /// </summary>
        private void ViewBlockTeacher()
        {
            if (strTeacherId != "")
            {
                DataTable dt = new DataTable();
                TimeTableSP tSP = new TimeTableSP();

                for (int Clno = 2; Clno < dgvBlock.Columns.Count; Clno++)
                {
                    for (int Rowno = 0; Rowno < dgvBlock.Rows.Count; Rowno++)
                    {
                        dt = tSP.ViewTeacherTimetableofSinglePeriod(strTeacherId, dgvBlock[0, Rowno].Value.ToString(), Clno - 1);

                        if (dt.Rows.Count > 0)
                        {
                            dgvBlock[Clno, Rowno].Value = null;
                            // A true flag shows pbxFalse, matching the click handler.
                            if (bool.Parse(dt.Rows[0][2].ToString()) == true)
                            {
                                var cell = new DataGridViewImageCell { Value = pbxFalse.Image };
                                dgvBlock[Clno, Rowno] = cell;
                            }
                            else
                            {
                                var cell = new DataGridViewImageCell { Value = pdxTrue.Image };
                                dgvBlock[Clno, Rowno] = cell;
                            }
                        }
                    }
                }
            }
        }

        #region Functions

        /// <summary>
        /// Rebuilds the grid from scratch: a hidden day-id column, a frozen day-name column, and
        /// one column per period up to the largest slot count of any day.
        /// </summary>
        private void ViewDaysTeacher()
        {
            //---------Day Allotment --------//
            TeacherSP tSP = new TeacherSP();
            TeacherInfo tInfo = new TeacherInfo();
            tInfo = tSP.TeacherView(strTeacherId);
            gc.Text = "Block Settings of " + tInfo.TeacherName;
            int i = 0;
            int maxSlot = 0;
            // ---------- Function-Variable ------------
            string strDay = "";

            //---------- Basic Settings --------------
            TimeTableSP tSP1 = new TimeTableSP();
            DataTable dt1 = new DataTable();

            dgvBlock.Rows.Clear();
            dgvBlock.Columns.Clear();

            dgvBlock.Columns.Add("DayID", "DayID");
            dgvBlock.Columns.Add("Day", "");
            dgvBlock.Columns[0].Visible = false;
            dgvBlock.Columns[1].Width = 35;
            dgvBlock.Columns[1].Frozen = true;
            dgvBlock.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

            dt1 = tSP1.ViewAllDaysBasedOnTeacherID(strTeacherId);
            foreach (DataRow dr in dt1.Rows)
            {
                // Slot counts of 6, 8 and 7 give maxSlot 8 and eight period columns. An empty
                // result gives no period columns and no rows.
                if (maxSlot < int.Parse(dr.ItemArray[2].ToString()))
                {
                    maxSlot = int.Parse(dr.ItemArray[2].ToString());
                }
            }
            for (int cnt = 1; cnt <= maxSlot; cnt++)
            {
                string strPeriod = cnt.ToString();
                dgvBlock.Columns.Add(strPeriod, cnt.ToString());
                // Period cnt lands in column cnt + 1, after the two fixed columns.
                dgvBlock.Columns[cnt + 1].Width = 60;
                dgvBlock.Columns[cnt + 1].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            foreach (DataRow dr in dt1.Rows)
            {
                // Only a change of day id starts a new grid row, so consecutive result rows for
                // the same day collapse into one row.
                if (strDay != dr.ItemArray[0].ToString())
                {
                    dgvBlock.Rows.Add();
                    dgvBlock.Rows[i].Cells[0].Value = dr.ItemArray[0].ToString();
                    dgvBlock.Rows[i].Cells[1].Value = dr.ItemArray[1].ToString();
                    dgvBlock.Rows[i].Height = 60;
                    dgvBlock[1, i].Style.BackColor = Color.FromName("Control");
                    i++;
                }
                strDay = dr.ItemArray[0].ToString();
            }

        }
        #endregion
    }
}
