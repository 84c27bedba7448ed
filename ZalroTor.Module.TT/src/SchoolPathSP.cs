/*
 * Wraps the school path stored procedures: highest id, add, delete, edit, fetch one and fetch all.
 * They run on the static connection inherited from DbConnectionForPDB, and constructing an
 * instance runs that base constructor, which builds and opens a fresh shared connection. Each
 * method opens sqlcon if it is closed, calls the procedure, and shows any exception in an
 * XtraMessageBox instead of throwing. It then closes sqlcon in finally, which also closes it for
 * every other subclass sharing the field.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    class SchoolPathSP : DbConnectionForPDB
    {
        /// <summary>
        /// Returns "" if the procedure fails or its result is SQL NULL, since DBNull.ToString is
        /// empty. A null result from ExecuteScalar throws on ToString and ends the same way.
        /// </summary>
        public string MaxOfSchoolId()
        {
            string strMaxOfSchoolId = "";
            try
            {
                // The previous call's finally closes the shared connection, so it must be reopened
                // here. The check also stops Open, which throws on an already open SqlConnection,
                // from running just after the base constructor opened it.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand SqlCmd = new SqlCommand("schoolPath_MaxSchoolID", sqlcon);
                SqlCmd.CommandType = CommandType.StoredProcedure;
                strMaxOfSchoolId = SqlCmd.ExecuteScalar().ToString();
            }
            catch (Exception Err)
            {
                XtraMessageBox.Show(Err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return strMaxOfSchoolId;
        }
        /// <summary>
        /// All three values go out as VarChar. A property left null makes its parameter count as
        /// not supplied, so the procedure fails unless it declares a default, and that error is
        /// only shown, not returned.
        /// </summary>
        public void SchoolPathAdd(SchoolPathInfo schoolpathinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand SqlCmd = new SqlCommand("school_path_Add", sqlcon);
                SqlCmd.CommandType = CommandType.StoredProcedure;
                SqlParameter SqlPara = new SqlParameter();
                SqlCmd.Parameters.Add("@School_ID", SqlDbType.VarChar).Value = schoolpathinfo.SchoolId;
                SqlCmd.Parameters.Add("@School_Path", SqlDbType.VarChar).Value = schoolpathinfo.SchoolPath;
                SqlCmd.Parameters.Add("@School_Name", SqlDbType.VarChar).Value = schoolpathinfo.SchoolName;

                SqlCmd.ExecuteNonQuery();
            }
            catch (Exception Err)
            {
                XtraMessageBox.Show(Err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Passes only the id, and the caller gets no signal whether a row existed or the call
        /// failed.
        /// </summary>
        public void SchoolPathDelete(string pSchoolId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand SqlCmd = new SqlCommand("school_path_Delete", sqlcon);
                SqlCmd.CommandType = CommandType.StoredProcedure;
                SqlParameter SqlPara = new SqlParameter();
                SqlCmd.Parameters.Add("@School_ID", SqlDbType.VarChar).Value = pSchoolId;

                SqlCmd.ExecuteNonQuery();
            }
            catch (Exception Err)
            {
                XtraMessageBox.Show(Err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Sends the same three parameters as SchoolPathAdd, but to the edit procedure. Failures
        /// are shown, not thrown.
        /// </summary>
        public void SchoolPathEdit(SchoolPathInfo schoolpathinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand SqlCmd = new SqlCommand("school_Path_Edit", sqlcon);
                SqlCmd.CommandType = CommandType.StoredProcedure;
                SqlParameter SqlPara = new SqlParameter();
                SqlCmd.Parameters.Add("@School_ID", SqlDbType.VarChar).Value = schoolpathinfo.SchoolId;
                SqlCmd.Parameters.Add("@School_Path", SqlDbType.VarChar).Value = schoolpathinfo.SchoolPath;
                SqlCmd.Parameters.Add("@School_Name", SqlDbType.VarChar).Value = schoolpathinfo.SchoolName;
                SqlCmd.ExecuteNonQuery();
            }
            catch (Exception Err)
            {
                XtraMessageBox.Show(Err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }
        public SchoolPathInfo SchoolPathView(string pSchoolId)
        {
            SchoolPathInfo schoolpathinfo = new SchoolPathInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand SqlCmd = new SqlCommand("school_path_View", sqlcon);
                SqlCmd.CommandType = CommandType.StoredProcedure;
                SqlParameter SqlPara = new SqlParameter();
                SqlCmd.Parameters.Add("@School_ID", SqlDbType.VarChar).Value = pSchoolId;

                // Each row overwrites the same object, so the last row wins, and with no rows the
                // returned object keeps null strings. Column keys such as "School Id" must match
                // the result set exactly.
                SqlDataReader SqlDr = SqlCmd.ExecuteReader();
                while (SqlDr.Read())
                {
                    schoolpathinfo.SchoolId = SqlDr["School Id"].ToString();
                    schoolpathinfo.SchoolPath = SqlDr["School Path"].ToString();
                    schoolpathinfo.SchoolName = SqlDr["School Name"].ToString();
                    
                }
                SqlDr.Close();
            }
            catch (Exception Err)
            {
                XtraMessageBox.Show(Err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return schoolpathinfo;
        }
        public DataTable SchoolPathViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Fill uses the connection as opened above and leaves it open for finally to
                // close. On failure the DataTable comes back empty with no columns.
                SqlDataAdapter DataAdaptor = new SqlDataAdapter("school_path_ViewAll", sqlcon);
                DataAdaptor.SelectCommand.CommandType = CommandType.StoredProcedure;
                DataAdaptor.Fill(dt);
            }
            catch (Exception Err)
            {
                XtraMessageBox.Show(Err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
    }
}
