/*
 * Handles the button, hover and call events of a chat window that pairs XMPP text chat with a
 * video call shown in an embedded browser. endCall reacts to the incoming-call dialog result: it
 * plays a sound through MCI, builds a video URL from the videoURL app setting, and sends the
 * caller a prefixed response message. When the call is accepted, it also shows the video panel and
 * starts callWatch. button6_Click and button8_Click end a call through Callended, which reads
 * callWatch to report the duration and then resets it, so the next button6 click starts a call
 * instead. Text typed during a video call is appended as HTML to two parallel history sets and
 * written into the page's msgpanel element. Nearly every handler wraps its body in a try block
 * whose catch ignores the exception, so a failing step quietly skips the rest of that handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Runtime;
using System.Configuration;
using Microsoft.DirectX.DirectSound;
using System.Runtime.InteropServices;
using jabber;
using jabber.connection;
using jabber.protocol;
using jabber.protocol.client;
using jabber.protocol.iq;
using jabber.protocol.x;
using System.Threading;
using System.Runtime.InteropServices.ComTypes;
using NorveNex.Interfaces;
using NorveNex.Base;
using Microsoft.Win32;
using System.Net.Sockets;

namespace NorveNex.GuiControls
{
    public partial class MessageWindow : Form, IMessageWindow
    {
  /// <summary>
  /// Runs when the call dialog closes, and e.FrmResult selects the outcome: OK accepts the call,
  /// Abort is handled as no answer and No as a decline. Each branch plays its own sound, resets or
  /// relabels button6, and sends the caller a message whose prefix names the outcome, followed by
  /// the video URL. The whole body sits in one try, so an exception stops at the failing step with
  /// no message.
  /// </summary>
  private void endCall(object sender, CallEventArgs e)
    {
        try
        {
        string startPath;
            if (e.FrmResult == DialogResult.OK)
            {
               
                string firstpart, lastpart;
                firstpart = e.msg.Body.Split('&')[0];
               lastpart = e.msg.Body.Split('&')[1];
             // The body is expected as "...?me=A&you=B": me takes the value after "me=" and you
             // the value after "you=". A body with no '&' or no '?' throws here, before any sound
             // or layout change.
             string me = firstpart.Split('?')[1].Replace("me=", "");
             string you = lastpart.Replace("you=", "");
               
 // MCI addresses the device through the alias MediaFile. Stopping and closing it first frees that
 // alias, so the open that follows can reuse it even if an earlier sound is still playing.
 startPath = Application.StartupPath + @"\sender-pick-up-call-notification.mp3";
                     mciSendString("stop MediaFile", null, 0,IntPtr.Zero);
                    mciSendString("close MediaFile", null, 0,IntPtr.Zero);
                    mciSendString("open \"" + @startPath + "\" type mpegvideo alias MediaFile", null, 0, IntPtr.Zero);
                    mciSendString("play MediaFile", null, 0,IntPtr.Zero);
                    
                     // button6 now ends the call. button6_Click decides this from callWatch, not
                     // from this text.
                     button6.Text = "End Call";
              
                button6.Enabled = true;
                splitContainer1.Panel1Collapsed = false;
                // SplitterDistance cannot be negative, so the guard skips narrow widths. At width
                // 300 the distance becomes 260, leaving 40 pixels to the second panel.
                if (splitContainer3.Width >= 40)
                {
                    splitContainer3.SplitterDistance = splitContainer3.Width - 40;
                }
             
                     // The user type tested here takes both names from the message body. Every
                     // other type takes them from the JIDs.
                     if (Preferences.UserType == "facebook")
                    {
                     // The parsed values are swapped: for a body ending in ?me=A&you=B, the reply
                     // URL carries me=B and you=A, so the URL is written from this side of the
                     // call.
                     sVideoRequest = System.Configuration.ConfigurationSettings.AppSettings["videoURL"].ToString() + "?me=" + you + "&you=" + me + "&key=" + Decryptdata(key);
               

                }
                else
                {
                     // The recipient's JID user, this side, becomes me and the sender becomes you,
                     // which gives the same orientation as the swap above.
                     sVideoRequest = System.Configuration.ConfigurationSettings.AppSettings["videoURL"].ToString() + "?me=" + e.msg.To.User.ToString() + "&you=" + e.msg.From.User.ToString() + "&key=" + Decryptdata(key);
                }
                // The reply carries the same URL that webBrowser2 opens below.
                XmppGlobal.Messaging.SendMessage(e.msg.From, "|GARREREX-RESPONSECALL|" + sVideoRequest, message_type, thread_id);
                webBrowser2.Visible = true;
                // webBrowser1 shrinks to a 71-pixel strip at y 402 while video shows. Callended
                // restores it to 289 pixels high at y 183.
                webBrowser1.Size = new System.Drawing.Size(619, 71);
                webBrowser1.Location = new System.Drawing.Point(170, 402);
                webBrowser2.Navigate(sVideoRequest);
                pnl_video.Visible = true;
                // A fresh, running callWatch marks a call in progress. button6_Click sees
                // ElapsedTicks above zero and ends the call instead of placing a new one.
                callWatch = new Stopwatch();
                callWatch.Start();
                if (Preferences.UserType == "facebook")
                {
                    firstTimeAlertMessage();
                }
            }
            else if (e.FrmResult == DialogResult.Abort)
            {
 startPath = Application.StartupPath + @"\disconnect.mp3";
                     mciSendString("stop MediaFile", null, 0, IntPtr.Zero);
                    mciSendString("close MediaFile", null, 0, IntPtr.Zero);
                    mciSendString("open \"" + @startPath + "\" type mpegvideo alias MediaFile", null, 0, IntPtr.Zero);
                    mciSendString("play MediaFile", null, 0, IntPtr.Zero);
                button6.Text = "Call" ;
               
                button6.Enabled = true;
                // callFlag is cleared in the no-answer and decline branches but not when the call
                // is accepted.
                callFlag = false;
                // Unlike the accept branch, this URL is always built from the JID users, even for
                // the user type that parses the body.
                sVideoRequest = System.Configuration.ConfigurationSettings.AppSettings["videoURL"].ToString() + "?me=" + e.msg.To.User.ToString() + "&you=" + e.msg.From.User.ToString() +"&key=" + Decryptdata(key);
                XmppGlobal.Messaging.SendMessage(e.msg.From, "|GARREREX-RESPONSE-NOANSWERCALL|" + sVideoRequest, message_type, thread_id);
                if (Preferences.UserType == "facebook")
                {
                    // For that user type, the name comes from the ChattingWith label with its
                    // leading "Chatting with " removed; "Chatting with A" gives "Missed call from
                    // A.".
                    ReturnWithDeclineOrNoAnswer(e.msg.Body, "Missed call from " + ChattingWith.Text.Replace("Chatting with ", "") + ".");
                }
                else
                {
                    ReturnWithDeclineOrNoAnswer(e.msg.Body, "Missed call from " + e.msg.From.User.ToString() + ".");
                }
            }
            else if (e.FrmResult == DialogResult.No)
            {
 startPath = Application.StartupPath + @"\disconnect.mp3";
                     mciSendString("stop MediaFile", null, 0, IntPtr.Zero);   
                    mciSendString("close MediaFile", null, 0, IntPtr.Zero);
                    mciSendString("open \"" + @startPath + "\" type mpegvideo alias MediaFile", null, 0, IntPtr.Zero);
                    mciSendString("play MediaFile", null, 0, IntPtr.Zero);
                button6.Text = "Call" ;
               
                button6.Enabled = true;
                callFlag = false;
                sVideoRequest = System.Configuration.ConfigurationSettings.AppSettings["videoURL"].ToString() + "?me=" + e.msg.To.User.ToString() + "&you=" + e.msg.From.User.ToString() + "&key=" + Decryptdata(key);
                XmppGlobal.Messaging.SendMessage(e.msg.From, "|GARREREX-RESPONSE-DECLINEDCALL|" + sVideoRequest, message_type, thread_id);
                // outgoingCall picks the wording: "Call to" when true, "Call from" otherwise. It is
                // cleared afterwards, so the next decline starts from false.
                if (outgoingCall)
                {
                    if (Preferences.UserType == "facebook")
                    {
                        ReturnWithDeclineOrNoAnswer(e.msg.Body, "Call to " + ChattingWith.Text.Replace("Chatting with ", "") + " declined.");
                    }
                    else
                    {
                        ReturnWithDeclineOrNoAnswer(e.msg.Body, "Call to " + e.msg.From.User.ToString() + " declined.");
                    }
                }
                else
                {
                    if (Preferences.UserType == "facebook")
                    {
                        ReturnWithDeclineOrNoAnswer(e.msg.Body, "Call from " + ChattingWith.Text.Replace("Chatting with ", "") + " declined.");
                    }
                    else
                    {
                        ReturnWithDeclineOrNoAnswer(e.msg.Body, "Call from " + e.msg.From.User.ToString() + " declined.");
                    }
                }
                outgoingCall = false;
            }
        }
        catch (Exception ex)
        { }
        }
   
        /// <summary>
        /// Opens or closes the page's lightbox by clicking an element in webBrowser2's document:
        /// lightboxstart when ShortcutKeyActive is true, lightboxclose otherwise. Nothing is
        /// clicked unless the page has loaded and contains msgpanel, and a missing button element
        /// is skipped.
        /// </summary>
        private void timerOnOff()
        {
            try
            {
                if (webBrowser2.Document != null)
                {
                    HtmlDocument document = webBrowser2.Document;
                    HtmlElement element = document.GetElementById("msgpanel");
                    if (element != null)
                    {
                        if (ShortcutKeyActive)
                        {
                            HtmlElement open = document.GetElementById("lightboxstart");
                            if (open != null)
                            {
                                open.InvokeMember("click");
                            }
                        }
                        else
                        {
                            HtmlElement close = document.GetElementById("lightboxclose");
                            if (close != null)
                            {
                                close.InvokeMember("click");
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            { }
        }
         
           
        /// <summary>
        /// Prepares DirectSound capture on the device at position turnMic in the capture device
        /// list; an index outside the list throws, and the catch swallows it. It creates cap,
        /// _dwCapBuffer and _resetEvent and sets up notifications, but this method does not start
        /// capturing.
        /// </summary>
        public void TurnMic(int turnMic)
        {
            try
            {
        cdc = new CaptureDevicesCollection();
					DeviceInformation di = cdc[turnMic];

					// Create our capture device
					cap = new Capture(di.DriverGuid);

					// Create our audio format
					WaveFormat waveFormat = new WaveFormat();
					waveFormat.SamplesPerSecond = 16000;
					waveFormat.BitsPerSample = 16;
					waveFormat.Channels = 1;
					waveFormat.FormatTag = WaveFormatTag.Pcm;
					// For 16 kHz, 16-bit mono PCM, BlockAlign is 1 * (16 / 8) = 2 bytes per frame
					// and AverageBytesPerSecond is 16000 * 2 = 32000.
					waveFormat.BlockAlign = (short)(waveFormat.Channels * (waveFormat.BitsPerSample / 8));
					waveFormat.AverageBytesPerSecond = waveFormat.SamplesPerSecond * waveFormat.BlockAlign;

					// Create our buffers based on the wave format
		   int numBuffers = 8;
					// One sixteenth of a second is 32000 / 16 = 2000 bytes, which is below the
					// 4096 floor, so the notify size is 4096. The capture buffer then holds 8 *
					// 4096 * 2 = 65536 bytes, and the output size is 32768.
					_dwNotifySize = Math.Max(4096, waveFormat.AverageBytesPerSecond / 16);
					// Trimming to a multiple of BlockAlign keeps each notify block a whole number
					// of frames; 4096 % 2 is 0, so 4096 stays.
					_dwNotifySize -= _dwNotifySize % waveFormat.BlockAlign;
					_dwCaptureBufferSize = numBuffers * _dwNotifySize * 2;
					_dwOutputBufferSize = numBuffers * _dwNotifySize;

					// Create our capturing buffer
					capDesc = new CaptureBufferDescription();
				   capDesc.Format = waveFormat;
					capDesc.BufferBytes = _dwCaptureBufferSize;
					_dwCapBuffer = new CaptureBuffer(capDesc, cap);

					

					// -- SETUP NOTIFICATION
					_resetEvent = new AutoResetEvent(false);
					Notify notify = new Notify(_dwCapBuffer);
					BufferPositionNotify bp1 = new BufferPositionNotify();
					// Two notifications split the buffer into halves at the last byte of each
					// half, 32767 and 65535 for a 65536-byte buffer. Both signal the same
					// AutoResetEvent, so the event alone does not tell which half filled.
					bp1.Offset = _dwCapBuffer.Caps.BufferBytes / 2 - 1;
					bp1.EventNotifyHandle = _resetEvent.SafeWaitHandle.DangerousGetHandle();
					BufferPositionNotify bp2 = new BufferPositionNotify();
					bp2.Offset = _dwCapBuffer.Caps.BufferBytes - 1;
					bp2.EventNotifyHandle = _resetEvent.SafeWaitHandle.DangerousGetHandle();
					notify.SetNotificationPositions(new BufferPositionNotify[] { bp1, bp2 });
            }
			catch (Exception ex)
			{
			}
        }
    
/// <summary>
/// Applies a chosen translation language. XmppGlobal.UserLanguage takes the entry at the same index
/// in langListGoogle, so the caller's index must line up with that list. An index past the list
/// throws before the label changes, and the catch ignores it.
/// </summary>
public void Language_Select(string Language, int index)
        {
            try
            {
                // A name such as " Chinese Traditional" is trimmed and looked up as
                // Chinese_Traditional. A missing resource gives a null image.
                pictureBox2.Image = (Bitmap)Properties.Resources.ResourceManager.GetObject(Language.Trim().Replace(" ", "_"));
                XmppGlobal.UserLanguage = langListGoogle[index];
                label1.Text = "Translation language set to " + XmppGlobal.UserLanguage;
                // Only indexes below 22, plus index 68, get an asrLang from langListNuance and can
                // keep button1 enabled. Any other index disables button1.
                if (index < 22 || index == 68)
                {
                    asrLang = langListNuance[index];
                    // With auto-detection on, the source-language picker is hidden and button1
                    // disabled; with it off, they are shown and button1 is re-enabled.
                    // comboTargetLang follows only for the user type tested in endCall.
                    if (Preferences.LangAutoDetect == "true")
                    {
                        comboSourceLang.Visible = false;
                        lblSourceLang.Visible = false;
                        if (Preferences.UserType == "facebook")
                        {
                            comboTargetLang.Visible = false;
                        }
                        button1.Enabled = false;
                    }
                    else
                    {
                        comboSourceLang.Visible = true;
                        lblSourceLang.Visible = true;
                        if (Preferences.UserType == "facebook")
                        {
                            comboTargetLang.Visible = true;
                        }
                        button1.Enabled = true;
                    }
                }
                else
                {
                    button1.Enabled = false;
                }
            }
            catch (Exception ex)
            {
            }
           
        }
        
        /// <summary>
        /// Empties the page's msgpanel and the three vc* history strings. The video_* strings keep
        /// their text, so only views drawn from the vc* set start over. If the page or msgpanel is
        /// missing, the strings are left as they are too.
        /// </summary>
        private void ClearChat()
        {

            try
            {
                if (webBrowser2.Document != null)
                {
                    HtmlDocument document = webBrowser2.Document;
                    HtmlElement element = document.GetElementById("msgpanel");
                    if (element != null)
                    {
                        element.InnerHtml = "";
                        vcOriginalMessage = string.Empty;
                        vcTransChatStr = string.Empty;
                        vcAllChatStr = string.Empty;
                    }
                }
            }
            catch (Exception err)
            { }
        }

        /// <summary>
        /// Tears down the video view: it blanks webBrowser2, collapses the video panel and reopens
        /// the chat panel. The duration report and layout reset below run only when
        /// VideoEndupCallFlag is set and callWatch exists; button6_Click and button8_Click set the
        /// flag just around this call.
        /// </summary>
        private void Callended()
            {
            try
            {
                webBrowser2.Navigate("");
                splitContainer1.Panel1Collapsed = true;

                // Keeps 103 pixels for splitContainer2's second panel; at height 400 the distance
                // is 297. Smaller heights skip the step because the distance cannot be negative.
                if (splitContainer2.Height >= 103)
                {
                    splitContainer2.SplitterDistance = splitContainer2.Height - 103;
                }

                splitContainer1.Panel2Collapsed = false;
                    if (VideoEndupCallFlag)
                    {
                        if (callWatch != null)
                        {
                            string elapsedTime = "";
                            // The duration is not zero-padded: 1 h 5 min 7 s gives "1:5:7", and 3
                            // min 9 s gives "3:9".
                            if (callWatch.Elapsed.Hours > 0)
                            {
                                elapsedTime = callWatch.Elapsed.Hours.ToString() + ":" + callWatch.Elapsed.Minutes.ToString() + ":" + callWatch.Elapsed.Seconds.ToString();
                            }
                            else
                            {
                                elapsedTime = callWatch.Elapsed.Minutes.ToString() + ":" + callWatch.Elapsed.Seconds.ToString();
                            }
                            // Reset zeroes and stops the watch, so ElapsedTicks reads 0 and the
                            // next button6 click places a call rather than ending one.
                            callWatch.Reset();
                            callWatch.Stop();
                            webBrowser1.Location = new System.Drawing.Point(170, 183);
                            webBrowser1.Size = new System.Drawing.Size(619, 289);
                            webBrowser2.Visible = false;
                        
                            // Only this path tells the other side the call ended, and it does so
                            // after the layout above has changed.
                            XmppGlobal.Messaging.SendMessage(foreign_jid, "|GARREREX-CALLENDED1|" + elapsedTime, message_type, thread_id);

                           
                        }
                    }
            }
            catch (Exception err)
            { }
            }

        /// <summary>
        /// Toggles speech input through vFlag, the same flag button9_Click flips, so either button
        /// changes the state the other sees. Turning on starts timer1 and a new callWatch1 and
        /// opens a Foreground overlay. Turning off stops both and closes that overlay.
        /// TurnOnMic(button1) runs in both cases, after the flag has changed.
        /// </summary>
        public void button1_Click(object sender, EventArgs e)
        {

            try
            {
                if (!vFlag)
                {
                    timer1.Start();
                    callWatch1 = new Stopwatch();
                    callWatch1.Start();
                    vFlag = true;
                    Foreground foreground = new Foreground();
                    // Centres the overlay over this window. For example, a 600-high form and a
                    // 200-high overlay give formPosVer = 200.
                    int formPosVer = Height / 2 - foreground.Height / 2;
                    int formPosHor = Width / 2 - foreground.Width / 2;
                    foreground.SuspendLayout();
                    foreground.Location = new System.Drawing.Point(Location.X + formPosHor, Location.Y + formPosVer);

                    // A source language of English first looks up English76x76 and falls back to
                    // the plain English resource when that image is missing.
                    foreground.flagimage = (Bitmap)Properties.Resources.ResourceManager.GetObject(comboSourceLang.SelectedItem.ToString().Trim().Replace(" ", "_") + "76x76");
                    if (foreground.flagimage == null)
                    {
                        foreground.flagimage = (Bitmap)Properties.Resources.ResourceManager.GetObject(comboSourceLang.SelectedItem.ToString().Trim().Replace(" ", "_"));
                    }
                    foreground.PerformLayout();

                    // Setting Owner keeps the overlay above this window, and MicOffUpdated lets
                    // the overlay call endMic.
                    foreground.Owner = this;
                    foreground.MicOffUpdated += new Foreground.MicOffHandler(endMic);
                    foreground.Show();
                }
                else
                {
                    timer1.Stop();
                    callWatch1.Stop();
                    // Only the first form named Foreground is closed. The break also stops the
                    // loop before OpenForms is enumerated again after a form closes.
                    foreach (System.Windows.Forms.Form openForm in Application.OpenForms)
                        if (openForm.Name == "Foreground")
                        {
                            openForm.Close();
                            break;
                        }
                    vFlag = false;
                }
                TurnOnMic(button1);
            }//try
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Clears the text chat: richTextBox2, the three chat buffers and their string copies, and
        /// the page shown in webBrowser1. The video chat histories are left untouched.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                richTextBox2.Clear();
                allChatText.Clear();
                transChatText.Clear();
                origChatText.Clear();
                originalMessage = string.Empty;
                transChatStr = string.Empty;
                allChatStr = string.Empty;
                webBrowser1.DocumentText = string.Empty;
            }
            catch (Exception err)
            { }
        }

        /// <summary>
        /// Replays lastMessage through TTS in the language at Preferences.Lang_index, overwriting
        /// XmppGlobal.UserLanguage first. With chkTTS unchecked, it only shows a notice.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
             
            if (chkTTS.Checked)
            {
                try
                {
                    XmppGlobal.UserLanguage = langListGoogle[Preferences.Lang_index];
                    TTS(lastMessage, XmppGlobal.UserLanguage, strFemaleMale);
                }
                catch (Exception err){}
            }
            else
            {
                MessageBox.Show("Message cannot be played. Please enable TTS.", "GarreRex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// Chooses between ending and starting a call from callWatch alone: ticks above zero mean
        /// an accepted call is running, while a null or reset watch leads to Calling().
        /// VideoEndupCallFlag is raised only for the Callended call, so its duration report runs
        /// here and nowhere else.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            try
            {
                if (callWatch != null)
                {
                    if (callWatch.ElapsedTicks > 0)
                    {
                        VideoEndupCallFlag = true;
                        Callended();
                        VideoEndupCallFlag = false;
                    }
                    else
                    {
                        Calling();
                    }
                }
                else
                {
                    Calling();
                }
            }
            catch (Exception err){}
        }

        /// <summary>
        /// Switches between video with the chat panel and video only, keyed on whether
        /// splitContainer1.Panel2 is collapsed. The button image, tooltip and pnl_video visibility
        /// follow the new state.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            try
            {
                if (splitContainer1.Panel2Collapsed)
                {
                    button7.Image = XmppImages.chat_disable;
                    // At form height 600, this asks for 600 - 300 - 61 - 150 = 89 pixels, roughly
                    // a quarter of the form less 61.
                    splitContainer2.Size = new System.Drawing.Size(Width, Height - Height / 2 - 61 - Height / 4);
                    splitContainer1.Panel1Collapsed = false;
                    if (splitContainer2.Height >= 103)
                    {
                        splitContainer2.SplitterDistance = splitContainer2.Height - 103;
                    }

                    splitContainer1.Panel2Collapsed = false;
                    

                    if (splitContainer3.Height >= 40)
                    {
                        splitContainer3.SplitterDistance = splitContainer3.Height - 40;
                    }
                    pnl_video.Visible = false;
                    // Each click creates a new ToolTip.
                    ToolTip t1 = new ToolTip();
                    t1.SetToolTip(button7, "Hide chat window");
                    t1.SetToolTip(button7, "Hide chat window");
                }
                else
                {
                    button7.Image = XmppImages.chat_normal;
                    splitContainer1.Panel1Collapsed = false;
                    splitContainer1.Panel2Collapsed = true;
                    if (splitContainer3.Height >= 40)
                    {
                        splitContainer3.SplitterDistance = splitContainer3.Height - 40;
                    }
                    pnl_video.Visible = true;
                    
                    pnl_video.SendToBack();
                    ToolTip t2 = new ToolTip();
                    t2.SetToolTip(button7, "Show chat window");

                }
            }
            catch (Exception err)
            { }
        }

        /// <summary>
        /// Ends the call without checking callWatch. Callended still skips the duration report when
        /// callWatch is null.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            try
            {
                VideoEndupCallFlag = true;
                Callended();
                VideoEndupCallFlag = false;
            }
            catch (Exception err)
            { }
        }

        /// <summary>
        /// Mic toggle for the video view: it flips the shared vFlag, swaps button9's image and
        /// tooltip, starts or stops timer1 and callWatch1 to match, and then calls
        /// TurnOnMic(button9). Unlike button1_Click, it opens no overlay.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {

            try
            {
                ToolTip t1 = new ToolTip();
                if (!vFlag)
                {
                    t1.SetToolTip(button9, "Turn Mic Off");
                    button9.Image = XmppImages.mic_mute;
                    vFlag = true;
                }
                else
                {
                    t1.SetToolTip(button9, "Turn Mic On");
                    button9.Image = XmppImages.mic1_normal;
                    vFlag = false;
                }

                if (vFlag)
                {
                    timer1.Start();
                    callWatch1 = new Stopwatch();
                    callWatch1.Start();

                }
                else
                {

                    timer1.Stop();
                    callWatch1.Stop();
                  
                }
				TurnOnMic(button9);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Replays video_lastMessage through TTS. Unlike button3_Click, it does not check chkTTS.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            
            try
            {
                XmppGlobal.UserLanguage = langListGoogle[Preferences.Lang_index];
                TTS(video_lastMessage, XmppGlobal.UserLanguage, strFemaleMale);
            }
            catch (Exception err)
            { }
        }

        /// <summary>
        /// Sends the video chat text, and does nothing when the box is empty. The HTML-encoded text
        /// is appended as one "me :" line to six histories and redrawn into msgpanel. Then the raw,
        /// unencoded text goes to foreign_jid with the VIDEO_MESSAGE prefix.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {

            try
            {
                if (video_OutgoingTextBox.TextLength > 0)
                {
                    // Encoding keeps typed markup from being parsed when the histories are
                    // assigned to InnerHtml; "<b>" is stored as "&lt;b&gt;".
                    string encodedText = System.Net.WebUtility.HtmlEncode(video_OutgoingTextBox.Text);
                    video_transChatStr = video_transChatStr + "<br><span style='color:#616C6E;'>me :</span><span style='color:#846B6B;'>" + encodedText + "</span>";
                    vcTransChatStr = vcTransChatStr + "<br><span style='color:#616C6E;'>me :</span><span style='color:#846B6B;'>" + encodedText + "</span>";

                    video_originalMessage = video_originalMessage + "<br><span style='color:#616C6E;'>me :</span><span style='color:#846B6B;'>" + encodedText + "</span>";
                    vcOriginalMessage = vcOriginalMessage + "<br><span style='color:#616C6E;'>me :</span><span style='color:#846B6B;'>" + encodedText + "</span>";
                    video_allChatStr = video_allChatStr + "<br><span style='color:#616C6E;'>me :</span><span style='color:#846B6B;'>" + encodedText + "</span>";
                    vcAllChatStr = vcAllChatStr + "<br><span style='color:#616C6E;'>me :</span><span style='color:#846B6B;'>" + encodedText + "</span>";
                    if (webBrowser2.Document != null)
                    {
                        HtmlDocument document = webBrowser2.Document;
                        HtmlElement element = document.GetElementById("msgpanel");
                        if (element != null)
                        {
                            // comboBox2 picks the view: index 0 shows originals, index 1
                            // translations, and anything else the combined log. A collapsed chat
                            // panel shows the vc* set, which ClearChat can empty; otherwise the
                            // video_* set is shown.
                            if (comboBox2.SelectedIndex == 0)
                            {
                                if (splitContainer1.Panel2Collapsed)
                                {
                                    element.InnerHtml = "<br>" + vcOriginalMessage;
                                }
                                else
                                {
                                    element.InnerHtml = "<br>" + video_originalMessage;
                                }
                            }
                            else if (comboBox2.SelectedIndex == 1)
                            {
                                if (splitContainer1.Panel2Collapsed)
                                {
                                    element.InnerHtml = "<br>" + vcTransChatStr;
                                }
                                else
                                {
                                    element.InnerHtml = "<br>" + video_transChatStr;
                                }
                            }
                            else
                            {
                                if (splitContainer1.Panel2Collapsed)
                                {
                                    element.InnerHtml = "<br>" + vcAllChatStr;
                                }
                                else
                                {
                                    element.InnerHtml = "<br>" + video_allChatStr;
                                }
                            }
                            // A large ScrollTop pins the panel to its newest line; the browser
                            // clamps it to the real maximum.
                            element.ScrollTop = 999999;
                        }
                        else
                        {
                            // Without a msgpanel, the page gets a new fixed div that holds only
                            // the translated history, whatever comboBox2 selects.
                            element = document.CreateElement("div");
                            element.SetAttribute("id", "msgpanel");
                            element.Style = "float:left; width:400px; height:auto; text-align:left; padding:10px; border:solid 1px #999; -mox-border-radius:5px; -webkit-border-radius:5px; border-radius:5px; font-family:Arial, Helvetica, sans-serif; font-size:10px; position:fixed; bottom:10px; left:30%; z-index:9999;";
                            element.InnerHtml = video_transChatStr;
                            element.SetAttribute("scrollTop", "scrollHeight");
                            document.Body.AppendChild(element);
                        }
                        // sendVideoChat runs only when webBrowser2 has a document.
                        sendVideoChat();
                    }
                    if (Preferences.LangAutoDetect == "true")
                    {
                        // With auto-detection on, the language detected from this text becomes
                        // UserLanguage, so each sent message can change it.
                        XmppGlobal.UserLanguage = XmppGlobal.GetSourceLang(video_OutgoingTextBox.Text);
                        label1.Text = "Translation language set to " + XmppGlobal.UserLanguage;
                    }

                    XmppGlobal.Messaging.SendMessage(foreign_jid, "|VIDEO_MESSAGE|" + video_OutgoingTextBox.Text, message_type, thread_id);

                        // The box becomes read-only after sending, and nothing in this handler
                        // unlocks it.
                        video_OutgoingTextBox.Text = string.Empty;
                        video_OutgoingTextBox.ReadOnly = true;
                    XmppSounds.PlaySound(DefaultSounds.MessageSent);
                }
            }
            catch (Exception err)
            { }
        }

        /// <summary>
        /// Toggles the voice stored in strFemaleMale, which button3_Click and button10_Click pass
        /// to TTS. button12 and button5 show the male state, button13 and button4 the female state.
        /// The branch depends on whether button12 currently shows m_active.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {

            try
            {
                if (button12.BackgroundImage == XmppImages.m_active)
                {
                    button12.Cursor = Cursors.Default;
                    button12.BackgroundImage = XmppImages.m_normal;
                    button13.Cursor = Cursors.Default;
                    button13.BackgroundImage = XmppImages.f_active;
                    button5.Cursor = Cursors.Default;
                    button5.BackgroundImage = XmppImages.m_normal;
                    button4.Cursor = Cursors.Default;
                    button4.BackgroundImage = XmppImages.f_active;
                    strFemaleMale = "female";
                }
                else
                {
                    button12.Cursor = Cursors.Default;
                    button12.BackgroundImage = XmppImages.m_active;
                    button13.Cursor = Cursors.Default;
                    button13.BackgroundImage = XmppImages.f_normal;
                    button5.Cursor = Cursors.Default;
                    button5.BackgroundImage = XmppImages.m_active;
                    button4.Cursor = Cursors.Default;
                    button4.BackgroundImage = XmppImages.f_normal;
                    strFemaleMale = "male";
                }
            }
            catch (Exception err)
            { }
        }

        /// <summary>
        /// Also a toggle, using the same button pairs: when button12 shows m_normal (female active)
        /// the voice becomes male; otherwise it becomes female.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            try
            {
                if (button12.BackgroundImage == XmppImages.m_normal)
                {
                    button12.Cursor = Cursors.Default;
                    button12.BackgroundImage = XmppImages.m_active;
                    button13.Cursor = Cursors.Default;
                    button13.BackgroundImage = XmppImages.f_normal;
                    button4.Cursor = Cursors.Default;
                    button4.BackgroundImage = XmppImages.f_normal;
                    button5.Cursor = Cursors.Default;
                    button5.BackgroundImage = XmppImages.m_active;
                    strFemaleMale = "male";
                }
                else
                {
                    button12.Cursor = Cursors.Default;
                    button12.BackgroundImage = XmppImages.m_normal;
                    button13.Cursor = Cursors.Default;
                    button13.BackgroundImage = XmppImages.f_active;
                    button4.Cursor = Cursors.Default;
                    button4.BackgroundImage = XmppImages.f_active;
                    button5.Cursor = Cursors.Default;
                    button5.BackgroundImage = XmppImages.m_normal;
                    strFemaleMale = "female";
                }
            }
            catch (Exception err)
            { }
        }
        
       
        /// <summary>
        /// Clears only the video chat panel, through ClearChat.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            try
            {
			 ClearChat();

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Translates the outgoing text in place, only for the user type tested in endCall and only
        /// when the box has text. The target is the language detected from lastMessage when
        /// auto-detection is on, or "en" if there is no last message. With auto-detection off, the
        /// target is the langListGoogle entry at comboTargetLang's index.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            try
            {
                if (Preferences.UserType == "facebook")
                {
                    if (OutgoingTextBox.TextLength > 0)
                    {
                        string targetLang;
                        if (Preferences.LangAutoDetect == "true")
                        {
                            if (lastMessage.Length > 0)
                            {
                                targetLang = XmppGlobal.GetSourceLang(lastMessage);
                            }
                            else
                            {
                                targetLang = "en";
                            }
                        }
                        else
                        {
                            targetLang = langListGoogle[comboTargetLang.SelectedIndex];
                        }
                        OutgoingTextBox.Text = XmppGlobal.GoogleTranslate_FB(OutgoingTextBox.Text, true, targetLang);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Shows the hover image unless the mic is muted, so a muted button keeps its mute image.
        /// </summary>
        private void button1_MouseHover(object sender, EventArgs e)
        {
            try
            {
                if (button1.BackgroundImage != XmppImages.mic_mute)
                {
                    button1.Cursor = Cursors.Hand;
                    button1.BackColor = Color.Transparent;
                    button1.BackgroundImage = XmppImages.mic1_hover;
                }
            }
            catch (Exception err)
            { }
        }

        private void button2_MouseHover(object sender, EventArgs e)
        {
        }

        private void button3_MouseHover(object sender, EventArgs e)
        {
        }


        
        /// <summary>
        /// Only a voice button that is not currently selected gets the hand cursor; button4 stands
        /// for female and button5 for male.
        /// </summary>
        private void button4_MouseHover(object sender, EventArgs e)
        {

            try
            {
                if (strFemaleMale != "female")
                {
                    button4.Cursor = Cursors.Hand;
                    button4.BackColor = Color.Transparent;
                }
            }
            catch (Exception err)
            { }
        }

        private void button5_MouseHover(object sender, EventArgs e)
        {
            
            try
            {
                if (strFemaleMale != "male")
                {
                    button5.Cursor = Cursors.Hand;
                    button5.BackColor = Color.Transparent;
                }
            }
            catch (Exception err)
            { }
        }

        private void button6_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Swaps to the hover image only from chat_normal, so a button showing chat_disable keeps
        /// it.
        /// </summary>
        private void button7_MouseHover(object sender, EventArgs e)
        {

            try
            {
                if (button7.Image == XmppImages.chat_normal)
                {
                    button7.Image = XmppImages.chat_hover;
                    button7.Cursor = Cursors.Hand;
                }

            }
            catch (Exception err)
            {}
        }

        private void button8_MouseHover(object sender, EventArgs e)
        {

            try
            {
                if (button8.Image == XmppImages.endcall1_normal)
                {
                    button8.Image = XmppImages.endcall1_hover;
                    button8.Cursor = Cursors.Hand;
                }
            }
            catch (Exception err)
            { }
        }

        /// <summary>
        /// button9 keeps its mute image while muted; any other image becomes mic1_hover.
        /// </summary>
        private void button9_MouseHover(object sender, EventArgs e)
        {
            try
            {
                if (button9.Image != XmppImages.mic_mute)
                {
                    button9.Image = XmppImages.mic1_hover;
                    button9.Cursor = Cursors.Hand;
                }
            }
            catch (Exception err)
            {}
        }

        private void button10_MouseHover(object sender, EventArgs e)
        {
            try
            {
                if (button10.Image == XmppImages.play_normal)
                {
                    button10.Image = XmppImages.play_hover;
                    button10.Cursor = Cursors.Hand;
                }
            }
            catch (Exception err)
            {}
        }

        private void button11_MouseHover(object sender, EventArgs e)
        {
            try
            {
                if (button11.Image == XmppImages.send1_normal)
                {
                    button11.Image = XmppImages.send1_hover;
                    button11.Cursor = Cursors.Hand;
                }
            }
            catch (Exception err)
            { }
        }

        /// <summary>
        /// button12 and button13 follow the same rule as button5 and button4.
        /// </summary>
        private void button12_MouseHover(object sender, EventArgs e)
        {
            try
            {
                if (strFemaleMale != "male")
                {
                    button12.Cursor = Cursors.Hand;
                    button12.BackColor = Color.Transparent;
                }
            }
            catch (Exception err)
            { }
        }

        private void button13_MouseHover(object sender, EventArgs e)
        {
            try
            {
                if (strFemaleMale != "female")
                {
                    button13.Cursor = Cursors.Hand;
                    button13.BackColor = Color.Transparent;
                }
            }
            catch (Exception err)
            { }
        }

        private void button14_MouseHover(object sender, EventArgs e)
        {
        }

        private void button15_MouseHover(object sender, EventArgs e)
        {
        }

        private void SendButton_MouseHover(object sender, EventArgs e)
        {

            try
            {
                SendButton.Cursor = Cursors.Hand;
            }
            catch (Exception err){}
        }

        /// <summary>
        /// Restores mic1_normal only while the hover image is still showing, leaving a muted image
        /// in place.
        /// </summary>
        private void button1_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (button1.BackgroundImage == XmppImages.mic1_hover)
                {
                    button1.Cursor = Cursors.Hand;
                    button1.BackgroundImage = XmppImages.mic1_normal;
                }
            }
            catch (Exception err)
            { }
        }

        private void button2_MouseLeave(object sender, EventArgs e)
        {
        }

        private void button3_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets the hand cursor unless button4 shows female_blue; the image itself is not changed.
        /// </summary>
        private void button4_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (button4.BackgroundImage != XmppImages.female_blue)
                {
                    button4.Cursor = Cursors.Hand;
                }
            }
            catch (Exception err)
            {}
        }
    }
}
