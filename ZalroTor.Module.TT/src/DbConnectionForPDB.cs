/*
 * Builds a SQL Server connection from the static Captions settings and opens it into a static
 * field shared with every subclass. Because subclass constructors run this one, each new instance
 * replaces the connection they all use.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    class DbConnectionForPDB
    {
        protected static SqlConnection sqlcon = new SqlConnection();

        public DbConnectionForPDB()
        {
            try
            {
                string strConnection = string.Format("Data source = {0}; Initial Catalog = {1}; Persist Security Info = True; Password = {2}; User ID = {3}; MultipleActiveResultSets=True", Captions.Server, Captions.StrDBName, Captions.Pwd, Captions.UID);
                sqlcon = new SqlConnection(strConnection);
                sqlcon.Open();
            }
            catch
            {
                // On failure the user is told and Application.Exit is requested, but the
                // constructor still returns normally to its caller.
                XtraMessageBox.Show("Database Not Connected !. \n\n Please contact system administrator for furthur assitance", "ZalroTor-School HR", MessageBoxButtons.OK);
                Application.Exit();
            }
        }
    }
}
