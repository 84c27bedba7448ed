using System;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Stored-procedure access to the per-user privilege rows (privilege id, user name, form name,
    /// tab name), in the open-if-closed, always-close, show-and-swallow-errors pattern of the other
    /// SP classes.
    /// </summary>
    class UserPrivilegeSP : DBConnections
    {
        public void UserPrivilegeAdd(UserPrivilegeInfo userprivilegeinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("user_privilege_Add", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@privilege_id", SqlDbType.VarChar).Value = userprivilegeinfo.PrivilegeId;
                cmd.Parameters.Add("@username", SqlDbType.VarChar).Value = userprivilegeinfo.UserName;
                cmd.Parameters.Add("@form_name", SqlDbType.VarChar).Value = userprivilegeinfo.FormName;
                cmd.Parameters.Add("@tabname", SqlDbType.VarChar).Value = userprivilegeinfo.TabName;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Deletes every privilege row of one user under one tab.
        /// </summary>
        public void UserPrivilegeDelete(string pTabName, string pUserName)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("user_privilege_Delete", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@tabname", SqlDbType.VarChar).Value = pTabName;
                cmd.Parameters.Add("@username", SqlDbType.VarChar).Value = pUserName;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Returns the next privilege id as text, or "" after an error.
        /// </summary>
        public string MaxOfUserPrivilegeID()
        {
            string strMaxID = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("user_privilege_MaxPrivilegeId", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                strMaxID = cmd.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return strMaxID;
        }

        /// <summary>
        /// Rows of one user under one tab; column 2 is the form name. Empty, never null, on failure.
        /// </summary>
        public DataTable UserPrivilegeViewAllByTabName(string pTabName, string pUserName)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter adp = new SqlDataAdapter("user_privilege_ViewAllByTabName", sqlcon);
                adp.SelectCommand.CommandType = CommandType.StoredProcedure;
                adp.SelectCommand.Parameters.Add("@tabname", SqlDbType.VarChar).Value = pTabName;
                adp.SelectCommand.Parameters.Add("@username", SqlDbType.VarChar).Value = pUserName;
                adp.Fill(dt);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        /// <summary>
        /// All rows of one user, every tab; column 2 is the form name.
        /// </summary>
        public DataTable UserPrivilegeViewAllByUserName(string pUserName)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter adp = new SqlDataAdapter("user_privilege_ViewAllByUserName", sqlcon);
                adp.SelectCommand.CommandType = CommandType.StoredProcedure;
                adp.SelectCommand.Parameters.Add("@username", SqlDbType.VarChar).Value = pUserName;
                adp.Fill(dt);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        /// <summary>
        /// True when the user holds the privilege (form name) under any tab; false after an error.
        /// </summary>
        public bool CheckPrivilege(string pUserName, string pFormName)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("user_privilege_CheckPrivilege", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@username", SqlDbType.VarChar).Value = pUserName;
                cmd.Parameters.Add("@form_name", SqlDbType.VarChar).Value = pFormName;
                return cmd.ExecuteScalar() != null;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return false;
        }
    }
}
