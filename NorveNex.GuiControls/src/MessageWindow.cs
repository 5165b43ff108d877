/*
 * Implements the chat window for one contact. The constructors wire the form's own event handlers.
 * Load lays out the controls by the contact's server and picks the languages. Each activation
 * refreshes the title and presence text. Send appends the typed line as HTML to several history
 * strings, translates it for contacts on other servers, and sends it over the XMPP messaging
 * connection with a per-window thread id. Closing is cancelled and the form hidden, so the
 * histories and the thread id last as long as the instance. A static helper flashes a form through
 * the native window-flash call.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Microsoft.DirectX.DirectSound;

using jabber;
using jabber.connection;
using jabber.protocol.client;
using NorveNex.Interfaces;
using NorveNex.Base;
using System.Configuration;
using NorveNex.GuiControls.Properties;
using MsgBoxCheck;

namespace NorveNex.GuiControls
{
    public partial class MessageWindow : Form, IMessageWindow
    {
        #region Flash outlook style message windows
        /// <summary>
        /// Fills a FLASHWINFO record and passes it to the native FlashWindowEx overload so the
        /// form's caption and taskbar button flash. FLASHW_TIMERNOFG keeps the flashing going until
        /// the window reaches the foreground. A uCount of UInt32.MaxValue means the count does not
        /// run out first, and a dwTimeout of 0 uses the default blink rate. The method returns true
        /// when the native call returns zero.
        /// </summary>
        public static Boolean FlashWindowEx(Form frm)
        {
            IntPtr hwnd = frm.Handle;
            FLASHWINFO fInfo = new FLASHWINFO();

            // cbSize must hold the record's unmanaged size, and Marshal.SizeOf measures the record
            // as it is marshalled.
            fInfo.cbSize = Convert.ToUInt32(Marshal.SizeOf(fInfo));
            fInfo.hwnd = hwnd;
            fInfo.dwFlags = FLASHW_ALL | FLASHW_TIMERNOFG;
            fInfo.uCount = UInt32.MaxValue;
            fInfo.dwTimeout = 0;
            return FlashWindowEx(ref fInfo) == 0;
        }
        #endregion

        private Color gradient_color1 = Color.FromArgb(214, 230, 255);
        private Color gradient_color2 = Color.FromArgb(186, 213, 249);

        /// <summary>
        /// The getter always reports true. Setting any value ignores that value and re-applies the
        /// microphone and language choice from Preferences. This is the same sequence the Load
        /// handler runs near its end, so assigning the property pushes changed preferences into an
        /// open window.
        /// </summary>
        public bool LangChange
        {
            get { return true; }
            set
            {

                // Mic index 0 also stores the default capture driver name under the TurnOnMic
                // preference. Other indexes leave the stored value as it is.
                int nTurnOnMicIndex = Preferences.TurnOnMic_index;
                if (nTurnOnMicIndex == 0)
                {
                    TurnMic(nTurnOnMicIndex);
                    objpre.SetXmlContents("TurnOnMic", "Primary Sound Capture Driver");
                }
                else
                {
                    TurnMic(nTurnOnMicIndex);
                }
                // Auto-detect mode selects by the stored language name, and manual mode selects by
                // the text shown in comboSourceLang. For stored index 0 both paths pass 0 as the
                // index. A nonzero stored index in manual mode passes the combo's own
                // SelectedIndex instead of the stored one.
                int nLangIndex = Preferences.Lang_index;
                if (nLangIndex == 0)
                {
                    if (Preferences.LangAutoDetect == "true")
                    {
                        Language_Select(Preferences.Lang, nLangIndex);
                    }
                    else            //-- Means in Manual mode--///
                    {
                        Language_Select(comboSourceLang.Text, nLangIndex);
                    }


                }
                else
                {
                    if (Preferences.LangAutoDetect == "true")
                    {
                        Language_Select(Preferences.Lang, nLangIndex);
                    }
                    else            //-- Means in Manual mode--///
                    {
                        Language_Select(comboSourceLang.Text, comboSourceLang.SelectedIndex);
                    }


                }



            }
        }

        /// <summary>
        /// In this class the instance is used only to write preference XML through SetXmlContents.
        /// Settings are read through the static Preferences members.
        /// </summary>
        private Preferences objpre = new Preferences();
        /// <summary>
        /// Stays empty until Load stores the value returned by Encryptdata.
        /// </summary>
        private string key = string.Empty;

        /// <summary>
        /// Every message sent from this window uses this type, and nothing in this class changes
        /// it.
        /// </summary>
        private jabber.protocol.client.MessageType message_type = jabber.protocol.client.MessageType.chat;

        public RichTextBox origChatText = new RichTextBox();
        public RichTextBox transChatText = new RichTextBox();
        public RichTextBox allChatText = new RichTextBox();

        /// <summary>
        /// Each outgoing line is appended to three table-row histories: originalMessage,
        /// transChatStr and allChatStr. It is also appended to three shorter vc histories, which
        /// use &lt;Br&gt;-separated spans instead of table rows. comboBox1 picks which table
        /// history the browser shows.
        /// </summary>
        public string originalMessage = string.Empty;
        public string sVideoRequest = string.Empty;
        public string transChatStr = string.Empty;
        public string allChatStr = string.Empty;

        public string vcOriginalMessage = string.Empty;
        public string vcSVideoRequest = string.Empty;
        public string vcTransChatStr = string.Empty;
        public string vcAllChatStr = string.Empty;

        public string video_originalMessage = string.Empty;
        public string video_transChatStr = string.Empty;
        public string video_allChatStr = string.Empty;

        // 2007-09-06 Array for Nuance Supported Languages
        public string[] langListNuance = { 
                                                        "en_us", "en_gb", "en_au", "es_us", "es_mx", "es_es",
			                                "fr_fr", "fr_ca", "it_it", "de_de", "cn_ma", "zh_hk", "cn_ma", 
			                                "ko_kr", "ja_jp", "nl_nl", "no_no", "sv_se", "da_DK", "pl_PL", 
			                                "pt_PT", "ru_RU", "af_AF", "sq_SQ", "ar_AR", "hy_HY", "az_AZ", 
			                                "eu_EU", "be_BE", "bn_BN", "bg_BG", "ca_CA", "hr_HR", "cs_CS", 
			                                "et_ET", "tl_TL", "fi_FI", "gl_GL", "ka_KA", "el_EL", "gu_GU", 
			                                "ht_HT", "iw_IW", "hi_HI", "hu_HU", "is_IS", "id_ID", "ga_GA", 
			                                "kn_KN", "la_LA", "lv_LV", "lt_LT", "mk_MK", "ms_MS", "mt_MT", 
			                                "fa_FA", "ro_RO", "sr_SR", "sk_SK", "sl_SL", "sw_SW", "ta_TA", 
			                                "tt_TT", "te_TE", "th_TH", "tr_TR", "uk_UK", "ur_UR", "vi_VN", 
			                                "cy_CY", "yi_YI"
		                                   };

        // 2007-09-06 Array for Google Supported Languages
        public string[] langListGoogle = { "en", "en", "en", "es", "es", "es", "fr", "fr", "it", "de", 
                                                    "zh-CN", "zh-CN", "zh-CN", "ko", "ja", "nl", "no", "sv", 
			                                        "da", "pl", "pt", "ru", "af", "sq", "ar", "hy", "az", "eu", 
			                                        "be", "bn", "bg", "ca", "hr", "cs", "et", "tl", "fi", "gl", 
			                                        "ka", "el", "gu", "ht", "iw", "hi", "hu", "is", "id", "ga", 
			                                        "kn", "la", "lv", "lt", "mk", "ms", "mt", "fa", "ro", "sr", 
			                                        "sk", "sl", "sw", "ta", "tt", "te", "th", "tr", "uk", "ur", 
			                                        "vi", "cy", "yi" };

        public string lastMessage = "";
        public string video_lastMessage = "";
        public string strFemaleMale = string.Empty;
        public bool lang = true;

        /// <summary>
        /// Builds the window for a JID with no roster data. When UserType does not match the
        /// checked value, button15 and comboTargetLang are hidden. Load can show the target combo
        /// again for contacts on other servers.
        /// </summary>
        public MessageWindow(JID jid)
        {
            try
            {
                InitializeComponent();
                webBrowser1.AutoScrollOffset = new Point(Int32.MaxValue, 0);
                if (Preferences.UserType == "facebook")
                {
                    lblTargetLang.Visible = true;
                }
                else
                {
                    button15.Visible = false;
                    comboTargetLang.Visible = false;
                }
                this.foreign_jid = jid;
                // With the dashes removed the id is 32 hex digits. SendButton_Click passes it with
                // every message from this instance.
                this.thread_id = Guid.NewGuid().ToString().Replace("-", "");
                // Handlers are attached here rather than in the designer code. The catch below
                // swallows errors, so an exception earlier in the block leaves all of them
                // unattached.
                this.Activated += new EventHandler(MessageWindow_Activated);
                this.FormClosing += new FormClosingEventHandler(MessageWindow_FormClosing);
                this.Load += new EventHandler(MessageWindow_Load);
                this.OutgoingTextBox.KeyDown += new KeyEventHandler(OutgoingTextBox_KeyDown);
                this.richTextBox2.LinkClicked += new LinkClickedEventHandler(richTextBox2_LinkClicked);
                this.SendButton.Click += new EventHandler(SendButton_Click);
            }
            catch (Exception)
            {
            }
        }

        //----------This is 1st Message Alert Window-----------//
        private void firstTimeAlertMessage()
        {
            // Shows the usage hint in a message box that carries a don't-show-again checkbox. The
            // first two arguments name where that checkbox choice is kept, and any failure is
            // ignored.
            try
            {
                MsgBoxCheck.MessageBox objMsgBoxChk = new MsgBoxCheck.MessageBox();
                objMsgBoxChk.Show(@"Software\PricklySoft\TestMsgBoxCheck", "DontShowAgain", DialogResult.OK, "Don't Show this again", "Press the microphone button then begin talking, press it again to stop, then press the translate button to translate what you spoke and press send for the other user to see your message in their native language",
                    "GarreRex", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (System.Exception ex) { }
        }

        /// <summary>
        /// Does the same setup as the JID constructor, but the JID and the avatar image come from
        /// the roster item. A null ri throws inside the try and is swallowed, which leaves the form
        /// without a JID.
        /// </summary>
        public MessageWindow(RosterItem ri)
        {
            try
            {
                InitializeComponent();
                webBrowser1.AutoScrollOffset = new Point(Int32.MaxValue, 0);
                if (Preferences.UserType == "facebook")
                {
                    lblTargetLang.Visible = true;
                }
                else
                {
                    button15.Visible = false;
                    comboTargetLang.Visible = false;
                }



                this.foreign_jid = ri.Jid;
                this.thread_id = Guid.NewGuid().ToString().Replace("-", "");
                this.UserAvatar.Image = ri.Avatar;
                this.Activated += new EventHandler(MessageWindow_Activated);
                this.FormClosing += new FormClosingEventHandler(MessageWindow_FormClosing);
                this.Load += new EventHandler(MessageWindow_Load);
                this.OutgoingTextBox.KeyDown += new KeyEventHandler(OutgoingTextBox_KeyDown);
                this.richTextBox2.LinkClicked += new LinkClickedEventHandler(richTextBox2_LinkClicked);
                this.SendButton.Click += new EventHandler(SendButton_Click);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Cancels the close and hides the window instead, so the form, its history strings and
        /// thread_id survive and the same instance can be shown again. IsReady is cleared first.
        /// The loop closes the first open form named Foreground and then breaks at once. Closing a
        /// form changes Application.OpenForms, and continuing the enumeration afterwards would
        /// throw.
        /// </summary>
        public void MessageWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                this.IsReady = false;
                this.Hide();
                foreach (Form frm in Application.OpenForms)
                {

                    if (frm.Name == "Foreground")
                    {
                        frm.Close();
                        break;
                    }
                }
                e.Cancel = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Any exception from the base background painting is swallowed rather than escaping the
        /// paint handler.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            try
            {
                base.OnPaintBackground(e);
            }
            catch (Exception)
            {
            }



        }
        /// <summary>
        /// Runs when the form is first shown; because closing only hides the form, this happens
        /// once per instance. It finds the roster entry and arranges the layout by server. It then
        /// fills the language combos, sets the translation and speech languages, applies the mic
        /// and language selection, and sets the images and tooltips. Any exception stops the
        /// remaining steps and is shown in a message box.
        /// </summary>
        private void MessageWindow_Load(object sender, EventArgs e)
        {
            try
            {
                // Tries the full JID first, then its bare form without the resource, so a JID that
                // carries a resource still finds an entry keyed by the bare JID. roster stays null
                // if neither lookup matches.
                RosterItem roster = null;
                if (!XmppGlobal.Roster.TryGetValue(foreign_jid, out roster))
                {
                    XmppGlobal.Roster.TryGetValue(new JID(foreign_jid.Bare), out roster);
                }
                // Set even when roster is null, so a contact missing from the roster clears the
                // shared current user.
                Preferences.CurrentUser = roster;

                // Contacts on any server other than the home one get the gateway layout. That
                // layout has a gateway-name label, a visible target-language combo with its
                // picture, and no call button. Servers not matched below keep the label's existing
                // text.
                if (!foreign_jid.Server.Equals("chatserver.example"))
                {
                    if (foreign_jid.Server.Equals("facebook.chatserver.example"))
                    {
                        label_norvenex.Text = "Facebook chat";
                    }
                    else if (foreign_jid.Server.Equals("aim.chatserver.example"))
                    {
                        label_norvenex.Text = "Aim chat";
                    }
                    else if (foreign_jid.Server.Equals("gtalk.chatserver.example"))
                    {

                        label_norvenex.Text = "Gmail chat";
                    }
                    else if (foreign_jid.Server.Equals("yahoo.chatserver.example"))
                    {
                        label_norvenex.Text = "Yahoo chat";
                    }


                    lblTargetLang.Visible = true;
                    pictureBox1.Visible = true;
                    lbl_Msg.Visible = true;
                    label2.Visible = true;
                    button6.Visible = false;
                    groupBox1.Location = new System.Drawing.Point(805, 518);
                    groupBox2.Location = new System.Drawing.Point(907, 518);
                    panel1.BackColor = Color.Transparent;
                    comboTargetLang.Visible = true;
                    comboSourceLang.Location = new System.Drawing.Point(170, 535);
                    pictureBox2.Location = new System.Drawing.Point(303, 539);
                    comboTargetLang.Location = new System.Drawing.Point(170, 490);
                    pictureBox1.Location = new System.Drawing.Point(303, 496);


                }
                else
                {
                    // Home-server contacts get the call button and no target language. pictureBox1
                    // is moved and then hidden.
                    panel1.BackColor = Color.Silver;
                    button6.Visible = true;
                    groupBox1.Location = new System.Drawing.Point(170, 474);
                    groupBox2.Location = new System.Drawing.Point(272, 474);
                    label2.Visible = false;
                    comboTargetLang.Visible = false;
                    pictureBox1.Location = new System.Drawing.Point(390, 439);
                    pictureBox2.Location = new System.Drawing.Point(303, 539);
                    label_norvenex.Text = "GarreRex Chat";
                    comboTargetLang.Visible = false;
                    pictureBox1.Visible = false;
                    lbl_Msg.Visible = false;
                }

                // Encrypting Secret Key 
                key = Encryptdata("secret_key");
                // Images are added in item order, so position i in the image list matches item i
                // built from combotemp.
                ImageList iml = new ImageList();

                // Lists the DirectSound capture devices into cdc before TurnMic runs further down.
                cdc = new CaptureDevicesCollection();
                for (int i = 0; i < combotemp.Items.Count; i++)
                {
                    string strLang = combotemp.Items[i].ToString();
                    // The resource name is the item text, trimmed, with spaces turned into
                    // underscores. For example, an item US English looks up US_English.
                    Image objimg = Resources.ResourceManager.GetObject(strLang.Trim().Replace(" ", "_")) as System.Drawing.Image;
                    // 2007-06-12 To Create Language dyncamically to reflect any new images addedd to the respurce file.
                    ImageComboBox.ImageComboBoxItem obj = new ImageComboBox.ImageComboBoxItem(i, strLang, 0);
                    iml.Images.Add(objimg);

                    // The same item object goes into all three language combos, so they share one
                    // index order.
                    comboSourceLang.ComboBoxAddItem(obj);
                    comboTargetLang.ComboBoxAddItem(obj);
                    comboSourceLang1.ComboBoxAddItem(obj);



                }

                comboSourceLang.ImageList = iml;
                comboTargetLang.ImageList = iml;
                comboTargetLang.SelectedIndex = 0;
                comboSourceLang1.ImageList = iml;
                // comboSourceLang1 starts at the stored language index and comboSourceLang copies
                // it. At load, auto and manual modes therefore index the arrays with the same
                // value.
                comboSourceLang1.SelectedIndex = Preferences.Lang_index;
                comboSourceLang.SelectedIndex = comboSourceLang1.SelectedIndex;




                // langListNuance and langListGoogle are parallel arrays of 71 entries each,
                // indexed by position in combotemp's items, so that item order must stay in step
                // with both arrays. For example, index 4 gives es_mx for speech and es for
                // translation. An index past the end throws into the catch below and skips the
                // rest of Load.
                if (Preferences.LangAutoDetect == "true")
                {
                    XmppGlobal.UserLanguage = langListGoogle[Preferences.Lang_index];
                }
                else
                {
                    XmppGlobal.UserLanguage = langListGoogle[comboSourceLang.SelectedIndex];
                }


                label1.Text = "Translation language set to " + XmppGlobal.UserLanguage;

                // 2007-09-23 if(newLang IsSupportedByNuance ) : try to find out if the language is supported by nuance. 

                if (Preferences.Lang_index < 22)
                {
                    // The speech code is set only when the stored index is below 22, that is, for
                    // entries en_us through ru_RU. For higher indexes asrLang keeps the value it
                    // already had. The gate always tests Lang_index, even in manual mode where the
                    // lookup uses comboSourceLang's index; at load those two are equal.
                    if (Preferences.LangAutoDetect == "true")
                    {
                        asrLang = langListNuance[Preferences.Lang_index];
                    }
                    else
                    {
                        asrLang = langListNuance[comboSourceLang.SelectedIndex];
                    }
                }



                this.Icon = XmppImages.UltimateIco;

                // Index 2 makes SendButton_Click render allChatStr, the combined history, until
                // the user changes the view.
                comboBox1.SelectedIndex = 2;
                comboBox2.SelectedIndex = 2;


                // Without a roster entry, the title is the part of the JID before '@'. With one,
                // the window subscribes to the entry's presence changes and calls the handler once
                // right away, so the status bar matches the presence at open.
                if (roster == null)
                {
                    this.ChattingWith.Text = string.Format("Chatting with {0}", foreign_jid.ToString());
                    this.Text = string.Format("{0}", foreign_jid.ToString().Split('@')[0]);
                }
                else
                {
                    this.CurrentUser = roster;
                    this.ChattingWith.Text = string.Format("Chatting with {0}", roster.GetDisplayName());
                    roster.PresenceChanged += new EventHandler<PresenceItemEventArgs>(this.PresenceChanged);
                    this.PresenceChanged(roster, new PresenceItemEventArgs(roster.GetPresence()));
                    if (roster.IsAvailable)
                    {
                        this.Text = string.Format("{0}", roster.GetDisplayName() + " is Online");
                    }
                    else
                    {
                        this.Text = string.Format("{0}", roster.GetDisplayName() + " is Offline");
                    }
                }
                this.StatusBarPanel1.Image = XmppImages.AwayOverlay;

                // Runs the same mic and language sequence as the LangChange setter. The one
                // difference is that stored index 0 first resets Preferences.Lang to US English,
                // which matches entry 0 of both arrays (en_us and en).
                int nTurnOnMicIndex = Preferences.TurnOnMic_index;
                if (nTurnOnMicIndex == 0)
                {
                    TurnMic(nTurnOnMicIndex);
                    objpre.SetXmlContents("TurnOnMic", "Primary Sound Capture Driver");
                }
                else
                {
                    TurnMic(nTurnOnMicIndex);
                }
                int nLangIndex = Preferences.Lang_index;
                if (nLangIndex == 0)
                {
                    Preferences.Lang = "US English";

                    // Modified to support Google Supported Languages
                    if (Preferences.LangAutoDetect == "true")
                    {
                        Language_Select(Preferences.Lang, nLangIndex);
                    }
                    else                //------>>>This means in Manual mode
                    {
                        Language_Select(comboSourceLang.Text, nLangIndex);
                    }
                }
                else if (Preferences.LangAutoDetect == "true")
                {
                    Language_Select(Preferences.Lang, nLangIndex);
                }
                else                //------>>>This means in Manual mode
                {
                    Language_Select(comboSourceLang.Text, comboSourceLang.SelectedIndex);
                }


                // Hides the first split panel and leaves 103 pixels below splitContainer2's
                // splitter; for a height of 400 the splitter sits at 297. The check skips this
                // step when the container is shorter than 103, where the distance would be
                // negative.
                splitContainer1.Panel1Collapsed = true;
                if (splitContainer2.Height >= 103)
                {
                    splitContainer2.SplitterDistance = splitContainer2.Height - 103;
                }

                // Setting Button Image
                this.button1.BackgroundImage = XmppImages.mic1_normal;
                this.button3.Image = XmppImages.play_normal;
                this.button4.BackgroundImage = XmppImages.f_active;
                this.button5.BackgroundImage = XmppImages.m_normal;
                this.button7.Image = XmppImages.chat_normal;
                this.button8.Image = XmppImages.endcall1_normal;

                this.button9.Image = XmppImages.mic1_normal;
                this.button10.Image = XmppImages.play_normal;
                this.button11.Image = XmppImages.send1_normal;
                this.button12.BackgroundImage = XmppImages.m_normal;
                this.button13.BackgroundImage = XmppImages.f_active;
                this.button14.Image = XmppImages.clear_chat1;

                ToolTip toolTipMsg = new ToolTip();
                toolTipMsg.SetToolTip(this.button1, "Turn Mic On");
                toolTipMsg.SetToolTip(this.button3, "Play Last message");
                toolTipMsg.SetToolTip(this.button4, "Female sound is active");
                toolTipMsg.SetToolTip(this.button5, "Turn male sound active");
                toolTipMsg.SetToolTip(this.button7, "Show chat window");
                toolTipMsg.SetToolTip(this.button8, "End up Call");

                toolTipMsg.SetToolTip(this.button9, "Turn Mic On");
                toolTipMsg.SetToolTip(this.button10, "Play Last Message");
                toolTipMsg.SetToolTip(this.button11, "Send the message");
                toolTipMsg.SetToolTip(this.button12, "Turn male sound active");
                toolTipMsg.SetToolTip(this.button13, "Female sound is active");
                toolTipMsg.SetToolTip(this.button14, "Clear Video Chat");

                video_OutgoingTextBox.ReadOnly = true;


            }

            catch (Exception ew)
            {
                System.Windows.Forms.MessageBox.Show(ew.Message);
            }

        }

        /// <summary>
        /// Repeats the roster lookup on every activation, so the title, the chatting-with text and
        /// the presence status pick up renames and presence changes made while the window was in
        /// the background. Unlike Load, it sets the gateway label only when a roster entry exists,
        /// reads the server from the entry's JID, and does not subscribe to presence again. Focus
        /// ends in the outgoing box unless an earlier step throws.
        /// </summary>
        private void MessageWindow_Activated(object sender, EventArgs e)
        {
            try
            {

                RosterItem roster = null;
                if (!XmppGlobal.Roster.TryGetValue(foreign_jid, out roster))
                {
                    XmppGlobal.Roster.TryGetValue(new JID(foreign_jid.Bare), out roster);
                }
                if (roster == null)
                {
                    this.ChattingWith.Text = string.Format("Chatting with {0}", foreign_jid.ToString());
                    this.Text = string.Format("{0}", foreign_jid.ToString().Split('@')[0]);
                }
                else
                {
                    this.CurrentUser = roster;

                    // 2007-08-28 Customizing Labels as per server type
                    if (roster.Jid.Server.Equals("gtalk.chatserver.example"))
                    {
                        label_norvenex.Text = "Gmail chat";
                    }
                    else if (roster.Jid.Server.Equals("facebook.chatserver.example"))
                    {
                        label_norvenex.Text = "Facebook chat";
                    }
                    else if (roster.Jid.Server.Equals("aim.chatserver.example"))
                    {
                        label_norvenex.Text = "Aim chat";
                    }
                    else if (roster.Jid.Server.Equals("yahoo.chatserver.example"))
                    {
                        label_norvenex.Text = "Yahoo chat";
                    }

                    this.ChattingWith.Text = string.Format("Chatting with {0}", roster.GetDisplayName());
                    this.PresenceChanged(roster, new PresenceItemEventArgs(roster.GetPresence()));
                    if (roster.IsAvailable)
                    {
                        this.Text = string.Format("{0}", roster.GetDisplayName() + " is Online");
                    }
                    else
                    {
                        this.Text = string.Format("{0}", roster.GetDisplayName() + " is Offline");
                    }
                }
                this.OutgoingTextBox.Focus();

            }
            catch (Exception)
            {
            }
        }

        private void OutgoingTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter sends unless Shift is the only modifier held. So plain Enter and
                // Ctrl+Enter send, while Shift+Enter falls through and inserts a line break.
                // SuppressKeyPress keeps the Enter from also being typed into the box after the
                // send.
                if ((e.KeyCode == Keys.Return) && (e.Modifiers != Keys.Shift))
                {
                    // Null sender and arguments work because SendButton_Click reads neither.
                    SendButton_Click(null, null);
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Reads the presence from the roster entry passed as sender, not from e. A null presence
        /// counts as offline: the call button is disabled and relabelled Call, and Callended runs.
        /// Presence types other than available and unavailable leave the display unchanged.
        /// </summary>
        private void PresenceChanged(object sender, PresenceItemEventArgs e)
        {
            try
            {
                RosterItem roster = (RosterItem)sender;
                Presence presence = roster.GetPresence();
                if (presence == null)
                {
                    StatusBarPanel1.Text = string.Format("{0} is offline.", roster.GetDisplayName());
                    StatusBarPanel1.Visible = true;

                    this.button6.Text = "Call";
                    this.button6.Enabled = false;
                    this.Callended();
                    return;
                }
                switch (presence.Type)
                {
                    case PresenceType.available:
                        switch (presence.Show)
                        {
                            case "away":
                            case "xa":
                            case "dnd":
                                // away, xa and dnd all show as away. The status text is trimmed
                                // and added in parentheses only when it is not blank. For a status
                                // of "  lunch " the bar reads "Name is away.  (lunch)" with two
                                // spaces, because the format already has one before the
                                // placeholder.
                                if (presence.Status == null)
                                {
                                    StatusBarPanel1.Text = string.Format("{0} is away.", roster.GetDisplayName());
                                }
                                else
                                {
                                    StatusBarPanel1.Text = string.Format("{0} is away. {1}", roster.GetDisplayName(), presence.Status.Trim().Length > 0 ? string.Format(" ({0})", presence.Status.Trim()) : string.Empty);
                                }
                                StatusBarPanel1.Visible = true;
                                break;
                            default:
                                // Any other show value, including none, hides the status bar.
                                StatusBarPanel1.Visible = false;
                                break;
                        }
                        this.button6.Enabled = true;
                        break;

                    case PresenceType.unavailable:
                        StatusBarPanel1.Text = string.Format("{0} is offline.", roster.GetDisplayName());
                        StatusBarPanel1.Visible = true;
                        // Unavailable disables calling and runs Calling. Unlike the null-presence
                        // path, it does not reset the button text.
                        this.button6.Enabled = false;

                        this.Calling();
                        break;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Opens a clicked link with the system's default handler only when TryGetWebLink accepts
        /// it. Rejected text does nothing, and failures are ignored.
        /// </summary>
        private void richTextBox2_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                Uri link;
                if (TryGetWebLink(e.LinkText, out link))
                {
                    System.Diagnostics.Process.Start(link.AbsoluteUri);
                }
            }
            catch (Exception) { }
		}

        private static bool TryGetWebLink(string text, out Uri link)
        {
            if (string.IsNullOrEmpty(text))
            {
                link = null;
                return false;
            }
            if (!Uri.TryCreate(text, UriKind.Absolute, out link) || link.IsFile || link.IsUnc)
            {
                if (!Uri.TryCreate(Uri.UriSchemeHttp + Uri.SchemeDelimiter + text, UriKind.Absolute, out link))
                {
                    return false;
                }
            }
            return link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps
                || link.Scheme == Uri.UriSchemeFtp || link.Scheme == Uri.UriSchemeMailto;
        }

        /// <summary>
        /// Does nothing for an empty box. Otherwise it adds the line to the local histories,
        /// redraws the browser, sends the message, clears the box and plays the outgoing sound. The
        /// histories are updated before translation and sending. If either of those throws, the
        /// catch swallows the error, the line stays in the local view, and the box keeps its text
        /// because the clear comes after the send.
        /// </summary>
        private void SendButton_Click(object sender, EventArgs e)
        {

            try
            {
                if (OutgoingTextBox.TextLength > 0)
                {

                    String strBuffer;
                    // Encoded so typed markup shows as text inside the chat HTML. The message sent
                    // below carries the raw text.
                    string encodedText = System.Net.WebUtility.HtmlEncode(OutgoingTextBox.Text);
                    // Each table history gets a three-cell row: a right-aligned Me label, the
                    // message at 60% width, and an HH:mm:ss time from the local clock. All three
                    // table histories get the same row for outgoing text.
                    this.originalMessage = this.originalMessage + "<tr><td align='right' " +
                       "valign='top' style='color:#9e9e9e; width: 20%;'>Me : </td><td valign='top' style='" +
                       " color:#7c7c7c; width: 60%;'>" +
                       encodedText + "</td><td align='center' valign='top' style='" +
                       " color:#b0b0b0; width: 20%;'>" + System.DateTime.Now.ToString("HH") +
                       ":" + System.DateTime.Now.ToString("mm") + ":" +
                       System.DateTime.Now.ToString("ss") + "</td></tr>";
                    // The vc histories get a shorter <Br> line with no timestamp.
                    this.vcOriginalMessage = this.vcOriginalMessage + "<Br><span style='color:#9e9e9e;'>me :</span>" + encodedText;

                    this.transChatStr = this.transChatStr + "<tr><td align='right' valign='top' " +
                        "style='color:#9e9e9e; width: 20%;'>Me : </td><td valign='top' style=' " +
                        "color:#7c7c7c; width: 60%;'>" + encodedText +
                        "</td><td align='center' valign='top' style=' color:#b0b0b0; " +
                        "width: 20%;'>" + System.DateTime.Now.ToString("HH") + ":" +
                        System.DateTime.Now.ToString("mm") + ":" +
                        System.DateTime.Now.ToString("ss") + "</td></tr>";
                    this.vcTransChatStr = this.vcTransChatStr + "<Br><span style='color:#9e9e9e;'>me :</span>" + encodedText;

                    this.allChatStr = this.allChatStr + "<tr><td align='right' valign='top' style='color:" +
                    "#9e9e9e; width: 20%;'>Me : </td><td valign='top' style=' color:#7c7c7c; width: 60%;'>" +
                    encodedText + "</td><td align='center' valign='top' style=' color:" +
                    "#b0b0b0; width: 20%;'>" + System.DateTime.Now.ToString("HH") + ":" +
                    System.DateTime.Now.ToString("mm") + ":" +
                    System.DateTime.Now.ToString("ss") + "</td></tr>";
                    this.vcAllChatStr = this.vcAllChatStr + "<Br><span style='color:#9e9e9e;'>me :</span>" + encodedText;
                    // Index 0 shows originalMessage, 1 shows transChatStr, and any other index
                    // shows allChatStr. Setting DocumentText reloads the whole page from the
                    // accumulated string on every send.
                    if (comboBox1.SelectedIndex == 0)
                    {
                        webBrowser1.DocumentText = ReturnHTML(this.originalMessage);
                    }
                    else if (comboBox1.SelectedIndex == 1)
                    {
                        webBrowser1.DocumentText = ReturnHTML(this.transChatStr);
                    }
                    else
                    {
                        webBrowser1.DocumentText = ReturnHTML(this.allChatStr);
                    }

                    // In auto-detect mode the user language is detected again from each outgoing
                    // text before it is sent, and the label is updated to match.
                    if (Preferences.LangAutoDetect == "true")
                    {
                        XmppGlobal.UserLanguage = XmppGlobal.GetSourceLang(OutgoingTextBox.Text);
                        label1.Text = "Translation language set to " + XmppGlobal.UserLanguage;
                    }


                    // Home-server contacts receive the raw text. Contacts on other servers receive
                    // it translated to the langListGoogle code at comboTargetLang's index; for
                    // index 3 that code is es.
                    strBuffer = OutgoingTextBox.Text;
                    if (!foreign_jid.Server.Equals("chatserver.example"))
                    {
                        String language_to = langListGoogle[comboTargetLang.SelectedIndex];
                        strBuffer = XmppGlobal.GoogleTranslate_FB(OutgoingTextBox.Text, true, language_to);
                    }
                    // thread_id is the same for every message from this window instance.
                    XmppGlobal.Messaging.SendMessage(foreign_jid, strBuffer, message_type, thread_id);
                    OutgoingTextBox.Text = string.Empty;
                    XmppSounds.PlaySound(DefaultSounds.OutgoingMessage);
                    this.ScrollMessageIntoView();

                }
            }


            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Gets the Foreign JID of the current MessageWindow.
        /// </summary>
        /// <returns>JID ; null if not exists</returns>
        public JID GetForeignJid()
        {
            return foreign_jid;
        }

        /// <summary>
        /// Shows seven message boxes in turn, each with the current time rendered a different way.
        /// Each call has its own try, so a failure in one shows an error box naming that conversion
        /// and the rest still run.
        /// </summary>
        private void tryCatchMessage()
        {
            try
            {
                System.Windows.Forms.MessageBox.Show("ToFileTimeUtc " + System.DateTime.Now.ToFileTimeUtc().ToString(),
                    "GarreRex", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("ToFileTimeUtc exception : " + ex.Message.ToString(),
                    "GarreRex", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            try
            {

                System.Windows.Forms.MessageBox.Show("ToFileTimeUtc " + System.DateTime.Now.ToLocalTime().ToString(),
                    "GarreRex", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("ToLocalTime exception : " + ex.Message.ToString(),
                   "GarreRex", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            try
            {

                System.Windows.Forms.MessageBox.Show("ToFileTimeUtc " + System.DateTime.Now.ToLongDateString().ToString(),
                    "GarreRex", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("ToLongDateString exception : " + ex.Message.ToString(),
                    "GarreRex", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            try
            {

                System.Windows.Forms.MessageBox.Show("ToFileTimeUtc " + System.DateTime.Now.ToLongTimeString().ToString(),
                    "GarreRex", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("ToLongTimeString exception : " + ex.Message.ToString(), "GarreRex", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            try
            {

                System.Windows.Forms.MessageBox.Show("ToFileTimeUtc " + System.DateTime.Now.ToShortDateString().ToString(), "GarreRex", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("ToShortDateString exception : " + ex.Message.ToString(), "GarreRex", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            try
            {

                System.Windows.Forms.MessageBox.Show("ToFileTimeUtc " + System.DateTime.Now.ToShortTimeString().ToString(), "GarreRex", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("ToShortTimeString exception : " + ex.Message.ToString(), "GarreRex", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            try
            {

                System.Windows.Forms.MessageBox.Show("ToFileTimeUtc " + System.DateTime.Now.ToUniversalTime().ToString(), "GarreRex", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("ToUniversalTime exception : " + ex.Message.ToString(), "GarreRex", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }
    }
}
