/*
 * Wraps the school stored procedures: clearing entered data, reading the highest school id,
 * adding, deleting, editing and reading school rows, and writing and reading a stored step number.
 * The methods share the inherited sqlcon and open it only when it is closed. They catch every
 * exception, show its text in an XtraMessageBox and return a default. All methods except
 * MaxOfSchoolId close the connection in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
namespace ZalroTor.Module.TT
{
    class SchoolSP : DBConnections
    {
        /// <summary>
        /// Runs a procedure with no parameters, so what it removes is defined in the database. The
        /// caller learns neither how many rows went nor whether it failed, apart from the message
        /// box.
        /// </summary>
        public void DeleteAllEnteredData()
        {
            try
            {
                // The Closed check matters because MaxOfSchoolId can leave the connection open,
                // and calling Open on an open SqlConnection throws InvalidOperationException.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand SqlCmd = new SqlCommand("DeleteAllEnteredData", sqlcon);
                SqlCmd.CommandType = CommandType.StoredProcedure;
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
        public string MaxOfSchoolId()
        {
            string strMaxOfSchoolId = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand SqlCmd = new SqlCommand("school_MaxSchoolID", sqlcon);
                SqlCmd.CommandType = CommandType.StoredProcedure;
                strMaxOfSchoolId = SqlCmd.ExecuteScalar().ToString();
            }
            catch (Exception Err)
            {
                XtraMessageBox.Show(Err.ToString());
            }
            finally
            {
            }
            // A SQL NULL result gives "" through DBNull.ToString. Nothing here closes sqlcon, so
            // the connection stays open after return; the next method's Closed check then skips
            // Open, and that method's finally closes it.
            return strMaxOfSchoolId;
        }
        /// <summary>
        /// Sends ten values: MorningPeriods as Int and the rest as VarChar. A null string property
        /// leaves its parameter unsupplied, so the procedure fails unless it declares a default,
        /// and the error is only shown.
        /// </summary>
        public void SchoolAdd(SchoolInfo schoolinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand SqlCmd = new SqlCommand("school_Add", sqlcon);
                SqlCmd.CommandType = CommandType.StoredProcedure;
                SqlParameter SqlPara = new SqlParameter();
                SqlCmd.Parameters.Add("@school_id", SqlDbType.VarChar).Value = schoolinfo.SchoolId;
                SqlCmd.Parameters.Add("@school_name", SqlDbType.VarChar).Value = schoolinfo.SchoolName;
                SqlCmd.Parameters.Add("@address", SqlDbType.VarChar).Value = schoolinfo.Address;
                SqlCmd.Parameters.Add("@phoneno", SqlDbType.VarChar).Value = schoolinfo.PhoneNo;
                SqlCmd.Parameters.Add("@headmaster_name", SqlDbType.VarChar).Value = schoolinfo.HeadmasterName;
                SqlCmd.Parameters.Add("@email_id", SqlDbType.VarChar).Value = schoolinfo.EmailId;
                SqlCmd.Parameters.Add("@academic_year", SqlDbType.VarChar).Value = schoolinfo.AcademicYear;
                SqlCmd.Parameters.Add("@morning_periods", SqlDbType.Int).Value = schoolinfo.MorningPeriods;
                SqlCmd.Parameters.Add("@website_address", SqlDbType.VarChar).Value = schoolinfo.WebsiteAddress;
                SqlCmd.Parameters.Add("@description", SqlDbType.VarChar).Value = schoolinfo.Description;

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
        /// Passes only the id. Any effect on other rows depends on the procedure, and neither
        /// success nor failure reaches the caller.
        /// </summary>
        public void SchoolDelete(string pSchoolId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand SqlCmd = new SqlCommand("school_Delete", sqlcon);
                SqlCmd.CommandType = CommandType.StoredProcedure;
                SqlParameter SqlPara = new SqlParameter();
                SqlCmd.Parameters.Add("@school_id", SqlDbType.VarChar).Value = pSchoolId;
                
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
        /// Mirrors SchoolAdd parameter for parameter but calls the edit procedure, so both lists
        /// must stay in step with SchoolInfo.
        /// </summary>
        public void SchoolEdit(SchoolInfo schoolinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand SqlCmd = new SqlCommand("school_Edit", sqlcon);
                SqlCmd.CommandType = CommandType.StoredProcedure;
                SqlParameter SqlPara = new SqlParameter();
                SqlCmd.Parameters.Add("@school_id", SqlDbType.VarChar).Value = schoolinfo.SchoolId;
                SqlCmd.Parameters.Add("@school_name", SqlDbType.VarChar).Value = schoolinfo.SchoolName;
                SqlCmd.Parameters.Add("@address", SqlDbType.VarChar).Value = schoolinfo.Address;
                SqlCmd.Parameters.Add("@phoneno", SqlDbType.VarChar).Value = schoolinfo.PhoneNo;
                SqlCmd.Parameters.Add("@headmaster_name", SqlDbType.VarChar).Value = schoolinfo.HeadmasterName;
                SqlCmd.Parameters.Add("@email_id", SqlDbType.VarChar).Value = schoolinfo.EmailId;
                SqlCmd.Parameters.Add("@academic_year", SqlDbType.VarChar).Value = schoolinfo.AcademicYear;
                SqlCmd.Parameters.Add("@morning_periods", SqlDbType.Int).Value = schoolinfo.MorningPeriods;
                SqlCmd.Parameters.Add("@website_address", SqlDbType.VarChar).Value = schoolinfo.WebsiteAddress;
                SqlCmd.Parameters.Add("@description", SqlDbType.VarChar).Value = schoolinfo.Description;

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
        public SchoolInfo SchoolView(string pSchoolId)
        {
            SchoolInfo schoolinfo = new SchoolInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand SqlCmd = new SqlCommand("school_View", sqlcon);
                SqlCmd.CommandType = CommandType.StoredProcedure;
                SqlParameter SqlPara = new SqlParameter();
                SqlCmd.Parameters.Add("@school_id", SqlDbType.VarChar).Value = pSchoolId;

                // Each row overwrites the same object. With no rows the caller gets an empty
                // SchoolInfo with null strings and MorningPeriods set to 0.
                SqlDataReader SqlDr = SqlCmd.ExecuteReader();
                while (SqlDr.Read())
                {
                    schoolinfo.SchoolId = SqlDr["School ID"].ToString();
                    schoolinfo.SchoolName = SqlDr["School Name"].ToString();
                    schoolinfo.Address = SqlDr["Address"].ToString();
                    schoolinfo.PhoneNo = SqlDr["Phone Number"].ToString();
                    schoolinfo.HeadmasterName = SqlDr["HM Name"].ToString();
                    schoolinfo.EmailId = SqlDr["Email ID"].ToString();
                    schoolinfo.AcademicYear = SqlDr["Academic Year"].ToString();
                    // A "7" parses to 7. If Morning Periods is NULL, DBNull gives "" and int.Parse
                    // throws; the catch shows the error, and WebsiteAddress and Description stay
                    // unset on the returned object.
                    schoolinfo.MorningPeriods = int.Parse(SqlDr["Morning Periods"].ToString());
                    schoolinfo.WebsiteAddress = SqlDr["Web Address"].ToString();
                    schoolinfo.Description = SqlDr["Description"].ToString();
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
            return schoolinfo;
        }
        public DataTable SchoolViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // On failure the DataTable comes back with no columns, so callers must not assume
                // any column exists.
                SqlDataAdapter DataAdaptor = new SqlDataAdapter("school_ViewAll", sqlcon);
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
        /// <summary>
        /// Stores one integer through the StepEdit procedure. Nothing here checks its range.
        /// </summary>
        public void StepEdit(int inStep)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand SqlCmd = new SqlCommand("StepEdit", sqlcon);
                SqlCmd.CommandType = CommandType.StoredProcedure;
                SqlParameter SqlPara = new SqlParameter();
                SqlCmd.Parameters.Add("@step", SqlDbType.Int).Value = inStep;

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
        /// Step starts at 1, so a failed call, a NULL result or a non-numeric result all yield 1. A
        /// NULL fails because DBNull gives "", which int.Parse rejects. A result of 3 returns 3.
        /// </summary>
        public int StepView()
        {
            int Step = 1;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand SqlCmd = new SqlCommand("StepView", sqlcon);
                SqlCmd.CommandType = CommandType.StoredProcedure;

                Step = int.Parse(SqlCmd.ExecuteScalar().ToString());
            }
            catch (Exception Err)
            {
                XtraMessageBox.Show(Err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return Step;
        }
    }
}
