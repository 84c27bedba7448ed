/*
 * Adds an SMS action to library lending list views that reminds members about each book due
 * tomorrow and not yet returned, by text message or by email. PendingSMS_Execute reads the
 * school's Settings record for gateway and mail details. It then asks the user to choose SMS (Yes)
 * or email (No), runs a raw SQL query through OpenView and walks the returned rows. For SMS, the
 * provider setting picks one of three request shapes, sent through fnApiCall or through
 * buildSmsXmlString with sendRequest; for email, each row becomes an HTML message sent over SMTP.
 * After a send that raised no exception, the loan's sms or Email column is set through
 * Func.ExecuteQuery.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using System.IO;


namespace ZalroTor.Module.Controllers
{
    

    public class BookPendingSMS : ViewController
    {
        private SimpleAction PendingSMS;

        protected IObjectSpace objectSpace { get; set; }
        private System.ComponentModel.IContainer components = null;
        public BookPendingSMS()
        {
            InitializeComponent();
            RegisterActions(components);
            // Target required Views (via the TargetXXX properties) and create their Actions.
            PendingSMS = new SimpleAction(this, "LibSMS", DevExpress.Persistent.Base.PredefinedCategory.Filters);
            PendingSMS.Caption = "SMS";
            // The action appears only in list views of LendingBooks, under the ID "LibSMS" in the
            // Filters category.
            PendingSMS.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.Library.LendingBooks);
            PendingSMS.TargetViewType = ViewType.ListView;
            PendingSMS.ImageName = "Miscellaneous.Language";
            PendingSMS.ToolTip = "Book Not Return SMS";
            PendingSMS.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            PendingSMS.Execute += new SimpleActionExecuteEventHandler(PendingSMS_Execute);
        }

        private void PendingSMS_Execute(object sender, SimpleActionExecuteEventArgs e)
        {

            // The school comes from the CurrentUserSchoolId() criteria function and supplies the
            // name used in messages and the key for the Settings lookup.
            School sc = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));

            // F9 is only a starting value; any run that reaches the send loop has already replaced
            // it with the provider from Settings.
            ZalroTor.Module.BusinessObjects.eSMSProvider smsProvider = ZalroTor.Module.BusinessObjects.eSMSProvider.F9;
            string smsURL = string.Empty;
            string smsUserName = string.Empty;
            string smsPassword = string.Empty;
            string smsSenderName = string.Empty;
            // This text is overwritten by the Settings template before any send; the template's
            // {0} placeholder later receives the book title from column 2 in the SSSH and email
            // paths.
            string smsMessage = "Testing Anna Message : " + sc.FullName;
            string smsMobileNo = string.Empty;
            string smtpHost = "";
            string emailUserName = "";
            string emailPassWord = "";
            string domain = "";
            string port = "";
            ZalroTor.Module.BusinessObjects.Settings.Settings sm = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Settings.Settings>(CriteriaOperator.Parse("SchoolId = ?", sc));
            // Without a Settings row for the school there is no gateway or mail data, so the
            // action ends with no message.
            if (sm == null) return;

            if (sm != null)
            {
                smsProvider = sm.Provider;
                smsURL = sm.SMSUrl;
                smsUserName = sm.SMSUserName;
                smsPassword = sm.SMSPassword;
                smsSenderName = sm.SMSSenderName;
                smsMobileNo = sm.SMSMobileNo;
                smsMessage = sm.LibraryBookDueSMSMsg;
                if (sm.DomainName != null) domain = sm.DomainName;
                if (sm.SMTP != null)
                {
                    // The SMTP host name is the Description of the ERPMaster record that the
                    // settings reference.
                    ERPMaster smtp = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("Oid = ?", sm.SMTP.Oid));
                    smtpHost = smtp.Description;
                }

                // Port stays a string here and is converted only when the SMTP client is built.
                port = sm.PortNo;
            }
            // Yes chooses SMS, No chooses email and Cancel ends the action; the answer applies to
            // every row in the loop.
            System.Windows.Forms.DialogResult rstMessage = DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, "SMS Testing .....? (Yes) Or EMail Testing .........? (No)", "Information!", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
            if (rstMessage == System.Windows.Forms.DialogResult.Cancel)
                return;


            // The loop reads columns by index, so their order matters: 0 LendingToWhom (0 means a
            // student), 1 MobileNo (father's number for students, staff number otherwise), 2
            // ItemName, 3 staff email, 4 to 6 student, mother and father emails, 7 LendingBooks
            // Oid, 8 Parent, 9 Member.
            string commandText = "SELECT LendingBooks.LendingToWhom, case when LendingBooks.LendingToWhom = 0 then  StudentApplication.FatherMobileNo else StaffApplication.MobileNo end as MobileNo, ItemMaster.ItemName,";
            commandText = commandText + "StaffApplication.EmailId, StudentApplication.Email, StudentApplication.MotherEmail, StudentApplication.FatherEmail, LendingBooks.Oid,";
            commandText = commandText + " case when StaffApplication.FirstName is null then case when StudentApplication.FatherName is null then StudentApplication.FatherName  else   StudentApplication.MotherName end  else   StaffApplication.FirstName + ' ' + StaffApplication.MiddleName +  ' ' + StaffApplication.LastName  end as Parent,";
            commandText = commandText + " case when StaffApplication.FirstName Is null  then StudentApplication.FirstName + ' ' + StudentApplication.MiddleName + ' ' + StudentApplication.LastName else StaffApplication.FirstName + ' ' + StaffApplication.MiddleName + ' ' + StaffApplication.LastName end as Member ";
            commandText = commandText + "FROM ItemMaster ";
            commandText = commandText + "INNER JOIN\t\t   LibraryItems ON ItemMaster.Oid = LibraryItems.TitleOfBook ";
            // The RIGHT OUTER JOIN keeps every loan even without a matching item, and the nested
            // LEFT joins attach either the staff or the student member, leaving the other side's
            // columns null.
            commandText = commandText + "RIGHT OUTER JOIN    LendingBooks ON LibraryItems.Oid = LendingBooks.Barcode ";
            commandText = commandText + "LEFT OUTER JOIN     StaffMaster ";
            commandText = commandText + "INNER JOIN\t\t   StaffApplication ON StaffMaster.ApplicationNo = StaffApplication.Oid ON LendingBooks.StaffName = StaffMaster.Oid ";
            commandText = commandText + "LEFT OUTER JOIN     StudentApplication ";
            commandText = commandText + "INNER JOIN          StudentMaster ON StudentApplication.Oid = StudentMaster.ApplicationNo ON LendingBooks.StudentName = StudentMaster.Oid ";
            // Picks loans due tomorrow: Duedate minus one day, with the time removed by the Date
            // conversion, must equal today, so a book due on the 15th is selected on the 14th.
            // Returned loans and loans with sms = 1 are excluded.
            commandText = commandText + "WHERE Convert(Date,LendingBooks.Duedate-1,101) = Convert(Date,GETDATE(),101) AND (LendingBooks.Returned = 0)  and (LendingBooks.sms is null or LendingBooks.sms = 0)";


            // Counts processed rows for the progress caption.
            int i = 0;
            // A failed query makes OpenView return null, and that skips the loop without any
            // message, just as an empty result does.
            System.Data.DataView dueLoans = OpenView(commandText, new System.Data.SqlClient.SqlConnection(Captions.ConnectionString));
            if (dueLoans != null && dueLoans.Count > 0)
            {
                foreach (System.Data.DataRowView rowView in dueLoans)
                {
                    i++;
                    // Estimates two seconds per remaining row; with 40 rows and i = 1, TS = 39,
                    // Sec = 78, ss = 18, mm = 1, shown as "1:18".
                    int TS = dueLoans.Count - i;
                    int Sec = TS * 2;
                    int ss = Sec % 60;
                    int mm = Math.Abs(Sec / 60);
                    // The caption is updated only while a splash screen is showing; sending goes
                    // on either way.
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                    {
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Please Wait " + i + "/" + dueLoans.Count.ToString() + "  ( " + mm.ToString() + ":" + ss.ToString() + " Secs )");
                        // A column 0 value of "0" marks a student loan; both descriptions show the
                        // column 8 name.
                        if (rowView[0].ToString() == "0")
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Student Name ==> " + rowView[8].ToString());
                        else
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Staff Name ==> " + rowView[8].ToString());
                    }
                    // Single quotes are doubled so the Oid stays a valid literal inside the quoted
                    // UPDATE strings built below.
                    string rowOid = rowView[7].ToString().Replace("'", "''");
                    if (rstMessage == System.Windows.Forms.DialogResult.Yes)
                    {
                        try
                        {
                            // A request is sent only for the SSSH, F9 and API providers; for any
                            // other provider no request is made, yet the row is still flagged
                            // below.
                            if (smsProvider == ZalroTor.Module.BusinessObjects.eSMSProvider.SSSH)
                            {
                                // Only this branch and the email path fill the template's {0}; for
                                // example "Return {0} tomorrow" with the title Algebra becomes
                                // "Return Algebra tomorrow".
                                string rowMessage = string.Format(smsMessage, rowView[2].ToString());
                                // Each SMS goes to the row's MobileNo (column 1), which also follows
                                // ".SPS:". smsURL must end with the parameter name that "={1}"
                                // completes.
                                fnApiCall(string.Format("{0}={1}&msg={2}.SPS:{1}&userid={3}&password={4}&v=1.1&msg_type=TEXT&auth_scheme=PLAIN", smsURL, rowView[1].ToString(), rowMessage, smsUserName, smsPassword));

                            }
                            else if (smsProvider == ZalroTor.Module.BusinessObjects.eSMSProvider.F9)
                            {
                                // The first URL parameter is completed with the user name, and the
                                // template goes out as sms with no title inserted. Values are
                                // placed into the URL as they are, without encoding.
                                fnApiCall(string.Format("{0}={1}&password={2}&mobiles={3}&senderid={4}&sms={5}", smsURL, smsUserName, smsPassword, rowView[1].ToString(), smsSenderName, smsMessage));
                                System.Data.DataSet ds = new System.Data.DataSet();
                                // Reads back the response that fnApiCall just saved; if it is not
                                // readable XML, ReadXml throws and the row is not flagged.
                                ds.ReadXml(System.Windows.Forms.Application.StartupPath + @"\SMS.xml", System.Data.XmlReadMode.Auto);
                            }
                            else if (smsProvider == ZalroTor.Module.BusinessObjects.eSMSProvider.API)
                            {
                                // smsSenderName fills both the token and the from element of the
                                // XML body; the response text is not inspected, so any reply that
                                // does not throw counts as success.
                                string reqString = buildSmsXmlString(smsSenderName, rowView[1].ToString(), smsSenderName, smsMessage);
                                string response = sendRequest(smsURL, reqString);
                            }

                            // This runs only if nothing above threw, so a failed gateway call
                            // leaves the loan unflagged for the next run.
                            Func.ExecuteQuery("Update LendingBooks set sms=1 where Oid = '" + rowOid + "'");
                        }

                        catch (Exception ex)
                        {
                            // The number shown is SMSMobileNo from the settings, not the row's
                            // number; the loop then moves on to the next row.
                            DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("Mail sent failed. {0}{1}{0}{2}{0} MobileNo : {3}", System.Environment.NewLine, ex.Message, ex.Source, smsMobileNo), "Error Mail Send !", System.Windows.Forms.MessageBoxButtons.OK);
                        }
                    }
                    else
                    {
                        // Rows with no address in columns 3 to 6 are skipped and get no flag.
                        if (rowView[3].ToString() != "" || rowView[4].ToString() != "" || rowView[5].ToString() != "" || rowView[6].ToString() != "")
                        {
                            // Re-read for each row, so a value present in settings replaces
                            // whatever an earlier row's fallback set.
                            if (sm.EMailID != null) emailUserName = sm.EMailID;
                            if (sm.PassWord != null) emailPassWord = sm.PassWord;
                            // If any one of account, password or host is empty, all four
                            // connection values, port included, switch to the built-in defaults
                            // together.
                            if ((emailUserName == "") || (emailPassWord == "") || (smtpHost == ""))
                            {
                                emailPassWord = "<EMAIL_PASSWORD>";
                                emailUserName = "notifications@mailer.example";
                                smtpHost = "smtp.gmail.com";
                                port = "587";
                            }
                            try
                            {
                                System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();
                                message.IsBodyHtml = true;
                                message.From = new System.Net.Mail.MailAddress(emailUserName);
                                // Every non-empty address among staff, student, mother and father
                                // goes on the To line, so one message can reach several
                                // recipients; an address that MailAddress cannot parse throws into
                                // the catch.
                                if (rowView[3].ToString() != "") message.To.Add(new System.Net.Mail.MailAddress(rowView[3].ToString()));
                                if (rowView[4].ToString() != "") message.To.Add(new System.Net.Mail.MailAddress(rowView[4].ToString()));
                                if (rowView[5].ToString() != "") message.To.Add(new System.Net.Mail.MailAddress(rowView[5].ToString()));
                                if (rowView[6].ToString() != "") message.To.Add(new System.Net.Mail.MailAddress(rowView[6].ToString()));

                                message.Subject = "Today Last Date for Book Return";
                                // The body opens with the school name in bold, then greets by the
                                // column 8 name and names the member from column 9.
                                message.Body = "<br/><B>" + sc.FullName + "<B/><br/>";
                                if (rowView[0].ToString() == "0")
                                    message.Body = message.Body + "<br/> Dear Parent , <B> < " + rowView[8].ToString() + " > <B/> <br/>";
                                else
                                    message.Body = message.Body + "<br/> Dear Staff , <B> < " + rowView[8].ToString() + " > <B/> <br/>";
                                message.Body = message.Body + "<br/>Library Member Name : " + rowView[9].ToString() + "<br/>";
                                // Uses the same template as the SMS path, with {0} set to the book
                                // title.
                                message.Body = message.Body + "<br/>" + string.Format(smsMessage, rowView[2].ToString()) + "<br/>";
                                message.Body = message.Body + "<br/><br/><br/><br/><B> Thank You <B/>";
                                message.Body = message.Body + "<br/> Librarian <br/>";
                                message.Body = message.Body + "<br/><br/><br/><br/> Note : This is an Automatically Generated Email Message Sent By an Application. <br/>";
                                var smtpClient = new System.Net.Mail.SmtpClient();
                                smtpClient.Host = smtpHost;    
                                // A port that is empty or not numeric throws here and is reported
                                // by the catch.
                                smtpClient.Port = Convert.ToInt32(port);
                                smtpClient.EnableSsl = true;
                                // The Credentials assignment below replaces the default
                                // credentials this setting installs, so it has to stay after it.
                                smtpClient.UseDefaultCredentials = true;
                                smtpClient.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                                smtpClient.Credentials = new System.Net.NetworkCredential(emailUserName, emailPassWord);
                                // In milliseconds, so each row waits at most 20 seconds for the
                                // send.
                                smtpClient.Timeout = 20000;
                                smtpClient.Send(message);
                                // Sets Email rather than sms, and the query filters only on sms,
                                // so a loan mailed today is selected again if the action is run
                                // again the same day.
                                Func.ExecuteQuery("Update LendingBooks set Email=1 where Oid = '" + rowOid + "'");

                            } // end try
                            catch (Exception ex)
                            {
                                // The failure is shown and the loop moves on; the row is not
                                // flagged.
                                DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("Mail sent failed. {0}{1}{0}{2}", System.Environment.NewLine, ex.Message, ex.Source), "Error Mail Send !", System.Windows.Forms.MessageBoxButtons.OK);
                            }
                        }
                    } // SMS or Email

                } // For
            } // end if
        }

        /// <summary>
        /// Fills a DataSet table named "SS" from the SQL and returns its default view. Any
        /// exception is swallowed and null is returned, so callers must check for null.
        /// SqlDataAdapter.Fill opens and closes the connection itself.
        /// </summary>
        public System.Data.DataView OpenView(string pCmdString, System.Data.SqlClient.SqlConnection sqlConnection)
        {
            System.Data.SqlClient.SqlDataAdapter da = null;
            System.Data.DataSet ds = null;
            System.Data.DataView dv = null;
            string tableName = "SS";

            dv = null;
            try
            {
                da = new System.Data.SqlClient.SqlDataAdapter(pCmdString, sqlConnection);
                ds = new System.Data.DataSet();
                da.Fill(ds, tableName);
                dv = ds.Tables[0].DefaultView;
            }
            catch { }
            finally
            {
                da = null;
                ds = null;
            }
            return dv;
        }

        /// <summary>
        /// Sends a GET request and writes the response body to SMS.xml in the startup folder,
        /// replacing earlier content. A failed call throws to the caller, and the previous file is
        /// left as it was.
        /// </summary>
        public static void fnApiCall(string url)
        {
         
            // WebRequest.Create throws for a malformed URL before the try, and that also reaches
            // the caller.
            System.Net.HttpWebRequest oRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
            try
            {
                 System.Net.HttpWebResponse oResponse = (System.Net.HttpWebResponse)oRequest.GetResponse();

                //retrieve the http response for a give request URL from a webserver
                using (System.IO.StreamReader sr = new System.IO.StreamReader(oResponse.GetResponseStream()))
                {
                    System.IO.StreamWriter objSW = new System.IO.StreamWriter(System.Windows.Forms.Application.StartupPath + @"\SMS.xml");
                    objSW.Write(sr.ReadToEnd());
                    sr.Close();
                    objSW.Close();

                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Like fnApiCall, this lets exceptions reach the caller. The body is ASCII-encoded, so
        /// non-ASCII characters become '?'.
        /// </summary>
        public static string sendRequest(string url, string postData)
        {
            //send the request to the API via webrequest and return the response
            System.Net.HttpWebRequest requestInstance = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);

            //convert postData string to byte
            byte[] byteData = System.Text.Encoding.ASCII.GetBytes(postData);

            //Set web request properties for post
            requestInstance.Method = "POST";
            // postData is sent as raw bytes under this content type and is not form-encoded here.
            requestInstance.ContentType = "application/x-www-form-urlencoded";
            requestInstance.ContentLength = byteData.Length;
            requestInstance.Accept = "*/*";

            // Get the request stream.
            System.IO.Stream dataStream = requestInstance.GetRequestStream();
            //Write the data into the request stream
            dataStream.Write(byteData, 0, byteData.Length);
            //close the stream
            dataStream.Close();

            // GetResponse throws WebException for error status codes, so only a successful reply
            // gets as far as being read.
            System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)requestInstance.GetResponse();

            //retrieve the http response for a give request URL from a webserver
            using (System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream(), System.Text.Encoding.Default))
            {
                // Decoded with the system default code page, not with the charset the response
                // declares.
                string result = sr.ReadToEnd();
                sr.Close();
                response.Close();
                return result;

            }
        }

        /// <summary>
        /// Wraps the values as children of a fastalerts root in the order token, text, msisdn,
        /// from; ("t1", "9000", "Lib", "Hi") gives
        /// &lt;fastalerts&gt;&lt;token&gt;t1&lt;/token&gt;&lt;text&gt;Hi&lt;/text&gt;&lt;msisdn&gt;9000&lt;/msisdn&gt;&lt;from&gt;Lib&lt;/from&gt;&lt;/fastalerts&gt;.
        /// InnerText escapes characters such as &amp; and &lt;.
        /// </summary>
        public static string buildSmsXmlString(string api_token, string destinations, string sender, string message)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            System.Xml.XmlElement eltFastAlertsInstance = xmlDoc.CreateElement("fastalerts");
            xmlDoc.AppendChild(eltFastAlertsInstance);

            System.Xml.XmlElement eltToken = xmlDoc.CreateElement("token");
            eltToken.InnerText = api_token;
            eltFastAlertsInstance.AppendChild(eltToken);

            System.Xml.XmlElement eltMessage = xmlDoc.CreateElement("text");
            eltMessage.InnerText = message;
            eltFastAlertsInstance.AppendChild(eltMessage);

            System.Xml.XmlElement eltMsisdn = xmlDoc.CreateElement("msisdn");
            eltMsisdn.InnerText = destinations;
            eltFastAlertsInstance.AppendChild(eltMsisdn);

            System.Xml.XmlElement eltFrom = xmlDoc.CreateElement("from");
            eltFrom.InnerText = sender;
            eltFastAlertsInstance.AppendChild(eltFrom);

            return xmlDoc.OuterXml;
        }
        /// <summary>
        /// Flattens XML into name-to-text pairs, storing each text node under the most recently
        /// opened element, so
        /// &lt;r&gt;&lt;status&gt;ok&lt;/status&gt;&lt;id&gt;7&lt;/id&gt;&lt;/r&gt; gives status=ok
        /// and id=7. Elements without text add nothing, and a second text under the same name makes
        /// Hashtable.Add throw ArgumentException.
        /// </summary>
        public static System.Collections.Hashtable disassembleXmlString(string xmlString)
        {
            

            //instantiate a hashtable
            System.Collections.Hashtable xmlHashTable = new System.Collections.Hashtable();

            string key = "";
            string val = "";

            //read the xml string into an xmlReader
            using (System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(new StringReader(xmlString)))
            {
                //loop through all the nodes in the document and put the key-value pairs into a hashtable
                while (xmlReader.Read())
                {
                    switch (xmlReader.NodeType)
                    {
                        //if read node is an element
                        case System.Xml.XmlNodeType.Element:
                            //store value of key
                            key = xmlReader.Name; break;
                        case System.Xml.XmlNodeType.Text:
                            //store value of value
                            val = xmlReader.Value;
                            //add both key and value to hashtable
                            xmlHashTable.Add(key, val); break;
                    }
                }
            }
            //return hashtable to calling function
            return xmlHashTable;
        }


        protected override void OnActivated()
        {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated()
        {
            // Access and customize the target View control.
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

    }
}
