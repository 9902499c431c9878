#!/usr/bin/env bash
# Installs what is missing, builds the solution, starts the services the tests need, runs every
# xunit test assembly under Mono and stops what it started. Exit code 0 only if every test passed.
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1

packages="mono-complete libssl-dev gcc unixodbc tdsodbc mariadb-server mariadb-client nginx mono-fastcgi-server4 xvfb xauth imagemagick libgdiplus"
missing=$(for p in $packages; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null || exit 1
fi

dotnet build GarbeLix.slnx -nologo -v q || exit 1

# WinForms (the setup programs' message boxes and wizard) needs a display.
Xvfb :97 -screen 0 1280x1024x24 >/dev/null 2>&1 & xvfb=$!
export DISPLAY=:97
# The SQL Server stand-in with the quarantine database and its sample data, and the moderator site
# on it; the data layer's tests get a database of their own.
bash start.sh || exit 1
trap 'kill $xvfb 2>/dev/null; bash stop.sh' EXIT
export GLX_DATABASE=GarbeLixQuarData
bash stubs/SampleData/create-db.sh $GLX_DATABASE && bash stubs/SampleData/load.sh $GLX_DATABASE || exit 1

runner=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe
passed=0; failed=0; status=0
for dir in tests/*/; do
  dll=${dir}bin/Debug/$(basename "$dir").dll
  [ -f "$dll" ] || { echo "$dll was not built"; failed=$((failed + 1)); status=1; continue; }
  # Mono can hang unloading the test AppDomain once all tests have run (its timer thread is
  # aborted mid-sort); such a run is stopped after 5 minutes and made once more.
  for try in 1 2; do
    out=$(cd "$(dirname "$dll")" && timeout 300 mono "$runner" "$(basename "$dll")" -noshadow 2>&1); rc=$?
    [ $rc -eq 124 ] || break
  done
  echo "$out"
  [ $rc -eq 0 ] || status=1
  line=$(echo "$out" | grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' | tail -1)
  t=$(echo "$line" | sed 's/Total: \([0-9]*\).*/\1/'); e=$(echo "$line" | sed 's/.*Errors: \([0-9]*\).*/\1/')
  f=$(echo "$line" | sed 's/.*Failed: \([0-9]*\).*/\1/'); s=$(echo "$line" | sed 's/.*Skipped: \([0-9]*\).*/\1/')
  if [ -z "$line" ]; then failed=$((failed + 1)); status=1
  else passed=$((passed + t - e - f - s)); failed=$((failed + f + e)); fi
done
echo "$passed passed, $failed failed"
exit $status
