/*
 * Wraps the stored procedures for room-day settings, which pair a room with a day and a period
 * count, plus several day and period queries keyed by room, division, teacher or combined master
 * id. Every method follows one pattern on the connection sqlcon inherited from DBConnections: open
 * it if closed, build a stored-procedure command or SqlDataAdapter, execute, and close it in
 * finally. Single-record methods return an object filled from a reader, list methods return a
 * DataTable, and count methods return an int. Errors are shown in an XtraMessageBox and the
 * default result is returned, except in ViewSumOfTotalPeriodsByRoomID, which swallows them without
 * a message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    class RoomDaySettingsSP : DBConnections
    {
        /// <summary>
        /// Returns the result of room_day_settings_MaxRoomDayId as a string. A DBNull result gives
        /// an empty string; a null result throws inside the try, the message box shows it, and the
        /// empty string set at the start is returned, so callers must handle an empty id.
        /// </summary>
        public string MaxOfRoomDayId()
        {
            string roomdayid = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("room_day_settings_MaxRoomDayId", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;


                roomdayid = sqlcom.ExecuteScalar().ToString();

            }

            catch (Exception eee)
            {
                XtraMessageBox.Show(eee.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return roomdayid;
        }
        /// <summary>
        /// Inserts one room-day row with five parameters; NoOfPeriods is sent as Int and the other
        /// four as VarChar.
        /// </summary>
        public void RoomDaySettingsAdd(RoomDaySettingsInfo roomdaysettinginfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcom = new SqlCommand("room_day_settings_Add", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@room_day_id", SqlDbType.VarChar).Value = roomdaysettinginfo.RoomDayId;
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = roomdaysettinginfo.DayId;
                sqlcom.Parameters.Add("@room_id", SqlDbType.VarChar).Value = roomdaysettinginfo.RoomId;
                sqlcom.Parameters.Add("@no_of_periods", SqlDbType.Int).Value = roomdaysettinginfo.NoOfPeriods;
                sqlcom.Parameters.Add("@description", SqlDbType.VarChar).Value = roomdaysettinginfo.Description;

                
                sqlcom.ExecuteNonQuery();


            }
            catch (Exception ccc)
            {
                XtraMessageBox.Show(ccc.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Deletes the single room-day row identified by pRoomDayId.
        /// </summary>
        public void RoomDaySettingsDelete(string pRoomDayId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcom = new SqlCommand("room_day_settings_Delete", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@room_day_id", SqlDbType.VarChar).Value = pRoomDayId;


               
                sqlcom.ExecuteNonQuery();


            }
            catch (Exception ccc)
            {
                XtraMessageBox.Show(ccc.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
           
        }
        public void RoomDaySettingsDeleteByRoomId(string pRoomId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcom = new SqlCommand("room_day_settings_DeleteByRoomId", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@room_id", SqlDbType.VarChar).Value = pRoomId;



                sqlcom.ExecuteNonQuery();


            }
            catch (Exception ccc)
            {
                XtraMessageBox.Show(ccc.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

        }

        /// <summary>
        /// Updates a room-day row with the same five values that RoomDaySettingsAdd sends.
        /// </summary>
        public void RoomDaySettingsEdit( RoomDaySettingsInfo roomdaysettingsinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcom = new SqlCommand("room_day_settings_Edit", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@room_day_id", SqlDbType.VarChar).Value = roomdaysettingsinfo.RoomDayId;
                // Room and day are added in the opposite order to RoomDaySettingsAdd; this is
                // harmless because stored-procedure parameters are matched by name, not by
                // position.
                sqlcom.Parameters.Add("@room_id", SqlDbType.VarChar).Value = roomdaysettingsinfo.RoomId;
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = roomdaysettingsinfo.DayId;
                sqlcom.Parameters.Add("@no_of_periods", SqlDbType.Int).Value = roomdaysettingsinfo.NoOfPeriods;
                sqlcom.Parameters.Add("@description", SqlDbType.VarChar).Value = roomdaysettingsinfo.Description;



                sqlcom.ExecuteNonQuery();


            }
            catch (Exception ccc)
            {
                XtraMessageBox.Show(ccc.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Returns the room-day row for pRoomDayId as a RoomDaySettingsInfo, or an object with
        /// unset properties if nothing matches or the query fails.
        /// </summary>
        public RoomDaySettingsInfo RoomDaySettingsView(string pRoomDayId)
        {
            RoomDaySettingsInfo roomdaysettingsinfo = new RoomDaySettingsInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcom = new SqlCommand("room_day_settings_View", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@room_day_id", SqlDbType.VarChar).Value = pRoomDayId;
                SqlDataReader myreader = sqlcom.ExecuteReader();

                // With more than one row the last one wins, since each pass overwrites every
                // property.
                while (myreader.Read())
                {
                    roomdaysettingsinfo.RoomDayId = myreader["Room Day ID"].ToString();
                    roomdaysettingsinfo.RoomId = myreader["Room Id"].ToString();
                    roomdaysettingsinfo.DayId = myreader["Day ID"].ToString();
                    // A DBNull period count becomes an empty string, which int.Parse rejects with
                    // a FormatException. The catch shows the error, and the returned object keeps
                    // the RoomDayId, RoomId and DayId already set for that row while Description
                    // stays unset.
                    roomdaysettingsinfo.NoOfPeriods = int.Parse(myreader["No of Periods"].ToString());
                    roomdaysettingsinfo.Description = myreader["Description"].ToString();
                }
                myreader.Close();
            }
            catch (Exception cccc)
            {
                XtraMessageBox.Show(cccc.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

            return roomdaysettingsinfo;
        }
        /// <summary>
        /// Fills a DataTable with every row from room_day_settings_ViewAll.
        /// </summary>
        public DataTable RoomDaySettingsViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter da = new SqlDataAdapter("room_day_settings_ViewAll", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.Fill(dt);


            }
            catch (Exception ccc)
            {
                XtraMessageBox.Show(ccc.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

            return dt;
        }

        /// <summary>
        /// Works like RoomDaySettingsViewAll but calls ViewAllRoomDayByName; the columns and their
        /// order come from that procedure.
        /// </summary>
        public DataTable RoomDaySettingsViewAllByName()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter da = new SqlDataAdapter("ViewAllRoomDayByName", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.Fill(dt);


            }
            catch (Exception ccc)
            {
                XtraMessageBox.Show(ccc.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

            return dt;
        }
        /// <summary>
        /// Returns the rows that ViewRoomDayByRoomId gives for one room.
        /// </summary>
        public DataTable RoomDaySettingsViewByRoomId(string pRoomId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter da = new SqlDataAdapter("ViewRoomDayByRoomId", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Parameters for an adapter query go on SelectCommand, because that is the command
                // Fill executes.
                da.SelectCommand.Parameters.Add("@room_id", SqlDbType.VarChar).Value = pRoomId;
                da.Fill(dt);

            }
            catch (Exception ccc)
            {
                XtraMessageBox.Show(ccc.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

            return dt;

        }
        /// <summary>
        /// Returns the day rows that ViewAllDaysBasedOnDivisionID yields for pDivisionId.
        /// </summary>
        public DataTable ViewAllDaysBasedOnDivisionID(string pDivisionId)
        {

            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter da = new SqlDataAdapter("ViewAllDaysBasedOnDivisionID", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                da.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;

                da.Fill(dt);
            }
            catch (Exception ccc)
            {
                XtraMessageBox.Show(ccc.ToString());
            }

            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Returns the rows of CombinedEntyDaysView for one combined master id; the command text
        /// must match the procedure name in the database character for character.
        /// </summary>
        public DataTable ViewAllDaysByCombinedMasterId(string pCMasterId)
        {

            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter da = new SqlDataAdapter("CombinedEntyDaysView", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                da.SelectCommand.Parameters.Add("@combined_master_id", SqlDbType.VarChar).Value = pCMasterId;

                da.Fill(dt);
            }
            catch (Exception ccc)
            {
                XtraMessageBox.Show(ccc.ToString());
            }

            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        /// <summary>
        /// Passes a division id and a teacher id to ArrangeAllDaysBasedOnEmptyField and returns its
        /// rows unchanged; any ordering of the days is done by the procedure, not here.
        /// </summary>
        public DataTable ViewAllDaysByDivisionIDOrderByEmptyField(string pDivisionId, string pTeacherId)
        {

            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter da = new SqlDataAdapter("ArrangeAllDaysBasedOnEmptyField", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                da.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                da.SelectCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;

                da.Fill(dt);
            }
            catch (Exception ccc)
            {
                XtraMessageBox.Show(ccc.ToString());
            }

            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Takes the same inputs and handles them the same way as
        /// ViewAllDaysByDivisionIDOrderByEmptyField, but calls ArrangeAllDaysBasedOnEmptyFieldNew;
        /// the two methods differ only in which procedure runs.
        /// </summary>
        public DataTable ViewAllDaysByDivisionIDOrderByEmptyFieldNew(string pDivisionId, string pTeacherId)
        {

            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter da = new SqlDataAdapter("ArrangeAllDaysBasedOnEmptyFieldNew", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                da.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                da.SelectCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;

                da.Fill(dt);
            }
            catch (Exception ccc)
            {
                XtraMessageBox.Show(ccc.ToString());
            }

            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Returns what room_day_settings_ViewDayAndPeriodsByRoomID yields for one room.
        /// </summary>
        public DataTable ViewDayAndPeriodsByRoomID(string pRoomId)
        {

            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter da = new SqlDataAdapter("room_day_settings_ViewDayAndPeriodsByRoomID", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                da.SelectCommand.Parameters.Add("@room_id", SqlDbType.VarChar).Value = pRoomId;

                da.Fill(dt);
            }
            catch (Exception ccc)
            {
                XtraMessageBox.Show(ccc.ToString());
            }

            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        /// <summary>
        /// Takes no parameters and returns the rows of ViewMaxPeriodonEachDay.
        /// </summary>
        public DataTable ViewMaxPeriodonEachDay()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter da = new SqlDataAdapter("ViewMaxPeriodonEachDay", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;

                da.Fill(dt);
            }
            catch (Exception ccc)
            {
                XtraMessageBox.Show(ccc.ToString());
            }

            finally
            {
                sqlcon.Close();
            }
            return dt;

        }
        /// <summary>
        /// Returns the period count that ViewNoOfPeriodsByDivisionIdAndDayId gives for a division
        /// and day. The scalar is turned into text and then parsed, so a DBNull result (an empty
        /// string fails int.Parse) or a null result (ToString throws) lands in the catch, shows a
        /// message and returns 0; a value such as 7 comes back as 7.
        /// </summary>
        public int ViewNoOfPeriodByDivisionIdandDayId(string pDivisionId, string pDayId)
        {
            int noofperiod = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcom = new SqlCommand("ViewNoOfPeriodsByDivisionIdAndDayId", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;

                noofperiod = int.Parse(sqlcom.ExecuteScalar().ToString());

            }
            catch (Exception ccc)
            {
                XtraMessageBox.Show(ccc.ToString());
            }

            finally
            {
                sqlcon.Close();
            }

            return noofperiod;

        }
        /// <summary>
        /// Returns the total period count for a room, or 0 when the procedure yields DBNull. Unlike
        /// the other methods it has an empty catch, so any failure, including a null scalar that
        /// passes the DBNull check and then throws in ToString, returns 0 with no message.
        /// </summary>
        public int ViewSumOfTotalPeriodsByRoomID(string pRoomId)
        {
            int sumofperiods = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcom = new SqlCommand("ViewSumOfTotalPeriodsByRoomID", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@room_id", SqlDbType.VarChar).Value = pRoomId;
                // The procedure runs once for this check, again to read the value, and a third
                // time through ExecuteNonQuery below, so it executes three times per call.
                if (sqlcom.ExecuteScalar() != System.DBNull.Value)
                {
                    sumofperiods = int.Parse(sqlcom.ExecuteScalar().ToString());
                }
                sqlcom.ExecuteNonQuery();

            }
            catch
            {

            }
            finally
            {
                sqlcon.Close();
            }

            return sumofperiods;

        }
    }
}
