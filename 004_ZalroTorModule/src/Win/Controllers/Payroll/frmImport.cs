using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.Win.Controllers.Payroll
{
    public partial class frmImport : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>Whether the staff group choice is offered.</summary>
        public bool showstaffgroup;
        public frmImport()
        {
            InitializeComponent();
        }

        private void frmImport_Load(object sender, EventArgs e)
        {
            cboStaffGroup.Enabled = showstaffgroup;
        }
    }
}
