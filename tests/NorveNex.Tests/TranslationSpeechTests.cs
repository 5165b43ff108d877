using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using jabber;
using NorveNex.Base;
using NorveNex.GuiControls;
using Xunit;

namespace NorveNex.Tests
{
    public class FacebookChatTests : ChatWindow
    {
        private static readonly JID FbUser = new JID("fbuser@chat.facebook.com");

        public FacebookChatTests() : base("fbpeer", "chat.facebook.com")
        {
            OpenWindow("fbuser", "chat.facebook.com", "fbpeer@chat.facebook.com");
            // The target language is picked by index once the window is open, and both tests below
            // expect Spanish from that choice.
            Find<ComboBox>("comboTargetLang").SelectedIndex = 3;
        }

        [Fact]
        public void EnglishLineArrivesInSpanishAndTranslateButtonDoesTheSame()
        {
            Assert.True(Find<ComboBox>("comboTargetLang").Visible);
            // A typed English line must reach the other side already translated, and button15 must
            // then replace the English in the outgoing box with the same translation.
            Type("the house is big");
            Assert.Equal("La casa es grande", WaitAtBob("La casa").Body);

            Find<TextBox>("OutgoingTextBox").Text = "the house is big";
            Find<Button>("button15").PerformClick();
            Assert.Equal("La casa es grande", Find<TextBox>("OutgoingTextBox").Text);
        }

        [Fact]
        public void IncomingSpanishGetsAnEnglishRow()
        {
            // A Spanish line from the peer keeps its own text in lastMessage and originalMessage,
            // while the English version appears only in transChatStr.
            FromPeer(FbUser, "la casa es grande");
            Peer.WaitFor(() => window.lastMessage == "la casa es grande");
            Assert.Contains("The house is big", window.transChatStr);
            Assert.Contains("la casa es grande", window.originalMessage);
            Assert.DoesNotContain("The house is big", window.originalMessage);
        }
    }

    public class SpeechTests : ChatWindow
    {
        private static readonly JID Alice = new JID("alice@chatserver.example");

        public SpeechTests() : base("bob", "chatserver.example")
        {
            // The request list is cleared before the window opens, so SpeechRecorder.Last() sees
            // only requests made for this window.
            SpeechRecorder.Requests.Clear();
            OpenWindow("alice", "chatserver.example", "bob@chatserver.example");
        }

        [Fact]
        public void DetectionTellsSpanishFromEnglishAndAMissingPairGivesNothing()
        {
            // Detection is checked in both directions, and a translation asked for in French must
            // come back as an empty string.
            Assert.Equal("es", XmppGlobal.GetSourceLang("la casa es grande"));
            Assert.Equal("en", XmppGlobal.GetSourceLang("the house is big"));
            Assert.Equal("", XmppGlobal.GoogleTranslate_FB("the house is big", true, "fr"));
        }

        [Fact]
        public void PlayLastMessageSpeaksItInTheChosenVoice()
        {
            FromPeer(Alice, "Hello there");
            Peer.WaitFor(() => window.lastMessage == "Hello there");
            // button5 is clicked before button3 plays the last message; the recorded request must
            // carry lang=en_m and the form-encoded text, with + standing for the space.
            Find<Button>("button5").PerformClick();
            Find<Button>("button3").PerformClick();
            Assert.Equal("/speak?lang=en_m&text=Hello+there", SpeechRecorder.Last());
        }

        [Fact]
        public void ArabicSpeechIsSavedAsTheMp3ThatIsPlayed()
        {
            FromPeer(Alice, "Hello there");
            Peer.WaitFor(() => window.lastMessage == "Hello there");
            // After the stored language index is changed, playback must leave exactly one mp3 with
            // an all-digit name in the startup folder, because Single fails on none or several;
            // its first bytes are then checked.
            new Preferences().SetXmlContents("Lang_index", "24");
            Find<Button>("button3").PerformClick();
            string mp3 = Directory.GetFiles(Application.StartupPath, "*.mp3").Single(f => Path.GetFileNameWithoutExtension(f).All(char.IsDigit));
            byte[] head = File.ReadAllBytes(mp3).Take(3).ToArray();
            Assert.True(head.SequenceEqual(new byte[] { 0x49, 0x44, 0x33 }) || head[0] == 0xFF, "not MP3: " + mp3);
        }

        [Fact]
        public void MicButtonPutsRecognisedWordsIntoTheTextBox()
        {
            // NORVENEX_MIC_WAV points at the file SpokenSentence makes; the first click must open
            // the Foreground form, 3.5 seconds pass, and the second click must close it before the
            // text box fills.
            Environment.SetEnvironmentVariable("NORVENEX_MIC_WAV", SpeechRecorder.SpokenSentence());
            Button mic = Find<Button>("button1");
            mic.PerformClick();
            Assert.NotNull(Application.OpenForms["Foreground"]);
            Thread.Sleep(3500);
            mic.PerformClick();
            Assert.Null(Application.OpenForms["Foreground"]);
            Peer.WaitFor(() => Find<TextBox>("OutgoingTextBox").Text.Trim().Length > 0);
        }

        [Fact]
        public void RecognisedWordsArriveWhenTheUsageCounterIsDown()
        {
            Environment.SetEnvironmentVariable("NORVENEX_MIC_WAV", SpeechRecorder.SpokenSentence());
            // Requests to the usage counter now get a 503, yet the recognised words must still
            // arrive and richTextBox2 must not contain recognize.
            SpeechRecorder.Refuse = "/incrementasr";
            Button mic = Find<Button>("button1");
            mic.PerformClick();
            Thread.Sleep(3500);
            mic.PerformClick();
            Peer.WaitFor(() => Find<TextBox>("OutgoingTextBox").Text.Trim().Length > 0);
            Assert.DoesNotContain("recognize", Find<RichTextBox>("richTextBox2").Text);
        }
    }

    /// <summary>
    /// The saved microphone is a fourth capture device, which this machine does not have.
    /// </summary>
    public class MissingMicTests : ChatWindow
    {
        public MissingMicTests() : base("bob", "chatserver.example")
        {
            // The microphone index is saved before OpenWindow, so the window starts with it
            // already in place.
            new Preferences().SetXmlContents("TurnOnMic_index", "3");
            OpenWindow("alice", "chatserver.example", "bob@chatserver.example");
        }

        [Fact]
        public void LanguageFollowsTheLanguageIndexNotTheMicIndex()
        {
            Assert.Equal("Translation language set to en", Find<Label>("label1").Text);
            // Clearing UserLanguage and then setting LangChange, or calling PageActive, must each
            // restore en from the language index despite the saved microphone index.
            XmppGlobal.UserLanguage = "";
            window.LangChange = true;
            Assert.Equal("en", XmppGlobal.UserLanguage);
            XmppGlobal.UserLanguage = "";
            window.PageActive();
            Assert.Equal("en", XmppGlobal.UserLanguage);
        }

        [Fact]
        public void FailedRecordingTurnsTheMicOffAndSaysSo()
        {
            // One click on the missing device must end in a message box captioned GarreRex
            // Messenger, with the normal mic image back on the button and no Foreground form open.
            CloseMessageBoxes();
            Button mic = Find<Button>("button1");
            mic.PerformClick();
            Peer.WaitFor(() => messageBox == "GarreRex Messenger");
            Assert.Same(XmppImages.mic1_normal, mic.BackgroundImage);
            Assert.Null(Application.OpenForms["Foreground"]);
        }
    }
}
