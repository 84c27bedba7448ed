/*
 * Runs the substitution stored procedures that add, edit, delete and read substitution records,
 * fill the date-range reports and fetch the highest substitution id. Every method uses the
 * connection field sqlcon inherited from DBConnections in the same way: it opens the connection if
 * closed, builds a stored-procedure command with typed parameters, executes it or fills a table,
 * and closes the connection in finally. Exceptions never reach the caller, because each catch
 * shows a DevExpress message box. The method then returns whatever it had built, so an empty
 * table, a blank string or a partly filled object can mean failure.
 */
using System;
using System.Data;
using DevExpress.XtraEditors;
using System.Data.SqlClient;

namespace ZalroTor.Module.TT
{
	/// <summary>
	/// Contains all the database access method
	/// of Substitution class of TT module.
	/// </summary>
	class SubstitutionSP : DBConnections
	{
        /// <summary>
        /// Returns the procedure's scalar result as text, so a value of 42 comes back as "42". On
        /// any exception it keeps the empty string it started with, and unlike the other methods it
        /// shows ex.ToString(), which includes the stack trace, rather than only the message.
        /// </summary>
        public string MaxOfSubstitutionId()
        {
            string substitution_id = "";
            try
            {
                // Opening only when closed avoids the InvalidOperationException that
                // SqlConnection.Open throws on an already open connection; every method below
                // starts with the same guard.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("substitution_MaxSubstitutionId", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                substitution_id = cmd.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs on success and on failure alike, so the inherited connection is closed
                // after every call, even if something else had opened it beforehand.
                sqlcon.Close();
            }
            return substitution_id;
        }

        /// <summary>
        /// Retrives the Extra Work between the given dates
        /// </summary>
        /// <returns>datatable</returns>
        public DataTable RptExtraWork(DateTime pDateFrm, DateTime pDateTo)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                
                // The adapter runs the procedure with both bounds as DateTime values and Fill
                // copies its result set into dt. Whether the bounds are inclusive, and how their
                // time of day counts, is decided by the procedure.
                SqlDataAdapter da = new SqlDataAdapter("rptExtraWork", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                da.SelectCommand.Parameters.Add("@dateFrm", SqlDbType.DateTime).Value= pDateFrm;
                da.SelectCommand.Parameters.Add("@dateTo", SqlDbType.DateTime).Value = pDateTo;

                da.Fill(dt);
            }
            catch (Exception ex)
            {
                // Only the message text is shown, and dt is still returned, so an empty table can
                // mean either no matching rows or an error.
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

            return dt;
        }
        /// <summary>
        /// Retrives the Substitution between the given dates
        /// </summary>
        /// <returns>datatable</returns>
        public DataTable RptSubstitution(DateTime pDateFrm, DateTime pDateTo)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                
                // Same shape as RptExtraWork, and uses the same @dateFrm/@dateTo parameter names,
                // but reads rptSubstitutionList instead.
                SqlDataAdapter da = new SqlDataAdapter("rptSubstitutionList", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                da.SelectCommand.Parameters.Add("@dateFrm", SqlDbType.DateTime).Value= pDateFrm;
                da.SelectCommand.Parameters.Add("@dateTo", SqlDbType.DateTime).Value = pDateTo;

                da.Fill(dt);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

            return dt;
        }

        public DataTable rptTeacherLeaveViewAll(DateTime pDateFrm, DateTime pDateTo)
		{
			DataTable dt = new DataTable();
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlDataAdapter da = new SqlDataAdapter("rptTeacherLeaveViewAll", sqlcon);
				da.SelectCommand.CommandType = CommandType.StoredProcedure;
				
				SqlParameter param = new SqlParameter();
				da.SelectCommand.Parameters.Add("@fromdate", SqlDbType.DateTime).Value = pDateFrm;
				da.SelectCommand.Parameters.Add("@todate", SqlDbType.DateTime).Value = pDateTo;
				
				da.Fill(dt);
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message.ToString());
			}
			finally
			{
				sqlcon.Close();
			}
			
			return dt;
		}

		/// <summary>
		/// Inserts a Substitution record into database.
		/// <example>
		/// This method invokes [substitution_Add] stored procedure.
		/// </example>
		/// </summary>
		/// <param name="substitutioninfo">A SubstitutionInfo type parameter that contains Substitution table field values, which are used as reference in the stored procedure.</param>
		public void SubstitutionAdd(SubstitutionInfo substitutioninfo)
		{
			try
			{
				if(sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}

				// Parameter names must match the procedure's declaration. PeriodNo is sent as Int,
				// SubstitutionDate as DateTime and the remaining five fields as VarChar, all taken
				// straight from the SubstitutionInfo passed in.
				SqlCommand cmd = new SqlCommand("substitution_Add",sqlcon);
				cmd.CommandType = CommandType.StoredProcedure;
				SqlParameter param = new SqlParameter();
				cmd.Parameters.Add("@substitution_id", SqlDbType.VarChar).Value = substitutioninfo.SubstitutionId;
				cmd.Parameters.Add("@leave_teacher_id", SqlDbType.VarChar).Value = substitutioninfo.LeaveTeacherId;
				cmd.Parameters.Add("@assign_teacher_id", SqlDbType.VarChar).Value = substitutioninfo.AssignTeacherId;
				cmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = substitutioninfo.DivisionId;
				cmd.Parameters.Add("@period_no", SqlDbType.Int).Value = substitutioninfo.PeriodNo;
				cmd.Parameters.Add("@substitution_date", SqlDbType.DateTime).Value = substitutioninfo.SubstitutionDate;
				cmd.Parameters.Add("@description", SqlDbType.VarChar).Value = substitutioninfo.Description;

				// Nothing is returned, so a caller can only tell a failed insert from a successful
				// one by the message box shown in the catch.
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message.ToString());
			}
			finally
			{
				sqlcon.Close();
			}
		}

		/// <summary>
		/// Deletes by substitution id. The affected-row count from ExecuteNonQuery is discarded, so
		/// an id that matches nothing completes without any message.
		/// </summary>
		public void SubstitutionDelete(string pSubstitutionId)
		{
			try
			{
				if(sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}

				SqlCommand cmd = new SqlCommand("substitution_Delete",sqlcon);
				cmd.CommandType = CommandType.StoredProcedure;
				SqlParameter param = new SqlParameter();
				cmd.Parameters.Add("@substitution_id", SqlDbType.VarChar).Value = pSubstitutionId;

				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message.ToString());
			}
			finally
			{
				sqlcon.Close();
			}
		}

		/// <summary>
		/// Passes the full DateTime, time part included, to substitution_DeleteByDate; the method
		/// does not strip the time, so which rows count as that date is left to the procedure.
		/// </summary>
		public void SubstitutionDeleteByDate(DateTime pSubstitutionDate)
		{
			try
			{
				if(sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}

				SqlCommand cmd = new SqlCommand("substitution_DeleteByDate",sqlcon);
				cmd.CommandType = CommandType.StoredProcedure;
				SqlParameter param = new SqlParameter();
				cmd.Parameters.Add("@substitution_date", SqlDbType.DateTime).Value = pSubstitutionDate;

				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message.ToString());
			}
			finally
			{
				sqlcon.Close();
			}
		}

		/// <summary>
		/// Updates a Substitution record into database.
		/// <example>
		/// This method invokes [substitution_Edit] stored procedure.
		/// </example>
		/// </summary>
		/// <param name="substitutioninfo">A SubstitutionInfo type parameter that contains Substitution table field values, which are used as reference in the stored procedure.</param>
		public void SubstitutionEdit(SubstitutionInfo substitutioninfo)
		{
			try
			{
				if(sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}

				// Sends the same seven parameters as SubstitutionAdd, with SubstitutionId
				// identifying the row, so the two parameter lists need to change together if
				// either procedure's signature changes.
				SqlCommand cmd = new SqlCommand("substitution_Edit",sqlcon);
				cmd.CommandType = CommandType.StoredProcedure;
				SqlParameter param = new SqlParameter();
				cmd.Parameters.Add("@substitution_id", SqlDbType.VarChar).Value = substitutioninfo.SubstitutionId;
				cmd.Parameters.Add("@leave_teacher_id", SqlDbType.VarChar).Value = substitutioninfo.LeaveTeacherId;
				cmd.Parameters.Add("@assign_teacher_id", SqlDbType.VarChar).Value = substitutioninfo.AssignTeacherId;
				cmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = substitutioninfo.DivisionId;
				cmd.Parameters.Add("@period_no", SqlDbType.Int).Value = substitutioninfo.PeriodNo;
				cmd.Parameters.Add("@substitution_date", SqlDbType.DateTime).Value = substitutioninfo.SubstitutionDate;
				cmd.Parameters.Add("@description", SqlDbType.VarChar).Value = substitutioninfo.Description;

				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message.ToString());
			}
			finally
			{
				sqlcon.Close();
			}
		}

		/// <summary>
		/// Retrieves Substitution record from database.
		/// <example>
		/// This method invokes [substitution_View] stored procedure.
		/// </example>
		/// </summary>
		/// <param name="pSubstitutionId">A data type string parameter that is used as reference in the stored procedure.</param>
		/// <returns>A SubstitutionInfo type of dataset.</returns>
		public SubstitutionInfo SubstitutionView(string pSubstitutionId)
		{
			// Created before the try so the method always returns an object, never null: filled,
			// partly filled, or untouched if the read fails at once.
			SubstitutionInfo substitutioninfo = new SubstitutionInfo();
			try
			{
				if(sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}

				SqlCommand cmd = new SqlCommand("substitution_View",sqlcon);
				cmd.CommandType = CommandType.StoredProcedure;
				SqlParameter param = new SqlParameter();
				cmd.Parameters.Add("@substitution_id", SqlDbType.VarChar).Value = pSubstitutionId;

				SqlDataReader dr = cmd.ExecuteReader();
				// Each row overwrites every field, so if the procedure yields several rows the
				// last one wins. With no rows the object keeps whatever values SubstitutionInfo
				// has on construction.
				while (dr.Read())
				{
					substitutioninfo.SubstitutionId = dr["Substitution ID"].ToString();
					substitutioninfo.LeaveTeacherId = dr["Leave Teacher ID"].ToString();
					substitutioninfo.AssignTeacherId = dr["Assign Teacher ID"].ToString();
					substitutioninfo.DivisionId = dr["Division ID"].ToString();
					// Period No and Substitution Date are turned into text and parsed back. A
					// DBNull becomes an empty string, Parse then throws, and the catch returns the
					// object with only the fields assigned before that point. DateTime.Parse reads
					// with the current culture, the same one ToString wrote with.
					substitutioninfo.PeriodNo = int.Parse(dr["Period No"].ToString());
					substitutioninfo.SubstitutionDate = DateTime.Parse(dr["Substitution Date"].ToString());
					substitutioninfo.Description = dr["Description"].ToString();
				}
				// Closing the reader before finally closes the connection ends the read on the
				// success path; an exception during reading skips this line.
				dr.Close();
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message.ToString());
			}
			finally
			{
				sqlcon.Close();
			}

			return substitutioninfo;
		}

		/// <summary>
		/// Retrieves all the Substitution records from database.
		/// <example>
		/// This method invokes [substitution_ViewAll] stored procedure.
		/// </example>
		/// </summary>
		/// <returns>A dataset containing all the Substitution records.</returns>
		public DataTable SubstitutionViewAll()
		{
			DataTable dt = new DataTable();
			try
			{
				if(sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}

				// Takes no parameters, so the whole result set of substitution_ViewAll is loaded
				// into dt.
				SqlDataAdapter da = new SqlDataAdapter("substitution_ViewAll",sqlcon);
				da.SelectCommand.CommandType = CommandType.StoredProcedure;
				da.Fill(dt);
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message.ToString());
			}
			finally
			{
				sqlcon.Close();
			}

			return dt;
		}

		/// <summary>
		/// Retrieves all the Substitution records from database by Date.
		/// <example>
		/// This method invokes [substitution_ViewByDate] stored procedure.
		/// </example>
		/// </summary>
		/// <returns>A dataset containing all the Substitution records.</returns>
		public DataTable ViewByDate(DateTime pDate)
		{
			DataTable dt = new DataTable();
			try
			{
				if(sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}

				SqlDataAdapter da = new SqlDataAdapter("substitution_ViewByDate",sqlcon);
				da.SelectCommand.CommandType = CommandType.StoredProcedure;
				SqlParameter param = new SqlParameter();
				// pDate is passed with its time of day unchanged. A caller passing a date-only
				// value sends midnight, and matching against stored dates is up to the procedure.
				da.SelectCommand.Parameters.Add("@substitution_date", SqlDbType.DateTime).Value = pDate;
				da.Fill(dt);
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message.ToString());
			}
			finally
			{
				sqlcon.Close();
			}

			return dt;
		}

		/// <summary>
		/// Same date filter and parameter name as ViewByDate but against
		/// substitution_ViewLeaveTeacherByDate; the columns in the returned table are whatever that
		/// procedure selects.
		/// </summary>
		public DataTable ViewLeaveTeacherByDate(DateTime pDate)
		{
			DataTable dt = new DataTable();
			try
			{
				if(sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}

				SqlDataAdapter da = new SqlDataAdapter("substitution_ViewLeaveTeacherByDate",sqlcon);
				da.SelectCommand.CommandType = CommandType.StoredProcedure;
				SqlParameter param = new SqlParameter();
				da.SelectCommand.Parameters.Add("@substitution_date", SqlDbType.DateTime).Value = pDate;
				da.Fill(dt);
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message.ToString());
			}
			finally
			{
				sqlcon.Close();
			}

			// The table is returned even after a caught failure, so callers binding it to a grid
			// get an empty or partial grid rather than an exception.
			return dt;
		}
	}
}
