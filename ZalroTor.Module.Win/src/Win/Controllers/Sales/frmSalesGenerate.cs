using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.Win.Forms
{
    public partial class frmSalesGenerate : DevExpress.XtraEditors.XtraForm
    {
        public frmSalesGenerate()
        {
            InitializeComponent();
        }
    }
}
