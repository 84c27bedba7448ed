using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Teachers of each subject in the classes of one room (standard).
    /// </summary>
    public partial class rptSubjectWiseTeacher : XtraForm
    {
        public rptSubjectWiseTeacher()
        {
            InitializeComponent();
        }

        private void rptSubjectWiseTeacher_Load(object sender, EventArgs e)
        {
            DataTable table = new SchoolSP().SchoolViewAll();
            if (table.Rows.Count > 0)
                lblSchool.Text = table.Rows[0].ItemArray[1].ToString();
            cmbRoom.DataSource = new RoomSP().RoomViewAllClasses();
            cmbRoom.DisplayMember = "Room Name";
            cmbRoom.ValueMember = "Room ID";
            btnRefresh_Click(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (cmbRoom.SelectedValue != null)
                dgvReport.DataSource = new SubjectSP().ViewReportSubjectWiseTeacher(cmbRoom.SelectedValue.ToString());
        }
    }
}
