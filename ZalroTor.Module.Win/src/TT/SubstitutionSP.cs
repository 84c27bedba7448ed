/*
 * Wraps the timetable substitution stored procedures: adding, editing and deleting substitution
 * records, reading one record or the next-id scalar, and filling report and date-filtered tables.
 * Every method follows one pattern on the inherited sqlcon connection: open it if closed, build a
 * stored-procedure command or adapter, execute, then close it in finally whether or not the call
 * succeeded. No exception leaves these methods; each one is shown in an XtraMessageBox and the
 * method returns its default, which is an empty string, an empty or partly filled DataTable, or a
 * new SubstitutionInfo. The two date views also scope their query by the school and year objects
 * held in Captions.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.Persistent.BaseImpl;

using ZalroTor.Module.Utils;



namespace ZalroTor.Module.TT //TimeTable Module
{
    /// <summary>
    /// Uses the sqlcon connection of its DBConnections base; because every method closes that
    /// connection on exit, a connection the caller opened before the call is closed afterwards.
    /// </summary>
    class SubstitutionSP : DBConnections
    {

        //Find Max of Substitution
        public string MaxOfSubstitutionId()
        {
            // Stays empty when the call fails. A database NULL result becomes "" through
            // DBNull.ToString. If no row comes back, ExecuteScalar gives null, the ToString call
            // throws, and the catch leaves the value empty after showing the error. Callers must
            // therefore treat "" as no id.
            string ReturnValue = "";
            try
            {
                // Opened only when closed, so an already open connection is reused; the finally
                // block closes it either way.
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand objCommand = new SqlCommand("substitution_MaxSubstitutionId", sqlcon);
                objCommand.CommandType = CommandType.StoredProcedure;
                ReturnValue = objCommand.ExecuteScalar().ToString();
            }
            catch (Exception err)
            {
                // Shows the full exception text with its stack trace, while the report and edit
                // methods below show only Message.
                XtraMessageBox.Show(err.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return ReturnValue;
        }

        //Rpt Extra Work
        public DataTable RptExtraWork(DateTime pDateFrm, DateTime pDateTo)
        {
            // The table is returned even on failure, then either empty or holding the rows loaded
            // before the error. Which end of the range is inclusive is up to the stored procedure.
            DataTable ReturnValue = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlDataAdapter das = new SqlDataAdapter("rptExtraWork", sqlcon);
                das.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter dasparam = new SqlParameter();
                
                // A DateTime below the SQL Server datetime range (before 1753, such as
                // default(DateTime)) makes execution fail, which ends in the message box and an
                // empty table.
                das.SelectCommand.Parameters.Add("@dateFrm", SqlDbType.DateTime).Value = pDateFrm;
                das.SelectCommand.Parameters.Add("@dateTo", SqlDbType.DateTime).Value = pDateTo;
                // Fill leaves the connection in the state it found it, open here, so only the
                // finally block closes it.
                das.Fill(ReturnValue);
            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return ReturnValue;

        }
        



        public DataTable RptSubstitution(DateTime pDateFrm, DateTime pDateTo)
        {
            DataTable ReturnValue = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlDataAdapter das = new SqlDataAdapter("rptSubstitutionList", sqlcon);
                das.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter dasparam = new SqlParameter();
                das.SelectCommand.Parameters.Add("@dateFrm", SqlDbType.DateTime).Value = pDateFrm;
                das.SelectCommand.Parameters.Add("@dateTo", SqlDbType.DateTime).Value = pDateTo;
                das.Fill(ReturnValue);
            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return ReturnValue;
        }

        public DataTable rptTeacherLeaveViewAll(DateTime pDateFrm, DateTime pDateTo)
        {
            DataTable ReturnValue = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlDataAdapter das = new SqlDataAdapter("rptTeacherLeaveViewAll", sqlcon);
                das.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter dasparam = new SqlParameter();

                das.SelectCommand.Parameters.Add("@fromdate", SqlDbType.DateTime).Value = pDateFrm;
                das.SelectCommand.Parameters.Add("@todate", SqlDbType.DateTime).Value = pDateTo;
                
                das.Fill(ReturnValue);
            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return ReturnValue;
        }

        


        //Add Substitution
        public void SubstitutionAdd(SubstitutionInfo substitutioninfo)
        {
            // SubstitutionId is sent as given and nothing here generates it, so the caller must
            // set it before calling.
            try
            {

                

                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand objCommand = new SqlCommand("substitution_Add", sqlcon);
                objCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter objParameter = new SqlParameter();
                objCommand.Parameters.Add("@substitution_id", SqlDbType.VarChar).Value = substitutioninfo.SubstitutionId;
                objCommand.Parameters.Add("@leave_teacher_id", SqlDbType.VarChar).Value = substitutioninfo.LeaveTeacherId;
                objCommand.Parameters.Add("@assign_teacher_id", SqlDbType.VarChar).Value = substitutioninfo.AssignTeacherId;
                objCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = substitutioninfo.DivisionId;
                // PeriodNo is the only integer parameter; the other six go as VarChar with sizes
                // taken from the values.
                objCommand.Parameters.Add("@period_no", SqlDbType.Int).Value = substitutioninfo.PeriodNo;
                objCommand.Parameters.Add("@substitution_date", SqlDbType.DateTime).Value = substitutioninfo.SubstitutionDate;
                objCommand.Parameters.Add("@description", SqlDbType.VarChar).Value = substitutioninfo.Description;
                // The affected-row count is discarded and errors are only shown, so the caller has
                // no return value confirming that the row was written.
                objCommand.ExecuteNonQuery();

            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

        }

        //Delete Substitution
        public void SubstitutionDelete(string pSubstitutionId)
        {
            // An id that matches nothing is not reported, since the row count is discarded.
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand objCommand = new SqlCommand("substitution_Delete", sqlcon);
                objCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter objParameter = new SqlParameter();
                objCommand.Parameters.Add("@substitution_id", SqlDbType.VarChar).Value = pSubstitutionId;
                objCommand.ExecuteNonQuery();

            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

        }

        public void SubstitutionDeleteByDate(DateTime pSubstitutionDate)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand objCommand = new SqlCommand("substitution_DeleteByDate", sqlcon);
                objCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter objParameter = new SqlParameter();
                objCommand.Parameters.Add("@substitution_date", SqlDbType.DateTime).Value = pSubstitutionDate;
                objCommand.ExecuteNonQuery();

            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

        }

        //Edit Substitution
        public void SubstitutionEdit(SubstitutionInfo substitutioninfo)
        {
            // Sends the same seven parameters as SubstitutionAdd, with SubstitutionId selecting
            // the row to change, so the two parameter lists must change together.
            try
            {

                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand objCommand = new SqlCommand("substitution_Edit", sqlcon);
                objCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter objParameter = new SqlParameter();
                objCommand.Parameters.Add("@substitution_id", SqlDbType.VarChar).Value = substitutioninfo.SubstitutionId;
                objCommand.Parameters.Add("@leave_teacher_id", SqlDbType.VarChar).Value = substitutioninfo.LeaveTeacherId;
                objCommand.Parameters.Add("@assign_teacher_id", SqlDbType.VarChar).Value = substitutioninfo.AssignTeacherId;
                objCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = substitutioninfo.DivisionId;
                objCommand.Parameters.Add("@period_no", SqlDbType.Int).Value = substitutioninfo.PeriodNo;
                objCommand.Parameters.Add("@substitution_date", SqlDbType.DateTime).Value = substitutioninfo.SubstitutionDate;
                objCommand.Parameters.Add("@description", SqlDbType.VarChar).Value = substitutioninfo.Description;
                objCommand.ExecuteNonQuery();

            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }


        }

        //View Substitution
        public SubstitutionInfo SubstitutionView(string pSubstitutionId)
        {
            // Starts as a new SubstitutionInfo so the caller never gets null; with no matching row
            // it comes back with its default property values.
            SubstitutionInfo ReturnValue = new SubstitutionInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand objCommand = new SqlCommand("substitution_View", sqlcon);
                objCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter objParameter = new SqlParameter();
                objCommand.Parameters.Add("@substitution_id", SqlDbType.VarChar).Value = pSubstitutionId;
                SqlDataReader dview = objCommand.ExecuteReader();
                // Each row overwrites the previous values, so if several rows come back the last
                // one wins.
                while (dview.Read())
                {

                    // Column names contain spaces and must match the result aliases exactly; a
                    // missing column throws IndexOutOfRangeException, which the catch below shows.
                    ReturnValue.SubstitutionId = dview["Substitution ID"].ToString();
                    ReturnValue.LeaveTeacherId = dview["Leave Teacher ID"].ToString();
                    ReturnValue.AssignTeacherId = dview["Assign Teacher ID"].ToString();
                    ReturnValue.DivisionId = dview["Division ID"].ToString();
                    // A NULL Period No becomes "" and int.Parse throws FormatException; the three
                    // ids set above keep their values in the returned object, while the later
                    // properties keep their defaults.
                    ReturnValue.PeriodNo = int.Parse(dview["Period No"].ToString());
                    // The value is turned into text and parsed back in the current culture; for a
                    // datetime column this round trip drops fractions of a second.
                    ReturnValue.SubstitutionDate = DateTime.Parse(dview["Substitution Date"].ToString());
                    ReturnValue.Description = dview["Description"].ToString();

                }
                dview.Close();
            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

            return ReturnValue;
        }

        //View All Substitution
        public DataTable SubstitutionViewAll()
        {
            // Sends no parameters, so any filtering or ordering is the procedure's own.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlDataAdapter das = new SqlDataAdapter("substitution_ViewAll", sqlcon);
                das.SelectCommand.CommandType = CommandType.StoredProcedure;
                das.Fill(dt);
            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        /// <summary>
        /// Returns the rows for one date, scoped by the school and year objects held in Captions.
        /// </summary>
        public DataTable ViewByDate(DateTime pDate)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();

                SqlDataAdapter das = new SqlDataAdapter("substitution_ViewByDate", sqlcon);
                das.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter dasparam = new SqlParameter();
                das.SelectCommand.Parameters.Add("@substitution_date", SqlDbType.DateTime).Value = pDate;
                // Captions.School is cast to BaseObject and its Oid key is sent as a string. If it
                // is null or not a BaseObject, this line throws before Fill, the error is shown,
                // and an empty table is returned.
                das.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = ((BaseObject)Captions.School).Oid.ToString();
                das.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = ((BaseObject)Captions.Ayear).Oid.ToString();
                das.Fill(dt);
            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        /// <summary>
        /// Takes the same date, school and year parameters as ViewByDate against the leave-teacher
        /// procedure, so a change to the scoping must be made in both methods.
        /// </summary>
        public DataTable ViewLeaveTeacherByDate(DateTime pDate)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();

                SqlDataAdapter das = new SqlDataAdapter("substitution_ViewLeaveTeacherByDate", sqlcon);
                das.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter dasparam = new SqlParameter();
                das.SelectCommand.Parameters.Add("@substitution_date", SqlDbType.DateTime).Value = pDate;
                das.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = ((BaseObject)Captions.School).Oid.ToString();
                das.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = ((BaseObject)Captions.Ayear).Oid.ToString();
                das.Fill(dt);
            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        






    }
}
