#!/usr/bin/env bash
# Builds the program and starts it with the stand-in hosts it needs (prosody with the test
# users, an Xvfb display when there is none); stops them again when the program ends.
cd "$(dirname "$0")"
dotnet build NorveNex.sln -v q -nologo || exit 1
. stubs/start.sh
(cd NorveNex/bin/Debug/net48 && mono NorveNex.exe)
