/*
 * Runs SQL Server stored procedures for allotment records through one SqlConnection, sqlcon,
 * inherited from DBConnections, and turns their results into AllotmentInfo objects, DataTables,
 * strings or ints. Each method opens sqlcon only if it is closed, builds one command or adapter
 * for a named procedure, passes ids as VarChar parameters, and closes the connection in finally.
 * AllotmentAdd and AllotmentEdit send the same twelve AllotmentInfo fields, and the three
 * single-row view methods read the same twelve columns back into a new AllotmentInfo. No method
 * lets an exception escape: each shows it in an XtraMessageBox and returns whatever it had built
 * so far, which is an empty table, a default object, an empty string or 0.
 */
namespace ZalroTor.Module.TT
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;
	using System.Data.SqlClient;
	using DevExpress.XtraEditors;

	/// <summary>
	/// Every method shares the instance's sqlcon and closes it before returning, so one instance
	/// must not be used from two threads at once: one call's finally would close the connection
	/// under the other. Because each catch swallows the error after showing it, a caller cannot
	/// tell a failed call from an empty result.
	/// </summary>
	class AllotmentSP : DBConnections
	{
		/// <summary>
		/// Sends only the allotment id to allotment_EditRemainPeriods and reads nothing back; any
		/// change is made by the procedure.
		/// </summary>
		public void Allotment_EditRemainPeriods(string AllotmentID)
		{
			try
			{
				// The state is checked first because SqlConnection.Open throws
				// InvalidOperationException on a connection that is already open. Every method
				// here closes sqlcon in finally, so it is normally Closed on entry.
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_EditRemainPeriods", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				SqlParameter parameter = new SqlParameter();
				sqlcmd.Parameters.Add("@allotment_id", SqlDbType.VarChar).Value = AllotmentID;
				sqlcmd.ExecuteNonQuery();

			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString()); }
			finally
			{
				// Runs after success or after the catch, so the next method always finds the
				// connection closed.
				sqlcon.Close();
			}
		}
		/// <summary>
		/// Inserts through allotment_Add using every AllotmentInfo field. Charge goes as Bit, the
		/// three period counts as Int and the rest as VarChar. Nothing is returned, and on error
		/// the message box is the only sign that no row was written.
		/// </summary>
		public void AllotmentAdd(AllotmentInfo allotmentinfo)
		{
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_Add", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				SqlParameter parameter=new SqlParameter ();
				// SqlClient treats a parameter whose Value is a C# null as not supplied, so a null
				// id here leaves it to the procedure's default or makes the call fail. With
				// CommandType.StoredProcedure the parameters bind by name, so the order of these
				// Add calls does not matter.
				sqlcmd.Parameters.Add("@allotment_id", SqlDbType.VarChar).Value = allotmentinfo.AllotmentId;
				sqlcmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = allotmentinfo.DivisionId;
				sqlcmd.Parameters.Add("@subject_id", SqlDbType.VarChar).Value = allotmentinfo.SubjectId;
				sqlcmd.Parameters.Add("@combined_details_id", SqlDbType.VarChar).Value = allotmentinfo.CombinedDetailsId;
				sqlcmd.Parameters.Add("@bifurcation_details_id", SqlDbType.VarChar).Value = allotmentinfo.BifurcationDetailsId;
				sqlcmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = allotmentinfo.TeacherId;
				sqlcmd.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = allotmentinfo.LabDivisionId;
				// The bool becomes a SQL bit, with true sent as 1 and false as 0.
				sqlcmd.Parameters.Add("@charge", SqlDbType.Bit).Value = allotmentinfo.Charge;
				// NoOfPeriods, RemainingPeriods and ContinousPeriods are sent as given; this
				// method does not check them against each other.
				sqlcmd.Parameters.Add("@no_of_periods", SqlDbType.Int).Value = allotmentinfo.NoOfPeriods;
				sqlcmd.Parameters.Add("@remaining_periods", SqlDbType.Int).Value = allotmentinfo.RemainingPeriods;
				sqlcmd.Parameters.Add("@continous_periods", SqlDbType.Int).Value = allotmentinfo.ContinousPeriods;
				sqlcmd.Parameters.Add("@description", SqlDbType.VarChar).Value = allotmentinfo.Description;
				sqlcmd.ExecuteNonQuery();
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString()); }
			finally
			{
				sqlcon.Close();
			}
		}
		/// <summary>
		/// Deletes through allotment_Delete, keyed only by the allotment id passed in.
		/// </summary>
		public void AllotmentDelete(string pAllotmentId)
		{
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_Delete", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				SqlParameter parameter = new SqlParameter();
				sqlcmd.Parameters.Add("@allotment_id", SqlDbType.VarChar).Value = pAllotmentId;
				sqlcmd.ExecuteNonQuery();
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString()); }
			finally
			{
				sqlcon.Close();
			}
		}
		/// <summary>
		/// Deletes through allotment_DeleteByBifurcationDetailsId, so every row the procedure
		/// matches on that id goes in one call.
		/// </summary>
		public void AllotmentDeleteByBifurcationId(string pBifurcationDetailsId)
		{
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_DeleteByBifurcationDetailsId", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				SqlParameter parameter = new SqlParameter();
				sqlcmd.Parameters.Add("@bifurcation_details_id", SqlDbType.VarChar).Value = pBifurcationDetailsId;
				sqlcmd.ExecuteNonQuery();
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString()); }
			finally
			{
				sqlcon.Close();
			}
		}
		/// <summary>
		/// Deletes through allotment_DeleteByCombinedDetailsId, keyed by the combined details id.
		/// </summary>
		public void AllotmentDeleteByCombinedDetailsId(string pCombinedDetailsId)
		{
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_DeleteByCombinedDetailsId", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				SqlParameter parameter = new SqlParameter();
				sqlcmd.Parameters.Add("@combined_details_id", SqlDbType.VarChar).Value = pCombinedDetailsId;
				sqlcmd.ExecuteNonQuery();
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
		/// Calls allotment_DeleteByDivisionIdWithOutCBIandLAB with the division id. The procedure
		/// name ends in LAB although the method name ends in Bifurcation.
		/// </summary>
		public void AllotmentDeleteByDivisionIDWithOutCBIandBifurcation(string pDivisionID)
		{
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_DeleteByDivisionIdWithOutCBIandLAB", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				SqlParameter parameter = new SqlParameter();
				sqlcmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionID;
				sqlcmd.ExecuteNonQuery();
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString());
			}
			finally
			{
				sqlcon.Close();
			}
		}
		/// <summary>
		/// Calls allotment_DeleteByTeacherIdWithOutCBIandLAB with the teacher id, the teacher-side
		/// counterpart of the division method above.
		/// </summary>
		public void AllotmentDeleteByTeacherIDWithOutCBIandBifurcation(string pTeacherID)
		{
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_DeleteByTeacherIdWithOutCBIandLAB", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				SqlParameter parameter = new SqlParameter();
				sqlcmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherID;
				sqlcmd.ExecuteNonQuery();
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
        /// Calls allotment_DeleteNonCombainAndBifurByAllotID with one allotment id; which rows it
        /// removes is decided inside the procedure.
        /// </summary>
        public void AllotmentDeleteNonCombainAndBifurByAllotID(string pAllotmentId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("allotment_DeleteNonCombainAndBifurByAllotID", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter parameter = new SqlParameter();
                sqlcmd.Parameters.Add("@allotment_id", SqlDbType.VarChar).Value = pAllotmentId;
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString()); }
            finally
            {
                sqlcon.Close();
            }
        }
        
        /// <summary>
        /// Sends the same twelve parameters as AllotmentAdd, with the same types and null handling,
        /// but to allotment_Edit. A field added to AllotmentInfo must be added to both methods.
        /// </summary>
        public void AllotmentEdit(AllotmentInfo allotmentinfo)
		{
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_Edit", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				SqlParameter parameter=new SqlParameter ();
				sqlcmd.Parameters.Add("@allotment_id", SqlDbType.VarChar).Value = allotmentinfo.AllotmentId;
				sqlcmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = allotmentinfo.DivisionId;
				sqlcmd.Parameters.Add("@subject_id", SqlDbType.VarChar).Value = allotmentinfo.SubjectId;
				sqlcmd.Parameters.Add("@combined_details_id", SqlDbType.VarChar).Value = allotmentinfo.CombinedDetailsId;
				sqlcmd.Parameters.Add("@bifurcation_details_id", SqlDbType.VarChar).Value = allotmentinfo.BifurcationDetailsId;
				sqlcmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = allotmentinfo.TeacherId;
				sqlcmd.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = allotmentinfo.LabDivisionId;
				sqlcmd.Parameters.Add("@charge", SqlDbType.Bit).Value = allotmentinfo.Charge;
				sqlcmd.Parameters.Add("@no_of_periods", SqlDbType.Int).Value = allotmentinfo.NoOfPeriods;
				sqlcmd.Parameters.Add("@remaining_periods", SqlDbType.Int).Value = allotmentinfo.RemainingPeriods;
				sqlcmd.Parameters.Add("@continous_periods", SqlDbType.Int).Value = allotmentinfo.ContinousPeriods;
				sqlcmd.Parameters.Add("@description", SqlDbType.VarChar).Value = allotmentinfo.Description;
				sqlcmd.ExecuteNonQuery();
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString()); }
			finally
			{
				sqlcon.Close();
			}
		}
		/// <summary>
		/// Fills a new AllotmentInfo from allotment_View. The loop copies every row it reads, so
		/// with several rows the last one wins, and with no rows the caller gets an AllotmentInfo
		/// with default values.
		/// </summary>
		public AllotmentInfo AllotmentView(string pAllotmentId)
		{
			AllotmentInfo allotmentinfo = new AllotmentInfo();
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_View", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				SqlParameter parameter = new SqlParameter();
				sqlcmd.Parameters.Add("@allotment_id", SqlDbType.VarChar).Value = pAllotmentId;
				SqlDataReader reader = sqlcmd.ExecuteReader();
				// Each pass overwrites all twelve properties, so fields from different rows are
				// never mixed unless a row fails partway.
				while (reader.Read())
				{
					// Column names, spaces included, must match the result set exactly; a missing
					// name makes the reader's indexer throw IndexOutOfRangeException, which the
					// catch turns into a message box.
					allotmentinfo.AllotmentId = reader["Allotment ID"].ToString();
					allotmentinfo.DivisionId = reader["Division ID"].ToString();
					allotmentinfo.SubjectId = reader["Subject ID"].ToString();
					allotmentinfo.CombinedDetailsId = reader["Combined Details ID"].ToString();
					allotmentinfo.BifurcationDetailsId = reader["Bifurcation Details ID"].ToString();
					allotmentinfo.TeacherId = reader["Teacher ID"].ToString();
					allotmentinfo.LabDivisionId = reader["Lab Division ID"].ToString();
					// A bit column prints as "True" or "False", which bool.Parse accepts. A NULL
					// prints as an empty string and throws FormatException, so properties after
					// this line keep the values from the previous row, or their defaults.
					allotmentinfo.Charge = bool.Parse(reader["Class Charge"].ToString());
					// For example, a stored 6 becomes "6" and then 6. A NULL or a non-integer text
					// throws here, just as it does for Charge.
					allotmentinfo.NoOfPeriods =int.Parse(reader["No of Periods"].ToString());
					allotmentinfo.RemainingPeriods =int.Parse(reader["Period Remaining"].ToString());
					allotmentinfo.ContinousPeriods =int.Parse(reader["Continuous Periods"].ToString());
					allotmentinfo.Description = reader["Description"].ToString();
				}
				reader.Close();
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString()); }
			finally
			{
				sqlcon.Close();
			}
			// Returned even after an exception, so it may be only partly filled.
			return allotmentinfo;
		}
		/// <summary>
		/// Returns every row of allotment_ViewAll as the procedure shapes it; columns are taken
		/// from the result set, not fixed here.
		/// </summary>
		public DataTable AllotmentViewAll()
		{
			DataTable dt = new DataTable();
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlDataAdapter adapter = new SqlDataAdapter("allotment_ViewAll", sqlcon);
				// The adapter's constructor creates a text command, so it has to be switched to a
				// procedure call before Fill.
				adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
				adapter.Fill(dt);
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString()); }
			finally
			{
				sqlcon.Close();
			}
			return dt;
		}
		/// <summary>
		/// Same column mapping as AllotmentView, driven by a combined details id. If the procedure
		/// returns several rows for that id, only the last one is kept.
		/// </summary>
		public AllotmentInfo AllotmentViewByCombinedDetailsId(string pCombinedDetailsId)
		{
			AllotmentInfo allotmentinfo = new AllotmentInfo();
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_ViewByCombinedDetailsId", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				SqlParameter parameter = new SqlParameter();
				sqlcmd.Parameters.Add("@combined_details_id", SqlDbType.VarChar).Value = pCombinedDetailsId;
				SqlDataReader reader = sqlcmd.ExecuteReader();
				while (reader.Read())
				{
					allotmentinfo.AllotmentId = reader["Allotment ID"].ToString();
					allotmentinfo.DivisionId = reader["Division ID"].ToString();
					allotmentinfo.SubjectId = reader["Subject ID"].ToString();
					allotmentinfo.CombinedDetailsId = reader["Combined Details ID"].ToString();
					allotmentinfo.BifurcationDetailsId = reader["Bifurcation Details ID"].ToString();
					allotmentinfo.TeacherId = reader["Teacher ID"].ToString();
					allotmentinfo.LabDivisionId = reader["Lab Division ID"].ToString();
					allotmentinfo.Charge = bool.Parse(reader["Class Charge"].ToString());
					allotmentinfo.NoOfPeriods = int.Parse(reader["No of Periods"].ToString());
					allotmentinfo.RemainingPeriods = int.Parse(reader["Period Remaining"].ToString());
					allotmentinfo.ContinousPeriods = int.Parse(reader["Continuous Periods"].ToString());
					allotmentinfo.Description = reader["Description"].ToString();
				}
				reader.Close();
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString()); }
			finally
			{
				sqlcon.Close();
			}
			return allotmentinfo;
		}
		/// <summary>
		/// Builds the command first and then wraps it in the adapter, so the parameter is already
		/// on SelectCommand. On error it shows ex.ToString(), which includes the exception type and
		/// stack trace, not only the message.
		/// </summary>
		public DataTable AllotmentViewByDivisionId(string pDivisionID)
		{
			DataTable dt = new DataTable();
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_ViewByDivisionId", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				sqlcmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionID;
				SqlDataAdapter adapter = new SqlDataAdapter(sqlcmd);
				adapter.Fill(dt);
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
		/// Same single-object mapping as AllotmentView, but looked up by a bifurcation details id
		/// through allotment_ViewByLabbifurcationDetailsID. If there are several matches, the last
		/// row wins; with none, the caller gets defaults.
		/// </summary>
		public AllotmentInfo AllotmentViewByLabbifurcationDetailsId(string pLabbifurcationDetailsId)
		{
			AllotmentInfo allotmentinfo = new AllotmentInfo();
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_ViewByLabbifurcationDetailsID", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				SqlParameter parameter = new SqlParameter();
				sqlcmd.Parameters.Add("@bifurcation_details_id", SqlDbType.VarChar).Value = pLabbifurcationDetailsId;
				SqlDataReader reader = sqlcmd.ExecuteReader();
				while (reader.Read())
				{
					allotmentinfo.AllotmentId = reader["Allotment ID"].ToString();
					allotmentinfo.DivisionId = reader["Division ID"].ToString();
					allotmentinfo.SubjectId = reader["Subject ID"].ToString();
					allotmentinfo.CombinedDetailsId = reader["Combined Details ID"].ToString();
					allotmentinfo.BifurcationDetailsId = reader["Bifurcation Details ID"].ToString();
					allotmentinfo.TeacherId = reader["Teacher ID"].ToString();
					allotmentinfo.LabDivisionId = reader["Lab Division ID"].ToString();
					allotmentinfo.Charge = bool.Parse(reader["Class Charge"].ToString());
					allotmentinfo.NoOfPeriods = int.Parse(reader["No of Periods"].ToString());
					allotmentinfo.RemainingPeriods = int.Parse(reader["Period Remaining"].ToString());
					allotmentinfo.ContinousPeriods = int.Parse(reader["Continuous Periods"].ToString());
					allotmentinfo.Description = reader["Description"].ToString();
				}
				reader.Close();
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString()); }
			finally
			{
				sqlcon.Close();
			}
			return allotmentinfo;
		}
		/// <summary>
		/// Teacher-keyed twin of AllotmentViewByDivisionId, with the same command-then-adapter
		/// setup and the same full exception text on error.
		/// </summary>
		public DataTable AllotmentViewByTeacherId(string pTeacherId)
		{
			DataTable dt = new DataTable();
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_ViewByTeacherId", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				sqlcmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
				SqlDataAdapter adapter = new SqlDataAdapter(sqlcmd);
				adapter.Fill(dt);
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
		/// Returns the table from allotment_BifurcationViewAll with no filter parameter.
		/// </summary>
		public DataTable BifurcationAllotmentViewAll()
		{
			DataTable dt = new DataTable();
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlDataAdapter adapter = new SqlDataAdapter("allotment_BifurcationViewAll", sqlcon);
				adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
				adapter.Fill(dt);
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString()); }
			finally
			{
				sqlcon.Close();
			}
			return dt;
		}
		/// <summary>
		/// Returns the table from BlokedTeachersRemainingAllotmentViewAll; the procedure name is
		/// spelled as it is in the database call.
		/// </summary>
		public DataTable BlockedTeacherRemainingAllotmentViewAll()
		{
			DataTable dt = new DataTable();
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlDataAdapter adapter = new SqlDataAdapter("BlokedTeachersRemainingAllotmentViewAll", sqlcon);
				adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
				adapter.Fill(dt);
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString()); }
			finally
			{
				sqlcon.Close();
			}
			return dt;
		}
		/// <summary>
		/// Returns only the first column of the first row as a string. For example, a bit value of
		/// 1 there gives "True", and a NULL gives "". With no rows, or on failure, the result stays
		/// "".
		/// </summary>
		public string ChargeBasedOnDivision(string pDivisionID)
		{
			DataTable dt = new DataTable();
			string strCharge = "";
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlDataAdapter adapter = new SqlDataAdapter("allotment_ChargeBasedOnDivision", sqlcon);
				adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
				adapter.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionID;
				adapter.Fill(dt);
				// Guards Rows[0], which would throw IndexOutOfRangeException on an empty table.
				if (dt.Rows.Count > 0)
				{
					strCharge = dt.Rows[0][0].ToString();
				}
			}
			catch (Exception ex) 
			{ 
				XtraMessageBox.Show(ex.Message.ToString()); 
			}
			finally
			{
				sqlcon.Close();
			}
			return strCharge;
		}
		/// <summary>
		/// Teacher-keyed twin of ChargeBasedOnDivision: the same first-cell rule, with "" when
		/// nothing is found.
		/// </summary>
		public string ChargeBasedOnTeacher(string pTeacherId)
		{
			DataTable dt = new DataTable();
			string strCharge = "";
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlDataAdapter adapter = new SqlDataAdapter("allotment_ChargeBasedOnTeacherID", sqlcon);
				adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
				adapter.SelectCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
				adapter.Fill(dt);
				if (dt.Rows.Count > 0)
				{
					strCharge = dt.Rows[0][0].ToString();
				}
			}
			catch (Exception ex)
			{ 
				XtraMessageBox.Show(ex.Message.ToString()); 
			}
			finally
			{
				sqlcon.Close();
			}
			return strCharge;
		}
		/// <summary>
		/// Returns the unfiltered table from allotment_ChargeViewAll.
		/// </summary>
		public DataTable ChargeViewAll()
		{
			DataTable dt = new DataTable();
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlDataAdapter adapter = new SqlDataAdapter("allotment_ChargeViewAll", sqlcon);
				adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
				adapter.Fill(dt);
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString()); }
			finally
			{
				sqlcon.Close();
			}
			return dt;
		}
		/// <summary>
		/// Returns the unfiltered table from allotment_CombinedEntryViewAll.
		/// </summary>
		public DataTable CombinedEntryAllotmentViewAll()
		{
			DataTable dt = new DataTable();
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlDataAdapter adapter = new SqlDataAdapter("allotment_CombinedEntryViewAll", sqlcon);
				adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
				adapter.Fill(dt);
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString()); }
			finally
			{
				sqlcon.Close();
			}
			return dt;
		}
		/// <summary>
		/// Returns the table from allotment_NotBifurcationViewAll; the method and procedure names
		/// differ, and the call is what counts.
		/// </summary>
		public DataTable LabExceptBifurcationViewAll()
		{
			DataTable dt = new DataTable();
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlDataAdapter adapter = new SqlDataAdapter("allotment_NotBifurcationViewAll", sqlcon);
				adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
				adapter.Fill(dt);
            }
            catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString()); }
			finally
			{
				sqlcon.Close();
			}
			return dt;
		}
		/// <summary>
		/// Returns the first column of the first row of allotment_MaxAllotmentId as text. A SQL
		/// NULL gives "". With no row at all, ExecuteScalar returns null and ToString throws, so
		/// the caller gets "" after the message box.
		/// </summary>
		public string MaxOfAllotmentId()
		{
			string Beneficiary_id = "";
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_MaxAllotmentId", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				// The value is kept as a string, whatever its SQL type; a number 42, for example,
				// comes back as "42".
				Beneficiary_id = sqlcmd.ExecuteScalar().ToString();
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.ToString()); }
			finally
			{
				sqlcon.Close();
			}
			return Beneficiary_id;
		}
		/// <summary>
		/// Division-filtered table from ViewRemainingAllotmentForDivision, with the parameter added
		/// to the adapter's SelectCommand.
		/// </summary>
		public DataTable RemainingAllotmentByDivisionId(string pDivisionId)
		{
			DataTable dt = new DataTable();
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlDataAdapter adapter = new SqlDataAdapter("ViewRemainingAllotmentForDivision", sqlcon);
				adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
				adapter.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
				adapter.Fill(dt);
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString()); }
			finally
			{
				sqlcon.Close();
			}
			return dt;
		}
		/// <summary>
		/// Unfiltered table from allotment_RemainingViewAll.
		/// </summary>
		public DataTable RemainingAllotmentViewAll()
		{
			DataTable dt = new DataTable();
			try
			{ 
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlDataAdapter adapter = new SqlDataAdapter("allotment_RemainingViewAll", sqlcon);
				adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
				adapter.Fill(dt);
            }
            catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString()); }
			finally
			{
				sqlcon.Close();
			}
			return dt;
		}
		/// <summary>
		/// Passes the priority as an Int, so any int, zero or negative included, reaches the
		/// procedure unchanged.
		/// </summary>
		public DataTable RemainingAllotmentWihPriorityViewAll(int pPriority)
		{
			DataTable dt = new DataTable();
			try
			{	if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlDataAdapter adapter = new SqlDataAdapter("allotment_RemainingWithPriorityViewAll", sqlcon);
				adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
				SqlParameter parameter=new SqlParameter ();
				adapter.SelectCommand.Parameters.Add("@priority", SqlDbType.Int).Value = pPriority;
				adapter.Fill(dt);
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString()); }
			finally
			{
				sqlcon.Close();
			}
			return dt;
		}
		/// <summary>
		/// Report variant keyed by division through allotment_RptViewByDivisionId; it uses the same
		/// command-then-adapter setup and full exception text as AllotmentViewByDivisionId.
		/// </summary>
		public DataTable ReportAllotmentViewByDivisionId(string pDivisionID)
		{
			DataTable dt = new DataTable();
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_RptViewByDivisionId", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				sqlcmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionID;
				SqlDataAdapter adapter = new SqlDataAdapter(sqlcmd);
				adapter.Fill(dt);
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.ToString()); }
			finally
			{
				sqlcon.Close();
			}
			return dt;
		}
		/// <summary>
		/// Report variant keyed by teacher through allotment_RptViewByTeacherId.
		/// </summary>
		public DataTable ReportAllotmentViewByTeacherId(string pTeacherId)
		{
			DataTable dt = new DataTable();
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_RptViewByTeacherId", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				sqlcmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
				SqlDataAdapter adapter = new SqlDataAdapter(sqlcmd);
				adapter.Fill(dt);
            }
            catch (Exception ex) { XtraMessageBox.Show(ex.ToString()); }
			finally
			{
				sqlcon.Close();
			}
			return dt;
		}
		/// <summary>
		/// Division-keyed table from allotment_ViewChargeClassAndTeacherBasedOnDivision, with full
		/// exception text shown on error.
		/// </summary>
		public DataTable ReportViewChargeByDivisionId(string pDivisionID)
		{
			DataTable dt = new DataTable();
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_ViewChargeClassAndTeacherBasedOnDivision", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				sqlcmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionID;
				SqlDataAdapter adapter = new SqlDataAdapter(sqlcmd);
				adapter.Fill(dt);
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.ToString()); }
			finally
			{
				sqlcon.Close();
			}
			return dt;
		}
		/// <summary>
		/// Unfiltered table from TotalAndRemainingPeriodView.
		/// </summary>
		public DataTable TotalAndRemainigPeriodsView()
		{
			DataTable dt = new DataTable();
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlDataAdapter adapter = new SqlDataAdapter("TotalAndRemainingPeriodView", sqlcon);
				adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
				adapter.Fill(dt);
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString()); }
			finally
			{
				sqlcon.Close();
			}
			return dt;
		}
		/// <summary>
		/// Division-keyed table from ViewAllotmentForClassEdit.
		/// </summary>
		public DataTable ViewAllotmentForClassEdit(string pDivisionID)
		{
			DataTable dt = new DataTable();
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlDataAdapter adapter = new SqlDataAdapter("ViewAllotmentForClassEdit", sqlcon);
				adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
				SqlParameter parameter = new SqlParameter();
				adapter.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionID;
				adapter.Fill(dt);

			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString()); }
			finally
			{
				sqlcon.Close();
			}
			return dt;
		}
		/// <summary>
		/// Teacher-keyed table from ViewAllotmentForTeacherEdit.
		/// </summary>
		public DataTable ViewAllotmentForTeacherEdit(string pTeacherID)
		{
			DataTable dt = new DataTable();
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlDataAdapter adapter = new SqlDataAdapter("ViewAllotmentForTeacherEdit", sqlcon);
				adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
				SqlParameter parameter = new SqlParameter();
				adapter.SelectCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherID;
				adapter.Fill(dt);

			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString()); }
			finally
			{
				sqlcon.Close();
			}
			return dt;
		}
		/// <summary>
		/// Table from ViewCombainedDetailsForEditing for one combined details id; unlike the view
		/// above, it returns every matching row.
		/// </summary>
		public DataTable ViewCombainedDetailsForEditing(string pCombinedDetailsId)
		{
			DataTable dt = new DataTable();
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlDataAdapter adapter = new SqlDataAdapter("ViewCombainedDetailsForEditing", sqlcon);
				adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
				adapter.SelectCommand.Parameters.Add("@combined_details_id", SqlDbType.VarChar).Value = pCombinedDetailsId;
				adapter.Fill(dt);
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString()); }
			finally
			{
				sqlcon.Close();
			}
			return dt;
		}
		/// <summary>
		/// Table from ViewLabBifurcationDetailsForEditing for one bifurcation details id, with all
		/// matching rows kept.
		/// </summary>
		public DataTable ViewLabBifurcationDetailsForEditing(string pLabBifurDetailsId)
		{
			DataTable dt = new DataTable();
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlDataAdapter adapter = new SqlDataAdapter("ViewLabBifurcationDetailsForEditing", sqlcon);
				adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
				adapter.SelectCommand.Parameters.Add("@bifurcation_details_id", SqlDbType.VarChar).Value = pLabBifurDetailsId;
				adapter.Fill(dt);
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message.ToString()); }
			finally
			{
				sqlcon.Close();
			}
			return dt;
		}
		/// <summary>
		/// Returns the procedure's scalar as an int. For example, a result of 14 becomes "14" and
		/// then 14. A SQL NULL, such as a SUM over no matching rows, leaves 0. Text that is not a
		/// whole number in int range throws, and the method returns 0 after the message box.
		/// </summary>
		public int ViewSumOfBifurPeriodsByDivisionID(string pDivisionId)
		{
			int SumofRemainingPeriods = 0;
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_SumOfBifurPeriodsByDivisionID", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				SqlParameter parameter = new SqlParameter();
				sqlcmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
				// ExecuteScalar yields DBNull.Value for a NULL in the first cell; DBNull's
				// ToString is "", which int.Parse would reject.
				if (sqlcmd.ExecuteScalar() != DBNull.Value)
				{
					SumofRemainingPeriods = int.Parse(sqlcmd.ExecuteScalar().ToString());
				}
				sqlcmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{ 
				XtraMessageBox.Show(ex.ToString()); 
			}
			finally
			{
				sqlcon.Close();
			}
			return SumofRemainingPeriods;
		}
		/// <summary>
		/// Same scalar-to-int rule as ViewSumOfBifurPeriodsByDivisionID, using
		/// allotment_SumofPeriodsbyDivisionIdForCLBLAB with the division id; a NULL result gives 0.
		/// </summary>
		public int ViewSumOfPeriodsByDivisionIDForCLBLAB(string pDivisionId)
		{
			int totalPeriods = 0;
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_SumofPeriodsbyDivisionIdForCLBLAB", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				SqlParameter parameter = new SqlParameter();
				sqlcmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
				if (sqlcmd.ExecuteScalar() != DBNull.Value)
				{
					totalPeriods = int.Parse(sqlcmd.ExecuteScalar().ToString());
				}
				sqlcmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.ToString()); 
			}
			finally
			{
				sqlcon.Close();
			}
			return totalPeriods;
		}
		/// <summary>
		/// Same scalar-to-int rule, using allotment_SumOfPeriodsByDivisionID; 0 means either a NULL
		/// sum or a failure that was reported.
		/// </summary>
		public int ViewSumOfTotalPeriodsByDivisionID(string pDivisionId)
		{
			int SumofTotalPeriods = 0;
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_SumOfPeriodsByDivisionID", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				SqlParameter parameter = new SqlParameter();
				sqlcmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
				if (sqlcmd.ExecuteScalar() != DBNull.Value)
				{
					SumofTotalPeriods = int.Parse(sqlcmd.ExecuteScalar().ToString());
				}
				sqlcmd.ExecuteNonQuery();
			}
			catch (Exception ex) 
			{ 
				XtraMessageBox.Show(ex.ToString()); 
			}
			finally
			{
				sqlcon.Close();
			}
			return SumofTotalPeriods;
		}
		/// <summary>
		/// Sends both division and teacher ids to allotment_SumofPeriodsbyDivisionIdTwo; the
		/// procedure decides how they combine, and a NULL result gives 0.
		/// </summary>
		public int ViewSumOfTotalPeriodsByDivisionIDTwo(string pDivisionId,string pTeacherID)
		{
			int SumofPeriods = 0;
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_SumofPeriodsbyDivisionIdTwo", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				SqlParameter parameter = new SqlParameter();
				sqlcmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
				sqlcmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherID;
				if (sqlcmd.ExecuteScalar() != DBNull.Value)
				{
					SumofPeriods = int.Parse(sqlcmd.ExecuteScalar().ToString());
				}
				sqlcmd.ExecuteNonQuery();
			}
			catch (Exception ex) 
			{ 
				XtraMessageBox.Show(ex.ToString()); 
			}
			finally
			{
				sqlcon.Close();
			}
			return SumofPeriods;
		}
		/// <summary>
		/// Same rule, keyed only by the lab division id through
		/// allotment_SumofPeriodsbyLabDivisionId.
		/// </summary>
		public int ViewSumOfTotalPeriodsByLabDivisionID(string pLabDivisionId)
		{
			int SumofTotalPeriods = 0;
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_SumofPeriodsbyLabDivisionId", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				SqlParameter parameter = new SqlParameter();
				sqlcmd.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = pLabDivisionId;
				if (sqlcmd.ExecuteScalar() != DBNull.Value)
				{
					SumofTotalPeriods = int.Parse(sqlcmd.ExecuteScalar().ToString());
				}
				sqlcmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{ 
				XtraMessageBox.Show(ex.ToString()); 
			}
			finally
			{
				sqlcon.Close();
			}
			return SumofTotalPeriods;
		}
		/// <summary>
		/// Sends the lab division id and the division id together to
		/// allotment_SumofPeriodsbyLabDivisionIdClassTwo; a NULL result gives 0.
		/// </summary>
		public int ViewSumOfTotalPeriodsByLabDivisionIDClassTwo(string pLabDivisionId,string pDivisionID)
		{
			int SumofTotalPeriods = 0;
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_SumofPeriodsbyLabDivisionIdClassTwo", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				SqlParameter parameter = new SqlParameter();
				sqlcmd.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = pLabDivisionId;
				sqlcmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionID;
				if (sqlcmd.ExecuteScalar() != DBNull.Value)
				{
					SumofTotalPeriods = int.Parse(sqlcmd.ExecuteScalar().ToString());
				}
				sqlcmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{ 
				XtraMessageBox.Show(ex.ToString());
			}
			finally
			{
				sqlcon.Close();
			}
			return SumofTotalPeriods;
		}
		/// <summary>
		/// Sends the lab division id and the teacher id to
		/// allotment_SumofPeriodsbyLabDivisionIdTwo, with the same NULL-to-0 rule.
		/// </summary>
		public int ViewSumOfTotalPeriodsByLabDivisionIDTwo(string pLabDivisionId, string pTeacherID)
		{
			int SumofPeriods = 0;
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_SumofPeriodsbyLabDivisionIdTwo", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				SqlParameter parameter = new SqlParameter();
				sqlcmd.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = pLabDivisionId;
				sqlcmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherID;
				if (sqlcmd.ExecuteScalar() != DBNull.Value)
				{
					SumofPeriods = int.Parse(sqlcmd.ExecuteScalar().ToString());
				}
				sqlcmd.ExecuteNonQuery();
			}
			catch (Exception ex) 
			{ 
				XtraMessageBox.Show(ex.ToString()); 
			}
			finally
			{
				sqlcon.Close();
			}
			return SumofPeriods;
		}
		/// <summary>
		/// Takes the teacher id first and the division id second; both bind by name, so swapping
		/// the arguments at a call site swaps the filters. A NULL sum gives 0.
		/// </summary>
		public int ViewSumOfTotalPeriodsByTeacherId(string pTeacherID, string pDivisionID)
		{
			int SumofTotalPeriods = 0;
			try
			{
				if (sqlcon.State == ConnectionState.Closed)
				{
					sqlcon.Open();
				}
				SqlCommand sqlcmd = new SqlCommand("allotment_SumOfPeriodsByTeacherId", sqlcon);
				sqlcmd.CommandType = CommandType.StoredProcedure;
				SqlParameter parameter = new SqlParameter();
				sqlcmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherID;
				sqlcmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionID;
				if (sqlcmd.ExecuteScalar() != DBNull.Value)
				{
					SumofTotalPeriods = int.Parse(sqlcmd.ExecuteScalar().ToString());
				}
				sqlcmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{ 
				XtraMessageBox.Show(ex.ToString()); 
			}
			finally
			{
				sqlcon.Close();
			}
			return SumofTotalPeriods;
		}
	}
}
