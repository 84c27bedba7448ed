using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    public partial class frmdownloadReceipt : DevExpress.XtraEditors.XtraForm
    {
        public frmdownloadReceipt()
        {
            InitializeComponent();
        }
    }
}
