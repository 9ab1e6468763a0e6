#!/bin/bash
# Builds every project and runs all the tests under Mono and Xvfb; ends with a plain "N passed, N failed" line.
cd "$(dirname "$0")/.."
bash scripts/deps.sh || exit 1
[ -f scripts/services.sh ] && { bash scripts/services.sh || exit 1; }
export MONO_IOMAP=all
dotnet build Fine.sln -v:q -clp:NoSummary || exit 1
log=$(mktemp)
# Temporary files of the tests go to a folder of their own: Mono's file dialog makes thumbnails of every image
# in the folder it opens, and the tests' dialogs open where their files are.
export TMPDIR=$(mktemp -d)
xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/Tests.csproj 2>&1 | tee "$log"; rc=${PIPESTATUS[0]}
sed -nE 's/.*Failed: +([0-9]+), Passed: +([0-9]+), Skipped: +([0-9]+).*/\2 passed, \1 failed, \3 skipped/p' "$log" | tail -1
rm -rf "$log" "$TMPDIR"
exit $rc
