/*
 * Separate connection holder with its own static SqlConnection, independent of the one in
 * DBConnections. Every construction builds a connection string from the Captions settings and
 * opens a new connection, replacing the static field whatever its state. A failure shows a message
 * and asks the application to exit.
 */
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace ZalroTor.Module.TT
{
    class DbConnectionForPDB
    {
        //Database Connection

        protected static SqlConnection sqlcon = new SqlConnection();

        public DbConnectionForPDB()
        {

            try
            {
                string strcon;
                strcon = string.Format("Data source = {0}; Initial Catalog = {1}; Persist Security Info = True; Password = {2}; User ID = {3}; MultipleActiveResultSets=True", Captions.Server, Captions.StrDBName, Captions.Pwd, Captions.UID);
                sqlcon = new SqlConnection(strcon);
                sqlcon.Open();
            }
            catch
            {
                XtraMessageBox.Show("Database Not Connected !. \n\n Please contact system administrator for furthur assitance", "ZalroTor-School HR", MessageBoxButtons.OK);
                Application.Exit();
            }
        }
    }
}
