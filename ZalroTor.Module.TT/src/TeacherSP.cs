/*
 * Wraps SQL Server stored procedures for teacher records: a duplicate-code check, ID lookups, add,
 * edit, delete, loading one teacher into a TeacherInfo, and loading lists into DataTables. Every
 * method follows the same pattern on the inherited sqlcon connection: open it if it is closed, run
 * one stored procedure, show any exception in an XtraMessageBox, and close the connection in
 * finally. Exceptions are caught and not rethrown, so callers get a default result instead of an
 * error: false, an empty string, a default TeacherInfo, or an empty or partly filled DataTable.
 * Every call leaves the connection closed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
namespace ZalroTor.Module.TT
{
    /// <summary>
    /// All methods share the single sqlcon object inherited from DBConnections. Because each method
    /// closes it in finally, they can be called in any order, but calls must not overlap on one
    /// instance.
    /// </summary>
    class TeacherSP:DBConnections 
    {
        /// <summary>
        /// Returns true when teacher_DuplicationName yields any first row for the code.
        /// ExecuteScalar returns null only when there are no rows, so a row whose first column is
        /// NULL (DBNull.Value) still counts as a duplicate.
        /// </summary>
        public bool CheckDuplicateTeacherCode(String pCode)
        {
            try
            {

                // Opening only when the state is Closed avoids the InvalidOperationException that
                // Open throws on a connection that is already open.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                var cmd = new SqlCommand("teacher_DuplicationName", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@teacher_code", SqlDbType.VarChar).Value = pCode;
                if (cmd.ExecuteScalar() == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }



            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

            // This line is reached only after the try block threw, so a database error reports the
            // code as not duplicate.
            return false;
        }
        public string MaxOfTeacherID()
        {
            string MaxID = "";
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                var cmd = new SqlCommand("teacher_MaxTeacherID", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                // If the procedure returns no rows, ExecuteScalar gives null and ToString throws;
                // the catch shows the error and the method returns the empty string set above. A
                // NULL value comes back as DBNull.Value, whose ToString is also empty.
                MaxID = cmd.ExecuteScalar().ToString();




            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return MaxID;
        }
        /// <summary>
        /// Sends all eleven TeacherInfo values as parameters, and their names must match those
        /// declared by teacher_Add. The caller is not told of failure; it is only shown in the
        /// message box.
        /// </summary>
        public void TeacherAdd(TeacherInfo teacherinfo)
        {
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                var cmd = new SqlCommand("teacher_Add", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = teacherinfo.TeacherId;
                cmd.Parameters.Add("@teacher_code", SqlDbType.VarChar).Value = teacherinfo.TeacherCode;
                cmd.Parameters.Add("@teacher_name", SqlDbType.VarChar).Value = teacherinfo.TeacherName;
                // MaxPeriods and OrderNo go as Int, while every other value, including the ID,
                // goes as VarChar.
                cmd.Parameters.Add("@max_periods", SqlDbType.Int).Value =teacherinfo.MaxPeriods;
                cmd.Parameters.Add("@order_no", SqlDbType.Int).Value = teacherinfo.OrderNo;
                cmd.Parameters.Add("@gender", SqlDbType.VarChar).Value = teacherinfo.Gender;
                cmd.Parameters.Add("@address", SqlDbType.VarChar).Value = teacherinfo.Address;
                cmd.Parameters.Add("@phoneno", SqlDbType.VarChar).Value =teacherinfo.Phoneno;
                cmd.Parameters.Add("@email_id", SqlDbType.VarChar).Value = teacherinfo.EmailId;
                cmd.Parameters.Add("@teacher_colour", SqlDbType.VarChar).Value =teacherinfo.TeacherColour;
                cmd.Parameters.Add("@description", SqlDbType.VarChar).Value = teacherinfo.Description;
               
                // The affected-row count is discarded, so a caller cannot tell whether a row was
                // actually inserted.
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
        /// The ExecuteNonQuery count is ignored here too, so deleting an ID that matches no row
        /// looks the same as a successful delete.
        /// </summary>
        public void TeacherDelete(string pTeacherID)
        {
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                var cmd = new SqlCommand("teacher_Delete", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherID;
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
        /// Uses the same parameter list as TeacherAdd. A value added to one procedure call usually
        /// has to be added to the other so that both stay in step with TeacherInfo.
        /// </summary>
        public void TeacherEdit(TeacherInfo teacherinfo)
        {
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                var cmd = new SqlCommand("teacher_Edit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = teacherinfo.TeacherId;
                cmd.Parameters.Add("@teacher_code", SqlDbType.VarChar).Value = teacherinfo.TeacherCode;
                cmd.Parameters.Add("@teacher_name", SqlDbType.VarChar).Value = teacherinfo.TeacherName;
                cmd.Parameters.Add("@max_periods", SqlDbType.Int).Value = teacherinfo.MaxPeriods;
                cmd.Parameters.Add("@order_no", SqlDbType.Int).Value = teacherinfo.OrderNo;
                cmd.Parameters.Add("@gender", SqlDbType.VarChar).Value = teacherinfo.Gender;
                cmd.Parameters.Add("@address", SqlDbType.VarChar).Value = teacherinfo.Address;
                cmd.Parameters.Add("@phoneno", SqlDbType.VarChar).Value = teacherinfo.Phoneno;
                cmd.Parameters.Add("@email_id", SqlDbType.VarChar).Value = teacherinfo.EmailId;
                cmd.Parameters.Add("@teacher_colour", SqlDbType.VarChar).Value = teacherinfo.TeacherColour;
                cmd.Parameters.Add("@description", SqlDbType.VarChar).Value = teacherinfo.Description;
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
        public string TeacherIdIdReturnsByCode(string pTeacherCode)
        {
            string Code = "";
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                var cmd = new SqlCommand("teacher_ReturnIdByCode", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@teacher_code", SqlDbType.VarChar).Value = pTeacherCode;
                // An unknown code gives no row, so ExecuteScalar returns null and ToString throws;
                // after the message box the caller gets the empty string from above.
                Code = cmd.ExecuteScalar().ToString();


            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return Code;
        }
        /// <summary>
        /// Always returns the TeacherInfo created below, even when no row matches, in which case
        /// its members keep their default values.
        /// </summary>
        public TeacherInfo TeacherView(string pTeacherID)
        {
            TeacherInfo TeacherInfo = new TeacherInfo();
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                var cmd = new SqlCommand("teacher_View", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherID;
                SqlDataReader sqlreader = cmd.ExecuteReader();
                // If the procedure returns several rows, each one overwrites the previous, so the
                // values of the last row win.
                while (sqlreader.Read())
                {
                    // These column names, including their spaces, must match the aliases in
                    // teacher_View's result set. A missing column makes the indexer throw
                    // IndexOutOfRangeException, which the catch below handles.
                    TeacherInfo.TeacherId = sqlreader["Teacher ID"].ToString();
                    TeacherInfo.TeacherCode = sqlreader["Teacher Code"].ToString();
                    TeacherInfo.TeacherName = sqlreader["Teacher Name"].ToString();
                    // A NULL Maximum Period or Order Number becomes an empty string, and
                    // Int32.Parse then throws FormatException. The fields assigned before that
                    // point stay filled and the rest keep their defaults.
                    TeacherInfo.MaxPeriods = Int32.Parse(sqlreader["Maximum Period"].ToString());
                    TeacherInfo.OrderNo = Int32.Parse(sqlreader["Order Number"].ToString());
                    TeacherInfo.Gender = sqlreader["Gender"].ToString();
                    TeacherInfo.Address = sqlreader["Address"].ToString();
                    TeacherInfo.Phoneno = sqlreader["Phone Number"].ToString();
                    TeacherInfo.EmailId = sqlreader["Email ID"].ToString();
                    TeacherInfo.TeacherColour = sqlreader["Teacher Colour"].ToString();
                    TeacherInfo.Description = sqlreader["Description"].ToString();
                }
                // The reader is closed before finally closes the connection. If an exception skips
                // this line, the reader is closed along with the connection.
                sqlreader.Close();


            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return TeacherInfo;
        }
        public DataTable TeacherViewAll()
        {
            DataTable dataTable = new DataTable();
            try
            {


                // Fill opens and closes a closed connection by itself. Because the connection is
                // opened here, Fill leaves it open and the finally block closes it.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                var sqldataAdapter = new SqlDataAdapter("teacher_ViewAll", sqlcon);
                sqldataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                // If Fill fails partway, the returned table may be empty or may hold only the rows
                // read before the error.
                sqldataAdapter.Fill(dataTable);


            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dataTable;
        }
        public DataTable TeacherViewAllByNames()
        {
            DataTable dataTable = new DataTable();
            try
            {


                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The flow matches TeacherViewAll; only the procedure differs, and it alone
                // decides the columns and row order of the table.
                var sqldataAdapter = new SqlDataAdapter("teacher_ViewAllByDifferntName", sqlcon);
                sqldataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqldataAdapter.Fill(dataTable);


            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dataTable;
        }
         public DataTable  TeacherViewAllByOrderNo()
        {
            DataTable dataTable = new DataTable();
            try
            {


                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                var sqldataAdapter = new SqlDataAdapter("teacher_ViewAllByOrderNo", sqlcon);
                sqldataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Any ordering by order number is produced inside teacher_ViewAllByOrderNo; the
                // DataTable keeps the rows in the sequence they arrive.
                sqldataAdapter.Fill(dataTable);


            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dataTable;
        }
         public DataTable  TeacherViewByAlphabet(string pTeacherName)
        {
            DataTable dataTable = new DataTable();
            try
            {


                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                var sqldataAdapter = new SqlDataAdapter("teacher_ViewByAlphabet", sqlcon);
                sqldataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                // The name is passed unchanged. How it is matched is left entirely to
                // teacher_ViewByAlphabet, which is the only difference from TeacherViewByName.
                sqldataAdapter.SelectCommand.Parameters.Add("@teacher_name", SqlDbType.VarChar).Value = pTeacherName;

                sqldataAdapter.Fill(dataTable);


            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dataTable;
        }
         public DataTable  TeacherViewByName(string pTeacherName)
        {
            DataTable dataTable = new DataTable();
            try
            {


                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                var sqldataAdapter = new SqlDataAdapter("teacher_ViewByName", sqlcon);
                sqldataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                // The same @teacher_name parameter as in TeacherViewByAlphabet, sent to
                // teacher_ViewByName; a null string here leaves the parameter value null.
                sqldataAdapter.SelectCommand.Parameters.Add("@teacher_name", SqlDbType.VarChar).Value = pTeacherName;
                sqldataAdapter.Fill(dataTable);


            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dataTable;
        }
        public DataTable ViewTeacherListForTeacherEdit()
        {
            DataTable dataTable = new DataTable();
            try
            {


                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Unlike the other list methods, this procedure name has no teacher_ prefix, and
                // it must match the database exactly.
                var sqldataAdapter = new SqlDataAdapter("ViewTeacherListForTeacherEdit", sqlcon);
                sqldataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqldataAdapter.Fill(dataTable);


            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dataTable;
        }
       

    }
}
