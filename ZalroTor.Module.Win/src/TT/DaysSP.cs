/*
 * Wraps the stored procedures for days: add, edit, delete, view by id or by name, list all, and
 * fetch the highest day id. Each method opens the static connection shared through DBConnections
 * if it is closed, runs one procedure with VarChar parameters, and closes the connection in
 * finally. Exceptions are reported in an XtraMessageBox and not rethrown, so lookups return an
 * empty DaysInfo or an empty table on failure.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraEditors ;
using XS.Module;

namespace ZalroTor.Module.TT
{
   class DaysSP : DBConnections
    {
        //Add New Days
       public void DaysAdd(DaysInfo daysinfo)
       {

           try
           {
               if (sqlcon.State == ConnectionState.Closed)
                   sqlcon.Open();
               SqlCommand sqlcmd = new SqlCommand("days_Add", sqlcon);
               sqlcmd.CommandType = CommandType.StoredProcedure;
               SqlParameter p_param = new SqlParameter();

               sqlcmd.Parameters.Add("@day_id", System.Data.SqlDbType.VarChar).Value = daysinfo.DayId;
               sqlcmd.Parameters.Add("day_name", System.Data.SqlDbType.VarChar).Value = daysinfo.DayName;
               sqlcmd.Parameters.Add("@day_code", System.Data.SqlDbType.VarChar).Value = daysinfo.DayCode;


               // The row count from ExecuteNonQuery is ignored, so the caller cannot tell whether
               // a row was inserted.
               sqlcmd.ExecuteNonQuery();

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
            
               //Delete Days
       public void DaysDelete( string pDayId)
       {

           try
           {
               if (sqlcon.State == ConnectionState.Closed)
                   sqlcon.Open();
               SqlCommand sqlcmd = new SqlCommand("days_Delete", sqlcon);
               sqlcmd.CommandType = CommandType.StoredProcedure;
               SqlParameter p_param = new SqlParameter();

               // Deletes by id only, so the name and code are not needed.
               sqlcmd.Parameters.Add("@day_id", System.Data.SqlDbType.VarChar).Value =
                   pDayId;
             

               sqlcmd.ExecuteNonQuery();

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
            
               //Edit Days
       public void DaysEdit(DaysInfo daysinfo)
       {

           try
           {
               if (sqlcon.State == ConnectionState.Closed)
                   sqlcon.Open();
               SqlCommand sqlcmd = new SqlCommand("days_Edit", sqlcon);
               sqlcmd.CommandType = CommandType.StoredProcedure;
               SqlParameter p_param = new SqlParameter();

               // Edit binds the same three values as Add and sends no school or year ids, unlike
               // the combined master and details Edit methods.
               sqlcmd.Parameters.Add("@day_id", System.Data.SqlDbType.VarChar).Value = daysinfo.DayId;
               sqlcmd.Parameters.Add("day_name", System.Data.SqlDbType.VarChar).Value = daysinfo.DayName;
               sqlcmd.Parameters.Add("@day_code", System.Data.SqlDbType.VarChar).Value = daysinfo.DayCode;
               

               sqlcmd.ExecuteNonQuery();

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
       
       
               //View Days
       public DaysInfo DaysView(string pDayId)
       {
           // Returned even when no row matches or the call fails. In that case DayId, DayName and
           // DayCode all stay null.
           DaysInfo daysinfo = new DaysInfo();

           try
           {
               if (sqlcon.State == ConnectionState.Closed)
                   sqlcon.Open();
               SqlCommand sqlcmd = new SqlCommand("days_View", sqlcon);
               sqlcmd.CommandType = CommandType.StoredProcedure;
               SqlParameter p_param = new SqlParameter();

               sqlcmd.Parameters.Add("@day_id", System.Data.SqlDbType.VarChar).Value =
                   pDayId;
           

               SqlDataReader dr = sqlcmd.ExecuteReader();
               // Each row overwrites the same object, so with several matches the last row's
               // values are returned. NULL columns become empty strings.
               while (dr.Read())
               {
                   daysinfo.DayId = dr["Day Id"].ToString();
                   daysinfo.DayName = dr["Day Name"].ToString();
                   daysinfo.DayCode = dr["Day Code"].ToString();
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

           return daysinfo;
       }
       
       
               //View all Days

       public DataTable DaysViewAll()
       {
           DataTable tablename = new DataTable();
           try
           {
               if (sqlcon.State == ConnectionState.Closed)
                   sqlcon.Open();
               // Fill leaves the already-open connection open, so finally must close it. A failure
               // returns an empty table with no columns.
               SqlDataAdapter adpt = new SqlDataAdapter("days_ViewAll", sqlcon);
               adpt.SelectCommand.CommandType = CommandType.StoredProcedure;
               adpt.Fill(tablename);

           }
           catch (Exception ex)
           {
               XtraMessageBox.Show(ex.ToString());
           }
           finally
           {
               sqlcon.Close();
           }

           return tablename;
       }
	
	 //Max Day Id
       public string MaxOfDayId()
       {
           string maxid = "";

           try
           {
               if (sqlcon.State == ConnectionState.Closed)
                   sqlcon.Open();
               SqlCommand cmd = new SqlCommand("days_MaxDayID", sqlcon);
               cmd.CommandType = CommandType.StoredProcedure;
               // ExecuteScalar returns the first column of the first row. DBNull becomes an empty
               // string. No row gives null, whose ToString throws into the catch, so the caller
               // then also gets "". A result of 7 comes back as "7".
               maxid = cmd.ExecuteScalar().ToString();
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


       //View Days By Day Name

       public DaysInfo ViewByDayName(string pDayName)
       {
           // Looks a day up by name instead of id but fills the object the same way DaysView does.
           // With no match, all three properties stay null.
           DaysInfo daysinfo = new DaysInfo();

           try
           {
               if (sqlcon.State == ConnectionState.Closed)
                   sqlcon.Open();
               SqlCommand sqlcmd = new SqlCommand("days_ViewByDayName", sqlcon);
               sqlcmd.CommandType = CommandType.StoredProcedure;
               SqlParameter p_param = new SqlParameter();

               sqlcmd.Parameters.Add("@day_name", System.Data.SqlDbType.VarChar).Value =
                   pDayName;

               SqlDataReader dr = sqlcmd.ExecuteReader();
               while (dr.Read())
               {
                   daysinfo.DayId = dr["Day Id"].ToString();
                   daysinfo.DayName = dr["Day Name"].ToString();
                   daysinfo.DayCode = dr["Day Code"].ToString();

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

           return daysinfo;
       }



    }
}
