/*
 * Calls SQL Server stored procedures that add, edit, delete, look up and total allotment rows,
 * with one method per procedure, all through the sqlcon connection inherited from DBConnections.
 * Every method follows the same path: open sqlcon if it is closed, build a StoredProcedure command
 * or adapter, bind parameters, execute, and close sqlcon in finally, so the connection is closed
 * again after each call whether it succeeded or not. Most methods also bind @School_id and
 * @Year_id from the Oid of Captions.School and Captions.Ayear, so their results depend on what
 * those hold at call time. Any exception raised inside a try block is caught and shown in an
 * XtraMessageBox. The method then returns its initial value: an empty DataTable, a default
 * AllotmentInfo, an empty string or 0.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Holds no fields of its own and works only through sqlcon from DBConnections. Each method
    /// opens and closes that connection itself, so the methods can be called independently, and
    /// every one leaves sqlcon closed when it returns.
    /// </summary>
    class AllotmentSP : DBConnections
    {
        /// <summary>
        /// Runs allotment_EditRemainPeriods for one allotment id together with the Captions school
        /// and year Oids and returns nothing. The caller gets no row count or success flag, so a
        /// failure shows up only as the message box raised by the catch.
        /// </summary>
        public void Allotment_EditRemainPeriods(string AllotmentID)
        {
            try
            {
                // The state check avoids calling Open on a connection that is already open, which
                // SqlConnection rejects with InvalidOperationException. A connection in any state
                // other than Closed is used as it is.
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_EditRemainPeriods", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpar = new SqlParameter();

                sqlcom.Parameters.Add("@allotment_id", SqlDbType.VarChar).Value = AllotmentID;
                // Oid is converted with ToString before binding, so the procedure receives its
                // text form whatever type Oid has. If Captions.School or Captions.Ayear is null,
                // this line throws NullReferenceException, which lands in the catch.
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // The affected-row count returned by ExecuteNonQuery is discarded.
                sqlcom.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. The method then returns normally, so
                // callers cannot tell success from failure.
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Runs after both success and failure, leaving sqlcon closed so the next method's
                // state check opens it again.
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Inserts one allotment through allotment_Add by copying each AllotmentInfo field into a
        /// matching parameter. AllotmentEdit binds the identical list to allotment_Edit, so a field
        /// added to one list needs the same change in the other. The allotment id comes from the
        /// caller and is not generated here; MaxOfAllotmentId returns the scalar from
        /// allotment_MaxAllotmentId.
        /// </summary>
        public void AllotmentAdd(AllotmentInfo allotmentinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_Add", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpar = new SqlParameter();

                sqlcom.Parameters.Add("@allotment_id", SqlDbType.VarChar).Value = allotmentinfo.AllotmentId;
                sqlcom.Parameters.Add("@division_id", SqlDbType.VarChar).Value = allotmentinfo.DivisionId;
                sqlcom.Parameters.Add("@subject_id", SqlDbType.VarChar).Value = allotmentinfo.SubjectId;
                sqlcom.Parameters.Add("@combined_details_id", SqlDbType.VarChar).Value = allotmentinfo.CombinedDetailsId;
                sqlcom.Parameters.Add("@bifurcation_details_id", SqlDbType.VarChar).Value = allotmentinfo.BifurcationDetailsId;
                sqlcom.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = allotmentinfo.TeacherId;
                sqlcom.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = allotmentinfo.LabDivisionId;
                // Charge is sent as Bit and the three period counts as Int, so those properties
                // must convert to bool and int. All other values are sent as VarChar.
                sqlcom.Parameters.Add("@charge", SqlDbType.Bit).Value = allotmentinfo.Charge;
                sqlcom.Parameters.Add("@no_of_periods", SqlDbType.Int).Value = allotmentinfo.NoOfPeriods;
                // NoOfPeriods and RemainingPeriods are sent separately, and neither is computed
                // from the other here. For example, an allotment of 6 periods is stored with
                // whatever RemainingPeriods the caller set.
                sqlcom.Parameters.Add("@remaining_periods", SqlDbType.Int).Value = allotmentinfo.RemainingPeriods;
                sqlcom.Parameters.Add("@continous_periods", SqlDbType.Int).Value = allotmentinfo.ContinousPeriods;
                sqlcom.Parameters.Add("@description", SqlDbType.VarChar).Value = allotmentinfo.Description;
                // School and year come from Captions, not from allotmentinfo, so
                // AllotmentInfo.SchoolId and AcademicYearId play no part in this call.
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                sqlcom.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }

        public void AllotmentDelete(string pAllotmentId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                // Unlike most methods here, this one creates no spare SqlParameter, but the
                // parameter binding is the same.
                SqlCommand sqlcom = new SqlCommand("allotment_Delete", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                sqlcom.Parameters.Add("@allotment_id", SqlDbType.VarChar).Value = pAllotmentId;
                sqlcom.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Removes rows through allotment_DeleteByBifurcationDetailsId. Only the bifurcation
        /// details id is bound, with no school or year.
        /// </summary>
        public void AllotmentDeleteByBifurcationId(string pBifurcationDetailsId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_DeleteByBifurcationDetailsId", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpar = new SqlParameter();

                sqlcom.Parameters.Add("@bifurcation_details_id", SqlDbType.VarChar).Value = pBifurcationDetailsId;
                sqlcom.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Removes rows through allotment_DeleteByCombinedDetailsId, binding only the combined
        /// details id. The procedure receives no school or year.
        /// </summary>
        public void AllotmentDeleteByCombinedDetailsId(string pCombinedDetailsId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_DeleteByCombinedDetailsId", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpar = new SqlParameter();
                sqlcom.Parameters.Add("@combined_details_id", SqlDbType.VarChar).Value = pCombinedDetailsId;
                sqlcom.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }

        //AllotmentDeleteByDivisionIdWithOutCBIandLAB
        public void AllotmentDeleteByDivisionIDWithOutCBIandBifurcation(string pDivisionID)
        {
            // Calls allotment_DeleteByDivisionIdWithOutCBIandLAB with only the division id. The
            // method name and the procedure name end differently, so use the procedure name when
            // tracing the SQL side.
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_DeleteByDivisionIdWithOutCBIandLAB", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpar = new SqlParameter();

                sqlcom.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionID;
                sqlcom.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }

        //AllotmentDeleteByTeacherIdWithOutCBIandLAB
        public void AllotmentDeleteByTeacherIDWithOutCBIandBifurcation(string pTeacherID)
        {
            // Calls allotment_DeleteByTeacherIdWithOutCBIandLAB with only the teacher id. As with
            // the division variant, the method name does not match the procedure name word for
            // word.
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_DeleteByTeacherIdWithOutCBIandLAB", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpar = new SqlParameter();
                sqlcom.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherID;
                sqlcom.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }

        public void AllotmentDeleteNonCombainAndBifurByAllotID(string pAllotmentId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_DeleteNonCombainAndBifurByAllotID", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpar = new SqlParameter();
                sqlcom.Parameters.Add("@allotment_id", SqlDbType.VarChar).Value = pAllotmentId;
                sqlcom.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }

        public void AllotmentEdit(AllotmentInfo allotmentinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_Edit", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpar = new SqlParameter();

                // Every field is sent, including unchanged ones. A caller that wants to change one
                // value should load the record with AllotmentView first; otherwise the defaults of
                // a fresh AllotmentInfo are what gets sent.
                sqlcom.Parameters.Add("@allotment_id", SqlDbType.VarChar).Value = allotmentinfo.AllotmentId;
                sqlcom.Parameters.Add("@division_id", SqlDbType.VarChar).Value = allotmentinfo.DivisionId;
                sqlcom.Parameters.Add("@subject_id", SqlDbType.VarChar).Value = allotmentinfo.SubjectId;
                sqlcom.Parameters.Add("@combined_details_id", SqlDbType.VarChar).Value = allotmentinfo.CombinedDetailsId;
                sqlcom.Parameters.Add("@bifurcation_details_id", SqlDbType.VarChar).Value = allotmentinfo.BifurcationDetailsId;
                sqlcom.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = allotmentinfo.TeacherId;
                sqlcom.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = allotmentinfo.LabDivisionId;
                sqlcom.Parameters.Add("@charge", SqlDbType.Bit).Value = allotmentinfo.Charge;
                sqlcom.Parameters.Add("@no_of_periods", SqlDbType.Int).Value = allotmentinfo.NoOfPeriods;
                sqlcom.Parameters.Add("@remaining_periods", SqlDbType.Int).Value = allotmentinfo.RemainingPeriods;
                sqlcom.Parameters.Add("@continous_periods", SqlDbType.Int).Value = allotmentinfo.ContinousPeriods;
                sqlcom.Parameters.Add("@description", SqlDbType.VarChar).Value = allotmentinfo.Description;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                sqlcom.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Loads one allotment into a new AllotmentInfo by reading the result of allotment_View
        /// with a SqlDataReader. The column names contain spaces and must match the procedure's
        /// column aliases exactly. If one does not, the indexer throws IndexOutOfRangeException and
        /// the object comes back partly filled.
        /// </summary>
        public AllotmentInfo AllotmentView(string pAllotmentId)
        {
            // Created before the try, so a failure or an empty result still returns a non-null
            // object with default property values.
            AllotmentInfo allotmentinfo = new AllotmentInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_View", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpar = new SqlParameter();
                sqlcom.Parameters.Add("@allotment_id", SqlDbType.VarChar).Value = pAllotmentId;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                SqlDataReader sqlread = sqlcom.ExecuteReader();
                // Each row overwrites every property. With two matching rows, the second row's
                // values are returned; with no rows, the loop body never runs.
                while (sqlread.Read())
                {
                    allotmentinfo.AllotmentId = sqlread["Allotment ID"].ToString();
                    allotmentinfo.DivisionId = sqlread["Division ID"].ToString();
                    allotmentinfo.SubjectId = sqlread["Subject ID"].ToString();
                    allotmentinfo.CombinedDetailsId = sqlread["Combined Details ID"].ToString();
                    allotmentinfo.BifurcationDetailsId = sqlread["Bifurcation Details ID"].ToString();
                    allotmentinfo.TeacherId = sqlread["Teacher ID"].ToString();
                    allotmentinfo.LabDivisionId = sqlread["Lab Division ID"].ToString();
                    // A bit column reads back as True or False, which bool.Parse accepts. A NULL
                    // converts to an empty string, which makes bool.Parse throw FormatException;
                    // the fields set before this line are kept and the rest stay at their
                    // defaults.
                    allotmentinfo.Charge = bool.Parse(sqlread["Class Charge"].ToString());
                    // Parses the text form of the value: a column value of 6 becomes "6" and then
                    // 6. A NULL here fails the same way as for Class Charge.
                    allotmentinfo.NoOfPeriods = int.Parse(sqlread["No of Periods"].ToString());
                    allotmentinfo.RemainingPeriods = int.Parse(sqlread["Period Remaining"].ToString());
                    allotmentinfo.ContinousPeriods = int.Parse(sqlread["Continuous Periods"].ToString());
                    allotmentinfo.Description = sqlread["Description"].ToString();
                    // This is the only single-record lookup that fills SchoolId and
                    // AcademicYearId. The other lookups leave both at their defaults.
                    allotmentinfo.SchoolId = sqlread["SchoolId"].ToString();
                    allotmentinfo.AcademicYearId = sqlread["AcademicYearId"].ToString();
                }
                // Closes the reader before finally closes sqlcon. When an exception is thrown
                // during reading, this line is skipped.
                sqlread.Close();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return allotmentinfo;
        }

        /// <summary>
        /// Returns the rows that allotment_ViewAll yields for the Captions school and year as an
        /// untyped DataTable. Its column names and types come from the procedure's result set.
        /// </summary>
        public DataTable AllotmentViewAll()
        {
            DataTable dtallotment = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                // The adapter is built from the procedure name, so its SelectCommand has to be
                // switched to StoredProcedure on the next line. Left as Text, the name would be
                // sent as an ad hoc batch rather than as a procedure call.
                SqlDataAdapter sqlda = new SqlDataAdapter("allotment_ViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // Because sqlcon is already open, Fill leaves it open, and the finally block
                // closes it. On error the table is still returned, holding whatever Fill had
                // loaded, possibly nothing.
                sqlda.Fill(dtallotment);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtallotment;
        }

        /// <summary>
        /// Uses the same reader mapping as AllotmentView, but for allotment_ViewByCombinedDetailsId
        /// and without SchoolId or AcademicYearId. When several rows share the combined details id,
        /// the last one read is returned.
        /// </summary>
        public AllotmentInfo AllotmentViewByCombinedDetailsId(string pCombinedDetailsId)
        {
            AllotmentInfo allotmentinfo = new AllotmentInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_ViewByCombinedDetailsId", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpar = new SqlParameter();
                sqlcom.Parameters.Add("@combined_details_id", SqlDbType.VarChar).Value = pCombinedDetailsId;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                SqlDataReader sqlread = sqlcom.ExecuteReader();
                // With no matching rows, the default AllotmentInfo is returned. Callers can spot
                // this case by its empty AllotmentId.
                while (sqlread.Read())
                {
                    allotmentinfo.AllotmentId = sqlread["Allotment ID"].ToString();
                    allotmentinfo.DivisionId = sqlread["Division ID"].ToString();
                    allotmentinfo.SubjectId = sqlread["Subject ID"].ToString();
                    allotmentinfo.CombinedDetailsId = sqlread["Combined Details ID"].ToString();
                    allotmentinfo.BifurcationDetailsId = sqlread["Bifurcation Details ID"].ToString();
                    allotmentinfo.TeacherId = sqlread["Teacher ID"].ToString();
                    allotmentinfo.LabDivisionId = sqlread["Lab Division ID"].ToString();
                    allotmentinfo.Charge = bool.Parse(sqlread["Class Charge"].ToString());
                    allotmentinfo.NoOfPeriods = int.Parse(sqlread["No of Periods"].ToString());
                    allotmentinfo.RemainingPeriods = int.Parse(sqlread["Period Remaining"].ToString());
                    allotmentinfo.ContinousPeriods = int.Parse(sqlread["Continuous Periods"].ToString());
                    allotmentinfo.Description = sqlread["Description"].ToString();
                }
                sqlread.Close();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return allotmentinfo;
        }

        /// <summary>
        /// Fills a DataTable from allotment_ViewByDivisionId. Here the adapter wraps a prepared
        /// SqlCommand instead of a procedure name, and the result is the same as the adapter-only
        /// form used elsewhere in the class.
        /// </summary>
        public DataTable AllotmentViewByDivisionId(string pDivisionID)
        {
            DataTable dtallotment = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_ViewByDivisionId", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                sqlcom.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionID;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                SqlDataAdapter sqlda = new SqlDataAdapter(sqlcom);
                sqlda.Fill(dtallotment);
            }
            catch (Exception ex)
            {
                // Shows ex.ToString(), which includes the exception type and stack trace, rather
                // than only the message.
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtallotment;
        }

        public AllotmentInfo AllotmentViewByLabbifurcationDetailsId(string pLabbifurcationDetailsId)
        {
            AllotmentInfo allotmentinfo = new AllotmentInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_ViewByLabbifurcationDetailsID", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpar = new SqlParameter();
                sqlcom.Parameters.Add("@bifurcation_details_id", SqlDbType.VarChar).Value = pLabbifurcationDetailsId;
                SqlDataReader sqlread = sqlcom.ExecuteReader();
                while (sqlread.Read())
                {
                    allotmentinfo.AllotmentId = sqlread["Allotment ID"].ToString();
                    allotmentinfo.DivisionId = sqlread["Division ID"].ToString();
                    allotmentinfo.SubjectId = sqlread["Subject ID"].ToString();
                    allotmentinfo.CombinedDetailsId = sqlread["Combined Details ID"].ToString();
                    allotmentinfo.BifurcationDetailsId = sqlread["Bifurcation Details ID"].ToString();
                    allotmentinfo.TeacherId = sqlread["Teacher ID"].ToString();
                    allotmentinfo.LabDivisionId = sqlread["Lab Division ID"].ToString();
                    // The same parse rules apply as in AllotmentView: a NULL in Class Charge or in
                    // any period column stops the loop with FormatException.
                    allotmentinfo.Charge = bool.Parse(sqlread["Class Charge"].ToString());
                    allotmentinfo.NoOfPeriods = int.Parse(sqlread["No of Periods"].ToString());
                    allotmentinfo.RemainingPeriods = int.Parse(sqlread["Period Remaining"].ToString());
                    allotmentinfo.ContinousPeriods = int.Parse(sqlread["Continuous Periods"].ToString());
                    allotmentinfo.Description = sqlread["Description"].ToString();
                }
                sqlread.Close();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return allotmentinfo;
        }

        /// <summary>
        /// Returns every row of allotment_ViewByTeacherId for one teacher, filtered by the Captions
        /// school and year. The command-plus-adapter pattern is the same as in
        /// AllotmentViewByDivisionId.
        /// </summary>
        public DataTable AllotmentViewByTeacherId(string pTeacherId)
        {
            DataTable dtallotment = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_ViewByTeacherId", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                sqlcom.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                SqlDataAdapter sqlda = new SqlDataAdapter(sqlcom);
                sqlda.Fill(dtallotment);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtallotment;
        }

        /// <summary>
        /// Returns the table from allotment_BifurcationViewAll for the Captions school and year. An
        /// empty table comes back on failure.
        /// </summary>
        public DataTable BifurcationAllotmentViewAll()
        {
            DataTable dtallotment = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlDataAdapter sqlda = new SqlDataAdapter("allotment_BifurcationViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                sqlda.Fill(dtallotment);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtallotment;
        }

        /// <summary>
        /// Returns the table from BlokedTeachersRemainingAllotmentViewAll for the Captions school
        /// and year.
        /// </summary>
        public DataTable BlockedTeacherRemainingAllotmentViewAll()
        {
            DataTable dtallotment = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                // The procedure name is spelled differently from the method name. It must match
                // the database object exactly, so renaming it here alone makes every call fail.
                SqlDataAdapter sqlda = new SqlDataAdapter("BlokedTeachersRemainingAllotmentViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                sqlda.Fill(dtallotment);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtallotment;
        }

        /// <summary>
        /// Returns the first cell of the first row from allotment_ChargeBasedOnDivision as text.
        /// For example, a cell holding 3 yields "3"; all other rows and columns are ignored.
        /// </summary>
        public string ChargeBasedOnDivision(string pDivisionID)
        {
            DataTable dt = new DataTable();
            // The result stays an empty string when there are no rows, when the first cell is NULL
            // (DBNull converts to an empty string), and on any failure, so callers cannot tell
            // these cases apart.
            string i = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlDataAdapter sqlda = new SqlDataAdapter("allotment_ChargeBasedOnDivision", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqlda.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionID;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                sqlda.Fill(dt);
                // Guards the Rows[0] access; without it, an empty result would throw
                // IndexOutOfRangeException.
                if (dt.Rows.Count > 0)
                {
                    i = (string)dt.Rows[0][0].ToString();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return i;
        }

        public string ChargeBasedOnTeacher(string pTeacherId)
        {
            DataTable dt = new DataTable();
            string i = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlDataAdapter sqlda = new SqlDataAdapter("allotment_ChargeBasedOnTeacherID", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqlda.SelectCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                sqlda.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    i = (string)dt.Rows[0][0].ToString();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return i;
        }

        /// <summary>
        /// Returns the full result of allotment_ChargeViewAll for the Captions school and year, or
        /// an empty table on failure.
        /// </summary>
        public DataTable ChargeViewAll()
        {
            DataTable dtallotment = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlDataAdapter sqlda = new SqlDataAdapter("allotment_ChargeViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                sqlda.Fill(dtallotment);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtallotment;
        }

        /// <summary>
        /// Returns the full result of allotment_CombinedEntryViewAll for the Captions school and
        /// year, or an empty table on failure.
        /// </summary>
        public DataTable CombinedEntryAllotmentViewAll()
        {
            DataTable dtallotment = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlDataAdapter sqlda = new SqlDataAdapter("allotment_CombinedEntryViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                sqlda.Fill(dtallotment);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtallotment;
        }

        /// <summary>
        /// The procedure called is allotment_NotBifurcationViewAll, whose name differs from the
        /// method's. Its rows are returned for the Captions school and year.
        /// </summary>
        public DataTable LabExceptBifurcationViewAll()
        {
            DataTable dtallotment = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlDataAdapter sqlda = new SqlDataAdapter("allotment_NotBifurcationViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                sqlda.Fill(dtallotment);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtallotment;
        }

        //Maximam AllotmentID
        public string MaxOfAllotmentId()
        {
            // Returns the scalar of allotment_MaxAllotmentId as text, with no school or year
            // parameter. A DBNull result becomes an empty string. If the procedure yields no rows,
            // ExecuteScalar returns null and ToString throws NullReferenceException; the full
            // exception text is then shown and the empty string is returned.
            string strMaXAllotId = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_MaxAllotmentId", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                strMaXAllotId = (string)sqlcom.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return strMaXAllotId;
        }

        /// <summary>
        /// Calls ViewRemainingAllotmentForDivision for one division within the Captions school and
        /// year and returns its rows.
        /// </summary>
        public DataTable RemainingAllotmentByDivisionId(string pDivisionId)
        {
            DataTable dtallotment = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlDataAdapter sqlda = new SqlDataAdapter("ViewRemainingAllotmentForDivision", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqlda.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                sqlda.Fill(dtallotment);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtallotment;
        }

        /// <summary>
        /// Returns the rows of allotment_RemainingViewAll for the Captions school and year.
        /// </summary>
        public DataTable RemainingAllotmentViewAll()
        {
            DataTable dtallotment = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlDataAdapter sqlda = new SqlDataAdapter("allotment_RemainingViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                sqlda.Fill(dtallotment);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtallotment;
        }

        /// <summary>
        /// Passes pPriority unchanged as an Int parameter to
        /// allotment_RemainingWithPriorityViewAll; no range check is made on it here. The school
        /// and year are scoped as in the other list methods.
        /// </summary>
        public DataTable RemainingAllotmentWihPriorityViewAll(int pPriority)
        {
            DataTable dtallotment = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlDataAdapter sqlda = new SqlDataAdapter("allotment_RemainingWithPriorityViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpar = new SqlParameter();
                sqlda.SelectCommand.Parameters.Add("@priority", SqlDbType.Int).Value = pPriority;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                sqlda.Fill(dtallotment);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtallotment;
        }

        /// <summary>
        /// Fills a table from allotment_RptViewByDivisionId for one division and the Captions
        /// school and year. Errors are shown with their full ToString text.
        /// </summary>
        public DataTable ReportAllotmentViewByDivisionId(string pDivisionID)
        {
            DataTable dtallotment = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_RptViewByDivisionId", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                sqlcom.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionID;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                SqlDataAdapter sqlda = new SqlDataAdapter(sqlcom);
                sqlda.Fill(dtallotment);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtallotment;
        }

        /// <summary>
        /// Fills a table from allotment_RptViewByTeacherId for one teacher and the Captions school
        /// and year. It has the same shape and error display as the division report.
        /// </summary>
        public DataTable ReportAllotmentViewByTeacherId(string pTeacherId)
        {
            DataTable dtallotment = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_RptViewByTeacherId", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                sqlcom.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherId;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                SqlDataAdapter sqlda = new SqlDataAdapter(sqlcom);
                sqlda.Fill(dtallotment);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtallotment;
        }

        /// <summary>
        /// Calls allotment_ViewChargeClassAndTeacherBasedOnDivision for one division. Unlike
        /// ChargeBasedOnDivision, which keeps a single cell, this returns the whole result table.
        /// </summary>
        public DataTable ReportViewChargeByDivisionId(string pDivisionID)
        {
            DataTable dtallotment = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_ViewChargeClassAndTeacherBasedOnDivision", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                sqlcom.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionID;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                SqlDataAdapter sqlda = new SqlDataAdapter(sqlcom);
                sqlda.Fill(dtallotment);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtallotment;
        }

        /// <summary>
        /// Returns the table from TotalAndRemainingPeriodView for the Captions school and year. The
        /// local table name differs from the other list methods, but the flow is the same.
        /// </summary>
        public DataTable TotalAndRemainigPeriodsView()
        {
            DataTable dtremainingperiod = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlDataAdapter sqlda = new SqlDataAdapter("TotalAndRemainingPeriodView", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                sqlda.Fill(dtremainingperiod);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtremainingperiod;
        }

        /// <summary>
        /// Returns the rows of ViewAllotmentForClassEdit for one division within the Captions
        /// school and year.
        /// </summary>
        public DataTable ViewAllotmentForClassEdit(string pDivisionID)
        {
            DataTable dtallotment = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlDataAdapter sqlda = new SqlDataAdapter("ViewAllotmentForClassEdit", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpar = new SqlParameter();
                sqlda.SelectCommand.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionID;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                sqlda.Fill(dtallotment);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtallotment;
        }

        /// <summary>
        /// Returns the rows of ViewAllotmentForTeacherEdit for one teacher within the Captions
        /// school and year.
        /// </summary>
        public DataTable ViewAllotmentForTeacherEdit(string pTeacherID)
        {
            DataTable dtallotment = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlDataAdapter sqlda = new SqlDataAdapter("ViewAllotmentForTeacherEdit", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpar = new SqlParameter();
                sqlda.SelectCommand.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherID;
                sqlda.SelectCommand.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlda.SelectCommand.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                sqlda.Fill(dtallotment);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtallotment;
        }

        /// <summary>
        /// Calls ViewCombainedDetailsForEditing with only the combined details id; no school or
        /// year is bound here.
        /// </summary>
        public DataTable ViewCombainedDetailsForEditing(string pCombinedDetailsId)
        {
            DataTable dtallotment = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlDataAdapter sqlda = new SqlDataAdapter("ViewCombainedDetailsForEditing", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqlda.SelectCommand.Parameters.Add("@combined_details_id", SqlDbType.VarChar).Value = pCombinedDetailsId;
                sqlda.Fill(dtallotment);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtallotment;
        }

        /// <summary>
        /// Calls ViewLabBifurcationDetailsForEditing with only the bifurcation details id; no
        /// school or year is bound here.
        /// </summary>
        public DataTable ViewLabBifurcationDetailsForEditing(string pLabBifurDetailsId)
        {
            DataTable dtallotment = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlDataAdapter sqlda = new SqlDataAdapter("ViewLabBifurcationDetailsForEditing", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqlda.SelectCommand.Parameters.Add("@bifurcation_details_id", SqlDbType.VarChar).Value = pLabBifurDetailsId;
                sqlda.Fill(dtallotment);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtallotment;
        }

        public int ViewSumOfBifurPeriodsByDivisionID(string pDivisionId)
        {
            int SumOfPeriod = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_SumOfBifurPeriodsByDivisionID", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpar = new SqlParameter();
                sqlcom.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                // The DBNull check prevents int.Parse from receiving an empty string, which would
                // throw FormatException. A null scalar (no rows) passes this check, and the
                // ToString that follows throws NullReferenceException; the catch turns that into a
                // message and a 0 result.
                if (sqlcom.ExecuteScalar() != DBNull.Value)
                {
                    SumOfPeriod = int.Parse(sqlcom.ExecuteScalar().ToString());
                }
                sqlcom.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return SumOfPeriod;
        }

        public int ViewSumOfPeriodsByDivisionIDForCLBLAB(string pDivisionId)
        {
            int SumOfPeriod = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_SumofPeriodsbyDivisionIdForCLBLAB", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpar = new SqlParameter();
                sqlcom.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                if (sqlcom.ExecuteScalar() != DBNull.Value)
                {
                    SumOfPeriod = int.Parse(sqlcom.ExecuteScalar().ToString());
                }
                sqlcom.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return SumOfPeriod;
        }

        /// <summary>
        /// Returns the scalar of allotment_SumOfPeriodsByDivisionID for one division as an int,
        /// with no school or year bound. The NULL and error handling match
        /// ViewSumOfBifurPeriodsByDivisionID.
        /// </summary>
        public int ViewSumOfTotalPeriodsByDivisionID(string pDivisionId)
        {
            int SumOfPeriod = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_SumOfPeriodsByDivisionID", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpar = new SqlParameter();
                sqlcom.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                if (sqlcom.ExecuteScalar() != DBNull.Value)
                {
                    SumOfPeriod = int.Parse(sqlcom.ExecuteScalar().ToString());
                }
                sqlcom.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return SumOfPeriod;
        }

        /// <summary>
        /// Sums periods for a division and teacher pair within the Captions school and year through
        /// allotment_SumofPeriodsbyDivisionIdTwo. A NULL sum or any error yields 0.
        /// </summary>
        public int ViewSumOfTotalPeriodsByDivisionIDTwo(string pDivisionId, string pTeacherID)
        {
            int SumOfPeriod = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_SumofPeriodsbyDivisionIdTwo", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpar = new SqlParameter();
                sqlcom.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionId;
                sqlcom.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherID;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                // Without braces, only the next statement depends on this check; the
                // ExecuteNonQuery that follows runs either way.
                if (sqlcom.ExecuteScalar() != DBNull.Value)
                    SumOfPeriod = int.Parse(sqlcom.ExecuteScalar().ToString());
                sqlcom.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return SumOfPeriod;
        }

        /// <summary>
        /// Returns the scalar of allotment_SumofPeriodsbyLabDivisionId for one lab division within
        /// the Captions school and year, as an int or 0.
        /// </summary>
        public int ViewSumOfTotalPeriodsByLabDivisionID(string pLabDivisionId)
        {
            int SumOfPeriod = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_SumofPeriodsbyLabDivisionId", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpar = new SqlParameter();
                sqlcom.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = pLabDivisionId;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                if (sqlcom.ExecuteScalar() != DBNull.Value)
                    SumOfPeriod = int.Parse(sqlcom.ExecuteScalar().ToString());
                sqlcom.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return SumOfPeriod;
        }

        /// <summary>
        /// Sums periods for a lab division and division pair within the Captions school and year
        /// through allotment_SumofPeriodsbyLabDivisionIdClassTwo. A NULL sum or any error yields 0.
        /// </summary>
        public int ViewSumOfTotalPeriodsByLabDivisionIDClassTwo(string pLabDivisionId, string pDivisionID)
        {
            int SumOfPeriod = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_SumofPeriodsbyLabDivisionIdClassTwo", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpar = new SqlParameter();
                sqlcom.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = pLabDivisionId;
                sqlcom.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionID;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                if (sqlcom.ExecuteScalar() != DBNull.Value)
                {
                    SumOfPeriod = int.Parse(sqlcom.ExecuteScalar().ToString());
                }
                sqlcom.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return SumOfPeriod;
        }

        /// <summary>
        /// Sums periods for a lab division and teacher pair within the Captions school and year
        /// through allotment_SumofPeriodsbyLabDivisionIdTwo, with 0 for NULL or failure.
        /// </summary>
        public int ViewSumOfTotalPeriodsByLabDivisionIDTwo(string pLabDivisionId, string pTeacherID)
        {
            int SumOfPeriod = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_SumofPeriodsbyLabDivisionIdTwo", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpar = new SqlParameter();
                sqlcom.Parameters.Add("@lab_division_id", SqlDbType.VarChar).Value = pLabDivisionId;
                sqlcom.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherID;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                if (sqlcom.ExecuteScalar() != DBNull.Value)
                {
                    SumOfPeriod = int.Parse(sqlcom.ExecuteScalar().ToString());
                }
                sqlcom.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return SumOfPeriod;
        }

        /// <summary>
        /// Sums periods for a teacher and division pair within the Captions school and year through
        /// allotment_SumOfPeriodsByTeacherId. A NULL sum or any error yields 0.
        /// </summary>
        public int ViewSumOfTotalPeriodsByTeacherId(string pTeacherID, string pDivisionID)
        {
            int SumOfPeriod = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcom = new SqlCommand("allotment_SumOfPeriodsByTeacherId", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpar = new SqlParameter();
                // The teacher id is added before the division id. With a StoredProcedure command,
                // SqlClient passes parameters by name, so only the names must match the procedure,
                // not the order in which they are added.
                sqlcom.Parameters.Add("@teacher_id", SqlDbType.VarChar).Value = pTeacherID;
                sqlcom.Parameters.Add("@division_id", SqlDbType.VarChar).Value = pDivisionID;
                sqlcom.Parameters.Add("@School_id", SqlDbType.VarChar).Value = Captions.School.Oid.ToString();
                sqlcom.Parameters.Add("@Year_id", SqlDbType.VarChar).Value = Captions.Ayear.Oid.ToString();
                if (sqlcom.ExecuteScalar() != DBNull.Value)
                    SumOfPeriod = int.Parse(sqlcom.ExecuteScalar().ToString());
                sqlcom.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return SumOfPeriod;
        }
    }
}
