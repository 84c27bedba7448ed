using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Timetable of one teacher: class of each period of each day.
    /// </summary>
    public partial class rptSingleTeacherTimetable : XtraForm
    {
        public rptSingleTeacherTimetable()
        {
            InitializeComponent();
        }

        private void rptSingleTeacherTimetable_Load(object sender, EventArgs e)
        {
            DataTable table = new SchoolSP().SchoolViewAll();
            if (table.Rows.Count > 0)
                lblSchool.Text = table.Rows[0].ItemArray[1].ToString();
            cmbTeacher.DataSource = new TeacherSP().TeacherViewAll();
            cmbTeacher.DisplayMember = "Teacher Name";
            cmbTeacher.ValueMember = "Teacher ID";
            btnRefresh_Click(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (cmbTeacher.SelectedValue != null)
                ViewTimeTable(cmbTeacher.SelectedValue.ToString());
        }

        /// <summary>
        /// One row per day (hidden day id in column 0), one column per period up to the longest day.
        /// </summary>
        private void ViewTimeTable(string pId)
        {
            TimeTableSP timeTableSp = new TimeTableSP();
            DataTable table = new RoomDaySettingsSP().ViewMaxPeriodonEachDay();
            int maxPeriods = 0;
            foreach (DataRow dataRow in table.Rows)
                maxPeriods = Math.Max(maxPeriods, int.Parse(dataRow.ItemArray[2].ToString()));
            dgvReport.Columns.Clear();
            dgvReport.Columns.Add("DayID", "DayID");
            dgvReport.Columns.Add("Day", "Day");
            dgvReport.Columns[0].Visible = false;
            for (int period = 1; period <= maxPeriods; ++period)
                dgvReport.Columns.Add(period.ToString(), period.ToString());
            Cursor.Current = Cursors.WaitCursor;
            foreach (DataRow dataRow in table.Rows)
            {
                int row = dgvReport.Rows.Add();
                dgvReport[0, row].Value = dataRow.ItemArray[0].ToString();
                dgvReport[1, row].Value = dataRow.ItemArray[1].ToString();
                dgvReport[1, row].Style.BackColor = Color.Bisque;
                int periods = int.Parse(dataRow.ItemArray[2].ToString());
                for (int period = 1; period <= periods; ++period)
                    dgvReport[period + 1, row].Value = CellText(timeTableSp.ViewTeacherTimetableofSinglePeriod(pId, dataRow.ItemArray[0].ToString(), period));
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Entries of one period joined with "/", each as class (subject).
        /// </summary>
        private string CellText(DataTable table)
        {
            string text = null;
            foreach (DataRow dataRow in table.Rows)
            {
                if (dataRow.ItemArray[0].ToString() == "")
                    continue;
                string entry = dataRow.ItemArray[0] + " (" + dataRow.ItemArray[1] + ")";
                text = (text == null) ? entry : text + "/" + entry;
            }
            return text;
        }
    }
}
