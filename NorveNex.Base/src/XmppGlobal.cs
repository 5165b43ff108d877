using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using NorveNex.Base.MultipleServerChatHandling;
using NorveNex.Base.MultipleServerChatHandling.ConnectionsData;

namespace NorveNex.Base
{
    /// <summary>
    /// One chat-server connection with its parts, as XmppObjs builds it. The static members act
    /// on the connection in use: the social-network one while XmppObjs holds it, otherwise the
    /// own-server one.
    /// </summary>
    public class XmppGlobal
    {
        public Connection connection;
        public Debug debug;
        public Disco disco;
        public Presence presence;
        public Roster roster;
        public Queries queries;
        public QueryCache query_cache;
        public Messaging messaging;

        /// <summary>
        /// Google language code of the user's own language; incoming text is translated into it.
        /// </summary>
        public static string UserLanguage { get; set; } = "en";

        static XmppGlobal Current
        {
            get { return XmppObjs.XmppGlobalobjFacebook ?? XmppObjs.XmppGlobalobj; }
        }

        public static Connection Connection
        {
            get { return Current.connection; }
        }

        public static Presence Presence
        {
            get { return Current.presence; }
        }

        public static Roster Roster
        {
            get { return Current.roster; }
        }

        public static Messaging Messaging
        {
            get { return Current.messaging; }
        }

        /// <summary>
        /// The gateway registration queries (jabber:iq:register).
        /// </summary>
        public static Queries Register
        {
            get { return Current.queries; }
        }

        /// <summary>
        /// Translates text into UserLanguage. Returns "" when the service gives nothing back.
        /// </summary>
        public static string GoogleTranslate(string text, bool autoDetect)
        {
            return GoogleTranslate_FB(text, autoDetect, UserLanguage);
        }

        /// <summary>
        /// Translates text into targetLang. With autoDetect the service finds the source language,
        /// otherwise the text is taken to be in UserLanguage. Returns "" when nothing comes back.
        /// </summary>
        public static string GoogleTranslate_FB(string text, bool autoDetect, string targetLang)
        {
            string query = "&target=" + targetLang + (autoDetect ? "" : "&source=" + UserLanguage);
            GoogleReply reply = CallGoogle("", text, query);
            if (reply == null || reply.data.translations == null || reply.data.translations.Count == 0)
            {
                return "";
            }
            return reply.data.translations[0].translatedText;
        }

        /// <summary>
        /// Returns the Google language code the text is written in, or "" when unknown.
        /// </summary>
        public static string GetSourceLang(string text)
        {
            GoogleReply reply = CallGoogle("/detect", text, "");
            if (reply == null || reply.data.detections == null || reply.data.detections.Count == 0 || reply.data.detections[0].Count == 0)
            {
                return "";
            }
            return reply.data.detections[0][0].language;
        }

        static GoogleReply CallGoogle(string path, string text, string query)
        {
            try
            {
                WebClient client = new WebClient();
                client.Proxy = null;
                client.Encoding = Encoding.UTF8;
                string url = ConfigurationManager.AppSettings["GoogleTranslateURL"] + path + "?key=" + ConfigurationManager.AppSettings["GoogleTranslateKey"] + query + "&q=" + Uri.EscapeDataString(text);
                GoogleReply reply = new JavaScriptSerializer().Deserialize<GoogleReply>(client.DownloadString(url));
                return reply != null && reply.data != null ? reply : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        class GoogleReply
        {
            public GoogleData data;
        }

        class GoogleData
        {
            public List<GoogleTranslation> translations;
            public List<List<GoogleDetection>> detections;
        }

        class GoogleTranslation
        {
            public string translatedText;
        }

        class GoogleDetection
        {
            public string language;
        }
    }
}
