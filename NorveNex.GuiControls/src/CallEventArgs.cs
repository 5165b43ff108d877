/*
 * Carries a jabber client Message together with the DialogResult of a form, both set once in the
 * constructor and exposed through read-only properties.
 */
using System;
using System.Windows.Forms;
using jabber.protocol.client;
using Message = jabber.protocol.client.Message;

namespace NorveNex.GuiControls
{
    public class CallEventArgs : EventArgs
    {
        DialogResult frmresult;
        Message message;
        /// <summary>
        /// Neither argument is checked, so a null message is stored and returned as is.
        /// </summary>
        public CallEventArgs(Message message, DialogResult frmrst)
        {
            this.message = message;
            this.frmresult = frmrst;
        }
        public DialogResult FrmResult
        {
            get { return this.frmresult; }
        }
        public Message msg
        {
            get { return this.message; }
        }
    }
}
