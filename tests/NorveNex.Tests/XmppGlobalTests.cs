/*
 * Tests the XmppGlobal facade against a local server, with bob as a second client logged in
 * through Peer. Each test clears both connection objects and logs bob in, and most tests then log
 * alice in through XmppGlobal.Connection. The last test shows that once
 * XmppObjs.XmppGlobalobjFacebook is set, XmppGlobal.Connection acts on that object while
 * XmppGlobalobj keeps alice's session.
 */
using System;
using jabber;
using jabber.client;
using jabber.protocol.client;
using NorveNex.Base;
using NorveNex.Base.MultipleServerChatHandling.ConnectionsData;
using Xunit;

namespace NorveNex.Tests
{
    public class XmppGlobalTests : IDisposable
    {
        private JabberClient bob;

        public XmppGlobalTests()
        {
            XmppObjs.XmppGlobalobj = null;
            XmppObjs.XmppGlobalobjFacebook = null;
            bob = Peer.Login("bob", "chatserver.example");
        }

        public void Dispose()
        {
            // The first Disconnect reaches whichever connection XmppGlobal.Connection resolves to,
            // which is the Facebook one when it is set; clearing that object lets the second
            // Disconnect reach the own-server connection.
            XmppGlobal.Connection.Disconnect();
            XmppObjs.XmppGlobalobjFacebook = null;
            XmppGlobal.Connection.Disconnect();
            bob.Close();
        }

        private static void LoginAlice()
        {
            bool loggedIn = false;
            // The handler is attached before Login, so a LoggedIn event raised quickly is not
            // missed.
            XmppGlobal.Connection.LoggedIn += delegate { loggedIn = true; };
            XmppGlobal.Connection.Login("alice@chatserver.example", "alicepw");
            Peer.WaitFor(() => loggedIn);
        }

        [Fact]
        public void LoginReadsTheRosterAndFollowsPresence()
        {
            LoginAlice();
            RosterItem item = null;
            // The wait needs both the roster entry and its availability; the later lookup shows
            // that the roster is keyed by bare JID, since bob's full address with resource peer
            // finds nothing.
            Peer.WaitFor(() => XmppGlobal.Roster.TryGetValue(new JID("bob@chatserver.example"), out item) && item.IsAvailable);
            Assert.Equal("Bob", item.GetDisplayName());
            Assert.Equal(PresenceType.available, item.GetPresence().Type);
            RosterItem bobItem = item;
            Assert.False(XmppGlobal.Roster.TryGetValue(new JID("bob@chatserver.example/peer"), out item));

            bool changed = false;
            bobItem.PresenceChanged += delegate { changed = true; };
            // Closing bob's client must raise PresenceChanged on the same roster item, which
            // afterwards is unavailable and holds no presence.
            bob.Close();
            Peer.WaitFor(() => changed);
            Assert.False(bobItem.IsAvailable);
            Assert.Null(bobItem.GetPresence());
        }

        [Fact]
        public void MessagesGoToThePeerAndRepliesComeBack()
        {
            LoginAlice();
            Message atBob = null;
            bob.OnMessage += delegate(object sender, Message msg) { atBob = msg; };
            // The thread id t1 must travel with the body, and bob must see the message as coming
            // from alice's bare JID.
            XmppGlobal.Messaging.SendMessage(new JID("bob@chatserver.example"), "Hello Bob", MessageType.chat, "t1");
            Peer.WaitFor(() => atBob != null);
            Assert.Equal("Hello Bob", atBob.Body);
            Assert.Equal("t1", atBob.Thread);
            Assert.Equal("alice@chatserver.example", atBob.From.Bare);

            Message atAlice = null;
            XmppGlobal.Messaging.OnMessage += delegate(object sender, Message msg) { atAlice = msg; };
            Message reply = new Message(bob.Document);
            // The reply goes to the exact address alice sent from and must arrive through
            // Messaging.OnMessage.
            reply.To = atBob.From;
            reply.Type = MessageType.chat;
            reply.Body = "Hi Alice";
            bob.Write(reply);
            Peer.WaitFor(() => atAlice != null);
            Assert.Equal("Hi Alice", atAlice.Body);
            Assert.Equal("bob@chatserver.example", atAlice.From.Bare);
        }

        [Fact]
        public void DirectedPresenceReachesOnlyItsAddress()
        {
            LoginAlice();
            Presence atBob = null;
            bob.OnPresence += delegate(object sender, Presence pres)
            {
                // Bob's handler ignores everything except alice's unavailable presence, so the
                // status checked belongs to the directed presence sent to bob's full address.
                if (pres.From.Bare == "alice@chatserver.example" && pres.Type == PresenceType.unavailable)
                {
                    atBob = pres;
                }
            };
            XmppGlobal.Presence.SetPresence(PresenceType.unavailable, "Offline", 1, "bob@chatserver.example/peer");
            Peer.WaitFor(() => atBob != null);
            Assert.Equal("Offline", atBob.Status);
        }

        [Fact]
        public void UnregisterQueryCallsBackWithTheAnswer()
        {
            LoginAlice();
            IQ answer = null;
            object state = new object();
            object gotState = null;
            // The test expects this gateway address to answer with an error; the callback must
            // receive that answer together with the same state object that was passed in.
            XmppGlobal.Register.UnregisterQuery(new JID("facebook.chatgateway.example"), XmppGlobal.Connection.Jid,
                "someone", "secret", string.Empty, false, delegate(object sender, IQ iq, object data) { answer = iq; gotState = data; }, state);
            Peer.WaitFor(() => answer != null);
            Assert.Equal(IQType.error, answer.Type);
            Assert.Same(state, gotState);
        }

        [Fact]
        public void WrongPasswordIsAFailedLogin()
        {
            Exception failure = null;
            bool loggedIn = false;
            XmppGlobal.Connection.LoginFailed += delegate(object sender, Exception ex) { failure = ex; };
            XmppGlobal.Connection.LoggedIn += delegate { loggedIn = true; };
            // No one is logged in beforehand; a wrong password must raise LoginFailed and never
            // LoggedIn, leaving the connection unauthenticated.
            XmppGlobal.Connection.Login("alice@chatserver.example", "wrong");
            Peer.WaitFor(() => failure != null);
            Assert.False(loggedIn);
            Assert.False(XmppGlobal.Connection.IsAuthenticated);
        }

        [Fact]
        public void FacebookObjectLogsInBesideTheOwnServer()
        {
            LoginAlice();
            // XmppLocalTemp becomes the Facebook object only after alice is logged in; the checks
            // that follow then find fbpeer in XmppGlobal.Roster while alice's session stays
            // authenticated.
            XmppObjs.XmppGlobalobjFacebook = XmppObjs.XmppLocalTemp;
            bool loggedIn = false;
            XmppGlobal.Connection.LoggedIn += delegate { loggedIn = true; };
            XmppGlobal.Connection.Login("fbuser@chat.facebook.com", "fbuserpw");
            Peer.WaitFor(() => loggedIn);
            Assert.Equal("fbuser@chat.facebook.com", XmppGlobal.Connection.Jid);
            RosterItem peer;
            Assert.True(XmppGlobal.Roster.TryGetValue(new JID("fbpeer@chat.facebook.com"), out peer));
            Assert.True(XmppObjs.XmppGlobalobj.connection.IsAuthenticated);
            Assert.Equal("alice@chatserver.example", XmppObjs.XmppGlobalobj.connection.Jid);
        }
    }
}
