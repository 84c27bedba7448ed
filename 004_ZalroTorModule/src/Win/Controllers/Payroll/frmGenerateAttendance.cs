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
    }
}
