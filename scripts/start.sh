#!/bin/bash
# Starts the program: the services it uses (PostgreSQL and the SQL Server stand-in), a build if the sources
# changed, then Fine.exe under Mono, on the current DISPLAY or under Xvfb when there is none.
# Arguments are handed to Fine.exe (/U<name>: a separate user-settings folder; /M: no single-instance check).
cd "$(dirname "$0")/.."
bash scripts/deps.sh || exit 1                      # Mono, WinForms, the Japanese font, ... where missing
[ -f scripts/services.sh ] && { bash scripts/services.sh || exit 1; }
exe=001_Fine/bin/Debug/net48/Fine.exe
if [ ! -f "$exe" ] || [ -n "$(find 00[1-5]_* Directory.Build.props -type f -newer "$exe" \
    -not -path '*/bin/*' -not -path '*/obj/*' -print -quit)" ]; then
  dotnet build Fine.sln -v:q -clp:NoSummary || exit 1
fi
export MONO_IOMAP=all                               # the code's own backslash paths
if [ -n "$DISPLAY" ]; then
  exec mono "$exe" "$@"
else
  exec xvfb-run -a -s "-screen 0 1280x1024x24" mono "$exe" "$@"
fi
