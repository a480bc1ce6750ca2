#!/usr/bin/env bash
# Starts KCollect from the built program folder (bin/program), on a virtual display where there
# is no display. Build it first with ./test.sh (or dotnet build KCollect/KCollect.csproj).
set -euo pipefail
cd "$(dirname "$0")/bin/program"
if [ -n "${DISPLAY:-}" ]; then
    exec mono KCollect.exe
else
    exec xvfb-run -a -s "-screen 0 1024x768x24" mono KCollect.exe
fi
