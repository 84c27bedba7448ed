/*
 * Wraps the subject stored procedures on the SQL Server connection sqlcon inherited from
 * DBConnections, with one method per procedure for duplicate checks, id lookups, add, edit,
 * delete, single and list views, and two reports. Each method opens sqlcon only if it is closed
 * and runs its command. It then closes sqlcon in a finally block, even when the connection was
 * already open on entry. Callers therefore cannot hold the connection open across several calls.
 * Errors never reach the caller: each is shown in a DevExpress message box and a default is
 * returned, such as false, an empty string, an empty SubjectInfo or an empty DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    class SubjectSP : DBConnections
    {
        #region SubjectDuplicationCheck
        /// <summary>
        /// Returns true when subject_DuplicationCode yields any first-column value for pCode. It
        /// returns false when the procedure yields no rows or when any error occurs, so a failed
        /// check reads the same as "not a duplicate".
        /// </summary>
        public bool CheckDuplicateSubjectCode(string pCode)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("subject_DuplicationCode", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                cmd.Parameters.Add("@subject_code", SqlDbType.VarChar).Value = pCode;
                // ExecuteScalar gives null only when there is no row; a row whose first column is
                // SQL NULL comes back as DBNull, which is not null and so still counts as a
                // duplicate.
                if (cmd.ExecuteScalar() != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs even after the return statements above, so the connection is closed before
                // the boolean reaches the caller.
                sqlcon.Close();
            }
            return false;
        }
        #endregion
        #region MaxOfSubjectId
        /// <summary>
        /// Returns the scalar from subject_MaxSubjectID as text. It returns "" if the call fails.
        /// If the scalar is null, ToString throws, the catch shows the message, and "" is still
        /// returned.
        /// </summary>
        public string MaxOfSubjectId()
        {
            string str = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("subject_MaxSubjectID", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                str = (cmd.ExecuteScalar()).ToString();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return str;
        }
        #endregion
        #region AddNewSubject
        /// <summary>
        /// Sends all six SubjectInfo values as VarChar parameters to subject_Add, including
        /// Priority and SubjectColour. The caller receives no row count or success flag, so a
        /// failed insert is only visible through the message box.
        /// </summary>
        public void SubjectAdd(SubjectInfo subjectinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("subject_Add", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                cmd.Parameters.Add("@subject_id", SqlDbType.VarChar).Value = subjectinfo.SubjectId;
                cmd.Parameters.Add("@subject_code", SqlDbType.VarChar).Value = subjectinfo.SubjectCode;
                cmd.Parameters.Add("@subject_name", SqlDbType.VarChar).Value = subjectinfo.SubjectName;
                cmd.Parameters.Add("@priority", SqlDbType.VarChar).Value = subjectinfo.Priority;
                cmd.Parameters.Add("@subject_colour", SqlDbType.VarChar).Value = subjectinfo.SubjectColour;
                cmd.Parameters.Add("@description", SqlDbType.VarChar).Value = subjectinfo.Description;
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
        #endregion
        #region DeleteSubject
        /// <summary>
        /// Deletes by id via subject_Delete; an id that matches nothing raises no error here, since
        /// the affected row count is discarded.
        /// </summary>
        public void SubjectDelete(string pSubjectId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("subject_Delete", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                cmd.Parameters.Add("@subject_id", SqlDbType.VarChar).Value = pSubjectId;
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
        #endregion
        #region EditSubject
        /// <summary>
        /// Passes the same six parameters as SubjectAdd to subject_Edit, with SubjectId identifying
        /// the row to change.
        /// </summary>
        public void SubjectEdit(SubjectInfo subjectinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("subject_Edit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                cmd.Parameters.Add("@subject_id", SqlDbType.VarChar).Value = subjectinfo.SubjectId;
                cmd.Parameters.Add("@subject_code", SqlDbType.VarChar).Value = subjectinfo.SubjectCode;
                cmd.Parameters.Add("@subject_name", SqlDbType.VarChar).Value = subjectinfo.SubjectName;
                cmd.Parameters.Add("@priority", SqlDbType.VarChar).Value = subjectinfo.Priority;
                cmd.Parameters.Add("@subject_colour", SqlDbType.VarChar).Value = subjectinfo.SubjectColour;
                cmd.Parameters.Add("@description", SqlDbType.VarChar).Value = subjectinfo.Description;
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
        #endregion
        #region SubjectGetsId
        /// <summary>
        /// Looks up a subject id from its code. When no row matches, the null scalar makes ToString
        /// throw, the message box appears and the method returns "".
        /// </summary>
        public string SubjectReturnsId(string pSubjectCode)
        {
            string str = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("subject_ReturnIdByCode", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                cmd.Parameters.Add("@subject_code", SqlDbType.VarChar).Value = pSubjectCode;
                str = (cmd.ExecuteScalar()).ToString();

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return str;
        }
        #endregion
        #region ViewSubject
        /// <summary>
        /// Always returns a SubjectInfo object, never null; if the id matches no row or the query
        /// fails, its properties keep their defaults.
        /// </summary>
        public SubjectInfo SubjectView(string pSubjectId)
        {
            SubjectInfo subjectInfo = new SubjectInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("subject_View", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                cmd.Parameters.Add("@subject_id", SqlDbType.VarChar).Value = pSubjectId;
                SqlDataReader dr = cmd.ExecuteReader();
                // If the procedure returns several rows, each pass overwrites the properties, so
                // the last row's values are the ones returned.
                while (dr.Read())
                {
                    // Column names must match the result set exactly, spaces included; a missing
                    // column throws IndexOutOfRangeException, which the catch reports.
                    subjectInfo.SubjectId = dr["Subject ID"].ToString();
                    subjectInfo.SubjectCode = dr["Subject Code"].ToString();
                    subjectInfo.SubjectName = dr["Subject Name"].ToString();
                    subjectInfo.Priority = dr["Priority"].ToString();
                    subjectInfo.SubjectColour = dr["Subject Colour"].ToString();
                    subjectInfo.Description = dr["Description"].ToString();
                }
                // Closes the reader before the finally block closes the connection; on an
                // exception this line is skipped.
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
            return subjectInfo;
        }
        #endregion
        #region ShowAllSubject
        /// <summary>
        /// Fills a fresh DataTable with every row subject_ViewAll returns. On failure the table
        /// comes back empty, or partly filled if Fill had already loaded rows.
        /// </summary>
        public DataTable SubjectViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter da = new SqlDataAdapter("subject_ViewAll", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Because sqlcon is already open, Fill leaves it open, and the finally block
                // closes it.
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        #endregion
        #region viewSubjectbyAlphabet
        public DataTable SubjectViewByAlphabet(string pSubjectname)
        {
            DataTable Dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("subject_ViewByALphabet", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                sda.SelectCommand.Parameters.Add("@subject_name", SqlDbType.VarChar).Value = pSubjectname;
                sda.Fill(Dt); //load datatable with selected info
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return Dt;
        }
        #endregion
        #region Show Report
        #region ViewReportSubjectWiseTeacher
        /// <summary>
        /// Returns the ViewReportSubjectWiseTeacher result for one room id, or an empty table on
        /// error, ready to bind to a report or grid.
        /// </summary>
        public DataTable ViewReportSubjectWiseTeacher(string pRoomId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter da = new SqlDataAdapter("ViewReportSubjectWiseTeacher", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.Parameters.Add("@room_id", SqlDbType.VarChar).Value = pRoomId;
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        #endregion
        #region ViewReportTeacherBySubject
        /// <summary>
        /// Narrows the report to one room and one subject code; both values go in as VarChar, and
        /// null is passed as is rather than converted to DBNull.
        /// </summary>
        public DataTable ViewReportTeacherBySubject(string pRoomId, string pSubCode)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter da = new SqlDataAdapter("ViewReportTeacherBySubject", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.Parameters.Add("@room_id", SqlDbType.VarChar).Value = pRoomId;
                da.SelectCommand.Parameters.Add("@subject_code", SqlDbType.VarChar).Value = pSubCode;
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        #endregion
        #endregion        
    }
}
