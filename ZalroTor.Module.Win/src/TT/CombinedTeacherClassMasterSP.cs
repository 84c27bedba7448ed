/*
 * Wraps the stored procedures that add, edit, delete, view and list combined master records, each
 * holding a master id and a number of periods, and that fetch the highest master id. Every method
 * opens the static connection inherited from DBConnections if it is closed, runs one procedure,
 * and closes the connection in finally. Errors are shown in an XtraMessageBox and swallowed, so
 * callers receive default values instead of exceptions. Add and Edit take the school and academic
 * year from Captions rather than from the info object.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraEditors ;
using XS.Module;

namespace ZalroTor.Module.TT
{
   /// <summary>
   /// Shares one static connection with CombinedTeacherClassDetailsSP and DaysSP through
   /// DBConnections, so a call here leaves it closed for them too.
   /// </summary>
   class CombinedTeacherClassMasterSP : DBConnections
    {
       //Add New Combined Teacher Class Master
       public void CombinedTeacherClassMasterAdd(CombinedTeacherClassMasterInfo combinedteacherclassmasterinfo)
       {

           try
           {
               if (sqlcon.State == ConnectionState.Closed)
                   sqlcon.Open();
               SqlCommand sqlcmd = new SqlCommand("combined_teacher_class_master_Add",sqlcon);
               sqlcmd.CommandType = CommandType.StoredProcedure;
               SqlParameter p_param = new SqlParameter();

               sqlcmd.Parameters.Add("@combined_master_id", System.Data.SqlDbType.VarChar).Value =
                   combinedteacherclassmasterinfo.CombinedMasterId;
               // NoOfPeriods is bound as Int, the only non-string value this class sends. An info
               // object whose count was never set sends 0.
               sqlcmd.Parameters.Add("@no_of_periods", System.Data.SqlDbType.Int).Value =
                   combinedteacherclassmasterinfo.NoOfPeriods;
               // The school and year Oid values are turned into strings and sent as VarChar. They
               // come from Captions, not from the info object's SchoolId or AcademicYearId.
               sqlcmd.Parameters.Add("@School_id", System.Data.SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
               sqlcmd.Parameters.Add("@Year_id", System.Data.SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();

               sqlcmd.ExecuteNonQuery();

           }
           catch (Exception ex)
           {
               // Failures end here and the method returns normally, so a failed Add shows only
               // through the message box.
               XtraMessageBox.Show(ex.ToString());
           }
           finally
           {
               sqlcon.Close();
           }

       
       }
      
               //Delete Combined Teacher Class Master
       public void CombinedTeacherClassMasterDelete( string pCombinedMasterId)
       {

           try
           {
               if (sqlcon.State == ConnectionState.Closed)
                   sqlcon.Open();
               SqlCommand sqlcmd = new SqlCommand("combined_teacher_class_master_Delete", sqlcon);
               sqlcmd.CommandType = CommandType.StoredProcedure;
               SqlParameter p_param = new SqlParameter();

               // Only the master id is sent. Detail rows for the same master are removed by
               // CombinedTeacherClassDetailsDeleteByCombinedMaster, which this method does not
               // call.
               sqlcmd.Parameters.Add("@combined_master_id", System.Data.SqlDbType.VarChar).Value =
                   pCombinedMasterId;
             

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
            
               //Edit Combined Teacher Class Master
       public void CombinedTeacherClassMasterEdit(CombinedTeacherClassMasterInfo combinedteacherclassmasterinfo)
       {

           try
           {
               if (sqlcon.State == ConnectionState.Closed)
                   sqlcon.Open();
               SqlCommand sqlcmd = new SqlCommand("combined_teacher_class_master_Edit", sqlcon);
               sqlcmd.CommandType = CommandType.StoredProcedure;
               SqlParameter p_param = new SqlParameter();

               sqlcmd.Parameters.Add("@combined_master_id", System.Data.SqlDbType.VarChar).Value =
                   combinedteacherclassmasterinfo.CombinedMasterId;
               sqlcmd.Parameters.Add("@no_of_periods", System.Data.SqlDbType.Int).Value =
                   combinedteacherclassmasterinfo.NoOfPeriods;
               // Edit sends the Oid values themselves as UniqueIdentifier, whereas Add sends their
               // string form as VarChar.
               sqlcmd.Parameters.Add("@School_id", System.Data.SqlDbType.UniqueIdentifier).Value = Captions.School.Oid ;
               sqlcmd.Parameters.Add("@Year_id", System.Data.SqlDbType.UniqueIdentifier).Value = Captions.Ayear.Oid;
               
               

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
           
               //View Combined Teacher Class Master
       
       public CombinedTeacherClassMasterInfo CombinedTeacherClassMasterView(string pCombinedMasterId)
       {
           // Returned even when nothing is found or the call fails. In that case CombinedMasterId
           // stays null and NoOfPeriods stays 0.
           CombinedTeacherClassMasterInfo combinedteacherclassmasterinfo = new CombinedTeacherClassMasterInfo ();

           try
           {
               if (sqlcon.State == ConnectionState.Closed)
                   sqlcon.Open();
               SqlCommand sqlcmd = new SqlCommand("combined_teacher_class_master_View", sqlcon);
               sqlcmd.CommandType = CommandType.StoredProcedure;
               SqlParameter p_param = new SqlParameter();

               sqlcmd.Parameters.Add("@combined_master_id", System.Data.SqlDbType.VarChar).Value =
                   pCombinedMasterId;
           

               SqlDataReader dr = sqlcmd.ExecuteReader();
               while (dr.Read())
               {
                   combinedteacherclassmasterinfo.CombinedMasterId = dr["Combined Master Id"].ToString();
                   // int.Parse works on the column's text. A NULL becomes an empty string and
                   // throws FormatException, which is caught after CombinedMasterId is already
                   // set, so the caller gets the id with 0 periods. A stored 6 becomes "6" and
                   // then 6. With several rows, the last row wins.
                   combinedteacherclassmasterinfo.NoOfPeriods = int.Parse(dr["No Of Periods"].ToString());
         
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

           return combinedteacherclassmasterinfo;
       }
       
       
               //View All Combined Teacher Class Master

       public DataTable CombinedTeacherClassMasterViewAll()
       {
          
           // A failed call returns this empty table, never null.
           DataTable tablename = new DataTable();
           try
           {
               if (sqlcon.State == ConnectionState.Closed)
                   sqlcon.Open();
               SqlDataAdapter adpt = new SqlDataAdapter("combined_teacher_class_master_ViewAll", sqlcon);
               adpt.SelectCommand.CommandType = CommandType.StoredProcedure;
               
               // Fill keeps the connection open because it was open on entry, so finally has to
               // close it.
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
	
	 //Max Combined Master Id
       public string MaxOfCombinedMasterId()
       {
           string maxid = "";

           try
           {
               if (sqlcon.State == ConnectionState.Closed)
                   sqlcon.Open();
               SqlCommand cmd = new SqlCommand("combined_teacher_class_master_MaxCombinedMaterId", sqlcon);
               cmd.CommandType = CommandType.StoredProcedure;
               // A NULL result becomes an empty string through DBNull.ToString(). No result row
               // gives null, whose ToString throws into the catch, so maxid stays "".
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

    }
}
