using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Teachers free in one period of one day.
    /// </summary>
    public partial class rptFreeTeacherList : XtraForm
    {
        public rptFreeTeacherList()
        {
            InitializeComponent();
        }

        private void rptFreeTeacherList_Load(object sender, EventArgs e)
        {
            DataTable table = new SchoolSP().SchoolViewAll();
            if (table.Rows.Count > 0)
                lblSchool.Text = table.Rows[0].ItemArray[1].ToString();
            cmbDay.DataSource = new DaysSP().DaysViewAll();
            cmbDay.DisplayMember = "Day Name";
            cmbDay.ValueMember = "Day ID";
            btnRefresh_Click(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (cmbDay.SelectedValue != null)
                dgvReport.DataSource = new TimeTableSP().ViewFreeTeacherFromTimetableByPeriod(cmbDay.SelectedValue.ToString(), (int)nudPeriod.Value);
        }
    }
}
