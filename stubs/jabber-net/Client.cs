// Stand-in for the jabber-net library (part of the project's stubs/).
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;
using jabber.connection;
using jabber.protocol;
using jabber.protocol.client;

namespace jabber.client
{
    public delegate void ObjectHandler(object sender);

    public delegate void ExceptionHandler(object sender, Exception ex);

    public delegate void MessageHandler(object sender, Message msg);

    public delegate void PresenceHandler(object sender, Presence pres);

    public delegate void IQHandler(object sender, IQ iq);

    public class JabberClient
    {
        private const string StreamNs = "http://etherx.jabber.org/streams";
        private const string SaslNs = "urn:ietf:params:xml:ns:xmpp-sasl";
        private const string BindNs = "urn:ietf:params:xml:ns:xmpp-bind";
        private const string SessionNs = "urn:ietf:params:xml:ns:xmpp-session";

        private readonly object writeLock = new object();
        private TcpClient tcp;
        private NetworkStream stream;
        private Thread thread;
        private PacketDocument parseDoc;
        private volatile bool closing;
        private int disconnected;

        public JabberClient()
        {
            Port = 5222;
            Document = new PacketDocument();
            Tracker = new IQTracker(this);
        }

        public event ObjectHandler OnAuthenticate;

        public event ProtocolHandler OnAuthError;

        public event ExceptionHandler OnError;

        public event ObjectHandler OnDisconnect;

        public event MessageHandler OnMessage;

        public event PresenceHandler OnPresence;

        public event IQHandler OnIQ;

        public string User { get; set; }

        public string Server { get; set; }

        public string Password { get; set; }

        public string Resource { get; set; }

        public string NetworkHost { get; set; }

        public int Port { get; set; }

        public ISynchronizeInvoke InvokeControl { get; set; }

        public bool IsAuthenticated { get; private set; }

        public JID JID { get; private set; }

        public XmlDocument Document { get; }

        public IQTracker Tracker { get; }

        public void Connect()
        {
            Thread previous = thread;
            if (previous != null && previous != Thread.CurrentThread)
            {
                previous.Join(2000);
            }
            IsAuthenticated = false;
            JID = null;
            closing = false;
            disconnected = 0;
            parseDoc = new PacketDocument();
            thread = new Thread(Run) { IsBackground = true, Name = "jabber-net reader" };
            thread.Start();
        }

        public void Close()
        {
            closing = true;
            try
            {
                if (IsAuthenticated)
                {
                    Write(new Presence(Document) { Type = PresenceType.unavailable });
                }
                WriteRaw("</stream:stream>");
            }
            catch (Exception)
            {
            }
            Thread t = thread;
            if (t != null && t != Thread.CurrentThread)
            {
                t.Join(2000);
            }
            Shutdown();
            RaiseDisconnect();
        }

        public void Write(XmlElement elem)
        {
            WriteRaw(elem.OuterXml);
        }

        internal void Raise(Action handler)
        {
            try
            {
                ISynchronizeInvoke inv = InvokeControl;
                if (inv != null && inv.InvokeRequired)
                {
                    inv.BeginInvoke(handler, null);
                }
                else
                {
                    handler();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("jabber-net: event handler failed: " + ex);
            }
        }

        private void WriteRaw(string xml)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(xml);
            lock (writeLock)
            {
                if (stream == null)
                {
                    throw new InvalidOperationException("Not connected");
                }
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        private void Run()
        {
            try
            {
                TcpClient client = new TcpClient();
                lock (writeLock)
                {
                    tcp = client;
                }
                client.Connect(NetworkHost ?? Server, Port);
                lock (writeLock)
                {
                    stream = closing ? null : client.GetStream();
                }
                XmlReader reader = OpenStream();
                Next(reader);
                // Only SASL PLAIN is sent, over the unencrypted TCP stream, because this stub
                // never negotiates TLS and never reads the offered mechanisms. The jabber-net
                // library can secure the connection and pick other SASL mechanisms.
                string plain = Convert.ToBase64String(Encoding.UTF8.GetBytes("\0" + User + "\0" + Password));
                WriteRaw("<auth xmlns='" + SaslNs + "' mechanism='PLAIN'>" + plain + "</auth>");
                XmlElement result = Next(reader);
                if (result == null || result.LocalName != "success")
                {
                    closing = true;
                    Raise(() => OnAuthError?.Invoke(this, result));
                    WriteRaw("</stream:stream>");
                    return;
                }
                reader = OpenStream();
                XmlElement features = Next(reader);
                IQ bind = new IQ(parseDoc) { Type = IQType.set };
                XmlElement bindElem = (XmlElement)bind.AppendChild(parseDoc.CreateElement("bind", BindNs));
                if (!string.IsNullOrEmpty(Resource))
                {
                    bindElem.AppendChild(parseDoc.CreateElement("resource", BindNs)).InnerText = Resource;
                }
                IQ bound = Request(reader, bind);
                JID = new JID(bound.Query["jid", BindNs].InnerText);
                if (features != null && features["session", SessionNs] != null)
                {
                    IQ session = new IQ(parseDoc) { Type = IQType.set };
                    session.AppendChild(parseDoc.CreateElement("session", SessionNs));
                    Request(reader, session);
                }
                IsAuthenticated = true;
                Raise(() => OnAuthenticate?.Invoke(this));
                XmlElement elem;
                while ((elem = Next(reader)) != null)
                {
                    Dispatch(elem);
                }
            }
            catch (Exception ex)
            {
                if (!closing)
                {
                    Raise(() => OnError?.Invoke(this, ex));
                }
            }
            finally
            {
                IsAuthenticated = false;
                Shutdown();
                RaiseDisconnect();
            }
        }

        private XmlReader OpenStream()
        {
            WriteRaw("<?xml version='1.0'?><stream:stream to='" + SecurityElement.Escape(Server)
                + "' xmlns='jabber:client' xmlns:stream='" + StreamNs + "' version='1.0'>");
            XmlReaderSettings settings = new XmlReaderSettings
            {
                ConformanceLevel = ConformanceLevel.Fragment,
                DtdProcessing = DtdProcessing.Prohibit,
                CloseInput = false,
            };
            return XmlReader.Create(stream, settings);
        }

        private XmlElement Next(XmlReader reader)
        {
            do
            {
                if (!reader.Read() || (reader.NodeType == XmlNodeType.EndElement && reader.Depth == 0))
                {
                    return null;
                }
            }
            while (reader.NodeType != XmlNodeType.Element || reader.Depth == 0);
            XmlElement elem;
            using (XmlReader sub = reader.ReadSubtree())
            {
                elem = (XmlElement)parseDoc.ReadNode(sub);
            }
            if (elem.LocalName == "error" && elem.NamespaceURI == StreamNs)
            {
                throw new IOException("XMPP stream error: " + elem.InnerXml);
            }
            return elem;
        }

        private IQ Request(XmlReader reader, IQ iq)
        {
            Write(iq);
            XmlElement elem;
            while ((elem = Next(reader)) != null)
            {
                IQ reply = elem as IQ;
                if (reply != null && reply.ID == iq.ID)
                {
                    if (reply.Type != IQType.result)
                    {
                        throw new IOException("XMPP " + iq.Query.LocalName + " failed: " + reply.OuterXml);
                    }
                    return reply;
                }
            }
            throw new EndOfStreamException("Stream closed during " + iq.Query.LocalName);
        }

        private void Dispatch(XmlElement elem)
        {
            Message msg = elem as Message;
            Presence pres = elem as Presence;
            IQ iq = elem as IQ;
            if (msg != null)
            {
                Raise(() => OnMessage?.Invoke(this, msg));
            }
            else if (pres != null)
            {
                Raise(() => OnPresence?.Invoke(this, pres));
            }
            else if (iq != null && !Tracker.Handle(iq))
            {
                Raise(() => OnIQ?.Invoke(this, iq));
            }
        }

        private void Shutdown()
        {
            lock (writeLock)
            {
                if (tcp != null)
                {
                    tcp.Close();
                }
                tcp = null;
                stream = null;
            }
        }

        private void RaiseDisconnect()
        {
            if (Interlocked.Exchange(ref disconnected, 1) == 0)
            {
                Raise(() => OnDisconnect?.Invoke(this));
            }
        }
    }
}
