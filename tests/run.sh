#!/usr/bin/env bash
# Builds the solution and runs every test project under Mono; last line: "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
# Mono's file dialog reopens its last folder (~/.mono/mwf_config), else the desktop folder; when neither exists it
# refuses the typed path with a message box, and the tests that answer the dialog wait for ever.
mkdir -p "$HOME/Desktop"
dotnet build TrackControl.slnx -c Release -nologo -v q || { echo "0 passed, 1 failed"; exit 1; }
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
dlls=$(ls tests/*/bin/Release/*.Tests.dll)
out=$(mktemp)
# One process per test assembly: Mono shares an assembly's reference cache across application domains, so a
# test that opens a second domain (ClientStart's configuration checks) would leave the later tests of the same
# process bound to that domain's copies of the project's assemblies.
rc=0
for dll in $dlls; do
  xvfb-run -a mono "$runner" "$dll" -parallel none -noappdomain 2>&1 | tee -a "$out"
  [ "${PIPESTATUS[0]}" = 0 ] || rc=1
done
sums=$(grep -E 'Total: +[0-9]+, Errors: +[0-9]+, Failed: +[0-9]+, Skipped: +[0-9]+' "$out" \
  | sed -E 's/.*Total: +([0-9]+), Errors: +([0-9]+), Failed: +([0-9]+), Skipped: +([0-9]+).*/\1 \2 \3 \4/' \
  | awk '{t+=$1; e+=$2; f+=$3; s+=$4; n++} END {if (n) print t, e, f, s}')
[ -z "$sums" ] && { echo "0 passed, 1 failed"; exit 1; }
read t e f s <<< "$sums"
f=$((f + e))
# a process that ended without its summary (a runtime crash) still counts as a failure
[ "$rc" != 0 ] && [ "$f" = 0 ] && f=1
echo "$((t - f - s)) passed, $f failed"
[ "$rc" = 0 ] && [ "$f" = 0 ]
