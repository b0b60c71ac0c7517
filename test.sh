#!/bin/bash
# Installs what is missing, builds the suite and runs the tests under Mono.
set -e
cd "$(dirname "$0")"
ROOT=$(pwd)
PKGS="mono-devel xvfb xauth libgdiplus python3-pyftpdlib python3-openssl dovecot-pop3d dovecot-imapd python3-aiosmtpd gcc libc6-dev x11-utils"
missing=""
for p in $PKGS; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
if [ -n "$missing" ]; then
	apt-get update -qq
	DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
dotnet build SOLLATRA.sln -c Debug -nologo -v q -clp:ErrorsOnly
export MONO_IOMAP=all
RUNNER=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
OUT=$(mktemp)
# the tests run as a new user: a fresh home keeps the Mono registry (HKCU) and the profiles of earlier runs out
export HOME=$(mktemp -d); unset XDG_CONFIG_HOME XDG_DATA_HOME
set +e
xvfb-run -a mono "$RUNNER" tests/SOLLATRA.Tests/bin/Debug/SOLLATRA.Tests.dll -noshadow -parallel none "$@" | tee "$OUT"
RC=${PIPESTATUS[0]}
set -e
TOTAL=$(grep -Eo 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$OUT" | tail -1)
T=$(echo "$TOTAL" | sed -E 's/Total: ([0-9]+).*/\1/'); E=$(echo "$TOTAL" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
F=$(echo "$TOTAL" | sed -E 's/.*Failed: ([0-9]+).*/\1/'); S=$(echo "$TOTAL" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
[ -z "$T" ] && { echo "0 passed, 1 failed"; exit 1; }
echo "$((T - F - S)) passed, $((F + E)) failed"
exit $RC
