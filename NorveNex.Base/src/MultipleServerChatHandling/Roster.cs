using System;
using System.Collections.Generic;
using System.Xml;
using jabber;
using jabber.connection;
using jabber.protocol.client;

namespace NorveNex.Base.MultipleServerChatHandling
{
    /// <summary>
    /// The user's contacts, kept current from roster answers, roster pushes and presences.
    /// </summary>
    public class Roster
    {
        private const string RosterNamespace = "jabber:iq:roster";
        private readonly XmppGlobal owner;
        private readonly Dictionary<string, RosterItem> items = new Dictionary<string, RosterItem>(StringComparer.OrdinalIgnoreCase);

        public Roster(XmppGlobal owner)
        {
            this.owner = owner;
            owner.connection.client.OnIQ += client_OnIQ;
            owner.connection.client.OnPresence += client_OnPresence;
        }

        /// <summary>
        /// Raised when a contact is added or removed, or its presence changes.
        /// </summary>
        public event EventHandler Changed;

        public ICollection<RosterItem> Items
        {
            get { return items.Values; }
        }

        /// <summary>
        /// Finds a contact by its bare JID; a full JID with a resource is not found.
        /// </summary>
        public bool TryGetValue(JID jid, out RosterItem item)
        {
            return items.TryGetValue(jid.ToString(), out item);
        }

        internal void Request(Action done)
        {
            IQ iq = new IQ(owner.connection.client.Document);
            iq.Type = IQType.get;
            iq.AppendChild(iq.OwnerDocument.CreateElement("query", RosterNamespace));
            owner.connection.client.Tracker.BeginIQ(iq, delegate(object sender, IQ reply, object data)
            {
                Update(reply);
                done();
            }, null);
        }

        internal void Clear()
        {
            items.Clear();
            OnChanged();
        }

        private void client_OnIQ(object sender, IQ iq)
        {
            if (iq.Type == IQType.set && iq.Query != null && iq.Query.NamespaceURI == RosterNamespace)
            {
                Update(iq);
                IQ result = new IQ(owner.connection.client.Document);
                result.ID = iq.ID;
                result.Type = IQType.result;
                owner.connection.client.Write(result);
            }
        }

        private void Update(IQ iq)
        {
            if (iq.Type == IQType.error || iq.Query == null)
            {
                return;
            }
            foreach (XmlElement element in iq.Query.GetElementsByTagName("item", RosterNamespace))
            {
                JID jid = new JID(element.GetAttribute("jid"));
                RosterItem item;
                if (element.GetAttribute("subscription") == "remove")
                {
                    items.Remove(jid.Bare);
                    continue;
                }
                if (!items.TryGetValue(jid.Bare, out item))
                {
                    item = new RosterItem(jid);
                    items[jid.Bare] = item;
                }
                item.Name = element.GetAttribute("name");
            }
            OnChanged();
        }

        private void client_OnPresence(object sender, jabber.protocol.client.Presence pres)
        {
            RosterItem item;
            if (pres.From == null || !items.TryGetValue(pres.From.Bare, out item))
            {
                return;
            }
            if (pres.Type == PresenceType.available || pres.Type == PresenceType.unavailable)
            {
                item.SetPresence(pres);
                OnChanged();
            }
        }

        private void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }
}
