using jabber;
using jabber.connection;
using jabber.protocol.client;

namespace NorveNex.Base.MultipleServerChatHandling
{
    /// <summary>
    /// Registers the user's account of another chat service with its gateway, and removes it
    /// (jabber:iq:register). The callback gets the gateway's answer.
    /// </summary>
    public class Queries
    {
        private const string RegisterNamespace = "jabber:iq:register";
        private readonly XmppGlobal owner;

        public Queries(XmppGlobal owner)
        {
            this.owner = owner;
        }

        public void RegisterQuery(JID to, string user, string pwd, IqCB callback, object state)
        {
            IQ iq = NewQuery(to);
            iq.Query.AppendChild(iq.OwnerDocument.CreateElement("username", RegisterNamespace)).InnerText = user;
            iq.Query.AppendChild(iq.OwnerDocument.CreateElement("password", RegisterNamespace)).InnerText = pwd;
            owner.connection.client.Tracker.BeginIQ(iq, callback, state);
        }

        /// <summary>
        /// Asks the gateway to forget the account. Only the gateway address goes into the
        /// request; the other values identify the account to the caller.
        /// </summary>
        public void UnregisterQuery(JID to, string jid, string user, string pwd, string nick, bool remember, IqCB callback, object state)
        {
            IQ iq = NewQuery(to);
            iq.Query.AppendChild(iq.OwnerDocument.CreateElement("remove", RegisterNamespace));
            owner.connection.client.Tracker.BeginIQ(iq, callback, state);
        }

        private IQ NewQuery(JID to)
        {
            IQ iq = new IQ(owner.connection.client.Document);
            iq.Type = IQType.set;
            iq.To = to;
            iq.AppendChild(iq.OwnerDocument.CreateElement("query", RegisterNamespace));
            return iq;
        }
    }
}
