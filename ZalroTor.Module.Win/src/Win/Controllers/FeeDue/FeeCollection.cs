using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    public partial class FeeCollection : DevExpress.XtraEditors.XtraForm
    {
        public FeeCollection()
        {
            InitializeComponent();
        }
    }
}
