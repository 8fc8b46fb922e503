#!/usr/bin/env bash
# Builds and starts the program under Mono (Japanese culture, backslash paths mapped), under Xvfb when
# there is no display.
cd "$(dirname "$0")"
dotnet build -v q src/OpenCvShp_Ap.csproj >/dev/null || exit 1
set -- env -u LC_ALL LANG=ja_JP.UTF-8 MONO_IOMAP=all mono src/bin/Debug/net48/OpenCvShp_Ap.exe
[ -n "${DISPLAY:-}" ] || set -- xvfb-run -a -s "-screen 0 1400x900x24" "$@"
exec "$@"
