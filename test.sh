#!/usr/bin/env bash
# Builds every part and runs the tests under Mono, on a virtual display where there is none.
set -euo pipefail
cd "$(dirname "$0")"

# Mono, libgdiplus (System.Drawing), Xvfb, sqlite3 (the empty database) and openssl (a
# certificate) from Debian, where missing
missing=()
for package in mono-complete libgdiplus xvfb xauth sqlite3 openssl ca-certificates; do
    dpkg -s "$package" >/dev/null 2>&1 || missing+=("$package")
done
if [ ${#missing[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
fi

dotnet build tests/Tests.csproj -nologo -v quiet
# the accounting-server stand-in's certificate, trusted by this machine
bash stubs/servers/FlexiBee/make-cert.sh bin/servers

runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
log=$(mktemp)
status=0
if [ -n "${DISPLAY:-}" ]; then
    mono "$runner" tests/bin/Tests.dll 2>&1 | tee "$log" || status=$?
else
    xvfb-run -a -s "-screen 0 1024x768x24" mono "$runner" tests/bin/Tests.dll 2>&1 | tee "$log" || status=$?
fi
# the closing line in the plain form: N passed, N failed
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$log" |
    awk '{ printf "%d passed, %d failed, %d skipped\n", $1 - $2 - $3 - $4, $2 + $3, $4 }'
rm -f "$log"
exit $status
