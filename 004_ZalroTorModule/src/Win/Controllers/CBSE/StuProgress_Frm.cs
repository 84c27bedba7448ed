using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.Win.Controllers.CBSE
{
    public partial class StuProgress_Frm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>Number of constant subjects and the constant subject's name.</summary>
        public int intConstantsub;
        public string strconstantsub = "";
        public StuProgress_Frm()
        {
            InitializeComponent();
        }
    }
}
