/*
 * Wraps calls to SQL Server stored procedures for timetable data. There are three kinds of call:
 * yes/no checks that parse a single scalar into a bool, lookups that fill a DataTable or a
 * TimeTableInfo, and commands that insert, change, lock or remove rows. Every method follows the
 * same cycle on the inherited connection sqlcon: it opens the connection if it is closed, builds a
 * command, executes it, shows any exception in an XtraMessageBox, and closes the connection in
 * finally. Because the catch blocks swallow the exception, a failed call returns the default
 * value: false, 0, an empty string, an empty or partly filled table, or an unfilled object. Most
 * procedures also receive the school Oid and year Oid read from Captions at call time, so results
 * are scoped to whatever those hold when the method runs.
 */
using System;

using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Persistent.BaseImpl;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Has no fields of its own and holds no state between calls apart from the inherited sqlcon,
    /// which every method reuses. Since each method closes sqlcon in its finally block, the
    /// connection is closed whenever a method here returns, and the next call reopens it. Calls
    /// share one connection object, so they are meant to run one at a time.
    /// </summary>
    class TimeTableSP:DBConnections
    {
        #region Allotment Timetable
        /// <summary>
        /// Runs AllotmentTimetableCountCheck for one teacher and returns the procedure's scalar as
        /// a bool. Unlike most methods here it sends only the teacher id, with no school or year
        /// parameter. A false result can mean the procedure answered false or that the call failed
        /// and a message was shown.
        /// </summary>
        public bool AllotmentTimetableEqualityCheck(string pTeacherId)
        {
            bool count = false;
            try
            {
                // Opens only when closed, so an already open connection is reused instead of being
                // opened twice, which would throw.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("AllotmentTimetableCountCheck", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                // SqlClient binds stored procedure parameters by name, so the text "@teacher_id"
                // has to match the name declared by the procedure.
                sqlcom.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                // ExecuteScalar reads the first column of the first row. A bit result of 1 comes
                // back as true, prints as "True" and parses to true. A result of DBNull prints as
                // an empty string and makes bool.Parse throw a FormatException. With no rows the
                // result is null, and calling ToString on it throws. Either exception lands in the
                // catch and count stays false.
                count =bool.Parse(sqlcom.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                // Shows the full exception text, stack trace included, and returns the default
                // false instead of rethrowing, so callers cannot tell a failed call from a
                // negative answer.
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs whether or not the query threw, so the connection never stays open after
                // this method returns, even if it was already open on entry.
                sqlcon.Close();
            }
            return count;
        }
        #endregion 
        #region  TimeTable Add Row
        /// <summary>
        /// Calls timetable_CheckCombinedAddRow for one teacher at one day and period number within
        /// the current school and year, and returns the procedure's answer as a bool. A failure
        /// shows the exception and returns false.
        /// </summary>
        public bool CheckCombinedAddRow(string pTeacherId, string pDayId, int pPeriodNo)
        {
            bool count=false;
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_CheckCombinedAddRow", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlcom.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;
                // School and year come from Captions at the moment of the call. If Captions.School
                // or Captions.Ayear is null, reading Oid throws inside the try, the message is
                // shown and false is returned without the query running.
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // The scalar is parsed the same way as in the other checks: a bit true gives
                // "True" and parses to true, while DBNull or no row leads to an exception and
                // false.
                count = bool.Parse(sqlcom.ExecuteScalar().ToString());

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
        #endregion
        #region TimeTable Check
        public bool CheckContinuousPeriodForInterchage(string pTeacherId, string pDayId, int pPeriodNo,int pContinuous,int pPeriodOccupied)
        {
            bool count=false;
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("ContinuousPeriodCheckForInterChange", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                // The start period goes as @period_no_start and the length as @continuous_periods.
                // For example, a call with pPeriodNo 3, pContinuous 2 and pPeriodOccupied 4 sends
                // 3, 2 and 4 as three separate Int parameters.
                sqlcom.Parameters.Add("@period_no_start", SqlDbType.Int).Value = pPeriodNo;
                sqlcom.Parameters.Add("@continuous_periods", SqlDbType.Int).Value = pContinuous;
                sqlcom.Parameters.Add("@period_occupied",SqlDbType.Int).Value=pPeriodOccupied;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // Any exception raised by the query or by the parse is handled by the catch below,
                // so the method returns false in that case.
                count = bool.Parse(sqlcom.ExecuteScalar().ToString());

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
        #endregion
        #region
        /// <summary>
        /// Calls ContinuousPeriodCheck for a teacher's run of periods starting at pPeriodNo on
        /// pDayId, within the current school and year. It returns the procedure's scalar as a bool,
        /// or false after showing a message when anything throws.
        /// </summary>
        public bool CheckContinuousPeriodForTeacher(string pTeacherId, string pDayId, int pPeriodNo,int pContinuous)
        {

            bool count = false;
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("ContinuousPeriodCheck", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlcom.Parameters.Add("@period_no_start", SqlDbType.Int).Value = pPeriodNo;
                sqlcom.Parameters.Add("@continuous_periods", SqlDbType.Int).Value = pContinuous;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // Needs the procedure to return a value that prints as "True" or "False". Any
                // other text, DBNull or an empty result ends in the catch with count left false.
                count = bool.Parse(sqlcom.ExecuteScalar().ToString());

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
        #endregion 
        #region  TimeTable Check Empty
        /// <summary>
        /// Calls timetable_EmptyfieldCheck with a teacher, a division, a day, a start period and a
        /// run length, scoped to the current school and year. It returns the procedure's scalar as
        /// a bool.
        /// </summary>
        public bool CheckEmpty(string pTeacherId, string pDivisionId, string pDayId, int pStartPeriodNo,int pContineousPeriod)
        {
            bool count=false;
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_EmptyfieldCheck", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlcom.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlcom.Parameters.Add("@period_no_start", SqlDbType.Int).Value = pStartPeriodNo;
                // The parameter name is spelled @continous_period here but @continuous_period in
                // CheckEmptyForBifurcation. Each name must match its own procedure's declaration
                // exactly, because parameters are bound by name.
                sqlcom.Parameters.Add("@continous_period", SqlDbType.Int).Value = pContineousPeriod;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // As in every check, an unparseable scalar or a null result leads to the catch,
                // and count stays false.
                count = bool.Parse(sqlcom.ExecuteScalar().ToString());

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
        #endregion 
        #region for bifurcation empty check
        /// <summary>
        /// Calls timetable_EmptyBifurcationPeriodCheck for one bifurcation details id over a run of
        /// periods starting at pStartPeriodNo on pDayId. It returns the scalar as a bool, or false
        /// on any exception.
        /// </summary>
        public bool CheckEmptyForBifurcation(string pBifurcationDetailsId, string pDayId, int pStartPeriodNo, int pContinuousPeriod)
        {
            bool count = false;
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_EmptyBifurcationPeriodCheck", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@bifurcation_details_id", SqlDbType.VarChar).Value = pBifurcationDetailsId;
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlcom.Parameters.Add("@period_no_start", SqlDbType.Int).Value = pStartPeriodNo;
                // Sent as @continuous_period with that spelling, which is what this procedure is
                // bound against.
                sqlcom.Parameters.Add("@continuous_period", SqlDbType.Int).Value = pContinuousPeriod;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                count = bool.Parse(sqlcom.ExecuteScalar().ToString());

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
        #endregion
        #region For Combined empty Check

        /// <summary>
        /// Calls timetable_EmptyCombinedPeriodCheck for one combined details id at a single day and
        /// period. It sends no run length, unlike the bifurcation and lab checks. It returns the
        /// scalar as a bool, or false on failure.
        /// </summary>
        public bool CheckEmptyForCombinedEntry(string pCombinedDetailsId, string pDayId, int pPeriodNo)
        {
            bool count = false;
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_EmptyCombinedPeriodCheck", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@combined_details_id", SqlDbType.VarChar).Value = pCombinedDetailsId;
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                // Only one period number is sent, under the name @period_no rather than
                // @period_no_start.
                sqlcom.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                count = bool.Parse(sqlcom.ExecuteScalar().ToString());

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
      
        #endregion
        #region Timetable
        /// <summary>
        /// Calls timetable_CheckCombined for a single timetable row id within the current school
        /// and year, and returns the scalar as a bool. Any exception shows the full exception text
        /// and yields false.
        /// </summary>
        public bool CheckForCombinedEntry(string pTimetableId)
        {
            bool count=false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("timetable_CheckCombined", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@timetable_id", SqlDbType.VarChar).Value = pTimetableId;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // The result is read and parsed in one expression, so a null scalar throws on
                // ToString before bool.Parse is reached. Both paths end in the catch.
                count =bool.Parse(sqlcom.ExecuteScalar().ToString());
 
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
        #endregion 
        #region Timetable

        /// <summary>
        /// Calls timetable_CheckBifurcation for a single timetable row id. It mirrors
        /// CheckForCombinedEntry, sending the same three parameters to a different procedure, and
        /// returns the scalar as a bool or false on failure.
        /// </summary>
        public bool CheckForBifurcationEntry(string pTimetableId)
        {
            bool count = false;
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_CheckBifurcation", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@timetable_id", SqlDbType.VarChar).Value = pTimetableId;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                count = bool.Parse(sqlcom.ExecuteScalar().ToString());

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
        #endregion

        #region For Lab Check Empty
        /// <summary>
        /// Calls timetable_EmptyLabCheck for a lab division over a run of periods on one day and
        /// returns the scalar as a bool. Unlike the earlier checks it shows only the exception
        /// message, not the stack trace.
        /// </summary>
        public bool CheckLabEmpty(string pLabDivisionId, string pDayId, int pPeriodNo,int pContineousPeriod)
        {
            bool count = false;
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_EmptyLabCheck", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = pLabDivisionId;
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                // The starting period goes as @period_no, while @continous_period carries the run
                // length. Both names are bound as written.
                sqlcom.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;
                sqlcom.Parameters.Add("@continous_period", SqlDbType.Int).Value = pContineousPeriod;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // A bit result of 0 prints as "False" and gives false, which is the same value a
                // failed call returns.
                count = bool.Parse(sqlcom.ExecuteScalar().ToString());

            }
            catch (Exception ex)
            {
                // Only ex.Message is shown, so errors from here appear without the exception type
                // or stack trace.
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        return count;
        }
        #endregion 
        #region TimeTable Check Lab In A Day

        /// <summary>
        /// Calls timetable_LabInDayCheck for a division on one day within the current school and
        /// year, and returns the scalar as a bool. No period number is sent, so the answer covers
        /// the whole day as the procedure defines it.
        /// </summary>
        public bool CheckLabInDayForDivision(string pDivisionId, string pDayId)
        {
            bool count=false;
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_LabInDayCheck", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // Parsing follows the same pattern as the other checks, so any failure becomes
                // false after a message.
                count = bool.Parse(sqlcom.ExecuteScalar().ToString());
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
        #endregion
        #region  Check Period Exists In Div 
        /// <summary>
        /// Calls timetable_CheckPeriodExists for a division at one day and period number and
        /// returns the scalar as a bool. On any exception it shows the message text and returns
        /// false.
        /// </summary>
        public bool CheckPeriodExists(string pDivisionId, string pDayId, int pPeriodNo)
        {
            bool count=false;
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_CheckPeriodExists", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlcom.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // DBNull or a missing row cannot be told apart from a false answer, because both
                // end with count still false.
                count = bool.Parse(sqlcom.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        return count;
        }
        #endregion 
        #region  Check Subject In Day 
        /// <summary>
        /// Calls timetable_SubjectInDayCheck with a division, a day and a subject only. No school
        /// or year is added here, so the procedure receives no scope beyond these three ids. It
        /// returns the scalar as a bool, or false on failure.
        /// </summary>
        public bool CheckSubjectInDay(string pDivisionId, string pDayId, string pSubjectId)
        {
            bool count=false;
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_SubjectInDayCheck", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlcom.Parameters.Add("@subject_id", SqlDbType.VarChar).Value = pSubjectId;
                // Same scalar-to-bool parse as the other checks, with the same fallback to false.
                count = bool.Parse(sqlcom.ExecuteScalar().ToString());

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        return count;
        }
        #endregion 
        #region  TimeTable Check Teacher Free
        /// <summary>
        /// Calls timetable_TeacherEmptyCheck for a teacher over pContinuous periods starting at
        /// pPeriodNo on pDayId, in the current school and year. It returns the scalar as a bool,
        /// and only the message text is shown on failure.
        /// </summary>
        public bool CheckTeacherFree(string pTeacherId, string pDayId, int pPeriodNo,int pContinuous)
        {
            bool count=false;
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_TeacherEmptyCheck", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlcom.Parameters.Add("@period_no_start", SqlDbType.Int).Value = pPeriodNo;
                // The run length is passed through unchanged, so 0 or a negative number reaches
                // the procedure as given. This method does no range check.
                sqlcom.Parameters.Add("@continuous_periods", SqlDbType.Int).Value = pContinuous;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                count = bool.Parse(sqlcom.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return count;
        }
        #endregion 
        #region  TimeTable View Free First Periods All
        /// <summary>
        /// Fills a DataTable from FreeFirstPeriodInDivisions for the current school and year. The
        /// table is created before the try, so the caller always gets a table object back: empty if
        /// the call failed before Fill, and possibly holding some rows if Fill itself failed part
        /// way.
        /// </summary>
        public DataTable FreeFirstPeriodInDivisionsViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                // The adapter is given the procedure name as its select text. Setting CommandType
                // on the next line makes it run as a stored procedure and not as ad hoc SQL.
                SqlDataAdapter sqlda = new SqlDataAdapter("FreeFirstPeriodInDivisions", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // Because the connection is already open, Fill leaves it open after loading. The
                // finally block is what closes it. Columns are created from the result set's
                // schema.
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
        #endregion 
        #region  TimeTable View Free Periods In a Division
        /// <summary>
        /// Fills a DataTable from FreePeriodsGetByDivisionId for one division in the current school
        /// and year. On failure it returns the empty table after showing the message.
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
                SqlParameter sqlparam = new SqlParameter();
                sqlda.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pdivisionId;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // The adapter builds the table's columns from whatever the procedure returns, so
                // callers depend on the procedure's column names.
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
        #endregion 
        #region TimeTable Lock Bifurcation
        /// <summary>
        /// Runs timetable_LockBifurcationEdit to set or clear the lock on one timetable row at a
        /// given day and period number, scoped to the current school and year. It returns nothing,
        /// so a failure is visible only through the message box.
        /// </summary>
        public void LockBifurcationEdit(string pTimetableID, bool pLock, string pDayID,int PeriodNo)
        {
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_LockBifurcationEdit", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@timetable_id", SqlDbType.VarChar).Value = pTimetableID;
                // The bool goes as a Bit parameter: true is sent as 1 and false as 0.
                sqlcom.Parameters.Add("@lock", SqlDbType.Bit).Value = pLock;
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayID;
                sqlcom.Parameters.Add("@period_no", SqlDbType.VarChar).Value = PeriodNo;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // ExecuteNonQuery's affected-row count is discarded, so a call that matches no
                // rows looks the same as one that does.
                sqlcom.ExecuteNonQuery();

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
        #endregion
        #region TimeTable Lock Combined
        /// <summary>
        /// Runs timetable_LockCombinedEdit with the same parameters as LockBifurcationEdit:
        /// timetable id, lock flag, day and period number, plus school and year.
        /// </summary>
        public void LockCombinedEdit(string pTimetableID, bool pLock, string pDayID, int PeriodNo)
        {
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_LockCombinedEdit", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@timetable_id", SqlDbType.VarChar).Value = pTimetableID;
                sqlcom.Parameters.Add("@lock", SqlDbType.Bit).Value = pLock;
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayID;
                sqlcom.Parameters.Add("@period_no", SqlDbType.VarChar).Value = PeriodNo;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();

                // No result is read back, and exceptions are reported only by the message box in
                // the catch.
                sqlcom.ExecuteNonQuery();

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
        #endregion 
        #region TimeTable Lock 
        /// <summary>
        /// Runs timetable_LockEdit to set the lock flag on a single timetable row id, with no day
        /// or period number, in the current school and year.
        /// </summary>
        public void LockEdit(string pTimetableID,bool pLock )
        {
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_LockEdit", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@timetable_id", SqlDbType.VarChar).Value = pTimetableID;
                sqlcom.Parameters.Add("@lock", SqlDbType.Bit).Value = pLock;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // The row count is ignored, so callers cannot learn from this method whether any
                // row changed.
                sqlcom.ExecuteNonQuery();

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
        #endregion 
        #region EditMaxPeriodNo
        /// <summary>
        /// Returns the number from timetable_MaxOfPeriodNoByDayAndTeacherIDs for a teacher on a
        /// day, in the current school and year. It starts at 0 and keeps 0 when the procedure
        /// returns DBNull or the call fails.
        /// </summary>
        public int MaxOfPeriodNoByDayAndTeacherIDs(string pTeacherId, string pDayId)
        {
            int max = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_MaxOfPeriodNoByDayAndTeacherIDs", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                // Calling ToString on pTeacherId throws if it is null. That happens inside the
                // try, so the message is shown and 0 is returned.
                sqlcom.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId.ToString();
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // The procedure is executed twice: first to compare the result with DBNull.Value,
                // then again to read and parse it. If it returns 6, "6" is parsed to 6. If it
                // returns DBNull, the parse is skipped and max stays 0. If it returns no row at
                // all, null is not DBNull, so the second call's null.ToString() throws and the
                // catch leaves max at 0.
                if (sqlcom.ExecuteScalar() != DBNull.Value)
                    max = int.Parse(sqlcom.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                // Shows the full exception text. The zero that is returned cannot be told apart
                // from a real maximum of zero.
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        return max;
        }
        #endregion 
        #region TimeTable Max ID
        /// <summary>
        /// Returns the scalar from timetable_MaxTimetableId as a string. It sends no parameters,
        /// not even school or year.
        /// </summary>
        public string MaxOfTimetableId()
        {
            string s = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_MaxTimetableId", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                // A DBNull result prints as an empty string. A null result, when there are no
                // rows, throws on ToString and is caught. Either way s ends up empty.
                s = sqlcom.ExecuteScalar().ToString();

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        return s;
        }
        #endregion 
        #region AddOrDiv
        /// <summary>
        /// Fills a DataTable from PeriodsReadyToFillForATeacher for one day and one teacher, scoped
        /// to the current school and year. Note that the day comes first in both the method's
        /// arguments and the parameter list.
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
                SqlParameter sqlparam = new SqlParameter();
                sqlda.SelectCommand.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlda.SelectCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // An exception from the procedure leaves dt empty, and the message is shown before
                // the table is returned.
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
        #endregion
        #region Free
        /// <summary>
        /// Despite its name, it calls FreePeriodsOfATeacherInaDivision, passing a division and a
        /// teacher, and returns the filled DataTable. A failure returns an empty table.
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
                SqlParameter sqlparam = new SqlParameter();
                sqlda.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                sqlda.SelectCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // The connection was opened explicitly, so Fill does not close it. The finally
                // block below does.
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
        #endregion 
        #region TimeTable Insert
        /// <summary>
        /// Inserts one timetable row by passing every TimeTableInfo field to timetable_Add,
        /// together with the current school and year. The caller supplies TimetableId, because this
        /// method does not generate one.
        /// </summary>
        public void TimetableAdd(TimeTableInfo timetableinfo)
        {
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_Add", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                // Each string field is assigned directly as a parameter value. A null value leaves
                // that parameter without a value, and what happens then is up to how the procedure
                // declares it.
                sqlcom.Parameters.Add("@timetable_id", SqlDbType.VarChar).Value = timetableinfo.TimetableId;
                sqlcom.Parameters.Add("@allotment_id", SqlDbType.VarChar).Value = timetableinfo.AllotmentId;
                sqlcom.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = timetableinfo.TeacherId;
                sqlcom.Parameters.Add("@subject_id", SqlDbType.VarChar).Value = timetableinfo.SubjectId;
                sqlcom.Parameters.Add("@division_id", SqlDbType.VarChar).Value = timetableinfo.DivisionId;
                sqlcom.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = timetableinfo.LabDivisionId;
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = timetableinfo.DayId;
                sqlcom.Parameters.Add("@combined_master_id", SqlDbType.VarChar).Value = timetableinfo.CombinedMasterId;
                sqlcom.Parameters.Add("@bifurcation_master_id", SqlDbType.VarChar).Value = timetableinfo.BifurcationMasterId;
                // PeriodNo goes as Int, and Block and Lock as Bit, with true sent as 1 and false
                // as 0.
                sqlcom.Parameters.Add("@period_no", SqlDbType.Int).Value = timetableinfo.PeriodNo;
                sqlcom.Parameters.Add("@block", SqlDbType.Bit).Value = timetableinfo.Block;
                sqlcom.Parameters.Add("@lock", SqlDbType.Bit).Value = timetableinfo.Lock;
                sqlcom.Parameters.Add("@description", SqlDbType.VarChar).Value = timetableinfo.Description;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
             
                
                // No affected-row count or new id is read back, so success is shown only by the
                // absence of a message box.
                sqlcom.ExecuteNonQuery();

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
        #endregion
        #region TimetableBlock Edit
        /// <summary>
        /// Runs timetable_BlockEdit to set the block flag for a teacher at one day and period
        /// number, in the current school and year.
        /// </summary>
        public void TimetableBlockEdit(string pTeacherId, string pDayID, int pPeriodNo, bool pBlock)
        {
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_BlockEdit", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayID;
                sqlcom.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;
                // The flag is bound under the name @bock. Because binding is by name, it must
                // match what timetable_BlockEdit declares.
                sqlcom.Parameters.Add("@bock", SqlDbType.Bit).Value = pBlock;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // The result is discarded, and any failure appears only as a message.
                sqlcom.ExecuteNonQuery();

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
        #endregion
        #region TimeTable Delete
        /// <summary>
        /// Runs timetable_Delete for one timetable row id, scoped to the current school and year.
        /// The method does not report how many rows were removed.
        /// </summary>
        public void TimetableDelete(string pTimetableId)
        {
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_Delete", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@timetable_id", SqlDbType.VarChar).Value = pTimetableId;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // Exceptions, such as a constraint error raised by the procedure, are caught and
                // shown rather than passed to the caller.
                sqlcom.ExecuteNonQuery();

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
        #endregion
        #region TimeTable Delete All
        /// <summary>
        /// Runs the procedure clearAll with only the current school and year as parameters. It
        /// applies to whatever that procedure clears for that scope and asks for no confirmation
        /// before executing.
        /// </summary>
        public void TimetableDeleteAll()
        {
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("clearAll", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // If Captions.School or Captions.Ayear is null, the Oid read above throws first,
                // so the procedure never runs and a message is shown instead.
                sqlcom.ExecuteNonQuery();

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
        #endregion
        #region TimeTable Edit Component Or Save
        public void TimetableEdit(TimeTableInfo timetableinfo)
        {
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_Edit", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@allotment_id", SqlDbType.VarChar).Value = timetableinfo.AllotmentId;
                sqlcom.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = timetableinfo.TeacherId;
                sqlcom.Parameters.Add("@subject_id", SqlDbType.VarChar).Value = timetableinfo.SubjectId;
                sqlcom.Parameters.Add("@division_id", SqlDbType.VarChar).Value = timetableinfo.DivisionId;
                sqlcom.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = timetableinfo.LabDivisionId;
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = timetableinfo.DayId;
                sqlcom.Parameters.Add("@combined_master_id", SqlDbType.VarChar).Value = timetableinfo.CombinedMasterId;
                sqlcom.Parameters.Add("@bifurcation_master_id", SqlDbType.VarChar).Value= timetableinfo.BifurcationMasterId;
                sqlcom.Parameters.Add("@period_no", SqlDbType.Int).Value = timetableinfo.PeriodNo;
                // Lock is sent as Bit, with true as 1 and false as 0.
                sqlcom.Parameters.Add("@lock", SqlDbType.Bit).Value = timetableinfo.Lock;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // No result is read, so the caller learns about failure only through the message
                // box.
                sqlcom.ExecuteNonQuery();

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
        #endregion 
        #region TimeTable Remove BifurcationPeriod
        /// <summary>
        /// Runs timetable_RemoveBifurcationPeriod for a timetable row id at a given day and period
        /// number, in the current school and year.
        /// </summary>
        public void TimetableRemoveBifurcationPeriod(string pTimetableId, string pDayID, int pPeriodNo)
        {
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_RemoveBifurcationPeriod", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@timetable_id", SqlDbType.VarChar).Value = pTimetableId;
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayID;
                sqlcom.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // Returns nothing, and exceptions are shown rather than rethrown.
                sqlcom.ExecuteNonQuery();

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
        #endregion
        #region TimeTable Remove CombinedPeriod
        /// <summary>
        /// Runs timetable_RemoveCombinedPeriod with the same four kinds of input as
        /// TimetableRemoveBifurcationPeriod: timetable id, day, period number, and school with
        /// year.
        /// </summary>
        public void TimetableRemoveCombinedPeriod(string pTimetableId, string pDayID, int pPeriodNo)
        {
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_RemoveCombinedPeriod", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@timetable_id", SqlDbType.VarChar).Value = pTimetableId;
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayID;
                sqlcom.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // The affected-row count is not used.
                sqlcom.ExecuteNonQuery();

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
        #endregion 
        #region TimeTable Remove Period
        /// <summary>
        /// Runs timetable_RemovePeriod for one timetable row id in the current school and year,
        /// with no day or period number.
        /// </summary>
        public void TimetableRemovePeriod(string pTimetableId)
        {
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_RemovePeriod", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@timetable_id", SqlDbType.VarChar).Value = pTimetableId;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // Failures appear only as the exception message and are not passed back to the
                // caller.
                sqlcom.ExecuteNonQuery();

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
        #endregion 
        #region Timetable Remove period by ALlotment ID
        /// <summary>
        /// Runs timetable_RemoveByAllotmentId for one allotment id in the current school and year.
        /// Which rows that reaches is decided by the procedure.
        /// </summary>
        public void TimetableRemovePeriodByAllotmentID(string pAllotmentID)
        {
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_RemoveByAllotmentId", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@allotment_id", SqlDbType.VarChar).Value = pAllotmentID;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();

                // The result is discarded, as in the other commands here.
                sqlcom.ExecuteNonQuery();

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
        #endregion
        #region TimeTable Remove PeriodByDivision 
        /// <summary>
        /// Runs timetable_RemoveByDivisionId with the division id only. No school or year is sent,
        /// unlike the allotment-based removal.
        /// </summary>
        public void TimetableRemovePeriodByDivisionID(string pDivisionID)
        {
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_RemoveByDivisionId", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionID;
                // Exceptions are caught below and shown as their message text.
                sqlcom.ExecuteNonQuery();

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
        #endregion 
        #region TimeTable Remove PeriodByTeacherID 
        /// <summary>
        /// Runs timetable_RemoveByTeacherID with the teacher id only, again sending no school or
        /// year.
        /// </summary>
        public void TimetableRemovePeriodByTeacherID(string pTeacherID)
        {
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_RemoveByTeacherID", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherID;
                // The outcome is not reported back, and only an exception produces any visible
                // signal.
                sqlcom.ExecuteNonQuery();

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
        #endregion 
        #region TimeTableView
        /// <summary>
        /// Reads one timetable row through timetable_View by its id and copies its columns into a
        /// new TimeTableInfo. It sends no school or year. If the procedure returns no rows, the
        /// returned object keeps its constructed defaults.
        /// </summary>
        public TimeTableInfo TimetableView(string pTimetableId)
        {
            TimeTableInfo timetableinfo = new TimeTableInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcom = new SqlCommand("timetable_View", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@timetable_id", SqlDbType.VarChar).Value = pTimetableId;
                // The reader holds the connection until it is closed. The connection is shared by
                // every method here, so this reader must be finished before another command can
                // use the connection.
                SqlDataReader sqldr =sqlcom.ExecuteReader();
                // Each row read overwrites the same object, so with several rows the last row's
                // values are the ones returned.
                while (sqldr.Read())
                {
                    // Columns are read by names that contain spaces, such as "Timetable ID". These
                    // have to match the procedure's result column names exactly, or the indexer
                    // throws and the catch runs.
                    timetableinfo.TimetableId =sqldr["Timetable ID"].ToString();
                    timetableinfo.AllotmentId = sqldr["Allotment ID"].ToString();
                    timetableinfo.TeacherId= sqldr["Teacher ID"].ToString();
                    timetableinfo.SubjectId= sqldr["Subject ID"].ToString();
                    timetableinfo.DivisionId= sqldr["Division ID"].ToString();
                    timetableinfo.LabDivisionId= sqldr["Lab Division ID"].ToString();
                    timetableinfo.DayId= sqldr["Day ID"].ToString();
                    timetableinfo.CombinedMasterId= sqldr["Combined Master ID"].ToString();
                    timetableinfo.BifurcationMasterId = sqldr["Bifurcation Master ID"].ToString();
                    // Period No goes through its text form. For example, 5 gives "5" and then 5,
                    // while DBNull gives "", which makes int.Parse throw and leaves the later
                    // fields unset.
                    timetableinfo.PeriodNo=int.Parse( sqldr["Period No"].ToString());
                    // Block and Lock are parsed the same way, so a bit 1 becomes "True" and then
                    // true, and DBNull throws a FormatException.
                    timetableinfo.Block=bool.Parse( sqldr["Block"].ToString());
                    timetableinfo.Lock=bool.Parse( sqldr["Lock"].ToString());
                    timetableinfo.Description=sqldr["Description"].ToString();
                }
                // The reader is closed only on the normal path. If an exception is thrown inside
                // the loop, this line is skipped.
                sqldr.Close();

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Closing the connection here also runs after an exception thrown while reading,
                // so the connection does not stay open.
                sqlcon.Close();
            }

            return timetableinfo;
        }
        #endregion 
        #region Timetable View All
        /// <summary>
        /// Fills a DataTable from timetable_ViewAll for the current school and year and returns it.
        /// A failure returns an empty table.
        /// </summary>
        public DataTable TimetableViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlDataAdapter sqlda = new SqlDataAdapter("timetable_ViewAll",sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                 sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // The table gets whatever columns and rows the procedure returns. No filtering or
                // sorting is done here.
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
        #endregion
        #region TimeTable View All Days
        /// <summary>
        /// Fills a DataTable from ViewAllDaysBasedOnTeacherID for one teacher in the current school
        /// and year.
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
                SqlParameter sqlparam = new SqlParameter();
                sqlda.SelectCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // When the connection is already open, Fill uses it and leaves it open. The
                // finally block closes it.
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
        #endregion
        #region  TimeTable View All PeriodsORTeacherInDivision
        /// <summary>
        /// Fills a DataTable from PeriodsOfTeacherInDivisionViewAll for a division and teacher
        /// pair, scoped to the current school and year. A failure returns an empty table.
        /// </summary>
        public DataTable ViewAllPeriodsOfTeacherInDivision(string pdivisionId,string pTeacherId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlDataAdapter sqlda = new SqlDataAdapter("PeriodsOfTeacherInDivisionViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlda.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pdivisionId;
                sqlda.SelectCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // Any error from the procedure is shown as its message, and the empty or partly
                // loaded table is returned.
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
        #endregion
        #region TimeTable ViewClassTimetable of Single Period
        /// <summary>
        /// Fills a DataTable from ViewClassTimetableofSinglePeriod for one division at a single day
        /// and period number, in the current school and year.
        /// </summary>
        public DataTable ViewClassTimetableofSinglePeriod(string pdivisionId,string pDayId, int pPeriodNo)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlDataAdapter sqlda = new SqlDataAdapter("ViewClassTimetableofSinglePeriod", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlda.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pdivisionId;
                sqlda.SelectCommand.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlda.SelectCommand.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // The period number is sent as Int, so its value is passed exactly as the caller
                // gives it, with no range check here.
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
        #endregion
        #region TimeTable View Free Teachers in aPeriod
        /// <summary>
        /// Fills a DataTable from ViewFreeTeacherFromTimetableByPeriod for a day and period number
        /// across the current school and year. No teacher or division is given.
        /// </summary>
        public DataTable ViewFreeTeacherFromTimetableByPeriod(string pDayId,int pPeriodNo)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlDataAdapter sqlda = new SqlDataAdapter("ViewFreeTeacherFromTimetableByPeriod", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlda.SelectCommand.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlda.SelectCommand.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // On failure the returned table is empty, which looks the same as a period with no
                // rows to show.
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
        #endregion
        #region  TimeTable View Free Teachers Timetable By Period
        /// <summary>
        /// Fills a DataTable from ViewFreeTeacherTimetableByPeriod. Compared with
        /// ViewFreeTeacherFromTimetableByPeriod it adds a division id, alongside the day and period
        /// number.
        /// </summary>
        public DataTable ViewFreeTeacherTimetableByPeriod(string pDivisionID, string pDayId, int pPeriodNo)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlDataAdapter sqlda = new SqlDataAdapter("ViewFreeTeacherTimetableByPeriod", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlda.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionID;
                sqlda.SelectCommand.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlda.SelectCommand.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // Column layout comes from the procedure, so callers binding to this table depend
                // on its result shape.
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
	    #endregion 
        #region TimeTable View LabTimetable of single Period
        public DataTable ViewLabTimetableofSinglePeriod(string pLabId, string pDayId, int pPeriodNo)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlDataAdapter sqlda = new SqlDataAdapter("ViewLabTimetableofSinglePeriod", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlda.SelectCommand.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = pLabId;
                sqlda.SelectCommand.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlda.SelectCommand.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // An exception leaves the table empty, after the message is shown.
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
        #endregion
        #region TimeTable View TeacherTimetable of Day
        /// <summary>
        /// Fills a DataTable from ViewTeacherTimetableofDay for one teacher on one day, in the
        /// current school and year.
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
                SqlParameter sqlparam = new SqlParameter();
                sqlda.SelectCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlda.SelectCommand.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // The connection opened above stays open through Fill and is closed in finally.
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
        #endregion
        #region TimeTable View TeacherTimetable of Single Period
        /// <summary>
        /// Fills a DataTable from ViewTeacherTimetableofSinglePeriod for one teacher at a day and
        /// period number, in the current school and year.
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
                SqlParameter sqlparam = new SqlParameter();
                sqlda.SelectCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlda.SelectCommand.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlda.SelectCommand.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // An empty table is returned if the procedure fails, and also if it simply returns
                // no rows.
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
        #endregion
        #region TimeTable View TimetableID for Teacher Edit
        /// <summary>
        /// Fills a DataTable from ViewTimetableIDForTeacherEdit for a division at a day and period
        /// number, in the current school and year. The returned rows come straight from the
        /// procedure, and this method does not read or reshape them.
        /// </summary>
        public DataTable ViewTimetableIDForTeacherEdit(string pDivisionId,string pDayId, int pPeriodNo)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlDataAdapter sqlda = new SqlDataAdapter("ViewTimetableIDForTeacherEdit", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlda.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                sqlda.SelectCommand.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                sqlda.SelectCommand.Parameters.Add("@period_no", SqlDbType.Int).Value = pPeriodNo;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // As with every lookup here, any exception is shown as its message and the table
                // is returned in whatever state Fill left it.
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
        #endregion
    }
}
