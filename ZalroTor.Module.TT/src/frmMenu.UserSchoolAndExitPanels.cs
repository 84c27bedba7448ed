/*
 * Handles the user panel, the school links and the exit panel of the main menu form. Clicking the
 * user panel shows only the user group box and sets the user links from UserLoginSP.UserType.
 * SchoolLinkSSettings sets the school links from the same value and reads the stored privileges
 * when the type is User, and the exit panel asks for confirmation before quitting.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace ZalroTor.Module.TT
{
    public partial class frmMenu : DevExpress.XtraEditors.XtraForm
    {

        private void pnlUser_Click(object sender, EventArgs e)
        {
            // Every other group box is hidden so that only grbUser stays visible; a newly added
            // group box needs its own line here.
            grbAllotment.Visible = false;
            grbSchool.Visible = false;
            grbSettings.Visible = false;
            grbTimetable.Visible = false;
            grbSubstitution.Visible=false;
            grbUser.Visible = true;
            grbReport.Visible = false;
            grbReport2.Visible = false;
            grbReport3.Visible = false;

            // Only the values null, Admin and User change the links; any other UserType leaves
            // them as they were.
            if (UserLoginSP.UserType == null)
            {
                DisableUserLinks();
            }
            if (UserLoginSP.UserType == "Admin")
            {
                EnableUserLinks();
            }
            if(UserLoginSP.UserType =="User")
            {
                DisableUserLinks();
            }
        }

        public void SchoolLinkSSettings()
        {
            // With no user logged in, select and create are available and close is not; once any
            // user type is set this is reversed, before the role checks below run.
            if (UserLoginSP.UserType == null)
            {
                lklSelectSchool.Enabled = true;
                lklCreateSchool.Enabled = true;
                lklCloseSchool.Enabled = false;
            }
            else
            {
                lklSelectSchool.Enabled = false;
                lklCreateSchool.Enabled = false;
                lklCloseSchool.Enabled = true;
            }
            if (UserLoginSP.UserType == "Admin")
            {

                EnableSchoolLinks();

            }
            if (UserLoginSP.UserType == "User")
            {
                DisableSchoolLinks();
                DataTable dt = new DataTable();
                // Fetches the privilege rows for the School tab and the current user; each row's
                // privilege id is read from column index 2, so the column order of that result
                // must not change.
                dt = userprivilegesp.UserPrivilegeViewAllByTabName("School", UserLoginSP.UserName);
                foreach (DataRow dr in dt.Rows)
                {
                    string privilegeId = dr.ItemArray[2].ToString();
                    if (privilegeId == "EditSchool")
                    {
                        
                    }
                    else if (privilegeId == "DeleteSchool")
                    {
                        
                    }
                    else if (privilegeId == "BackUp")
                    {
                        
                    }
                }
            }
        }

        private void pnlSchool_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelControl1_Click(object sender, EventArgs e)
        {
            // Only a Yes answer ends the application; No returns to the menu.
            if (XtraMessageBox.Show("Do you want to exit?", "Northwind TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Application.Exit();
            }
        }
    }
}
