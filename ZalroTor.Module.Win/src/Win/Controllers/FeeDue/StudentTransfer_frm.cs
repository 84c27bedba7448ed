using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    public partial class StudentTransfer_frm : DevExpress.XtraEditors.XtraForm
    {
        public StudentTransfer_frm()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With the student fixed by the caller, the admission number typed above is the student.
            if (cboAdmissionNo.Text == "")
                cboAdmissionNo.Text = txtAdmnNo.Text;
        }
    }
}
