using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Wait window shown while a report is exported.
    /// </summary>
    public partial class frmLoading : XtraForm
    {
        public frmLoading()
        {
            InitializeComponent();
        }
    }
}
