using System;
using System.IO;
using System.Xml;
using NorveNex.Base;

namespace NorveNex.GuiControls
{
    /// <summary>
    /// The user's preferences, kept in Preferences.xml beside the program. Every read goes to the
    /// file, so each window sees what another has just saved. UserType and the current users
    /// belong to the running session only.
    /// </summary>
    public class Preferences
    {
        private static readonly string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Preferences.xml");

        /// <summary>
        /// "xmpp" for the own server, "facebook" for the social network's chat.
        /// </summary>
        public static string UserType { get; set; }

        public static RosterItem CurrentUser { get; set; }

        public static RosterItem CurrentUser1 { get; set; }

        public static int TurnOnMic_index
        {
            get { return int.Parse(GetXmlContents("TurnOnMic_index")); }
        }

        public static int Lang_index
        {
            get { return int.Parse(GetXmlContents("Lang_index")); }
        }

        public static string TurnOnMic
        {
            set { new Preferences().SetXmlContents("TurnOnMic", value); }
        }

        public static string Lang
        {
            get { return GetXmlContents("Lang"); }
            set { new Preferences().SetXmlContents("Lang", value); }
        }

        public static string LangAutoDetect
        {
            get { return GetXmlContents("LangAutoDetect"); }
        }

        public static bool CompactView
        {
            get { return GetXmlContents("CompactView") == "true"; }
        }

        public void SetXmlContents(string key, string value)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(FileName);
            XmlElement element = doc.DocumentElement[key];
            if (element == null)
            {
                element = (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement(key));
            }
            element.InnerText = value;
            doc.Save(FileName);
        }

        private static string GetXmlContents(string key)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(FileName);
            XmlElement element = doc.DocumentElement[key];
            return element == null ? "" : element.InnerText;
        }
    }
}
