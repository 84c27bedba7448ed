/*
 * Wraps the room category stored procedures on the inherited sqlcon connection: a duplicate-name
 * check, a max-id query, insert, update, delete, a single-row read and two listings. Each method
 * opens sqlcon only if it is Closed, runs one StoredProcedure command and closes sqlcon in
 * finally. The finally block also runs after the early returns in CheckDuplicateRoomCategoryName.
 * Exceptions are caught, shown in an XtraMessageBox and replaced by the method's default result:
 * false, "", an empty RoomCategoryInfo or an empty DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Validation;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo.DB;
using DevExpress.XtraEditors;
namespace ZalroTor.Module.TT 
{
    class RoomCategorySP : DBConnections
    {
        /// <summary>
        /// Returns true whenever room_category_DuplicationName yields a first column, even a
        /// database NULL. It returns false when ExecuteScalar returns null, which happens when the
        /// result set has no rows.
        /// </summary>
        public bool CheckDuplicateRoomCategoryName(string pRoomCategoryName)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand scmd = new SqlCommand("room_category_DuplicationName", sqlcon);
                scmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();

                scmd.Parameters.Add("@room_category_name", SqlDbType.VarChar).Value = pRoomCategoryName;
                // An exception also ends in false, so a check that failed reads the same as "no
                // duplicate".
                if (scmd.ExecuteScalar() == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            // Reached only after an exception, because the try block returns on both of its paths.
            return false;
        }
        /// <summary>
        /// No parameters are sent to room_category_MaxRoomCategoryId.
        /// </summary>
        public string MaxOfRoomCategoryId()
        {
            string pRoomCategoryId = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand scmd = new SqlCommand("room_category_MaxRoomCategoryId", sqlcon);
                scmd.CommandType = CommandType.StoredProcedure;
                // A NULL maximum becomes "" through ToString. A missing row makes ToString throw,
                // which also ends in "" after the message box.
                pRoomCategoryId = scmd.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return pRoomCategoryId;
        }
        /// <summary>
        /// Editable is sent as Bit. The other fields are sent as VarChar, and null properties are
        /// sent as DBNull.
        /// </summary>
        public void RoomCategoryAdd(RoomCategoryInfo roomcategoryinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Parameter names and types must match room_category_Add exactly; the procedure
                // runs once per call.
                SqlCommand scmd = new SqlCommand("room_category_Add", sqlcon);
                scmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                //Parameters

                scmd.Parameters.Add("@room_category_id", SqlDbType.VarChar).Value = (object)roomcategoryinfo.RoomCategoryId ?? DBNull.Value;
                // The (object) cast is needed for ?? because string and DBNull have no common
                // type; with it, a null RoomCategoryName becomes DBNull.Value.
                scmd.Parameters.Add("@room_category_name", SqlDbType.VarChar).Value = (object)roomcategoryinfo.RoomCategoryName ?? DBNull.Value;
                // Editable is a bool, so it cannot be null and needs no DBNull substitution.
                scmd.Parameters.Add("@editable", SqlDbType.Bit).Value = roomcategoryinfo.Editable;
                scmd.Parameters.Add("@description", SqlDbType.VarChar).Value = (object)roomcategoryinfo.Description ?? DBNull.Value;

                scmd.ExecuteNonQuery();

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
        /// Passes only the id to room_category_Delete; Editable is not read before the call.
        /// </summary>
        public void RoomCategoryDelete(string pRoomCategoryId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand scmd = new SqlCommand("room_category_Delete", sqlcon);
                scmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();

                scmd.Parameters.Add("@room_category_id", SqlDbType.VarChar).Value = pRoomCategoryId;

                scmd.ExecuteNonQuery();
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
        /// Sends the same four parameters with the same null handling as RoomCategoryAdd, so the
        /// two parameter lists must stay in step.
        /// </summary>
        public void RoomCategoryEdit(RoomCategoryInfo roomcategoryinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand scmd = new SqlCommand("room_category_Edit", sqlcon);
                scmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                //Parameters
                scmd.Parameters.Add("@room_category_id", SqlDbType.VarChar).Value = (object)roomcategoryinfo.RoomCategoryId ?? DBNull.Value;
                scmd.Parameters.Add("@room_category_name", SqlDbType.VarChar).Value = (object)roomcategoryinfo.RoomCategoryName ?? DBNull.Value;
                scmd.Parameters.Add("@editable", SqlDbType.Bit).Value = roomcategoryinfo.Editable;
                scmd.Parameters.Add("@description", SqlDbType.VarChar).Value = (object)roomcategoryinfo.Description ?? DBNull.Value;

                scmd.ExecuteNonQuery();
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
        /// With zero rows the new object keeps null strings and Editable false; with several rows
        /// the last row's values win.
        /// </summary>
        public RoomCategoryInfo RoomCategoryView(string pRoomCategoryId)
        {
            RoomCategoryInfo roomcategoryinfo = new RoomCategoryInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand scmd = new SqlCommand("room_category_View", sqlcon);
                scmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();

                scmd.Parameters.Add("@room_category_id", SqlDbType.VarChar).Value = pRoomCategoryId;

                SqlDataReader dr = scmd.ExecuteReader();
                while (dr.Read())
                {
                    //Properties         
                    roomcategoryinfo.RoomCategoryId = dr["Room Category Id"].ToString();
                    roomcategoryinfo.RoomCategoryName = dr["Room Category Name"].ToString();
                    // bool.Parse accepts the "True" or "False" text that a bit column converts to.
                    // A NULL Editable gives "", which throws FormatException and leaves the object
                    // with only the id and name set.
                    roomcategoryinfo.Editable = bool.Parse(dr["Editable"].ToString());
                    roomcategoryinfo.Description = dr["Description"].ToString();
                }
                dr.Close();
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
        /// Fills from room_category_ViewAll with no filter; on failure the returned table is empty
        /// and has no columns.
        /// </summary>
        public DataTable RoomCategoryViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter adpt = new SqlDataAdapter("room_category_ViewAll", sqlcon);
                adpt.SelectCommand.CommandType = CommandType.StoredProcedure;
                adpt.Fill(dt);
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
        /// Works like RoomCategoryViewAll but calls room_category_ViewAllByEditable. No Editable
        /// value is passed, so that procedure alone decides which rows are returned.
        /// </summary>
        public DataTable RoomCategoryViewAllByEditable()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter adpt = new SqlDataAdapter("room_category_ViewAllByEditable", sqlcon);
                adpt.SelectCommand.CommandType = CommandType.StoredProcedure;
                adpt.Fill(dt);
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
