using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.Win.Controllers.QuestionPaper
{
    public partial class TamilQuestion_frm : DevExpress.XtraEditors.XtraForm
    {
        public TamilQuestion_frm()
        {
            InitializeComponent();
        }
    }
}
