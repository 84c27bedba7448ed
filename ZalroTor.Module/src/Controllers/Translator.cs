using System;
using System.Configuration;
using System.Net;
using System.Text;

namespace ZalroTor.Module.Controllers
{
    /// <summary>
    /// Online translation used by TamilTranslator. The service address comes from the
    /// "TranslatorUrl" application setting; the reply body is the translated text.
    /// </summary>
    public class Translator
    {
        public string Translate(string text, string fromLanguage, string toLanguage)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.QueryString.Add("text", text);
                client.QueryString.Add("from", fromLanguage);
                client.QueryString.Add("to", toLanguage);
                return client.DownloadString(ConfigurationManager.AppSettings["TranslatorUrl"]).Trim();
            }
        }
    }
}
