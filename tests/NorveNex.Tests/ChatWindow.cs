/*
 * Provides the shared setup for chat-window tests: a second XMPP client logged in as the peer,
 * plus helpers that log the application user in, open a MessageWindow on that peer and drive it.
 * The constructor resets preferences and the global connection objects and logs the peer in,
 * recording what the peer receives in atBob. A derived test must call OpenWindow before it uses
 * window, Find or Type. FromPeer sends from the peer's side and WaitAtBob polls what arrived
 * there, so a test can check both directions of a conversation. Dispose releases the timer, the
 * window and both connections.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using jabber;
using jabber.client;
using jabber.protocol.client;
using NorveNex.Base;
using NorveNex.Base.MultipleServerChatHandling.ConnectionsData;
using NorveNex.GuiControls;
using Message = jabber.protocol.client.Message;

namespace NorveNex.Tests
{
    /// <summary>
    /// Alice logged in through XmppGlobal with a MessageWindow open on Bob, who is the peer;
    /// incoming messages reach the window the way the main window hands them on.
    /// </summary>
    public class ChatWindow : IDisposable
    {
        protected JabberClient bob;
        protected MessageWindow window;
        protected Message atBob;
        protected string messageBox;
        private Timer messageBoxCloser = new Timer();

        public ChatWindow(string peer, string server)
        {
            // Overwrites the Preferences.xml next to the test binaries with the project's copy,
            // found five directories up and then under NorveNex.GuiControls, so a preference one
            // test changes, such as CompactView, is reset when the next test constructs its
            // fixture.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "NorveNex.GuiControls", "Preferences.xml"),
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Preferences.xml"), true);
            // Only the exact server name chat.facebook.com selects the facebook user type and
            // fills the Facebook global slot; any other server gives xmpp and clears that slot.
            Preferences.UserType = server == "chat.facebook.com" ? "facebook" : "xmpp";
            XmppObjs.XmppGlobalobj = null;
            XmppObjs.XmppGlobalobjFacebook = server == "chat.facebook.com" ? XmppObjs.XmppLocalTemp : null;
            bob = Peer.Login(peer, server);
            // Keeps only the latest message Bob received; each new one replaces the last, which is
            // why WaitAtBob matches on a prefix.
            bob.OnMessage += delegate(object sender, Message msg) { atBob = msg; };
        }

        public virtual void Dispose()
        {
            messageBoxCloser.Dispose();
            // Resets the static SpeechRecorder.Refuse so a value set by one test does not reach
            // later tests.
            SpeechRecorder.Refuse = null;
            // The window exists only if OpenWindow ran.
            if (window != null)
            {
                window.Dispose();
            }
            XmppGlobal.Connection.Disconnect();
            bob.Close();
        }

        protected void OpenWindow(string user, string server, string peer)
        {
            // Logs in with the password convention user + "pw", so alice gives alicepw. It waits
            // for LoggedIn, then waits until the roster holds the peer and marks them available,
            // and only then builds the window from that roster item.
            bool loggedIn = false;
            // Subscribed before Login so that a LoggedIn raised quickly is not missed.
            XmppGlobal.Connection.LoggedIn += delegate { loggedIn = true; };
            XmppGlobal.Connection.Login(user + "@" + server, user + "pw");
            Peer.WaitFor(() => loggedIn);
            RosterItem item = null;
            Peer.WaitFor(() => XmppGlobal.Roster.TryGetValue(new JID(peer), out item) && item.IsAvailable);
            window = new MessageWindow(item);
            // InvokeControl is set to the window before any message is relayed into it.
            XmppGlobal.Connection.InvokeControl = window;
            XmppGlobal.Messaging.OnMessage += delegate(object sender, Message msg) { window.IncomingMessage(msg); };
            window.Show();
            // Pumps the message loop once so the shown window handles its pending messages before
            // the test goes on.
            Application.DoEvents();
        }

        /// <summary>
        /// From now on each message box is closed as it comes up, and its caption kept.
        /// </summary>
        protected void CloseMessageBoxes()
        {
            messageBoxCloser.Interval = 100;
            messageBoxCloser.Tick += delegate
            {
                // OpenForms is copied first because closing a form removes it from that
                // collection, which would break the enumeration.
                foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                {
                    // Forms are matched by type name only, and messageBox keeps only the latest
                    // caption.
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        messageBox = form.Text;
                        form.Close();
                    }
                }
            };
            messageBoxCloser.Start();
        }

        /// <summary>
        /// Searches the window and all nested controls by name and takes the first match. No match
        /// throws IndexOutOfRangeException, and a control of another type throws
        /// InvalidCastException.
        /// </summary>
        protected T Find<T>(string name) where T : Control
        {
            return (T)window.Controls.Find(name, true)[0];
        }

        protected void Type(string text)
        {
            TextBox box = Find<TextBox>("OutgoingTextBox");
            box.Text = text;
            // OnKeyDown is protected, so it is called through reflection. It raises the box's
            // KeyDown handlers as if Enter were pressed, without needing keyboard focus.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Return) });
        }

        protected void FromPeer(JID to, string body)
        {
            // Built on Bob's own client document, the one his client writes from.
            Message msg = new Message(bob.Document);
            msg.To = to;
            msg.Type = MessageType.chat;
            msg.Body = body;
            bob.Write(msg);
        }

        protected Message WaitAtBob(string prefix)
        {
            // Polls through Peer.WaitFor until Bob's latest message starts with prefix. A matching
            // message that a later one replaced before the check is not seen.
            Peer.WaitFor(() => atBob != null && atBob.Body.StartsWith(prefix));
            return atBob;
        }
    }
}
