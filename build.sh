#!/usr/bin/env bash
# Installs what is missing (Debian packages, the ja_JP locale), builds the program and runs its tests
# under Mono and Xvfb. The last line is "N passed, N failed".
set -u
cd "$(dirname "$0")"
pkgs="mono-devel mono-runtime libmono-system-windows-forms4.0-cil libmono-system-drawing4.0-cil
  libmono-system-data4.0-cil libmono-i18n-cjk4.0-cil libgdiplus xvfb xauth xdotool imagemagick
  fonts-ipafont-gothic locales"
missing=""
for p in $pkgs; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
if [ -n "$missing" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null || exit 1
fi
locale -a | grep -qi '^ja_JP.utf8$' || localedef -i ja_JP -f UTF-8 ja_JP.UTF-8 || exit 1

export DOTNET_CLI_UI_LANGUAGE=en DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1 MONO_IOMAP=all LANG=ja_JP.UTF-8
unset LC_ALL
dotnet build -v q src/OpenCvShp_Ap.csproj || exit 1
log=$(mktemp)
timeout 1500 xvfb-run -a -s "-screen 0 1400x900x24" dotnet test tests/OpenCvShp_Ap.Tests 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
line=$(grep -E '(Passed|Failed)! +- Failed: ' "$log" | tail -n 1)
rm -f "$log"
[ -n "$line" ] || { echo "0 passed, 1 failed"; exit 1; }
passed=$(echo "$line" | sed -E 's/.*Passed: +([0-9]+).*/\1/')
failed=$(echo "$line" | sed -E 's/.*Failed: +([0-9]+),.*/\1/')
echo "$passed passed, $failed failed"
exit "$rc"
