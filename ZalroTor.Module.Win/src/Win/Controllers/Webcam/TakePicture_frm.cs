using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.Win.Webcam
{
    public partial class TakePicture_frm : DevExpress.XtraEditors.XtraForm
    {
        public TakePicture_frm()
        {
            InitializeComponent();
        }

        /// <summary>The picture taken.</summary>
        public System.Drawing.Image Photo
        {
            get { return pePhoto.Image; }
        }
    }
}
