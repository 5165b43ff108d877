/*
 * Shows a sign-in panel, then a live contact list, and routes chat messages from the shared XMPP
 * connection, roster and messaging objects to one chat window per contact. The constructor
 * subscribes to their events. Login success swaps the panel for the contacts and sends presence to
 * each gateway set up for auto-login. Only one MainForm exists at a time: a new one closes the
 * previous one without disconnecting and takes over an already authenticated session. Closing
 * unsubscribes, disposes the chat windows and, unless replaced, disconnects and returns to the
 * welcome screen.
 */
namespace NorveNex
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using jabber;
    using jabber.protocol.client;
    using NorveNex.Base;
    using NorveNex.Base.MultipleServerChatHandling.ConnectionsData;
    using NorveNex.GuiControls;
    using NorveNex.Interfaces;
    using NorveNex.Properties;

    /// <summary>
    /// The main window: the log-in panel, then the contacts with their presence and the buttons
    /// of the other chat services. Mode 0 is the own server, mode 1 the social network's chat.
    /// </summary>
    public partial class MainForm : Form
    {
        public static bool conversation;
        public static ConferenceWindow conversationFromMain;
        public static bool dictation;
        public static DictationmodeWindow dictFromMain;

        /// <summary>
        /// Custom window message number that WndProc watches for.
        /// </summary>
        private const int RF_ActivePage = 111;
        private readonly Form_Welcome welcome;
        private readonly NorveNex.Base.MultipleServerChatHandling.Connection connection;
        private readonly NorveNex.Base.MultipleServerChatHandling.Roster roster;
        private readonly NorveNex.Base.MultipleServerChatHandling.Messaging messaging;
        /// <summary>
        /// Holds at most one window per bare JID, because OpenMessageWindow reuses a match before
        /// creating a new one.
        /// </summary>
        private readonly List<IMessageWindow> messageWindows = new List<IMessageWindow>();
        /// <summary>
        /// The most recently constructed MainForm, so the next constructor can close it.
        /// </summary>
        private static MainForm last;
        private bool loggedIn;
        /// <summary>
        /// Set only by a newer MainForm before it closes this one; it tells MainForm_FormClosed to
        /// leave the connection up.
        /// </summary>
        private bool keepConnection;

        public MainForm(Form_Welcome welcome, int mode)
        {
            InitializeComponent();
            // Marking the old form before closing it keeps its FormClosed handler from
            // disconnecting the shared session this form is about to reuse.
            if (last != null)
            {
                last.keepConnection = true;
                last.Close();
            }
            last = this;
            this.welcome = welcome;
            this.Icon = XmppImages.UltimateIco;
            // Mode 1 keeps an existing social-network object or falls back to XmppLocalTemp; any
            // other mode clears it.
            XmppObjs.XmppGlobalobjFacebook = mode == 1 ? (XmppObjs.XmppGlobalobjFacebook ?? XmppObjs.XmppLocalTemp) : null;
            chkFacebook.Checked = mode == 1;
            lbl_login_text.Text = mode == 1 ? "Sign in to Facebook chat" : "Sign in to GarreRex";
            connection = XmppGlobal.Connection;
            roster = XmppGlobal.Roster;
            messaging = XmppGlobal.Messaging;
            connection.InvokeControl = this;
            connection.LoggedIn += connection_LoggedIn;
            connection.LoginFailed += connection_LoginFailed;
            connection.Disconnected += connection_Disconnected;
            roster.Changed += Roster_Changed;
            messaging.OnMessage += Messaging_OnMessage;
            new Contextmenuitems(this, btn_Facebook);
            new Contextmenuitems(this, btn_Gmail);
            new Contextmenuitems(this, btn_Yahoo);
            new Contextmenuitems(this, btn_Aim);
            // When taking over a session that is already signed in, the logged-in handler runs
            // directly, so the contact panel appears without a new login.
            if (connection.IsAuthenticated)
            {
                connection_LoggedIn(connection, EventArgs.Empty);
            }
        }

        public void showConnecting(bool connecting)
        {
            ConnectingLabel.Visible = connecting;
            ConnectingSpinner.Visible = connecting;
            ConnectButton.Enabled = !connecting;
        }

        private void ConnectButton_Click(object sender, EventArgs e)
        {
            // While panel2 is used to enter a gateway account, this button reads Save. ClosePanel
            // puts it back to Connect.
            if (ConnectButton.Text == "Save")
            {
                SaveAccount();
                return;
            }
            // An entry without @ gets a domain appended: the social network's server when
            // chkFacebook is checked, otherwise the own server. An entry that contains @ is used
            // exactly as typed.
            string jid = txtUserJid.Text.Contains("@") ? txtUserJid.Text : txtUserJid.Text + "@" + (chkFacebook.Checked ? GlobalData.FACEBOOK_SERVER : "chatserver.example");
            // The spinner stays on and the button stays disabled until LoggedIn or LoginFailed
            // calls showConnecting(false).
            showConnecting(true);
            connection.Login(jid, txtPassword.Text);
        }

        private void connection_LoggedIn(object sender, EventArgs e)
        {
            // Until this is set, a Disconnected event leaves the window open, so a dropped attempt
            // keeps the sign-in panel.
            loggedIn = true;
            showConnecting(false);
            panel2.Visible = false;
            pnl_Contacts.Visible = true;
            lbl_Me.Text = connection.Jid;
            welcome.btn_Logout.Visible = true;
            // Builds the contact list immediately instead of waiting for the next roster change.
            Roster_Changed(null, EventArgs.Empty);
            // Each gateway gets an available presence only if auto-login is on, both a user and a
            // password are stored, and its sign-out flag is clear.
            if (Settings.Default.AutoLoginFacebook && !Settings.Default.FacebookUserJid.Equals("") && !Settings.Default.FacebookPassword.Equals("") && !Settings.Default.FacebookSignout)
            {
                XmppGlobal.Presence.SetPresence(PresenceType.available, "Online", 1, "facebook.chatgateway.example");
            }
            if (Settings.Default.AutoLoginGmail && !Settings.Default.GmailUserJid.Equals("") && !Settings.Default.GmailPassword.Equals("") && !Settings.Default.GmailSignout)
            {
                XmppGlobal.Presence.SetPresence(PresenceType.available, "Online", 1, "gtalk.chatgateway.example");
            }
            if (Settings.Default.AutoLoginyahoo && !Settings.Default.yahooUserJid.Equals("") && !Settings.Default.yahooPassword.Equals("") && !Settings.Default.yahooSignout)
            {
                XmppGlobal.Presence.SetPresence(PresenceType.available, "Online", 1, "yahoo.chatgateway.example");
            }
            if (Settings.Default.AutoLoginAim && !Settings.Default.AimUserJid.Equals("") && !Settings.Default.AimPassword.Equals("") && !Settings.Default.AimSignout)
            {
                XmppGlobal.Presence.SetPresence(PresenceType.available, "Online", 1, "aim.chatgateway.example");
            }
        }

        private void connection_LoginFailed(object sender, Exception ex)
        {
            showConnecting(false);
            // Replaces the sign-in title with the failure reason. The fields keep their text so
            // the user can retry.
            lbl_login_text.Text = "Sign in failed: " + ex.Message;
        }

        /// <summary>
        /// A logout from the start screen ends the session: the window closes.
        /// </summary>
        private void connection_Disconnected(object sender, EventArgs e)
        {
            if (loggedIn)
            {
                Close();
            }
        }

        /// <summary>
        /// Stores the account typed for the chat service whose menu opened the panel, and
        /// registers it with that service's gateway.
        /// </summary>
        private void SaveAccount()
        {
            string gateway;
            // Set by ServiceButton_MouseDown on a right-click: 1 to 4 choose the gateway whose
            // account fields receive the typed values.
            switch (Contextmenuitems.btnClick)
            {
                case 1:
                    Settings.Default.FacebookUserJid = txtUserJid.Text;
                    Settings.Default.FacebookPassword = txtPassword.Text;
                    gateway = "facebook.chatgateway.example";
                    break;
                case 2:
                    Settings.Default.GmailUserJid = txtUserJid.Text;
                    Settings.Default.GmailPassword = txtPassword.Text;
                    gateway = "gtalk.chatgateway.example";
                    break;
                case 3:
                    Settings.Default.yahooUserJid = txtUserJid.Text;
                    Settings.Default.yahooPassword = txtPassword.Text;
                    gateway = "yahoo.chatgateway.example";
                    break;
                case 4:
                    Settings.Default.AimUserJid = txtUserJid.Text;
                    Settings.Default.AimPassword = txtPassword.Text;
                    gateway = "aim.chatgateway.example";
                    break;
                default:
                    // For any other value nothing is saved or registered, and the panel stays
                    // open.
                    return;
            }
            // The account is saved before registration with the gateway. The registration reply
            // callback does nothing.
            Settings.Default.Save();
            XmppGlobal.Register.RegisterQuery(new JID(gateway), txtUserJid.Text, txtPassword.Text, delegate { }, null);
            ClosePanel(null, EventArgs.Empty);
        }

        private void ClosePanel(object sender, EventArgs e)
        {
            panel2.Visible = false;
            ConnectButton.Text = "Connect";
        }

        private void ServiceButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Only right-clicks update the choice, so a left click keeps the previous value.
                // Any sender other than the first three buttons maps to 4.
                Contextmenuitems.btnClick = sender == btn_Facebook ? 1 : sender == btn_Gmail ? 2 : sender == btn_Yahoo ? 3 : 4;
            }
        }

        private void Roster_Changed(object sender, EventArgs e)
        {
            // The list is rebuilt from scratch on every change. Suspending layout avoids a
            // relayout for each added label.
            tbl_Contacts.SuspendLayout();
            tbl_Contacts.Controls.Clear();
            foreach (RosterItem item in roster.Items)
            {
                Presence presence = item.GetPresence();
                Label contact = new Label();
                contact.AutoSize = true;
                contact.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
                // No presence shows gray and Offline. A presence with no Show value shows green
                // and Online. Any Show value shows dark orange and Away, as the text on the next
                // lines also does.
                contact.ForeColor = presence == null ? Color.Gray : presence.Show == null ? Color.Green : Color.DarkOrange;
                contact.Margin = new Padding(3, 6, 3, 6);
                // The roster item travels in Tag so that contact_DoubleClick can recover its JID.
                contact.Tag = item;
                contact.Text = item.GetDisplayName() + " - " + (presence == null ? "Offline" : presence.Show == null ? "Online" : "Away");
                contact.DoubleClick += new EventHandler(contact_DoubleClick);
                tbl_Contacts.Controls.Add(contact);
            }
            tbl_Contacts.ResumeLayout();
        }

        private void contact_DoubleClick(object sender, EventArgs e)
        {
            RosterItem item = (RosterItem)((Label)sender).Tag;
            OpenMessageWindow(item.Jid);
        }

        private IMessageWindow OpenMessageWindow(JID jid)
        {
            // Matching on the bare JID without regard to case means different resources of one
            // contact share a window. For example, user@host/a and USER@host/b both find the same
            // window.
            IMessageWindow window = messageWindows.Find(w => w.GetForeignJid().Bare.Equals(jid.Bare, StringComparison.OrdinalIgnoreCase));
            if (window == null)
            {
                RosterItem item;
                // A sender not in the roster still gets a window, built from its raw JID.
                window = roster.TryGetValue(new JID(jid.Bare), out item) ? new MessageWindow(item) : new MessageWindow(jid);
                messageWindows.Add(window);
            }
            ((Form)window).Show();
            ((Form)window).Activate();
            return window;
        }

        private void Messaging_OnMessage(object sender, jabber.protocol.client.Message msg)
        {
            // Every incoming message opens or finds its sender's window and brings it to the front
            // before the message is delivered.
            OpenMessageWindow(msg.From).IncomingMessage(msg);
        }

        private void btn_Preferences_Click(object sender, EventArgs e)
        {
            new PreferencesWindow().Show();
        }

        /// <summary>
        /// Back to the start screen while staying signed in; its Logout ends the session, and
        /// opening this window again from there takes the session over.
        /// </summary>
        private void btn_Home_Click(object sender, EventArgs e)
        {
            Hide();
            welcome.Show();
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The connection, roster and messaging objects are shared globals that outlive this
            // form. Detaching stops them from calling into a closed window.
            connection.LoggedIn -= connection_LoggedIn;
            connection.LoginFailed -= connection_LoginFailed;
            connection.Disconnected -= connection_Disconnected;
            roster.Changed -= Roster_Changed;
            messaging.OnMessage -= Messaging_OnMessage;
            // Windows are disposed but stay in the list.
            foreach (Form window in messageWindows)
            {
                window.Dispose();
            }
            // Clears the reference only when it still points here, so an older form that closes
            // late cannot clear a newer form's reference.
            if (last == this)
            {
                last = null;
            }
            // Unless a newer MainForm has taken over, closing ends the session: the connection
            // drops, Logout is hidden and the welcome screen returns.
            if (!keepConnection)
            {
                connection.Disconnect();
                welcome.btn_Logout.Visible = false;
                welcome.Show();
            }
        }

        /// <summary>
        /// RF_ActivePage comes when the preferences have changed; the open chat windows take them.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Only this message number triggers the refresh. Every message, including this one,
            // still reaches base.WndProc.
            if (m.Msg == RF_ActivePage)
            {
                // OpenMessageWindow only ever adds MessageWindow instances, so the cast in this
                // foreach holds.
                foreach (MessageWindow window in messageWindows)
                {
                    window.PageActive();
                }
            }
            base.WndProc(ref m);
        }
    }
}
