using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using NorveNex.GuiControls;
using Xunit;

namespace NorveNex.Tests
{
    public class PreferencesWindowTests
    {
        [Fact]
        public void ListsTheDevicesAndOkSavesEveryValue()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "003_NorveNexGuiControls", "Preferences.xml"),
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Preferences.xml"), true);
            PreferencesWindow window = new PreferencesWindow();
            window.Show();
            Application.DoEvents();
            ComboBox mic = (ComboBox)window.Controls.Find("comboTurnMicOn", true)[0];
            ComboBox video = (ComboBox)window.Controls.Find("comboVideo", true)[0];
            Assert.Equal(new object[] { "Primary Sound Capture Driver" }, mic.Items.Cast<object>());
            Assert.Equal(new object[] { "None", "Stand-in Camera" }, video.Items.Cast<object>());
            video.SelectedIndex = 1;
            Peer.WaitFor(() => ((PictureBox)window.Controls.Find("imgVideo", true)[0]).Image != null);

            ((ComboBox)window.Controls.Find("comboSourceLang", true)[0]).SelectedIndex = 9;
            ((RadioButton)window.Controls.Find("radioButton1", true)[0]).Checked = true;
            ((Button)window.Controls.Find("OK_Button", true)[0]).PerformClick();

            Assert.True(window.IsDisposed);
            XmlDocument saved = new XmlDocument();
            saved.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Preferences.xml"));
            Assert.Equal("Primary Sound Capture Driver", saved.DocumentElement["TurnOnMic"].InnerText);
            Assert.Equal(0, Preferences.TurnOnMic_index);
            Assert.Equal("German", Preferences.Lang);
            Assert.Equal(9, Preferences.Lang_index);
            Assert.Equal("true", Preferences.LangAutoDetect);
        }

        [Fact]
        public void TestMicRecognisesAndPlayReadsItBack()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "003_NorveNexGuiControls", "Preferences.xml"),
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Preferences.xml"), true);
            Environment.SetEnvironmentVariable("NORVENEX_MIC_WAV", SpeechRecorder.SpokenSentence());
            using (PreferencesWindow window = new PreferencesWindow())
            {
                window.Show();
                Application.DoEvents();
                Button mic = (Button)window.Controls.Find("button1", true)[0];
                RichTextBox text = (RichTextBox)window.Controls.Find("RichTextBox1", true)[0];
                text.Text = "";
                mic.PerformClick();
                System.Threading.Thread.Sleep(3500);
                mic.PerformClick();
                Peer.WaitFor(() => text.Text.Trim().Length > 0);
                Assert.DoesNotContain("recognize", text.Text);

                ((Button)window.Controls.Find("button3", true)[0]).PerformClick();
                Assert.Equal("/speak?lang=en_f&text=" + System.Web.HttpUtility.UrlEncode(text.Text), SpeechRecorder.Last());
            }
        }
    }
}
