using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Teachers on leave between two dates.
    /// </summary>
    public partial class rptLeaveTeacher : XtraForm
    {
        public rptLeaveTeacher()
        {
            InitializeComponent();
        }

        private void rptLeaveTeacher_Load(object sender, EventArgs e)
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
            dgvReport.DataSource = new SubstitutionSP().rptTeacherLeaveViewAll(dtpFrom.Value.Date, dtpTo.Value.Date);
        }
    }
}
