/*
 * Wraps the combined_teacher_class_master stored procedures as add, edit, delete, single-record
 * view, list and maximum-id calls over the sqlcon connection inherited from DBConnections. Each
 * method opens that connection only when it is closed, runs one procedure and closes it again in
 * finally, so every call leaves the connection closed and the methods can be called in any order.
 * Exceptions are caught, shown in an XtraMessageBox and not rethrown, so the caller gets a default
 * result instead: an empty info object, an empty table or an empty string.
 */
using System;
using DevExpress.Xpo;
using System.Data.SqlClient;
using System.Data;
using System.Data.SqlTypes;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    class CombinedTeacherClassMasterSP : DBConnections
    {
        /// <summary>
        /// Sends CombinedMasterId as VarChar and NoOfPeriods as Int. With no size given, the
        /// VarChar length is taken from the value. A null CombinedMasterId leaves the parameter
        /// unsupplied, and the resulting SQL error only reaches the message box.
        /// </summary>
        public void CombinedTeacherClassMasterAdd(CombinedTeacherClassMasterInfo combinedteacherclassmasterinfo)
        {
            try
            {
                // SqlConnection.Open throws if the connection is already open, so it is called
                // only in the Closed state.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdTCMAdd = new SqlCommand("combined_teacher_class_master_Add", sqlcon);
                cmdTCMAdd.CommandType = CommandType.StoredProcedure;
                SqlParameter rc = new SqlParameter();
                cmdTCMAdd.Parameters.Add("@combined_master_id", SqlDbType.VarChar).Value = combinedteacherclassmasterinfo.CombinedMasterId;
                cmdTCMAdd.Parameters.Add("@no_of_periods", SqlDbType.Int).Value = combinedteacherclassmasterinfo.NoOfPeriods;
                cmdTCMAdd.ExecuteNonQuery();
            }
            catch (Exception Ex1)
            {
                XtraMessageBox.Show(Ex1.ToString());

            }
            finally
            {
                // Runs after success and after a caught error alike, so this method always ends
                // with the connection closed.
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Removes by combined master id alone, and the affected-row count from ExecuteNonQuery is
        /// discarded.
        /// </summary>
        public void CombinedTeacherClassMasterDelete(string pCombinedMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdTCMDelete = new SqlCommand("combined_teacher_class_master_Delete", sqlcon);
                cmdTCMDelete.CommandType = CommandType.StoredProcedure;
                SqlParameter rc = new SqlParameter();
                cmdTCMDelete.Parameters.Add("@combined_master_id", SqlDbType.VarChar).Value = pCombinedMasterId;
                cmdTCMDelete.ExecuteNonQuery();
            }
            catch (Exception Ex1)
            {
                XtraMessageBox.Show(Ex1.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Passes the same two parameters as CombinedTeacherClassMasterAdd and differs only in the
        /// procedure it runs.
        /// </summary>
        public void CombinedTeacherClassMasterEdit(CombinedTeacherClassMasterInfo combinedteacherclassmasterinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdTCMEdit = new SqlCommand("combined_teacher_class_master_Edit", sqlcon);
                cmdTCMEdit.CommandType = CommandType.StoredProcedure;
                SqlParameter rc = new SqlParameter();
                cmdTCMEdit.Parameters.Add("@combined_master_id", SqlDbType.VarChar).Value = combinedteacherclassmasterinfo.CombinedMasterId;
                cmdTCMEdit.Parameters.Add("@no_of_periods", SqlDbType.Int).Value = combinedteacherclassmasterinfo.NoOfPeriods;
                cmdTCMEdit.ExecuteNonQuery();
            }
            catch (Exception Ex1)
            {
                XtraMessageBox.Show(Ex1.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Fills a new info object from the columns "Combined Master Id" and "No Of Periods", which
        /// must match the procedure's result names exactly. With no rows the object keeps its
        /// defaults, and with several rows each one overwrites the last, so the final row wins.
        /// </summary>
        public CombinedTeacherClassMasterInfo CombinedTeacherClassMasterView(string pCombinedMasterId)
        {
            CombinedTeacherClassMasterInfo tcvtcm = new CombinedTeacherClassMasterInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdTCMView = new SqlCommand("combined_teacher_class_master_View", sqlcon);
                cmdTCMView.CommandType = CommandType.StoredProcedure;
                SqlParameter rc = new SqlParameter();
                cmdTCMView.Parameters.Add("@combined_master_id", SqlDbType.VarChar).Value = pCombinedMasterId;
                SqlDataReader DR = cmdTCMView.ExecuteReader();
                while (DR.Read())
                {
                    tcvtcm.CombinedMasterId = DR["Combined Master Id"].ToString();
                    // The value is parsed through its text form: 6 becomes "6" and parses back to
                    // 6. A database NULL becomes an empty string, Int32.Parse throws, and the
                    // object is returned with only CombinedMasterId set.
                    tcvtcm.NoOfPeriods = Int32.Parse(DR["No Of Periods"].ToString());
                
                }
                DR.Close();
            }
            catch (Exception Ex1)
            {
                XtraMessageBox.Show(Ex1.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

            return tcvtcm;
        }
        public DataTable CombinedTeacherClassMasterViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter adp = new SqlDataAdapter("combined_teacher_class_master_ViewAll", sqlcon);
                adp.SelectCommand.CommandType = CommandType.StoredProcedure;
                adp.Fill(dt);
            }
            catch (Exception Ex1)
            {
                XtraMessageBox.Show(Ex1.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Returns the single scalar as text, and a database NULL converts to an empty string. If
        /// no row comes back, ExecuteScalar gives null and the ToString call throws. The message
        /// box then shows, and the initial empty string is returned.
        /// </summary>
        public string MaxOfCombinedMasterId()
        {
            string strMTCMID = "";

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdMTCMID = new SqlCommand("combined_teacher_class_master_MaxCombinedMaterId", sqlcon);

                cmdMTCMID.CommandType = CommandType.StoredProcedure;
                strMTCMID = cmdMTCMID.ExecuteScalar().ToString();
            }
            catch (Exception Ex1)
            {
                XtraMessageBox.Show(Ex1.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

            return strMTCMID;
        }
    }

}
