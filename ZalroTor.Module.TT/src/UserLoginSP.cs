/*
 * Runs stored procedures for user login records: a duplicate-name check, add, edit, delete,
 * fetching one user, and two list-all queries. Every method uses the sqlcon connection reached
 * through DBConnections, opening it only if closed and closing it in finally, so each call leaves
 * it closed even when it was open beforehand. Exceptions never reach the caller: the full
 * exception text is shown in an XtraMessageBox and the method returns false, a UserLoginInfo or a
 * DataTable as built so far, or simply returns for the void methods.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraEditors;
namespace ZalroTor.Module.TT
{
    class UserLoginSP:DBConnections
    {
        /// <summary>
        /// Static, so shared by every instance; no method in this class reads or writes either
        /// field.
        /// </summary>
        public static string UserName;
        public static string UserType;
        
        //check user name duplication
        public bool CheckDuplicateUsername(string pUsername)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand command = new SqlCommand("user_login_Duplication", sqlcon);
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@username", SqlDbType.VarChar).Value = pUsername;
                // ExecuteScalar gives null when the procedure returns no rows, so any returned row
                // counts as a duplicate whatever its first cell holds, zero or DBNull included.
                object count = command.ExecuteScalar();
                
                if (count != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            // Reached only after a caught exception, so a failed check reports the name as free.
            return false;
        }
        //add user
        public void UserLoginAdd(UserLoginInfo userLogininfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand command = new SqlCommand("user_login_Add", sqlcon);
                command.CommandType = CommandType.StoredProcedure;
                // The three values are passed as varchar with no size set, so the provider sizes
                // each parameter from the value itself.
                command.Parameters.Add("@username", SqlDbType.VarChar).Value = userLogininfo.Username;
                command.Parameters.Add("@password", SqlDbType.VarChar).Value = userLogininfo.Password;
                command.Parameters.Add("@usertype", SqlDbType.VarChar).Value = userLogininfo.Usertype;
                // The row count is discarded, so callers cannot tell whether a row was written;
                // failures surface only as the message box.
                command.ExecuteNonQuery();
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
        //delete user
        public void UserLoginDelete(string pUserName)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand command = new SqlCommand("user_login_Delete", sqlcon);
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@username", SqlDbType.VarChar).Value = pUserName;
                command.ExecuteNonQuery();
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
        //edit user
        public void UserLoginEdit(UserLoginInfo userLogininfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand command = new SqlCommand("user_login_Edit", sqlcon);
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@username", SqlDbType.VarChar).Value = userLogininfo.Username;
                command.Parameters.Add("@password", SqlDbType.VarChar).Value = userLogininfo.Password;
                command.Parameters.Add("@usertype", SqlDbType.VarChar).Value = userLogininfo.Usertype;
                // Edit sends the same three values as add, and the affected row count is ignored
                // here too.
                command.ExecuteNonQuery();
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
        //view user
        public UserLoginInfo UserLoginView(string pUserName)
        {
            // Created before the query, so a missing user or a failure returns this object with
            // whatever values a new UserLoginInfo holds rather than null.
            UserLoginInfo userLogininfo = new UserLoginInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand command = new SqlCommand("user_login_View", sqlcon);
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@username", SqlDbType.VarChar).Value = pUserName;
                SqlDataReader sqlRead = command.ExecuteReader();
                // Each row overwrites the previous one, so if the procedure returns several rows
                // the last one wins.
                while (sqlRead.Read())
                {
                    // These column names, spaces included, must match the procedure's result
                    // columns, or the indexer throws and the message box appears.
                    userLogininfo.Username = sqlRead["User Name"].ToString();
                    userLogininfo.Password = sqlRead["Password"].ToString();
                    userLogininfo.Usertype = sqlRead["User Type"].ToString();

                }
                sqlRead.Close();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return userLogininfo;
        }
        //view all user
        public DataTable UserLoginViewAll()
        {
            DataTable dtUserLogin = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Fill leaves the connection in the state it found it, so having opened it above,
                // the finally block is what closes it.
                SqlDataAdapter sqlda = new SqlDataAdapter("user_login_ViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqlda.Fill(dtUserLogin);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            // Returned even after a failure, when it may be empty.
            return dtUserLogin;
        }
        //view all user
        public DataTable UserViewAll()
        {
            DataTable dtUserLogin = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Same pattern as UserLoginViewAll but against a different procedure, so the
                // columns returned follow that procedure.
                SqlDataAdapter sqlda = new SqlDataAdapter("loginUserViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqlda.Fill(dtUserLogin);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dtUserLogin;
        }

    }
}
