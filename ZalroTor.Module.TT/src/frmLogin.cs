using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Sign-in, shown modally by the main window's Load. The user is checked against tbl_user_login
    /// through UserLoginSP; on success the user name and type are kept in UserLoginSP and the menus are
    /// opened for that type.
    /// </summary>
    public partial class frmLogin : XtraForm
    {
        public frmLogin()
        {
            InitializeComponent();
        }

        private void frmLogin_Load(object sender, EventArgs e)
        {
            txtUserName.Focus();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (txtUserName.Text.Trim() == "" || txtPassword.Text == "")
            {
                XtraMessageBox.Show("Enter user name and password", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            UserLoginInfo userlogininfo = new UserLoginSP().UserLoginView(txtUserName.Text.Trim());
            // Password stays null when no row came back, so an unknown user never matches.
            if (userlogininfo.Password == null || userlogininfo.Password != txtPassword.Text)
            {
                XtraMessageBox.Show("Invalid user name or password", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPassword.Text = "";
                txtPassword.Focus();
                return;
            }
            UserLoginSP.UserName = txtUserName.Text.Trim();
            UserLoginSP.UserType = userlogininfo.Usertype;
            if (UserLoginSP.UserType == "Admin")
            {
                MDITalviRioTimeTable.MDIObj.EnableMenuItems();
                MDITalviRioTimeTable.MDIObj.EnableInnerMenuItems();
            }
            else
            {
                MDITalviRioTimeTable.MDIObj.EnableUserMenuItems();
                MDITalviRioTimeTable.MDIObj.EnableCloseSchool();
            }
            MDITalviRioTimeTable.MDIObj.DisableCreateAndSelect();
            frmMenu.MenuObj.LoadSettings();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
