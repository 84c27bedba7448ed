using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Division data access through stored procedures on the inherited sqlcon. Every method follows
    /// one pattern: open the connection only if it is Closed, run the call, and close it in
    /// finally. No method throws to its caller. Any exception is shown in a message box and the
    /// method returns its starting value, so callers cannot tell a failure from an empty result.
    /// </summary>
    class DivisionSP:DBConnections 
    {
        /// <summary>
        /// The Method DivisionAdd( ) accepts DivisionInfo object and Insert the details into the Database.
        /// 1. Open the Connection with the Database.
        /// 2. DivisionAdd method passes the Division_id ,Room_id ,Division_name,OrderNo,Description values to the database.
        /// 3. Execute the Query
        /// 4. Finally Close the connection
        /// </summary>
        /// <param name="divisioninfo">DivisionInfo</param>
        public void DivisionAdd(DivisionInfo divisioninfo)
        {
            try
            {
                // Only the Closed state triggers Open. The finally block closes the connection
                // every time, even if it was already open when the method was called.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcomand = new SqlCommand("division_Add",sqlcon);
                sqlcomand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();

                // Parameters are matched by name, so their order need not follow the procedure's.
                // VarChar with no size lets SqlClient size each value from its length. A property
                // left null is not sent at all, so the procedure uses its default or fails with a
                // missing-parameter error.
                sqlcomand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = divisioninfo.DivisionId;
                sqlcomand.Parameters.Add("@room_id", SqlDbType.VarChar).Value = divisioninfo.RoomId;
                sqlcomand.Parameters.Add("@division_name", SqlDbType.VarChar).Value = divisioninfo.DivisionName;
                // OrderNo is sent as Int. DivisionView reads it back by parsing text.
                sqlcomand.Parameters.Add("@order_no", SqlDbType.Int).Value = divisioninfo.OrderNo;
                sqlcomand.Parameters.Add("@description", SqlDbType.VarChar).Value = divisioninfo.Description;

                // The affected-row count is discarded. A duplicate key or other database error
                // arrives as a SqlException and ends in the message box.
                sqlcomand.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                // ex.ToString() shows the user the exception type, the message and the stack
                // trace.
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        ///  The Method DivisionDelete( ) accepts a Division Id and deletes the corresponding record from the Database.
        /// 1. Open the Connection with the Database.
        /// 2. DivisionDelete method takes the Division_id values to the database. to delete the records of corresponding id
        /// 3. Execute the Query
        /// 4. Finally Close the connection
        /// </summary>
        /// <param name="pDivisionId"></param>
        public void DivisionDelete(string pDivisionId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcomand = new SqlCommand("division_Delete", sqlcon);
                sqlcomand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                sqlcomand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                // If no row matches this id, nothing is reported, because the count from
                // ExecuteNonQuery is discarded.
                sqlcomand.ExecuteNonQuery();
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
        /// The Method DivisionDeleteByRoomId( ) accepts a Room Id and deletes the divisions of that room from the Database.
        /// 1. Open the Connection with the Database.
        /// 2. DivisionDeleteByRoomId method takes the Room_id value to the database to delete the records of corresponding id
        /// 3. Execute the Query
        /// 4. Finally Close the connection
        /// </summary>
        /// <param name="pRoomId"></param>
        public void DivisionDeleteByRoomId(string pRoomId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcomand = new SqlCommand("division_DeleteByRoomId", sqlcon);
                sqlcomand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                sqlcomand.Parameters.Add("@room_id", SqlDbType.VarChar).Value = pRoomId;
                // The row count is discarded, so a room with no divisions completes without
                // notice.
                sqlcomand.ExecuteNonQuery();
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
        /// The Method DivisionEdit( ) accepts DivisionInfo object and Update the details into the Database.
        /// 1. Open the Connection with the Database.
        /// 2. DivisionEdit method passes the Division_id ,Room_id ,Division_name,OrderNo,Description values to the database.
        /// 3. Execute the Query
        /// 4. Finally Close the connection
        /// </summary>
        /// <param name="divisioninfo">DivisionInfo</param>
        public void DivisionEdit(DivisionInfo divisioninfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcomand = new SqlCommand("division_Edit", sqlcon);
                sqlcomand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();

                // Sends the same five parameters as DivisionAdd, so a DivisionInfo from
                // DivisionView can be edited and passed straight back.
                sqlcomand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = divisioninfo.DivisionId ;
                sqlcomand.Parameters.Add("@room_id", SqlDbType.VarChar).Value = divisioninfo.RoomId;
                sqlcomand.Parameters.Add("@division_name", SqlDbType.VarChar).Value = divisioninfo.DivisionName;
                sqlcomand.Parameters.Add("@order_no", SqlDbType.Int).Value =divisioninfo.OrderNo;
                sqlcomand.Parameters.Add("@description", SqlDbType.VarChar).Value = divisioninfo.Description;

                // An id that matches no row is not reported, because the affected-row count is
                // discarded.
                sqlcomand.ExecuteNonQuery();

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
        ///The Method DivisionIdIdReturnsByName( ) accepts a Division Name and returns
        ///the DivisionId of the matching record from the database
        /// </summary>
        /// <param name="pDivisionName">string</param>
        /// <returns>string</returns>
        public string DivisionIdIdReturnsByName(string pDivisionName)
        {
            string DivisionId = "";
            try
            {
            if (sqlcon.State == ConnectionState.Closed)
            {
                sqlcon.Open();
            }
            SqlCommand sqlcomand = new SqlCommand("division_ReturnIdByName", sqlcon);
            sqlcomand.CommandType = CommandType.StoredProcedure;
            SqlParameter param = new SqlParameter();
            sqlcomand.Parameters.Add("@division_name", SqlDbType.VarChar).Value = pDivisionName;
            // ExecuteScalar returns the first column of the first row. With no matching row it
            // returns null, which gives "" without a message box. A NULL value (DBNull) also
            // gives "". If several divisions share the name, only the first row's id is used.
            DivisionId= Convert.ToString(sqlcomand.ExecuteScalar());
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }

            return DivisionId;
           
        }
        /// <summary>
        /// The Method DivisionView( ) accepts a Division Id, takes the values from the database and
        /// returns the record as a DivisionInfo object
        /// </summary>
        /// <param name="pDivisionId">string</param>
        /// <returns>DivisionInfo</returns>
        public DivisionInfo DivisionView(string pDivisionId)
        {
            DivisionInfo divisioninfo = new DivisionInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcomand = new SqlCommand("division_View", sqlcon);
                sqlcomand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                sqlcomand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                SqlDataReader sqldtreader = sqlcomand.ExecuteReader();
                // Each row overwrites the fields, so with several rows the last one wins. With no
                // rows, the new DivisionInfo comes back with nothing set by this loop.
                while (sqldtreader.Read())
                {
                    // Column names, spaces included, must match the procedure's result set. An
                    // unknown name throws IndexOutOfRangeException, which ends in the message box
                    // with only the earlier fields filled.
                    divisioninfo.DivisionId = sqldtreader["Division Id"].ToString();
                    divisioninfo.RoomId = sqldtreader["Room Id"].ToString();
                    divisioninfo.DivisionName = sqldtreader["Division Name"].ToString();
                    // A NULL Order No becomes "", so int.Parse throws FormatException and
                    // Description is left unset. For "12" the value is 12.
                    divisioninfo.OrderNo = int.Parse(sqldtreader["Order No"].ToString());
                    divisioninfo.Description = sqldtreader["Description"].ToString();
                }
                sqldtreader.Close();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return divisioninfo;
        }

        /// <summary>
        /// The Method DivisionViewAll( ) takes the values from the database and
        /// retrieve all the record in the database
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable DivisionViewAll()
        {
            DataTable dtable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The connection is already open, so Fill leaves it open and the finally block
                // closes it. Fill closes only connections that it opened itself.
                SqlDataAdapter sdtadapter = new SqlDataAdapter("division_ViewAll", sqlcon);
                sdtadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Column names and their order come from the procedure's result set, so grids
                // bound to this table depend on them.
                sdtadapter.Fill(dtable);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtable;
        }
        /// <summary>
        /// The Method DivisionViewAllExceptLab( ) takes the values from the database and
        ///retrieve all the values except Labs in the database
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable DivisionViewAllExceptLab()
        {
            DataTable dtable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                        // Which rows count as labs is decided inside division_ViewAllExceptLab,
                        // not here.
                        SqlDataAdapter sdtadapter = new SqlDataAdapter("division_ViewAllExceptLab", sqlcon);
                        sdtadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                        sdtadapter.Fill(dtable);

            }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.ToString());
                }
                finally
                {
                    sqlcon.Close();
                }
            return dtable;
        }
        /// <summary>
        /// The Method DivisionViewAllExcludeLab( ) takes the values from the database and
        ///retrieve all the values except Labs in the database
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable DivisionViewAllExcludeLab()
        {
            DataTable dtable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                        // Calls division_ViewAllExcludeLab, a different procedure from
                        // DivisionViewAllExceptLab despite the identical summary. The two result
                        // sets need not match.
                        SqlDataAdapter sdtadapter = new SqlDataAdapter("division_ViewAllExcludeLab", sqlcon);
                        sdtadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                        sdtadapter.Fill(dtable);
            }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.ToString());
                }
                finally
                {
                    sqlcon.Close();
                }
            return dtable;
        }

        /// <summary>
        /// The Method DivisionViewByRoomID( ) accepts a Room Id, takes the values from the database and
        /// retrieve the record based on RoomId
        /// </summary>
        /// <param name="pRoomId">string</param>
        /// <returns>DataTable</returns>
        public DataTable DivisionViewByRoomID(string pRoomId)
        {
            DataTable dtable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sdtadapter = new SqlDataAdapter("division_ViewByRoomId", sqlcon);
                sdtadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                sdtadapter.SelectCommand.Parameters.Add("@room_id", SqlDbType.VarChar).Value = pRoomId;
                sdtadapter.Fill(dtable);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtable;
        }
       /// <summary>
        /// The Method MaxOfDayId( ) takes the values from the database and
        ///retrieve the Maximum DivisionId in the database
        /// </summary>
        /// <returns>string</returns>
        public string MaxOfDayId()
        {
            string DivisionId = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcomand = new SqlCommand("division_MaxDivisionId", sqlcon);
                sqlcomand.CommandType = CommandType.StoredProcedure;
                // Returns the result of division_MaxDivisionId as text. A NULL result gives "". If
                // no row comes back, ToString throws, so the message box appears and "" is also
                // returned.
                DivisionId = sqlcomand.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return DivisionId;
        }
        /// <summary>
        /// The method ViewAllDivisionInRoomCategoryClass( ) retrieves all divisions whose room category is Class
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable ViewAllDivisionInRoomCategoryClass()
        {
            DataTable dtable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sdtadapter = new SqlDataAdapter("ViewAllDivisionInRoomCategoryClass", sqlcon);
                sdtadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                sdtadapter.Fill(dtable);

            }
            catch (Exception ex)
            {
                // Only ex.Message is shown here, without the type and the stack trace that the
                // other methods display.
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtable;
        }
        /// <summary>
        /// Lists divisions whose room category is anything but Class, as filtered by the procedure.
        /// </summary>
        public DataTable ViewAllDivisionInRoomCategoryExceptClass()
        {
            DataTable dtable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sdtadapter = new SqlDataAdapter("ViewAllDivisionInRoomCategoryExceptClass", sqlcon);
                sdtadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                sdtadapter.Fill(dtable);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtable;
        }

        /// <summary>
        /// Lists divisions in the Lab room category, as filtered by the procedure.
        /// </summary>
        public DataTable ViewAllDivisionInRoomCategoryLab()
        {
            DataTable dtable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sdtadapter = new SqlDataAdapter("ViewAllDivisionInRoomCategoryLab", sqlcon);
                sdtadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                sdtadapter.Fill(dtable);

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtable;
        }
        
        
        
        /// <summary>
        /// Calls ViewAllLabDivisionInRoomCategoryClassTable, whose name differs from the method
        /// name.
        /// </summary>
        public DataTable ViewAllLabDivisionInRoomCategoryClass()
        {
            DataTable dtable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sdtadapter = new SqlDataAdapter("ViewAllLabDivisionInRoomCategoryClassTable", sqlcon);
                sdtadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                sdtadapter.Fill(dtable);

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtable;
        }

        public DataTable ViewExtraDivisionDetailsForAllotment(string pDivisionId)
        {
            DataTable dtable = new DataTable();
            
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sdtadapter = new SqlDataAdapter("ViewExtraDivisionDetailsForAllotment", sqlcon);
                sdtadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
		sdtadapter.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                sdtadapter.Fill(dtable);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtable;
        }


        public DataTable ViewLabDivisionDetailsForAllotment(string pLabDivisionId)
        {
            DataTable dtable = new DataTable();
            
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sdtadapter = new SqlDataAdapter("ViewLabDivisionDetailsForAllotment", sqlcon);
                sdtadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
		sdtadapter.SelectCommand.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = pLabDivisionId;
                sdtadapter.Fill(dtable);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtable;
        }
    }
}
