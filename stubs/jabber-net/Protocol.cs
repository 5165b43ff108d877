// Stand-in for the jabber-net library (part of the project's stubs/).
using System;
using System.Globalization;
using System.Threading;
using System.Xml;

namespace jabber.protocol
{
    public delegate void ProtocolHandler(object sender, XmlElement rp);

    public class Element : XmlElement
    {
        public Element(string prefix, string localName, string ns, XmlDocument doc)
            : base(prefix ?? "", localName, ns, doc)
        {
        }

        protected string GetElem(string name)
        {
            XmlElement child = this[name, NamespaceURI];
            return child == null ? null : child.InnerText;
        }

        protected void SetElem(string name, string value)
        {
            XmlElement child = this[name, NamespaceURI];
            if (value == null)
            {
                if (child != null)
                {
                    RemoveChild(child);
                }
                return;
            }
            if (child == null)
            {
                child = OwnerDocument.CreateElement("", name, NamespaceURI);
                AppendChild(child);
            }
            child.InnerText = value;
        }

        protected string GetAttr(string name)
        {
            return HasAttribute(name) ? GetAttribute(name) : null;
        }

        protected void SetAttr(string name, string value)
        {
            if (value == null)
            {
                RemoveAttribute(name);
            }
            else
            {
                SetAttribute(name, value);
            }
        }

        internal T GetEnum<T>(string name, T absent) where T : struct
        {
            T value;
            return Enum.TryParse(GetAttr(name), out value) ? value : absent;
        }
    }

    public class Packet : Element
    {
        protected Packet(string localName, XmlDocument doc)
            : base("", localName, "jabber:client", doc)
        {
        }

        public JID To
        {
            get { return ToJID(GetAttr("to")); }
            set { SetAttr("to", value == null ? null : value.ToString()); }
        }

        public JID From
        {
            get { return ToJID(GetAttr("from")); }
            set { SetAttr("from", value == null ? null : value.ToString()); }
        }

        public string ID
        {
            get { return GetAttr("id"); }
            set { SetAttr("id", value); }
        }

        private static JID ToJID(string s)
        {
            return s == null ? null : new JID(s);
        }
    }
}

namespace jabber.protocol.client
{
    public enum MessageType { normal, error, chat, groupchat, headline }

    public enum PresenceType { available, unavailable, error, probe, subscribe, subscribed, unsubscribe, unsubscribed }

    public enum IQType { get, set, result, error }

    internal class PacketDocument : XmlDocument
    {
        public override XmlElement CreateElement(string prefix, string localName, string namespaceURI)
        {
            if (namespaceURI == "jabber:client" && string.IsNullOrEmpty(prefix))
            {
                switch (localName)
                {
                    case "message":
                        return new Message(this);
                    case "presence":
                        return new Presence(this);
                    case "iq":
                        return new IQ(this, false);
                }
            }
            return base.CreateElement(prefix, localName, namespaceURI);
        }
    }

    public class Message : Packet
    {
        public Message(XmlDocument doc)
            : base("message", doc)
        {
        }

        public MessageType Type
        {
            get { return GetEnum("type", MessageType.normal); }
            set { SetAttr("type", value == MessageType.normal ? null : value.ToString()); }
        }

        public string Body
        {
            get { return GetElem("body"); }
            set { SetElem("body", value); }
        }

        public string Thread
        {
            get { return GetElem("thread"); }
            set { SetElem("thread", value); }
        }
    }

    public class Presence : Packet
    {
        public Presence(XmlDocument doc)
            : base("presence", doc)
        {
        }

        public PresenceType Type
        {
            get { return GetEnum("type", PresenceType.available); }
            set { SetAttr("type", value == PresenceType.available ? null : value.ToString()); }
        }

        public string Show
        {
            get { return GetElem("show"); }
            set { SetElem("show", value); }
        }

        public string Status
        {
            get { return GetElem("status"); }
            set { SetElem("status", value); }
        }

        public int Priority
        {
            get
            {
                int p;
                return int.TryParse(GetElem("priority"), NumberStyles.Integer, CultureInfo.InvariantCulture, out p) ? p : 0;
            }
            set { SetElem("priority", value.ToString(CultureInfo.InvariantCulture)); }
        }
    }

    public class IQ : Packet
    {
        private static int counter;

        public IQ(XmlDocument doc)
            : this(doc, true)
        {
        }

        internal IQ(XmlDocument doc, bool fresh)
            : base("iq", doc)
        {
            if (fresh)
            {
                ID = "JN_" + Interlocked.Increment(ref counter).ToString(CultureInfo.InvariantCulture);
                Type = IQType.get;
            }
        }

        public IQType Type
        {
            get { return GetEnum("type", IQType.get); }
            set { SetAttr("type", value.ToString()); }
        }

        public XmlElement Query
        {
            get
            {
                foreach (XmlNode node in ChildNodes)
                {
                    if (node is XmlElement)
                    {
                        return (XmlElement)node;
                    }
                }
                return null;
            }
        }
    }
}
