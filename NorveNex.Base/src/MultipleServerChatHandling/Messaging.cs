using jabber;
using jabber.client;
using jabber.protocol.client;

namespace NorveNex.Base.MultipleServerChatHandling
{
    /// <summary>
    /// Sends chat messages and hands on every incoming message that has a body.
    /// </summary>
    public class Messaging
    {
        private readonly XmppGlobal owner;

        public Messaging(XmppGlobal owner)
        {
            this.owner = owner;
            owner.connection.client.OnMessage += delegate(object sender, Message msg)
            {
                if (msg.Type != MessageType.error && msg.Body != null && OnMessage != null)
                {
                    OnMessage(this, msg);
                }
            };
        }

        public event MessageHandler OnMessage;

        public void SendMessage(JID to, string body, MessageType type, string thread)
        {
            Message msg = new Message(owner.connection.client.Document);
            msg.To = to;
            msg.Type = type;
            msg.Body = body;
            msg.Thread = thread;
            owner.connection.client.Write(msg);
        }
    }
}
