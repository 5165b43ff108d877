/*
 * Drives MainForm end to end against a live peer. Bob logs in as a second client, and the tests
 * sign Alice in through the form's login panel, then check the contact list, message windows and
 * the Facebook service menu. The constructor goes from the start screen into MainForm and then
 * watches presence on the application's own client. It keeps the latest presence whose sender is
 * on facebook.chatgateway.example in atGateway, and tests wait on it as the sign that the gateway
 * sign-in took place. Settings.Default is read to check what the menu stored.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using jabber;
using jabber.client;
using jabber.protocol.client;
using NorveNex.Base;
using NorveNex.GuiControls;
using NorveNex.Properties;
using Xunit;
using Message = jabber.protocol.client.Message;

namespace NorveNex.Tests
{
    public class MainFormTests : StartScreen
    {
        private JabberClient bob;
        private MainForm main;
        private Presence atGateway;

        public MainFormTests()
        {
            // Bob logs in first; a later test expects him listed as Online once Alice signs in.
            bob = Peer.Login("bob", "chatserver.example");
            // welcome and OpenMainForm come from the StartScreen base class.
            welcome.btn_norveNex.PerformClick();
            main = OpenMainForm();
            XmppGlobal.Connection.client.OnPresence += delegate(object sender, Presence pres)
            {
                // From is null when a presence has no from attribute, so it is tested before
                // Server is read.
                if (pres.From != null && pres.From.Server == "facebook.chatgateway.example")
                {
                    atGateway = pres;
                }
            };
        }

        public override void Dispose()
        {
            base.Dispose();
            bob.Close();
        }

        /// <summary>
        /// Only the user part is typed. Password alicepw succeeds in these tests and "wrong" fails.
        /// </summary>
        private void Login(string password)
        {
            main.txtUserJid.Text = "alice";
            main.txtPassword.Text = password;
            main.ConnectButton.PerformClick();
        }

        private Label Contact()
        {
            Control contacts = main.Controls.Find("tbl_Contacts", true)[0];
            // Returns the first label in the contact table, or null while the table is empty. A
            // child that is not a Label makes Cast throw InvalidCastException.
            return contacts.Controls.Cast<Label>().FirstOrDefault();
        }

        private void Menu(string item)
        {
            Contextmenuitems.btnClick = 1;
            Button facebook = (Button)main.Controls.Find("btn_Facebook", true)[0];
            // First throws InvalidOperationException if no item has exactly this text, so a
            // renamed menu item fails the test here.
            facebook.ContextMenu.MenuItems.Cast<MenuItem>().First(m => m.Text == item).PerformClick();
        }

        [Fact]
        public void WrongThenRightPasswordFromThePanel()
        {
            Login("wrong");
            Peer.WaitFor(() => main.lbl_login_text.Text.StartsWith("Sign in failed"));
            // The error label must lie inside panel2's client area; on failure the message gives
            // both rectangles.
            Assert.True(main.panel2.ClientRectangle.Contains(main.lbl_login_text.Bounds), main.lbl_login_text.Bounds + " outside " + main.panel2.ClientRectangle);
            Assert.True(main.panel2.Visible);
            // A failed sign-in leaves the panel shown and Connect enabled, so the user can retry.
            Assert.True(main.ConnectButton.Enabled);

            Login("alicepw");
            // The right password hides the panel, and Bob shows as Online.
            Peer.WaitFor(() => !main.panel2.Visible);
            Peer.WaitFor(() => Contact() != null && Contact().Text == "Bob - Online");
        }

        [Fact]
        public void IncomingMessageMakesAWindowAndDoubleClickBringsItBack()
        {
            Login("alicepw");
            Peer.WaitFor(() => Contact() != null);
            Message msg = new Message(bob.Document);
            msg.To = new JID("alice@chatserver.example");
            msg.Type = MessageType.chat;
            msg.Body = "Are you there?";
            bob.Write(msg);
            MessageWindow window = null;
            // The assignment inside the condition keeps the found form in window for the checks
            // after the wait. A match needs a form named MessageWindow whose lastMessage is Bob's
            // text.
            Peer.WaitFor(() => (window = (MessageWindow)Application.OpenForms["MessageWindow"]) != null && window.lastMessage == "Are you there?");
            Assert.Equal("bob@chatserver.example", window.GetForeignJid().Bare);

            // After Close, the same window object reports not visible. Double-clicking Bob's
            // contact shows it again, and Assert.Single proves that no second MessageWindow was
            // made.
            window.Close();
            Assert.False(window.Visible);
            // OnDoubleClick is protected, so reflection raises the label's DoubleClick handlers.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Contact(), new object[] { EventArgs.Empty });
            Assert.True(window.Visible);
            Assert.Single(Application.OpenForms.Cast<Form>(), f => f is MessageWindow);
        }

        [Fact]
        public void ServiceMenuStoresSignsInAndOutAndDeletesTheAccount()
        {
            Login("alicepw");
            Peer.WaitFor(() => !main.panel2.Visible);
            // With no Facebook credentials stored yet, SignIn turns the login panel into a Save
            // form for them.
            Menu("SignIn");
            Assert.True(main.panel2.Visible);
            Assert.Equal("Save", main.ConnectButton.Text);
            Assert.Equal("Enter Facebook Credentials below", main.lbl_login_text.Text);
            // Every control the Save form uses must lie fully inside panel2.
            foreach (Control control in new Control[] { main.ConnectButton, main.btn_cancel, main.btn_Panel2_close, main.txtUserJid, main.txtPassword })
            {
                Assert.True(main.panel2.ClientRectangle.Contains(control.Bounds), control.Name + " " + control.Bounds + " outside " + main.panel2.ClientRectangle);
            }
            main.txtUserJid.Text = "me@facebook";
            main.txtPassword.Text = "secret";
            main.ConnectButton.PerformClick();
            Assert.False(main.panel2.Visible);
            Assert.Equal("me@facebook", Settings.Default.FacebookUserJid);
            Assert.Equal("secret", Settings.Default.FacebookPassword);

            // With credentials now stored, SignIn leaves the panel hidden. atGateway becomes set
            // once presence from the gateway server arrives.
            Menu("SignIn");
            Peer.WaitFor(() => atGateway != null);
            Assert.False(main.panel2.Visible);
            Assert.False(Settings.Default.FacebookSignout);
            Menu("SignOut");
            Assert.True(Settings.Default.FacebookSignout);

            Menu("Sign in at login");
            Assert.True(Settings.Default.AutoLoginFacebook);

            // Deleting empties both stored credentials and leaves the account marked signed out.
            Menu("Delete Login information");
            Assert.Equal("", Settings.Default.FacebookUserJid);
            Assert.Equal("", Settings.Default.FacebookPassword);
            Assert.True(Settings.Default.FacebookSignout);
        }

        [Fact]
        public void SignInAtLoginIsHonouredAfterLogin()
        {
            // Credentials and auto sign-in are stored before Alice logs in, so the gateway
            // presence has to come from the login itself, with no menu click.
            Settings.Default.FacebookUserJid = "me@facebook";
            Settings.Default.FacebookPassword = "secret";
            Settings.Default.AutoLoginFacebook = true;
            Login("alicepw");
            Peer.WaitFor(() => atGateway != null);
        }
    }
}
