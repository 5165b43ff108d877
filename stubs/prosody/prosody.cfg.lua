-- Stand-in host: the real prosody XMPP server, set up for the tests and for a local start.
-- The program's own server (chatserver.example) and the social network's chat server
-- (chat.facebook.com) are two virtual hosts on 127.0.0.1:5222. The data folder comes from the
-- environment (PROSODY_DATA), so each run starts from a fresh, temporary store; the users are
-- made with prosodyctl register, and groups.txt puts them on each other's rosters.
local here = debug.getinfo(1, "S").source:match("^@(.*/)") or "./"
run_as_root = true
pidfile = os.getenv("PROSODY_DATA") .. "/prosody.pid"
data_path = os.getenv("PROSODY_DATA")
certificates = os.getenv("PROSODY_DATA")
interfaces = { "127.0.0.1" }
c2s_ports = { 5222 }
c2s_require_encryption = false
allow_unencrypted_plain_auth = true
authentication = "internal_plain"
modules_enabled = { "roster", "saslauth", "disco", "ping", "posix", "groups" }
modules_disabled = { "s2s", "tls", "offline" }
groups_file = here .. "groups.txt"
log = { info = os.getenv("PROSODY_DATA") .. "/prosody.log" }

VirtualHost "chatserver.example"
VirtualHost "chat.facebook.com"
