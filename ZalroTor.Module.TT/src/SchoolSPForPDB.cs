/*
 * Wraps each school stored procedure, plus the step procedures, behind one method that uses the
 * sqlcon connection inherited from DbConnectionForPDB. Every method follows the same order: open
 * the connection if it is closed, build a stored-procedure command, run it, show any exception in
 * an XtraMessageBox, and close the connection in finally. Exceptions are displayed, not rethrown.
 * When something fails, callers get back the starting value: an empty string, an empty SchoolInfo
 * or DataTable, or 1. Each call closes the connection before returning, so calls never share an
 * open connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// sqlcon is not declared in this class; it comes from the DbConnectionForPDB base class.
    /// </summary>
    class SchoolSPForPDB:DbConnectionForPDB
    {
        /// <summary>
        /// Returns the single value from school_MaxSchoolID as text. A NULL result comes back as
        /// DBNull and becomes an empty string. With no rows, ExecuteScalar yields null and ToString
        /// throws, so the error is shown and the initial empty string is returned.
        /// </summary>
        public string MaxOfSchoolId()
        {
            string result="";
            try
            {
                // Opening only when the state is Closed avoids the exception that Open throws on a
                // connection that is already open.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("school_MaxSchoolID", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                result = sqlcmd.ExecuteScalar().ToString();
            }
            catch (Exception errr)
            {
                XtraMessageBox.Show(errr.ToString());
            }
            finally
            {
                // This runs after both success and failure, so the next method call starts from a
                // closed connection and opens it again.
                sqlcon.Close();
            }
            return result;
        }
        /// <summary>
        /// Sends every SchoolInfo property to school_Add as a named parameter, and the names must
        /// match the procedure's parameters. Nothing is returned and failures are only shown on
        /// screen, so the caller cannot confirm that the insert happened.
        /// </summary>
        public void SchoolAdd(SchoolInfo schoolinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("school_Add", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter parameter = new SqlParameter();
                // SchoolId reads the shared static field. A string property left null gives its
                // parameter a null Value, which SqlClient treats as not supplied rather than as
                // SQL NULL.
                sqlcmd.Parameters.Add("@school_id", SqlDbType.VarChar).Value = schoolinfo.SchoolId;
                sqlcmd.Parameters.Add("@school_name", SqlDbType.VarChar).Value = schoolinfo.SchoolName;
                sqlcmd.Parameters.Add("@address", SqlDbType.VarChar).Value = schoolinfo.Address;
                sqlcmd.Parameters.Add("@phoneno", SqlDbType.VarChar).Value = schoolinfo.PhoneNo;
                sqlcmd.Parameters.Add("@headmaster_name", SqlDbType.VarChar).Value = schoolinfo.HeadmasterName;
                sqlcmd.Parameters.Add("@email_id", SqlDbType.VarChar).Value = schoolinfo.EmailId;
                sqlcmd.Parameters.Add("@academic_year", SqlDbType.VarChar).Value = schoolinfo.AcademicYear;
                // This is the only integer parameter, and an object whose count was never set
                // sends 0.
                sqlcmd.Parameters.Add("@morning_periods", SqlDbType.Int).Value = schoolinfo.MorningPeriods;
                sqlcmd.Parameters.Add("@website_address", SqlDbType.VarChar).Value = schoolinfo.WebsiteAddress;
                sqlcmd.Parameters.Add("@description", SqlDbType.VarChar).Value = schoolinfo.Description;
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception errr)
            {
                XtraMessageBox.Show(errr.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
           
        }
        /// <summary>
        /// Passes the given id to school_Delete. No check is made that a matching row existed, and
        /// a failure is only shown on screen.
        /// </summary>
        public void SchoolDelete(string pSchoolId)
        {
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("school_Delete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter parameter = new SqlParameter();
                sqlcmd.Parameters.Add("@school_id", SqlDbType.VarChar).Value = pSchoolId;
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception errr)
            {
                XtraMessageBox.Show(errr.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Sends the same ten parameters as SchoolAdd, under the same names, but to school_Edit.
        /// </summary>
        public void SchoolEdit(SchoolInfo schoolinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("school_Edit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter parameter = new SqlParameter();
                sqlcmd.Parameters.Add("@school_id", SqlDbType.VarChar).Value = schoolinfo.SchoolId;
                sqlcmd.Parameters.Add("@school_name", SqlDbType.VarChar).Value = schoolinfo.SchoolName;
                sqlcmd.Parameters.Add("@address", SqlDbType.VarChar).Value = schoolinfo.Address;
                sqlcmd.Parameters.Add("@phoneno", SqlDbType.VarChar).Value = schoolinfo.PhoneNo;
                sqlcmd.Parameters.Add("@headmaster_name", SqlDbType.VarChar).Value = schoolinfo.HeadmasterName;
                sqlcmd.Parameters.Add("@email_id", SqlDbType.VarChar).Value = schoolinfo.EmailId;
                sqlcmd.Parameters.Add("@academic_year", SqlDbType.VarChar).Value = schoolinfo.AcademicYear;
                sqlcmd.Parameters.Add("@morning_periods", SqlDbType.Int).Value = schoolinfo.MorningPeriods;
                sqlcmd.Parameters.Add("@website_address", SqlDbType.VarChar).Value = schoolinfo.WebsiteAddress;
                sqlcmd.Parameters.Add("@description", SqlDbType.VarChar).Value = schoolinfo.Description;
                
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception errr)
            {
                XtraMessageBox.Show(errr.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
           
        }
        /// <summary>
        /// Fills a new SchoolInfo from the rows returned by school_View, reading columns by their
        /// aliases such as "School ID" and "HM Name", so those names must match the procedure's
        /// output. If several rows come back, each one overwrites the last. If none come back, the
        /// fields keep their defaults, but SchoolId still reports the shared static value.
        /// </summary>
        public SchoolInfo SchoolView(string pSchoolId)
        {
            SchoolInfo schoolinfo = new SchoolInfo();           //creating object
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("school_View", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter parameter = new SqlParameter();
                sqlcmd.Parameters.Add("@school_id", SqlDbType.VarChar).Value = pSchoolId;
                SqlDataReader sqldr = sqlcmd.ExecuteReader();
                while (sqldr.Read())
                {
                    // This assignment writes the static field, so it changes SchoolId for every
                    // SchoolInfo instance, not just this one.
                    schoolinfo.SchoolId = sqldr["School ID"].ToString();
                    schoolinfo.SchoolName = sqldr["School Name"].ToString();
                    schoolinfo.Address = sqldr["Address"].ToString();
                    schoolinfo.PhoneNo = sqldr["Phone Number"].ToString();
                    schoolinfo.HeadmasterName = sqldr["HM Name"].ToString();
                    schoolinfo.EmailId = sqldr["Email ID"].ToString();
                    schoolinfo.AcademicYear = sqldr["Academic Year"].ToString();
                    // A NULL column turns into an empty string, and int.Parse then throws
                    // FormatException. The catch shows the error, and the object is returned with
                    // the four fields above already set and the fields after this one left at
                    // their defaults.
                    schoolinfo.MorningPeriods = int .Parse (sqldr["Morning Periods"].ToString());
                    schoolinfo.WebsiteAddress = sqldr["Web Address"].ToString();
                    schoolinfo.Description = sqldr["Description"].ToString();
                }
                sqldr.Close();
            }
            catch (Exception errr)
            {
                XtraMessageBox.Show(errr.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return schoolinfo;
        }
        /// <summary>
        /// Returns every row from school_ViewAll in a DataTable whose columns come from the
        /// procedure. On failure it returns the table created before the try.
        /// </summary>
        public DataTable SchoolViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                // Fill opens and closes a connection itself only when the connection starts
                // closed. Opening it here means Fill leaves it open and the finally block closes
                // it.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldap = new SqlDataAdapter("school_ViewAll", sqlcon);
                sqldap.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqldap.Fill(dt);
            }
            catch (Exception errr)
            {
                XtraMessageBox.Show(errr.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        public void StepEdit(int inStep)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("StepEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prameter1 = new SqlParameter();
                sqlcmd.Parameters.Add("@step", SqlDbType.Int).Value = inStep;
              
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception errr)
            {
                XtraMessageBox.Show(errr.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Parses the scalar from StepView as an int. vError starts at 1, and any failure leaves it
        /// at 1: a connection error, no rows (a null scalar), or a NULL or non-numeric value. A
        /// caller cannot tell that case apart from a stored value of 1.
        /// </summary>
        public int StepView()
        {
            int vError = 1;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("StepView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                vError = int.Parse ( sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception errr)
            {
                XtraMessageBox.Show(errr.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return vError;
        }


    }
}
