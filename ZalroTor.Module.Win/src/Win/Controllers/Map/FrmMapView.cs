using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.Win.Controllers.Map
{
    public partial class FrmMapView : DevExpress.XtraEditors.XtraForm
    {
        public FrmMapView()
        {
            InitializeComponent();
        }
    }
}
