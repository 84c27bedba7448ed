/*
 * Wraps the subject period settings stored procedures in calls on the sqlcon connection inherited
 * from DBConnections. Every method follows the same cycle: open the shared connection if it is
 * closed, build a stored-procedure command, run it, and close the connection in finally. The
 * connection is therefore closed on return even if it was open on entry. Exceptions never reach
 * the caller; they are shown in an XtraMessageBox, and the method returns its starting value, such
 * as an empty string, an empty DataTable, a default info object or 0.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
namespace ZalroTor.Module.TT
{
    class SubjectPeriodSettingsSP : DBConnections 
    {
        /// <summary>
        /// Returns the procedure's scalar as a string. A DBNull result becomes an empty string, and
        /// a null result throws on ToString, which is caught, so that case also returns the empty
        /// string.
        /// </summary>
        public string MaxOfSubjectPeriodId()
        {
            string MaxId = "";
            try
            {
                // Checking the state first avoids the InvalidOperationException that Open throws
                // on an already open connection.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("subject_period_settings_MaxSubjectPeriodId", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                MaxId = sqlcmd.ExecuteScalar().ToString();


            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return MaxId;
        }
        //**********************************INSERT***************************//
        public void SubjectPeriodSettingsAdd(SubjectPeriodSettingsInfo subjectperiodsettingsinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("subject_period_settings_Add", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter oparam = new SqlParameter();
                
                // All five fields of the info object go in as parameters, and the VarChar ones
                // have no explicit size, so SqlClient infers it from each value. A null property
                // leaves its parameter with no value, so the procedure's default applies or the
                // call fails into the message box.
                sqlcmd.Parameters.Add("@subject_period_id", SqlDbType.VarChar).Value = subjectperiodsettingsinfo.SubjectPeriodId;
                
                sqlcmd.Parameters.Add("@room_id", SqlDbType.VarChar).Value = subjectperiodsettingsinfo.RoomId;

                sqlcmd.Parameters.Add("@subject_id", SqlDbType.VarChar).Value = subjectperiodsettingsinfo.SubjectId;

                sqlcmd.Parameters.Add("@no_of_periods", SqlDbType.Int).Value = subjectperiodsettingsinfo.NoOfPeriods;

                sqlcmd.Parameters.Add("@description", SqlDbType.VarChar).Value = subjectperiodsettingsinfo.Description;

                sqlcmd.ExecuteNonQuery();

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
        //**********************************DELETE***************************//
        public void SubjectPeriodSettingsDelete(string pSujectPeriodId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("subject_period_settings_Delete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter oparam = new SqlParameter();
                // The affected-row count from ExecuteNonQuery is discarded, so deleting an id that
                // matches nothing looks the same to the caller as a successful delete.
                sqlcmd.Parameters.Add("@subject_period_id", SqlDbType.VarChar).Value = pSujectPeriodId;
                sqlcmd.ExecuteNonQuery();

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
        /// Same cycle as the single-id delete but keyed on the room id, the same key used by the
        /// room-filtered view and the period sum below.
        /// </summary>
        public void SubjectPeriodSettingsDeleteByRoomId(string pRoomId )
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("subject_period_settings_DeleteByRoomId", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter oparam = new SqlParameter();

                sqlcmd.Parameters.Add("@room_id", SqlDbType.VarChar).Value = pRoomId;

                sqlcmd.ExecuteNonQuery();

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
        //*********************************UPDATE*******************************//
        public void SubjectPeriodSettingsEdit(SubjectPeriodSettingsInfo subjectperiodsettingsinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("subject_period_settings_Edit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter oparam = new SqlParameter();

                // Sends the same five parameters, with the same SQL types, as the insert, so both
                // procedures receive an identical parameter set.
                sqlcmd.Parameters.Add("@subject_period_id", SqlDbType.VarChar).Value = subjectperiodsettingsinfo.SubjectPeriodId;

                sqlcmd.Parameters.Add("@room_id", SqlDbType.VarChar).Value = subjectperiodsettingsinfo.RoomId;

                sqlcmd.Parameters.Add("@subject_id", SqlDbType.VarChar).Value = subjectperiodsettingsinfo.SubjectId;

                sqlcmd.Parameters.Add("@no_of_periods", SqlDbType.Int).Value = subjectperiodsettingsinfo.NoOfPeriods;

                sqlcmd.Parameters.Add("@description", SqlDbType.VarChar).Value = subjectperiodsettingsinfo.Description;

                sqlcmd.ExecuteNonQuery();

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
        //***********************************VIEW*********************************//
        public SubjectPeriodSettingsInfo SubjectPeriodSettingsView(string pSujectPeriodId)
        {
            // Created before the try so that a failed query still returns an object, with default
            // values such as null strings and 0 periods.
            SubjectPeriodSettingsInfo subjectperiodsettingsinfo = new SubjectPeriodSettingsInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("subject_period_settings_View", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter oparam = new SqlParameter();
                sqlcmd.Parameters.Add("@subject_period_id", SqlDbType.VarChar).Value = pSujectPeriodId;


                SqlDataReader drd = sqlcmd.ExecuteReader();
                // Each row overwrites the same object, so with several matching rows the last one
                // read wins, and with none the defaults stay.
                while (drd.Read())
                {
                    // Column names, spaces included, must match the procedure's result columns
                    // exactly, or the reader's indexer throws IndexOutOfRangeException.
                    subjectperiodsettingsinfo.SubjectPeriodId = drd["Subject Period Id"].ToString();

                    subjectperiodsettingsinfo.RoomId = drd["Room Id"].ToString();

                    subjectperiodsettingsinfo.SubjectId = drd["Subject Id"].ToString();

                    // A DBNull value turns into an empty string, which int.Parse rejects with
                    // FormatException. The catch then returns the object with only the earlier
                    // fields filled in.
                    subjectperiodsettingsinfo.NoOfPeriods = int.Parse(drd["No Of Periods"].ToString());

                    subjectperiodsettingsinfo.Description = drd["Description"].ToString();

                }
                // If an exception skips this line, closing the connection in finally also ends the
                // open reader.
                drd.Close();

            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return subjectperiodsettingsinfo;
        }
        //***********************************VIEW ALL*********************************//
        public DataTable SubjectPeriodSettingsViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The adapter takes the procedure name as its select text, so CommandType must be
                // set on SelectCommand before Fill runs.
                SqlDataAdapter sda = new SqlDataAdapter("subject_period_settings_ViewAll", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Fill leaves a connection it found open still open, which is why finally closes
                // it here.
                sda.Fill(dt);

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
        //***********************************VIEW BY RoomID*********************************//
        public DataTable SubjectPeriodSettingsViewByRoomId(string pRoomId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("subject_period_settings_ViewByRoomID", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                sqlcmd.Parameters.Add("@room_id", SqlDbType.VarChar).Value = pRoomId;



                // The parameter is added to the command before the adapter wraps it, so Fill runs
                // the procedure with @room_id already set.
                SqlDataAdapter sda = new SqlDataAdapter(sqlcmd);

                sda.Fill(dt);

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
        /// Returns the procedure's scalar result as an int, defaulting to 0.
        /// </summary>
        public int ViewSubjectPeriodSumOfPeriodsByRoomID(string pRoomId)
        {
            int iSum = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("ViewSubjectPeriodSumOfPeriodsByRoomID", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter oparam = new SqlParameter();
                sqlcmd.Parameters.Add("@room_id", SqlDbType.VarChar).Value = pRoomId;

                // A NULL result fails this test and leaves iSum at 0. Otherwise the procedure runs
                // again and its scalar, say 7, is parsed to the int 7.
                if (sqlcmd.ExecuteScalar() !=DBNull.Value)
                {
                    iSum = int.Parse(sqlcmd.ExecuteScalar().ToString());
                }
                sqlcmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return iSum;
        }

    }
}
