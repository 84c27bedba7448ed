/*
 * Wraps the room-day settings stored procedures on SQL Server in methods that a DevExpress
 * WinForms screen can call: some add, edit or delete rows, and others read one row, a table of
 * rows or a single number. Every method uses the inherited sqlcon connection, opens it only when
 * it is closed, runs one stored procedure and closes it again in finally, so the connection ends
 * each call closed and calls need no set order. Several reads scope their results to the current
 * school and year by passing Captions.School.Oid and Captions.Ayear.Oid as strings, so those must
 * be set before such a call. Each method catches any exception from its try block and shows it in
 * an XtraMessageBox. A method with a result then returns its starting value: an empty string, a
 * new object, an empty DataTable or zero.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraEditors;
namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Inherits sqlcon from DBConnections, so all methods of one instance share that single
    /// connection object and each one closes it when it finishes.
    /// </summary>
    class RoomDaySettingsSP: DBConnections
    {
        /// <summary>
        /// Returns the scalar from room_day_settings_MaxRoomDayId as text. The empty string it
        /// starts with is what the caller gets when anything fails, including a query that yields
        /// no row: ExecuteScalar then gives null, ToString throws, and the catch shows the error.
        /// </summary>
        public string MaxOfRoomDayId()
        {
            string result = "";
            try
            {
                //open connction

                if (sqlcon.State == ConnectionState.Closed)
                {
                    // Opening only from Closed lets the method run whether or not the connection
                    // is already open; the finally block still closes it either way.
                    sqlcon.Open();
                }
                //create command
                SqlCommand cmd = new SqlCommand("room_day_settings_MaxRoomDayId", sqlcon);
                // command type

                cmd.CommandType = CommandType.StoredProcedure;

                // ToString turns whatever type the procedure returns into text, so a numeric
                // maximum such as 42 comes back as "42". A database NULL arrives as DBNull, whose
                // text is the empty string.
                result = cmd.ExecuteScalar().ToString();
            }
            catch (Exception exc)
            {
                // Error
                XtraMessageBox.Show(exc.ToString());
            }
            finally
            {
                // close connection
                sqlcon.Close();
            }

            return result;
        }
        //Add Room Day Settings
        public void RoomDaySettingsAdd(RoomDaySettingsInfo roomdaysettinginfo)
        {
            // Inserts one row built from the fields of the passed RoomDaySettingsInfo. Nothing is
            // returned, so the caller learns of a failure only through the message box shown in
            // the catch.
            try
            {

                // open conn
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // create command
                SqlCommand cmd = new SqlCommand("room_day_settings_Add", sqlcon);
                // With StoredProcedure the command text is a procedure name, and SqlClient matches
                // the parameters below to the procedure by name rather than by position.
                cmd.CommandType = CommandType.StoredProcedure;
                // create parameter
                SqlParameter param = new SqlParameter();
                // values for parameter
                cmd.Parameters.Add("@room_day_id", SqlDbType.VarChar).Value = roomdaysettinginfo.RoomDayId;
                cmd.Parameters.Add("@day_id", SqlDbType.VarChar).Value = roomdaysettinginfo.DayId;
                cmd.Parameters.Add("@room_id", SqlDbType.VarChar).Value = roomdaysettinginfo.RoomId;
                // The only integer parameter in this method; NoOfPeriods goes as SqlDbType.Int
                // while the identifiers and the description go as VarChar.
                cmd.Parameters.Add("@no_of_periods", SqlDbType.Int).Value = roomdaysettinginfo.NoOfPeriods;
                cmd.Parameters.Add("@description", SqlDbType.VarChar).Value = roomdaysettinginfo.Description;
                //Execute
                cmd.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                // exc.ToString() includes the exception type, message and stack trace, so the full
                // detail is shown to the user.
                XtraMessageBox.Show(exc.ToString());// err mgs
            }
            finally
            {
                //close connection
                sqlcon.Close();
            }
        }
        //Delete Room Day Settings
        public void RoomDaySettingsDelete(string pRoomDayId)
        {
            
            // Deletes by room_day_id. The affected row count that ExecuteNonQuery returns is
            // discarded, so deleting an id that matches nothing looks the same to the caller as a
            // delete that removed a row.
            try
            {
                // input connection

                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // input create command
                SqlCommand cmd = new SqlCommand("room_day_settings_Delete", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                // input create parameter name
                SqlParameter param = new SqlParameter();
                //input  add and value parameter
                cmd.Parameters.Add("@room_day_id", SqlDbType.VarChar).Value = pRoomDayId;
                //Execute
                cmd.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                // display error
                XtraMessageBox.Show(exc.ToString());
            }
            finally
            {
                // end
                sqlcon.Close();
            }
        }
        //Delete Room Day Settings By RoomId
        public void RoomDaySettingsDeleteByRoomId(string pRoomId)
        {

            // Targets rows by room_id through its own procedure, where RoomDaySettingsDelete uses
            // room_day_id; here too the affected row count is discarded.
            try
            {
                // input connection

                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // input create command
                SqlCommand cmd = new SqlCommand("room_day_settings_DeleteByRoomId", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                // input create parameter name
                SqlParameter param = new SqlParameter();
                //input  add and value parameter
                cmd.Parameters.Add("@room_id", SqlDbType.VarChar).Value = pRoomId;
                //Execute
                cmd.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                // display error
                XtraMessageBox.Show(exc.ToString());
            }
            finally
            {
                // end
                sqlcon.Close();
            }
        }
        //Edit Room Day Settings
        public void RoomDaySettingsEdit(RoomDaySettingsInfo roomdaysettingsinfo)
        {
            // Updates the row identified by RoomDayId with the other fields of the passed object,
            // sending the same five values that RoomDaySettingsAdd sends.
            try
            {
                // input connection

                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // input create command
                SqlCommand cmd = new SqlCommand("room_day_settings_Edit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                // input create parameter name
                SqlParameter param = new SqlParameter();
                //input  add and value parameter
                cmd.Parameters.Add("@room_day_id", SqlDbType.VarChar).Value = roomdaysettingsinfo.RoomDayId;
                // These parameters are added in a different order than in RoomDaySettingsAdd; for
                // a stored procedure that makes no difference, because the parameters are matched
                // by name.
                cmd.Parameters.Add("@room_id", SqlDbType.VarChar).Value = roomdaysettingsinfo.RoomId;
                cmd.Parameters.Add("@day_id", SqlDbType.VarChar).Value = roomdaysettingsinfo.DayId;
                cmd.Parameters.Add("@no_of_periods", SqlDbType.Int).Value = roomdaysettingsinfo.NoOfPeriods;
                cmd.Parameters.Add("@description", SqlDbType.VarChar).Value = roomdaysettingsinfo.Description;
                //Execute
                cmd.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                // display error
                XtraMessageBox.Show(exc.ToString());
            }
            finally
            {
                // end
                sqlcon.Close();
            }
        }
        //View Room Day Settings
        public RoomDaySettingsInfo RoomDaySettingsView(string pRoomDayId)
        {
            // Created before the try, so the method returns a default object, not null, when no
            // row matches or an error occurs.
            RoomDaySettingsInfo roomdaysettingsinfo = new RoomDaySettingsInfo();
            try
            {
                // Open Connection

                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Create Command
                SqlCommand cmd = new SqlCommand("room_day_settings_View", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                // Create Parameter
                SqlParameter param = new SqlParameter();
                //Set Values to Parameter
                cmd.Parameters.Add("@room_day_id", SqlDbType.VarChar).Value = pRoomDayId;

                // Create Data Reader
                SqlDataReader dReader = cmd.ExecuteReader();
                // Read data

                while (dReader.Read())
                {
                    // Set Values
                    roomdaysettingsinfo.RoomDayId = dReader["Room Day ID"].ToString();
                    // Columns are read by the names the procedure returns, such as "Room Day ID",
                    // and renaming one in the procedure makes this lookup throw, which the catch
                    // shows. If several rows come back, each one overwrites the previous values,
                    // so the last row wins.
                    roomdaysettingsinfo.RoomId = dReader["Room Id"].ToString();
                    roomdaysettingsinfo.DayId = dReader["Day ID"].ToString();
                    // Parsed from the text form of the column. A NULL count becomes the empty
                    // string and int.Parse throws FormatException, so the returned object keeps
                    // only the values set before this line, with NoOfPeriods left unchanged.
                    roomdaysettingsinfo.NoOfPeriods = int.Parse(dReader["No of Periods"].ToString());
                    roomdaysettingsinfo.Description = dReader["Description"].ToString();
                }
                // Close Data Reader
                dReader.Close();
            }
            catch (Exception exc)
            {
                // Display Error
                XtraMessageBox.Show(exc.ToString());
            }
            finally
            {
                // end 
                sqlcon.Close();
            }
            // Return 
            return roomdaysettingsinfo;
        }
        //View All Room Day Settings
        public DataTable RoomDaySettingsViewAll()
        {
            // Create Datatable
            DataTable dt = new DataTable();
            // Returns every row of room_day_settings_ViewAll with no school or year filter; if the
            // call fails, the table comes back with no rows and no columns.
            try
            {
                // Open Connection
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                //Create data adapter
                SqlDataAdapter da = new SqlDataAdapter("room_day_settings_ViewAll", sqlcon);
                // The adapter builds its SelectCommand from the procedure name, and CommandType
                // has to be set on that command before Fill runs it.
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Fill leaves a connection it finds open still open, so the close in finally is
                // what releases it.
                da.Fill(dt);
            }
            catch (Exception exc)
            {
                // Display error
                XtraMessageBox.Show(exc.ToString());
            }
            finally
            {
                // Close connection
                sqlcon.Close();
            }

            // Return 
            return dt;
        }
        //View All Room Day Settings By Name
        public DataTable RoomDaySettingsViewAllByName()
        {
            // Create Datatable
            DataTable dt = new DataTable();
            // Works like RoomDaySettingsViewAll but calls ViewAllRoomDayByName, so the row order
            // and columns are whatever that procedure returns.
            try
            {
                // Open Connection
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                //Create data adapter
                SqlDataAdapter da = new SqlDataAdapter("ViewAllRoomDayByName", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.Fill(dt);
            }
            catch (Exception exc)
            {
                // Display error
                XtraMessageBox.Show(exc.ToString());
            }
            finally
            {
                // Close connection
                sqlcon.Close();
            }

            // Return 
            return dt;
        }
        //View Room_day Setting By RoomId
        public DataTable RoomDaySettingsViewByRoomId(string pRoomId)
        {
            // Create Datatable
            DataTable dt = new DataTable();
            // Unlike RoomDaySettingsViewAll, this read is limited to one room and to the current
            // school and year taken from Captions.
            try
            {
                // Open Connection
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                //Create data adapter
                SqlDataAdapter da = new SqlDataAdapter("ViewRoomDayByRoomId", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.Parameters.Add("@room_id", SqlDbType.VarChar).Value = pRoomId;
                // The Oid values are sent as strings through VarChar parameters. Reading them
                // happens inside the try, so any exception there is shown, and the method then
                // returns an empty table without calling Fill.
                da.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                da.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                da.Fill(dt);
            }
            catch (Exception exc)
            {
                // Display error
                XtraMessageBox.Show(exc.ToString());
            }
            finally
            {
                // Close connection
                sqlcon.Close();
            }

            // Return 
            return dt;
        }
        /// <summary>
        /// this function is used to  get all the day in a period ie: 
        /// no of time the same day present the combined count has value &lt; 1
        /// </summary>
        /// <param name="pDivisionId"></param>
        /// <returns></returns>
        public DataTable ViewAllDaysBasedOnDivisionID(string pDivisionId)
        {
            // Rows are selected by division and by the current school and year. Any counting or
            // filtering of days happens inside the procedure; this method only passes the
            // identifiers and returns the table.
            DataTable dt = new DataTable();
            
            try
            {
                //open connction

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                //Create data adapter
                SqlDataAdapter da = new SqlDataAdapter("ViewAllDaysBasedOnDivisionID", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                da.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                da.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();

                da.Fill(dt);
            }
            catch (Exception exc)
            {
                // Error
                XtraMessageBox.Show(exc.ToString());
            }
            finally
            {
                // close connection
                sqlcon.Close();
            }

            return dt;
        }

        /// <summary>
        /// Returns the days linked to one combined master id, scoped to the current school and
        /// year. The command text must match the procedure name exactly, including its spelling.
        /// </summary>
        public DataTable ViewAllDaysByCombinedMasterId(string pCMasterId)
        {
            DataTable dt = new DataTable();

            try
            {
                //open connction

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                //Create data adapter
                SqlDataAdapter da = new SqlDataAdapter("CombinedEntyDaysView", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                // The master id goes in as VarChar like every other identifier in this class; only
                // the period counts use Int.
                da.SelectCommand.Parameters.Add("@combined_master_id", SqlDbType.VarChar).Value = pCMasterId;
                da.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                da.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();

                da.Fill(dt);
            }
            catch (Exception exc)
            {
                // Error
                XtraMessageBox.Show(exc.ToString());
            }
            finally
            {
                // close connection
                sqlcon.Close();
            }

            return dt;
        }
        /// <summary>
        /// this function returns all the days that are not assigned to Periods Already and order by empty field whcich is customized for the DetailedType ==Type1
        /// </summary>
        /// <param name="pDivisionId"> current division Id</param>
        /// <param name="pTeacherId"> current Teacher id</param>
        /// <returns></returns>
        public DataTable ViewAllDaysByDivisionIDOrderByEmptyField(string pDivisionId, string pTeacherId)
        {
            // Adds a teacher filter to the division, school and year parameters; the ordering by
            // empty field is done by ArrangeAllDaysBasedOnEmptyField, not here.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlDataAdapter da = new SqlDataAdapter("ArrangeAllDaysBasedOnEmptyField", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                da.SelectCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                da.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                da.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                da.Fill(dt);
            }
            catch(Exception exp)
            {
                XtraMessageBox.Show(exp.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            // An empty DataTable on failure, so a caller that loops over the rows simply sees no
            // days.
            return dt;

        }
        /// <summary>
        /// this function returns all the days that are not assigned to Periods Already and order by empty field whcich is customized for the DetailedType ==Type1
        /// </summary>
        /// <param name="pDivisionId"> current division Id</param>
        /// <param name="pTeacherId"> current Teacher id</param>
        /// <returns></returns>
        public DataTable ViewAllDaysByDivisionIDOrderByEmptyFieldNew(string pDivisionId, string pTeacherId)
        {
            // Takes the same four parameters as ViewAllDaysByDivisionIDOrderByEmptyField and
            // differs only in calling ArrangeAllDaysBasedOnEmptyFieldNew, so any difference in the
            // results comes from those two procedures.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlDataAdapter da = new SqlDataAdapter("ArrangeAllDaysBasedOnEmptyFieldNew", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                da.SelectCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                da.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                da.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                da.Fill(dt);
            }
            catch (Exception exp)
            {
                XtraMessageBox.Show(exp.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;

        }
        // View Day and Periods Y Room Id
        public DataTable ViewDayAndPeriodsByRoomID(string pRoomId)
        {
            // Unlike most reads here, this one passes only room_id, with no school or year
            // parameters.
            DataTable rdpdata = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlDataAdapter da = new SqlDataAdapter("room_day_settings_ViewDayAndPeriodsByRoomID", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.Parameters.Add("@room_id", SqlDbType.VarChar).Value = pRoomId;
                da.Fill(rdpdata);
            }
            catch (Exception exp)
            {
                XtraMessageBox.Show(exp.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return rdpdata;

        }
        /// <summary>
        /// The max period availble for particular day will be fetched from here
        /// </summary>
        /// <returns></returns>
        public DataTable ViewMaxPeriodonEachDay()
        {
            // Takes no argument; the only inputs are the current school and year from Captions,
            // and the procedure decides how the rows are grouped by day.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)

                    sqlcon.Open();

                SqlDataAdapter da = new SqlDataAdapter("ViewMaxPeriodonEachDay", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                da.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();

                da.Fill(dt);
            }
            catch (Exception exp)
            {
                XtraMessageBox.Show(exp.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        /// <summary>
        /// Returns one period count for a division and a day as an int. It passes no school or
        /// year, and 0 comes back both when the count is zero and when the call fails.
        /// </summary>
        public int ViewNoOfPeriodByDivisionIdandDayId(string pDivisionId,string pDayId)
        {
            int result = 0;
            try
            {
                //open connction

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand cmd = new SqlCommand("ViewNoOfPeriodsByDivisionIdAndDayId", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                cmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                cmd.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                // A NULL result becomes the empty string and int.Parse throws FormatException, so
                // a missing count shows an error box and leaves result at 0; a returned 6 parses
                // to 6.
                result = int.Parse( cmd.ExecuteScalar().ToString());

            }
            catch (Exception exc)
            {
                // Error
                XtraMessageBox.Show(exc.ToString());
            }
            finally
            {
                // close connection
                sqlcon.Close();
            }

            return result;
        }

        /// <summary>
        /// Returns the total periods of one room for the current school and year, or 0 when that
        /// total is NULL or the call fails.
        /// </summary>
        public int ViewSumOfTotalPeriodsByRoomID(string pRoomId)
        {
            int result = 0;
            try
            {
                //open connction

                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand cmd = new SqlCommand("ViewSumOfTotalPeriodsByRoomID", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                cmd.Parameters.Add("@room_id", SqlDbType.VarChar).Value = pRoomId;
                cmd.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                cmd.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // A NULL total arrives as DBNull.Value, and checking for it first keeps int.Parse
                // from failing on the empty string. A room with a NULL total therefore yields 0
                // without a message.
                if(cmd.ExecuteScalar()!=DBNull.Value)
                {
                    // Runs the procedure again to read the value, so the parsed number is whatever
                    // this second execution returns; a total of 30 parses to 30.
                    result = int.Parse(cmd.ExecuteScalar().ToString());
                }
                cmd.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                // Error
                XtraMessageBox.Show(exc.ToString());
            }
            finally
            {
                // close connection
                sqlcon.Close();
            }

            // Stays 0 unless the non-NULL branch above parsed a value.
            return result;
        }
    }
}
