/*
 * Wraps the timetable stored procedures of a SQL Server database, one public method per procedure,
 * all sharing the connection sqlcon from DBConnections. Every method runs the same cycle. It opens
 * sqlcon if it is closed, builds a stored-procedure command or adapter with typed parameters, runs
 * it, shows any exception in an XtraMessageBox instead of throwing it, and closes sqlcon in
 * finally. Yes/no checks read the procedure's scalar as a bool, lists come back as filled
 * DataTables, and one record is read into a TimeTableInfo. Because errors are swallowed, a failed
 * call returns false, 0, an empty or partial table, or a default object, and it leaves sqlcon
 * closed.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// All methods use the one sqlcon field, so calls on an instance run one after another. Each
    /// call's finally block closes sqlcon even if it was already open when the call began, so a
    /// caller cannot keep the connection open across these methods.
    /// </summary>
    class TimeTableSP:DBConnections
    {

        /// <summary>
        /// Runs AllotmentTimetableCountCheck for one teacher and returns the procedure's single
        /// value read as a boolean. The scalar's text must parse as true or false. A bit value
        /// gives "True" or "False"; text such as "1", a NULL (empty text) or no row at all makes
        /// the parse or ToString throw, which lands in the catch and leaves the result false.
        /// </summary>
        public bool AllotmentTimetableEqualityCheck(string pTeacherId)
        {
            bool returnValue = false;
            try
            {
                // Opens only when closed, so a connection the caller left open is reused rather
                // than opened twice; the finally block closes it in either case.
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("AllotmentTimetableCountCheck", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                sqlcmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;

                // ExecuteScalar returns the first column of the first row. Example: a bit column
                // holding 1 arrives as a Boolean whose ToString is "True", and bool.Parse turns
                // that into true.
                returnValue = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                // Shows the full exception text, stack trace included, and swallows it. The method
                // then returns its initial false, so a failed check cannot be told apart from a
                // negative answer.
                XtraMessageBox.Show(ex.ToString());
            }

            finally
            {
                // Runs after success and after failure, so the connection is always closed before
                // the result goes back to the caller.
                sqlcon.Close();
            }
            return returnValue;


        }

        /// <summary>
        /// Asks timetable_CheckCombinedAddRow about one teacher at one day and a single period
        /// number, and returns the scalar as a bool; false on any error.
        /// </summary>
        public bool CheckCombinedAddRow(string pTeacherId, string pDayId, int pPeriodNo)
        {
            bool returnValue = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_CheckCombinedAddRow", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                sqlcmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlcmd.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlcmd.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;


                returnValue = bool.Parse(sqlcmd.ExecuteScalar().ToString());

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return returnValue;
        }

        public bool CheckContinuousPeriodForInterchage(string pTeacherId, string pDayId, int pPeriodNo, int pContinuous,int pPeriodOccupied)
        {
            bool returnValue = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("ContinuousPeriodCheckForInterChange", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                sqlcmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlcmd.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlcmd.Parameters.Add("@period_no_start", SqlDbType.Int).Value = pPeriodNo;
                sqlcmd.Parameters.Add("@continuous_periods", SqlDbType.Int).Value = pContinuous;
                sqlcmd.Parameters.Add("@period_occupied", SqlDbType.Int).Value = pPeriodOccupied;


                // A NULL or numeric scalar fails bool.Parse and is reported through the message
                // box, giving false.
                returnValue = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return returnValue;
        }

        /// <summary>
        /// Runs ContinuousPeriodCheck for a teacher, day, starting period and period count. The
        /// values go in unchanged, so a zero or negative count reaches the procedure as given.
        /// </summary>
        public bool CheckContinuousPeriodForTeacher(string pTeacherId, string pDayId, int pPeriodNo, int pContinuous)
        {
            bool returnValue = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("ContinuousPeriodCheck", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                sqlcmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlcmd.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlcmd.Parameters.Add("@period_no_start", SqlDbType.Int).Value = pPeriodNo;
                sqlcmd.Parameters.Add("@continuous_periods", SqlDbType.Int).Value = pContinuous;


                returnValue = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return returnValue;
        }

        /// <summary>
        /// Checks a teacher and a division together for a day, a start period and a period count,
        /// using timetable_EmptyfieldCheck.
        /// </summary>
        public bool CheckEmpty(string pTeacherId, string pDivisionId, string pDayId, int pStartPeriodNo, int pContineousPeriod)
        {
            bool returnValue = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_EmptyfieldCheck", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                sqlcmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlcmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                sqlcmd.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlcmd.Parameters.Add("@period_no_start", SqlDbType.Int).Value = pStartPeriodNo;
                // This procedure's parameter is spelled @continous_period, as in CheckLabEmpty,
                // while other procedures here use @continuous_period or @continuous_periods.
                // Parameters bind by name, so each spelling must stay exactly as its own procedure
                // declares it.
                sqlcmd.Parameters.Add("@continous_period", SqlDbType.Int).Value = pContineousPeriod;

                returnValue = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return returnValue;
        }

        /// <summary>
        /// Same kind of emptiness check, keyed by a bifurcation details id instead of a teacher and
        /// a division, run by timetable_EmptyBifurcationPeriodCheck with a start period and a
        /// period count.
        /// </summary>
        public bool CheckEmptyForBifurcation(string pBifurcationDetailsId, string pDayId, int pStartPeriodNo, int pContinuousPeriod)
        {
            bool returnValue = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_EmptyBifurcationPeriodCheck", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                sqlcmd.Parameters.Add("@bifurcation_details_id", SqlDbType.VarChar).Value = pBifurcationDetailsId;
                sqlcmd.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlcmd.Parameters.Add("@period_no_start", SqlDbType.Int).Value = pStartPeriodNo;
                sqlcmd.Parameters.Add("@continuous_period", SqlDbType.Int).Value = pContinuousPeriod;

                returnValue = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return returnValue;
        }

        /// <summary>
        /// Checks one period only, with no period count, for a combined details id via
        /// timetable_EmptyCombinedPeriodCheck.
        /// </summary>
        public bool CheckEmptyForCombinedEntry(string pCombinedDetailsId, string pDayId, int pPeriodNo)
        {
            bool returnValue = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_EmptyCombinedPeriodCheck", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                sqlcmd.Parameters.Add("@combined_details_id", SqlDbType.VarChar).Value = pCombinedDetailsId;
                sqlcmd.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlcmd.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;


                returnValue = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return returnValue;
        }

        /// <summary>
        /// Asks timetable_CheckBifurcation about a single timetable id and returns its bool answer.
        /// CheckForCombinedEntry below asks timetable_CheckCombined the same way, with the same
        /// parameter.
        /// </summary>
        public bool CheckForBifurcationEntry(string pTimetableId)
        {
            bool returnValue = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_CheckBifurcation", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                sqlcmd.Parameters.Add("@timetable_id", SqlDbType.VarChar).Value = pTimetableId;

                returnValue = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return returnValue;
        }

        public bool CheckForCombinedEntry(string pTimetableId)
        {
            bool returnValue = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_CheckCombined", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                sqlcmd.Parameters.Add("@timetable_id", SqlDbType.VarChar).Value = pTimetableId;

                returnValue = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return returnValue;
        }

        public bool CheckLabEmpty(string pLabDivisionId, string pDayId, int pPeriodNo, int pContineousPeriod)
        {
            bool returnValue = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_EmptyLabCheck", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                sqlcmd.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = pLabDivisionId;
                sqlcmd.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlcmd.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;
                sqlcmd.Parameters.Add("@continous_period", SqlDbType.Int).Value = pContineousPeriod;

                returnValue = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return returnValue;
        }

        /// <summary>
        /// Asks timetable_LabInDayCheck about a division on one day; no period is sent, so the
        /// answer covers the whole day as the procedure defines it.
        /// </summary>
        public bool CheckLabInDayForDivision(string pDivisionId, string pDayId)
        {
            bool returnValue = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_LabInDayCheck", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                sqlcmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                sqlcmd.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;

                returnValue = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return returnValue;
        }

        /// <summary>
        /// Asks timetable_CheckPeriodExists about a division at one day and period, and returns its
        /// bool.
        /// </summary>
        public bool CheckPeriodExists(string pDivisionId, string pDayId, int pPeriodNo)
        {
            bool returnValue = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_CheckPeriodExists", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                sqlcmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                sqlcmd.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlcmd.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;

                returnValue = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return returnValue;
        }

        /// <summary>
        /// Asks timetable_SubjectInDayCheck about a subject for a division on one day; like the
        /// other checks, a failure reads as false.
        /// </summary>
        public bool CheckSubjectInDay(string pDivisionId, string pDayId, string pSubjectId)
        {
            bool returnValue = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_SubjectInDayCheck", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                sqlcmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                sqlcmd.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlcmd.Parameters.Add("@subject_id", SqlDbType.VarChar).Value = pSubjectId;



                returnValue = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return returnValue;
        }

        /// <summary>
        /// Runs timetable_TeacherEmptyCheck with the same four parameter names as
        /// ContinuousPeriodCheck; only the procedure differs.
        /// </summary>
        public bool CheckTeacherFree(string pTeacherId, string pDayId, int pPeriodNo, int pContinuous)
        {
            bool returnValue = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_TeacherEmptyCheck", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                sqlcmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlcmd.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlcmd.Parameters.Add("@period_no_start", SqlDbType.Int).Value = pPeriodNo;
                sqlcmd.Parameters.Add("@continuous_periods", SqlDbType.Int).Value = pContinuous;


                returnValue = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return returnValue;
        }

        /// <summary>
        /// Fills a new DataTable from FreeFirstPeriodInDivisions, which takes no parameters. The
        /// columns are whatever the procedure's result set holds. On error the table comes back
        /// holding whatever Fill had added, empty if it failed at the start.
        /// </summary>
        public DataTable FreeFirstPeriodInDivisionsViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
              
                // SqlDataAdapter.Fill opens and closes a closed connection by itself. Opening it
                // here first means Fill leaves it open, and the finally block closes it.
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlDataAdapter sqlda = new SqlDataAdapter("FreeFirstPeriodInDivisions", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                            sqlda.Fill(dt);

            }
            catch (Exception ex)
            {
                // The table readers and write methods show only ex.Message, without the stack
                // trace that the bool checks show.
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        /// <summary>
        /// Returns the rows of FreePeriodsGetByDivisionId for one division as a DataTable; empty on
        /// error.
        /// </summary>
        public DataTable FreePeriodsInaDivisionViewAll(string pdivisionId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlDataAdapter sqlda = new SqlDataAdapter("FreePeriodsGetByDivisionId", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                sqlda.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pdivisionId;
                sqlda.Fill(dt);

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
        /// Sets or clears the lock bit through timetable_LockBifurcationEdit for one timetable id
        /// at a day and period. It returns nothing and ignores the affected-row count, so a failure
        /// shows only through the message box.
        /// </summary>
        public void LockBifurcationEdit(string pTimetableID,bool pLock,string pDayID,int PeriodNo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_LockBifurcationEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                sqlcmd.Parameters.Add("@timetable_id", SqlDbType.VarChar).Value = pTimetableID;
                // The bool maps to a SQL bit, with true sent as 1 and false as 0.
                sqlcmd.Parameters.Add("@lock", SqlDbType.Bit).Value = pLock;
                sqlcmd.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayID;
                sqlcmd.Parameters.Add("@period_no", SqlDbType.VarChar).Value = PeriodNo;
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
        }

        /// <summary>
        /// Combined counterpart of LockBifurcationEdit, with the same four parameters, calling
        /// timetable_LockCombinedEdit.
        /// </summary>
        public void LockCombinedEdit(string pTimetableID, bool pLock,string pDayID,int PeriodNo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_LockCombinedEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                sqlcmd.Parameters.Add("@timetable_id", SqlDbType.VarChar).Value = pTimetableID;
                sqlcmd.Parameters.Add("@lock", SqlDbType.Bit).Value = pLock;
                sqlcmd.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayID;
                sqlcmd.Parameters.Add("@period_no", SqlDbType.VarChar).Value = PeriodNo;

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
        }

        /// <summary>
        /// Sets or clears the lock bit for one timetable id through timetable_LockEdit, with no day
        /// or period. The affected-row count from ExecuteNonQuery is dropped, so an id that matches
        /// no row is not reported.
        /// </summary>
        public void LockEdit(string pTimetableID,bool pLock)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_LockEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                sqlcmd.Parameters.Add("@timetable_id", SqlDbType.VarChar).Value= pTimetableID;
                sqlcmd.Parameters.Add("@lock", SqlDbType.Bit).Value = pLock;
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
        }

        /// <summary>
        /// Returns the scalar of timetable_MaxOfPeriodNoByDayAndTeacherIDs for a teacher and day as
        /// an Int32. It returns 0 when the procedure yields SQL NULL or when anything fails.
        /// </summary>
        public Int32 MaxOfPeriodNoByDayAndTeacherIDs(string pTeacherId, string pDayId)
        {
            Int32 count = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_MaxOfPeriodNoByDayAndTeacherIDs", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                sqlcmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlcmd.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;

                // The first ExecuteScalar only tests for DBNull; the value parsed comes from a
                // second run of the same procedure. Example: an aggregate over no rows gives
                // DBNull, the test fails and count stays 0. A value of 6 prints as "6" and parses
                // to 6. A procedure that returns no row at all gives null, which passes this test,
                // then throws on ToString, and count stays 0.
                if (sqlcmd.ExecuteScalar() != DBNull.Value)
                    count = Int32.Parse(sqlcmd.ExecuteScalar().ToString());

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return count;
        }

        /// <summary>
        /// Returns the scalar of timetable_MaxTimetableId as text, without parsing. A SQL NULL
        /// becomes the text of DBNull, and any exception leaves the initial value, so the caller
        /// sees the same result in both cases.
        /// </summary>
        public string MaxOfTimetableId()
        {
            string returnValue = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_MaxTimetableId", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                returnValue = sqlcmd.ExecuteScalar().ToString();
                
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return returnValue;
        }

        /// <summary>
        /// Takes the day first and the teacher second, the reverse of most methods here. Parameters
        /// bind by name, so only callers must keep the order straight. Calls
        /// PeriodsReadyToFillForATeacher.
        /// </summary>
        public DataTable PeriodsReadyToFillForATeacherInADayViewAll(string pDayId, string pTeacherId)
        {
            DataTable dt = new DataTable();
            try
            {              
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlDataAdapter sqlda = new SqlDataAdapter("PeriodsReadyToFillForATeacher", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                sqlda.SelectCommand.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlda.SelectCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlda.Fill(dt);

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
        /// Calls FreePeriodsOfATeacherInaDivision, keyed by division and teacher. The day-keyed
        /// method above uses a different procedure, so the two can return different column sets.
        /// </summary>
        public DataTable PeriodsReadyToFillForATeacherViewAll(string pDivisionId, string pTeacherId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlDataAdapter sqlda = new SqlDataAdapter("FreePeriodsOfATeacherInaDivision", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                sqlda.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                sqlda.SelectCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlda.Fill(dt);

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
        /// Sends thirteen fields of a TimeTableInfo to timetable_Add: ids, day, period number,
        /// block and lock bits, and description. The timetable id comes from the caller; nothing
        /// here generates one.
        /// </summary>
        public void TimetableAdd(TimeTableInfo timetableinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_Add", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                sqlcmd.Parameters.Add("@timetable_id", SqlDbType.VarChar).Value = timetableinfo.TimetableId;
                sqlcmd.Parameters.Add("@allotment_id", SqlDbType.VarChar).Value = timetableinfo.AllotmentId;
                sqlcmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = timetableinfo.TeacherId;
                sqlcmd.Parameters.Add("@subject_id", SqlDbType.VarChar).Value = timetableinfo.SubjectId;              
                sqlcmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = timetableinfo.DivisionId;
                sqlcmd.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = timetableinfo.LabDivisionId;
                sqlcmd.Parameters.Add("@day_id", SqlDbType.VarChar).Value = timetableinfo.DayId;
                sqlcmd.Parameters.Add("@combined_master_id", SqlDbType.VarChar).Value = timetableinfo.CombinedMasterId;
                sqlcmd.Parameters.Add("@bifurcation_master_id", SqlDbType.VarChar).Value = timetableinfo.BifurcationMasterId;
                // PeriodNo goes as an int and Block and Lock as bits; every other field is sent as
                // varchar with no length given.
                sqlcmd.Parameters.Add("@period_no", SqlDbType.Int).Value = timetableinfo.PeriodNo;
                sqlcmd.Parameters.Add("@block", SqlDbType.Bit).Value = timetableinfo.Block;
                sqlcmd.Parameters.Add("@lock", SqlDbType.Bit).Value = timetableinfo.Lock;
                sqlcmd.Parameters.Add("@description", SqlDbType.VarChar).Value = timetableinfo.Description;
                
                // Errors, including any the procedure raises, are shown and swallowed. The void
                // return gives the caller no sign that the row was not written.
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
        /// Sets the block bit through timetable_BlockEdit for a teacher's day and period. It is
        /// keyed by that slot rather than by a timetable id, so it reaches whichever rows the
        /// procedure matches for it.
        /// </summary>
        public void TimetableBlockEdit(string pTeacherId,string pDayID,int pPeriodNo,bool pBlock)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_BlockEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                sqlcmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlcmd.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayID;
                sqlcmd.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;                
                sqlcmd.Parameters.Add("@bock", SqlDbType.Bit).Value = pBlock;
               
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
        /// Passes one timetable id to timetable_Delete; an id that matches nothing is not reported,
        /// since the row count is ignored.
        /// </summary>
        public void TimetableDelete(string pTimetableId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_Delete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                
                sqlcmd.Parameters.Add("@timetable_id", SqlDbType.VarChar).Value = pTimetableId;
               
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
        /// Runs clearAll with no parameters and no confirmation step; any confirmation is up to the
        /// caller.
        /// </summary>
        public void TimetableDeleteAll()
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("clearAll", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
             
              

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
        /// Sends the fields TimetableAdd sends except the timetable id, the block flag and the
        /// description. timetable_Edit therefore receives only allotment, teacher, subject,
        /// division, lab, day, combined, bifurcation, period and lock values.
        /// </summary>
        public void TimetableEdit(TimeTableInfo timetableinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_Edit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                
                sqlcmd.Parameters.Add("@allotment_id", SqlDbType.VarChar).Value = timetableinfo.AllotmentId;
                sqlcmd.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = timetableinfo.TeacherId;
                sqlcmd.Parameters.Add("@subject_id", SqlDbType.VarChar).Value = timetableinfo.SubjectId;
                sqlcmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = timetableinfo.DivisionId;
                sqlcmd.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = timetableinfo.LabDivisionId;
                sqlcmd.Parameters.Add("@day_id", SqlDbType.VarChar).Value = timetableinfo.DayId;
                sqlcmd.Parameters.Add("@combined_master_id", SqlDbType.VarChar).Value = timetableinfo.CombinedMasterId;
                sqlcmd.Parameters.Add("@bifurcation_master_id", SqlDbType.VarChar).Value = timetableinfo.BifurcationMasterId;
                sqlcmd.Parameters.Add("@period_no", SqlDbType.Int).Value = timetableinfo.PeriodNo;
                sqlcmd.Parameters.Add("@lock", SqlDbType.Bit).Value = timetableinfo.Lock;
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
        /// Passes a timetable id together with a day and period to
        /// timetable_RemoveBifurcationPeriod, so the procedure receives both the record and the
        /// slot.
        /// </summary>
        public void TimetableRemoveBifurcationPeriod(string pTimetableId, string pDayID, int pPeriodNo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_RemoveBifurcationPeriod", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                
                sqlcmd.Parameters.Add("@timetable_id", SqlDbType.VarChar).Value = pTimetableId;
                sqlcmd.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayID;
                sqlcmd.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;
                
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
        /// Combined counterpart of TimetableRemoveBifurcationPeriod, with the same three
        /// parameters, calling timetable_RemoveCombinedPeriod.
        /// </summary>
        public void TimetableRemoveCombinedPeriod(string pTimetableId, string pDayID, int pPeriodNo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_RemoveCombinedPeriod", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                
                sqlcmd.Parameters.Add("@timetable_id", SqlDbType.VarChar).Value = pTimetableId;
                sqlcmd.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayID;
                sqlcmd.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;
                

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
        /// Calls timetable_RemovePeriod with only a timetable id. Compare TimetableDelete, which
        /// sends the same single parameter to timetable_Delete.
        /// </summary>
        public void TimetableRemovePeriod(string pTimetableId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_RemovePeriod", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                
                sqlcmd.Parameters.Add("@timetable_id", SqlDbType.VarChar).Value = pTimetableId;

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
        /// Calls timetable_RemoveByAllotmentId, so one call can affect every row the procedure
        /// matches for that allotment.
        /// </summary>
        public void TimetableRemovePeriodByAllotmentID(string pAllotmentID)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_RemoveByAllotmentId", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                
                sqlcmd.Parameters.Add("@allotment_id", SqlDbType.VarChar).Value = pAllotmentID;
                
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

        public void TimetableRemovePeriodByDivisionID(string pDivisionID)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_RemoveByDivisionId", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                
                sqlcmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionID;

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
        /// Same bulk shape keyed by teacher, calling timetable_RemoveByTeacherID.
        /// </summary>
        public void TimetableRemovePeriodByTeacherID(string pTeacherID)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_RemoveByTeacherID", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                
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
        /// Reads one timetable record into a new TimeTableInfo. If the id matches no row, the
        /// object comes back with the default values its constructor sets.
        /// </summary>
        public TimeTableInfo TimetableView(string pTimetableId)
        {
            TimeTableInfo _timeInfo = new TimeTableInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("timetable_View", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                sqlcmd.Parameters.Add("@timetable_id", SqlDbType.VarChar).Value = pTimetableId;

                SqlDataReader sqlda = sqlcmd.ExecuteReader();

                // Each row overwrites every field, so when the procedure returns several rows the
                // last one wins.
                while (sqlda.Read())
                {
                    _timeInfo.TimetableId = sqlda["Timetable ID"].ToString();
                    _timeInfo.AllotmentId = sqlda["Allotment ID"].ToString();
                    _timeInfo.TeacherId= sqlda["Teacher ID"].ToString();
                    _timeInfo.SubjectId = sqlda["Subject ID"].ToString();
                    _timeInfo.DivisionId = sqlda["Division ID"].ToString();
                    _timeInfo.LabDivisionId = sqlda["Lab Division ID"].ToString();
                    _timeInfo.DayId = sqlda["Day ID"].ToString();
                    _timeInfo.CombinedMasterId = sqlda["Combined Master ID"].ToString();
                    _timeInfo.BifurcationMasterId = sqlda["Bifurcation Master ID"].ToString();
                    // Columns are read by names that contain spaces, and numbers and flags are
                    // parsed from text. Period No must be integer text, and Block and Lock must
                    // read "True" or "False". A NULL gives empty text, the parse throws, and the
                    // object is returned with only the fields before it set.
                    _timeInfo.PeriodNo = int.Parse(sqlda["Period No"].ToString());
                    _timeInfo.Block = bool.Parse(sqlda["Block"].ToString());
                    _timeInfo.Lock = bool.Parse(sqlda["Lock"].ToString());
                    _timeInfo.Description = sqlda["Description"].ToString();

                }
                // Closes the reader before finally closes the connection. If an exception skips
                // this line, only the connection close in finally runs.
                sqlda.Close();

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return _timeInfo;
        }

        /// <summary>
        /// Returns every row from timetable_ViewAll as a DataTable; the columns come from the
        /// procedure.
        /// </summary>
        public DataTable TimetableViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
               
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlDataAdapter sqlda = new SqlDataAdapter("timetable_ViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

     
                sqlda.Fill(dt);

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
        /// Returns the rows of ViewAllDaysBasedOnTeacherID for one teacher; empty on error.
        /// </summary>
        public DataTable ViewAllDaysBasedOnTeacherID(string pTeacherId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlDataAdapter sqlda = new SqlDataAdapter("ViewAllDaysBasedOnTeacherID", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                sqlda.SelectCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlda.Fill(dt);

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
        /// Calls PeriodsOfTeacherInDivisionViewAll with division and teacher. Unlike
        /// PeriodsReadyToFillForATeacherViewAll, which takes the same two arguments, it reads a
        /// different procedure.
        /// </summary>
        public DataTable ViewAllPeriodsOfTeacherInDivision(string pdivisionId, string pTeacherId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlDataAdapter sqlda = new SqlDataAdapter("PeriodsOfTeacherInDivisionViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                sqlda.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pdivisionId;
                sqlda.SelectCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlda.Fill(dt);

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
        /// Returns the rows of ViewClassTimetableofSinglePeriod for one division at one day and
        /// period.
        /// </summary>
        public DataTable ViewClassTimetableofSinglePeriod(string pdivisionId, string pDayId,int pPeriodNo)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlDataAdapter sqlda = new SqlDataAdapter("ViewClassTimetableofSinglePeriod", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                sqlda.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pdivisionId;
                sqlda.SelectCommand.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlda.SelectCommand.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;
                sqlda.Fill(dt);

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
        /// Queries ViewFreeTeacherFromTimetableByPeriod by day and period only, with no division.
        /// ViewFreeTeacherTimetableByPeriod below adds a division filter on a different procedure.
        /// </summary>
        public DataTable ViewFreeTeacherFromTimetableByPeriod(string pDayId, int pPeriodNo)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlDataAdapter sqlda = new SqlDataAdapter("ViewFreeTeacherFromTimetableByPeriod", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                
                sqlda.SelectCommand.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlda.SelectCommand.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;
                sqlda.Fill(dt);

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

        public DataTable ViewFreeTeacherTimetableByPeriod(string pDivisionID, string pDayId, int pPeriodNo)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlDataAdapter sqlda = new SqlDataAdapter("ViewFreeTeacherTimetableByPeriod", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                sqlda.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionID;
                sqlda.SelectCommand.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlda.SelectCommand.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;
                sqlda.Fill(dt);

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

        public DataTable ViewLabTimetableofSinglePeriod(string pLabId, string pDayId, int pPeriodNo)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlDataAdapter sqlda = new SqlDataAdapter("ViewLabTimetableofSinglePeriod", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                sqlda.SelectCommand.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = pLabId;
                sqlda.SelectCommand.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlda.SelectCommand.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;
                sqlda.Fill(dt);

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
        /// Returns the rows of ViewTeacherTimetableofDay for a teacher on one day;
        /// ViewTeacherTimetableofSinglePeriod narrows that to one period.
        /// </summary>
        public DataTable ViewTeacherTimetableofDay(string pTeacherId, string pDayId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlDataAdapter sqlda = new SqlDataAdapter("ViewTeacherTimetableofDay", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                sqlda.SelectCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlda.SelectCommand.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlda.Fill(dt);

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
        /// Teacher, day and period select one slot through ViewTeacherTimetableofSinglePeriod; the
        /// result is still a table, which may hold zero or several rows.
        /// </summary>
        public DataTable ViewTeacherTimetableofSinglePeriod(string pTeacherId, string pDayId, int pPeriodNo)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlDataAdapter sqlda = new SqlDataAdapter("ViewTeacherTimetableofSinglePeriod", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                sqlda.SelectCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlda.SelectCommand.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlda.SelectCommand.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;
                sqlda.Fill(dt);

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
        /// Looks up rows by division, day and period through ViewTimetableIDForTeacherEdit. The
        /// result is a DataTable, so a caller expecting one id must handle zero or several rows.
        /// </summary>
        public DataTable ViewTimetableIDForTeacherEdit(string pDivisionId, string pDayId, int pPeriodNo)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlDataAdapter sqlda = new SqlDataAdapter("ViewTimetableIDForTeacherEdit", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                sqlda.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                sqlda.SelectCommand.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlda.SelectCommand.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;
                sqlda.Fill(dt);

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
    }
}
