/*
 * Builds a presence stanza on the owning connection's client document from the given type, status
 * and priority, and writes it at once.
 */
using jabber;
using jabber.protocol.client;

namespace NorveNex.Base.MultipleServerChatHandling
{
    /// <summary>
    /// Sends the user's presence, to everyone or directed to one address (a chat gateway).
    /// </summary>
    public class Presence
    {
        private readonly XmppGlobal owner;

        public Presence(XmppGlobal owner)
        {
            this.owner = owner;
        }

        public void SetPresence(PresenceType type, string status, int priority, string to)
        {
            jabber.protocol.client.Presence pres = new jabber.protocol.client.Presence(owner.connection.client.Document);
            pres.Type = type;
            pres.Status = status;
            pres.Priority = priority;
            // With a null or empty to, the stanza carries no address, so the server broadcasts it
            // to the user's contacts.
            if (!string.IsNullOrEmpty(to))
            {
                pres.To = new JID(to);
            }
            owner.connection.client.Write(pres);
        }
    }
}
