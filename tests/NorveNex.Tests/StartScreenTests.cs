/*
 * Drives the start screen through its buttons and checks where each one leads: the mode stored in
 * Preferences.UserType, which connection objects exist, which windows open, and whether the start
 * screen comes back. StartScreen resets shared static state before each test and disposes every
 * open form after it, so tests that run one after another see none of each other's windows or
 * sessions.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NorveNex.Base;
using NorveNex.Base.MultipleServerChatHandling.ConnectionsData;
using NorveNex.GuiControls;
using Xunit;

namespace NorveNex.Tests
{
    /// <summary>
    /// The start screen shown, with no session and the stored settings at their defaults.
    /// </summary>
    public class StartScreen : IDisposable
    {
        protected Form_Welcome welcome;

        /// <summary>
        /// Clears the stored user type and both connection objects and resets the saved settings
        /// before the welcome form is made, so the form starts from defaults rather than from an
        /// earlier test's state.
        /// </summary>
        public StartScreen()
        {
            Preferences.UserType = null;
            XmppObjs.XmppGlobalobj = null;
            XmppObjs.XmppGlobalobjFacebook = null;
            Properties.Settings.Default.Reset();
            welcome = new Form_Welcome();
            welcome.Show();
        }

        public virtual void Dispose()
        {
            // The open forms are copied to an array first, because disposing a form removes it
            // from Application.OpenForms, and enumerating the live collection while it changes
            // would throw.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Dispose();
            }
            XmppGlobal.Connection.Disconnect();
        }

        protected static MainForm OpenMainForm()
        {
            return (MainForm)Application.OpenForms["MainForm"];
        }

        /// <summary>
        /// Clicks a button that opens a modal window, and closes that window once it is up.
        /// </summary>
        protected static void ClickAndClose(Button button, Func<Form> modal)
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the modal
            // window's own message loop while PerformClick is blocked; each tick, every 200 ms,
            // closes the window once modal() returns it visible.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                if (modal() != null && modal().Visible)
                {
                    timer.Stop();
                    modal().Close();
                }
            };
            timer.Start();
            button.PerformClick();
            // Stops the timer if the click returned without a modal window, so no later tick
            // closes a form that appears afterwards.
            timer.Stop();
        }

    }

    public class StartScreenTests : StartScreen
    {
        [Fact]
        public void ChatButtonsOpenTheMainWindowInTheirMode()
        {
            // Closing MainForm must bring the start screen back before the Facebook button is
            // tried, which must also create the Facebook connection object.
            welcome.btn_norveNex.PerformClick();
            Assert.False(welcome.Visible);
            Assert.Equal("xmpp", Preferences.UserType);
            Assert.False(OpenMainForm().chkFacebook.Checked);
            Assert.Null(XmppObjs.XmppGlobalobjFacebook);

            OpenMainForm().Close();
            Assert.True(welcome.Visible);
            welcome.btn_FacebookChat.PerformClick();
            Assert.False(welcome.Visible);
            Assert.Equal("facebook", Preferences.UserType);
            Assert.True(OpenMainForm().chkFacebook.Checked);
            Assert.NotNull(XmppObjs.XmppGlobalobjFacebook);
        }

        [Fact]
        public void ModeWindowsAreMadeOnceAndGiveTheStartScreenBack()
        {
            // Each mode window is opened twice, and Assert.Same proves that the second click
            // reuses the window kept in the static MainForm field.
            ClickAndClose(welcome.btn_ConversationMode, () => MainForm.conversationFromMain);
            ConferenceWindow conference = MainForm.conversationFromMain;
            Assert.True(welcome.Visible);
            ClickAndClose(welcome.btn_ConversationMode, () => MainForm.conversationFromMain);
            Assert.Same(conference, MainForm.conversationFromMain);

            ClickAndClose(welcome.button_Dictation, () => MainForm.dictFromMain);
            DictationmodeWindow dictation = MainForm.dictFromMain;
            Assert.True(welcome.Visible);
            ClickAndClose(welcome.button_Dictation, () => MainForm.dictFromMain);
            Assert.Same(dictation, MainForm.dictFromMain);
        }

        [Fact]
        public void RegistrationWithoutAKeyOpensNothing()
        {
            string dialog = null;
            ClickAndClose(welcome.btn_Registration, () =>
            {
                Form open = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text.EndsWith("Registration"));
                // The ?? operator keeps the first title seen, so later calls made after the dialog
                // has closed, which return null, cannot clear it.
                dialog = dialog ?? (open == null ? null : open.Text);
                return open;
            });
            Assert.Equal("GarreRex - Registration", dialog);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is Form_Enterprise);
            Assert.NotEqual("2", SoftwareLocker.TrialMaker.trila_Pro);
        }

        [Fact]
        public void LogoutEndsTheSessionAndGivesAFreshStartScreen()
        {
            welcome.btn_norveNex.PerformClick();
            MainForm main = OpenMainForm();
            main.txtUserJid.Text = "alice";
            main.txtPassword.Text = "alicepw";
            main.ConnectButton.PerformClick();
            // Waits up to 20 seconds for MainForm to hide panel2; btn_Home is then searched for by
            // name through MainForm's whole control tree.
            Peer.WaitFor(() => !main.panel2.Visible);
            ((Button)main.Controls.Find("btn_Home", true)[0]).PerformClick();
            Assert.True(welcome.Visible);
            Assert.True(welcome.btn_Logout.Visible);

            // Logout must drop authentication and the current user at once, while disposing
            // MainForm and showing the start screen again are waited for.
            welcome.btn_Logout.PerformClick();
            Assert.False(XmppGlobal.Connection.IsAuthenticated);
            Assert.Null(Preferences.CurrentUser);
            Peer.WaitFor(() => main.IsDisposed && welcome.Visible);
            Assert.False(welcome.btn_Logout.Visible);
        }
    }
}
