using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.Win.ShowFeeDueList
{
    public partial class ShowFeeDueList_frm : DevExpress.XtraEditors.XtraForm
    {
        public ShowFeeDueList_frm()
        {
            InitializeComponent();
        }
    }
}
