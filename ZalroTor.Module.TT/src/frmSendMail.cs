using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Send Mail: hands the address, subject and message to the machine's mail program (mailto:).
    /// </summary>
    public partial class frmSendMail : XtraForm
    {
        public frmSendMail()
        {
            InitializeComponent();
        }

        private void frmSendMail_Load(object sender, EventArgs e)
        {
            txtTo.Focus();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (txtTo.Text.Trim() == "")
            {
                XtraMessageBox.Show("Enter the mail address", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                System.Diagnostics.Process.Start("mailto:" + txtTo.Text.Trim() + "?subject=" + Uri.EscapeDataString(txtSubject.Text) + "&body=" + Uri.EscapeDataString(txtMessage.Text));
                this.Close();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
