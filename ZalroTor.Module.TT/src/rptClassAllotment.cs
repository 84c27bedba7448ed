using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Work allotment of one class: subjects, teachers and periods.
    /// </summary>
    public partial class rptClassAllotment : XtraForm
    {
        public rptClassAllotment()
        {
            InitializeComponent();
        }

        private void rptClassAllotment_Load(object sender, EventArgs e)
        {
            DataTable table = new SchoolSP().SchoolViewAll();
            if (table.Rows.Count > 0)
                lblSchool.Text = table.Rows[0].ItemArray[1].ToString();
            cmbClass.DataSource = new DivisionSP().DivisionViewAll();
            cmbClass.DisplayMember = "Division Name";
            cmbClass.ValueMember = "Division ID";
            btnRefresh_Click(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (cmbClass.SelectedValue != null)
                dgvReport.DataSource = new AllotmentSP().ReportAllotmentViewByDivisionId(cmbClass.SelectedValue.ToString());
        }
    }
}
