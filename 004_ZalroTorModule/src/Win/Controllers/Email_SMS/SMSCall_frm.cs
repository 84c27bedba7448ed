using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.Win.Controllers.Email_SMS
{
    public partial class SMSCall_frm : DevExpress.XtraEditors.XtraForm
    {
        public SMSCall_frm()
        {
            InitializeComponent();
        }
    }
}
