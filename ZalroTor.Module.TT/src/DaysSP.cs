/*
 * Reads and writes day records through stored procedures, each public method being a
 * self-contained round trip on the connection sqlcon inherited from DBConnections. Every method
 * opens sqlcon only when it is closed, builds one stored-procedure command, runs it, and closes
 * sqlcon in a finally block, so callers never manage the connection and no call leaves it open.
 * Failures never reach the caller: the exception text is shown in an XtraMessageBox and the method
 * returns its default, which is an empty DaysInfo, an empty DataTable or an empty string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors;


namespace ZalroTor.Module.TT
{
    /// <summary>
    /// The class holds no state of its own between calls; the only shared member is the inherited
    /// connection, opened and closed around each call.
    /// </summary>
    class DaysSP : DBConnections
    {
        /// <summary>
        /// Inserts one day by passing DayId, DayName and DayCode as VarChar parameters to days_Add;
        /// nothing is returned, so a failed insert is visible only through the message box.
        /// </summary>
        public void DaysAdd(DaysInfo daysinfo)
        {
            try
            {
                // The closed-state check lets the method run even when the connection is already
                // open, instead of throwing on a second Open.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcom = new SqlCommand("days_Add", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = daysinfo.DayId;
                sqlcom.Parameters.Add("day_name", SqlDbType.VarChar).Value = daysinfo.DayName;
                sqlcom.Parameters.Add("@day_code", SqlDbType.VarChar).Value = daysinfo.DayCode;

                sqlcom.ExecuteNonQuery();

            }
            catch (Exception ccc)
            {
                XtraMessageBox.Show(ccc.ToString());
            }
            finally
            {
                // Closing in finally runs after success and after the message box alike, so the
                // next call on this object starts from a closed connection.
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Deletes the day whose id is pDayId through days_Delete; only the id is sent.
        /// </summary>
        public void DaysDelete(string pDayId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcom = new SqlCommand("days_Delete", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;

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
        /// Sends the same three values as DaysAdd to days_Edit and, like DaysAdd, reports nothing
        /// back.
        /// </summary>
        public void DaysEdit(DaysInfo daysinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcom = new SqlCommand("days_Edit", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = daysinfo.DayId;
                sqlcom.Parameters.Add("day_name", SqlDbType.VarChar).Value = daysinfo.DayName;
                sqlcom.Parameters.Add("@day_code", SqlDbType.VarChar).Value = daysinfo.DayCode;

                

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
        /// Returns the day for pDayId, filled from the result columns whose names contain spaces:
        /// Day Id, Day Name and Day Code.
        /// </summary>
        public DaysInfo DaysView(string pDayId)
        {
            // Created before the try so that a DaysInfo is returned even when the query fails or
            // finds no row; in those cases its properties keep their unset defaults.
            DaysInfo daysinfo = new DaysInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcom = new SqlCommand("days_View", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@day_id", SqlDbType.VarChar).Value = pDayId;
                SqlDataReader myreader = sqlcom.ExecuteReader();

                // If several rows come back, each overwrites the previous one and the last row
                // wins; a DBNull column becomes an empty string through ToString.
                while (myreader.Read())
                {
                    daysinfo.DayId = myreader["Day Id"].ToString();
                    daysinfo.DayName = myreader["Day Name"].ToString();
                    daysinfo.DayCode = myreader["Day Code"].ToString();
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

            return daysinfo;

        }
        /// <summary>
        /// Loads every row from days_ViewAll into a new DataTable; Fill finds the connection
        /// already open and leaves it open, so the finally block is what closes it.
        /// </summary>
        public DataTable DaysViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter da = new SqlDataAdapter("days_ViewAll", sqlcon);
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
        /// Returns the scalar result of days_MaxDayID as text. A DBNull result, such as a maximum
        /// over no rows, becomes an empty string; a null result makes ToString throw, the error is
        /// shown, and the initial empty string is returned.
        /// </summary>
        public string MaxOfDayId()
        {
            string daysid = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("days_MaxDayID", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;


                daysid = sqlcom.ExecuteScalar().ToString();

            }

            catch (Exception eee)
            {
                XtraMessageBox.Show(eee.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return daysid;
        }
        /// <summary>
        /// Works the same way as DaysView but looks the day up by name through days_ViewByDayName,
        /// with the same last-row-wins and empty-result behaviour.
        /// </summary>
        public DaysInfo ViewByDayName(string pDayName)
        {
            DaysInfo daysinfo = new DaysInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcom = new SqlCommand("days_ViewByDayName", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlcom.Parameters.Add("@day_name", SqlDbType.VarChar).Value = pDayName;
                SqlDataReader myreader = sqlcom.ExecuteReader();

                while (myreader.Read())
                {
                    daysinfo.DayId = myreader["Day Id"].ToString();
                    daysinfo.DayName = myreader["Day Name"].ToString();
                    daysinfo.DayCode = myreader["Day Code"].ToString();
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

            return daysinfo;

        }
    }
}
