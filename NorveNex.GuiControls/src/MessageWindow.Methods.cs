/*
 * Event handlers for a chat window: they restore button images when the pointer leaves, run a
 * countdown label for mic recording, and keep the language and chat-view combo boxes in sync and
 * saved to preferences. Panel focus handlers set activatedChatNew, and ProcessCmdKey reads it to
 * decide which mic button Ctrl+R works. OnLoad adds a compact-view menu button whose click closes
 * every MessageWindow and signals the process's main window. PageActive restores the mic and
 * language choices from Preferences. Most handlers swallow every exception, so a failure leaves
 * the controls as they were.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.Resources;
using System.Threading;
using System.Media;
using NorveNex.Interfaces;

namespace NorveNex.GuiControls
{
    public partial class MessageWindow : Form, IMessageWindow
    {
        private static bool ShortcutKeyActive = false;
        private static bool outgoingCall = false;
        /// <summary>
        /// Static, so one value is shared by every MessageWindow in the process; 1 shows the
        /// auto-speak-on image and 0 the off image, toggled by button16_Click.
        /// </summary>
        private static int autoSpeak = 1;

        /// <summary>
        /// Mirrors the Win32 FLASHWINFO structure used by FlashWindowEx. The fields must stay in
        /// this order because C# structs default to sequential layout, and cbSize must hold the
        /// struct's marshaled size.
        /// </summary>
        public struct FLASHWINFO
        {
            public UInt32 cbSize;
            public IntPtr hwnd;
            public UInt32 dwFlags;
            public UInt32 uCount;
            public UInt32 dwTimeout;
        }

        #region Form Events
        private void button5_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // This sets only the cursor and leaves the image as it is. The != compares object
                // references, so it is true unless the button holds the very object the property
                // returned.
                if (button5.BackgroundImage != Base.XmppImages.male_blue)
                {
                    button5.Cursor = Cursors.Hand;
                }
            }
            catch (Exception)
            {
            }
        }

        private void button6_MouseLeave(object sender, EventArgs e)
        {
        }

        private void button7_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // The normal image is put back only while the hover image is showing, so a button
                // left in any other state keeps its image.
                if (button7.Image == Base.XmppImages.chat_hover)
                {
                    button7.Image = Base.XmppImages.chat_normal;
                    button7.Cursor = Cursors.Hand;
                }
            }
            catch (Exception)
            {
            }
        }

        private void button8_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Unlike button7 and button9, this handler resets the image whatever the button
                // currently shows.
                button8.Image = Base.XmppImages.endcall1_normal;
                button8.Cursor = Cursors.Hand;
            }
            catch (Exception)
            {
            }
        }

        private void button9_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // This uses the same hover-only restore as button7.
                if (button9.Image == Base.XmppImages.mic1_hover)
                {
                    button9.Image = Base.XmppImages.mic1_normal;
                    button9.Cursor = Cursors.Hand;
                }
            }
            catch (Exception)
            {
            }
        }

        private void button10_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                button10.Image = Base.XmppImages.play_normal;
                button10.Cursor = Cursors.Hand;
            }
            catch (Exception)
            {
            }
        }

        private void button11_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                button11.Image = Base.XmppImages.send1_normal;
                button11.Cursor = Cursors.Hand;
            }
            catch (Exception)
            {
            }
        }

        private void button12_MouseLeave(object sender, EventArgs e)
        {
        }

        private void button13_MouseLeave(object sender, EventArgs e)
        {
        }

        private void button14_MouseLeave(object sender, EventArgs e)
        {
        }

        private void button15_MouseLeave(object sender, EventArgs e)
        {

        }

        private void SendButton_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                SendButton.Cursor = Cursors.Hand;
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Timer

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                string strCount = string.Empty;
                string strSeconds = string.Empty;
                // Elapsed.Seconds is the 0–59 seconds part of the stopwatch time, so this turns
                // the label red for the last ten seconds of the minute.
                if (callWatch1.Elapsed.Seconds >= 50)
                {
                    lbl_timer.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    lbl_timer.ForeColor = System.Drawing.Color.Black;
                }
                // Pads to two digits: at 7 seconds the label reads "00:07/00:59", and at 42
                // seconds it reads "00:42/00:59".
                if (callWatch1.Elapsed.Seconds <= 9)
                {
                    strSeconds = "0" + callWatch1.Elapsed.Seconds.ToString();
                }
                else
                {
                    strSeconds = callWatch1.Elapsed.Seconds.ToString();
                }
                strCount = "00:" + strSeconds + "/00:59";
                lbl_timer.Text = strCount;
                // At 59 seconds both the timer and the stopwatch stop and TurnOnMic is called on
                // button1, which ends the counting.
                if (callWatch1.Elapsed.Seconds == 59)
                {
                    vFlag = false;
                    ToolTip objdisabletip = new ToolTip();
                    objdisabletip.SetToolTip(button9, "Turn Mic On");
                    button1.BackgroundImage = Base.XmppImages.mic1_normal;
                    timer1.Stop();
                    callWatch1.Stop();
                    TurnOnMic(button1);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region SelectedIndex Changed Events

        private void comboSourceLang_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The selected index is used directly as a position in langListGoogle, so the
                // combo items and that list must stay in the same order.
                Base.XmppGlobal.UserLanguage = langListGoogle[comboSourceLang.SelectedIndex];
                // The mic button is enabled only for indexes 0–21 and index 68. Every other
                // language gets the disabled mic image.
                if (comboSourceLang.SelectedIndex < 22 || comboSourceLang.SelectedIndex == 68)
                {
                    button1.Enabled = true;
                    button1.BackgroundImage = Base.XmppImages.mic1_normal;
                }
                else
                {
                    button1.Enabled = false;
                    button1.BackgroundImage = Base.XmppImages.mic1_disable;
                }

                Preferences objpre = new Preferences();
                // Both the item text and its index are saved, and PageActive reads the index back
                // later.
                objpre.SetXmlContents("Lang", comboSourceLang.SelectedItem.ToString());
                objpre.SetXmlContents("Lang_index", comboSourceLang.SelectedIndex.ToString());
                label1.Text = "Translation language set to " + langListGoogle[Preferences.Lang_index];

                // The flag image is loaded by resource name, with spaces turned into underscores,
                // so "US English" looks up "US_English". GetObject returns null when no such
                // resource exists, which clears the picture.
                pictureBox2.Image = (System.Drawing.Bitmap)Properties.Resources.ResourceManager.GetObject(comboSourceLang.SelectedItem.ToString().Trim().Replace(" ", "_"));
            }
            catch (Exception)
            {
            }
        }

        private void comboSourceLang1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting SelectedIndex raises comboSourceLang's own change event when the value
                // differs, so this second combo reuses all of the handler above.
                comboSourceLang.SelectedIndex = comboSourceLang1.SelectedIndex;
            }
            catch (Exception)
            {
            }
        }

        private void comboBox1_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 shows originalMessage and 1 shows transChatStr. Any other index,
                // including -1 when nothing is selected, shows allChatStr.
                if (comboBox1.SelectedIndex == 0)
                {
                    webBrowser1.DocumentText = ReturnHTML(originalMessage);
                }
                else if (comboBox1.SelectedIndex == 1)
                {
                    webBrowser1.DocumentText = ReturnHTML(transChatStr);
                }
                else
                {
                    webBrowser1.DocumentText = ReturnHTML(allChatStr);
                }

            }
            catch (Exception)
            {
            }
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This mirrors the choice into comboBox1, whose change handler then reloads the
                // browser.
                comboBox1.SelectedIndex = comboBox2.SelectedIndex;
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region MsgBox Events

        private void splitContainer1_Panel2_Enter(object sender, EventArgs e)
        {
            try
            {
                // Entering this panel marks the second mic, button1, as the one for the next
                // Ctrl+R. The two handlers below clear the flag again.
                activatedChatNew = true;
            }
            catch (Exception)
            {
            }
        }

        private void splitContainer1_Panel1_Enter(object sender, EventArgs e)
        {
            try
            {
                activatedChatNew = false;
            }
            catch (Exception)
            {
            }
        }

        private void splitContainer3_Panel2_Enter(object sender, EventArgs e)
        {
            try
            {
                activatedChatNew = false;
            }
            catch (Exception)
            {
            }
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // DocumentCompleted can fire once per frame, so scrolling waits until the whole
            // document reports Complete.
            if (webBrowser1.ReadyState == WebBrowserReadyState.Complete)
            {
                Application.DoEvents();
                // Scrolling to the full body height keeps the newest chat line in view after each
                // reload.
                int pageHeight = webBrowser1.Document.Body.ScrollRectangle.Height;
                webBrowser1.Document.Window.ScrollTo(0, pageHeight);
                pnl_video.SendToBack();
            }
        }

        #endregion
     
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (keyData == (Keys.Control | Keys.R))
                {
                    // Ctrl+R works the mic that belongs to the panel that had focus at the
                    // previous press. activatedChat is synced with activatedChatNew only after the
                    // click, so a focus change takes effect on the next press.
                    if (activatedChat == false)
                    {
                        button9_Click(this, EventArgs.Empty);
                    }
                    else if (button1.Enabled)
                    {
                        button1_Click(this, EventArgs.Empty);
                    }
                    if (activatedChat != activatedChatNew)
                    {
                        activatedChat = activatedChatNew;
                    }
                    // Returning true marks Ctrl+R as handled, so the focused control never
                    // receives it. Other keys, and Ctrl+R after an exception, go to the base
                    // handler.
                    return true;
                }
            }
            catch (Exception)
            {

            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The handler is wired here, but AddButton adds the button only when
            // Preferences.CompactView is true.
            AddButton("Compact view", AboutClick);
        }

        private void AboutClick(Object sender, EventArgs e)
        {
           
                // The view preferences are written before any window closes and before the main
                // window is messaged.
                objpre.SetXmlContents("CompactView", "false");
                objpre.SetXmlContents("ChangeView", "true");
                Preferences.CurrentUser = CurrentUser;
                // A copy is walked: closing a window also closes the mic overlay, which changes
                // OpenForms.
                foreach (Form frm in new System.Collections.ArrayList(Application.OpenForms))
                {
                    if (frm.Name == "MessageWindow")
                    {
                        RemoveButton();
                        // This window is named MessageWindow too, so it is closed by this same
                        // loop.
                        frm.Close();
                    }
                }
                // SendMessage waits until the target window has processed RF_ActivePage before
                // returning.
                Process thisProc = Process.GetCurrentProcess();
                // The main window of this process receives RF_ActivePage.
                SendMessage(thisProc.MainWindowHandle, RF_ActivePage, IntPtr.Zero, IntPtr.Zero);
            
        }

        public void AddButton(string text, EventHandler handler)
        {
            // Removing first means repeated calls leave at most one button in the menu. The text
            // argument is not used; the tooltip is always "Compact view".
            RemoveButton();

            if (Preferences.CompactView == true)
            {
                ActiveButtons.Controls.IActiveMenu menu = ActiveButtons.Controls.ActiveMenu.GetInstance(this);
                ActiveButtons.Controls.ActiveButton abtn = new ActiveButtons.Controls.ActiveButton();
                abtn.Text = "";
                menu.ToolTip.SetToolTip(abtn, "Compact view");
                abtn.BackColor = System.Drawing.Color.Transparent;
                abtn.Click += handler;
                abtn.BackgroundImage = Base.XmppImages.defaultview_btn;
                abtn.BackgroundImageLayout = ImageLayout.Stretch;
                menu.Items.Add(abtn);
            }
        }

        public void RemoveButton()
        {
            ActiveButtons.Controls.IActiveMenu menu = ActiveButtons.Controls.ActiveMenu.GetInstance(this);
            if (menu.Items.Count > 0)
            {
                // The loop runs once for each item and removes the last item each time, so the
                // menu ends up empty. An empty menu skips the loop.
                for (int j = menu.Items.Count - 1; j >= 0; j--)
                {
                    menu.Items.RemoveAt(menu.Items.Count - 1);
                }
            }
        }



        public void PageActive()
        {
            try
            {
                // Focus goes to the input box first, so typing can start at once whichever mic and
                // language branch follows.
                OutgoingTextBox.Focus();
                int intmic = Preferences.TurnOnMic_index;

                // Index 0 also stores the default capture driver name, so the preference has a
                // device name even when none was saved before.
                if (intmic == 0)
                {
                    TurnMic(intmic);
                    objpre.SetXmlContents("TurnOnMic", "Primary Sound Capture Driver");

                }
                else
                {
                    TurnMic(intmic);
                }
                int intlang = Preferences.Lang_index;
                // With auto-detect on, the saved language name is used; otherwise the combo's
                // current text is used. Only the index-0 branch also resets the saved name to "US
                // English".
                if (intlang == 0)
                {
                    objpre.SetXmlContents("Lang", "US English");
                    if (Preferences.LangAutoDetect == "true")
                    {
                        Language_Select(Preferences.Lang, intlang);
                    }
                    else
                    {
                        Language_Select(comboSourceLang.Text, intlang);
                    }
                }
                else
                {
                    if (Preferences.LangAutoDetect == "true")
                    {
                        Language_Select(Preferences.Lang, intlang);
                    }
                    else
                    {
                        // This passes the combo's current index, not intlang, because the combo is
                        // set to intlang only afterwards.
                        Language_Select(comboSourceLang.Text, comboSourceLang.SelectedIndex);
                    }

                }
                // Setting the index raises comboSourceLang_SelectedIndexChanged, which saves the
                // language again and updates the mic button and the flag.
                comboSourceLang.SelectedIndex = intlang;
            }
            catch (Exception)
            {
            }
        }

        private void ChangeValueFn()
        {
            // Reruns the whole mic and language restore in PageActive.
            PageActive();
        }

        private String Encryptdata(String password)
        {
            String strmsg = string.Empty;
            try
            {
                // Turns the text into UTF-8 bytes and returns them as Base64; no key is involved.
                // For example, "ab" becomes the bytes 0x61 0x62 and then "YWI=". A null input
                // throws inside the try, so the result is an empty string.
                byte[] encode = Encoding.UTF8.GetBytes(password);
                strmsg = Convert.ToBase64String(encode);
            }
            catch (Exception)
            {
            }
            return strmsg;
        }

        private String Decryptdata(String encryptpwd)
        {
            String decryptpwd = string.Empty;
            try
            {
                UTF8Encoding encodepwd = new UTF8Encoding();
                Decoder utf8props = encodepwd.GetDecoder();
                // Reverses Encryptdata: "YWI=" decodes to 0x61 0x62 and then "ab". Input that is
                // not valid Base64 throws FormatException, which is caught, so an empty string is
                // returned.
                Byte[] totdecode = Convert.FromBase64String(encryptpwd);
                // The decoder counts the characters first so the char array gets exactly the size
                // the decoded text needs.
                int totcount = utf8props.GetCharCount(totdecode, 0, totdecode.Length);
                Char[] decoded_char = new Char[totcount];
                utf8props.GetChars(totdecode, 0, totdecode.Length, decoded_char, 0);
                decryptpwd = new String(decoded_char);
            }
            catch (Exception)
            {
            }
            return decryptpwd;
        }

        public bool saveSetting(String pstrKey, String pstrValue)
        {
           
                return true;
         
        }

        #region Gender Select Buttons

        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                
                // == compares image references. Clicking while the female button shows f_normal
                // selects female; any other state selects male, so each click switches between the
                // two.
                if (button4.BackgroundImage == Base.XmppImages.f_normal)
                {
                    button4.Cursor = Cursors.Default;
                    button4.BackgroundImage = Base.XmppImages.f_active;
                    button5.Cursor = Cursors.Default;
                    button5.BackgroundImage = Base.XmppImages.m_normal;
                    button12.Cursor = Cursors.Default;
                    // button12 always mirrors button5's male image and button13 mirrors button4's
                    // female image, so both pairs show the same choice.
                    button12.BackgroundImage = Base.XmppImages.m_normal;
                    button13.Cursor = Cursors.Default;
                    button13.BackgroundImage = Base.XmppImages.f_active;
                    // strFemaleMale records the chosen voice as "female" or "male" for use
                    // elsewhere in the form.
                    strFemaleMale = "female";
                }
                else
                {
                    button4.Cursor = Cursors.Default;
                    button4.BackgroundImage = Base.XmppImages.f_normal;
                    button5.Cursor = Cursors.Default;
                    button5.BackgroundImage = Base.XmppImages.m_active;
                    button12.Cursor = Cursors.Default;
                    button12.BackgroundImage = Base.XmppImages.m_active;
                    button13.Cursor = Cursors.Default;
                    button13.BackgroundImage = Base.XmppImages.f_normal;
                    strFemaleMale = "male";
                }
            }
            catch (Exception)
            {
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            try
            {
                // This is the same switch seen from the male button: when male is active the click
                // selects female, and otherwise it selects male.
                if (button5.BackgroundImage == Base.XmppImages.m_active)
                {
                    button5.Cursor = Cursors.Default;
                    button5.BackgroundImage = Base.XmppImages.m_normal;
                    button4.Cursor = Cursors.Default;
                    button4.BackgroundImage = Base.XmppImages.f_active;
                    button12.Cursor = Cursors.Default;
                    button12.BackgroundImage = Base.XmppImages.m_normal;
                    button13.Cursor = Cursors.Default;
                    button13.BackgroundImage = Base.XmppImages.f_active;
                    strFemaleMale = "female";
                }
                else
                {
                    button5.Cursor = Cursors.Default;
                    button5.BackgroundImage = Base.XmppImages.m_active;
                    button4.Cursor = Cursors.Default;
                    button4.BackgroundImage = Base.XmppImages.f_normal;
                    button12.Cursor = Cursors.Default;
                    button12.BackgroundImage = Base.XmppImages.m_active;
                    button13.Cursor = Cursors.Default;
                    button13.BackgroundImage = Base.XmppImages.f_normal;
                    strFemaleMale = "male";
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Mouse Click Events

        private void btn_Arrow_Contactlist_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void comboTargetLang_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The target flag is loaded by the same space-to-underscore resource lookup as the
            // source flag. This handler has no try block, so an empty selection throws here.
            pictureBox1.Image = (System.Drawing.Bitmap)Properties.Resources.ResourceManager.GetObject(comboTargetLang.SelectedItem.ToString().Trim().Replace(" ", "_"));
        }

        private void button16_Click(object sender, EventArgs e)
        {
            // Each click flips the button between the on and off images and updates autoSpeak to
            // match.
            if (autoSpeak == 1)
            {
                button16.BackgroundImage = Properties.Resources.ButtonAutoSpeak_Off;
                autoSpeak = 0;
            }
            else
            {
                button16.BackgroundImage = Properties.Resources.Button_Autospeak_On;
                autoSpeak = 1;
            }
        }
        #endregion

    }
}
