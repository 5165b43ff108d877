/*
 * Shows the start menu and sends the user into one of several modes. The chat buttons set
 * Preferences.UserType, hide this form and open a new modeless MainForm that is given this form.
 * The conversation and dictation buttons reuse one modal window each, held in static fields on
 * MainForm, and store this form in that window's static main_Form first. Logout disconnects the
 * shared XmppGlobal connection and clears the stored users. Registration picks between the licence
 * dialog and Form_Enterprise, based on TrialMaker.trila_Pro and Program.reg_values.
 */
namespace NorveNex
{
    using jabber;
    using SoftwareLocker;
    using NorveNex.Base;
    using NorveNex.GuiControls;
    using NorveNex.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Start screen. Every mode button hides it rather than closing it, because closing it ends the
    /// whole application.
    /// </summary>
    public class Form_Welcome : Form
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components;
        internal Button btn_norveNex;
        internal Button btn_Logout;
        internal Button btn_ConversationMode;
        internal Button btn_FacebookChat;
        internal Label label_Welcome;
        internal Button button_Dictation;
        internal Button btn_Registration;
        public Form form;
        public static bool fromWelcome;
        /// <summary>
        /// The logout handler sets this to 1, and nothing in this form resets it.
        /// </summary>
        public static int logout;
        public static Form welcome;
        public static Form dictation;
        public static Form conversation;
        public static bool speechWindow;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out six 104x102 tiles in two rows at y 85 and y 193, with columns starting at x
        /// 767, 878 and 988. The top row is main chat, social-network chat and logout, and the
        /// bottom row is conversation, dictation and registration. The logout tile starts hidden,
        /// and this form never makes it visible. The registration tile has no image, so it shows a
        /// red background with bottom-left text instead.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_FacebookChat = new Button();
            this.btn_ConversationMode = new Button();
            this.btn_Logout = new Button();
            this.btn_norveNex = new Button();
            this.label_Welcome = new Label();
            this.button_Dictation = new Button();
            this.btn_Registration = new Button();
            base.SuspendLayout();
            this.btn_FacebookChat.BackColor = Color.Transparent;
            this.btn_FacebookChat.BackgroundImage = Resources.FACEBOOKCHAT;
            this.btn_FacebookChat.BackgroundImageLayout = ImageLayout.Zoom;
            this.btn_FacebookChat.FlatAppearance.BorderSize = 0;
            this.btn_FacebookChat.FlatStyle = FlatStyle.Flat;
            this.btn_FacebookChat.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btn_FacebookChat.ForeColor = Color.White;
            this.btn_FacebookChat.Location = new Point(878, 85);
            this.btn_FacebookChat.Name = "btn_FacebookChat";
            this.btn_FacebookChat.Size = new Size(104, 102);
            this.btn_FacebookChat.TabIndex = 29;
            this.btn_FacebookChat.UseVisualStyleBackColor = false;
            this.btn_FacebookChat.Click += new EventHandler(this.btn_FacebookChat_Click);
            this.btn_ConversationMode.BackColor = Color.Transparent;
            this.btn_ConversationMode.BackgroundImage = Resources.CONVERSATIONMODE;
            this.btn_ConversationMode.BackgroundImageLayout = ImageLayout.Zoom;
            this.btn_ConversationMode.FlatAppearance.BorderSize = 0;
            this.btn_ConversationMode.FlatStyle = FlatStyle.Flat;
            this.btn_ConversationMode.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btn_ConversationMode.ForeColor = Color.White;
            this.btn_ConversationMode.Location = new Point(767, 193);
            this.btn_ConversationMode.Name = "btn_ConversationMode";
            this.btn_ConversationMode.Size = new Size(104, 102);
            this.btn_ConversationMode.TabIndex = 28;
            this.btn_ConversationMode.UseVisualStyleBackColor = false;
            this.btn_ConversationMode.Click += new EventHandler(this.btn_ConversationMode_Click);
            this.btn_Logout.BackColor = Color.Transparent;
            this.btn_Logout.BackgroundImage = Resources.LOGOUT_copy;
            this.btn_Logout.BackgroundImageLayout = ImageLayout.Zoom;
            this.btn_Logout.FlatAppearance.BorderSize = 0;
            this.btn_Logout.FlatStyle = FlatStyle.Flat;
            this.btn_Logout.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btn_Logout.ForeColor = Color.White;
            this.btn_Logout.Location = new Point(988, 85);
            this.btn_Logout.Name = "btn_Logout";
            this.btn_Logout.Size = new Size(104, 102);
            this.btn_Logout.TabIndex = 27;
            this.btn_Logout.UseVisualStyleBackColor = false;
            this.btn_Logout.Visible = false;
            this.btn_Logout.Click += new EventHandler(this.btn_Logout_Click);
            this.btn_norveNex.BackColor = Color.Transparent;
            this.btn_norveNex.BackgroundImage = Resources.NORVENEX;
            this.btn_norveNex.BackgroundImageLayout = ImageLayout.Zoom;
            this.btn_norveNex.FlatAppearance.BorderSize = 0;
            this.btn_norveNex.FlatStyle = FlatStyle.Flat;
            this.btn_norveNex.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btn_norveNex.ForeColor = Color.White;
            this.btn_norveNex.Location = new Point(767, 85);
            this.btn_norveNex.Name = "btn_norveNex";
            this.btn_norveNex.Size = new Size(104, 102);
            this.btn_norveNex.TabIndex = 26;
            this.btn_norveNex.UseVisualStyleBackColor = false;
            this.btn_norveNex.Click += new EventHandler(this.btn_norveNex_Click);
            this.label_Welcome.AutoSize = true;
            this.label_Welcome.BackColor = Color.Transparent;
            this.label_Welcome.Font = new Font("Verdana", 24f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_Welcome.ForeColor = Color.White;
            this.label_Welcome.Location = new Point(64, 48);
            this.label_Welcome.Name = "label_Welcome";
            this.label_Welcome.Size = new Size(163, 38);
            this.label_Welcome.TabIndex = 31;
            this.label_Welcome.Text = "Welcome";
            this.button_Dictation.BackColor = Color.Transparent;
            this.button_Dictation.BackgroundImage = Resources.DICTATIONMODE;
            this.button_Dictation.BackgroundImageLayout = ImageLayout.Zoom;
            this.button_Dictation.FlatAppearance.BorderSize = 0;
            this.button_Dictation.FlatStyle = FlatStyle.Flat;
            this.button_Dictation.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button_Dictation.ForeColor = Color.White;
            this.button_Dictation.Location = new Point(878, 193);
            this.button_Dictation.Name = "button_Dictation";
            this.button_Dictation.Size = new Size(104, 102);
            this.button_Dictation.TabIndex = 32;
            this.button_Dictation.UseVisualStyleBackColor = false;
            this.button_Dictation.Click += new EventHandler(this.button_Dictation_Click);
            this.btn_Registration.BackColor = Color.Red;
            this.btn_Registration.BackgroundImageLayout = ImageLayout.Zoom;
            this.btn_Registration.FlatAppearance.BorderSize = 0;
            this.btn_Registration.FlatStyle = FlatStyle.Flat;
            this.btn_Registration.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btn_Registration.ForeColor = Color.White;
            this.btn_Registration.Location = new Point(988, 193);
            this.btn_Registration.Name = "btn_Registration";
            this.btn_Registration.Size = new Size(104, 102);
            this.btn_Registration.TabIndex = 33;
            this.btn_Registration.Text = "Registration";
            this.btn_Registration.TextAlign = ContentAlignment.BottomLeft;
            this.btn_Registration.UseVisualStyleBackColor = false;
            this.btn_Registration.Click += new EventHandler(this.btn_Registration_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.BackgroundImage = Resources.BACKGROUND_6;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.ClientSize = new Size(1142, 668);
            base.Controls.Add(this.btn_Registration);
            base.Controls.Add(this.button_Dictation);
            base.Controls.Add(this.label_Welcome);
            base.Controls.Add(this.btn_FacebookChat);
            base.Controls.Add(this.btn_ConversationMode);
            base.Controls.Add(this.btn_Logout);
            base.Controls.Add(this.btn_norveNex);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.Name = "Form_Welcome";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GarreRexMessenger";
            base.Load += new EventHandler(this.Form_Welcome_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public Form_Welcome()
        {
            // The icon is set after InitializeComponent, so it replaces anything the layout code
            // might set.
            this.InitializeComponent();
            base.Icon = XmppImages.UltimateIco;
            base.FormClosed += new FormClosedEventHandler(this.Form_Welcome_FormClosed);
        }

        private void Form_Welcome_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing this form exits the application, and any open chat or mode windows close
            // with it.
            Application.Exit();
        }

        private void Form_Welcome_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The conversation window is built once and kept in MainForm.conversationFromMain, so later
        /// clicks show the same instance.
        /// </summary>
        private void btn_ConversationMode_Click(object sender, EventArgs e)
        {
            // The flag is cleared before every showing, whether the window is new or reused.
            MainForm.conversation = false;
            base.Hide();
            if (MainForm.conversationFromMain == null)
            {
                ConferenceWindow window = new ConferenceWindow();
                // main_Form is static, so it is reassigned on every click before the modal dialog
                // opens.
                ConferenceWindow.main_Form = this;
                MainForm.conversationFromMain = window;
                // ShowDialog blocks this handler until the conversation window closes. This form
                // stays hidden afterwards, because nothing here shows it again.
                MainForm.conversationFromMain.ShowDialog();
            }
            else
            {
                ConferenceWindow.main_Form = this;
                MainForm.conversationFromMain.ShowDialog();
            }
        }

        private void btn_Logout_Click(object sender, EventArgs e)
        {
            try
            {
                // A connection that has already dropped may throw on Disconnect; the users are
                // cleared and the form hidden all the same.
                logout = 1;
                try
                {
                    XmppGlobal.Connection.Disconnect();
                }
                catch (Exception)
                {
                }
                // Both user slots are cleared after the disconnect attempt, so they are emptied
                // even if Disconnect threw.
                Preferences.CurrentUser1 = null;
                Preferences.CurrentUser = null;
                base.Hide();
            }
            catch (Exception)
            {
            }
        }

        private void btn_FacebookChat_Click(object sender, EventArgs e)
        {
            // UserType is written before the MainForm is built, so its value is already set when
            // that constructor runs.
            Preferences.UserType = "facebook";
            base.Hide();
            // Unlike the conversation and dictation modes, each click here builds a new MainForm.
            // Show returns at once, so the click handler ends while the window stays open.
            MainForm form = new MainForm(this, 1);
            form.Show();
        }

        private void btn_norveNex_Click(object sender, EventArgs e)
        {
            Preferences.UserType = "xmpp";
            base.Hide();
            // The second argument is 0 here and 1 for the social-network chat.
            MainForm form = new MainForm(this, 0);
            form.Show();
        }

        /// <summary>
        /// This follows the same build-once pattern as conversation mode, through
        /// MainForm.dictFromMain.
        /// </summary>
        private void button_Dictation_Click(object sender, EventArgs e)
        {
            MainForm.dictation = false;
            base.Hide();
            // On the first click the window is created, cached and shown. Later clicks only
            // reassign main_Form and show the cached window again.
            if (MainForm.dictFromMain == null)
            {
                DictationmodeWindow window = new DictationmodeWindow();
                DictationmodeWindow.main_Form = this;
                MainForm.dictFromMain = window;
                MainForm.dictFromMain.ShowDialog();
            }
            else
            {
                DictationmodeWindow.main_Form = this;
                // The same cached window is shown modally again, so any state it kept from its
                // last showing is still there.
                MainForm.dictFromMain.ShowDialog();
            }
        }

        /// <summary>
        /// When trila_Pro is "2", Form_Enterprise opens directly with 1 as its last argument,
        /// whether or not reg_values holds org_id. Otherwise the licence dialog runs only without
        /// org_id, and only a RegisteredPro result opens Form_Enterprise with 0. With org_id,
        /// nothing opens.
        /// </summary>
        private void btn_Registration_Click(object sender, EventArgs e)
        {
            try
            {
                // With org_id present and trila_Pro anything but "2", the handler does nothing at
                // all.
                if (Program.reg_values.Contains("org_id"))
                {
                    if (TrialMaker.trila_Pro.Equals("2"))
                    {
                        Form_Enterprise newReg = new Form_Enterprise(Program.reg_orgId, Program.sendOnServer, 1);
                        newReg.ShowDialog();
                    }
                }
                else
                {
                    if (TrialMaker.trila_Pro.Equals("2"))
                    {
                        Form_Enterprise newReg = new Form_Enterprise(Program.reg_orgId, Program.sendOnServer, 1);
                        newReg.ShowDialog();
                    }
                    else
                    {
                        TrialMaker sec = new TrialMaker("GarreRex", 30, 12, "123");
                        // my symmetric key
                        byte[] Incryptkey = Encoding.ASCII.GetBytes("TRIPLE_DES_KEY_24_BYTES_");
                        sec.TripleDESKey = Incryptkey;
                        // Any result other than RegisteredPro ends the handler without opening a
                        // window.
                        TrialMaker.RunTypes result = sec.ShowDialog();
                        if (result == TrialMaker.RunTypes.RegisteredPro)
                        {
                            // The last argument here is 0, unlike the 1 passed in the trila_Pro
                            // "2" paths.
                            Form_Enterprise newReg = new Form_Enterprise(Program.reg_orgId, Program.sendOnServer, 0);
                            newReg.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one in the licence dialog, is shown in a message box and
                // does not escape the click handler.
                MessageBox.Show(ex.Message.ToString());
            }
        }
    }
}
