# Starts the stand-in hosts the program and the tests need, and stops them again on exit.
# Sourced by tests/run.sh and run.sh: prosody with the test users (alice, bob on
# chatserver.example; fbuser, fbpeer on chat.facebook.com; password = user name + "pw"),
# the stand-in web services on 127.0.0.1:8095, and an Xvfb display when there is none.
stubs=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
work=$(mktemp -d)
started=""
stop_stubs() { [ -n "$started" ] && kill $started 2>/dev/null; wait 2>/dev/null; rm -rf "$work"; }
trap stop_stubs EXIT

export PROSODY_DATA=$work/prosody
mkdir -p "$PROSODY_DATA"
for user in alice:chatserver.example bob:chatserver.example fbuser:chat.facebook.com fbpeer:chat.facebook.com; do
    prosodyctl --config "$stubs/prosody/prosody.cfg.lua" register "${user%%:*}" "${user##*:}" "${user%%:*}pw" >/dev/null
done
prosody -F --config "$stubs/prosody/prosody.cfg.lua" >"$work/prosody.out" 2>&1 &
started="$started $!"
python3 "$stubs/services/services.py" 8095 &
started="$started $!"
for port in 5222 8095; do
    for i in $(seq 50); do (echo >/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.2; done
done

if [ -z "${DISPLAY:-}" ]; then
    Xvfb :77 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    started="$started $!"
    export DISPLAY=:77
    sleep 1
fi
export MONO_IOMAP=all
