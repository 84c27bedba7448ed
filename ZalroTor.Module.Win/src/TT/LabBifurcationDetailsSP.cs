/*
 * Wraps the lab bifurcation details stored procedures on the inherited sqlcon connection: insert,
 * update, delete by details id or by master id, a single-row read, a full listing, a per-master
 * listing and a max-id query. Each method follows the same steps: open sqlcon if it is Closed,
 * build a StoredProcedure command with VarChar parameters, execute it, and close sqlcon in
 * finally, so the connection is closed when every call returns. Any exception is caught and its
 * full text is shown in an XtraMessageBox. The method then returns its default result instead of
 * throwing, so a caller gets an empty object, an empty table or "" on failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Validation;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo.DB;
using DevExpress.XtraEditors;
namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Every method opens and closes the same inherited sqlcon, and none of them sends a school or
    /// year value, unlike LabBifurcationMasterSP.
    /// </summary>
    class LabBifurcationDetailsSP : DBConnections
    {
        /// <summary>
        /// Sends all six LabBifurcationDetailsInfo string properties, including
        /// BifurcationDetailsId, so the id of the new row is supplied by the caller and not
        /// generated here.
        /// </summary>
        public void LabBifurcationDetailsAdd(LabBifurcationDetailsInfo labbifurcationdetailsinfo)
        {
            try
            {
                // Opening only when Closed lets the method reuse sqlcon as it finds it; the
                // finally block closes it again whatever the outcome.
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand scmd = new SqlCommand("lab_bifurcation_details_Add", sqlcon);
                scmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                //Parameters

                scmd.Parameters.Add("@bifurcation_details_id", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.BifurcationDetailsId;
                // Property values are assigned as they are; unlike RoomCategorySP, null properties
                // are not replaced with DBNull.Value.
                scmd.Parameters.Add("@bifurcation_master_id", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.BifurcationMasterId;
                scmd.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.LabDivisionId;
                scmd.Parameters.Add("@subject_id", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.SubjectId;
                scmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.TeacherId;
                scmd.Parameters.Add("@description", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.Description;


                scmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                // The failure is shown to the user and swallowed, so the caller gets no sign that
                // the insert did not happen.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

        }
        /// <summary>
        /// Passes only the details id to lab_bifurcation_details_Delete.
        /// </summary>
        public void LabBifurcationDetailsDelete(string pBifurcationDetailsId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand scmd = new SqlCommand("lab_bifurcation_details_Delete", sqlcon);
                scmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();

                scmd.Parameters.Add("@bifurcation_details_id", SqlDbType.VarChar).Value = pBifurcationDetailsId;

                scmd.ExecuteNonQuery();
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
        /// Passes only the master id to lab_bifurcation_details_DeleteByMasterID, so that procedure
        /// decides which detail rows are removed; it is a separate call from
        /// LabBifurcationMasterSP.LabBifurcationMasterDelete.
        /// </summary>
        public void LabBifurcationDetailsDeleteByMasterId(string pBifurcationMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand scmd = new SqlCommand("lab_bifurcation_details_DeleteByMasterID", sqlcon);
                scmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();

                scmd.Parameters.Add("@bifurcation_master_id", SqlDbType.VarChar).Value = pBifurcationMasterId;

                scmd.ExecuteNonQuery();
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
        /// Sends the same six parameters as LabBifurcationDetailsAdd, so a change to the parameter
        /// list must be made in both methods.
        /// </summary>
        public void LabBifurcationDetailsEdit(LabBifurcationDetailsInfo labbifurcationdetailsinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand scmd = new SqlCommand("lab_bifurcation_details_Edit", sqlcon);
                scmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                //Parameters


                scmd.Parameters.Add("@bifurcation_details_id", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.BifurcationDetailsId;
                scmd.Parameters.Add("@bifurcation_master_id", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.BifurcationMasterId;
                scmd.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.LabDivisionId;
                scmd.Parameters.Add("@subject_id", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.SubjectId;
                scmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.TeacherId;
                scmd.Parameters.Add("@description", SqlDbType.VarChar).Value = labbifurcationdetailsinfo.Description;

                scmd.ExecuteNonQuery();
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
        /// Returns a new info object even when nothing matches. With zero rows every property stays
        /// null, and with several rows the loop overwrites the fields, so the last row's values
        /// win.
        /// </summary>
        public LabBifurcationDetailsInfo LabBifurcationDetailsView(string pBifurcationDetailsId)
        {
            LabBifurcationDetailsInfo labbifurcationdetailsinfo = new LabBifurcationDetailsInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand scmd = new SqlCommand("lab_bifurcation_details_View", sqlcon);
                scmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();

                scmd.Parameters.Add("@bifurcation_details_id", SqlDbType.VarChar).Value = pBifurcationDetailsId;                                
                SqlDataReader dr = scmd.ExecuteReader();
                // Columns are read by their result-set aliases, which contain spaces, such as
                // "Bifurcation Details Id". A renamed alias makes the indexer throw, the message
                // box appears, and the partly filled object is returned.
                while (dr.Read())
                {
                    //Properties         
                    labbifurcationdetailsinfo.BifurcationDetailsId = dr["Bifurcation Details Id"].ToString();
                    // ToString on a DBNull column yields "", so a NULL database value arrives as
                    // an empty string, not as null.
                    labbifurcationdetailsinfo.BifurcationMasterId = dr["Bifurcation Master Id"].ToString();
                    labbifurcationdetailsinfo.LabDivisionId = dr["Lab Division Id"].ToString();
                    labbifurcationdetailsinfo.SubjectId = dr["Subject Id"].ToString();
                    labbifurcationdetailsinfo.TeacherId = dr["Teacher Id"].ToString();
                    labbifurcationdetailsinfo.Description = dr["Description"].ToString();
                }
                // The reader is closed before the finally block closes sqlcon.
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
            return labbifurcationdetailsinfo;
        }
        /// <summary>
        /// Fills a DataTable from lab_bifurcation_details_ViewAll with no filter parameters; on
        /// failure the returned table is empty and has no columns.
        /// </summary>
        public DataTable LabBifurcationDetailsViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
               // sqlcon is opened before Fill, so Fill leaves it open, and the finally block is
               // what closes it.
               if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
               SqlDataAdapter adpt = new SqlDataAdapter("lab_bifurcation_details_ViewAll", sqlcon);
               adpt.SelectCommand.CommandType = CommandType.StoredProcedure;
               adpt.Fill(dt);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
               sqlcon.Close();
            }
            return dt;
        }

        /// <summary>
        /// Lists the detail rows for one master through ViewAllLabBifurcationDetailsByMasterId;
        /// this procedure name does not follow the lab_bifurcation_details_ prefix used by the
        /// other calls in this class.
        /// </summary>
        public DataTable LabBifurcationDetailsViewByMasterId(string pBifurcationMasterId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlDataAdapter adpt = new SqlDataAdapter("ViewAllLabBifurcationDetailsByMasterId", sqlcon);
                adpt.SelectCommand.CommandType = CommandType.StoredProcedure;
                adpt.SelectCommand.Parameters.Add("@bifurcation_master_id", SqlDbType.VarChar).Value = pBifurcationMasterId;
                adpt.Fill(dt);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        /// <summary>
        /// Returns the scalar from lab_bifurcation_details_MaxBifurcationDetailsId as text, with no
        /// parameters sent.
        /// </summary>
        public string MaxOfBifurcationDetailsId()
        {
            string pBifurcationDetailsId = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand scmd = new SqlCommand("lab_bifurcation_details_MaxBifurcationDetailsId", sqlcon);
                scmd.CommandType = CommandType.StoredProcedure;
                // A database NULL becomes "" through ToString. If the procedure returns no row,
                // ExecuteScalar gives null and ToString throws, so the message box shows and "" is
                // returned as well.
                pBifurcationDetailsId = scmd.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return pBifurcationDetailsId;
        }
    }
}
