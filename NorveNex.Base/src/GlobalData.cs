/*
 * Holds each chat service's server host name as a string constant, for code choosing a server.
 */
namespace NorveNex.Base.MultipleServerChatHandling.ConnectionsData
{
    public class GlobalData
    {
        public const string FACEBOOK_SERVER = "chat.facebook.com";
        public const string GMAIL_SERVER = "gmail.com";
        public const string MSN_SERVER = "yahoo.com";
        public const string GarreRex_SERVER = "xmpp-host.example";
    }
}
