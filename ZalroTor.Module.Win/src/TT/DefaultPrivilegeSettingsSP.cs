/*
 * Wraps the default_privilege_settings stored procedures: it adds a setting row, deletes settings
 * by tab name, lists one tab's settings and fetches the highest privilege id. Each method opens
 * the inherited sqlcon connection only when it is closed, runs one procedure and closes the
 * connection in finally, so the connection is closed again after every call. Errors are not passed
 * to the caller. They appear in a DevExpress message box, and the method returns its starting
 * value instead.
 */
namespace ZalroTor.Module.TT {
    using System.Data;
    using System.Data.SqlClient;
    using DevExpress.XtraEditors;

    /// <summary>
    /// Every method uses the sqlcon connection inherited from DBConnections rather than creating
    /// its own.
    /// </summary>
    class DefaultPrivilegeSettingsSP : DBConnections
    {
        public void DefaultPrivilegeSettingsAdd(DefaultPrivilegeSettingsInfo defaultprivilegesettingsinfo)
        {
            try
            {
                // Opening only from the Closed state avoids calling Open on a connection that is
                // already open, which would throw.
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand sqlcmd = new SqlCommand("default_privilege_settings_Add", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                sqlcmd.Parameters.Add("@default_privilege_id", SqlDbType.VarChar).Value = defaultprivilegesettingsinfo.DefaultPrivilegeId;
                sqlcmd.Parameters.Add("@form_name", SqlDbType.VarChar).Value = defaultprivilegesettingsinfo.FormName;
                sqlcmd.Parameters.Add("@tabname", SqlDbType.VarChar).Value = defaultprivilegesettingsinfo.TabName;
                sqlcmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Only the tab name is passed to the procedure, so no form name or privilege id narrows
        /// what it deletes.
        /// </summary>
        public void DefaultPrivilegeSettingsDelete(string pTabName)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand sqlcmd = new SqlCommand("default_privilege_settings_Delete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                sqlcmd.Parameters.Add("@tabname", SqlDbType.VarChar).Value = pTabName;
                sqlcmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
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
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlDataAdapter da = new SqlDataAdapter("default_privilege_settings_ViewAllByTabName",sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.Parameters.Add("@tabname", SqlDbType.VarChar).Value = pTabName;
                // When the procedure fails, dt comes back empty after the message box, so a caller
                // cannot tell an error from a tab with no settings.
                da.Fill(dt);
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        public string MaxOfDefaultPrivilegeID()
        {
            string DefaultPrivilegeIdCounter = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand sqlcmd = new SqlCommand("default_privilege_settings_MaxPrivilegeId", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // If the procedure yields no value, ExecuteScalar returns null and ToString
                // throws. The catch shows that exception, and the method returns the empty string
                // set above.
                DefaultPrivilegeIdCounter = sqlcmd.ExecuteScalar().ToString();
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return DefaultPrivilegeIdCounter;
        }
    }
}
