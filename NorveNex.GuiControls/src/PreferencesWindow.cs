/*
 * Runs a preferences dialog that picks a sound capture device, a video device and a source
 * language, tests the microphone by streaming captured audio to a dictation service, reads the
 * recognised text aloud, and saves the choices. Load fills the lists from the installed devices
 * and the hidden combotemp list, restores the saved values from Preferences, and calls TurnMic to
 * build the DirectSound capture buffer that the recording worker later reads. The language lists
 * are parallel by position: item i of comboSourceLang, langListGoogle[i] and, for i below 22,
 * langListNuance[i] describe the same language. A recording is switched through button1_Click,
 * whether from the button, Ctrl+R, the overlay's endMic event, a failed worker or closing the
 * dialog; each call flips vFlag with the overlay and IsReady with the worker thread. TurnMic must
 * have run before a recording starts, because the worker uses the buffer, event and sizes it sets.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Net;
using System.Media;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;
using DirectX.Capture;
using ImageComboBox;
using jabber;
using jabber.connection;
using jabber.protocol.client;
using jabber.protocol.iq;
using jabber.protocol.x;
using System.Diagnostics;
using NorveNex.Base;

namespace NorveNex.GuiControls
{
    public partial class PreferencesWindow : Form
    {
        /// <summary>
        /// Started when a test recording begins in button1_Click and stopped when it ends, either
        /// there or in endMic.
        /// </summary>
        private Stopwatch callWatch1;
        /// <summary>
        /// True while the Foreground overlay is up; it flips on every button1_Click, as IsReady
        /// does inside TurnOnMic, so the two stay in step.
        /// </summary>
        private bool vFlag;
        private DirectX.Capture.Capture capture;
        /// <summary>
        /// Rebuilt in Load and in each TurnMic call. Load adds the device descriptions to
        /// comboTurnMicOn in this collection's order, so a combo index is also a device index for
        /// TurnMic.
        /// </summary>
        public CaptureDevicesCollection cdc;
        /// <summary>
        /// The worker started by the latest TurnOnMic call. A worker keeps recording only while it
        /// is still the thread stored here.
        /// </summary>
        public Thread t;
        /// <summary>
        /// True while a test recording is on. TurnOnMic flips it, the worker loop reads it to know
        /// when to stop, and OnFormClosed reads it to stop a recording left running.
        /// </summary>
        public bool IsReady;
        /// <summary>
        /// Size of the whole capture ring in bytes; with the format TurnMic sets this is 8 × 4096 ×
        /// 2 = 65536.
        /// </summary>
        public int _dwCaptureBufferSize;
        /// <summary>
        /// Bytes the worker reads after each notification, half the ring: 8 × 4096 = 32768.
        /// </summary>
        public int _dwOutputBufferSize;
        /// <summary>
        /// Base chunk size from which both buffer sizes are derived; 4096 for the 16 kHz mono
        /// format.
        /// </summary>
        public int _dwNotifySize;
        /// <summary>
        /// Also serves as the lock that keeps two recording workers from using the buffer at once.
        /// </summary>
        public CaptureBuffer _dwCapBuffer;
        public SecondaryBuffer[] _dwDevBuffers;
        public Microsoft.DirectX.DirectSound.Capture cap;
        public CaptureBufferDescription capDesc;
        /// <summary>
        /// Signalled by both notification positions set in TurnMic, so each WaitOne in the worker
        /// returns once one half of the ring has been filled.
        /// </summary>
        public AutoResetEvent _resetEvent;
        /// <summary>
        /// Sent as the Accept-Language header of the dictation request. It is set only for language
        /// indexes below 22; for later entries it keeps its previous value and button1 is disabled
        /// instead.
        /// </summary>
        public string asrLang;
        /// <summary>
        /// Bound to imgVideo in Load; comboVideo starts and stops it.
        /// </summary>
        private WebCam webcam;

        /// <summary>
        /// Lists the video input devices whose names fill comboVideo after its "None" entry.
        /// </summary>
        private Filters filters = new Filters();
        private Color gradient_color1 = Color.FromArgb(214, 230, 255);
        private Color gradient_color2 = Color.FromArgb(186, 213, 249);
        private MessageType message_type = MessageType.chat;
        public RichTextBox origChatText = new RichTextBox();
        public RichTextBox transChatText = new RichTextBox();
        public RichTextBox allChatText = new RichTextBox();
        public string originalMessage = string.Empty;
        public string transChatStr = string.Empty;
        public string allChatStr = string.Empty;

        /// <summary>
        /// Recognition codes for the first 22 combotemp entries, in the same order; position 1, "UK
        /// English", maps to "en_gb".
        /// </summary>
        public string[] langListNuance = { "en_us", "en_gb", "en_au", "es_us", "es_mx","es_es","fr_fr","fr_ca","it_it","de_de","cn_ma","zh_hk","cn_ma","ko_kr","ja_jp", "nl_nl", "no_no", "sv_se", "da_DK","pl_PL","pt_PT","ru_RU"};
        /// <summary>
        /// One code for each of the 71 combotemp entries, in the same order; position 9, "German",
        /// gives "de" and position 70, "Yiddish", gives "yi". The chosen code becomes
        /// XmppGlobal.UserLanguage and selects the speech service in TTS.
        /// </summary>
        public string[] langListGoogle = { "en", "en", "en", "es", "es","es","fr","fr","it","de","zh-CN","zh-CN","zh-CN","ko","ja","nl", "no", "sv", "da", "pl", "pt","ru","af","sq","ar","hy","az","eu","be","bn","bg","ca","hr","cs","et","tl","fi","gl","ka","el","gu","ht","iw","hi","hu","is","id","ga","kn","la","lv","lt","mk","ms","mt","fa","ro","sr","sk","sl","sw","ta","tt","te","th","tr","uk","ur","vi","cy","yi"};

        public string lastMessage = "";
        /// <summary>
        /// Passed to TTS as the gender; only "male" picks the first voice, so the empty default
        /// gets the other one.
        /// </summary>
        public string strFemaleMale = string.Empty;

        public bool lang = true;

        /// <summary>
        /// Used only to write the settings in OK_Button_Click; the saved values are read back
        /// through the static Preferences members.
        /// </summary>
        private Preferences objPref = new Preferences();

        private jabber.JID foreign_jid;
        private string thread_id;

        /// <summary>
        /// The title set here replaces the one from the designer. Any exception from
        /// InitializeComponent or from the icon lookup is swallowed, so the window is created
        /// regardless.
        /// </summary>
        public PreferencesWindow()
        {
            try
            {
                InitializeComponent();
                this.Icon = XmppImages.UltimateIco;
                this.Text = "GarreRex Messenger - Preference Window";
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Fills the device and language lists, restores the saved choices and prepares the capture
        /// buffer. The whole body sits in one catch, so an exception at any step silently skips
        /// every step after it.
        /// </summary>
        private void PreferencesWindow_Load(object sender, EventArgs e)
        {
            try
            {
                // The window is scaled with its font before Load, but under Mono its fixed size
                // limits are not; they take the scaled size so that it stays fixed and whole.
                this.MinimumSize = this.MaximumSize = this.Size;
                // The webcam is bound to imgVideo before comboVideo is filled, because setting its
                // SelectedIndex below fires comboVideo_SelectedIndexChanged, which calls
                // webcam.Stop.
                webcam = new WebCam();
                webcam.InitializeWebCam(ref this.imgVideo);

                cdc = new CaptureDevicesCollection();
                for (int i = 0; i < cdc.Count; i++)
                {
                    comboTurnMicOn.Items.Add(cdc[i].Description);
                }

                if (capture != null)
                {
                    Filter preferred = capture.VideoDevice;
                }

                // "None" sits at index 0, so video device i lands at index i + 1. Selecting index
                // 0 fires the change handler, which stops the webcam.
                comboVideo.Items.Clear();
                comboVideo.Items.Add("None");
                for (int i = 0; i < filters.VideoInputDevices.Count; i++)
                {
                    Filter f = filters.VideoInputDevices[i];
                    comboVideo.Items.Add(f.Name);
                }
                comboVideo.SelectedIndex = 0;

                // Builds one flag image per language in combotemp order, so image i belongs to
                // item i. The resource name is the language text with spaces turned into
                // underscores: "US English" looks up "US_English".
                ImageList m_ilItems = new ImageList();
                String lang_selected;
                Image img;
                ImageComboBoxItem m_iciItem;
                for (int i = 0; i < (this.combotemp.Items.Count); i++)
                {
                    lang_selected = this.combotemp.Items[i].ToString();
                    img = (Bitmap)(NorveNex.GuiControls.Properties.Resources.ResourceManager.GetObject(lang_selected.Trim().Replace(" ", "_")));
                    m_iciItem = new ImageComboBoxItem(i, lang_selected, 0);
                    m_ilItems.Images.Add(img);
                    comboSourceLang.ComboBoxAddItem(m_iciItem);
                }
                // The image list is attached only after every item and image has been added.
                comboSourceLang.ImageList = m_ilItems;

                // Lang_index must lie between 0 and 70. Setting it raises
                // comboSourceLang_SelectedIndexChanged, which also sets UserLanguage, label1 and
                // asrLang.
                comboSourceLang.SelectedIndex = Preferences.Lang_index;
                comboTurnMicOn.SelectedIndex = Preferences.TurnOnMic_index;
                // For example, Lang_index 5 ("Euro Spanish") gives "es" here and "es_es" for
                // asrLang below.
                XmppGlobal.UserLanguage = langListGoogle[Preferences.Lang_index];
                this.label1.Text = "Translation language set to " + XmppGlobal.UserLanguage;
                if (Preferences.Lang_index < 22)
                {
                    asrLang = langListNuance[Preferences.Lang_index];
                }

                // TurnMic builds the capture buffer for the saved device; index 0 also records the
                // name "Primary Sound Capture Driver" in Preferences. An index with no matching
                // device makes the cdc indexer throw, which ends Load before the auto-detect
                // setup.
                int index = Preferences.TurnOnMic_index;
                if (index == 0)
                {
                    TurnMic(index);
                    Preferences.TurnOnMic = "Primary Sound Capture Driver";
                }
                else
                {
                    TurnMic(index);
                }

                // For index 0 the stored language name is reset to "US English"; Language_Select
                // itself only uses the index.
                int langIndex = Preferences.Lang_index;
                if (langIndex == 0) { Preferences.Lang = "US English"; Language_Select(Preferences.Lang, langIndex); }
                else { Language_Select(Preferences.Lang, langIndex); }



                // Both selections are applied again after TurnMic and Language_Select have run.
                comboTurnMicOn.SelectedIndex = Preferences.TurnOnMic_index;
                comboSourceLang.SelectedIndex = Preferences.Lang_index;

                // LangAutoDetect is compared with the lower-case string that OK_Button_Click
                // writes. With auto-detect on, the language combo and the record button are
                // disabled; with it off they are enabled and the language is applied as in
                // comboSourceLang_SelectedIndexChanged.
                if (Preferences.LangAutoDetect == "true")
                {
                    this.radioButton1.Checked = true;
                    this.radioButton2.Checked = false;
                    comboSourceLang.Enabled = false;
                    button1.Enabled = false;
                }
                else
                {
                    this.radioButton2.Checked = true;
                    this.radioButton1.Checked = false;
                    button1.Enabled = true;
                    comboSourceLang.Enabled = true;
                    XmppGlobal.UserLanguage = langListGoogle[comboSourceLang.SelectedIndex];
                    this.label1.Text = "Translation language set to " + XmppGlobal.UserLanguage;
                    if (comboSourceLang.SelectedIndex < 22)
                    {
                        asrLang = langListNuance[comboSourceLang.SelectedIndex];
                        button1.Enabled = true;
                    }
                    else
                    {
                        button1.Enabled = false;
                    }
                    // The icons return to their resting images, which the hover handlers compare
                    // against.
                    button1.Image = XmppImages.mic1_normal;
                    button3.Image = XmppImages.play_normal;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Both radio buttons are children of the form, so checking either one unchecks the other
        /// and this handler runs on every switch. It decides by radioButton1, the "on" choice.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton1.Checked == true)
            {
                comboSourceLang.Enabled = false;
                button1.Enabled = false;
            }
            else
            {
                button1.Enabled = true;
                comboSourceLang.Enabled = true;
                // With auto-detect off, the selected language takes effect at once: index 22,
                // "Afrikaans", sets "af" and disables recording, because langListNuance has no
                // entry there.
                XmppGlobal.UserLanguage = langListGoogle[comboSourceLang.SelectedIndex];
                this.label1.Text = "Translation language set to " + XmppGlobal.UserLanguage;
                if (comboSourceLang.SelectedIndex < 22)
                {
                    asrLang = langListNuance[comboSourceLang.SelectedIndex];
                    button1.Enabled = true;
                }
                else
                {
                    button1.Enabled = false;
                }
            }
        }

        #region "Button Events (Mouse Click)"

        /// <summary>
        /// Toggles a test recording. The first branch shows the overlay and starts timing, the
        /// second closes it, and both then call TurnOnMic, which flips IsReady. The method is also
        /// called with null arguments by the worker, OnFormClosed and Ctrl+R.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (vFlag == false)
                {
                    timer1.Start();
                    callWatch1 = new Stopwatch(); callWatch1.Start(); vFlag = true;
                    Foreground objfm = new Foreground();

                    // Centres the overlay on this dialog: for a 552-pixel-wide dialog and a
                    // 300-pixel-wide overlay, 552 / 2 − 300 / 2 = 126 is added to this dialog's X.
                    int formPosVer = this.Height / 2 - objfm.Height / 2;
                    int formPosHor = this.Width / 2 - objfm.Width / 2;
                    objfm.SuspendLayout();
                    objfm.Location = new System.Drawing.Point(this.Location.X + formPosHor, this.Location.Y + formPosVer);
                    // The overlay's flag is the larger image variant, named like the combo flag
                    // with "76x76" appended, for example "US_English76x76".
                    objfm.flagimage = (Bitmap)(NorveNex.GuiControls.Properties.Resources.ResourceManager.GetObject(comboSourceLang.SelectedItem.ToString().Trim().Replace(" ", "_") + "76x76"));
                    objfm.PerformLayout();
                    // As an owned form the overlay stays in front of this dialog. MicOffUpdated
                    // lets the overlay end the recording through endMic.
                    objfm.Owner = this;
                    objfm.MicOffUpdated += endMic;
                    objfm.Show();
                }
                else
                {
                    timer1.Stop();
                    callWatch1.Stop();
                    // Closes the first open form whose Name is "Foreground", then stops looking.
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.Name == "Foreground")
                        {
                            frm.Close();
                            break;
                        }
                    }
                    vFlag = false;
                }
                TurnOnMic(button1);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Text, language and gender are read here on the UI thread, so the worker touches no
        /// control.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // The speech is fetched on a worker thread, so a service that is slow or unreachable
            // neither holds the dialog nor throws out of the click.
            string text = RichTextBox1.Text;
            string language = XmppGlobal.UserLanguage;
            string gender = strFemaleMale;
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    TTS(text, language, gender);
                }
                catch (Exception)
                {
                }
            });
        }

        /// <summary>
        /// During a recording the image is mic_mute, so the hover look is applied only while the
        /// resting mic image is shown.
        /// </summary>
        private void button1_MouseHover(object sender, EventArgs e)
        {
            if (button1.Image == XmppImages.mic1_normal)
            {
                button1.Cursor = Cursors.Hand;
                button1.BackColor = Color.Transparent;
                button1.Image = XmppImages.mic1_hover;
            }
        }

        /// <summary>
        /// Shows the hover background unless the play button carries its disabled image.
        /// </summary>
        private void button3_MouseHover(object sender, EventArgs e)
        {
            if (button3.Image != XmppImages.play_disable)
            {
                button3.Cursor = Cursors.Hand;
                button3.BackColor = Color.Transparent;
                button3.BackgroundImage = XmppImages.play_hover;
            }
        }

        /// <summary>
        /// Puts back the resting image only if the hover image is the one showing, so a recording's
        /// mic_mute image is left alone.
        /// </summary>
        private void button1_MouseLeave(object sender, EventArgs e)
        {
            if (button1.Image == XmppImages.mic1_hover)
            {
                button1.Cursor = Cursors.Hand;
                button1.Image = XmppImages.mic1_normal;
            }
        }

        /// <summary>
        /// Resets the play image on every leave, whatever it was.
        /// </summary>
        private void button3_MouseLeave(object sender, EventArgs e)
        {
            button3.Cursor = Cursors.Hand;
            button3.Image = XmppImages.play_normal;
        }

        /// <summary>
        /// Saves the choices and tells the main window. If any combo has no selection, SelectedItem
        /// is null and ToString throws; the catch then shows the message and the dialog stays open
        /// with nothing after the failing write saved.
        /// </summary>
        private void OK_Button_Click(object sender, System.EventArgs e)
        {
            try
            {
                
                    // The device name and index go to the Preferences XML. AppSettings is read-only
                    // at run time, so they are not written there.
                    objPref.SetXmlContents("TurnOnMic", comboTurnMicOn.SelectedItem.ToString());
                    // Indexes are saved as strings; Load reads them back through
                    // Preferences.TurnOnMic_index and Preferences.Lang_index.
                    objPref.SetXmlContents("TurnOnMic_index", comboTurnMicOn.SelectedIndex.ToString());

                    // The stored Lang value is whatever the selected item's ToString returns.
                    objPref.SetXmlContents("Lang", comboSourceLang.SelectedItem.ToString());
                    objPref.SetXmlContents("Lang_index", comboSourceLang.SelectedIndex.ToString());

                    // Written as "true" or "false" in lower case, the exact form Load compares
                    // with "true".
                    objPref.SetXmlContents("LangAutoDetect", radioButton1.Checked.ToString().ToLower());

                    // Sends RF_ActivePage to the main window of this process. The receiver must
                    // handle that message number.
                    Process curProcess = Process.GetCurrentProcess();
                    // SendMessage waits until the main window has handled the message; its return
                    // value is ignored.
                    SendMessage(curProcess.MainWindowHandle, RF_ActivePage, IntPtr.Zero, IntPtr.Zero);
                

                // Closing runs OnFormClosed, which stops a recording that is still on.
                this.Close();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Hover and leave handlers for OK and Cancel only swap the background image between its
        /// hover and normal form.
        /// </summary>
        private void OK_Button_MouseHover(object sender, EventArgs e)
        {
            OK_Button.Cursor = Cursors.Hand;
            OK_Button.BackgroundImage = XmppImages.ok_hover;
        }

        private void OK_Button_MouseLeave(object sender, EventArgs e)
        {
            OK_Button.Cursor = Cursors.Hand;
            OK_Button.BackgroundImage = XmppImages.ok_normal;
        }

        /// <summary>
        /// Closes without writing anything. A language picked in the combo has already been applied
        /// to XmppGlobal.UserLanguage by its change handler and stays in effect.
        /// </summary>
        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Cancel_Button_MouseHover(object sender, EventArgs e)
        {
            Cancel_Button.Cursor = Cursors.Hand;
            Cancel_Button.BackgroundImage = XmppImages.Cancel_hover;
        }

        private void Cancel_Button_MouseLeave(object sender, EventArgs e)
        {
            Cancel_Button.Cursor = Cursors.Hand;
            Cancel_Button.BackgroundImage = XmppImages.Cancel_normal;
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Ctrl+R toggles the test recording the same way a click on button1 does, and does
            // nothing while that button is disabled. Returning true keeps the key from reaching
            // other controls.
            if (keyData == (Keys.Control | Keys.R))
            {
                if (button1.Enabled)
                {
                    button1_Click(this, EventArgs.Empty);
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Applies the new language at once, without waiting for OK. Recording is allowed only for
        /// the first 22 languages, which have recognition codes; index 14, "Japanese", gives "ja"
        /// and "ja_jp".
        /// </summary>
        private void comboSourceLang_SelectedIndexChanged(object sender, EventArgs e)
        {
            XmppGlobal.UserLanguage = langListGoogle[comboSourceLang.SelectedIndex];
            this.label1.Text = "Translation language set to " + XmppGlobal.UserLanguage;
            if (comboSourceLang.SelectedIndex < 22)
            {
                asrLang = langListNuance[comboSourceLang.SelectedIndex];
                button1.Enabled = true;
            }
            else
            {
                button1.Enabled = false;
            }
        }

        #endregion

        /// <summary>
        /// Win32 SendMessage, used by OK_Button_Click to notify this process's main window.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        public static extern int SendMessage(IntPtr hwnd,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] int Msg, IntPtr wParam,
            IntPtr lParam);
        private const int RF_ActivePage = 111;

        /// <summary>
        /// Any exception from the webcam is swallowed, so a camera that cannot start leaves the
        /// selection in place.
        /// </summary>
        private void comboVideo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is the "None" entry added in Load, so only a real device starts the
                // webcam, and "None" stops it again.
                if (comboVideo.SelectedIndex > 0)
                {
                    webcam.Start();
                }
                else
                {
                    webcam.Stop();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Accepts a server certificate only when there are no SSL policy errors. TurnOnMic adds it
        /// to ServicePointManager, so it applies to every HTTPS request in the process.
        /// </summary>
        public static bool ValidateServerCertificate(
              object sender,
              X509Certificate certificate,
              X509Chain chain,
              SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Downloads spoken audio for text from a service chosen by language code and plays it.
        /// Codes with no branch below, such as "ar", do nothing. It runs on a pool thread started
        /// by button3_Click, which swallows any exception thrown here.
        /// </summary>
        private void TTS(string text, string language, string gender)
        {
            if (text.Length == 0)
                return;
            // Encoded once; every URL below appends this encoded form.
            text = HttpUtility.UrlEncode(text);
            WebClient wc = new WebClient();
            // A null proxy makes WebClient connect directly instead of through the system proxy.
            wc.Proxy = null;
            byte[] speech;


            // English goes to VoiceHubURL with "en_m" for male and "en_f" otherwise.
            if (language == "en")
            {
                if (gender == "male")
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["VoiceHubURL"] + "/speak?lang=en_m&text=" + text);
                else
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["VoiceHubURL"] + "/speak?lang=en_f&text=" + text);
                // SoundPlayer expects WAV data; bytes in another format make Play throw.
                SoundPlayer splayer = new SoundPlayer(new MemoryStream(speech));
                splayer.Play();
            }

            // French
            else if (language == "fr")
            {
                // French, German, Spanish, Italian, Polish, Portuguese and Russian share one
                // Text2WavURL pattern: a language name plus one voice for "male" and another for
                // any other gender value.
                if (gender == "male")
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=French&voice=Bernar&dev_id=YOUR_DEV_ID&text=" + text);
                else
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=French&voice=Florence&dev_id=YOUR_DEV_ID&text=" + text);
                SoundPlayer splayer = new SoundPlayer(new MemoryStream(speech));
                splayer.Play();
            }

            // German
            else if (language == "de")
            {
                if (gender == "male")
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=German&voice=Stefan&dev_id=YOUR_DEV_ID&text=" + text);
                else
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=German&voice=Katrin&dev_id=YOUR_DEV_ID&text=" + text);
                SoundPlayer splayer = new SoundPlayer(new MemoryStream(speech));
                splayer.Play();
            }

            // Spanish  
            else if (language == "es")
            {
                if (gender == "male")
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=SpanishAm&voice=Carlos&dev_id=YOUR_DEV_ID&text=" + text);
                else
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=SpanishAm&voice=Carmen&dev_id=YOUR_DEV_ID&text=" + text);
                SoundPlayer splayer = new SoundPlayer(new MemoryStream(speech));
                splayer.Play();
            }

            // Italian
            else if (language == "it")
            {
                if (gender == "male")
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=Italian&voice=Ludoviko&dev_id=YOUR_DEV_ID&text=" + text);
                else
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=Italian&voice=Paola&dev_id=YOUR_DEV_ID&text=" + text);
                SoundPlayer splayer = new SoundPlayer(new MemoryStream(speech));
                splayer.Play();
            }
            // Polish
            else if (language == "pl")
            {
                if (gender == "male")
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=Polish&voice=Krzysztof&dev_id=YOUR_DEV_ID&text=" + text);
                else
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=Polish&voice=Zosia&dev_id=YOUR_DEV_ID&text=" + text);
                SoundPlayer splayer = new SoundPlayer(new MemoryStream(speech));
                splayer.Play();
            }

            // Portuguese
            else if (language == "pt")
            {
                if (gender == "male")
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=Portuguese&voice=Felipe&dev_id=YOUR_DEV_ID&text=" + text);
                else
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=Portuguese&voice=Fernanda&dev_id=YOUR_DEV_ID&text=" + text);
                SoundPlayer splayer = new SoundPlayer(new MemoryStream(speech));
                splayer.Play();
            }

            // Russian
            else if (language == "ru")
            {
                if (gender == "male")
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=Russian&voice=Dmitri&dev_id=YOUR_DEV_ID&text=" + text);
                else
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=Russian&voice=Olga&dev_id=YOUR_DEV_ID&text=" + text);
                SoundPlayer splayer = new SoundPlayer(new MemoryStream(speech));
                splayer.Play();
            }

            // Chinese
            else if (language == "zh-CN")
            {
                // These branches call the TranslatorURL Speak endpoint. Chinese passes the code
                // unchanged, Korean sends "ko-kr", and the later branches pass their code as is.
                if (gender == "male")
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text +
                        "&language=" + language);
                else
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text +
                        "&language=" + language);
                SoundPlayer splayer = new SoundPlayer(new MemoryStream(speech));
                splayer.Play();
            }

            // Korean
            else if (language == "ko")
            {
                if (gender == "male")
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text +
                        "&language=" + "ko-kr");
                else
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text +
                        "&language=" + "ko-kr");
                SoundPlayer splayer = new SoundPlayer(new MemoryStream(speech));
                splayer.Play();
            }

            // Japanese
            else if (language == "ja")
            {
                // Japanese is fetched from VoiceHubURL with "ja_f".
                if (gender == "male")
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["VoiceHubURL"] + "/speak?lang=ja_f&text=" + text);
                else
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["VoiceHubURL"] + "/speak?lang=ja_f&text=" + text);
                SoundPlayer splayer = new SoundPlayer(new MemoryStream(speech));
                splayer.Play();
            }

            // Dutch
            else if (language == "nl")
            {
                if (gender == "male")
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=" + "nl");
                else
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=" + "nl");
                SoundPlayer splayer = new SoundPlayer(new MemoryStream(speech));
                splayer.Play();
            }

            // norwegian

            else if (language == "no")
            {
                if (gender == "male")
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=" + "no");
                else
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=" + "no");
                SoundPlayer splayer = new SoundPlayer(new MemoryStream(speech));
                splayer.Play();
            }

            //swedish

            else if (language == "sv")
            {
                if (gender == "male")
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=" + "sv");
                else
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=" + "sv");
                SoundPlayer splayer = new SoundPlayer(new MemoryStream(speech));
                splayer.Play();
            }

            //danish

            else if (language == "da")
            {
                if (gender == "male")
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=" + "da");
                else
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=" + "da");
                SoundPlayer splayer = new SoundPlayer(new MemoryStream(speech));
                splayer.Play();
            }
            else if (language == "fi")
            {
                if (gender == "male")
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=" + "fi");
                else
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=" + "fi");
                SoundPlayer splayer = new SoundPlayer(new MemoryStream(speech));
                splayer.Play();
            }
            else if (language == "ca")
            {
                if (gender == "male")
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=" + "ca");
                else
                    speech = wc.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=" + "ca");
                SoundPlayer splayer = new SoundPlayer(new MemoryStream(speech));
                splayer.Play();
            }
        }

        private void OnCaptureComplete(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The getter always returns true. The setter ignores the value and re-applies the saved
        /// microphone and language as Load does, except that index 0 sets Preferences.Lang to an
        /// empty string.
        /// </summary>
        public bool LangChange
        {
            get
            {
                return true;
            }

            set
            {

                int index = Preferences.TurnOnMic_index;
                if (index == 0)
                {
                    TurnMic(index);
                    Preferences.TurnOnMic = "Primary Sound Capture Driver";
                }
                else
                {
                    TurnMic(index);
                }

                int langIndex = Preferences.Lang_index;
                if (langIndex == 0) { Preferences.Lang = ""; Language_Select(Preferences.Lang, langIndex); }
                else { Language_Select(Preferences.Lang, langIndex); }
            }
        }

        /// <summary>
        /// Prepares DirectSound capture for the device at position turnMic, which must be below the
        /// number of capture devices or the indexer throws. It replaces cap, the buffer, the event
        /// and the sizes that the recording worker reads.
        /// </summary>
        public void TurnMic(int turnMic)
        {

            cdc = new CaptureDevicesCollection();
            DeviceInformation dc = cdc[turnMic];
            cap = new Microsoft.DirectX.DirectSound.Capture(dc.DriverGuid);
            // 16 kHz, 16-bit, mono PCM, the format named in the content type of the dictation
            // request.
            WaveFormat objWaveFormat = new WaveFormat();
            objWaveFormat.SamplesPerSecond = 16000;
            objWaveFormat.BitsPerSample = 16;
            objWaveFormat.Channels = 1;
            objWaveFormat.FormatTag = Microsoft.DirectX.DirectSound.WaveFormatTag.Pcm;
            // One channel × 16 / 8 = 2 bytes per frame, so the average rate is 16000 × 2 = 32000
            // bytes per second.
            objWaveFormat.BlockAlign = (short)(objWaveFormat.Channels * (objWaveFormat.BitsPerSample / 8));
            objWaveFormat.AverageBytesPerSecond = objWaveFormat.SamplesPerSecond * objWaveFormat.BlockAlign;

            int numBuffers = 8;
            // 32000 / 16 = 2000 is under 4096, so the chunk is 4096; subtracting 4096 % 2 = 0
            // keeps it whole frames.
            _dwNotifySize = Math.Max(4096, objWaveFormat.AverageBytesPerSecond / 16);
            _dwNotifySize -= _dwNotifySize % objWaveFormat.BlockAlign;
            // Ring of 8 × 4096 × 2 = 65536 bytes, read in halves of 32768 bytes, about 1.02
            // seconds of audio each.
            _dwCaptureBufferSize = numBuffers * _dwNotifySize * 2;
            _dwOutputBufferSize = numBuffers * _dwNotifySize;
            capDesc = new CaptureBufferDescription();
            capDesc.Format = objWaveFormat;
            capDesc.BufferBytes = _dwCaptureBufferSize;
            _dwCapBuffer = new CaptureBuffer(capDesc, cap);
            _resetEvent = new AutoResetEvent(false);
            Notify notify = new Notify(_dwCapBuffer);
            BufferPositionNotify bpn = new BufferPositionNotify();
            CaptureBufferCaps cbc = _dwCapBuffer.Caps;
            // Notifications sit on the last byte of each half, 32767 and 65535 when the buffer has
            // the 65536 bytes requested, and both signal the same event.
            bpn.Offset = cbc.BufferBytes / 2 - 1;
            bpn.EventNotifyHandle = _resetEvent.SafeWaitHandle.DangerousGetHandle();
            BufferPositionNotify bpn2 = new BufferPositionNotify();
            bpn2.Offset = cbc.BufferBytes - 1;
            bpn2.EventNotifyHandle = _resetEvent.SafeWaitHandle.DangerousGetHandle();
            notify.SetNotificationPositions(new BufferPositionNotify[] {
				bpn, bpn2
			});
        }
        /// <summary>
        /// Only index is used: it must lie between 0 and 70, and an out-of-range value is
        /// swallowed, leaving the language, label and asrLang as they were.
        /// </summary>
        public void Language_Select(string Language, int index)
        {
            try
            {
                XmppGlobal.UserLanguage = langListGoogle[index];
                this.label1.Text = "Translation language set to " + XmppGlobal.UserLanguage;
                if (index < 22)
                {
                    asrLang = langListNuance[index];
                    button1.Enabled = true;
                }
                else
                {
                    button1.Enabled = false;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Flips IsReady and builds a new worker on every call, but starts it only when recording
        /// is on. Turning off also replaces t with an unstarted thread, so the old worker stops
        /// both through IsReady and through its thread check.
        /// </summary>
        private void TurnOnMic(Button btn)
        {
            IsReady = !IsReady;
            t = new Thread
                                   (
                                     () =>
                                      {
                                          // Read position in the ring; it alternates between the
                                          // two halves.
                                          int offset = 0;
                                          string responseFromServer = "";
                                          try
                                          {
                                              HttpWebRequest request = (HttpWebRequest)WebRequest.Create(
                                                  ConfigurationSettings.AppSettings["DictationURL"] + "/NMDPAsrCmdServlet/dictation?" +
                                                  "appId=YOUR_NUANCE_APP_ID" +
                                                  "&appKey=YOUR_NUANCE_APP_KEY" +
                                                  "&id=garrerextest");
                                              request.Proxy = null;
                                              ServicePointManager.ServerCertificateValidationCallback +=
                                                  ValidateServerCertificate;
                                              request.Method = "POST";
                                              request.ContentType = "audio/x-wav;codec=pcm;bit=16;rate=16000";
                                              request.Accept = "text/plain";
                                              // Chunked sending lets audio go out while it is
                                              // still being recorded, with no total length known
                                              // in advance.
                                              request.SendChunked = true;
                                              // Tells the dictation service which language to
                                              // recognise, from asrLang.
                                              request.Headers.Add("Accept-Language:" + asrLang);
                                              Stream output;
                                              // A recording turned off and on again within one
                                              // notification waits here until the previous one has
                                              // left its loop and stopped the buffer.
                                              lock (_dwCapBuffer)
                                              {
                                                  output = request.GetRequestStream();
                                                  _dwCapBuffer.Start(true);
                                                  try
                                                  {
                                                      // The loop is checked once per filled half, so after
                                                      // recording is switched off the worker can wait up
                                                      // to one more half, about a second, before it stops.
                                                      while (IsReady && t == Thread.CurrentThread)
                                                      {
                                                          _resetEvent.WaitOne();
                                                          // Reads one half of the ring starting at offset.
                                                          byte[] result = (byte[])_dwCapBuffer.Read(offset, typeof(byte), LockFlag.None, new[] { _dwOutputBufferSize });
                                                          if (result.Length > 0)
                                                          {
                                                              output.Write(result, 0, result.Length);
                                                          }
                                                          // With a half of 32768 and a ring of 65536, offset
                                                          // goes 0, 32768, 0, and so on, matching the two
                                                          // notification points.
                                                          offset = (offset + _dwOutputBufferSize) % _dwCaptureBufferSize;
                                                      }
                                                  }
                                                  finally
                                                  {
                                                      _dwCapBuffer.Stop();
                                                      output.Close();
                                                  }
                                              }
                                              try
                                              {
                                                  // The counter is only told of the use: the recognised
                                                  // text is fetched even when it cannot be reached.
                                                  try
                                                  {
                                                      WebClient c = new WebClient();
                                                      c.DownloadData(ConfigurationSettings.AppSettings["VoiceHubURL"] + "/incrementasr?key=" + HttpUtility.UrlEncode("YOUR_INCREMENT_KEY", Encoding.UTF8));
                                                  }
                                                  catch (Exception)
                                                  {
                                                  }

                                                  // The response is requested only after the upload
                                                  // stream has been closed by the finally above.
                                                  WebResponse response = request.GetResponse();
                                                  // On a status containing "OK", the first line of the
                                                  // body is taken as the recognised text; it replaces
                                                  // RichTextBox1's content, which button3 later reads
                                                  // aloud. Any other status appends a retry message
                                                  // instead.
                                                  if (((HttpWebResponse)response).StatusDescription.Contains("OK"))
                                                  {
                                                      output = response.GetResponseStream();
                                                      StreamReader respStream = new StreamReader(output);
                                                      responseFromServer = respStream.ReadLine();
                                                      respStream.Close();
                                                      MethodInvoker mi = delegate
                                                      {
                                                          this.RichTextBox1.Text = responseFromServer;
                                                          this.RichTextBox1.SelectionStart = RichTextBox1.Text.Length;
                                                          this.RichTextBox1.ScrollToCaret();
                                                      };
                                                      // Controls may only be changed on the UI thread, so
                                                      // each update is posted with BeginInvoke.
                                                      this.BeginInvoke(mi);
                                                      output.Close();
                                                  }
                                                  else
                                                  {
                                                      output = response.GetResponseStream();
                                                      StreamReader reader = new StreamReader(output);
                                                      responseFromServer = reader.ReadToEnd();
                                                      reader.Close();
                                                      MethodInvoker mi = delegate
                                                      {
                                                          this.RichTextBox1.Text += "Unable to recognize speech, please say again ";
                                                      };
                                                      this.BeginInvoke(mi);
                                                      output.Close();
                                                  }

                                                  response.Close();
                                              }
                                              catch (Exception)
                                              {
                                                  {
                                                      MethodInvoker mi = delegate
                                                      {

                                                          this.RichTextBox1.Text += "\nERROR: Could not recognize speech, please repeat";
                                                      };
                                                      this.BeginInvoke(mi);
                                                  }
                                              }
                                          }
                                          catch (Exception)
                                          {
                                              // The request could not be sent, or the connection
                                              // dropped: a recording still on is turned off as its
                                              // button would. A closed dialog is left alone.
                                              if (!IsDisposed)
                                              {
                                                  MethodInvoker mi = delegate
                                                  {
                                                      if (IsReady)
                                                      {
                                                          button1_Click(null, null);
                                                      }
                                                      this.RichTextBox1.Text += "\nERROR: Could not recognize speech, please repeat";
                                                  };
                                                  this.BeginInvoke(mi);
                                              }
                                          }
                                      }
                                     );
            // t is started only when recording has just been turned on.
            if (IsReady)
                t.Start();
            // label3, which the designer titles "Auto Detect Language", is rewritten here to show
            // the next action, and the mic image switches between mute and resting.
            if (IsReady)
            {
                label3.Text = "Turn Mic Off";
                btn.Image = XmppImages.mic_mute;
            }
            else
            {
                label3.Text = "Turn Mic On";
                btn.Image = XmppImages.mic1_normal;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // A test recording still running is turned off with the dialog, as its button would.
            if (IsReady)
            {
                button1_Click(null, null);
            }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Handler for the overlay's MicOffUpdated event. Only an OK result ends the recording; it
        /// then follows the same steps as the stopping branch of button1_Click, including the
        /// TurnOnMic call that flips IsReady back to off.
        /// </summary>
        private void endMic(object sender, MicOffEventArgs e)
        {
            try
            {
                if (e.FrmResult == DialogResult.OK)
                {
                    timer1.Stop();
                    callWatch1.Stop();
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.Name == "Foreground")
                        {
                            frm.Close();
                            break;
                        }
                    }
                    vFlag = false;
                    TurnOnMic(button1);
                }
            }
            catch (Exception)
            { }
        }
    }
}
