using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;
using jabber;
using NorveNex.Base;
using NorveNex.Interfaces;
using Message = jabber.protocol.client.Message;

namespace NorveNex.GuiControls
{
    public partial class MessageWindow : Form, IMessageWindow
    {
        /// <summary>
        /// FlashWindowEx flags. 3 flashes both the caption and the taskbar button, and 12 keeps
        /// flashing until the window comes to the foreground.
        /// </summary>
        private const uint FLASHW_ALL = 3;
        private const uint FLASHW_TIMERNOFG = 12;
        private const int RF_ActivePage = 111;

        private JID foreign_jid;
        private string thread_id;
        public RosterItem CurrentUser;
        /// <summary>
        /// Set on the UI thread and read in the recording loop. It is volatile so the loop sees
        /// each change instead of a cached value.
        /// </summary>
        private volatile bool IsReady;
        private CaptureDevicesCollection cdc;
        private string asrLang;
        private Stopwatch callWatch1;
        private Stopwatch callWatch;
        private bool vFlag;
        private bool activatedChat;
        private bool activatedChatNew;
        private bool callFlag;
        private bool VideoEndupCallFlag;
        /// <summary>
        /// Holds the current recording thread. A running recording leaves its loop once t points to
        /// another thread, so replacing t ends the older recording.
        /// </summary>
        private Thread t;
        private CaptureBuffer _dwCapBuffer;
        private AutoResetEvent _resetEvent;
        private int _dwOutputBufferSize;
        private int _dwCaptureBufferSize;
        private int _dwNotifySize;
        private Capture cap;
        private CaptureBufferDescription capDesc;
        private CallWindow callWindow;

        [DllImport("winmm.dll")]
        private static extern int mciSendString(string command, StringBuilder returnValue, int returnLength, IntPtr winHandle);

        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern int FlashWindowEx(ref FLASHWINFO pwfi);

        private string ReturnHTML(string rows)
        {
            return "<html><body style='font-family:Verdana, Geneva, sans-serif; font-size:12px;'><table width='100%'>" + rows + "</table></body></html>";
        }

        /// <summary>
        /// The WebBrowser's Document and Body are null until a page has loaded. The exception this
        /// causes is ignored, and the view stays where it is.
        /// </summary>
        private void ScrollMessageIntoView()
        {
            try
            {
                webBrowser1.Document.Window.ScrollTo(0, webBrowser1.Document.Body.ScrollRectangle.Height);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Keeps the newest line of the video page's message panel in view.
        /// </summary>
        private void sendVideoChat()
        {
            HtmlElement element = webBrowser2.Document.GetElementById("msgpanel");
            if (element != null)
            {
                element.ScrollTop = element.ScrollRectangle.Height;
            }
        }

        /// <summary>
        /// Builds one row of three columns: sender at 20%, text at 60%, local time as "HH:mm:ss" at
        /// 20%. who and text go into the markup exactly as given.
        /// </summary>
        private string ChatRow(string who, string text)
        {
            return "<tr><td align='right' valign='top' style='color:#9e9e9e; width: 20%;'>" + who + " : </td><td valign='top' style=' " +
                "color:#7c7c7c; width: 60%;'>" + text + "</td><td align='center' valign='top' style=' color:#b0b0b0; " +
                "width: 20%;'>" + DateTime.Now.ToString("HH:mm:ss") + "</td></tr>";
        }

        /// <summary>
        /// Every sound shares the MCI alias MediaFile, so it is stopped and closed first. An alias
        /// cannot be opened twice, and closing it also silences any ring or speech still playing
        /// under it. The file is looked up in the startup folder.
        /// </summary>
        private void PlayMp3(string fileName)
        {
            mciSendString("stop MediaFile", null, 0, IntPtr.Zero);
            mciSendString("close MediaFile", null, 0, IntPtr.Zero);
            mciSendString("open \"" + Application.StartupPath + "\\" + fileName + "\" type mpegvideo alias MediaFile", null, 0, IntPtr.Zero);
            mciSendString("play MediaFile", null, 0, IntPtr.Zero);
        }

        /// <summary>
        /// A message from this window's contact: a chat line, or one step of a call.
        /// </summary>
        public void IncomingMessage(Message msg)
        {
            try
            {
                string body = msg.Body;
                // For the facebook user type the caller's name comes from the label text without
                // its "Chatting with " prefix. Otherwise it is the user part of the sender's JID.
                string caller = Preferences.UserType == "facebook" ? ChattingWith.Text.Replace("Chatting with ", "") : msg.From.User;
                // The call markers are tested first. A body that starts with none of them is
                // treated as a chat line.
                if (body.StartsWith("|GARREREX-REQUESTCALL|"))
                {
                    PlayMp3("Receivercalling.mp3");
                    // Kept in a field so that a later STOPCALL1 can close it.
                    callWindow = new CallWindow(msg, caller);
                    callWindow.CallAnswered += new EventHandler<CallEventArgs>(endCall);
                    callWindow.Show();
                }
                else if (body.StartsWith("|GARREREX-RESPONSECALL|"))
                {
                    PlayMp3("receiver-pick-up-call.mp3");
                    splitContainer1.Panel1Collapsed = false;
                    webBrowser2.Visible = true;
                    webBrowser1.Size = new System.Drawing.Size(619, 71);
                    webBrowser1.Location = new System.Drawing.Point(170, 402);
                    // sVideoRequest holds the page URL that Calling built when this side sent the
                    // request.
                    webBrowser2.Navigate(sVideoRequest);
                    pnl_video.Visible = true;
                    // Timing starts when the answer arrives and is reset on CALLENDED1.
                    callWatch = new Stopwatch();
                    callWatch.Start();
                }
                else if (body.StartsWith("|GARREREX-RESPONSE-DECLINEDCALL|") || body.StartsWith("|GARREREX-RESPONSE-NOANSWERCALL|"))
                {
                    // Stops the ring that Calling loops with "repeat" until a reply arrives.
                    mciSendString("stop MediaFile", null, 0, IntPtr.Zero);
                    button6.Text = "Call";
                    callFlag = false;
                    outgoingCall = false;
                    ReturnWithDeclineOrNoAnswer(body, body.StartsWith("|GARREREX-RESPONSE-DECLINEDCALL|") ? "Call to " + caller + " declined." : caller + " did not answer the call.");
                }
                else if (body.StartsWith("|GARREREX-STOPCALL1|"))
                {
                    // The caller hung up before an answer, so the ring stops and any open call
                    // window closes.
                    mciSendString("stop MediaFile", null, 0, IntPtr.Zero);
                    if (callWindow != null)
                    {
                        callWindow.Close();
                    }
                }
                else if (body.StartsWith("|GARREREX-CALLENDED1|"))
                {
                    Callended();
                    if (callWatch != null)
                    {
                        callWatch.Reset();
                    }
                    // Undoes the layout set on RESPONSECALL and gives the chat page back its
                    // 289-pixel height.
                    webBrowser1.Location = new System.Drawing.Point(170, 183);
                    webBrowser1.Size = new System.Drawing.Size(619, 289);
                    webBrowser2.Visible = false;
                    button6.Text = "Call";
                    callFlag = false;
                    // The duration is whatever text follows the marker. A body of
                    // "|GARREREX-CALLENDED1|00:02:15" gives "Duration 00:02:15."
                    ReturnWithDeclineOrNoAnswer(body, "Call with " + caller + " ended. Duration " + body.Substring("|GARREREX-CALLENDED1|".Length) + ".");
                }
                else if (body.StartsWith("|VIDEO_MESSAGE|"))
                {
                    // The video text is encoded before it is translated, so the translation is
                    // taken of the encoded form. An empty translation falls back to the original
                    // text in every view.
                    string text = System.Net.WebUtility.HtmlEncode(body.Substring("|VIDEO_MESSAGE|".Length));
                    string translated = XmppGlobal.GoogleTranslate(text, true);
                    string line = "<br><span style='color:#616C6E;'>" + caller + " :</span><span style='color:#846B6B;'>";
                    video_originalMessage += line + text + "</span>";
                    vcOriginalMessage += line + text + "</span>";
                    video_transChatStr += line + (translated != "" ? translated : text) + "</span>";
                    vcTransChatStr += line + (translated != "" ? translated : text) + "</span>";
                    video_allChatStr += line + text + "</span>" + (translated != "" ? line + translated + "</span>" : "");
                    vcAllChatStr += line + text + "</span>" + (translated != "" ? line + translated + "</span>" : "");
                    video_lastMessage = translated != "" ? translated : text;
                }
                else
                {
                    // GoogleTranslate gets the raw body, while only the original is HTML-encoded.
                    // An empty result means there is no translation, and the original is used
                    // instead.
                    string translated = XmppGlobal.GoogleTranslate(body, true);
                    string text = System.Net.WebUtility.HtmlEncode(body);
                    originalMessage += ChatRow(caller, text);
                    transChatStr += ChatRow(caller, translated != "" ? translated : text);
                    allChatStr += ChatRow(caller, text) + (translated != "" ? ChatRow(caller, translated) : "");
                    // Unlike video_lastMessage, this keeps the raw body, not the translation.
                    lastMessage = body;
                    comboBox1_SelectedValueChanged(comboBox1, EventArgs.Empty);
                    ScrollMessageIntoView();
                    if (autoSpeak == 1)
                    {
                        TTS(translated != "" ? translated : body, XmppGlobal.UserLanguage, strFemaleMale);
                    }
                    // The window flashes only when another window, or none, has focus.
                    if (Form.ActiveForm != this)
                    {
                        FlashWindowEx(this);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
