/*
 * Wraps the division stored procedures. It adds, edits and deletes rows, either one division or
 * every division of a room, and looks up one division or its id by name. It also fetches the
 * highest division id and fills DataTables for several listings, including lab and class room
 * categories and allotment details. Every method follows one pattern: open the inherited sqlcon if
 * it is closed, run one procedure, then close the connection in finally. Exceptions are caught and
 * shown in a DevExpress message box rather than thrown. Callers therefore get an empty DataTable,
 * an empty string or a default DivisionInfo when something fails.
 */
namespace ZalroTor.Module.TT {
    using System.Data;
    using System.Data.SqlClient;
    using DevExpress.XtraEditors;

    /// <summary>
    /// All methods share the single sqlcon object from DBConnections, and each one closes it before
    /// returning.
    /// </summary>
    class DivisionSP : DBConnections
    {
        /// <summary>
        /// The division id is taken from the DivisionInfo as given, because this method does not
        /// generate one.
        /// </summary>
        public void DivisionAdd(DivisionInfo divisioninfo)
        {
            try
            {
                // Opening only from the Closed state avoids calling Open on an already open
                // connection. The finally block closes it whether the call succeeds or not.
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand sqlcmd = new SqlCommand("division_Add", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                sqlcmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = divisioninfo.DivisionId;
                sqlcmd.Parameters.Add("@room_id", SqlDbType.VarChar).Value = divisioninfo.RoomId;
                sqlcmd.Parameters.Add("@division_name", SqlDbType.VarChar).Value = divisioninfo.DivisionName;
                // OrderNo is the only parameter sent as Int; the other four go as VarChar without
                // a declared length.
                sqlcmd.Parameters.Add("@order_no", SqlDbType.Int).Value = divisioninfo.OrderNo; 
                sqlcmd.Parameters.Add("@description", SqlDbType.VarChar).Value = divisioninfo.Description;
                sqlcmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }

        public void DivisionDelete(string pDivisionId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand sqlcmd = new SqlCommand("division_Delete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                sqlcmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                sqlcmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Deletes by room id instead of division id. The room_id parameter is the only filter
        /// passed to the procedure.
        /// </summary>
        public void DivisionDeleteByRoomId(string pRoomId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand sqlcmd = new SqlCommand("division_DeleteByRoomId",sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                sqlcmd.Parameters.Add("@room_id", SqlDbType.VarChar).Value = pRoomId;
            

                sqlcmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Passes the same five parameters, with the same types, as DivisionAdd, but to
        /// division_Edit.
        /// </summary>
        public void DivisionEdit(DivisionInfo divisioninfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand sqlcmd = new SqlCommand("division_Edit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure; 
                sqlcmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = divisioninfo.DivisionId;
                sqlcmd.Parameters.Add("@room_id", SqlDbType.VarChar).Value = divisioninfo.RoomId;
                sqlcmd.Parameters.Add("@division_name", SqlDbType.VarChar).Value = divisioninfo.DivisionName;
                sqlcmd.Parameters.Add("@order_no", SqlDbType.Int).Value = divisioninfo.OrderNo;
                sqlcmd.Parameters.Add("@description", SqlDbType.VarChar).Value = divisioninfo.Description;
                sqlcmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// If several divisions share the name, ExecuteScalar returns the first column of the first
        /// row the procedure yields.
        /// </summary>
        public string DivisionIdIdReturnsByName(string pDivisionName)
        {
            string divisionId = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand sqlcmd = new SqlCommand("division_ReturnIdByName", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                sqlcmd.Parameters.Add("@division_name", SqlDbType.VarChar).Value = pDivisionName;
                // When no division has the name, ExecuteScalar returns null, which gives an
                // empty string without a message box.
                divisionId = System.Convert.ToString(sqlcmd.ExecuteScalar());
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return divisionId;
        }

        /// <summary>
        /// The loop copies each row into the same object, so the last row wins when several come
        /// back. When no row comes back, the fresh DivisionInfo is returned untouched.
        /// </summary>
        public DivisionInfo DivisionView(string pDivisionId)
        {
            DivisionInfo divisioninfo = new DivisionInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand sqlcmd = new SqlCommand("division_View", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                sqlcmd.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                SqlDataReader sdr = sqlcmd.ExecuteReader();
                while (sdr.Read())
                {
                    // Columns are read by their spaced names, such as Division Id, so the
                    // procedure's result column names must match exactly. A missing column throws
                    // and lands in the catch.
                    divisioninfo.DivisionId = sdr["Division Id"].ToString(); 
                    divisioninfo.RoomId = sdr["Room Id"].ToString() ;
                    divisioninfo.DivisionName = sdr["Division Name"].ToString() ;
                    // A NULL Order No becomes an empty string, and int.Parse throws on it.
                    // DivisionId, RoomId and DivisionName are then already set, while Description
                    // keeps its default.
                    divisioninfo.OrderNo = int.Parse(sdr["Order No"].ToString());
                    divisioninfo.Description = sdr["Description"].ToString();
                   
                } sdr.Close();
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            // After an error, the caller still gets an object, either default or partly filled,
            // and no exception.
            return divisioninfo;
        }

        /// <summary>
        /// The connection is opened before Fill, so Fill leaves it open and the finally below
        /// closes it.
        /// </summary>
        public DataTable DivisionViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlDataAdapter da = new SqlDataAdapter("division_ViewAll", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.Fill(dt);
            }
            catch (System.Exception ex)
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
        /// Runs division_ViewAllExceptLab with no parameters. The rows returned are whatever that
        /// procedure selects.
        /// </summary>
        public DataTable DivisionViewAllExceptLab()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlDataAdapter da = new SqlDataAdapter("division_ViewAllExceptLab", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.Fill(dt);
            }
            catch (System.Exception ex)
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
        /// Calls division_ViewAllExcludeLab, a different procedure from division_ViewAllExceptLab
        /// above. The C# side of both is identical, so any difference in their rows comes from the
        /// procedures.
        /// </summary>
        public DataTable DivisionViewAllExcludeLab()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlDataAdapter da = new SqlDataAdapter("division_ViewAllExcludeLab", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.Fill(dt);
            }
            catch (System.Exception ex)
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
        /// Lists the divisions for one room, passing the room id as the only filter.
        /// </summary>
        public  DataTable DivisionViewByRoomID(string pRoomId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlDataAdapter da = new SqlDataAdapter("division_ViewByRoomId", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.Parameters.Add("@room_id", SqlDbType.VarChar).Value = pRoomId;
                da.Fill(dt);
            }
            catch (System.Exception ex)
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
        /// Runs division_MaxDivisionId and returns its scalar as text. With no value, ExecuteScalar
        /// gives null and ToString throws, so the message box shows and the empty string is
        /// returned. DivisionIdIdReturnsByName uses Convert.ToString instead and returns an empty
        /// string without any message.
        /// </summary>
        public string MaxOfDayId()
        {
            string divisionIdCounter = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlCommand sqlcmd = new SqlCommand("division_MaxDivisionId", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                divisionIdCounter = sqlcmd.ExecuteScalar().ToString();
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return divisionIdCounter;
        }

        /// <summary>
        /// This method and the next three each fill a table from one parameterless procedure. They
        /// differ only in the procedure name.
        /// </summary>
        public DataTable ViewAllDivisionInRoomCategoryClass()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlDataAdapter da = new SqlDataAdapter("ViewAllDivisionInRoomCategoryClass", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.Fill(dt);
            }
            catch (System.Exception ex)
            {
                // Only ex.Message is shown here, while the other methods show the full
                // ex.ToString() with its stack trace.
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        public DataTable ViewAllDivisionInRoomCategoryExceptClass()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlDataAdapter da = new SqlDataAdapter("ViewAllDivisionInRoomCategoryExceptClass", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.Fill(dt);
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        public DataTable ViewAllDivisionInRoomCategoryLab()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlDataAdapter da = new SqlDataAdapter("ViewAllDivisionInRoomCategoryLab", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.Fill(dt);
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        public DataTable ViewAllLabDivisionInRoomCategoryClass()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                // The procedure name ends in Table, which the method name does not. Keep the two
                // in step if either is renamed.
                SqlDataAdapter da = new SqlDataAdapter("ViewAllLabDivisionInRoomCategoryClassTable", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.Fill(dt);
            }
            catch (System.Exception ex)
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
        /// Returns the rows for a single division id. An empty table means no rows or a failure
        /// that has already been shown.
        /// </summary>
        public DataTable ViewExtraDivisionDetailsForAllotment(string pDivisionId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlDataAdapter da = new SqlDataAdapter("ViewExtraDivisionDetailsForAllotment",sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                da.Fill(dt);
            }
            catch (System.Exception ex)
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
        /// Returns the rows for one lab division.
        /// </summary>
        public DataTable ViewLabDivisionDetailsForAllotment(string pLabDivisionId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();
                SqlDataAdapter da = new SqlDataAdapter("ViewLabDivisionDetailsForAllotment", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                // The parameter here is @lab_division_id, not the @division_id used by
                // ViewExtraDivisionDetailsForAllotment.
                da.SelectCommand.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = pLabDivisionId;
                da.Fill(dt);
            }
            catch (System.Exception ex)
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
