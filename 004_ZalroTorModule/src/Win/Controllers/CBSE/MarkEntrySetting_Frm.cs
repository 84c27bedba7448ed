using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.Win.Controllers.CBSE
{
    public partial class MarkEntrySetting_Frm : DevExpress.XtraEditors.XtraForm
    {
        public MarkEntrySetting_Frm()
        {
            InitializeComponent();
        }
    }
}
