/*
 * Wraps the stored procedures that add, edit, delete and read rows linking a combined master id to
 * division, teacher and subject ids, and that fetch the highest details id. Every method follows
 * the same path: it opens the static connection inherited from DBConnections if that connection is
 * closed, builds a stored-procedure command, binds values as parameters, executes the command, and
 * closes the connection in finally. Failures are never rethrown. Each catch shows the full
 * exception text in an XtraMessageBox and the method returns normally, so callers get an empty or
 * default result with no other sign of failure. The connection is shared with every other
 * DBConnections subclass, and each call here leaves it closed.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraEditors ;
using XS.Module;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Constructing an instance opens the shared connection only if it is closed. Every method
    /// below closes it in finally, so each method also reopens it itself.
    /// </summary>
    class CombinedTeacherClassDetailsSP : DBConnections
    {
        //Add New Combined Teacher Class Details
        public void CombinedTeacherClassDetailsAdd(CombinedTeacherClassDetailsInfo combinedteacherclassdetailsinfo)
        {

            try
            {
                // The finally block of any earlier call left the shared connection closed, so it
                // is normally reopened here.
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcmd = new SqlCommand("combined_teacher_class_details_Add", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter p_param = new SqlParameter();

                // Unlike Edit, Add sends no school or year id. Only these six info values are
                // passed to the procedure.
                sqlcmd.Parameters.Add("@combined_details_id", System.Data.SqlDbType.VarChar).Value =
                    combinedteacherclassdetailsinfo.CombinedDetailsId;
                sqlcmd.Parameters.Add("@combined_master_id", System.Data.SqlDbType.VarChar).Value =
                    combinedteacherclassdetailsinfo.CombinedMasterId;
                sqlcmd.Parameters.Add("@division_id", System.Data.SqlDbType.VarChar).Value =
                    combinedteacherclassdetailsinfo.DivisionId;
                sqlcmd.Parameters.Add("@teacher_id", System.Data.SqlDbType.VarChar).Value =
                    combinedteacherclassdetailsinfo.TeacherId;
                sqlcmd.Parameters.Add("@subject_id", System.Data.SqlDbType.VarChar).Value =
                    combinedteacherclassdetailsinfo.SubjectId;
                sqlcmd.Parameters.Add("@description", System.Data.SqlDbType.VarChar).Value =
                    combinedteacherclassdetailsinfo.Description;


                // The affected-row count from ExecuteNonQuery is discarded, so the caller cannot
                // tell whether a row was actually inserted.
                sqlcmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                // Any failure ends here, from opening the connection to running the procedure. The
                // message is shown and the method returns as if it had completed.
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs on success and failure alike, so the shared connection is always left
                // closed for the next caller.
                sqlcon.Close();
            }


        }

        //Delete Combined Teacher Class Details
        public void CombinedTeacherClassDetailsDelete( string pCombinedDetailsId)
        {

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcmd = new SqlCommand("combined_teacher_class_details_Delete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter p_param = new SqlParameter();

                // Deletes by details id alone. Removing every detail of one master goes through
                // CombinedTeacherClassDetailsDeleteByCombinedMaster instead.
                sqlcmd.Parameters.Add("@combined_details_id", System.Data.SqlDbType.VarChar).Value =
                    pCombinedDetailsId;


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

        //Delete Combined Teacher Class Details By Combined Master

        public void CombinedTeacherClassDetailsDeleteByCombinedMaster(string pCombinedMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("combined_teacher_class_details_DeleteByCombinedMasterId", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter p_param = new SqlParameter();

                // Only the master id is bound here. Which detail rows it removes is decided by the
                // stored procedure.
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

        //Edit Combined Teacher Class Details
        public void CombinedTeacherClassDetailsEdit(CombinedTeacherClassDetailsInfo combinedteacherclassdetailsinfo)
        {

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcmd = new SqlCommand("combined_teacher_class_details_Edit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter p_param = new SqlParameter();

                sqlcmd.Parameters.Add("@combined_details_id", System.Data.SqlDbType.VarChar).Value =
                    combinedteacherclassdetailsinfo.CombinedDetailsId;
                sqlcmd.Parameters.Add("@combined_master_id", System.Data.SqlDbType.VarChar).Value =
                    combinedteacherclassdetailsinfo.CombinedMasterId;
                sqlcmd.Parameters.Add("@division_id", System.Data.SqlDbType.VarChar).Value =
                    combinedteacherclassdetailsinfo.DivisionId;
                sqlcmd.Parameters.Add("@teacher_id", System.Data.SqlDbType.VarChar).Value =
                    combinedteacherclassdetailsinfo.TeacherId;
                sqlcmd.Parameters.Add("@subject_id", System.Data.SqlDbType.VarChar).Value =
                    combinedteacherclassdetailsinfo.SubjectId;
                sqlcmd.Parameters.Add("@description", System.Data.SqlDbType.VarChar).Value =
                    combinedteacherclassdetailsinfo.Description;
                // Edit also sends the current school and academic year from Captions.School.Oid
                // and Captions.Ayear.Oid as UniqueIdentifier values. Add in this class sends
                // neither, and the master class's Add sends them as strings.
                sqlcmd.Parameters.Add("@School_id", System.Data.SqlDbType.UniqueIdentifier).Value =Captions.School.Oid ;
                sqlcmd.Parameters.Add("@Year_id", System.Data.SqlDbType.UniqueIdentifier).Value = Captions.Ayear.Oid ;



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

        //View Combined Teacher Class Details

        public CombinedTeacherClassDetailsInfo CombinedTeacherClassDetailsView(string pCombinedDetailsId)
        {
            // Created before the query, so an object is returned even when no row matches or the
            // call fails. In those cases its properties keep whatever the parameterless
            // constructor gave them.
            CombinedTeacherClassDetailsInfo combinedteacherclassdetailsinfo = new CombinedTeacherClassDetailsInfo();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand sqlcmd = new SqlCommand("combined_teacher_class_details_View", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter p_param = new SqlParameter();

                sqlcmd.Parameters.Add("@combined_details_id", System.Data.SqlDbType.VarChar).Value =
                    pCombinedDetailsId;


                SqlDataReader dr = sqlcmd.ExecuteReader();
                // Every returned row overwrites the same object, so with two rows the caller gets
                // the second row's values. A NULL column becomes an empty string through
                // DBNull.ToString(). A column name missing from the result makes the indexer
                // throw, which the catch reports.
                while (dr.Read())
                {
                    combinedteacherclassdetailsinfo.CombinedDetailsId = dr["Combined Details Id"].ToString();
                    combinedteacherclassdetailsinfo.CombinedMasterId = dr["Combined Master Id"].ToString();
                    combinedteacherclassdetailsinfo.DivisionId = dr["Division Id"].ToString();
                    combinedteacherclassdetailsinfo.TeacherId = dr["Teacher Id"].ToString();
                    combinedteacherclassdetailsinfo.SubjectId = dr["Subject Id"].ToString();
                    combinedteacherclassdetailsinfo.Description = dr["Description"].ToString();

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

            return combinedteacherclassdetailsinfo;
        }

        //View all Combined Teacher Class Details

        public DataTable CombinedTeacherClassDetailsViewAll()
        {

            // Returned even on failure, so the caller gets an empty table with no columns rather
            // than null.
            DataTable tablename = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter adpt = new SqlDataAdapter("combined_teacher_class_details_ViewAll", sqlcon);
                adpt.SelectCommand.CommandType = CommandType.StoredProcedure;

                // Fill leaves a connection open if it was open on entry, which is why the finally
                // block still closes it.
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

        //View Combined Details By Combined MAster Id
        public DataTable CombinedTeacherClassDetailsViewByCombinedMasterId(string pCombinedMasterId)
        {
            DataTable tablename = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter adpt = new SqlDataAdapter("ViewCombinedDetailsByCombinedMasterId", sqlcon);
                adpt.SelectCommand.CommandType = CommandType.StoredProcedure;

                // SqlDataAdapter built its SelectCommand from the procedure name, so the parameter
                // must be added to that command.
                adpt.SelectCommand.Parameters.Add("@combined_master_id", System.Data.SqlDbType.VarChar).Value = pCombinedMasterId;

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




        //Max Combined Details Id
        public string MaxOfCombinedDetailsId()
        {
            // Starts empty, and that empty string is what the caller receives if the call fails.
            string maxid = "";

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();
                SqlCommand cmd = new SqlCommand("combined_teacher_class_details_MaxCombinedDetailsId", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                // ExecuteScalar reads the first column of the first row. A SQL NULL arrives as
                // DBNull and becomes an empty string. No row at all gives null, whose ToString
                // throws into the catch, so maxid also stays empty. A result of 12 comes back as
                // the text "12".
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
