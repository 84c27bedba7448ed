/*
 * Wraps the default_privilege_settings stored procedures for adding a privilege row, deleting and
 * listing rows by tab name, and reading the highest privilege id, all over the inherited sqlcon
 * connection. Each call opens the connection only when it is closed, runs one procedure and closes
 * it in finally. Errors are shown in an XtraMessageBox and swallowed, leaving an empty table or an
 * empty string as the result.
 */
using System;
using DevExpress.Xpo;
using System.Data.SqlClient;
using System.Data;
using System.Data.SqlTypes;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    class DefaultPrivilegeSettingsSP : DBConnections
    {

        /// <summary>
        /// Writes the id, form name and tab name as VarChar parameters in one call. The properties
        /// are passed unchecked, so empty strings reach the database as they are.
        /// </summary>
        public void DefaultPrivilegeSettingsAdd(DefaultPrivilegeSettingsInfo defaultprivilegesettingsinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdPttsAdd = new SqlCommand("default_privilege_settings_Add", sqlcon);
                cmdPttsAdd.CommandType = CommandType.StoredProcedure;
                cmdPttsAdd.Parameters.Add("@default_privilege_id", SqlDbType.VarChar).Value = defaultprivilegesettingsinfo.DefaultPrivilegeId;
                cmdPttsAdd.Parameters.Add("@form_name", SqlDbType.VarChar).Value = defaultprivilegesettingsinfo.FormName;
                cmdPttsAdd.Parameters.Add("@tabname", SqlDbType.VarChar).Value = defaultprivilegesettingsinfo.TabName;
                cmdPttsAdd.ExecuteNonQuery();
            }
            catch (Exception Ex1)
            {
                XtraMessageBox.Show(Ex1.ToString());

            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Keyed by tab name rather than by DefaultPrivilegeId, which matches the filter used by
        /// DefaultPrivilegeSettingsViewAllByTabName.
        /// </summary>
        public void DefaultPrivilegeSettingsDelete(string pTabName)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdPttsDelete = new SqlCommand("default_privilege_settings_Delete", sqlcon);
                cmdPttsDelete.CommandType = CommandType.StoredProcedure;
                SqlParameter rc = new SqlParameter();
                cmdPttsDelete.Parameters.Add("@tabname", SqlDbType.VarChar).Value = pTabName;
                cmdPttsDelete.ExecuteNonQuery();
            }
            catch (Exception Ex1)
            {
                XtraMessageBox.Show(Ex1.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }

        public DataTable DefaultPrivilegeSettingsViewAllByTabName(string pTabName)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter adp = new SqlDataAdapter("default_privilege_settings_ViewAllByTabName", sqlcon);
                adp.SelectCommand.CommandType = CommandType.StoredProcedure;
                // The tab name is added to the adapter's SelectCommand, so Fill runs the procedure
                // with that filter. Because the connection is already open, Fill leaves it open
                // until the finally block closes it.
                adp.SelectCommand.Parameters.Add("@tabname", SqlDbType.VarChar).Value = pTabName;
                adp.Fill(dt);
            }
            catch (Exception Ex1)
            {
                XtraMessageBox.Show(Ex1.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        /// <summary>
        /// Uses the same scalar-to-text conversion as the other maximum-id reads. A database NULL
        /// yields an empty string, and a missing row leads to the message box and the initial empty
        /// string.
        /// </summary>
        public string MaxOfDefaultPrivilegeID()
        {
            string strMTCMID = "";

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdMTCMID = new SqlCommand("default_privilege_settings_MaxPrivilegeId", sqlcon);

                cmdMTCMID.CommandType = CommandType.StoredProcedure;
                strMTCMID = cmdMTCMID.ExecuteScalar().ToString();
            }
            catch (Exception Ex1)
            {
                XtraMessageBox.Show(Ex1.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

            return strMTCMID;
        }
    }

}
