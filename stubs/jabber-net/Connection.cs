// Stand-in for the jabber-net library (part of the project's stubs/).
using System.Collections.Generic;
using jabber.client;
using jabber.protocol.client;

namespace jabber.connection
{
    public delegate void IqCB(object sender, IQ iq, object data);

    public class IQTracker
    {
        private readonly JabberClient client;
        private readonly Dictionary<string, KeyValuePair<IqCB, object>> pending = new Dictionary<string, KeyValuePair<IqCB, object>>();

        internal IQTracker(JabberClient client)
        {
            this.client = client;
        }

        public void BeginIQ(IQ iq, IqCB cb, object cbArg)
        {
            if (cb != null)
            {
                lock (pending)
                {
                    pending[iq.ID] = new KeyValuePair<IqCB, object>(cb, cbArg);
                }
            }
            try
            {
                client.Write(iq);
            }
            catch
            {
                lock (pending)
                {
                    pending.Remove(iq.ID);
                }
                throw;
            }
        }

        internal bool Handle(IQ iq)
        {
            string id = iq.ID;
            if (id == null || (iq.Type != IQType.result && iq.Type != IQType.error))
            {
                return false;
            }
            KeyValuePair<IqCB, object> entry;
            lock (pending)
            {
                if (!pending.TryGetValue(id, out entry))
                {
                    return false;
                }
                pending.Remove(id);
            }
            client.Raise(() => entry.Key(this, iq, entry.Value));
            return true;
        }
    }
}
