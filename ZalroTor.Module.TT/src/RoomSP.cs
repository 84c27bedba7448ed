/*
 * Wraps the room stored procedures: add, edit, delete by room or by category, single-room view,
 * several list queries, a duplicate-name check, a name-to-id lookup, an allotment check and a
 * highest-id read. Every method follows the same cycle on the sqlcon connection inherited from
 * DBConnections: open it if it is closed, run one procedure, then close it in finally. No
 * exception leaves a method. Each is shown in an XtraMessageBox, and the caller gets the method's
 * default: false for the checks, an empty string for id reads, an empty table for lists and a
 * blank RoomInfo for the view.
 */
using System;
using DevExpress.Xpo;
using System.Data.SqlClient;
using System.Data;
using System.Data.SqlTypes;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    class RoomSP : DBConnections
    {
        /// <summary>
        /// Converts the scalar to bool through its text. A bit value arrives as a Boolean whose
        /// text "True" or "False" parses directly. A numeric 1 gives "1", which bool.Parse rejects,
        /// so the catch shows the error and false is returned.
        /// </summary>
        public bool CheckAllotment(string pRoomId)
        {
            bool retAllotment = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdComman = new SqlCommand("AllotmentCheck", sqlcon);
                cmdComman.CommandType = CommandType.StoredProcedure;
                SqlParameter rc = new SqlParameter();
                cmdComman.Parameters.Add("@room_id", SqlDbType.VarChar).Value = pRoomId;
                // If no row comes back, ExecuteScalar returns null and the ToString call throws,
                // which ends the same way with false.
                retAllotment = bool.Parse(cmdComman.ExecuteScalar().ToString());
            }
            catch (Exception Ex1)
            {
                XtraMessageBox.Show(Ex1.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

            return retAllotment;
        }
        /// <summary>
        /// Treats any first-row value as a duplicate. ExecuteScalar returns null only when the
        /// procedure yields no rows, so a row holding a database NULL still counts as a match and
        /// gives true.
        /// </summary>
        public bool CheckDuplicateRoomName(string pRoomName)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdDupName = new SqlCommand("room_DuplicationName", sqlcon);
                cmdDupName.CommandType = CommandType.StoredProcedure;
                SqlParameter SQdpN = new SqlParameter();
                cmdDupName.Parameters.Add("@room_name", SqlDbType.VarChar).Value = pRoomName;
                if (cmdDupName.ExecuteScalar() == null)
                {
                    // Returning from inside try still runs the finally block, so the connection is
                    // closed before the result reaches the caller.
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception Ex1)
            {
                XtraMessageBox.Show(Ex1.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            // Reached only after an exception, so a failed check reports the name as not
            // duplicated.
            return false;
        }
        /// <summary>
        /// Returns the scalar as text. A database NULL becomes an empty string, which is also the
        /// value returned after an error.
        /// </summary>
        public string MaxOfRoomId()
        {
            string strMROId = "";

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdMROId = new SqlCommand("room_MaxRoomId", sqlcon);

                cmdMROId.CommandType = CommandType.StoredProcedure;
                strMROId = cmdMROId.ExecuteScalar().ToString();
            }
            catch (Exception Ex1)
            {
                XtraMessageBox.Show(Ex1.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

            return strMROId;
        }
        /// <summary>
        /// Sends all four RoomInfo properties as VarChar parameters with no declared size, so each
        /// length comes from its value. A null property leaves its parameter unsupplied, and any
        /// error the procedure raises for it goes to the message box.
        /// </summary>
        public void RoomAdd(RoomInfo roominfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdRAdd = new SqlCommand("room_Add", sqlcon);

                cmdRAdd.CommandType = CommandType.StoredProcedure;
                SqlParameter rc = new SqlParameter();
                cmdRAdd.Parameters.Add("@room_id", SqlDbType.VarChar).Value = roominfo.RoomId;
                cmdRAdd.Parameters.Add("@room_category_id", SqlDbType.VarChar).Value = roominfo.RoomCategoryId;
                cmdRAdd.Parameters.Add("@room_name", SqlDbType.VarChar).Value = roominfo.RoomName;
                cmdRAdd.Parameters.Add("@description", SqlDbType.VarChar).Value = roominfo.Description;
                cmdRAdd.ExecuteNonQuery();
            }
            catch (Exception Ex1)
            {
                XtraMessageBox.Show(Ex1.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Deletes by room id without checking the affected-row count, so an id that matches
        /// nothing completes with no message.
        /// </summary>
        public void RoomDelete(string pRoomId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdRDelete = new SqlCommand("room_Delete", sqlcon);

                cmdRDelete.CommandType = CommandType.StoredProcedure;
                SqlParameter rc = new SqlParameter();
                cmdRDelete.Parameters.Add("@room_id", SqlDbType.VarChar).Value = pRoomId;
                cmdRDelete.ExecuteNonQuery();
            }
            catch (Exception Ex1)
            {
                XtraMessageBox.Show(Ex1.ToString());

            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Takes a category id rather than a room id, so the rows removed are whatever the
        /// procedure matches on that category.
        /// </summary>
        public void RoomDeleteByCategoryId(string pRoomCategoryId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdDltRoomCatId = new SqlCommand("room_DeleteByRoomCategory", sqlcon);

                cmdDltRoomCatId.CommandType = CommandType.StoredProcedure;
                SqlParameter rc = new SqlParameter();
                cmdDltRoomCatId.Parameters.Add("@room_category_id", SqlDbType.VarChar).Value = pRoomCategoryId;
                cmdDltRoomCatId.ExecuteNonQuery();
            }
            catch (Exception Ex1)
            {
                XtraMessageBox.Show(Ex1.ToString());

            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Passes the same four parameters as RoomAdd, so both calls need a fully populated
        /// RoomInfo. Only the procedure differs.
        /// </summary>
        public void RoomEdit(RoomInfo roominfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdREdit = new SqlCommand("room_Edit", sqlcon);

                cmdREdit.CommandType = CommandType.StoredProcedure;
                SqlParameter rc = new SqlParameter();
                cmdREdit.Parameters.Add("@room_id", SqlDbType.VarChar).Value = roominfo.RoomId;
                cmdREdit.Parameters.Add("@room_category_id", SqlDbType.VarChar).Value = roominfo.RoomCategoryId;
                cmdREdit.Parameters.Add("@room_name", SqlDbType.VarChar).Value = roominfo.RoomName;
                cmdREdit.Parameters.Add("@description", SqlDbType.VarChar).Value = roominfo.Description;
                cmdREdit.ExecuteNonQuery();
            }
            catch (Exception Ex1)
            {
                XtraMessageBox.Show(Ex1.ToString());

            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Looks up an id from a room name. When no row comes back, ExecuteScalar returns null, the
        /// ToString call throws, the message box shows and the initial empty string is returned. A
        /// database NULL id returns an empty string with no message.
        /// </summary>
        public string RoomIdReturnsByCode(string pRoomName)
        {
            string roomid = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdSetCodeById = new SqlCommand("room_ReturnsIdByName", sqlcon);
                cmdSetCodeById.CommandType = CommandType.StoredProcedure;
                SqlParameter rc = new SqlParameter();
                cmdSetCodeById.Parameters.Add("@room_name", SqlDbType.VarChar).Value = pRoomName;
                roomid = cmdSetCodeById.ExecuteScalar().ToString();
            }
            catch (Exception Ex1)
            {
                XtraMessageBox.Show(Ex1.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return roomid;
        }
        /// <summary>
        /// Copies the columns "Room Id", "Room Category", "Room Name" and "Description" into a new
        /// RoomInfo, so these names must match the procedure's result columns. "Room Category" is
        /// stored in RoomCategoryId. With no rows the object keeps its defaults, and with several
        /// rows the last row's values remain.
        /// </summary>
        public RoomInfo RoomView(string pRoomId)
        {
            RoomInfo ri = new RoomInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdRView = new SqlCommand("room_View", sqlcon);

                cmdRView.CommandType = CommandType.StoredProcedure;
                SqlParameter rc = new SqlParameter();
                cmdRView.Parameters.Add("@room_id", SqlDbType.VarChar).Value = pRoomId;
                SqlDataReader DR = cmdRView.ExecuteReader();
                while (DR.Read())
                {
                    ri.RoomId = DR["Room Id"].ToString();
                    ri.RoomCategoryId = DR["Room Category"].ToString();
                    ri.RoomName = DR["Room Name"].ToString();
                    // ToString turns a database NULL description into an empty string rather than
                    // null.
                    ri.Description = DR["Description"].ToString();


                }
                DR.Close();
            }
            catch (Exception Ex1)
            {
                XtraMessageBox.Show(Ex1.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

            return ri;
        }
        /// <summary>
        /// The four list methods differ only in the procedure they run. Each fills a new DataTable
        /// with whatever columns that procedure returns, and after an error the caller gets the
        /// table as it stood.
        /// </summary>
        public DataTable RoomViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter adp = new SqlDataAdapter("room_ViewAll", sqlcon);
                adp.SelectCommand.CommandType = CommandType.StoredProcedure;
                adp.Fill(dt);

            }
            catch (Exception Ex1)
            {
                XtraMessageBox.Show(Ex1.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Passes no argument, so the rows and columns are whatever room_ViewAllRoom returns.
        /// </summary>
        public DataTable RoomViewAllByClass()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter adp = new SqlDataAdapter("room_ViewAllRoom", sqlcon);
                adp.SelectCommand.CommandType = CommandType.StoredProcedure;
                adp.Fill(dt);

            }
            catch (Exception Ex1)
            {
                XtraMessageBox.Show(Ex1.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Also takes no argument, and any filtering happens inside room_ViewAllClasses.
        /// </summary>
        public DataTable RoomViewAllClasses()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter adp = new SqlDataAdapter("room_ViewAllClasses", sqlcon);
                adp.SelectCommand.CommandType = CommandType.StoredProcedure;
                adp.Fill(dt);

            }
            catch (Exception Ex1)
            {
                XtraMessageBox.Show(Ex1.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Takes no room or day argument, so any restriction to room-day settings happens inside
        /// the procedure.
        /// </summary>
        public DataTable RoomViewAllInRoomdaySettings()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter adp = new SqlDataAdapter("room_ViewAllInRoomDaySettings", sqlcon);
                adp.SelectCommand.CommandType = CommandType.StoredProcedure;
                adp.Fill(dt);

            }
            catch (Exception Ex1)
            {
                XtraMessageBox.Show(Ex1.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
    }
}
