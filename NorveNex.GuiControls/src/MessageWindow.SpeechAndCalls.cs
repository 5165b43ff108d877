/*
 * Handles the voice side of a chat window: it reads incoming text aloud, streams microphone audio
 * to a dictation service and types back what it recognises, and starts or ends a call by sending a
 * marked request message to the chat partner. Speech is fetched over HTTP and played either from
 * memory or from a temporary .mp3 file in the application folder, and those files are cleared
 * before each new one is written. Call tones and file-based speech share one MCI device alias,
 * MediaFile, so each new sound closes whatever that alias was playing. Dictation runs on a worker
 * thread that copies capture-buffer chunks into a chunked POST while the IsReady flag stays on.
 * Results and errors are handed back to the UI thread through BeginInvoke.
 */
using System;
using System.Text;
using System.Windows.Forms;
using NorveNex.Interfaces;
using NorveNex.Base;
using jabber;
using jabber.protocol.client;
using jabber.protocol.x;
using jabber.protocol.iq;
using System.IO;
using Microsoft.DirectX.DirectSound;
using System.Media;
using System.Threading;
using System.Web;
using System.Net;
using WebCam_Capture;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Configuration;
using DirectX.Capture;
namespace NorveNex.GuiControls
{
    public partial class MessageWindow : Form, IMessageWindow
    {
        /// <summary>
        /// Adds a grey notice row (msg plus a HH:mm:ss time) to each stored HTML transcript, then
        /// re-renders the one the user is viewing. Any exception is swallowed, and the browser then
        /// keeps whatever it showed before.
        /// </summary>
        private void ReturnWithDeclineOrNoAnswer(string msgBody, string msg)
        {
            try
            {
                // The original-language transcript always gets the notice, whatever comes back
                // from translation.
                originalMessage += "<tr><td width: 20%;'></td><td style='color:#7c7c7c; width: 60%;' colspan='2'><table width='100%' style='border:1px solid #d5d5d5; border-radius:5px; font-family:Verdana, Geneva, sans-serif; font-size:10px; color:#000;'><tr width='100%'><td width='90%' style='color:#7c7c7c;'>" + msg + "</td><td width='20%' align='center' style='color:#b0b0b0;'>" + DateTime.Now.ToString("HH") + ":" + DateTime.Now.ToString("mm") + ":" + DateTime.Now.ToString("ss") + "</td></tr></table></td></tr>";
                allChatStr += "<tr><td align='right' valign='top' style='color:#9e9e9e; width: 20%;'></td><td style='color:#7c7c7c; width: 60%;' colspan='2'><table width='100%' style='border:1px solid #d5d5d5; border-radius:5px; font-family:Verdana, Geneva, sans-serif; font-size:10px; color:#000;'><tr width='100%'><td width='80%' style=' color:#7c7c7c;'>" + msg + "</td><td width='20%' align='center' style=' color:#b0b0b0;'>" + DateTime.Now.ToString("HH") + ":" + DateTime.Now.ToString("mm") + ":" + DateTime.Now.ToString("ss") + "</td></tr></table></td></tr>";
                // msgBody is used only as a test here: if translating it gives a non-empty string,
                // the translated view and the combined view each get the same msg row as well.
                if (XmppGlobal.GoogleTranslate(msgBody, true) != "")
                {
                    transChatStr += "<tr><td align='right' valign='top' style='color:#9e9e9e; width: 20%;'></td><td style='color:#7c7c7c; width: 60%;' colspan='2'><table width='100%' style='border:1px solid #d5d5d5; border-radius:5px; font-family:Verdana, Geneva, sans-serif; font-size:10px; color:#000;'><tr width='100%'><td width='80%' style=' color:#7c7c7c;'>" + msg + "</td><td width='20%' align='center' style=' color:#b0b0b0;'>" + DateTime.Now.ToString("HH") + ":" + DateTime.Now.ToString("mm") + ":" + DateTime.Now.ToString("ss") + "</td></tr></table></td></tr>";
                    // The combined transcript therefore holds two identical notice rows whenever
                    // translation succeeded, and one row when it did not.
                    allChatStr += "<tr><td align='right' valign='top' style='color:#9e9e9e; width: 20%;'></td><td style='color:#7c7c7c; width: 60%;' colspan='2'><table width='100%' style='border:1px solid #d5d5d5; border-radius:5px; font-family:Verdana, Geneva, sans-serif; font-size:10px; color:#000;'><tr width='100%'><td width='80%' style=' color:#7c7c7c;'>" + msg + "</td><td width='20%' align='center' style=' color:#b0b0b0;'>" + DateTime.Now.ToString("HH") + ":" + DateTime.Now.ToString("mm") + ":" + DateTime.Now.ToString("ss") + "</td></tr></table></td></tr>";
                }
                // Selection 0 shows the original transcript and 1 the translated one. Any other
                // value, including -1 for no selection, shows the combined transcript.
                if (comboBox1.SelectedIndex == 0)
                {
                    webBrowser1.DocumentText = this.ReturnHTML(originalMessage);
                }
                else if (comboBox1.SelectedIndex == 1)
                {
                    webBrowser1.DocumentText = this.ReturnHTML(transChatStr);
                }
                else
                {
                    webBrowser1.DocumentText = this.ReturnHTML(allChatStr);
                }
                // Runs after DocumentText is set so the view moves to the newly added row.
                ScrollMessageIntoView();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Accepts a server certificate only when SslPolicyErrors is None, so any name mismatch,
        /// chain error or missing certificate rejects the TLS connection. TurnOnMic registers it
        /// with ServicePointManager, which makes it apply to every HTTPS request in the process,
        /// not just the dictation one.
        /// </summary>
        public static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Speaks text aloud in the given language, but only while the chkTTS box is ticked. The
        /// language code picks one of four kinds of HTTP speech service, each base address read
        /// from app settings, and gender picks the voice where that service offers two. The
        /// download blocks the calling thread until it finishes. Every failure (network, bad audio,
        /// missing setting) is swallowed, so nothing is heard and nothing is reported.
        /// </summary>
        private void TTS(string text, string language, string gender)
        {
            if (chkTTS.Checked)
            {
                try
                {
                    // Empty text returns before any network call. A null text throws on .Length
                    // and ends in the silent catch below.
                    if (text.Length == 0)
                    {
                        return;
                    }
                    // Encoding is done once here and the encoded value is placed into every URL
                    // below, so spaces become '+' and reserved characters become %XX escapes.
                    text = System.Web.HttpUtility.UrlEncode(text);
                    WebClient c = new WebClient();
                    // A null proxy makes the WebClient connect directly and skip the system proxy
                    // lookup.
                    c.Proxy = null;
                    // An exact, case-sensitive match on the code. A code not in this chain (for
                    // example "EN" or "zh-TW") falls through every branch and plays nothing.
                    if (language == "en")
                    {
                        byte[] bytes;
                        if (gender == "male")
                        {
                            // The lang parameter joins the language and a gender letter, so "en"
                            // with "male" asks for en_m and any other gender value asks for en_f.
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["SpeechServicesURL"] + "/speak?lang=en_m&text=" + text);
                        }
                        else
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["SpeechServicesURL"] + "/speak?lang=en_f&text=" + text);
                        }
                        // The downloaded bytes are played straight from memory as a wave stream,
                        // with no file written. SoundPlayer.Play returns at once and plays in the
                        // background.
                        SoundPlayer player = new System.Media.SoundPlayer(new System.IO.MemoryStream(bytes));
                        player.Play();
                    }
                    else if (language == "fr")
                    {
                        byte[] bytes;
                        if (gender == "male")
                        {
                            // These services take a full language name and a named voice instead
                            // of a code. Each language has one voice for "male" and another for
                            // any other gender value.
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=French&voice=Bernar&dev_id=YOUR_DEV_ID&text=" + text);
                        }
                        else
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=French&voice=Florence&dev_id=YOUR_DEV_ID&text=" + text);
                        }
                        SoundPlayer player = new System.Media.SoundPlayer(new System.IO.MemoryStream(bytes));
                        player.Play();
                    }
                    else if (language == "de")
                    {
                        byte[] bytes;
                        if (gender == "male")
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=German&voice=Stefan&dev_id=YOUR_DEV_ID&text=" + text);
                        }
                        else
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=German&voice=Katrin&dev_id=YOUR_DEV_ID&text=" + text);
                        }
                        SoundPlayer player = new System.Media.SoundPlayer(new System.IO.MemoryStream(bytes));
                        player.Play();
                    }
                    else if (language == "es")
                    {
                        byte[] bytes;
                        if (gender == "male")
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=SpanishAm&voice=Carlos&dev_id=YOUR_DEV_ID&text=" + text);
                        }
                        else
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=SpanishAm&voice=Carmen&dev_id=YOUR_DEV_ID&text=" + text);
                        }
                        SoundPlayer player = new System.Media.SoundPlayer(new System.IO.MemoryStream(bytes));
                        player.Play();
                    }
                    else if (language == "it")
                    {
                        byte[] bytes;
                        if (gender == "male")
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=Italian&voice=Ludoviko&dev_id=YOUR_DEV_ID&text=" + text);
                        }
                        else
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=Italian&voice=Paola&dev_id=YOUR_DEV_ID&text=" + text);
                        }
                        SoundPlayer player = new System.Media.SoundPlayer(new System.IO.MemoryStream(bytes));
                        player.Play();
                    }
                    else if (language == "pl")
                    {
                        byte[] bytes;
                        if (gender == "male")
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=Polish&voice=Krzysztof&dev_id=YOUR_DEV_ID&text=" + text);
                        }
                        else
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=Polish&voice=Zosia&dev_id=YOUR_DEV_ID&text=" + text);
                        }
                        SoundPlayer player = new System.Media.SoundPlayer(new System.IO.MemoryStream(bytes));
                        player.Play();
                    }
                    else if (language == "pt")
                    {
                        byte[] bytes;
                        if (gender == "male")
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=Portuguese&voice=Felipe&dev_id=YOUR_DEV_ID&text=" + text);
                        }
                        else
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=Portuguese&voice=Fernanda&dev_id=YOUR_DEV_ID&text=" + text);
                        }
                        SoundPlayer player = new System.Media.SoundPlayer(new System.IO.MemoryStream(bytes));
                        player.Play();
                    }
                    else if (language == "ru")
                    {
                        byte[] bytes;
                        if (gender == "male")
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=Russian&voice=Dmitri&dev_id=YOUR_DEV_ID&text=" + text);
                        }
                        else
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["Text2WavURL"] + "/text2wav.php?lang=Russian&voice=Olga&dev_id=YOUR_DEV_ID&text=" + text);
                        }
                        SoundPlayer player = new System.Media.SoundPlayer(new System.IO.MemoryStream(bytes));
                        player.Play();
                    }
                    else if (language == "zh-CN")
                    {
                        byte[] bytes;
                        if (gender == "male")
                        {
                            // For this service both gender branches build the same URL, and the
                            // language value is passed on as given, except Korean, which is sent
                            // as ko-kr.
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=" + language);
                        }
                        else
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=" + language);
                        }
                        SoundPlayer player = new System.Media.SoundPlayer(new System.IO.MemoryStream(bytes));
                        player.Play();
                    }
                    else if (language == "ko")
                    {
                        byte[] bytes;
                        if (gender == "male")
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=ko-kr");
                        }
                        else
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=ko-kr");
                        }
                        SoundPlayer player = new System.Media.SoundPlayer(new System.IO.MemoryStream(bytes));
                        player.Play();
                    }
                    else if (language == "ja")
                    {
                        byte[] bytes;
                        if (gender == "male")
                        {
                            // Both gender branches request ja_f, so Japanese is always spoken in
                            // the same voice.
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["SpeechServicesURL"] + "/speak?lang=ja_f&text=" + text);
                        }
                        else
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["SpeechServicesURL"] + "/speak?lang=ja_f&text=" + text);
                        }
                        SoundPlayer player = new System.Media.SoundPlayer(new System.IO.MemoryStream(bytes));
                        player.Play();
                    }
                    else if (language == "nl")
                    {
                        byte[] bytes;
                        if (gender == "male")
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=nl");
                        }
                        else
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=nl");
                        }
                        SoundPlayer player = new System.Media.SoundPlayer(new System.IO.MemoryStream(bytes));
                        player.Play();
                    }
                    else if (language == "no")
                    {
                        byte[] bytes;
                        if (gender == "male")
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=no");
                        }
                        else
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=no");
                        }
                        SoundPlayer player = new System.Media.SoundPlayer(new System.IO.MemoryStream(bytes));
                        player.Play();
                    }
                    else if (language == "sv")
                    {
                        byte[] bytes;
                        if (gender == "male")
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=sv");
                        }
                        else
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=sv");
                        }
                        SoundPlayer player = new System.Media.SoundPlayer(new System.IO.MemoryStream(bytes));
                        player.Play();
                    }
                    else if (language == "da")
                    {
                        byte[] bytes;
                        if (gender == "male")
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=da");
                        }
                        else
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=da");
                        }
                        SoundPlayer player = new System.Media.SoundPlayer(new System.IO.MemoryStream(bytes));
                        player.Play();
                    }
                    else if (language == "fi")
                    {
                        byte[] bytes;
                        if (gender == "male")
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=fi");
                        }
                        else
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=fi");
                        }
                        SoundPlayer player = new System.Media.SoundPlayer(new System.IO.MemoryStream(bytes));
                        player.Play();
                    }
                    else if (language == "ca")
                    {
                        byte[] bytes;
                        if (gender == "male")
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=ca");
                        }
                        else
                        {
                            bytes = c.DownloadData(ConfigurationSettings.AppSettings["TranslatorURL"] + "/v2/Http.svc/Speak?appId=YOUR_TRANSLATOR_APP_ID&text=" + text + "&language=ca");
                        }
                        SoundPlayer player = new System.Media.SoundPlayer(new System.IO.MemoryStream(bytes));
                        player.Play();
                    }
                    else if (language == "ar")
                    {
                        // Clears earlier temporary speech files first, because each call writes a
                        // new, uniquely named .mp3 next to the executable.
                        DeleteAllMP3();
                        // Joins day, month and Ticks with no separators into a name under
                        // StartupPath. Ticks changes between calls, so consecutive clips do not
                        // overwrite one another.
                        string FullPath = System.Windows.Forms.Application.StartupPath + "\\" + Convert.ToString(System.DateTime.Now.Day) + Convert.ToString(System.DateTime.Now.Month) + Convert.ToString(System.DateTime.Now.Ticks) + ".mp3";
                        if (gender == "male")
                        {
                            string ttsUrl = ConfigurationSettings.AppSettings["TranslateTtsURL"] + "/translate_tts?tl=ar&q=" + text;
                            // The request is sent with this fixed user-agent header before the
                            // audio is saved to FullPath. Both gender branches fetch the same URL.
                            c.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)");
                            c.DownloadFile(ttsUrl, FullPath);
                        }
                        else
                        {
                            string ttsUrl = ConfigurationSettings.AppSettings["TranslateTtsURL"] + "/translate_tts?tl=ar&q=" + text;
                            c.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)");
                            c.DownloadFile(ttsUrl, FullPath);
                        }
                        // Closing the shared MediaFile alias first stops a call tone or an earlier
                        // clip. The alias can then be reopened on the new file as mpegvideo, which
                        // lets MCI play .mp3 data.
                        mciSendString("close MediaFile", null, 0, System.IntPtr.Zero);
                        mciSendString("open \"" + FullPath + "\" type mpegvideo alias MediaFile", null, 0, System.IntPtr.Zero);
                        mciSendString("play MediaFile", null, 0, System.IntPtr.Zero);
                    }
                    else if (language == "vi")
                    {
                        DeleteAllMP3();
                        string FullPath = System.Windows.Forms.Application.StartupPath + "\\" + Convert.ToString(System.DateTime.Now.Day) + Convert.ToString(System.DateTime.Now.Month) + Convert.ToString(System.DateTime.Now.Ticks) + ".mp3";
                        if (gender == "male")
                        {
                            string ttsUrl = ConfigurationSettings.AppSettings["TranslateTtsURL"] + "/translate_tts?tl=vi&q=" + text;
                            c.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)");
                            c.DownloadFile(ttsUrl, FullPath);
                        }
                        else
                        {
                            string ttsUrl = ConfigurationSettings.AppSettings["TranslateTtsURL"] + "/translate_tts?tl=vi&q=" + text;
                            c.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)");
                            c.DownloadFile(ttsUrl, FullPath);
                        }
                        mciSendString("close MediaFile", null, 0, System.IntPtr.Zero);
                        mciSendString("open \"" + FullPath + "\" type mpegvideo alias MediaFile", null, 0, System.IntPtr.Zero);
                        mciSendString("play MediaFile", null, 0, System.IntPtr.Zero);
                    }     
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Deletes every file with a .mp3 extension in the application folder, except the five
        /// call-tone files that Calling and the call flow play. The whole loop sits in one try, so
        /// the first failed delete ends the pass and leaves any later files in place.
        /// </summary>
        private void DeleteAllMP3()
        {
            try
            {
                string[] Filename = System.IO.Directory.GetFiles(System.Windows.Forms.Application.StartupPath);
                foreach (string file in Filename)
                {
                    // The check is a substring test on the full path. Any file whose path contains
                    // one of these names is kept, such as a copy whose name ends in one of them.
                    if (!file.Contains("disconnect.mp3") && !file.Contains("Receivercalling.mp3") && !file.Contains("receiver-pick-up-call.mp3") && !file.Contains("Sendercalling.mp3") && !file.Contains("sender-pick-up-call-notification.mp3")) {
                        // The extension is lower-cased before comparing, so ".MP3" files are
                        // removed too.
                        if (Path.GetExtension(file).ToLower() == ".mp3")
                        {
                            File.Delete(file);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Toggles the call state kept in callFlag. The first press rings, sends a call request to
        /// foreign_jid and relabels button6 "End Call". The next press plays the disconnect tone,
        /// sends a stop message and relabels it "Call". Both messages carry the same URL, built
        /// from the videoURL setting plus me, you and key parameters, with key passed through
        /// Decryptdata. An exception at any step is swallowed. If that happens before callFlag
        /// changes, the next press repeats the same branch.
        /// </summary>
        public void Calling()
        {
            try
            {
                if (!callFlag)
                {
                    outgoingCall = true;
                    // Only the outgoing branch sets outgoingCall. The ending branch leaves it
                    // unchanged.
                    string FullPath = System.Windows.Forms.Application.StartupPath + "\\Sendercalling.mp3";
                    // Stop and close free the shared alias, so a speech clip or an earlier tone is
                    // cut off before the ringing tone opens.
                    mciSendString("stop MediaFile", null, 0, System.IntPtr.Zero);
                    mciSendString("close MediaFile", null, 0, System.IntPtr.Zero);
                    mciSendString("open \"" + FullPath + "\" type mpegvideo alias MediaFile", null, 0, System.IntPtr.Zero);
                    // The repeat keyword loops the ringing tone until another MediaFile command
                    // stops or closes the alias.
                    mciSendString("play MediaFile repeat", null, 0, System.IntPtr.Zero);
                    // For the "facebook" user type, the partner is named by the window caption
                    // with "Chatting with " removed and URL-encoded, so a caption "Chatting with a
                    // b" gives you=a+b. Other user types use the user part of the partner's JID as
                    // it stands.
                    if (Preferences.UserType == "facebook")
                    {
                        sVideoRequest = ConfigurationSettings.AppSettings["videoURL"].ToString() + "?me=" + XmppGlobal.Connection.Username.ToString() + "&you=" + System.Web.HttpUtility.UrlEncode(this.ChattingWith.Text.Replace("Chatting with ", "")) + "&key=" + Decryptdata(key);
                    }
                    else
                    {   
                        sVideoRequest = ConfigurationSettings.AppSettings["videoURL"].ToString() + "?me=" + XmppGlobal.Connection.Username.ToString() + "&you=" + foreign_jid.User.ToString() + "&key=" + Decryptdata(key);
                    }
                    // The request URL travels as ordinary chat text, with a fixed marker at the
                    // front so the receiving client can pick it out from normal messages.
                    XmppGlobal.Messaging.SendMessage(foreign_jid, "|GARREREX-REQUESTCALL|"+sVideoRequest, message_type, thread_id);
                    this.button6.Text = "End Call";
                    // Set only after the message is sent. If sending throws, the flag stays false
                    // and the button keeps its old label.
                    callFlag = true;
                }
                else if (callFlag)
                {
                    // The disconnect tone plays once, with no repeat, so it replaces the looping
                    // ringing tone.
                    string FullPath = System.Windows.Forms.Application.StartupPath + "\\disconnect.mp3";
                    mciSendString("stop MediaFile", null, 0, System.IntPtr.Zero);
                    mciSendString("close MediaFile", null, 0, System.IntPtr.Zero);
                    mciSendString("open \"" + FullPath + "\" type mpegvideo alias MediaFile", null, 0, System.IntPtr.Zero);
                    mciSendString("play MediaFile", null, 0, System.IntPtr.Zero);
                    if (Preferences.UserType == "facebook")
                    {
                        sVideoRequest = ConfigurationSettings.AppSettings["videoURL"].ToString() + "?me=" + XmppGlobal.Connection.Username.ToString() + "&you=" + System.Web.HttpUtility.UrlEncode(this.ChattingWith.Text.Replace("Chatting with ", "")) + "&key=" + Decryptdata(key);
                    }
                    else
                    {
                        sVideoRequest = ConfigurationSettings.AppSettings["videoURL"].ToString() + "?me=" + XmppGlobal.Connection.Username.ToString() + "&you=" + foreign_jid.User.ToString() + "&key=" + Decryptdata(key);
                    }
                    // The same URL is sent again under a stop marker, so the receiver can match it
                    // against the earlier request.
                    XmppGlobal.Messaging.SendMessage(foreign_jid, "|GARREREX-STOPCALL1|" + sVideoRequest, message_type, thread_id);
                    this.button6.Text = "Call";                
                    callFlag = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Turns dictation on or off for btn, the plain chat mic (button1) or the video-window mic
        /// (button9). It flips IsReady and starts a new capture thread only when the flag became
        /// true. Turning it off starts no thread: the running loop sees the flag and exits, and
        /// that thread then posts the audio and delivers the text. The button tooltip, icon and
        /// ShortcutKeyActive follow the new state.
        /// </summary>
        private void TurnOnMic(Button btn)
       {
        try
        {
            ToolTip objtooltip = new ToolTip();
            // Flipped before the thread is built and started. The worker's loop condition and the
            // icon choice below both read this new value.
            IsReady = !IsReady;
            // The read position in the circular capture buffer. It is captured by the lambda, so
            // each recording begins reading at 0.
            int offset = 0;
            // When auto-detect is on, the language from the previous recording stays in asrLang.
            // Otherwise the source combo index picks an entry from langListNuance, and an
            // out-of-range index throws into the silent outer catch.
            if (Preferences.LangAutoDetect != "true")
            {
                asrLang = langListNuance[comboSourceLang.SelectedIndex];
            }
            // Replacing t makes any older worker's check t == Thread.CurrentThread false, so that
            // worker leaves its loop even if IsReady is on again.
            t = new System.Threading.Thread(() =>
            {
                try
                {    
                    String responseFromServer = "";
                    HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(ConfigurationSettings.AppSettings["DictationURL"] + "/NMDPAsrCmdServlet/dictation?appId=YOUR_NUANCE_APP_ID&appKey=YOUR_NUANCE_APP_KEY&id=YOUR_DEVICE_ID");
                    request.Proxy = null;
                    // This handler is added with += on every recording, and it applies to every
                    // HTTPS request the process makes.
                    ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(ValidateServerCertificate);
                    request.Method = "POST";
                    // Declares the upload as raw 16-bit PCM at 16000 samples per second. The
                    // capture buffer must be set up in that format or the service gets unreadable
                    // audio.
                    request.ContentType = "audio/x-wav;codec=pcm;bit=16;rate=16000";
                    request.Accept = "text/plain";
                    // Chunked transfer lets audio be sent while it is still being recorded,
                    // without a length known up front.
                    request.SendChunked = true;
                    request.Headers.Add("Accept-Language:" + asrLang);
                    Stream dataStream;
                    // A recording turned off and on again within one notification waits here
                    // until the previous one has left its loop and stopped the buffer.
                    lock (_dwCapBuffer)
                    {
                        dataStream = request.GetRequestStream();
                        _dwCapBuffer.Start(true);
                        try
                        {
                            // The loop keeps going while the mic is on and this thread is still
                            // the current recorder. Either condition failing ends the upload.
                            while (IsReady && t == Thread.CurrentThread)
                            {
                                // Blocks until _resetEvent is signalled, so each read follows
                                // fresh data from the capture buffer instead of spinning.
                                _resetEvent.WaitOne();
                                // Copies _dwOutputBufferSize bytes starting at offset out of the
                                // capture buffer as a byte array.
                                byte[] data1 = (byte[])_dwCapBuffer.Read(offset, typeof(byte), LockFlag.None, _dwOutputBufferSize);
                                if (data1.Length > 0)
                                {

                                    dataStream.Write(data1, 0, data1.Length);
                                }
                                // Moves the offset by one chunk and wraps it at the capture buffer
                                // size. With, say, 8000-byte chunks in a 32000-byte buffer, the
                                // reads start at 0, 8000, 16000, 24000, then 0 again.
                                offset = (offset + _dwOutputBufferSize) % _dwCaptureBufferSize;
                            }
                        }
                        finally
                        {
                            // Runs even when a read or write throws: the capture stops and closing
                            // the request stream ends the chunked upload before the lock is
                            // released.
                            _dwCapBuffer.Stop();
                            dataStream.Close();
                        }
                    }
                    /* Increment the ASR count */
                    try
                    {
                        // The counter is only told of the use: the recognised text is fetched
                        // even when the counter cannot be reached.
                        try
                        {
                            WebClient c = new WebClient();
                            c.DownloadData(ConfigurationSettings.AppSettings["SpeechServicesURL"] + "/incrementasr?key=" + System.Web.HttpUtility.UrlEncode("YOUR_ASR_COUNTER_KEY", System.Text.Encoding.UTF8));
                        }
                        catch (Exception)
                        {
                        }
                        // The request stream was closed above, so GetResponse waits for the
                        // service to finish recognising the whole upload.
                        WebResponse response = request.GetResponse();
                        // Success is judged by the status text containing "OK", not by the numeric
                        // status code.
                        if (((HttpWebResponse)response).StatusDescription.Contains("OK"))
                        {
                            dataStream = response.GetResponseStream();
                            StreamReader reader = new StreamReader(dataStream);
                            // Only the first line of the body is used as the recognised text. The
                            // rest is ignored.
                            responseFromServer = reader.ReadLine();
                            reader.Close();
                            // This code runs on the worker thread, so the text box update is
                            // posted to the UI thread with BeginInvoke, and the worker goes on
                            // without waiting for it.
                            MethodInvoker method = delegate
                                    {
                                        if (btn.Name == "button1")
                                        {
                                            OutgoingTextBox.Text += responseFromServer + " ";
                                            OutgoingTextBox.SelectionStart = OutgoingTextBox.Text.Length;
                                            OutgoingTextBox.ScrollToCaret();
                                        }
                                        else
                                        {
                                            video_OutgoingTextBox.Text += responseFromServer + " ";
                                            video_OutgoingTextBox.SelectionStart = video_OutgoingTextBox.Text.Length;
                                            video_OutgoingTextBox.ScrollToCaret();
                                            // Only the video box is made editable again after text
                                            // arrives. The chat box's ReadOnly state is left
                                            // unchanged.
                                            video_OutgoingTextBox.ReadOnly = false;
                                        }
                                  };
                            base.BeginInvoke(method);
                            dataStream.Close();
                        }
                        else
                        {
                            // The body of a non-OK reply is read and then discarded. The user sees
                            // only a fixed retry notice.
                            dataStream = response.GetResponseStream();
                            StreamReader reader1 = new StreamReader(dataStream);
                            responseFromServer = reader1.ReadToEnd();
                            reader1.Close();
                            MethodInvoker method1 = delegate
                                                 {
                                                     richTextBox2.Text += "Unable to recognize speech, please say again ";
                                                 };
                            base.BeginInvoke(method1);
                            dataStream.Close();
                        }
                        response.Close();
                    }
                    catch (Exception)
                    {
                        // Any failure from GetResponse through reading the reply ends up here, and
                        // a retry notice is added on the UI thread. Failures before the upload
                        // finished go to the outer catch instead.
                        MethodInvoker method2 = delegate
                                                   {
                                                       richTextBox2.Text += "\nERROR: Could not recognize speech, please repeat";
                                                   };
                        base.BeginInvoke(method2);
                    }
                }
                catch (Exception)
                {
                    // On the UI thread: a recording still on is turned off as its button would,
                    // then the failure is told.
                    MethodInvoker method3 = delegate
                    {
                        if (IsReady)
                        {
                            if (btn.Name == "button1")
                            {
                                button1_Click(null, null);
                            }
                            else
                            {
                                button9_Click(null, null);
                            }
                        }
                        System.Windows.Forms.MessageBox.Show("Internet not working.\nPlease try again later or contact service provider.", "GarreRex Messenger", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    };
                    base.BeginInvoke(method3);
                }
                });
                // A worker starts only on the off-to-on flip. On the other flip the new thread
                // object is simply dropped.
                if (IsReady == true)
                {
                    t.Start();
                }
                // A new ToolTip object is created on every call and attached to the button with
                // the text for the new state.
                if (IsReady == true)
                {
                    objtooltip.SetToolTip(btn, "Turn Mic Off");
                    btn.BackgroundImage = XmppImages.mic_mute;
                    ShortcutKeyActive = true;
                }
                else
                {
                    objtooltip.SetToolTip(btn, "Turn Mic On");
                    btn.BackgroundImage = XmppImages.mic1_normal;
                    ShortcutKeyActive = false;
                }
                // Only the video-window mic calls timerOnOff, and it does so on both flips.
                if (btn.Name == "button9")
                {
                    timerOnOff();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handles the mic-off dialog result. Only an OK result stops timer1 and callWatch1, closes
        /// the open form named "Foreground", clears vFlag and passes button1 to TurnOnMic. Any
        /// other result changes nothing.
        /// </summary>
        void endMic(object sender, MicOffEventArgs e)
        {
            try
            {
                if (e.FrmResult == System.Windows.Forms.DialogResult.OK)
                {
                    timer1.Stop();
                    callWatch1.Stop();
                    // Searches Application.OpenForms by Name, so only the first form with that
                    // name is closed.
                    foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms)
                    {
                        if (f.Name == "Foreground")
                        {
                            f.Close();
                            // Closing a form removes it from the OpenForms collection that is
                            // being enumerated, so the loop must end right away.
                            break;
                        }
                    }
                    vFlag = false;
                    // TurnOnMic flips IsReady rather than setting it, so this call turns the chat
                    // mic off only if it was on. If it was off, the mic is turned on instead.
                    this.TurnOnMic(button1);
                 }
            }
            catch (Exception)
            {
            }
        }
     }
}
