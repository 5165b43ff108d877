// Stand-in for the jabber-net library (part of the project's stubs/).
using System;

namespace jabber
{
    public class JID
    {
        private readonly string full;

        public JID(string jid)
        {
            if (jid == null)
            {
                throw new ArgumentNullException("jid");
            }
            string rest = jid;
            int slash = rest.IndexOf('/');
            if (slash >= 0)
            {
                Resource = NullIfEmpty(rest.Substring(slash + 1));
                rest = rest.Substring(0, slash);
            }
            int at = rest.IndexOf('@');
            if (at >= 0)
            {
                User = NullIfEmpty(rest.Substring(0, at));
                rest = rest.Substring(at + 1);
            }
            Server = rest;
            full = ToString();
        }

        public JID(string user, string server, string resource)
        {
            User = NullIfEmpty(user);
            Server = server ?? "";
            Resource = NullIfEmpty(resource);
            full = ToString();
        }

        public string User { get; }

        public string Server { get; }

        public string Resource { get; }

        public string Bare
        {
            get { return User == null ? Server : User + "@" + Server; }
        }

        public override string ToString()
        {
            return full ?? (Resource == null ? Bare : Bare + "/" + Resource);
        }

        /// <summary>
        /// Unlike jabber-net, no stringprep is applied, so Equals ignores case over the whole
        /// string, resource included.
        /// </summary>
        public override bool Equals(object obj)
        {
            JID other = obj as JID;
            return other != null && string.Equals(full, other.full, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(full);
        }

        private static string NullIfEmpty(string s)
        {
            return string.IsNullOrEmpty(s) ? null : s;
        }
    }
}
