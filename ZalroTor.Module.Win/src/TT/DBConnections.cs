/*
 * Base class that owns one static SqlConnection shared by every class deriving from it.
 * Constructing any instance rebuilds and opens that connection from the Captions server, database,
 * password and user settings whenever it is closed. Derived classes then reopen and close the same
 * connection on each call. The class also offers raw-text command helpers that swallow errors.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    class DBConnections
    {
        //Database Connection

        protected static SqlConnection sqlcon = new SqlConnection();

        /// <summary>
        /// If opening fails, a message is shown and the application is asked to exit. The static
        /// field still holds the new, unopened connection.
        /// </summary>
        public DBConnections()
        {
            if (sqlcon.State == ConnectionState.Closed)
            {
                try
                {
                    string strcon = string.Format("Data source = {0}; Initial Catalog = {1}; Persist Security Info = True; Password = {2}; User ID = {3}; MultipleActiveResultSets=True", Captions.Server, Captions.StrDBName, Captions.Pwd, Captions.UID);
                    sqlcon = new SqlConnection(strcon);
                    sqlcon.Open();
                }
                catch
                {
                    XtraMessageBox.Show("Database Not Connected !. \n\n Please contact system administrator for furthur assitance", "ZalroTor-School V4.0", MessageBoxButtons.OK);
                    Application.Exit();
                }
            }

        }

        public void CloseSchool()
        {
            // Only an open connection is closed and disposed. A later DBConnections constructor
            // sees the Closed state and builds a fresh connection.
            if (sqlcon.State == ConnectionState.Open)
            {
                sqlcon.Close();
                sqlcon.Dispose();
            }
        }

        public void ExecuteNonQuery(string Strcmd)
        {
            // Opening happens outside the try, so a failure to open reaches the caller. Errors
            // while executing are swallowed without any message.
            if (sqlcon.State == ConnectionState.Closed)
            {
                sqlcon.Open();
            }
            try
            {
                SqlCommand cmd = new SqlCommand(Strcmd, sqlcon);

                cmd.CommandType = System.Data.CommandType.Text;

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {

            }
        }

        public SqlDataReader ExecuteQuery(string Strcmd)
        {
            SqlDataReader sql_dr = null;
            if (sqlcon.State == ConnectionState.Closed)
            {
                sqlcon.Open();
            }
            try
            {
                SqlCommand cmd = new SqlCommand(Strcmd, sqlcon);

                cmd.CommandType = System.Data.CommandType.Text;
                // The reader is returned still open and the connection is left open, so the caller
                // must close the reader. On failure the result is null.
                sql_dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {

            }
            return sql_dr;
        }
    }
}
