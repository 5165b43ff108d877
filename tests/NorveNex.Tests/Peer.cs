using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using jabber.client;
using jabber.protocol.client;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorveNex.Tests
{
    /// <summary>
    /// The other side of a chat: a second account logged in to prosody through the jabber-net
    /// replacement. The test users come from stubs/prosody (password = user name + "pw").
    /// </summary>
    public static class Peer
    {
        public static JabberClient Login(string user, string server)
        {
            JabberClient client = new JabberClient();
            client.User = user;
            client.Server = server;
            client.Password = user + "pw";
            client.Resource = "peer";
            client.NetworkHost = "127.0.0.1";
            client.Connect();
            WaitFor(() => client.IsAuthenticated);
            Presence available = new Presence(client.Document);
            client.Write(available);
            return client;
        }

        /// <summary>
        /// Waits up to 20 seconds for the condition, keeping the windows' messages flowing.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed.TotalSeconds < 20)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition());
        }
    }
}
