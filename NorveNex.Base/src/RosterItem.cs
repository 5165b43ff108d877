using System;
using System.Drawing;
using jabber;
using jabber.protocol.client;

namespace NorveNex.Base
{
    /// <summary>
    /// A contact on the roster and its latest presence.
    /// </summary>
    public class RosterItem
    {
        private Presence presence;

        public RosterItem(JID jid)
        {
            Jid = jid;
        }

        public JID Jid { get; private set; }

        public string Name { get; set; }

        public Image Avatar { get; set; }

        public event EventHandler<PresenceItemEventArgs> PresenceChanged;

        public bool IsAvailable
        {
            get { return presence != null; }
        }

        public string GetDisplayName()
        {
            return string.IsNullOrEmpty(Name) ? Jid.Bare : Name;
        }

        /// <summary>
        /// The contact's last available presence; null while the contact is offline.
        /// </summary>
        public Presence GetPresence()
        {
            return presence;
        }

        internal void SetPresence(Presence pres)
        {
            presence = pres.Type == PresenceType.available ? pres : null;
            if (PresenceChanged != null)
            {
                PresenceChanged(this, new PresenceItemEventArgs(presence));
            }
        }
    }

    public class PresenceItemEventArgs : EventArgs
    {
        public PresenceItemEventArgs(Presence presence)
        {
            Presence = presence;
        }

        public Presence Presence { get; private set; }
    }
}
