/*
 * Runs the same school stored procedures through a connection inherited from DbConnectionForPDB,
 * using the same open-if-closed, execute, close-in-finally cycle and message-box error handling.
 * Unlike the class built on DBConnections, it has no generation or delete-all methods, and
 * SchoolViewAll, StepEdit and StepView send no school or year parameters, so those procedures run
 * without any Captions scope. The other four methods send parameters identical in name and type to
 * their counterparts, so the procedures on both databases must accept the same signatures.
 */
using ZalroTor.Module.BusinessObjects;
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// sqlcon here comes from DbConnectionForPDB, so every call goes to whatever database that base
    /// class connects to.
    /// </summary>
    class SchoolSPForPDB : DbConnectionForPDB
    {
        /// <summary>
        /// Returns the first column of the first row as a string; an empty result makes ToString
        /// throw on null, and the method then returns "".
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
        /// Binds the ten SchoolInfo values in the same form as the other add method; a null string
        /// property is left out of the call rather than sent as NULL.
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
        /// Removes the school whose id is passed in; a failure is only shown, never returned.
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
        /// Sends the full SchoolInfo, including the id, under the same names used for adding.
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
        /// Fills one SchoolInfo from the reader; if no row comes back, the caller gets an empty
        /// object rather than null.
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
                // With several rows, each pass overwrites every field, leaving the values of the
                // last row.
                while (dr.Read())
                {
                    schoolinfo.SchoolId = dr["School ID"].ToString();
                    schoolinfo.SchoolName = dr["School Name"].ToString();
                    schoolinfo.Address = dr["Address"].ToString();
                    schoolinfo.PhoneNo = dr["Phone Number"].ToString();
                    schoolinfo.HeadmasterName = dr["HM Name"].ToString();
                    schoolinfo.EmailId = dr["Email ID"].ToString();
                    schoolinfo.AcademicYear = dr["Academic Year"].ToString();
                    // A NULL or non-numeric period count makes int.Parse throw, which ends the
                    // loop and returns the fields read up to this point.
                    schoolinfo.MorningPeriods = int.Parse(dr["Morning Periods"].ToString());
                    schoolinfo.WebsiteAddress = dr["Web Address"].ToString();
                    schoolinfo.Description = dr["Description"].ToString();
                }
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
            DataTable DTProducts = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlDataAdapter SDA = new SqlDataAdapter("school_ViewAll", sqlcon);
                SDA.SelectCommand.CommandType = CommandType.StoredProcedure;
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
                // ExecuteNonQuery's affected-row count is discarded, so a call that changes no row
                // looks the same as one that does.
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
        /// Returns the stored step parsed as an int, falling back to 1 if the call or the parse
        /// fails; a scalar of 4 yields 4.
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

                // A null result makes ToString throw, and text like "" fails int.Parse; both paths
                // keep the default of 1.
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
