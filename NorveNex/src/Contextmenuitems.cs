using System;
using System.Windows.Forms;
using jabber.protocol.client;
using NorveNex.Base;
using NorveNex.Properties;
using jabber.protocol;

namespace NorveNex
{
    /// <summary>
    /// This class makes to display ContexMenuitems for an Items(SigIN,SignOut,Delete,SignInAtLogin) when
    /// right clicked on an Item.
    /// </summary>
    class Contextmenuitems
    {
        private ContextMenu contextMenu;
        private MenuItem menuItemSignIn;
        private MenuItem menuItemSignOut;
        private MenuItem menuItemDelete;
        private MenuItem menuItemSignInAtLogin;
        private Button localButton;
        private MainForm mainForm;
        /// <summary>
        /// Shared by every instance, so each menu acts on the service last stored here rather than
        /// on the button it is attached to. The handlers treat 1 as Facebook, 2 as Gmail, 3 as
        /// Yahoo and 4 as AIM. Any other value makes them do nothing, except SignIn, which still
        /// opens the entry panel with the label left unchanged.
        /// </summary>
        public static int btnClick;
        /// <summary>
        /// This constructor provides the initial values.
        /// </summary>
        /// <param name="main"></param>
        /// <param name="button"></param>
        public Contextmenuitems(MainForm main,Button button)
        {
            mainForm = main;
            localButton = button;

            // Create a ContextMenu instance for the Button.
            contextMenu = new ContextMenu();
            // Item state is rebuilt from Settings each time the menu opens, not at construction.
            contextMenu.Popup += MyPopupEventHandler;

            // Create the Shortcut Menu item for SignIn.
            menuItemSignIn = new MenuItem("SignIn");
            // Attaching the menu makes a right-click on the button open it and raise Popup. Items
            // appear in the order they are added.
            localButton.ContextMenu = contextMenu;
            menuItemSignIn.Click += menuItemSignIn_Click;
            contextMenu.MenuItems.Add(menuItemSignIn);

            // Create the Shortcut Menu item for SignOut.
            menuItemSignOut = new MenuItem("SignOut");
            localButton.ContextMenu = contextMenu;
            menuItemSignOut.Click += menuItemSignOut_Click;
            contextMenu.MenuItems.Add(menuItemSignOut);

            //Create the Shortcut Menu item for Sign in at login
            menuItemSignInAtLogin = new MenuItem("Sign in at login");
            localButton.ContextMenu = contextMenu;
            menuItemSignInAtLogin.Click += menuItemSignInAtLogin_Click;
            contextMenu.MenuItems.Add(menuItemSignInAtLogin);

            // Create the Shortcut Menu item for Delete Login information .
            menuItemDelete = new MenuItem("Delete Login information");
            localButton.ContextMenu = contextMenu;
            menuItemDelete.Click += menuItemDelete_Click;
            contextMenu.MenuItems.Add(menuItemDelete);
        }
        /// <summary>
        /// This event handler triggered when clicken on Sign in at Login Shortcut menu items.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemSignInAtLogin_Click(object sender, EventArgs e)
        {
            // If button is "Facebook" then perforim the operation.
            if (btnClick == 1)
            {
                // If checked then unchecked the menuItemSignInAtLogin.
                if (menuItemSignInAtLogin.Checked)
                {
                    // The check mark was loaded from AutoLoginFacebook when the menu opened, so
                    // flipping it inverts the stored value. Save persists the change at once.
                    menuItemSignInAtLogin.Checked = false;
                    Settings.Default.AutoLoginFacebook = false;
                    Settings.Default.Save();
                }
                // If unchecked then checked the menuItemSignInAtLogin.
                else
                {
                    menuItemSignInAtLogin.Checked = true;
                    Settings.Default.AutoLoginFacebook = true;
                    Settings.Default.Save();
                }
            }
            // If button is "Gtalk" then perforim the operation.
            else if (btnClick == 2)
            {
                // If checked then unchecked the menuItemSignInAtLogin.
                if (menuItemSignInAtLogin.Checked)
                {
                    // Same toggle as the Facebook branch, applied to AutoLoginGmail.
                    menuItemSignInAtLogin.Checked = false;
                    Settings.Default.AutoLoginGmail = false;
                    Settings.Default.Save();
                }
                // If unchecked then checked the menuItemSignInAtLogin.
                else
                {
                    menuItemSignInAtLogin.Checked = true;
                    Settings.Default.AutoLoginGmail = true;
                    Settings.Default.Save();
                }
            }
            // If button is "Yahoo" then perforim the operation.
            else if (btnClick == 3)
            {
                // If checked then unchecked the menuItemSignInAtLogin.
                if (menuItemSignInAtLogin.Checked)
                {
                    menuItemSignInAtLogin.Checked = false;
                    Settings.Default.AutoLoginyahoo = false;
                    Settings.Default.Save();
                }
                // If unchecked then checked the menuItemSignInAtLogin.
                else
                {
                    menuItemSignInAtLogin.Checked = true;
                    Settings.Default.AutoLoginyahoo = true;
                    Settings.Default.Save();
                }
            }
            // If button is "Aim" is then perforim the operation.
            else if (btnClick == 4)
            {
                // If checked then unchecked the menuItemSignInAtLogin.
                if (menuItemSignInAtLogin.Checked)
                {
                    menuItemSignInAtLogin.Checked = false;
                    Settings.Default.AutoLoginAim = false;
                    Settings.Default.Save();
                }
                // If unchecked then checked the menuItemSignInAtLogin.
                else
                {
                    menuItemSignInAtLogin.Checked = true;
                    Settings.Default.AutoLoginAim = true;
                    Settings.Default.Save();
                }
            }
        }
        /// <summary>
        /// This Event gets fired when Delete login Information Shortcut menu items clicken if unregisters
        /// with our server else just remove the credentials from settings.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemDelete_Click(object sender,EventArgs e)
        {
            // If button is Facebook then perforim the operation.
            if (btnClick == 1)
            {
                // Unregisters only when both values are stored. If either is empty no request is
                // sent, but the stored values are still cleared below. Equals on a null setting
                // would throw, so both settings must be non-null strings.
                if (!Settings.Default.FacebookUserJid.Equals("") && !Settings.Default.FacebookPassword.Equals(""))
                {
                    string value = XmppGlobal.Connection.Jid;
                    // The stored credentials are read as arguments here, before the settings below
                    // are cleared. Moving the clearing above this call would send empty
                    // credentials in the unregister request.
                    XmppGlobal.Register.UnregisterQuery(new jabber.JID("facebook.chatgateway.example"),
                                                        value, Settings.Default.FacebookUserJid,
                                                        Settings.Default.FacebookPassword, string.Empty, false, GotUnRegisterQuery,
                                                        null);
                    // Set before the Save below so it is persisted too. It carries over to the
                    // next time credentials are entered, so the menu then starts in the signed-out
                    // state.
                    Settings.Default.FacebookSignout = true;
                }
                // Cleared whether or not a request was sent, so an account with only one value
                // stored is removed as well.
                Settings.Default.FacebookUserJid = "";
                Settings.Default.FacebookPassword = "";
                Settings.Default.Save();
                // Clears the entry fields so the deleted credentials do not stay on screen.
                mainForm.txtUserJid.Text = "";
                mainForm.txtPassword.Text = "";
            }
            // If button is Gtalk then perforim the operation.
            else if (btnClick == 2)
            {
                // Same guard and ordering as the Facebook branch: the Gmail values are read by the
                // call before being cleared.
                if (!Settings.Default.GmailUserJid.Equals("") && !Settings.Default.GmailPassword.Equals(""))
                {
                    string jid = XmppGlobal.Connection.Jid;
                    XmppGlobal.Register.UnregisterQuery(new jabber.JID("gtalk.chatgateway.example"),
                                                        jid, Settings.Default.GmailUserJid,
                                                        Settings.Default.GmailPassword, string.Empty, false, GotUnRegisterQuery,
                                                        null);
                    Settings.Default.GmailSignout = true;
                }
                Settings.Default.GmailUserJid = "";
                Settings.Default.GmailPassword = "";
                Settings.Default.Save();
                mainForm.txtUserJid.Text = "";
                mainForm.txtPassword.Text = "";
            }
            // If button is Yahoo then perforim the operation.
            else if (btnClick == 3)
            {
                // Same guard and ordering as the Facebook branch, for the Yahoo values.
                if (!Settings.Default.yahooUserJid.Equals("") && !Settings.Default.yahooPassword.Equals(""))
                {
                    string value = XmppGlobal.Connection.Jid;
                    XmppGlobal.Register.UnregisterQuery(new jabber.JID("yahoo.chatgateway.example"),
                                                        value, Settings.Default.yahooUserJid,
                                                        Settings.Default.yahooPassword, string.Empty, false, GotUnRegisterQuery,
                                                        null);
                    Settings.Default.yahooSignout = true;
                }
                Settings.Default.yahooUserJid = "";
                Settings.Default.yahooPassword = "";
                Settings.Default.Save();
                mainForm.txtUserJid.Text = "";
                mainForm.txtPassword.Text = "";
            }
            // If button is Aim then perforim the operation.
            else if (btnClick == 4)
            {
                // Same guard and ordering as the Facebook branch, for the AIM values.
                if (!Settings.Default.AimUserJid.Equals("") && !Settings.Default.AimPassword.Equals(""))
                {
                    string value = XmppGlobal.Connection.Jid;
                    XmppGlobal.Register.UnregisterQuery(new jabber.JID("aim.chatgateway.example"),
                                                        value, Settings.Default.AimUserJid,
                                                        Settings.Default.AimPassword, string.Empty, false, GotUnRegisterQuery,
                                                        null);
                    Settings.Default.AimSignout = true;
                }
                Settings.Default.AimUserJid = "";
                Settings.Default.AimPassword = "";
                Settings.Default.Save();
                mainForm.txtUserJid.Text = "";
                mainForm.txtPassword.Text = "";
            }
        }
        /// <summary>
        /// This method gets fired after the Query sent to unregister.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="iq"></param>
        /// <param name="state"></param>
        public void GotUnRegisterQuery(object sender, IQ iq, object state)
        {
            try
            {
                // after unregister from our server.
                if (iq.Type == IQType.result)
                {
                }
                else if (iq.Type == IQType.error)
                {
                }
            }
            catch (Exception)
            {
                MessageBox.Show(string.Format("Had a problem with Items response: {0}", iq.OuterXml), "GarreRex Messenger",
                              MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// This event gets fired when SignOut Shortcut menu item is clicken.
        /// when the Client set to presence to offline and to aim server then it auto logoff from clients.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemSignOut_Click(object sender, EventArgs e)
        {
            // If button is Facebook then perforim the operation.
            if (btnClick == 1)
            {
                // Without both values stored nothing is sent and the flag is left as it was.
                if (!Settings.Default.FacebookUserJid.Equals("") && !Settings.Default.FacebookPassword.Equals(""))
                {
                    // Not saved here; the flag stays in memory until the next
                    // Settings.Default.Save(). The popup reads it to offer SignIn instead of
                    // SignOut.
                    Settings.Default.FacebookSignout = true;
                    // The gateway domain passed here selects which service goes offline.
                    XmppGlobal.Presence.SetPresence(PresenceType.unavailable, "Offline", 1, "facebook.chatgateway.example");
                }
            }
            // If button is Gtalk then perforim the operation.
            else if (btnClick == 2)
            {
                if (!Settings.Default.GmailUserJid.Equals("") && !Settings.Default.GmailPassword.Equals(""))
                {
                    Settings.Default.GmailSignout = true;
                    XmppGlobal.Presence.SetPresence(PresenceType.unavailable, "offline", 1, "gtalk.chatgateway.example");
                }
            }
            // If button is Yahoo then perforim the operation.
            else if (btnClick == 3)
            {
                if (!Settings.Default.yahooUserJid.Equals("") && !Settings.Default.yahooPassword.Equals(""))
                {
                    Settings.Default.yahooSignout = true;
                    XmppGlobal.Presence.SetPresence(PresenceType.unavailable, "Offline", 1, "yahoo.chatgateway.example");
                }
            }
            // If button is Aim then perforim the operation.
            else if (btnClick == 4)
            {
                if (!Settings.Default.AimUserJid.Equals("") && !Settings.Default.AimPassword.Equals(""))
                {
                    Settings.Default.AimSignout = true;
                    XmppGlobal.Presence.SetPresence(PresenceType.unavailable, "Offline", 1, "aim.chatgateway.example");
                }
            }
        }
        /// <summary>
        /// This event gets fired when SignIn Shortcut menu item is clicken.
        /// This set to prsence to online.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemSignIn_Click(object sender, EventArgs e)
        {
            // If the button is Facebook then perform the operation.
            if (btnClick == 1)
            {
                // Set before the credentials check so it holds on both paths. The other services
                // clear it instead.
                mainForm.chkFacebook.Checked = true;
                if (!Settings.Default.FacebookUserJid.Equals("") && !Settings.Default.FacebookPassword.Equals(""))
                {
                    XmppGlobal.Presence.SetPresence(PresenceType.available, "Online", 1, "facebook.chatgateway.example");
                    // Not saved here; the flag stays in memory until the next
                    // Settings.Default.Save().
                    Settings.Default.FacebookSignout = false;
                    // Returning skips the entry panel setup below, which should only run when
                    // credentials are missing.
                    return;
                }
                else
                {
                    mainForm.lbl_login_text.Text = @"Enter Facebook Credentials below";
                }
            }
            // If the button is Gtaln then perform the operation.
            else if (btnClick == 2)
            {
                // Only Facebook sets chkFacebook; Gmail, Yahoo and AIM all clear it.
                mainForm.chkFacebook.Checked = false;
                if (!Settings.Default.GmailUserJid.Equals("") && !Settings.Default.GmailPassword.Equals(""))
                {
                    XmppGlobal.Presence.SetPresence(PresenceType.available, "Online", 1, "gtalk.chatgateway.example");
                    // Cleared only after the presence is sent; like SignOut, this is not saved
                    // here.
                    Settings.Default.GmailSignout = false;
                    return;
                }
                else
                {
                    mainForm.lbl_login_text.Text = @"Enter Gmail Credentials below";
                }
            }
            // If the button is Yahoo then perform the operation.
            else if (btnClick == 3)
            {
                mainForm.chkFacebook.Checked = false;
                if (!Settings.Default.yahooUserJid.Equals("") && !Settings.Default.yahooPassword.Equals(""))
                {
                    XmppGlobal.Presence.SetPresence(PresenceType.available, "Online", 1, "yahoo.chatgateway.example");
                    Settings.Default.yahooSignout = false;
                    return;
                }
                else
                {
                    mainForm.lbl_login_text.Text = @"Enter yahoo Credentials below";
                }
            }
            // If the button is Aim then perform the operation.
            else if (btnClick == 4)
            {
                mainForm.chkFacebook.Checked = false;
                if (!Settings.Default.AimUserJid.Equals("") && !Settings.Default.AimPassword.Equals(""))
                {
                    XmppGlobal.Presence.SetPresence(PresenceType.available, "Online", 1, "aim.chatgateway.example");
                    Settings.Default.AimSignout = false;
                    return;
                }
                else
                {
                    mainForm.lbl_login_text.Text = @"Enter AIM Credentials below";
                }
            }
            // Reached when credentials are missing, or when btnClick is outside 1 to 4.
            mainForm.showConnecting(false);
            // Cleared so the panel never opens with text left over from earlier input.
            mainForm.txtUserJid.Text = "";
            mainForm.txtPassword.Text = "";
            mainForm.btn_Panel2_close.Visible = true;
            mainForm.panel2.Visible = true;
            mainForm.panel2.Enabled = true;
            mainForm.ConnectButton.Enabled = true;
            mainForm.ConnectButton.Text = @"Save";
            // The panel is given a fixed size and position for credential entry, with the
            // save-password and forgotten-password controls hidden below.
            mainForm.panel2.Size = new System.Drawing.Size(318, 221);
            mainForm.lbl_login_text.Location = new System.Drawing.Point(41, 30);
            mainForm.lbl_login_text.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular,
                                                                    System.Drawing.GraphicsUnit.Point, (0));
            mainForm.chkFacebook.Visible = false;
            mainForm.chk_savePass.Visible = false;
            mainForm.link_lbl_forgetPass.Visible = false;
            mainForm.btn_cancel.Visible = true;
            mainForm.ConnectingLabel.Visible = false;
            mainForm.panel2.Location = new System.Drawing.Point(350, 230);
            mainForm.ConnectingSpinner.Location = new System.Drawing.Point(426, 355);
            // Must stay after panel2 is made visible, because Focus has no effect on a control
            // that cannot take focus while hidden.
            mainForm.txtUserJid.Focus();
        }
        /// <summary>
        /// This Method gets fired when right click on an items.
        /// This show's Shortcut for display for particular item (Sign In, Sign Out, Detele Login information, and Sign in at login).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void MyPopupEventHandler(object sender, EventArgs e)
        {
            // Focus on the button.
            localButton.Focus();
            // When Facebook button right clicked then show the SignIn and SignOut and Delete Information and
            // Sign in at login shortcut.
            if (btnClick == 1)
            {
                // Read from settings on every popup, so the check mark follows changes made
                // elsewhere.
                menuItemSignInAtLogin.Checked = Settings.Default.AutoLoginFacebook;
                // The account counts as missing only when both values are empty. With just one of
                // them set, the menu offers SignIn, and clicking it opens the entry panel, because
                // the SignIn handler needs both values non-empty.
                if (string.IsNullOrEmpty(Settings.Default.FacebookUserJid) && string.IsNullOrEmpty(Settings.Default.FacebookPassword))
                {
                    menuItemSignIn.Enabled = true;
                    menuItemSignIn.Visible = true;
                    menuItemSignIn.Text = "Enter Login Information";
                    menuItemDelete.Enabled = false;
                    menuItemSignOut.Visible = false;
                    // Disabled because there are no credentials to sign in with at startup.
                    menuItemSignInAtLogin.Enabled = false;
                }
                else
                {
                    menuItemSignInAtLogin.Enabled = true;
                    // This branch and the next set the same state, so only FacebookSignout decides
                    // the layout. AutoLoginFacebook affects only the check mark set above.
                    if (Settings.Default.AutoLoginFacebook && Settings.Default.FacebookSignout)
                    {
                        // The text is reset because the no-credentials case renames this same item
                        // to "Enter Login Information".
                        menuItemSignIn.Text = "SignIn";
                        menuItemSignIn.Enabled = true;
                        menuItemSignIn.Visible = true;
                        // Delete is offered only while signed in, that is, while the Signout flag
                        // is false.
                        menuItemDelete.Enabled = false;
                        menuItemSignOut.Visible = false;
                    }
                    else if (!Settings.Default.AutoLoginFacebook && Settings.Default.FacebookSignout)
                    {
                        menuItemSignIn.Text = "SignIn";
                        menuItemSignIn.Enabled = true;
                        menuItemSignIn.Visible = true;
                        menuItemDelete.Enabled = false;
                        menuItemSignOut.Visible = false;
                    }
                    else
                    {
                        // Signed in: SignIn is hidden and SignOut and Delete are offered instead.
                        menuItemSignIn.Visible = false;
                        menuItemDelete.Enabled = true;
                        menuItemSignOut.Enabled = true;
                        menuItemSignOut.Visible = true;
                    }
                }
            }
            // When GTaln button right clicked then show the SignIn and SignOut and Delete Information and
            // Sign in at login shortcut.
            else if (btnClick == 2)
            {
                menuItemSignInAtLogin.Checked = Settings.Default.AutoLoginGmail;
                // Both values must be empty for the Gmail account to count as missing.
                if (string.IsNullOrEmpty(Settings.Default.GmailUserJid) && string.IsNullOrEmpty(Settings.Default.GmailPassword))
                {
                    menuItemSignIn.Enabled = true;
                    menuItemSignIn.Visible = true;
                    menuItemSignIn.Text = "Enter Login Information";
                    menuItemDelete.Enabled = false;
                    menuItemSignOut.Visible = false;
                    menuItemSignInAtLogin.Enabled = false;
                }
                else
                {
                    menuItemSignInAtLogin.Enabled = true;
                    // Same rule as the Facebook branch: only GmailSignout decides the layout.
                    if (Settings.Default.AutoLoginGmail && Settings.Default.GmailSignout)
                    {
                        menuItemSignIn.Text = "SignIn";
                        menuItemSignIn.Enabled = true;
                        menuItemSignIn.Visible = true;
                        menuItemDelete.Enabled = false;
                        menuItemSignOut.Visible = false;
                    }
                    else if (!Settings.Default.AutoLoginGmail && Settings.Default.GmailSignout)
                    {
                        menuItemSignIn.Text = "SignIn";
                        menuItemSignIn.Enabled = true;
                        menuItemSignIn.Visible = true;
                        menuItemDelete.Enabled = false;
                        menuItemSignOut.Visible = false;
                    }
                    else
                    {
                        menuItemSignIn.Visible = false;
                        menuItemDelete.Enabled = true;
                        menuItemSignOut.Enabled = true;
                        menuItemSignOut.Visible = true;
                    }
                }
            }
            // When Yahoo button right clicked then show the SignIn and SignOut and Delete Information and
            // Sign in at login shortcut.
            else if (btnClick == 3)
            {
                menuItemSignInAtLogin.Checked = Settings.Default.AutoLoginyahoo;
                // Both values must be empty for the Yahoo account to count as missing.
                if (string.IsNullOrEmpty(Settings.Default.yahooUserJid)
                    && string.IsNullOrEmpty(Settings.Default.yahooPassword))
                {
                    menuItemSignIn.Enabled = true;
                    menuItemSignIn.Visible = true;
                    menuItemSignIn.Text = "Enter Login Information";
                    menuItemDelete.Enabled = false;
                    menuItemSignOut.Visible = false;
                    menuItemSignInAtLogin.Enabled = false;
                }
                else
                {
                    menuItemSignInAtLogin.Enabled = true;
                    // Same rule as the Facebook branch: only yahooSignout decides the layout.
                    if (Settings.Default.AutoLoginyahoo && Settings.Default.yahooSignout)
                    {
                        menuItemSignIn.Text = "SignIn";
                        menuItemSignIn.Enabled = true;
                        menuItemSignIn.Visible = true;
                        menuItemDelete.Enabled = false;
                        menuItemSignOut.Visible = false;
                    }
                    else if (!Settings.Default.AutoLoginyahoo && Settings.Default.yahooSignout)
                    {
                        menuItemSignIn.Text = "SignIn";
                        menuItemSignIn.Enabled = true;
                        menuItemSignIn.Visible = true;
                        menuItemDelete.Enabled = false;
                        menuItemSignOut.Visible = false;
                    }
                    else
                    {
                        menuItemSignIn.Visible = false;
                        menuItemDelete.Enabled = true;
                        menuItemSignOut.Enabled = true;
                        menuItemSignOut.Visible = true;
                    }
                }
            }
            // When Aim button right clicked then show the SignIn and SignOut and Delete Information and
            // Sign in at login shortcut.
            else if (btnClick == 4)
            {
                menuItemSignInAtLogin.Checked = Settings.Default.AutoLoginAim;
                // Both values must be empty for the AIM account to count as missing.
                if (string.IsNullOrEmpty(Settings.Default.AimUserJid)
                    && string.IsNullOrEmpty(Settings.Default.AimPassword))
                {
                    menuItemSignIn.Enabled = true;
                    menuItemSignIn.Visible = true;
                    menuItemSignIn.Text = "Enter Login Information";
                    menuItemDelete.Enabled = false;
                    menuItemSignOut.Visible = false;
                    menuItemSignInAtLogin.Enabled = false;
                }
                else
                {
                    menuItemSignInAtLogin.Enabled = true;
                    // Same rule as the Facebook branch: only AimSignout decides the layout.
                    if (Settings.Default.AutoLoginAim && Settings.Default.AimSignout)
                    {
                        menuItemSignIn.Text = "SignIn";
                        menuItemSignIn.Enabled = true;
                        menuItemSignIn.Visible = true;
                        menuItemDelete.Enabled = false;
                        menuItemSignOut.Visible = false;
                    }
                    else if (!Settings.Default.AutoLoginAim && Settings.Default.AimSignout)
                    {
                        menuItemSignIn.Text = "SignIn";
                        menuItemSignIn.Enabled = true;
                        menuItemSignIn.Visible = true;
                        menuItemDelete.Enabled = false;
                        menuItemSignOut.Visible = false;
                    }
                    else
                    {
                        menuItemSignIn.Visible = false;
                        menuItemDelete.Enabled = true;
                        menuItemSignOut.Enabled = true;
                        menuItemSignOut.Visible = true;
                    }
                }
            }
        }
    }
}
