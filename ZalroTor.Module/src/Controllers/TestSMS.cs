/*
 * A Tools action named Testing sends a test SMS or a test email from the current user's school
 * settings. OnActivated makes it active only on Settings and UserAccess views and attaches a
 * different Execute handler for each; OnDeactivated detaches both. On Settings views the user
 * picks SMS or email. The SMS path builds a request for the configured provider. SSSH and JSPro
 * call this class's fnApiCall, and F9, CAN and JS call Func.fnApiCall. Each of those five branches
 * then reads the reply back from SMS.xml in the startup folder to choose the message box. Both
 * email paths send to the school's CCEmail over SSL SMTP. The UserAccess path uses the logged-in
 * user's own mail account instead of the school's.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Templates;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using System.Net;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Net.Mail;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Settings;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.XtraEditors;
using XPObject = DevExpress.Xpo.XPObject;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.LookAndFeel;
using System.Data;

namespace ZalroTor.Module.Controllers
{
	public class TestSMS : ViewController
	{
		private SimpleAction TestMail;
		protected IObjectSpace objectSpace { get; set; }

		private System.ComponentModel.IContainer components = null;
		public TestSMS()
		{
			InitializeComponent();
			// Target required Views (via the TargetXXX properties) and create their Actions.

			RegisterActions(components);
			// No Execute handler is attached here. OnActivated attaches one according to the
			// view's object type.
			TestMail = new SimpleAction(this, "FTest", DevExpress.Persistent.Base.PredefinedCategory.Tools);
			TestMail.Caption = "Testing";
			TestMail.ImageName = "Miscellaneous.Language";
			TestMail.ToolTip = "Test SMS (Or) EMail";
			TestMail.PaintStyle = ActionItemPaintStyle.Image;
		}


		private void TestMail_Execute(Object sender, SimpleActionExecuteEventArgs e)
		{
			// The school is found with the CurrentUserSchoolId() criteria function, and its
			// Settings row is looked up by SchoolId below.
			School sel = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
			// Yes chooses SMS, No chooses email, and Cancel leaves without doing anything.
			DialogResult dr = XtraMessageBox.Show(UserLookAndFeel.Default, "SMS Testing .....? (Yes) Or EMail Testing .........? (No)", "Information!", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (dr == DialogResult.Cancel) return;
			if (dr == DialogResult.Yes)
			{
				// These are defaults for when the settings leave something out: provider F9, a
				// message naming the school, and an empty URL template.
				eSMSProvider Provider = eSMSProvider.F9;
				string Url = string.Empty;
				string SendUrl = string.Empty;
				string Provider_Id = string.Empty;
				string Password = string.Empty;
				string Sender_Id = string.Empty;
				string Mobile_Nos = string.Empty;
				string Message = string.Empty;
				string Channel = string.Empty;
				string Flash = string.Empty;
				string Route = string.Empty;
				Message = "Testing Sample Message : " + sel.FullName;
				Mobile_Nos = "9000000000";
				// Without a Settings row for the school, the handler returns without any message.
				Settings set = ObjectSpace.FindObject<Settings>(CriteriaOperator.Parse("SchoolId = ?", sel));
				if (set == null)
					return;
				if (set != null)
				{
					Provider = set.Provider;
					Url = set.SMSUrl;
					SendUrl = set.SMSSendForamt;
					Provider_Id = set.SMSUserName;
					Password = set.SMSPassword;
					Sender_Id = set.SMSSenderName;
					Mobile_Nos = set.SMSMobileNo;
					Channel = set.SMSChennel;
					Flash = set.SMSFlash;
					Route = set.SMSRoute;
					// The configured test message replaces the default only when it is not null.
					// An empty string still replaces it.
					Message = set.TestSMSMessage == null ? Message : set.TestSMSMessage;
				}
				// An empty number produces a notice, but execution continues and the send is still
				// attempted.
				if (Mobile_Nos == null || Mobile_Nos == "")
					XtraMessageBox.Show(UserLookAndFeel.Default, "Mobile No Not Available");
				if (Provider == eSMSProvider.SSSH)
				{
					if (Message == "" || Message == null)
						Message = "Dear Parents, Tomorrow school is holiday";
					// The first format item expands as Url=number, so the stored Url must already
					// end with the name of the number parameter. The number is also placed in the
					// message text after ".SPS:".
					fnApiCall(String.Format("{0}={1}" + "&msg={2}.SPS:{1}&userid={3}&password={4}" + "&v=1.1" +
												"&msg_type=TEXT&auth_scheme=PLAIN", Url, Mobile_Nos, Message, Provider_Id, Password));
					string line;
					// Splitting "|" gives two empty strings, so strlist[0] exists even when
					// SMS.xml has no lines. Each line read replaces the array, so only the last
					// line decides the result. For example, a last line of "success | 42" yields
					// "success" and reports success.
					String[] strlist = "|".Split('|');
					StreamReader fil = new StreamReader(System.Windows.Forms.Application.StartupPath + "\\SMS.xml");
					while ((line = fil.ReadLine()) != null)
					{
						strlist = line.Split('|');
					}
					fil.Close();
					Console.ReadLine();
					if (strlist[0].Trim() == "success")
						XtraMessageBox.Show("SMS Sent Successfully.............!", "Success!", MessageBoxButtons.OK);
					else
						XtraMessageBox.Show("SMS Sent Failed..............!", "Success!", MessageBoxButtons.OK);
				}
				else if (Provider == eSMSProvider.ViaNett)
				{
					// This branch uses fixed literal values instead of the settings. It reports
					// only to the debug output, so the user sees no message box.
					string account = "sender@mail.example";
					string password = "<SMS_PASSWORD>";
					string originator = "910000000001";
					string destination = "919000000000";
					string message = "hello world";
					// instantiate new ViaNettSMS helper class with your username and password for ViaNett's SMS gateway
					ViaNettSMS SMS = new ViaNettSMS(account, password);
					try
					{
						// send your SMS message by specifying your originator (title / sender), destination(s) and SMS text
						ViaNettSMS.Result result = SMS.sendSMS(originator, destination, message);
						if (result.Success)
						{
							// if successfull write a success message to the debug console
							System.Diagnostics.Debug.WriteLine("Message successfully sent");
						}
						else
						{
							// if not successfull write an error message to the debug console with some extra info from ViaNett
							System.Diagnostics.Debug.WriteLine("Received error: " + result.ErrorCode + " " + result.ErrorMessage);
						}
					}
					catch (WebException ex)
					{
						// if a more serious fatal error occers write this error message to the debug console
						System.Diagnostics.Debug.WriteLine(ex.Message);
					}
				}
				else if (Provider == eSMSProvider.F9)
				{
					// The default template maps items 0 to 5 to the URL, user, password, numbers,
					// sender id and message. A stored SMSSendForamt must use the same item
					// numbers.
					if (SendUrl == null) SendUrl = "{0}/sendsms.jsp?user={1}&password={2}&mobiles={3}&senderid={4}&sms={5}";
					Func.fnApiCall(String.Format(SendUrl, Url, Provider_Id, Password, Mobile_Nos, Sender_Id, Message));
					DataSet ds = new DataSet();
					// With XmlReadMode.Auto the DataSet infers its tables from the reply. An
					// <error> root, which fnApiCall writes when a call fails, becomes a first
					// table named "error", and any other first table counts as sent.
					ds.ReadXml(System.Windows.Forms.Application.StartupPath + "\\SMS.xml", System.Data.XmlReadMode.Auto);
					if (ds.Tables[0].TableName != "error")
						XtraMessageBox.Show("SMS Sent Successfully.............!", "Success!", MessageBoxButtons.OK);
					else if (ds.Tables[0].TableName == "error")
						XtraMessageBox.Show("SMS Sent Failed..............!", "Success!", MessageBoxButtons.OK);
				}
				else if (Provider == eSMSProvider.CAN)
				{
					// Items are numbered so the message ({5}) comes before the sender id ({4}) in
					// the query. As with SSSH, Url must end with the name of the user parameter.
					Func.fnApiCall(String.Format("{0}={1}&password={2}&mobiles={3}" + "&sms={5}&unicode=0" +
												"&senderid={4}&version=3", Url,
												Provider_Id, Password, Mobile_Nos, Sender_Id, Message));
					DataSet ds = new DataSet();
					ds.ReadXml(System.Windows.Forms.Application.StartupPath + "\\SMS.xml", System.Data.XmlReadMode.Auto);
					if (ds.Tables[0].TableName != "error")
						XtraMessageBox.Show("SMS Sent Successfully.............!", "Success!", MessageBoxButtons.OK);
					else if (ds.Tables[0].TableName == "error")
						XtraMessageBox.Show("SMS Sent Failed..............!", "Success!", MessageBoxButtons.OK);
				}
				else if (Provider == eSMSProvider.API)
				{
					// Sender_Id fills both the token element and the from element of the XML body.
					// The gateway's reply is kept in result but not shown.
					var smsXmlString = buildSmsXmlString(Sender_Id, Mobile_Nos, Sender_Id, Message);
					string result = sendRequest(Url, smsXmlString);
				}
				else if (Provider == eSMSProvider.JS)
				{
					// The default template has nine items, 0 to 8. Channel, flash flag and route
					// come from the settings, and DCS=0 is fixed.
					if (SendUrl == null)
						SendUrl = "{0}/SendSMS?user={1}&password={2}&senderid={3}&channel={4}&DCS=0&flashsms={5}&number={6}&text={7}&route={8}";

					Func.fnApiCall(String.Format(SendUrl, Url, Provider_Id, Password, Sender_Id, Channel, Flash, Mobile_Nos, Message, Route));
					StreamReader smsReader = new StreamReader(System.Windows.Forms.Application.StartupPath + "\\SMS.xml");
                    // The whole reply text decides the outcome through Func.GetResult, instead of
                    // the DataSet check used by the other providers.
                    if (Func.GetResult(smsReader.ReadToEnd())) 
						XtraMessageBox.Show("SMS Sent Successfully.............!", "Success!", MessageBoxButtons.OK);
					else
						XtraMessageBox.Show("SMS Sent Failed..............!", "Success!", MessageBoxButtons.OK);
				}
				else if (Provider == eSMSProvider.JSPro)
				{
					// Uses this class's fnApiCall with the same query layout as the CAN branch.
					fnApiCall(String.Format("{0}={1}&password={2}&mobiles={3}&sms={5}&unicode=0&senderid={4}&version=3", Url, Provider_Id, Password, Mobile_Nos, Sender_Id, Message));
					DataSet ds = new DataSet();
					ds.ReadXml(System.Windows.Forms.Application.StartupPath + "\\SMS.xml", System.Data.XmlReadMode.Auto);
					if (ds.Tables[0].TableName != "error")
						XtraMessageBox.Show("SMS Sent Successfully.............!", "Success!", MessageBoxButtons.OK);
					else if (ds.Tables[0].TableName == "error")
						XtraMessageBox.Show("SMS Sent Failed..............!", "Success!", MessageBoxButtons.OK);
				}
			}
			else
			{
				string Server = "";
				string UserName = "";
				string Password = "";
				string Domain = "";
				string Port = "";

				Settings set = ObjectSpace.FindObject<Settings>(CriteriaOperator.Parse("SchoolId = ?", sel));
				if (set == null)
					return;
				if (set.DomainName != null)
					Domain = set.DomainName;
				if (set.SMTP != null)
				{
					// The SMTP host is the Description of the ERPMaster record that the settings
					// reference, fetched again by its Oid.
					ERPMaster em = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("Oid = ?", set.SMTP.Oid));
					Server = em.Description;
				}
				// A null PortNo reaches Convert.ToInt32 below and becomes port 0, unless the
				// fallback above has replaced it.
				Port = set.PortNo;
				if (set.EMailID != null)
					UserName = set.EMailID;
				if (set.PassWord != null)
					Password = set.PassWord;
				// If user, password or host is empty, all four values fall back to the built-in
				// account, its password from the program's settings (SmtpPassword). That fallback
				// includes port 587, so the configured port is dropped.
				if (UserName == "" || Password == "" || Server == "")
				{
					Password = System.Configuration.ConfigurationManager.AppSettings["SmtpPassword"];
					UserName = "sender@mail.example";
					Server = "smtp.gmail.com";
					Port = "587";
				}

				try
				{
					string mes = "This is an Automatically Generated Email Message Sent By an Application.";

					MailMessage mail = new MailMessage();
					mail.IsBodyHtml = true;
					// The sender address is the account that logs in, and the only recipient is
					// the school's CCEmail.
					mail.From = new MailAddress(UserName);
					mail.To.Add(new MailAddress(set.CCEmail));
					mail.Subject = "Email Testing";
					mail.Body = mes;

					SmtpClient smtp = new SmtpClient();
					smtp.Host = Server;
					smtp.Port = Convert.ToInt32(Port);
					smtp.EnableSsl = true;
					smtp.UseDefaultCredentials = true;
					smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
					// Credentials must be assigned after UseDefaultCredentials, because that
					// setter replaces Credentials. Swapping the two lines would send without the
					// user name and password.
					smtp.Credentials = new NetworkCredential(UserName, Password);
					smtp.Timeout = 20000;

					smtp.Send(mail);
                    XtraMessageBox.Show("             Mail sent successfully !............           ", "Success Mail Send!", MessageBoxButtons.OK);
				}
				catch (Exception ex)
				{
                    // Any failure in this block shows its message and source: an address that
                    // cannot be parsed, a port that cannot be converted, or a refused send.
                    XtraMessageBox.Show(string.Format("Mail sent failed. {0}{1}{0}{2}", Environment.NewLine, ex.Message, ex.Source), "Error Mail Send !", MessageBoxButtons.OK);
				}
			}

		}
		/// <summary>
		/// Sends a GET request and writes the whole reply body to SMS.xml in the startup folder,
		/// replacing the file. A failed call writes an &lt;error&gt; reply with the failure's message
		/// instead, so the callers read it as failed.
		/// </summary>
		public static void fnApiCall(string url)
		{
			// Create runs outside the try, so an address that cannot be parsed throws to the
			// caller and no error reply is written to SMS.xml.
			HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(url);
			try
			{
				HttpWebResponse response = (HttpWebResponse)request.GetResponse();
				using (StreamReader reader = new StreamReader(response.GetResponseStream()))
				{
					StreamWriter strw = new StreamWriter(System.Windows.Forms.Application.StartupPath + "\\SMS.xml");
					strw.Write(reader.ReadToEnd());

					reader.Close();
					strw.Close();
				}
			}
			catch (Exception ex)
			{
				// Escape turns characters such as < and & into entities, so DataSet.ReadXml can
				// still parse the error reply.
				File.WriteAllText(System.Windows.Forms.Application.StartupPath + "\\SMS.xml", "<error><message>" + System.Security.SecurityElement.Escape(ex.Message) + "</message></error>");
			}
		}
		/// <summary>
		/// Posts postData as a form body and returns the reply text. The body is encoded as ASCII,
		/// so any non-ASCII character is sent as '?'. Network errors are not caught and reach the
		/// caller.
		/// </summary>
		public static string sendRequest(string url, string postData)
		{
			HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(url);
			byte[] data = System.Text.Encoding.ASCII.GetBytes(postData);
			webrequest.Method = "POST";
			webrequest.ContentType = "application/x-www-form-urlencoded";
			webrequest.ContentLength = data.Length;
			webrequest.Accept = "*/*";
			Stream stream = webrequest.GetRequestStream();
			stream.Write(data, 0, data.Length);
			stream.Close();
			HttpWebResponse webresponse = (HttpWebResponse)webrequest.GetResponse();
			using (StreamReader reader = new StreamReader(webresponse.GetResponseStream(), System.Text.Encoding.Default))
			{
				string returnString = reader.ReadToEnd();
				reader.Close();
				webresponse.Close();
				return returnString;
			}
		}
		/// <summary>
		/// Builds the XML body with the elements token, text, msisdn and from, in that order, under
		/// a single root. InnerText escapes markup, so a message "A&amp;B" is written as
		/// "A&amp;amp;B".
		/// </summary>
		public static string buildSmsXmlString(string api_token, string destinations, string sender, string message)
		{
			XmlDocument document = new XmlDocument();
			XmlElement root = document.CreateElement("fastalerts");
			document.AppendChild(root);
			XmlElement auth = document.CreateElement("token");
			auth.InnerText = api_token;
			root.AppendChild(auth);
			XmlElement text = document.CreateElement("text");
			text.InnerText = message;
			root.AppendChild(text);
			XmlElement to = document.CreateElement("msisdn");
			to.InnerText = destinations;
			root.AppendChild(to);
			XmlElement from = document.CreateElement("from");
			from.InnerText = sender;
			root.AppendChild(from);
			return document.OuterXml;
		}
		/// <summary>
		/// Flattens XML into a table of element name to text, where each text node is stored under
		/// the most recent element name. For
		/// "&lt;r&gt;&lt;a&gt;1&lt;/a&gt;&lt;b&gt;2&lt;/b&gt;&lt;/r&gt;" the result is {a:1, b:2},
		/// and r has no entry. A repeated element name makes Hashtable.Add throw.
		/// </summary>
		public static Hashtable disassembleXmlString(string xmlString)
		{
			Hashtable disassembledXmlString = new Hashtable();
			string key = "";
			string value = "";
			using (XmlReader reader = XmlReader.Create(new StringReader(xmlString)))
			{
				while (reader.Read())
				{
					switch (reader.NodeType)
					{
						case XmlNodeType.Element: // The node is an element.
							key = reader.Name;
							break;
						case XmlNodeType.Text:
							value = reader.Value;
							disassembledXmlString.Add(key, value);
							break;
					}
				}
			}
			return disassembledXmlString;
		}
		protected override void OnActivated()
		{
			base.OnActivated();
			// The action starts inactive each time the controller activates, and only the two
			// matching view types turn it back on.
			TestMail.Active.SetItemValue("TestMail", false);
			if (View.ObjectTypeInfo == null)
				return;

			if (View.ObjectTypeInfo.Type == typeof(Settings))
			{
				TestMail.Active.SetItemValue("TestMail", true);
				TestMail.Execute += new SimpleActionExecuteEventHandler(TestMail_Execute);
			}
			else if (View.ObjectTypeInfo.Type == typeof(UserAccess))
			{
				TestMail.Active.SetItemValue("TestMail", true);
				TestMail.Execute += new SimpleActionExecuteEventHandler(UserTestMail_Execute);
			}
		}
		private void UserTestMail_Execute(Object sender, SimpleActionExecuteEventArgs e)
		{
			// Mail settings here come from the logged-in UserAccess. The school's Settings row
			// supplies only the recipient, and without one the handler returns.
			School sel = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
			string Server = "";
			string UserName = "";
			string Password = "";
			string Port = "";
			UserAccess login = SecuritySystem.CurrentUser as UserAccess;
			Settings set = ObjectSpace.FindObject<Settings>(CriteriaOperator.Parse("SchoolId = ?", sel));
			if (set == null)
				return;
			if (login.SMTP != null)
			{
				ERPMaster em = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("Oid = ?", login.SMTP.Oid));
				Server = em.Description;
			}
			Port = login.PortNo;
			if (login.EMailID != null)
				UserName = login.EMailID;
			if (login.PassWord != null)
				Password = login.PassWord;
			// The same fallback applies as on the Settings path: missing user, password or host
			// replaces all four values.
			if (UserName == "" || Password == "" || Server == "")
			{
				Password = System.Configuration.ConfigurationManager.AppSettings["SmtpPassword"];
				UserName = "sender@mail.example";
				Server = "smtp.gmail.com";
				Port = "587";
			}
			try
			{
				MailMessage mail = new MailMessage();

				mail.IsBodyHtml = true;
				mail.From = new MailAddress(UserName);
				if (set != null)
					mail.To.Add(new MailAddress(set.CCEmail));
				mail.Subject = "Email Testing";
				mail.Body = "This is an Automatically Generated Email Message Sent By an Application.";

				SmtpClient smtp = new SmtpClient();
				smtp.Host = Server;
				smtp.Port = Convert.ToInt32(Port);
				smtp.EnableSsl = true;
				smtp.UseDefaultCredentials = true;
				smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
				smtp.Credentials = new NetworkCredential(UserName, Password);
				smtp.Timeout = 20000;

				smtp.Send(mail);
                XtraMessageBox.Show("             Mail sent successfully !............           ", "Success Mail Send!", MessageBoxButtons.OK);
			}
			catch (Exception ex)
			{
                XtraMessageBox.Show(string.Format("Mail sent failed. {0}{1}{0}{2}", Environment.NewLine, ex.Message, ex.Source), "Error Mail Send !", MessageBoxButtons.OK);
			}
		}

		protected override void OnViewControlsCreated()
		{
			base.OnViewControlsCreated();
		}
		protected override void OnDeactivated()
		{
			// Removing a delegate matches on target and method, so these new instances detach
			// whichever handler OnActivated attached. Removing the one that was not attached does
			// nothing.
			TestMail.Execute -= new SimpleActionExecuteEventHandler(TestMail_Execute);
			TestMail.Execute -= new SimpleActionExecuteEventHandler(UserTestMail_Execute);
			base.OnDeactivated();
		}
		protected override void Dispose(bool disposing)
		{
			// The Dispose() method is called by the Controller.Dispose() method.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
