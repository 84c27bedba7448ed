using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.Win.Controllers.Payroll
{
    public partial class frmGenerateAttendance : DevExpress.XtraEditors.XtraForm
    {
        public frmGenerateAttendance()
        {
            InitializeComponent();
        }

        private void frmGenerateAttendance_Load(object sender, EventArgs e)
        {
            // The caller reads both as numbers.
            for (int i = 1; i <= 12; i++)
                cboMonth.Properties.Items.Add(i.ToString());
            cboMonth.Text = DateTime.Today.Month.ToString();
            for (int i = DateTime.Today.Year - 1; i <= DateTime.Today.Year + 1; i++)
                cboYear.Properties.Items.Add(i.ToString());
            cboYear.Text = DateTime.Today.Year.ToString();
        }
    }
}
