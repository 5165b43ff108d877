/*
 * Tests MessageWindow against a live peer, with Alice's window already open on Bob when each test
 * starts. Bob is both a sender, through FromPeer, and a receiver checked with WaitAtBob, so a test
 * can follow a message through both clients. Calls travel as chat messages whose body starts with
 * a |GARREREX-...| tag followed by a URL, and video text uses the |VIDEO_MESSAGE| tag. The tests
 * check what each tag does to the window's buttons, panels and chat strings. Controls are reached
 * by their designer names through Find.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using jabber;
using NorveNex.Base;
using NorveNex.GuiControls;
using Xunit;

namespace NorveNex.Tests
{
    public class MessageWindowTests : ChatWindow
    {
        /// <summary>
        /// Target of every FromPeer call: Bob writes to Alice, so each packet lands in the open
        /// window.
        /// </summary>
        private static readonly JID Alice = new JID("alice@chatserver.example");

        public MessageWindowTests() : base("bob", "chatserver.example")
        {
            // Runs after the base constructor has logged Bob in, so he can appear as available for
            // the roster wait in OpenWindow.
            OpenWindow("alice", "chatserver.example", "bob@chatserver.example");
        }

        [Fact]
        public void EnterSendsTheTypedMessage()
        {
            Type("Hello Bob");
            // Bob gets the text as typed. The box is emptied after sending, and the line is kept
            // in both chat strings.
            Assert.Equal("Hello Bob", WaitAtBob("Hello").Body);
            Assert.Equal("", Find<TextBox>("OutgoingTextBox").Text);
            Assert.Contains("Hello Bob", window.originalMessage);
            Assert.Contains("Hello Bob", window.allChatStr);

            // The prefix "1" differs from "Hello", so WaitAtBob cannot return the earlier message.
            Type("1 < 2 & 3");
            Assert.Equal("1 < 2 & 3", WaitAtBob("1").Body);
            // The body reaches Bob unchanged, but originalMessage holds it HTML-escaped (< as
            // &lt;, & as &amp;) and enclosed between a > and a <, that is, as element content
            // within markup.
            Assert.Contains(">1 &lt; 2 &amp; 3<", window.originalMessage);
        }

        [Fact]
        public void PeerMessageLandsInTheChatAndClearEmptiesIt()
        {
            FromPeer(Alice, "How are you?");
            // lastMessage holds the body exactly as sent, before any escaping.
            Peer.WaitFor(() => window.lastMessage == "How are you?");
            Assert.Contains("How are you?", window.originalMessage);
            Assert.Contains("How are you?", window.transChatStr);
            Assert.Contains("How are you?", window.allChatStr);
            FromPeer(Alice, "<b>fine</b>");
            Peer.WaitFor(() => window.lastMessage == "<b>fine</b>");
            // Markup from the peer is stored escaped in originalMessage.
            Assert.Contains("&lt;b&gt;fine&lt;/b&gt;", window.originalMessage);

            // button2 empties all three chat strings at once.
            Find<Button>("button2").PerformClick();
            Assert.Equal("", window.originalMessage);
            Assert.Equal("", window.transChatStr);
            Assert.Equal("", window.allChatStr);
        }

        [Fact]
        public void SecondViewComboFollowsTheFirst()
        {
            // Setting SelectedIndex raises SelectedIndexChanged synchronously, so comboBox1 must
            // already follow when the next line checks it.
            Find<ComboBox>("comboBox2").SelectedIndex = 0;
            Assert.Equal(0, Find<ComboBox>("comboBox1").SelectedIndex);
        }

        [Fact]
        public void AcceptingACallRequestAnswersResponseCall()
        {
            // In the call URL, me names the caller (bob) and you names the callee (alice).
            FromPeer(Alice, "|GARREREX-REQUESTCALL|http://127.0.0.1/video?me=bob&you=alice&key=k");
            CallWindow prompt = null;
            // Waits for the incoming-call prompt, found by its form name, and keeps it in prompt.
            Peer.WaitFor(() => (prompt = (CallWindow)Application.OpenForms["CallWindow"]) != null);
            ((Button)prompt.Controls.Find("btn_Accept", true)[0]).PerformClick();
            // Accepting replies with the roles swapped, me=alice&you=bob. The key parameter must
            // be present, but its value is not checked. The window's call button then reads End
            // Call.
            Assert.Contains("?me=alice&you=bob&key=", WaitAtBob("|GARREREX-RESPONSECALL|").Body);
            Assert.Equal("End Call", Find<Button>("button6").Text);
        }

        [Fact]
        public void DecliningOrLeavingACallUnansweredIsToldToTheCaller()
        {
            string request = "|GARREREX-REQUESTCALL|http://127.0.0.1/video?me=bob&you=alice&key=k";
            FromPeer(Alice, request);
            CallWindow prompt = null;
            Peer.WaitFor(() => (prompt = (CallWindow)Application.OpenForms["CallWindow"]) != null);
            ((Button)prompt.Controls.Find("btn_Decline", true)[0]).PerformClick();
            // Declining sends Bob the declined tag and notes the refusal in Alice's chat.
            WaitAtBob("|GARREREX-RESPONSE-DECLINEDCALL|");
            Assert.Contains("bob declined.", window.originalMessage);

            FromPeer(Alice, request);
            Peer.WaitFor(() => (prompt = (CallWindow)Application.OpenForms["CallWindow"]) != null);
            // Invokes the no-answer timer's Tick handler directly through reflection, with a null
            // sender and EventArgs.Empty matching its parameters, in place of waiting for the
            // timeout.
            typeof(CallWindow).GetMethod("timer_NoAnswer_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(prompt, new object[] { null, EventArgs.Empty });
            WaitAtBob("|GARREREX-RESPONSE-NOANSWERCALL|");
            Assert.Contains("Missed call from bob.", window.originalMessage);
            // Running out of time also closes the prompt.
            Assert.Null(Application.OpenForms["CallWindow"]);
        }

        [Fact]
        public void DeclinedCallShowsTheLineAndResetsCall()
        {
            Button call = Find<Button>("button6");
            // Alice starts the call: button6 switches to End Call, and Bob then receives the
            // request tag.
            call.PerformClick();
            Assert.Equal("End Call", call.Text);
            WaitAtBob("|GARREREX-REQUESTCALL|");
            FromPeer(Alice, "|GARREREX-RESPONSE-DECLINEDCALL|http://127.0.0.1/video?me=bob&you=alice&key=k");
            // Bob's decline adds a line naming him and resets button6 to Call.
            Peer.WaitFor(() => window.originalMessage.Contains("declined"));
            Assert.Contains("Call to bob declined.", window.originalMessage);
            Assert.Equal("Call", call.Text);
        }

        [Fact]
        public void EndCallReportsTheDuration()
        {
            Button call = Find<Button>("button6");
            call.PerformClick();
            WaitAtBob("|GARREREX-REQUESTCALL|");
            FromPeer(Alice, "|GARREREX-RESPONSECALL|http://127.0.0.1/video?me=bob&you=alice&key=k");
            // Panel1 of splitContainer1 expands once Bob's acceptance arrives; waiting on it
            // ensures the call is under way before it is ended.
            Peer.WaitFor(() => !Find<SplitContainer>("splitContainer1").Panel1Collapsed);
            call.PerformClick();
            // The end message gives the duration as two colon-separated numbers, for example
            // |GARREREX-CALLENDED1|0:03. A three-part value such as 0:00:03 would not match.
            Assert.Matches(@"^\|GARREREX-CALLENDED1\|\d+:\d+$", WaitAtBob("|GARREREX-CALLENDED1|").Body);
        }

        [Fact]
        public void VideoChatTextGoesBothWays()
        {
            Find<Button>("button6").PerformClick();
            FromPeer(Alice, "|GARREREX-RESPONSECALL|http://127.0.0.1/video?me=bob&you=alice&key=k");
            // pnl_video becomes visible once the accepted call is in place.
            Peer.WaitFor(() => Find<Panel>("pnl_video").Visible);
            Find<TextBox>("video_OutgoingTextBox").Text = "can you see me";
            // button11 sends the video box's text with the |VIDEO_MESSAGE| tag in front.
            Find<Button>("button11").PerformClick();
            Assert.Equal("|VIDEO_MESSAGE|can you see me", WaitAtBob("|VIDEO_MESSAGE|").Body);

            FromPeer(Alice, "|VIDEO_MESSAGE|yes I can");
            // Incoming video text appears without its tag in video_lastMessage and is also kept in
            // video_originalMessage.
            Peer.WaitFor(() => window.video_lastMessage == "yes I can");
            Assert.Contains("yes I can", window.video_originalMessage);
        }

        [Fact]
        public void StatusBarShowsWhenThePeerGoesOffline()
        {
            ToolStripItem status = Find<StatusStrip>("statusStrip1").Items["StatusBarPanel1"];
            Assert.True(Find<Button>("button6").Enabled);
            // Closing Bob's client ends his session. Alice's window then reports it in the status
            // bar and disables the call button.
            bob.Close();
            Peer.WaitFor(() => status.Text == "Bob is offline.");
            Assert.False(Find<Button>("button6").Enabled);
        }

        [Fact]
        public void GenderButtonsToggleTogether()
        {
            Button female = Find<Button>("button4");
            Button male = Find<Button>("button5");
            Button videoMale = Find<Button>("button12");
            Button videoFemale = Find<Button>("button13");
            Find<SplitContainer>("splitContainer1").Panel1Collapsed = false;
            male.PerformClick();
            // Assert.Same checks reference identity, so each button must hold the very image
            // object that XmppImages returns. The video pair mirrors the chat pair after every
            // click.
            Assert.Same(XmppImages.m_active, male.BackgroundImage);
            Assert.Same(XmppImages.f_normal, female.BackgroundImage);
            Assert.Same(XmppImages.m_active, videoMale.BackgroundImage);
            Assert.Same(XmppImages.f_normal, videoFemale.BackgroundImage);
            Assert.Equal("male", window.strFemaleMale);
            videoFemale.PerformClick();
            Assert.Same(XmppImages.f_active, female.BackgroundImage);
            Assert.Same(XmppImages.m_normal, male.BackgroundImage);
            Assert.Same(XmppImages.f_active, videoFemale.BackgroundImage);
            Assert.Equal("female", window.strFemaleMale);
            // Female is already active here, yet clicking it switches back to male: pressing the
            // active button toggles the choice instead of keeping it.
            female.PerformClick();
            Assert.Same(XmppImages.m_active, male.BackgroundImage);
            Assert.Same(XmppImages.m_active, videoMale.BackgroundImage);
            Assert.Equal("male", window.strFemaleMale);
        }

        [Fact]
        public void WindowOnAContactOutsideTheRosterIsSetUp()
        {
            // Starts closing message boxes as they appear so that none can block the test;
            // messageBox staying null then shows that no box came up.
            CloseMessageBoxes();
            // Built from a bare JID rather than a roster item; the window must still set itself
            // up.
            using (MessageWindow stranger = new MessageWindow(new JID("carol@chatserver.example")))
            {
                stranger.Show();
                Assert.Null(messageBox);
                // The source-language list must hold 71 entries, and the header must name the JID.
                Assert.Equal(71, ((ComboBox)stranger.Controls.Find("comboSourceLang", true)[0]).Items.Count);
                Assert.Equal("Chatting with carol@chatserver.example", stranger.Controls.Find("ChattingWith", true)[0].Text);
            }
        }

        [Fact]
        public void CompactViewButtonIsAddedOnlyInCompactView()
        {
            // The main test window was opened without compact view, so its ActiveMenu has no
            // items.
            Assert.Equal(0, ActiveButtons.Controls.ActiveMenu.GetInstance(window).Items.Count);
            // Switches compact view on in Preferences.xml before the second window is built.
            new Preferences().SetXmlContents("CompactView", "true");
            RosterItem bobItem;
            // Bob's roster item is fetched again to build a second window on the same contact.
            XmppGlobal.Roster.TryGetValue(new JID("bob@chatserver.example"), out bobItem);
            using (MessageWindow compact = new MessageWindow(bobItem))
            {
                compact.Show();
                ActiveButtons.Controls.IActiveMenu menu = ActiveButtons.Controls.ActiveMenu.GetInstance(compact);
                Assert.Equal(1, menu.Items.Count);
                // A Foreground form is shown so the test can check that leaving compact view
                // closes it.
                new Foreground().Show();
                // Single throws unless exactly one ActiveButton is among the window's direct
                // controls. Clicking it turns compact view off, removes the menu item and hides
                // both message windows.
                compact.Controls.OfType<ActiveButtons.Controls.ActiveButton>().Single().PerformClick();
                Assert.False(Preferences.CompactView);
                Assert.Equal(0, menu.Items.Count);
                Assert.False(compact.Visible);
                Assert.False(window.Visible);
                Assert.Null(Application.OpenForms["Foreground"]);
            }
        }
    }
}
