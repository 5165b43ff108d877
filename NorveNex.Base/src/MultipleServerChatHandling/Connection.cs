using System;
using System.ComponentModel;
using System.Configuration;
using jabber;
using jabber.client;
using jabber.protocol.client;

namespace NorveNex.Base.MultipleServerChatHandling
{
    /// <summary>
    /// The log-in to one chat server. The server's network address comes from the XmppHost and
    /// XmppPort settings; the domain comes from the user's JID.
    /// </summary>
    public class Connection
    {
        internal readonly JabberClient client = new JabberClient();
        private readonly XmppGlobal owner;

        public Connection(XmppGlobal owner)
        {
            this.owner = owner;
            client.OnAuthenticate += client_OnAuthenticate;
            client.OnAuthError += delegate { RaiseLoginFailed(new Exception("Wrong user name or password.")); };
            client.OnError += delegate(object sender, Exception ex) { RaiseLoginFailed(ex); };
            client.OnDisconnect += delegate
            {
                owner.roster.Clear();
                if (Disconnected != null)
                {
                    Disconnected(this, EventArgs.Empty);
                }
            };
        }

        /// <summary>
        /// Raised once the roster has come and the available presence is sent.
        /// </summary>
        public event EventHandler LoggedIn;

        public event ExceptionHandler LoginFailed;

        public event EventHandler Disconnected;

        /// <summary>
        /// The control on whose thread every event of this connection is raised.
        /// </summary>
        public ISynchronizeInvoke InvokeControl
        {
            get { return client.InvokeControl; }
            set { client.InvokeControl = value; }
        }

        public string Jid
        {
            get { return client.User + "@" + client.Server; }
        }

        public string Username
        {
            get { return client.User; }
        }

        public bool IsAuthenticated
        {
            get { return client.IsAuthenticated; }
        }

        public void Login(string jid, string password)
        {
            JID user = new JID(jid);
            client.User = user.User;
            client.Server = user.Server;
            client.Password = password;
            client.Resource = "NorveNex";
            client.NetworkHost = ConfigurationManager.AppSettings["XmppHost"];
            client.Port = int.Parse(ConfigurationManager.AppSettings["XmppPort"]);
            client.Connect();
        }

        public void Disconnect()
        {
            client.Close();
        }

        private void client_OnAuthenticate(object sender)
        {
            owner.roster.Request(delegate
            {
                owner.presence.SetPresence(PresenceType.available, "Online", 1, null);
                if (LoggedIn != null)
                {
                    LoggedIn(this, EventArgs.Empty);
                }
            });
        }

        private void RaiseLoginFailed(Exception ex)
        {
            if (!client.IsAuthenticated && LoginFailed != null)
            {
                LoginFailed(this, ex);
            }
        }
    }
}
