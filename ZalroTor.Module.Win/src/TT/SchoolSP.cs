/*
 * Wraps SQL Server stored procedures for school records, timetable generation and a per-school
 * step counter, with one procedure call per method over the inherited sqlcon connection. Every
 * method opens sqlcon only if its State is Closed, builds a StoredProcedure command, binds
 * parameters by name, executes it, and closes sqlcon in finally, so the connection ends closed
 * after every call, successful or not. A failure is not thrown to the caller: the full exception
 * text is shown in an XtraMessageBox and the method returns its starting value. Several procedures
 * are scoped by Captions.School.Oid and Captions.Ayear.Oid, so those must be set before calling; a
 * null there raises an exception that ends in the same message box.
 */
using ZalroTor.Module.BusinessObjects;
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Gets sqlcon from DBConnections and is passed to SqlCommand and SqlDataAdapter, so it is a
    /// SqlConnection; no method here keeps it open between calls.
    /// </summary>
    class SchoolSP : DBConnections
    {
        /// <summary>
        /// Runs AutoGenFinalUpdate for the school and academic year held in Captions; nothing is
        /// returned, so the caller learns of a failure only through the message box.
        /// </summary>
        public void AutoGenFinalUpdate()
        {
            try
            {
                // Opening only from Closed lets a connection that is already open be reused rather
                // than raising the exception Open gives on an open connection.
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand cmd = new SqlCommand("AutoGenFinalUpdate", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                // The Oid values are sent as text through ToString; with no size given, ADO.NET
                // sizes each VarChar parameter from its value.
                cmd.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                cmd.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // ex.ToString includes the exception type, message and stack trace, so the user
                // sees the full SQL error text.
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs after the catch as well as after success, which is what leaves sqlcon
                // closed for the next method.
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Runs DeleteAllEnteredData scoped by the same school and year pair as AutoGenFinalUpdate.
        /// </summary>
        public void DeleteAllEnteredData()
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand cmd = new SqlCommand("DeleteAllEnteredData", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                cmd.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                cmd.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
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
        /// Returns the procedure's scalar as a string. ExecuteScalar gives the first column of the
        /// first row; with no rows it returns null, ToString then throws, and the caught exception
        /// leaves maxvalue as "". A DBNull result also yields "".
        /// </summary>
        public string MaxOfSchoolId()
        {
            string maxvalue = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand cmd = new SqlCommand("school_MaxSchoolID", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                maxvalue = cmd.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return maxvalue;
        }
        /// <summary>
        /// Sends ten SchoolInfo properties as named parameters, MorningPeriods as Int and the rest
        /// as VarChar. A property that is null leaves its parameter's Value null, which ADO.NET
        /// does not send, so the procedure sees it as not supplied.
        /// </summary>
        public void SchoolAdd(SchoolInfo schoolinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand cmd = new SqlCommand("school_Add", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                cmd.Parameters.Add("@school_id", SqlDbType.VarChar).Value = schoolinfo.SchoolId;
                cmd.Parameters.Add("@school_name", SqlDbType.VarChar).Value = schoolinfo.SchoolName;
                cmd.Parameters.Add("@address", SqlDbType.VarChar).Value = schoolinfo.Address;
                cmd.Parameters.Add("@phoneno", SqlDbType.VarChar).Value = schoolinfo.PhoneNo;
                cmd.Parameters.Add("@headmaster_name", SqlDbType.VarChar).Value = schoolinfo.HeadmasterName;
                cmd.Parameters.Add("@email_id", SqlDbType.VarChar).Value = schoolinfo.EmailId;
                cmd.Parameters.Add("@academic_year", SqlDbType.VarChar).Value = schoolinfo.AcademicYear;
                cmd.Parameters.Add("@morning_periods", SqlDbType.Int).Value = schoolinfo.MorningPeriods;
                cmd.Parameters.Add("@website_address", SqlDbType.VarChar).Value = schoolinfo.WebsiteAddress;
                cmd.Parameters.Add("@description", SqlDbType.VarChar).Value = schoolinfo.Description;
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
        /// Deletes by the id passed in, not by Captions.School.
        /// </summary>
        public void SchoolDelete(string pSchoolId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand cmd = new SqlCommand("school_Delete", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                cmd.Parameters.Add("@school_id", SqlDbType.VarChar).Value = pSchoolId;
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
        /// Uses the same ten parameter names and types as SchoolAdd, so a column added to one
        /// procedure needs the matching parameter added in both methods.
        /// </summary>
        public void SchoolEdit(SchoolInfo schoolinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand cmd = new SqlCommand("school_Edit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                cmd.Parameters.Add("@school_id", SqlDbType.VarChar).Value = schoolinfo.SchoolId;
                cmd.Parameters.Add("@school_name", SqlDbType.VarChar).Value = schoolinfo.SchoolName;
                cmd.Parameters.Add("@address", SqlDbType.VarChar).Value = schoolinfo.Address;
                cmd.Parameters.Add("@phoneno", SqlDbType.VarChar).Value = schoolinfo.PhoneNo;
                cmd.Parameters.Add("@headmaster_name", SqlDbType.VarChar).Value = schoolinfo.HeadmasterName;
                cmd.Parameters.Add("@email_id", SqlDbType.VarChar).Value = schoolinfo.EmailId;
                cmd.Parameters.Add("@academic_year", SqlDbType.VarChar).Value = schoolinfo.AcademicYear;
                cmd.Parameters.Add("@morning_periods", SqlDbType.Int).Value = schoolinfo.MorningPeriods;
                cmd.Parameters.Add("@website_address", SqlDbType.VarChar).Value = schoolinfo.WebsiteAddress;
                cmd.Parameters.Add("@description", SqlDbType.VarChar).Value = schoolinfo.Description;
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
        /// Returns a SchoolInfo built from the result set; the columns are read by display names
        /// that contain spaces and must match the procedure's output exactly.
        /// </summary>
        public SchoolInfo SchoolView(string pSchoolId)
        {
            SchoolInfo schoolinfo = new SchoolInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand cmd = new SqlCommand("school_View", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                cmd.Parameters.Add("@school_id", SqlDbType.VarChar).Value = pSchoolId;
                SqlDataReader dr = cmd.ExecuteReader();
                // Each row overwrites the same object, so with several rows the last one wins;
                // with no rows the blank SchoolInfo created above is returned.
                while (dr.Read())
                {
                    schoolinfo.SchoolId = dr["School ID"].ToString();
                    schoolinfo.SchoolName = dr["School Name"].ToString();
                    schoolinfo.Address = dr["Address"].ToString();
                    schoolinfo.PhoneNo = dr["Phone Number"].ToString();
                    schoolinfo.HeadmasterName = dr["HM Name"].ToString();
                    schoolinfo.EmailId = dr["Email ID"].ToString();
                    schoolinfo.AcademicYear = dr["Academic Year"].ToString();
                    // A NULL column turns into "" through ToString, and int.Parse("") throws
                    // FormatException; the catch then returns the object with only the fields set
                    // before this line, e.g. id, name and address filled but MorningPeriods left
                    // at its default.
                    schoolinfo.MorningPeriods = int.Parse(dr["Morning Periods"].ToString());
                    schoolinfo.WebsiteAddress = dr["Web Address"].ToString();
                    schoolinfo.Description = dr["Description"].ToString();
                }
                // Skipped when a read throws; closing sqlcon in finally still closes the reader
                // along with the connection.
                dr.Close();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return schoolinfo;
        }
        //from SQL proc
        public DataTable SchoolViewAll()
        {
            // Fill opens and closes a connection itself only if it was closed, so after the
            // explicit Open above the connection is left for finally to close.
            DataTable DTProducts = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlDataAdapter SDA = new SqlDataAdapter("school_ViewAll", sqlcon);
                SDA.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Scopes the listing to the Captions school and year; a failure part way through
                // Fill returns the table with whatever rows were loaded.
                SDA.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                SDA.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();            
                SDA.Fill(DTProducts);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return DTProducts;
        }
        /// <summary>
        /// Stores the step for the Captions school only; no year is sent, so the same step applies
        /// to every academic year of that school.
        /// </summary>
        public void StepEdit(int inStep)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand cmd = new SqlCommand("StepEdit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                cmd.Parameters.Add("@step", SqlDbType.Int).Value = inStep;
                cmd.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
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
        /// Returns the school's stored step, or 1 when the call fails. A scalar of 3 gives "3" and
        /// then 3; a null scalar or non-numeric text throws inside the try and leaves 1, so callers
        /// cannot tell a real step 1 from a failure.
        /// </summary>
        public int StepView()
        {
            int inStep = 1;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand cmd = new SqlCommand("StepView", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                cmd.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                inStep = int.Parse(cmd.ExecuteScalar().ToString());
               
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return inStep;
        }
    }
}
