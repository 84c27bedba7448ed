using System;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    public partial class frmAboutUs : XtraForm
    {
        public frmAboutUs()
        {
            InitializeComponent();
        }

        private void frmAboutUs_Load(object sender, EventArgs e)
        {
            lblProduct.Text = clsGlobal.strCompanyName;
            lblVersion.Text = Captions.Product_Version;
            lblCompany.Text = Captions.CompanyName;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
