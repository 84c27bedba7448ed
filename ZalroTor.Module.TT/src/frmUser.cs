using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// User creation: adds, edits and deletes rows of tbl_user_login (user name, password, type
    /// Admin or User).
    /// </summary>
    public partial class frmUser : XtraForm
    {
        UserLoginSP userloginsp = new UserLoginSP();

        public frmUser()
        {
            InitializeComponent();
        }

        private void frmUser_Load(object sender, EventArgs e)
        {
            FillUserGrid();
        }

        public void FillUserGrid()
        {
            dgvUser.DataSource = userloginsp.UserLoginViewAll();
        }

        public void ClearUser()
        {
            txtUserName.Text = "";
            txtPassword.Text = "";
            cmbUserType.SelectedIndex = -1;
            txtUserName.Enabled = true;
            txtUserName.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtUserName.Text.Trim() == "" || txtPassword.Text == "" || cmbUserType.Text == "")
            {
                XtraMessageBox.Show("Enter user name, password and user type", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            UserLoginInfo userlogininfo = new UserLoginInfo();
            userlogininfo.Username = txtUserName.Text.Trim();
            userlogininfo.Password = txtPassword.Text;
            userlogininfo.Usertype = cmbUserType.Text;
            // A name already stored is an edit of that user; the name box is locked while editing.
            if (userloginsp.CheckDuplicateUsername(userlogininfo.Username))
            {
                if (txtUserName.Enabled)
                {
                    XtraMessageBox.Show("User name already exist", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                userloginsp.UserLoginEdit(userlogininfo);
            }
            else
            {
                userloginsp.UserLoginAdd(userlogininfo);
            }
            XtraMessageBox.Show("Saved Successfully", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
            ClearUser();
            FillUserGrid();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (txtUserName.Text.Trim() == "")
                return;
            if (XtraMessageBox.Show("Do you want to delete?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                userloginsp.UserLoginDelete(txtUserName.Text.Trim());
                ClearUser();
                FillUserGrid();
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearUser();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dgvUser_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            UserLoginInfo userlogininfo = userloginsp.UserLoginView(dgvUser.Rows[e.RowIndex].Cells[0].Value.ToString());
            txtUserName.Text = userlogininfo.Username;
            txtPassword.Text = userlogininfo.Password;
            cmbUserType.Text = userlogininfo.Usertype;
            txtUserName.Enabled = false;
        }
    }
}
