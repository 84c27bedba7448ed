using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Timetable of every teacher: the class of each period.
    /// </summary>
    public partial class rptWholeTeacherTimetable1 : XtraForm
    {
        public rptWholeTeacherTimetable1()
        {
            InitializeComponent();
        }

        private void rptWholeTeacherTimetable1_Load(object sender, EventArgs e)
        {
            DataTable table = new SchoolSP().SchoolViewAll();
            if (table.Rows.Count > 0)
                lblSchool.Text = table.Rows[0].ItemArray[1].ToString();
            btnRefresh_Click(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ViewTimeTable();
        }

        /// <summary>
        /// Header rows: 0 (hidden) day id, 1 day name, 2 period number; one row per teacher from row 3,
        /// its id in hidden column 0; one column per period of each day from column 2.
        /// </summary>
        private void ViewTimeTable()
        {
            TimeTableSP timeTableSp = new TimeTableSP();
            dgvReport.Columns.Clear();
            dgvReport.Columns.Add("ID", "ID");
            dgvReport.Columns.Add("Name", "Teacher");
            dgvReport.Columns[0].Visible = false;
            dgvReport.Columns[1].Frozen = true;
            dgvReport.ColumnHeadersVisible = false;
            dgvReport.Rows.Add(3);
            dgvReport[1, 1].Value = "Teacher";
            foreach (DataRow dataRow in new RoomDaySettingsSP().ViewMaxPeriodonEachDay().Rows)
            {
                int periods = int.Parse(dataRow.ItemArray[2].ToString());
                for (int period = 1; period <= periods; ++period)
                {
                    int column = dgvReport.Columns.Add(dataRow.ItemArray[0].ToString() + "_" + period, period.ToString());
                    dgvReport.Columns[column].Width = 60;
                    dgvReport[column, 0].Value = dataRow.ItemArray[0].ToString();
                    dgvReport[column, 1].Value = dataRow.ItemArray[1].ToString();
                    dgvReport[column, 2].Value = period.ToString();
                }
            }
            foreach (DataRow dataRow in new TeacherSP().TeacherViewAll().Rows)
            {
                int row = dgvReport.Rows.Add();
                dgvReport[0, row].Value = dataRow.ItemArray[0].ToString();
                dgvReport[1, row].Value = dataRow.ItemArray[2].ToString();
                dgvReport[1, row].Style.BackColor = Color.Bisque;
            }
            dgvReport.Rows[0].Visible = false;
            Cursor.Current = Cursors.WaitCursor;
            for (int column = 2; column < dgvReport.Columns.Count; ++column)
                for (int row = 3; row < dgvReport.Rows.Count; ++row)
                    dgvReport[column, row].Value = CellText(timeTableSp.ViewTeacherTimetableofSinglePeriod(dgvReport[0, row].Value.ToString(), dgvReport[column, 0].Value.ToString(), int.Parse(dgvReport[column, 2].Value.ToString())));
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Entries of one period joined with "/".
        /// </summary>
        private string CellText(DataTable table)
        {
            string text = null;
            foreach (DataRow dataRow in table.Rows)
            {
                if (dataRow.ItemArray[0].ToString() == "")
                    continue;
                string entry = dataRow.ItemArray[0].ToString();
                text = (text == null) ? entry : text + "/" + entry;
            }
            return text;
        }
    }
}
