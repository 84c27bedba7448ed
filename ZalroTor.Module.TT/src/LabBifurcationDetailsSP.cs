/*
 * Runs stored procedures for lab bifurcation detail rows: add, edit, delete by detail id or by
 * master id, a single-row view, two list views and a maximum-id query. Each method opens the
 * inherited sqlcon connection if it is closed, runs exactly one procedure and closes the
 * connection in its finally block, so no call leaves the connection open for the next. Exceptions
 * raised while running a procedure are shown in a DevExpress message box and not rethrown. The
 * caller then receives the method's starting value: nothing, a blank info object, an empty
 * DataTable or an empty string.
 */
using System;
using ZalroTor.Module.TT;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using System.Data;


namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Every method reads and writes the same sqlcon field from the base class, so calls on one
    /// instance share one connection and run one after another.
    /// </summary>
    class LabBifurcationDetailsSP : DBConnections
    {
        /// <summary>
        /// Inserts one detail row by sending all six info properties as VarChar parameters; the
        /// detail id comes from the info object and is not generated here.
        /// </summary>
        public void LabBifurcationDetailsAdd(LabBifurcationDetailsInfo labbifurcationdetailsinfo)
        {
            try
            {
                #region Section using stored procedure
                // Opening only when the state is Closed lets the method work whether or not the
                // shared connection is already open, and the finally block closes it either way.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("lab_bifurcation_details_Add", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                
                // If a property is null, ADO.NET does not send that parameter, so the procedure's
                // own default applies or the call fails and the error is shown.
                cmd.Parameters.Add("@bifurcation_details_id", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.BifurcationDetailsId;
                cmd.Parameters.Add("@bifurcation_master_id", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.BifurcationMasterId;
                cmd.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.LabDivisionId;
                cmd.Parameters.Add("@subject_id", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.SubjectId;
                cmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.TeacherId;
                cmd.Parameters.Add("@description", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.Description;
                cmd.ExecuteNonQuery();
                #endregion
            }
            catch (Exception ex)
            {
                // ex.ToString includes the stack trace; because the exception is not rethrown, the
                // method returns normally after both success and failure.
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs after both success and failure, so the connection is closed again before
                // control returns to the caller.
                sqlcon.Close();
            }
        }


        /// <summary>
        /// Sends only the detail id to lab_bifurcation_details_Delete; what happens when no row has
        /// that id is decided inside the procedure.
        /// </summary>
        public void LabBifurcationDetailsDelete(string pBifurcationDetailsId)
        {
            try
            {
                #region Section using stored procedure
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("lab_bifurcation_details_Delete", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                cmd.Parameters.Add("@bifurcation_details_id", SqlDbType.VarChar).Value = pBifurcationDetailsId;
                cmd.ExecuteNonQuery();
                #endregion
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
        /// Filters by master id instead of detail id, so one call can reach every detail row that
        /// belongs to one bifurcation master.
        /// </summary>
        public void LabBifurcationDetailsDeleteByMasterId(string pBifurcationMasterId)
        {
            try
            {
                #region Section using stored procedure
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("lab_bifurcation_details_DeleteByMasterID", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                cmd.Parameters.Add("@bifurcation_master_id", SqlDbType.VarChar).Value = pBifurcationMasterId;
                cmd.ExecuteNonQuery();
                #endregion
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
        /// Uses exactly the same six parameters, names and types as the add method, so a change to
        /// the detail fields needs both parameter lists updated together.
        /// </summary>
        public void LabBifurcationDetailsEdit(LabBifurcationDetailsInfo labbifurcationdetailsinfo)
        {
            try
            {
                #region Section using stored procedure
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("lab_bifurcation_details_Edit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                cmd.Parameters.Add("@bifurcation_details_id", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.BifurcationDetailsId;
                cmd.Parameters.Add("@bifurcation_master_id", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.BifurcationMasterId;
                cmd.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.LabDivisionId;
                cmd.Parameters.Add("@subject_id", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.SubjectId;
                cmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.TeacherId;
                cmd.Parameters.Add("@description", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.Description;
                cmd.ExecuteNonQuery();
                #endregion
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
        /// Fills a new info object from the procedure's result; if no row comes back, the caller
        /// gets that object with its default property values rather than null.
        /// </summary>
        public LabBifurcationDetailsInfo LabBifurcationDetailsView(string pBifurcationDetailsId)
        {
            LabBifurcationDetailsInfo labbifurcationdetailsinfo = new LabBifurcationDetailsInfo();
            try
            {
                #region Section using stored procedure
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("lab_bifurcation_details_View", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                cmd.Parameters.Add("@bifurcation_details_id", SqlDbType.VarChar).Value = pBifurcationDetailsId;

                // The reader is created on the open connection and must be read before the finally
                // block closes it.
                SqlDataReader rdr = cmd.ExecuteReader();
                // Every row overwrites the same object, so if the procedure returned two rows, the
                // second row's values would be the ones returned.
                while (rdr.Read())
                {
                    // Columns are looked up by their spaced alias names, so the procedure must
                    // return exactly these names; a NULL column becomes an empty string through
                    // DBNull.ToString.
                    labbifurcationdetailsinfo.BifurcationDetailsId = rdr["Bifurcation Details Id"].ToString();
                    labbifurcationdetailsinfo.BifurcationMasterId = rdr["Bifurcation Master Id"].ToString();
                    labbifurcationdetailsinfo.LabDivisionId = rdr["Lab Division Id"].ToString();
                    labbifurcationdetailsinfo.SubjectId = rdr["Subject Id"].ToString();
                    labbifurcationdetailsinfo.TeacherId = rdr["Teacher Id"].ToString();
                    labbifurcationdetailsinfo.Description = rdr["Description"].ToString();
                }
                // Closed on the success path only; on an exception the finally block still closes
                // the connection underneath it.
                rdr.Close();
                #endregion
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return labbifurcationdetailsinfo;
        }


        /// <summary>
        /// Returns the rows and columns produced by lab_bifurcation_details_ViewAll; anything bound
        /// to this table depends on the column names that procedure returns.
        /// </summary>
        public DataTable LabBifurcationDetailsViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                #region Section using stored procedure
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // The adapter uses the already opened sqlcon, so Fill runs on that connection, and
                // the finally block closes it afterwards.
                SqlDataAdapter da = new SqlDataAdapter("lab_bifurcation_details_ViewAll", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                
                da.Fill(dt);

                #endregion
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


        /// <summary>
        /// Loads only the details of one master through a procedure with a different naming
        /// pattern; on failure the empty table created above is returned.
        /// </summary>
        public DataTable LabBifurcationDetailsViewByMasterId(string pBifurcationMasterId)
        {
            DataTable dt = new DataTable();
            try
            {
                #region Section using stored procedure
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter da = new SqlDataAdapter("ViewAllLabBifurcationDetailsByMasterId", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.Parameters.Add("@bifurcation_master_id", SqlDbType.VarChar).Value = pBifurcationMasterId;
                da.Fill(dt);

                #endregion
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


        /// <summary>
        /// Returns the text form of the single value produced by
        /// lab_bifurcation_details_MaxBifurcationDetailsId, or an empty string when the call fails.
        /// </summary>
        public string MaxOfBifurcationDetailsId()
        {
            string maxid = "";
            try
            {
                #region Section using stored procedure

                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("lab_bifurcation_details_MaxBifurcationDetailsId", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;


                // With no result row, ExecuteScalar yields null and ToString throws, so the error
                // is shown and maxid stays empty; a NULL value instead becomes an empty string
                // without any error.
                maxid = cmd.ExecuteScalar().ToString();

                #endregion
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return maxid;
        }


    }
}
