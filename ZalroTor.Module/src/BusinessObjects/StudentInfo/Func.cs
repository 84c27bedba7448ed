/*
 * Static helpers that run work on the school database and read SMS provider replies.
 * UpdateStudentFeeDetails and UpdateScore look up the current academic year and school through an
 * object space, build the text of a stored-procedure call and hand it to ExecuteQuery, which
 * passes it on to DeleteQuery. DeleteQuery picks SQL Server or MySQL from Captions.DBF and opens a
 * new connection for each call. UpdateStockLedger instead calls its procedure with typed
 * parameters and lets errors propagate. SMSBalance reads a provider's balance either straight from
 * an XML URL or, for JS, through fnApiCall, which saves the reply to SMS.xml in the startup folder
 * and then reads that file back as JSON. All of them share state through Captions: the object
 * space, the connection strings, the database format and SMSJobID.
 */
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.Master;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Xml;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using MySql.Data.MySqlClient;

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    public class Func
    {
        public static void UpdateStudentFeeDetails(string Student_Oid = null, IObjectSpace objectSpace = null)
        {
            // A null object space uses the shared one in Captions.
            IObjectSpace os = objectSpace ?? Captions.myObjectSpace;
            // A null Student_Oid means every student, and the procedure gets SQL null. An empty
            // string runs nothing.
            if (os == null || Student_Oid == "")
                return;

            string sSQL = "";
            // Both lookups must find a row, because their Oids are read below without a null
            // check.
            School _School = os.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            AcademicYearMaster _AYM = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            // The text starts with the procedure name, so SQL Server runs it as a procedure call.
            // Quotes are doubled so that an id such as O'Neil becomes 'O''Neil' and stays one
            // literal.
            if (Student_Oid == null)
                sSQL = "StudentFeeDetail '" + _AYM.Oid + "','" + _School.Oid + "',null";
            else
                sSQL = "StudentFeeDetail '" + _AYM.Oid + "','" + _School.Oid + "','" + Student_Oid.Replace("'", "''") + "'";
            // The boolean from ExecuteQuery is not read, so a failed run is not reported to the
            // caller.
            ExecuteQuery(sSQL);
        }

        /// <summary>
        /// Same pattern as UpdateStudentFeeDetails, but it always uses the shared Captions object
        /// space. A null ClassSection_Oid updates every section.
        /// </summary>
        public static void UpdateScore(string ClassSection_Oid = null)
        {
            if (Captions.myObjectSpace == null || ClassSection_Oid == "")
                return;

            string sSQL = "";
            School _School = Captions.myObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            AcademicYearMaster _AYM = Captions.myObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            if (ClassSection_Oid == null)
                sSQL = "SubjectScoreUpdate '" + _AYM.Oid + "','" + _School.Oid + "',null";
            else
                sSQL = "SubjectScoreUpdate '" + _AYM.Oid + "','" + _School.Oid + "','" + ClassSection_Oid.Replace("'", "''") + "'";
            ExecuteQuery(sSQL);
        }
        /// <summary>
        /// Rebuilds the stock ledger of the current school and finance year through the stored
        /// procedure StockLedgerUpdate. A null item covers every item; an empty string runs nothing.
        /// </summary>
        public static void UpdateStockLedger(string Item_Oid = null)
        {
            // The call uses SqlConnection and a stored procedure, so it runs only when the format
            // is SQL Server.
            if (Captions.myObjectSpace == null || Item_Oid == "" || Captions.DBF != DBFormat.Sql)
                return;

            School _School = Captions.myObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            FinanceYearMaster _FYM = Captions.myObjectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));
            using (SqlConnection sqlConnection = new SqlConnection(Captions.ConnectionString))
            using (SqlCommand cmd = new SqlCommand("StockLedgerUpdate", sqlConnection))
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@FinanceYearId", _FYM.Oid.ToString());
                cmd.Parameters.AddWithValue("@SchoolId", _School.Oid.ToString());
                // A parameter whose value is C# null is not sent at all. DBNull.Value makes the
                // procedure receive SQL NULL, which covers all items.
                cmd.Parameters.AddWithValue("@ItemId", (object)Item_Oid ?? DBNull.Value);
                sqlConnection.Open();
                // Unlike DeleteQuery, this has no catch, so connection or procedure errors reach
                // the caller.
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// True when the query runs on the web portal's MySQL database (Captions.mysqlconn).
        /// </summary>
        public static bool MysqlCheckQuery(string Query)
        {
            // This uses Captions.mysqlconn, not Captions.ConnectionString. The scalar result is
            // thrown away: only whether opening and running raise an exception decides the return
            // value.
            using (MySqlConnection sqlConnection = new MySqlConnection(Captions.mysqlconn))
            {
                try
                {
                    sqlConnection.Open();
                    using (MySqlCommand cmd = new MySqlCommand(Query, sqlConnection))
                    {
                        cmd.ExecuteScalar();
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Has the same behaviour and return value as DeleteQuery.
        /// </summary>
        public static bool ExecuteQuery(string Query = null)
        {
            return DeleteQuery(Query);
        }
        /// <summary>
        /// Runs the text as a non-query on SQL Server or MySQL, chosen by Captions.DBF. Any other
        /// format does nothing. Returns false when nothing ran or the statement failed.
        /// </summary>
        public static bool DeleteQuery(string Query = null)
        {
            // An object space is required even though the query does not use it. An empty string
            // returns false without touching the database.
            if (Captions.myObjectSpace == null || Query == "")
                return false;

            if (Captions.DBF == DBFormat.Sql)
            {
                using (SqlConnection sqlConnection = new SqlConnection(Captions.ConnectionString))
                {
                    try
                    {
                        sqlConnection.Open();
                        // With a null query the method only opens the connection, so
                        // DeleteQuery(null) works as a connectivity test and returns true on
                        // success.
                        if (Query == null)
                            return true;
                        using (SqlCommand cmd = new SqlCommand(Query, sqlConnection))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
            else if (Captions.DBF == DBFormat.MySql)
            {
                // The MySQL branch reads the same Captions.ConnectionString as the SQL Server
                // branch.
                using (MySqlConnection sqlConnection = new MySqlConnection(Captions.ConnectionString))
                {
                    try
                    {
                        sqlConnection.Open();
                        if (Query == null)
                            return true;
                        using (MySqlCommand cmd = new MySqlCommand(Query, sqlConnection))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
            else
                return false;
            // Reached only after a query ran without an exception.
            return true;
        }
        /// <summary>
        /// Sends a GET request and writes the whole reply body to SMS.xml in the application's
        /// startup folder. Any error is ignored, so the file then keeps whatever an earlier call
        /// wrote.
        /// </summary>
        public static void fnApiCall(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            try
            {
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    // A StreamWriter built from a path overwrites the file rather than appending
                    // to it.
                    var swEncoder = new StreamWriter(System.Windows.Forms.Application.StartupPath + @"\SMS.xml");
                    swEncoder.Write(reader.ReadToEnd());
                    reader.Close();
                    swEncoder.Close();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Providers with no branch get "Invalid Provider Script". If an exception occurs, the text
        /// built so far is returned. Each known element adds a label starting with "#", and each
        /// text node adds its value and three spaces. For example, &lt;credit&gt;120&lt;/credit&gt;
        /// gives "#Credit Balance SMS : 120   ".
        /// </summary>
        public static string SMSBalance(eSMSProvider Provider, string PURL, string UserName, string PWD)
        {
            string sResult = "Invalid Provider Script";
            try
            {
                if (Provider == eSMSProvider.F9)
                {
                    sResult = "";
                    // The user name is lower-cased before it goes into the query string. The base
                    // address comes from PURL.
                    string geturl = @PURL + "/smscredit.jsp?user=" + UserName.ToLower() + "&password=" + PWD;
                    XmlReader reader = XmlReader.Create(geturl);
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element && reader.Name == "accountexpdate")
                            sResult += "#Account Expired Date : ";
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "balanceexpdate")
                            sResult += "#Balance Expired Date : ";
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "credit")
                            sResult += "#Credit Balance SMS : ";
                        else if (reader.NodeType == XmlNodeType.Text)
                            sResult = sResult + reader.Value + "   ";
                    }
                    // Closed, so the reply's connection is free for the next reading of the balance.
                    reader.Close();
                }
                if (Provider == eSMSProvider.CAN)
                {
                    sResult = "";
                    string geturl = @PURL + "/smscredit.jsp?user=" + UserName.ToLower() + "&password=" + PWD;
                    // Parses the same way as the F9 branch, but this reader is not closed.
                    XmlReader reader = XmlReader.Create(geturl);
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element && reader.Name == "accountexpdate")
                            sResult += "#Account Expired Date : ";
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "balanceexpdate")
                            sResult += "#Balance Expired Date : ";
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "credit")
                            sResult += "#Credit Balance SMS : ";
                        else if (reader.NodeType == XmlNodeType.Text)
                            sResult = sResult + reader.Value + "   ";
                    }
                }
                if (Provider == eSMSProvider.JS)
                {
                    sResult = "";
                    // Calls a fixed gateway host. The reply is not read from the response here but
                    // from the file fnApiCall writes.
                    string geturl = "https://sms-gateway.example/api/mt/GetBalance?user=" + UserName.ToLower() + "&password=" + PWD;
                    fnApiCall(geturl);
                    var filePath = System.Windows.Forms.Application.StartupPath + @"\SMS.xml";
                    // If SMS.xml is missing or does not hold valid JSON, the exception is caught
                    // and the empty sResult set above is returned.
                    StreamReader sr = new StreamReader(filePath); //Read the file with StreamReader
                    string jsonText = sr.ReadToEnd();
                    sr.Close();
                    JObject my_jsonText = JObject.Parse(jsonText);
                    foreach (JProperty property in my_jsonText.Properties())
                    {
                        if (property.Value is JValue)
                        {
                            // The order of properties matters. ErrorMessage is appended only while
                            // sResult is exactly "Error", so ErrorCode 5 followed by ErrorMessage
                            // "bad" gives "Errorbad". A Balance property replaces everything built
                            // so far.
                            if (property.Name == "ErrorCode" && property.Value.ToString() != "0")
                                sResult += "Error";
                            else if (property.Name == "ErrorMessage" && sResult == "Error")
                                sResult += property.Value.ToString();
                            else if (property.Name == "Balance")
                                sResult = "#Credit Balance SMS : " + property.Value.ToString();
                        }
                    }
                }
                else if (Provider == eSMSProvider.JSPro)
                {
                    // Calls a fixed host and parses the XML like the F9 branch.
                    string geturl = @"https://sms.sms-gateway.example/smscredit.jsp?user=" + UserName.ToLower() + "&password=" + PWD;
                    XmlReader reader = XmlReader.Create(geturl);
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element && reader.Name == "accountexpdate")
                            sResult += "#Account Expired Date : ";
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "balanceexpdate")
                            sResult += "#Balance Expired Date : ";
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "credit")
                            sResult += "#Credit Balance SMS : ";
                        else if (reader.NodeType == XmlNodeType.Text)
                            sResult = sResult + reader.Value + "   ";
                    }
                }
            }
            catch
            {
            }
            return sResult;
        }
        /// <summary>
        /// Only top-level values are read. ErrorCode "0" or "000" makes the result true. JobId or
        /// ErrorMessage is stored in Captions.SMSJobID, and the last one read wins. Invalid JSON
        /// throws from Parse, after SMSJobID has already been cleared.
        /// </summary>
        public static bool GetResult(string json)
        {
            Captions.SMSJobID = "";
            bool bResult = false;

            JObject my_jsonText = JObject.Parse(json);
            foreach (JProperty property in my_jsonText.Properties())
            {
                if (property.Value is JValue)
                {
                    if (property.Name == "ErrorCode" && (property.Value.ToString() == "0" || property.Value.ToString() == "000"))
                        bResult = true;
                    else if (property.Name == "JobId" || property.Name == "ErrorMessage")
                        Captions.SMSJobID = property.Value.ToString();
                }
            }
            return bResult;
        }
        /// <summary>
        /// Returns null without an object space or a student. Otherwise it joins the receipt codes
        /// of the student's challans with "/", for example "A1" and "B2" give "A1/B2". With no
        /// challans the result is an empty string.
        /// </summary>
        public static string ChallanRefNo(StudentSection IssuedStudent)
        {
            string sResult = "";
            IObjectSpace objSpace = Captions.myObjectSpace;
            if (objSpace == null)
                return null;

            if (IssuedStudent == null)
                return null;

            // Selects the challans whose StudentName is this StudentSection. The codes are joined
            // in the order GetObjects returns them.
            IList<Challan> _lstObjects = objSpace.GetObjects<Challan>(CriteriaOperator.Parse("StudentName = ?", IssuedStudent));
            foreach (var _obj in _lstObjects)
            {
                sResult = sResult == "" ? _obj.FeeReceiptCode : sResult + "/" + _obj.FeeReceiptCode;
            }
            return sResult;
        }


    }
}
