using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.Win.Controllers.Payroll
{
    public partial class frmFormulaEditor : DevExpress.XtraEditors.XtraForm
    {
        public frmFormulaEditor()
        {
            InitializeComponent();
        }
    }
}
