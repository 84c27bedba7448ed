/*
 * Wraps the lab bifurcation stored procedures: add, delete, edit, fetch one, fetch all, read the
 * highest id, and total the lab periods for a division. Each method opens the inherited sqlcon
 * only if it is closed, calls a procedure by name with typed parameters, and closes the connection
 * in finally. Exceptions never reach the caller. Their text is shown in an XtraMessageBox and the
 * method returns its default: a fresh info object, an empty DataTable, an empty string or 0.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    class LabBifurcationMasterSP : DBConnections
    {
        public void LabBifurcationMasterAdd(LabBifurcationMasterInfo labbifurcationmasterinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Parameter names, including the spelling @continous_periods, must match the
                // procedure's declared parameters exactly, or SQL Server rejects the call.
                SqlCommand SqlCmd = new SqlCommand("lab_bifurcation_master_Add", sqlcon);
                SqlCmd.CommandType = CommandType.StoredProcedure;
                SqlParameter SqlPara = new SqlParameter();
                SqlCmd.Parameters.Add("@bifurcation_master_id", SqlDbType.VarChar).Value = labbifurcationmasterinfo.BifurcationMasterId;
                SqlCmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = labbifurcationmasterinfo.DivisionId;
                SqlCmd.Parameters.Add("@continous_periods", SqlDbType.Int).Value = labbifurcationmasterinfo.ContinuousPeriods;
                SqlCmd.Parameters.Add("@no_of_periods", SqlDbType.Int).Value = labbifurcationmasterinfo.NoOfPeriods;

                // Any SQL error here is shown to the user and swallowed, so the caller cannot tell
                // whether the row was added.
                SqlCmd.ExecuteNonQuery();
            }
            catch (Exception Err)
            {
                XtraMessageBox.Show(Err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Passes only the id. Whether a missing id counts as an error is decided by the procedure,
        /// and either way nothing is returned to the caller.
        /// </summary>
        public void LabBifurcationMasterDelete(string pBifurcationMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand SqlCmd = new SqlCommand("lab_bifurcation_master_Delete", sqlcon);
                SqlCmd.CommandType = CommandType.StoredProcedure;
                SqlParameter SqlPara = new SqlParameter();
                SqlCmd.Parameters.Add("@bifurcation_master_id", SqlDbType.VarChar).Value = pBifurcationMasterId;

                SqlCmd.ExecuteNonQuery();
            }
            catch (Exception Err)
            {
                XtraMessageBox.Show(Err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Sends the same four values as LabBifurcationMasterAdd, but to the edit procedure, so the
        /// two parameter lists must stay in step.
        /// </summary>
        public void LabBifurcationMasterEdit(LabBifurcationMasterInfo labbifurcationmasterinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand SqlCmd = new SqlCommand("lab_bifurcation_master_Edit", sqlcon);
                SqlCmd.CommandType = CommandType.StoredProcedure;
                SqlParameter SqlPara = new SqlParameter();
                SqlCmd.Parameters.Add("@bifurcation_master_id", SqlDbType.VarChar).Value = labbifurcationmasterinfo.BifurcationMasterId;
                SqlCmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = labbifurcationmasterinfo.DivisionId;
                SqlCmd.Parameters.Add("@continous_periods", SqlDbType.Int).Value = labbifurcationmasterinfo.ContinuousPeriods;
                SqlCmd.Parameters.Add("@no_of_periods", SqlDbType.Int).Value = labbifurcationmasterinfo.NoOfPeriods;
                SqlCmd.ExecuteNonQuery();
            }
            catch (Exception Err)
            {
                XtraMessageBox.Show(Err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }
        public LabBifurcationMasterInfo LabBifurcationMasterView(string pBifurcationMasterId)
        {
            LabBifurcationMasterInfo labbifurcationmasterinfo = new LabBifurcationMasterInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand SqlCmd = new SqlCommand("lab_bifurcation_master_View", sqlcon);
                SqlCmd.CommandType = CommandType.StoredProcedure;
                SqlParameter SqlPara = new SqlParameter();
                SqlCmd.Parameters.Add("@bifurcation_master_id", SqlDbType.VarChar).Value = pBifurcationMasterId;

                // Each row read overwrites the same object, so with several rows the last one
                // wins. With no rows the caller gets a new object with null strings and zero
                // counts.
                SqlDataReader SqlDr = SqlCmd.ExecuteReader();
                while (SqlDr.Read())
                {
                    // Column keys such as "Bifucation Master ID" must match the procedure's result
                    // column names character for character.
                    labbifurcationmasterinfo.BifurcationMasterId = SqlDr["Bifucation Master ID"].ToString();
                    labbifurcationmasterinfo.DivisionId = SqlDr["Division ID"].ToString();
                    // A NULL column turns into an empty string, so int.Parse throws a
                    // FormatException. The catch shows it, and NoOfPeriods is then never assigned
                    // from that row.
                    labbifurcationmasterinfo.ContinuousPeriods = int.Parse(SqlDr["Continous Periods"].ToString());
                    labbifurcationmasterinfo.NoOfPeriods = int.Parse(SqlDr["No of Periods"].ToString());
                }
                SqlDr.Close();
            }
            catch (Exception Err)
            {
                XtraMessageBox.Show(Err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return labbifurcationmasterinfo;
        }
        public DataTable LabBifurcationMasterViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Fill leaves an already open connection open, and the connection was opened just
                // above, so the finally block is what closes it.
                SqlDataAdapter DataAdaptor = new SqlDataAdapter("lab_bifurcation_master_ViewAll", sqlcon);
                DataAdaptor.SelectCommand.CommandType = CommandType.StoredProcedure;
                DataAdaptor.Fill(dt);
            }
            catch (Exception Err)
            {
                XtraMessageBox.Show(Err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        public string MaxOfBifurcationMasterId()
        {
            string strBifMasterId = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand SqlCmd = new SqlCommand("lab_bifurcation_master_MaxBifurcationMasterId", sqlcon);
                SqlCmd.CommandType = CommandType.StoredProcedure;
                // A SQL NULL result becomes an empty string because DBNull.ToString returns
                // String.Empty. A failure also leaves the empty string in place.
                strBifMasterId = SqlCmd.ExecuteScalar().ToString();
            }
            catch (Exception Err)
            {
                XtraMessageBox.Show(Err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return strBifMasterId;
        }
        public int ViewSumOfTotalPeriodsByDivisionId(string pDivisionId)
        {
            int TotalLabPeriods = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand SqlCmd = new SqlCommand("ViewSumOfLabperiodsByDivision", sqlcon);
                SqlCmd.CommandType = CommandType.StoredProcedure;
                SqlParameter SqlPara = new SqlParameter();
                SqlCmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;

                // When the procedure returns NULL, which arrives as DBNull.Value, the total stays
                // 0. A result of 6 is parsed from "6" into 6.
                if(SqlCmd.ExecuteScalar()!=DBNull.Value)
                {

                    // ExecuteScalar runs again here and ExecuteNonQuery runs below, so the
                    // procedure executes up to three times per call, and anything it does besides
                    // returning a value repeats.
                    TotalLabPeriods = int.Parse(SqlCmd.ExecuteScalar().ToString());
                }

                SqlCmd.ExecuteNonQuery();
            }
            catch (Exception Err)
            {
                XtraMessageBox.Show(Err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return TotalLabPeriods;
        }
    }
}
