using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Changes the signed-in user's password in tbl_user_login after checking the current one.
    /// </summary>
    public partial class frmChangePassword : XtraForm
    {
        public frmChangePassword()
        {
            InitializeComponent();
        }

        private void frmChangePassword_Load(object sender, EventArgs e)
        {
            lblUser.Text = UserLoginSP.UserName;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            UserLoginSP userloginsp = new UserLoginSP();
            UserLoginInfo userlogininfo = userloginsp.UserLoginView(UserLoginSP.UserName);
            if (UserLoginSP.UserName == null || userlogininfo.Password != txtOldPassword.Text)
            {
                XtraMessageBox.Show("Current password is wrong", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtOldPassword.Focus();
            }
            else if (txtNewPassword.Text == "" || txtNewPassword.Text != txtConfirmPassword.Text)
            {
                XtraMessageBox.Show("New password and confirmation do not match", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtConfirmPassword.Focus();
            }
            else
            {
                userlogininfo.Username = UserLoginSP.UserName;
                userlogininfo.Password = txtNewPassword.Text;
                userlogininfo.Usertype = UserLoginSP.UserType;
                userloginsp.UserLoginEdit(userlogininfo);
                XtraMessageBox.Show("Password changed", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
