using jabber;
using jabber.protocol.client;

namespace NorveNex.Interfaces
{
    /// <summary>
    /// A chat window as the main window sees it: which contact it talks to, and where the
    /// messages from that contact go.
    /// </summary>
    public interface IMessageWindow
    {
        JID GetForeignJid();

        void IncomingMessage(Message msg);
    }
}
