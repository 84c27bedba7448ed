using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Work allotment of one teacher: classes, subjects and periods.
    /// </summary>
    public partial class rptTeacherAllotment : XtraForm
    {
        public rptTeacherAllotment()
        {
            InitializeComponent();
        }

        private void rptTeacherAllotment_Load(object sender, EventArgs e)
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
                dgvReport.DataSource = new AllotmentSP().ReportAllotmentViewByTeacherId(cmbTeacher.SelectedValue.ToString());
        }
    }
}
