/*
 * Wraps the lab bifurcation master stored procedures and a per-division sum of lab periods on the
 * inherited sqlcon connection. Every call except ViewSumOfTotalPeriodsByDivisionId sends
 * @School_id and @Year_id taken from Captions.School.Oid and Captions.Ayear.Oid, so rows are
 * scoped to whatever Captions holds at call time. If either Captions value is null, the call fails
 * into the message box. Each method opens sqlcon if it is Closed, runs one procedure and closes
 * sqlcon in finally. On any exception it shows the text in an XtraMessageBox and returns its
 * default result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Validation;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo.DB;
using DevExpress.XtraEditors;
using DevExpress.Persistent.BaseImpl;
namespace ZalroTor.Module.TT
{
    class LabBifurcationMasterSP : DBConnections
    {
        public void LabBifurcationMasterAdd(LabBifurcationMasterInfo labbifurcationmasterinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand scmd = new SqlCommand("lab_bifurcation_master_Add", sqlcon);
                scmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                //Parameters
                scmd.Parameters.Add("@bifurcation_master_id", SqlDbType.VarChar).Value = labbifurcationmasterinfo.BifurcationMasterId;
                scmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = labbifurcationmasterinfo.DivisionId;
                scmd.Parameters.Add("@continous_periods", SqlDbType.Int).Value = labbifurcationmasterinfo.ContinuousPeriods;
                scmd.Parameters.Add("@no_of_periods", SqlDbType.Int).Value = labbifurcationmasterinfo.NoOfPeriods;                
                // School and year come from Captions, not from the info object's SchoolId and
                // AcademicYearId, so setting those properties has no effect on what is stored.
                scmd.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                scmd.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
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
        /// Deletes by master id together with the current school and year; detail rows are removed
        /// by the separate LabBifurcationDetailsSP.LabBifurcationDetailsDeleteByMasterId call.
        /// </summary>
        public void LabBifurcationMasterDelete(string pBifurcationMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand scmd = new SqlCommand("lab_bifurcation_master_Delete", sqlcon);
                scmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                scmd.Parameters.Add("@bifurcation_master_id", SqlDbType.VarChar).Value = pBifurcationMasterId;
                scmd.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                scmd.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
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
        /// Sends the same six parameters as LabBifurcationMasterAdd, so a change to the parameter
        /// list must be made in both methods.
        /// </summary>
        public void LabBifurcationMasterEdit(LabBifurcationMasterInfo labbifurcationmasterinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand scmd = new SqlCommand("lab_bifurcation_master_Edit", sqlcon);
                scmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                //Parameters
                scmd.Parameters.Add("@bifurcation_master_id", SqlDbType.VarChar).Value = labbifurcationmasterinfo.BifurcationMasterId;
                scmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = labbifurcationmasterinfo.DivisionId;
                scmd.Parameters.Add("@continous_periods", SqlDbType.Int).Value = labbifurcationmasterinfo.ContinuousPeriods;
                scmd.Parameters.Add("@no_of_periods", SqlDbType.Int).Value = labbifurcationmasterinfo.NoOfPeriods;
                scmd.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                scmd.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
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
        /// With zero rows the new object keeps null ids and 0 for both counts; with several rows
        /// the last row's values win.
        /// </summary>
        public LabBifurcationMasterInfo LabBifurcationMasterView(string pBifurcationMasterId)
        {
            LabBifurcationMasterInfo labbifurcationmasterinfo = new LabBifurcationMasterInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand scmd = new SqlCommand("lab_bifurcation_master_View", sqlcon);
                scmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();

                scmd.Parameters.Add("@bifurcation_master_id", SqlDbType.VarChar).Value = pBifurcationMasterId;
                scmd.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                scmd.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();

                SqlDataReader dr = scmd.ExecuteReader();
                // The alias "Bifucation Master ID" is read exactly as spelled, and a NULL id
                // column comes back as "".
                while (dr.Read())
                {
                    //Properties         
                    labbifurcationmasterinfo.BifurcationMasterId = dr["Bifucation Master ID"].ToString();
                    labbifurcationmasterinfo.DivisionId = dr["Division ID"].ToString();
                    // int.Parse turns text such as "4" into 4. A NULL column gives "", which
                    // throws FormatException, so the message box shows and the object is returned
                    // with only BifurcationMasterId and DivisionId set.
                    labbifurcationmasterinfo.ContinuousPeriods =int.Parse(dr["Continous Periods"].ToString());
                    labbifurcationmasterinfo.NoOfPeriods = int.Parse(dr["No of Periods"].ToString());
                }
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
            return labbifurcationmasterinfo;
        }
        /// <summary>
        /// Lists only the masters of the current school and year. Because sqlcon was opened above,
        /// Fill leaves it open and finally closes it.
        /// </summary>
        public DataTable LabBifurcationMasterViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlDataAdapter adpt = new SqlDataAdapter("lab_bifurcation_master_ViewAll", sqlcon);
                adpt.SelectCommand.CommandType = CommandType.StoredProcedure;
                adpt.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                adpt.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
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
        /// Requests the maximum id scoped by the current school and year.
        /// </summary>
        public string MaxOfBifurcationMasterId()
        {
            string pBifurcationMasterId = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand scmd = new SqlCommand("lab_bifurcation_master_MaxBifurcationMasterId", sqlcon);
                scmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();

                scmd.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                scmd.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // A NULL result becomes "" through ToString; a missing row makes ToString throw,
                // which also ends in "" after the message box.
                pBifurcationMasterId = scmd.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return pBifurcationMasterId;
        }
        /// <summary>
        /// method used to view sum of total periods by division id
        /// </summary>
        /// <param name="pDivisionId"></param>
        /// <returns></returns>
        public int ViewSumOfTotalPeriodsByDivisionId(string pDivisionId)
        {
            // Stays 0 when the procedure returns a database NULL and when any exception occurs, so
            // a result of 0 does not by itself show whether the call failed.
            int labperiods = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand scmd = new SqlCommand("ViewSumOfLabperiodsByDivision", sqlcon);
                scmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                // Only the division id is sent; unlike the other methods in this class, no school
                // or year scopes this sum.
                scmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                // The DBNull check protects int.Parse: a NULL would become "" and throw. A result
                // of 6, for example, is parsed to 6.
                if(scmd.ExecuteScalar()!=DBNull.Value)
                {
                    labperiods = int.Parse(scmd.ExecuteScalar().ToString());
                }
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
            return labperiods;
        }
    }
}
