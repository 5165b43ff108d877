/*
 * Tests PreferencesWindow by showing it, pumping messages, finding controls by name and driving
 * them, then checking the saved Preferences.xml, the static Preferences values and the request
 * paths held in SpeechRecorder.Requests. The constructor runs before each test: it puts a fresh
 * Preferences.xml beside the test binaries, sets NORVENEX_MIC_WAV and clears the recorded
 * requests. Dispose then clears SpeechRecorder.Refuse. Peer.WaitFor waits on conditions that work
 * outside the test thread makes true, and Thread.Sleep spaces mic clicks so recordings have time
 * to run.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using NorveNex.GuiControls;
using Xunit;

namespace NorveNex.Tests
{
    public class PreferencesWindowTests : IDisposable
    {
        public PreferencesWindowTests()
        {
            // Overwriting is allowed, so each test starts from the same file even after an earlier
            // OK click or SetXmlContents call has changed it.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "NorveNex.GuiControls", "Preferences.xml"),
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Preferences.xml"), true);
            // Set before any window is built, to the value SpeechRecorder.SpokenSentence()
            // returns.
            Environment.SetEnvironmentVariable("NORVENEX_MIC_WAV", SpeechRecorder.SpokenSentence());
            SpeechRecorder.Requests.Clear();
        }

        public void Dispose()
        {
            // Only the speech-service test sets Refuse; clearing it here keeps later tests from
            // having their requests refused.
            SpeechRecorder.Refuse = null;
        }

        private static T Find<T>(Form window, string name) where T : Control
        {
            // Searches child controls recursively and casts the first match, so a missing name
            // throws IndexOutOfRangeException and a wrong type throws InvalidCastException.
            return (T)window.Controls.Find(name, true)[0];
        }

        private static int Recordings()
        {
            // Locking the list keeps the count consistent while requests are added; only paths
            // starting with /incrementasr are counted as recordings.
            lock (SpeechRecorder.Requests)
            {
                return SpeechRecorder.Requests.Count(r => r.StartsWith("/incrementasr"));
            }
        }

        [Fact]
        public void ListsTheDevicesAndOkSavesEveryValue()
        {
            PreferencesWindow window = new PreferencesWindow();
            window.Show();
            // Lets the messages queued by Show run before controls are inspected.
            Application.DoEvents();
            ComboBox mic = (ComboBox)window.Controls.Find("comboTurnMicOn", true)[0];
            ComboBox video = (ComboBox)window.Controls.Find("comboVideo", true)[0];
            Assert.Equal(new object[] { "Primary Sound Capture Driver" }, mic.Items.Cast<object>());
            Assert.Equal(new object[] { "None", "Stand-in Camera" }, video.Items.Cast<object>());
            video.SelectedIndex = 1;
            // Choosing the second entry must make imgVideo show an image.
            Peer.WaitFor(() => ((PictureBox)window.Controls.Find("imgVideo", true)[0]).Image != null);
            // A window manager holds the window to its size limits.
            Assert.Equal(window.MaximumSize, window.Size);
            foreach (string name in new[] { "button1", "button3", "radioButton1", "radioButton2", "label3", "imgVideo", "RichTextBox1", "panel4" })
            {
                // Every named control must lie fully inside the client area; the failure message
                // gives the name and both rectangles.
                Assert.True(window.ClientRectangle.Contains(Find<Control>(window, name).Bounds), name + " " + Find<Control>(window, name).Bounds + " outside " + window.ClientRectangle);
            }
            // panel4 must not overlap the area covering both radio buttons.
            Assert.False(Find<Control>(window, "panel4").Bounds.IntersectsWith(Rectangle.Union(Find<Control>(window, "radioButton1").Bounds, Find<Control>(window, "radioButton2").Bounds)));

            ((ComboBox)window.Controls.Find("comboSourceLang", true)[0]).SelectedIndex = 17;
            // Index 17 maps to asrLang "sv_se"; index 9 is saved below as Lang "German".
            Assert.Equal("sv_se", window.asrLang);
            ((ComboBox)window.Controls.Find("comboSourceLang", true)[0]).SelectedIndex = 9;
            ((RadioButton)window.Controls.Find("radioButton1", true)[0]).Checked = true;
            ((Button)window.Controls.Find("OK_Button", true)[0]).PerformClick();

            // OK closes and disposes the window, so no using block is needed; the file is then
            // reloaded from disk.
            Assert.True(window.IsDisposed);
            XmlDocument saved = new XmlDocument();
            saved.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Preferences.xml"));
            Assert.Equal("Primary Sound Capture Driver", saved.DocumentElement["TurnOnMic"].InnerText);
            Assert.Equal(0, Preferences.TurnOnMic_index);
            Assert.Equal("German", Preferences.Lang);
            Assert.Equal(9, Preferences.Lang_index);
            // Checking radioButton1 before OK is what stores "true" here.
            Assert.Equal("true", Preferences.LangAutoDetect);
        }

        [Fact]
        public void TestMicRecognisesAndPlayReadsItBack()
        {
            using (PreferencesWindow window = new PreferencesWindow())
            {
                window.Show();
                Application.DoEvents();
                Button mic = Find<Button>(window, "button1");
                RichTextBox text = Find<RichTextBox>(window, "RichTextBox1");
                // Clearing the box means the wait below can only pass on text produced by this
                // recording.
                text.Text = "";
                mic.PerformClick();
                // The first click starts recording and the second, 3.5 seconds later, stops it.
                Thread.Sleep(3500);
                mic.PerformClick();
                Peer.WaitFor(() => text.Text.Trim().Length > 0);
                Assert.DoesNotContain("recognize", text.Text);

                Find<Button>(window, "button3").PerformClick();
                // Play must send /speak with lang en_f and the recognised text URL-encoded.
                Peer.WaitFor(() => SpeechRecorder.Last() == "/speak?lang=en_f&text=" + System.Web.HttpUtility.UrlEncode(text.Text));
            }
        }

        [Fact]
        public void MicTurnedOffAndOnAgainEndsTheFirstRecording()
        {
            using (PreferencesWindow window = new PreferencesWindow())
            {
                window.Show();
                Application.DoEvents();
                Button mic = Find<Button>(window, "button1");
                mic.PerformClick();
                Thread.Sleep(1500);
                mic.PerformClick();
                // Turning the mic off and straight on again must still finish the first recording,
                // so the count reaches 1 before the second stop makes it 2.
                mic.PerformClick();
                Peer.WaitFor(() => Recordings() == 1);
                Thread.Sleep(2000);
                mic.PerformClick();
                Peer.WaitFor(() => Recordings() == 2);
            }
        }

        [Fact]
        public void ClosingTheDialogEndsItsRecording()
        {
            PreferencesWindow window = new PreferencesWindow();
            window.Show();
            Application.DoEvents();
            Find<Button>(window, "button1").PerformClick();
            Thread.Sleep(1500);
            window.Close();
            // Closing while recording leaves no form named "Foreground" open, yet the recording
            // still completes.
            Assert.Null(Application.OpenForms["Foreground"]);
            Peer.WaitFor(() => Recordings() == 1);
        }

        [Fact]
        public void PlayWithTheSpeechServiceDownLeavesTheDialogUsable()
        {
            SpeechRecorder.Refuse = "/speak";
            using (PreferencesWindow window = new PreferencesWindow())
            {
                window.Show();
                Application.DoEvents();
                Find<RichTextBox>(window, "RichTextBox1").Text = "hello";
                Find<Button>(window, "button3").PerformClick();
                // The request must still be recorded while /speak is refused, and the window must
                // dispose without error.
                Peer.WaitFor(() => SpeechRecorder.Last() == "/speak?lang=en_f&text=hello");
            }
        }

        [Fact]
        public void FailedTestRecordingTurnsTheMicOffAndSaysSo()
        {
            // Written before the window loads; index 3 lies beyond the single device the first
            // test sees listed.
            new Preferences().SetXmlContents("TurnOnMic_index", "3");
            using (PreferencesWindow window = new PreferencesWindow())
            {
                window.Show();
                Application.DoEvents();
                Find<Button>(window, "button1").PerformClick();
                Peer.WaitFor(() => Find<RichTextBox>(window, "RichTextBox1").Text.Contains("ERROR"));
                // After the failed recording the button label returns to "Turn Mic On".
                Assert.Equal("Turn Mic On", Find<Label>(window, "label3").Text);
                Assert.Null(Application.OpenForms["Foreground"]);
            }
        }
    }
}
