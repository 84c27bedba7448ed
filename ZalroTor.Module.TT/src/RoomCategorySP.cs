/*
 * Runs stored procedures for room categories: a duplicate-name check, a maximum-id query, add,
 * edit, delete, a single view and two list views. Every method follows one pattern: open the
 * inherited sqlcon if it is closed, run one procedure, then close the connection in finally.
 * Exceptions raised while running a procedure are shown in a DevExpress message box and not
 * rethrown. The caller then gets the method's default result: false, an empty string, a blank info
 * object or an empty DataTable. Editable travels as a Bit parameter and is parsed back into a bool
 * when read.
 */
using System;
using ZalroTor.Module.TT;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using System.Data;


namespace ZalroTor.Module.TT
{
    class RoomCategorySP : DBConnections
    {

        /// <summary>
        /// Reports whether the procedure returns any row for the name, because ExecuteScalar
        /// returns null only when the result set has no rows; a first row counts as a duplicate
        /// even if its first value is NULL.
        /// </summary>
        public bool CheckDuplicateRoomCategoryName(string pRoomCategoryName)
        {
            try
            {
                #region Section using stored procedure

                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("room_category_DuplicationName", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                cmd.Parameters.Add("@room_category_name", SqlDbType.VarChar).Value = pRoomCategoryName;

                if(cmd.ExecuteScalar()==null)
                {
                    return false;
                }
                else
                {
                    // Returning from inside the try still runs the finally block, so the
                    // connection is closed before the caller sees the result.
                    return true;
                }

                #endregion
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            // Reached only when an exception was caught, so a check that failed reads to the
            // caller the same as "no duplicate".
            return false;
        }


        /// <summary>
        /// Returns the text of the single value from room_category_MaxRoomCategoryId; no result row
        /// makes ToString throw on null, which is shown and leaves maxid empty, while a NULL value
        /// becomes an empty string.
        /// </summary>
        public string MaxOfRoomCategoryId()
        {
            string maxid = "";
            try
            {
                #region Section using stored procedure

                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("room_category_MaxRoomCategoryId", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;



                maxid = cmd.ExecuteScalar().ToString();

                #endregion
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return maxid;
        }
        /// <summary>
        /// Inserts a category using the id and name supplied by the caller; this method does not
        /// call the duplicate-name check, so a caller that needs unique names must run it first.
        /// </summary>
        public void RoomCategoryAdd(RoomCategoryInfo roomcategoryinfo)
        {
            try
            {
                #region Section using stored procedure
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("room_category_Add", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                cmd.Parameters.Add("@room_category_id", SqlDbType.VarChar).Value = roomcategoryinfo.RoomCategoryId;
                cmd.Parameters.Add("@room_category_name", SqlDbType.VarChar).Value = roomcategoryinfo.RoomCategoryName;
                // Editable is sent as a Bit, so a bool value of true is stored as 1 and false as
                // 0.
                cmd.Parameters.Add("@editable", SqlDbType.Bit).Value = roomcategoryinfo.Editable;
                cmd.Parameters.Add("@description", SqlDbType.VarChar).Value = roomcategoryinfo.Description;
                cmd.ExecuteNonQuery();
                #endregion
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
        /// Sends only the category id to room_category_Delete; what happens to a missing id is left
        /// to the procedure.
        /// </summary>
        public void RoomCategoryDelete(string pRoomCategoryId)
        {
            try
            {
                #region Section using stored procedure
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("room_category_Delete", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                cmd.Parameters.Add("@room_category_id", SqlDbType.VarChar).Value = pRoomCategoryId;
                cmd.ExecuteNonQuery();
                #endregion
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
        /// Takes the same four parameters, names and types as the add method, so both parameter
        /// lists must change together when the category fields change.
        /// </summary>
        public void RoomCategoryEdit(RoomCategoryInfo roomcategoryinfo)
        {
            try
            {
                #region Section using stored procedure
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("room_category_Edit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                cmd.Parameters.Add("@room_category_id", SqlDbType.VarChar).Value = roomcategoryinfo.RoomCategoryId;
                cmd.Parameters.Add("@room_category_name", SqlDbType.VarChar).Value = roomcategoryinfo.RoomCategoryName;
                cmd.Parameters.Add("@editable", SqlDbType.Bit).Value = roomcategoryinfo.Editable;
                cmd.Parameters.Add("@description", SqlDbType.VarChar).Value = roomcategoryinfo.Description;
                cmd.ExecuteNonQuery();
                #endregion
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
        /// Builds a category from the returned row; with no matching row, the caller gets a blank
        /// object whose Editable is false.
        /// </summary>
        public RoomCategoryInfo RoomCategoryView(string pRoomCategoryId)
        {
            RoomCategoryInfo roomcategoryinfo = new RoomCategoryInfo();
            try
            {
                #region Section using stored procedure
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("room_category_View", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                cmd.Parameters.Add("@room_category_id", SqlDbType.VarChar).Value = pRoomCategoryId;

                SqlDataReader rdr = cmd.ExecuteReader();
                // Each row overwrites the same object, so the values returned come from the last
                // row the procedure produces.
                while (rdr.Read())
                {
                    roomcategoryinfo.RoomCategoryId = rdr["Room Category Id"].ToString();
                    roomcategoryinfo.RoomCategoryName = rdr["Room Category Name"].ToString();
                    // Boolean.Parse accepts the text form of a bit column, "True" or "False"; a
                    // NULL becomes an empty string, which Parse rejects, so the error is shown and
                    // the object keeps only the id and name already set from that row.
                    roomcategoryinfo.Editable = Boolean.Parse(rdr["Editable"].ToString());
                    roomcategoryinfo.Description = rdr["Description"].ToString();
                }
                rdr.Close();
                #endregion
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return roomcategoryinfo;
        }


        /// <summary>
        /// Returns every category as produced by room_category_ViewAll, with whatever column names
        /// that procedure supplies.
        /// </summary>
        public DataTable RoomCategoryViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                #region Section using stored procedure
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter da = new SqlDataAdapter("room_category_ViewAll", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                
                da.Fill(dt);

                #endregion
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
        /// Has the same shape as the full list but runs room_category_ViewAllByEditable with no
        /// parameters, so which rows it keeps is decided inside the procedure.
        /// </summary>
        public DataTable RoomCategoryViewAllByEditable()
        {
            DataTable dt = new DataTable();
            try
            {
                #region Section using stored procedure
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter da = new SqlDataAdapter("room_category_ViewAllByEditable", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;

                da.Fill(dt);

                #endregion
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



    }
}
