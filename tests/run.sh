#!/usr/bin/env bash
# Builds everything, starts the stand-in hosts, runs every test under Mono and ends with the
# line "N passed, N failed"; exits non-zero when a test fails.
cd "$(dirname "$0")/.."
dotnet build NorveNex.sln -v q -nologo || exit 1
. stubs/start.sh
(cd tests/NorveNex.Tests/bin/Debug/net48 && mono xunit.console.exe NorveNex.Tests.dll -noappdomain -parallel none) | tee "$work/tests.out"
status=${PIPESTATUS[0]}
set -- $(sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$work/tests.out")
echo "$(( ${1:-0} - ${2:-0} - ${3:-0} - ${4:-0} )) passed, $(( ${2:-1} + ${3:-0} )) failed"
[ "$status" -eq 0 ] && [ "$(( ${2:-1} + ${3:-0} ))" -eq 0 ]
