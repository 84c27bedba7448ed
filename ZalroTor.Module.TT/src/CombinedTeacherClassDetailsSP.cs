/*
 * Wraps stored procedures for combined teacher-class detail rows: insert, edit, delete by detail
 * id or by master id, fetch one row, fetch lists, and read a maximum id. Every method shares the
 * inherited sqlcon connection, opens it only when it is Closed, runs one procedure, and closes it
 * again in finally, so each call stands alone. No exception reaches the caller; each is shown in a
 * DevExpress message box and the method returns its starting value, such as a blank info object,
 * an empty DataTable or an empty string. All parameters are sent as VarChar.
 */
#region USING_DIRECTIVES

using System;
using System.Data;
using System.Data.SqlClient;

#endregion

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Holds no state of its own beyond the sqlcon connection from DBConnections, which every
    /// method both opens and closes.
    /// </summary>
    class CombinedTeacherClassDetailsSP : DBConnections
    {

        /// <summary>
        /// Sends all six fields, including CombinedDetailsId, so the id is not generated here and
        /// must be set on the info object before the call.
        /// </summary>
        public void CombinedTeacherClassDetailsAdd(CombinedTeacherClassDetailsInfo combinedteacherclassdetailsinfo)
        {
            try
            {
                // Opening only when Closed avoids the InvalidOperationException that Open throws
                // on a connection that is already open.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("combined_teacher_class_details_Add", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();

                cmd.Parameters.Add("@combined_details_id", System.Data.SqlDbType.VarChar).Value = combinedteacherclassdetailsinfo.CombinedDetailsId;
                cmd.Parameters.Add("@combined_master_id", System.Data.SqlDbType.VarChar).Value = combinedteacherclassdetailsinfo.CombinedMasterId;
                cmd.Parameters.Add("@division_id", System.Data.SqlDbType.VarChar).Value = combinedteacherclassdetailsinfo.DivisionId;
                cmd.Parameters.Add("@teacher_id", System.Data.SqlDbType.VarChar).Value = combinedteacherclassdetailsinfo.TeacherId;
                cmd.Parameters.Add("@subject_id", System.Data.SqlDbType.VarChar).Value = combinedteacherclassdetailsinfo.SubjectId;
                cmd.Parameters.Add("@description", System.Data.SqlDbType.VarChar).Value = combinedteacherclassdetailsinfo.Description;

                // The affected-row count is discarded, so the caller learns nothing unless SQL
                // Server raises an error, which lands in the catch below.
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The exception is shown with its full text and stack trace and then swallowed, so
                // the caller cannot tell success from failure.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                // Closing in finally runs on both paths, which leaves the connection Closed so the
                // next method's check reopens it.
                sqlcon.Close();
            }
        }




        /// <summary>
        /// Removes one detail row, matched on the detail id alone.
        /// </summary>
        public void CombinedTeacherClassDetailsDelete(string pCombinedDetailsId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("combined_teacher_class_details_Delete", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                cmd.Parameters.Add("@combined_details_id", System.Data.SqlDbType.VarChar).Value = pCombinedDetailsId;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }

        public void CombinedTeacherClassDetailsDeleteByCombinedMaster(string pCombinedMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("combined_teacher_class_details_DeleteByCombinedMasterId", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                cmd.Parameters.Add("@combined_master_id", System.Data.SqlDbType.VarChar).Value = pCombinedMasterId;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }





        /// <summary>
        /// Sends the same six parameters in the same order as the insert; only the procedure name
        /// differs.
        /// </summary>
        public void CombinedTeacherClassDetailsEdit(CombinedTeacherClassDetailsInfo combinedteacherclassdetailsinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("combined_teacher_class_details_Edit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();

                cmd.Parameters.Add("@combined_details_id", System.Data.SqlDbType.VarChar).Value = combinedteacherclassdetailsinfo.CombinedDetailsId;
                cmd.Parameters.Add("@combined_master_id", System.Data.SqlDbType.VarChar).Value = combinedteacherclassdetailsinfo.CombinedMasterId;
                cmd.Parameters.Add("@division_id", System.Data.SqlDbType.VarChar).Value = combinedteacherclassdetailsinfo.DivisionId;
                cmd.Parameters.Add("@teacher_id", System.Data.SqlDbType.VarChar).Value = combinedteacherclassdetailsinfo.TeacherId;
                cmd.Parameters.Add("@subject_id", System.Data.SqlDbType.VarChar).Value = combinedteacherclassdetailsinfo.SubjectId;
                cmd.Parameters.Add("@description", System.Data.SqlDbType.VarChar).Value = combinedteacherclassdetailsinfo.Description;

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }




        /// <summary>
        /// Always returns a new info object; when no row matches or an error occurs, its properties
        /// stay as the constructor left them, so "not found" and "blank row" look alike to the
        /// caller.
        /// </summary>
        public CombinedTeacherClassDetailsInfo CombinedTeacherClassDetailsView(string pCombinedDetailsId)
        {
            CombinedTeacherClassDetailsInfo combinedteacherclassdetailsinfo = new CombinedTeacherClassDetailsInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("combined_teacher_class_details_View", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();

                cmd.Parameters.Add("@combined_details_id", System.Data.SqlDbType.VarChar).Value = pCombinedDetailsId;
                SqlDataReader dr = cmd.ExecuteReader();

                // If several rows come back, each overwrites the fields set by the one before, so
                // the last row wins.
                while (dr.Read())
                {
                    // These column names, spaces included, must match the procedure's result set;
                    // a missing one makes the indexer throw, the catch shows it, and earlier
                    // fields stay filled. A NULL column becomes an empty string, since
                    // DBNull.ToString returns one.
                    combinedteacherclassdetailsinfo.CombinedDetailsId = dr["Combined Details Id"].ToString();
                    combinedteacherclassdetailsinfo.CombinedMasterId = dr["Combined Master Id"].ToString();
                    combinedteacherclassdetailsinfo.DivisionId = dr["Division Id"].ToString();
                    combinedteacherclassdetailsinfo.TeacherId = dr["Teacher Id"].ToString();
                    combinedteacherclassdetailsinfo.SubjectId = dr["Subject Id"].ToString();
                    combinedteacherclassdetailsinfo.Description = dr["Description"].ToString();
                }
                // On the error path the reader is not closed here, but closing the connection in
                // finally ends it too.
                dr.Close();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

            return combinedteacherclassdetailsinfo;
        }

        /// <summary>
        /// The connection is already open when Fill runs, so the adapter leaves it open and the
        /// finally block closes it.
        /// </summary>
        public DataTable CombinedTeacherClassDetailsViewAll()
        {
            // Returned with no rows if the procedure fails before filling it.
            DataTable ds = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter adapter = new SqlDataAdapter("combined_teacher_class_details_ViewAll", sqlcon);
                adapter.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;

                adapter.Fill(ds);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return ds;
        }

        /// <summary>
        /// Lists the detail rows for one master through a procedure whose name does not follow the
        /// combined_teacher_class_details_ prefix used elsewhere.
        /// </summary>
        public DataTable CombinedTeacherClassDetailsViewByCombinedMasterId(string pCombinedMasterId)
        {
            DataTable ds = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter adapter = new SqlDataAdapter("ViewCombinedDetailsByCombinedMasterId", sqlcon);
                adapter.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                adapter.SelectCommand.Parameters.Add("@combined_master_id", System.Data.SqlDbType.VarChar).Value = pCombinedMasterId;
                adapter.Fill(ds);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return ds;
        }

        /// <summary>
        /// ExecuteScalar yields the first column of the first row; a SQL NULL comes back as DBNull,
        /// whose ToString gives an empty string, while no row at all gives null, which throws on
        /// ToString and is caught.
        /// </summary>
        public string MaxOfCombinedDetailsId()
        {
            string strMaxCode = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("combined_teacher_class_details_MaxCombinedDetailsId", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                strMaxCode = cmd.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            // Any failure leaves this as an empty string, so a caller that parses it as a number
            // must check for that first.
            return strMaxCode;
        }
    }
}
