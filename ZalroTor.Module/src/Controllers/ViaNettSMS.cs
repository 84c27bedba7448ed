using System;
using System.Configuration;
using System.Net;
using System.Xml;

namespace ZalroTor.Module.Controllers
{
    /// <summary>
    /// Sends an SMS through the ViaNett gateway. The gateway address comes from the
    /// "ViaNettSMSUrl" application setting; a WebException reaches the caller.
    /// </summary>
    public class ViaNettSMS
    {
        private readonly string account;
        private readonly string password;

        public ViaNettSMS(string account, string password)
        {
            this.account = account;
            this.password = password;
        }

        /// <summary>
        /// The gateway answers with an XML element whose errorcode attribute is 0 on success.
        /// </summary>
        public Result sendSMS(string originator, string destination, string message)
        {
            using (WebClient client = new WebClient())
            {
                client.QueryString.Add("username", account);
                client.QueryString.Add("password", password);
                client.QueryString.Add("from", originator);
                client.QueryString.Add("tel", destination);
                client.QueryString.Add("msg", message);
                XmlDocument reply = new XmlDocument();
                reply.LoadXml(client.DownloadString(ConfigurationManager.AppSettings["ViaNettSMSUrl"]));
                Result result = new Result();
                result.ErrorCode = reply.DocumentElement.GetAttribute("errorcode");
                result.ErrorMessage = reply.DocumentElement.InnerText;
                result.Success = result.ErrorCode == "0";
                return result;
            }
        }

        public class Result
        {
            public bool Success;
            public string ErrorCode;
            public string ErrorMessage;
        }
    }
}
