/*
 * Wraps the teacher stored procedures of the timetable module: a duplicate-code check, the next-id
 * and id-by-code scalars, add, edit and delete, a single-teacher read into TeacherInfo, and
 * several DataTable listings. Each method opens the inherited sqlcon connection if it is closed,
 * runs one stored procedure, and closes the connection in finally, so the connection is closed
 * after every call. Exceptions never reach the caller. The full exception text, stack trace
 * included, is shown in an XtraMessageBox, and the method then returns false, an empty string, a
 * new TeacherInfo, or an empty or partly filled DataTable. Only ViewTeacherListForTeacherEdit
 * scopes its query by the school and year held in Captions.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.Persistent.BaseImpl;


namespace ZalroTor.Module.TT //TimeTable Module
{
    /// <summary>
    /// TeacherId and TeacherCode travel as separate parameters: CheckDuplicateTeacherCode tests a
    /// code, and TeacherIdIdReturnsByCode maps a code back to its id.
    /// </summary>
    class TeacherSP : DBConnections
    {

        
        //Check Duplicate Teacher Code
        public bool CheckDuplicateTeacherCode(string pCode)
        {
            // Any returned row counts as a duplicate. ExecuteScalar gives null only when the
            // procedure returns no rows, so a row whose first column is NULL (DBNull.Value) still
            // yields true.
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand objCommand = new SqlCommand("teacher_DuplicationName", sqlcon);
                objCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter objParameter = new SqlParameter();
                objCommand.Parameters.Add("@teacher_code", SqlDbType.VarChar).Value = pCode;
                
                if (objCommand.ExecuteScalar() == null)
                {
                    // Returning from inside try still runs the finally block, so the connection is
                    // closed on both branches.
                    return false;
                }
                else
                {
                    return true;
                }

            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            // Reached only after an exception, so a failed check reports the code as not
            // duplicated.
            return false;

        }

        //Max of teacher
        public string MaxOfTeacherID()
        {
            // Behaves as in MaxOfSubstitutionId. A NULL scalar becomes "" through DBNull.ToString,
            // and with no row at all ToString throws, so the caught error leaves "" as the result.
            string ReturnValue = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand objCommand = new SqlCommand("teacher_MaxTeacherID", sqlcon);
                objCommand.CommandType = CommandType.StoredProcedure;

                ReturnValue = objCommand.ExecuteScalar().ToString();
            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

            return ReturnValue;
        }

        //Add Teacher
        public void TeacherAdd(TeacherInfo teacherinfo)
        {
            // The id and the code both come from the caller. This method neither generates the id
            // nor checks the code, so CheckDuplicateTeacherCode must run first if duplicates
            // matter.
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand objCommand = new SqlCommand("teacher_Add", sqlcon);
                objCommand.CommandType = CommandType.StoredProcedure;
                
                objCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = teacherinfo.TeacherId;
                objCommand.Parameters.Add("@teacher_code", SqlDbType.VarChar).Value = teacherinfo.TeacherCode;
                objCommand.Parameters.Add("@teacher_name", SqlDbType.VarChar).Value = teacherinfo.TeacherName;
                // MaxPeriods and OrderNo are the only integer parameters; the other nine of the
                // eleven go as VarChar.
                objCommand.Parameters.Add("@max_periods", SqlDbType.Int).Value = teacherinfo.MaxPeriods;
                objCommand.Parameters.Add("@order_no", SqlDbType.Int).Value = teacherinfo.OrderNo;
                objCommand.Parameters.Add("@gender", SqlDbType.VarChar).Value = teacherinfo.Gender;
                objCommand.Parameters.Add("@address", SqlDbType.VarChar).Value = teacherinfo.Address;
                objCommand.Parameters.Add("@phoneno", SqlDbType.VarChar).Value = teacherinfo.Phoneno;
                objCommand.Parameters.Add("@email_id", SqlDbType.VarChar).Value = teacherinfo.EmailId;
                // TeacherColour is stored as text, in whatever string form TeacherInfo holds.
                objCommand.Parameters.Add("@teacher_colour", SqlDbType.VarChar).Value = teacherinfo.TeacherColour;
                objCommand.Parameters.Add("@description", SqlDbType.VarChar).Value = teacherinfo.Description;
                
                // The row count is discarded and failures only show a message, so the caller has
                // no return value confirming the insert.
                objCommand.ExecuteNonQuery();

            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

        }

        //Delete Teacher
        public void TeacherDelete(string pTeacherID)
        {
            // Deletes by TeacherId, not by code. If the database rejects the delete, the error is
            // shown and swallowed, and the caller sees no difference.
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand objCommand = new SqlCommand("teacher_Delete", sqlcon);
                objCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter objParameter = new SqlParameter();
                objCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherID;
                objCommand.ExecuteNonQuery();

            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

        }

        //Edit Teacher
        public void TeacherEdit(TeacherInfo teacherinfo)
        {
            // Sends the same eleven parameters as TeacherAdd, with TeacherId selecting the row, so
            // the two lists must change together.
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand objCommand = new SqlCommand("teacher_Edit", sqlcon);
                objCommand.CommandType = CommandType.StoredProcedure;
                

                objCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = teacherinfo.TeacherId;
                objCommand.Parameters.Add("@teacher_code", SqlDbType.VarChar).Value = teacherinfo.TeacherCode;
                objCommand.Parameters.Add("@teacher_name", SqlDbType.VarChar).Value = teacherinfo.TeacherName;
                objCommand.Parameters.Add("@max_periods", SqlDbType.Int).Value = teacherinfo.MaxPeriods;
                objCommand.Parameters.Add("@order_no", SqlDbType.Int).Value = teacherinfo.OrderNo;
                objCommand.Parameters.Add("@gender", SqlDbType.VarChar).Value = teacherinfo.Gender;
                objCommand.Parameters.Add("@address", SqlDbType.VarChar).Value = teacherinfo.Address;
                objCommand.Parameters.Add("@phoneno", SqlDbType.VarChar).Value = teacherinfo.Phoneno;
                objCommand.Parameters.Add("@email_id", SqlDbType.VarChar).Value = teacherinfo.EmailId;
                objCommand.Parameters.Add("@teacher_colour", SqlDbType.VarChar).Value = teacherinfo.TeacherColour;
                objCommand.Parameters.Add("@description", SqlDbType.VarChar).Value = teacherinfo.Description;
                
                objCommand.ExecuteNonQuery();

            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }


        }

        /// <summary>
        /// Returns the id for a code. For an unknown code, ExecuteScalar gives null, ToString
        /// throws, and the error is shown before "" is returned. A code matching several rows
        /// yields the first row's id.
        /// </summary>
        public string TeacherIdIdReturnsByCode(string pTeacherCode)
        {
            string ReturnValue = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand objCommand = new SqlCommand("teacher_ReturnIdByCode", sqlcon);
                objCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter objParameter = new SqlParameter();
                objCommand.Parameters.Add("@teacher_code", SqlDbType.VarChar).Value = pTeacherCode;
                ReturnValue = objCommand.ExecuteScalar().ToString();
            }

            catch (Exception err)
            {
                XtraMessageBox.Show(err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

            return ReturnValue;
        }

        //View Teacher
        public TeacherInfo TeacherView(string pTeacherID)
        {
            // A new TeacherInfo with default property values is returned when no row matches,
            // never null.
            TeacherInfo ReturnValue = new TeacherInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand objCommand = new SqlCommand("teacher_View", sqlcon);
                objCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter objParameter = new SqlParameter();
                objCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherID;
                SqlDataReader dview = objCommand.ExecuteReader();
                // Each row overwrites the fields, so the last row returned wins.
                while (dview.Read())
                {

                    // Reads the result by its spaced column aliases, not by the parameter names
                    // used for writing; these must match the procedure's result exactly.
                    ReturnValue.TeacherId = dview["Teacher ID"].ToString();
                    ReturnValue.TeacherCode = dview["Teacher Code"].ToString();
                    ReturnValue.TeacherName = dview["Teacher Name"].ToString();
                    // A NULL Maximum Period gives "" and int.Parse throws FormatException.
                    // TeacherId, TeacherCode and TeacherName are then already filled, and every
                    // later field keeps its default.
                    ReturnValue.MaxPeriods = int.Parse(dview["Maximum Period"].ToString());
                    ReturnValue.OrderNo = int.Parse(dview["Order Number"].ToString());
                    ReturnValue.Gender = dview["Gender"].ToString();
                    ReturnValue.Address = dview["Address"].ToString();
                    ReturnValue.Phoneno = dview["Phone Number"].ToString();
                    ReturnValue.EmailId = dview["Email ID"].ToString();
                    ReturnValue.TeacherColour = dview["Teacher Colour"].ToString();
                    ReturnValue.Description = dview["Description"].ToString();
                    
                }
                dview.Close();
            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

            return ReturnValue;
        }

        //View All Teacher
        public DataTable TeacherViewAll()
        {
            // Unfiltered listing with no parameters; the three ViewAll variants differ only in the
            // procedure they call.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlDataAdapter das = new SqlDataAdapter("teacher_ViewAll", sqlcon);
                das.SelectCommand.CommandType = CommandType.StoredProcedure;
                das.Fill(dt);
            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        /// <summary>
        /// Same pattern as TeacherViewAll with no parameters; the columns and rows are whatever
        /// that procedure returns.
        /// </summary>
        public DataTable TeacherViewAllByNames()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlDataAdapter das = new SqlDataAdapter("teacher_ViewAllByDifferntName", sqlcon);
                das.SelectCommand.CommandType = CommandType.StoredProcedure;
                das.Fill(dt);
            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        /// <summary>
        /// No parameters; row order comes from the procedure and is not sorted here.
        /// </summary>
        public DataTable TeacherViewAllByOrderNo()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlDataAdapter das = new SqlDataAdapter("teacher_ViewAllByOrderNo", sqlcon);
                das.SelectCommand.CommandType = CommandType.StoredProcedure;
                das.Fill(dt);
            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        //View All Teacher By Alphabet
        public DataTable TeacherViewByAlphabet(string pTeacherName)
        {
            // Passes the text as @teacher_name unchanged, adding no wildcard or trimming, so any
            // prefix matching happens in the procedure.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlDataAdapter das = new SqlDataAdapter("teacher_ViewByAlphabet", sqlcon);
                das.SelectCommand.CommandType = CommandType.StoredProcedure;
                das.SelectCommand.Parameters.Add("@teacher_name", SqlDbType.VarChar).Value = pTeacherName;
                das.Fill(dt);
            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        /// <summary>
        /// Same single parameter as TeacherViewByAlphabet against a different procedure; an empty
        /// string is sent as is.
        /// </summary>
        public DataTable TeacherViewByName(string pTeacherName)
        {
            DataTable dt = new DataTable();

            try
            {

                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();

                SqlDataAdapter das = new SqlDataAdapter("teacher_ViewByName", sqlcon);
                das.SelectCommand.CommandType = CommandType.StoredProcedure;
                das.SelectCommand.Parameters.Add("@teacher_name", SqlDbType.VarChar).Value = pTeacherName;
                das.Fill(dt);
            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.ToString());
            }
            finally
            {

                sqlcon.Close();
            }


            return dt;
        }

        public DataTable ViewTeacherListForTeacherEdit()
        {
            // Sends both the school and the year from Captions, each cast to BaseObject and passed
            // as the string form of its Oid key.
            DataTable ReturnValue = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlDataAdapter das = new SqlDataAdapter("ViewTeacherListForTeacherEdit", sqlcon);
                das.SelectCommand.CommandType = CommandType.StoredProcedure;

                // If Captions.School or Captions.Ayear is null or not a BaseObject, this line
                // throws before Fill, the error is shown, and the empty table is returned.
                das.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = ((BaseObject)Captions.School).Oid.ToString();
                das.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = ((BaseObject)Captions.Ayear).Oid.ToString();
                
                das.Fill(ReturnValue);
            }
            catch (Exception err)
            {
                // After a failure the returned table may be empty or may hold the rows read before
                // the error.
                XtraMessageBox.Show(err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return ReturnValue;
        }





    }
}
