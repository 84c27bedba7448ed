using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Win.Controllers.Translate
{
    public partial class WebBrowser : DevExpress.XtraEditors.XtraForm
    {
        public WebBrowser()
        {
            InitializeComponent();
        }

        private void WebBrowser_Load(object sender, EventArgs e)
        {
            // The caller sets the address in Captions.AlbetroUrl before opening the form.
            webBrowser1.Navigate(Captions.AlbetroUrl);
        }
    }
}
