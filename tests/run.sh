#!/bin/bash
# The test command: builds the solution, starts MariaDB (db/start-mariadb.sh) and Xvfb when they are not up,
# runs the xunit tests under mono and prints "N passed, N failed".
set -uo pipefail
ROOT=$(cd "$(dirname "$0")/.." && pwd)
cd "$ROOT"
dotnet build cyriZa.sln -c Debug -nologo -v q || exit 1
if ! mariadb -h127.0.0.1 -ucyriza -pcyriza cyriza -e "select 1" >/dev/null 2>&1; then
  bash db/start-mariadb.sh || exit 1
fi
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  export DISPLAY=:99
  sleep 1
fi
export MONO_IOMAP=all
# a home of its own for the run: Mono's user registry, file-dialog and recent-files state start empty every time
export HOME=$(mktemp -d /tmp/cyriza-home.XXXXXX)
cd tests/bin/Debug
timeout 2400 mono xunit.console.exe cyriZa.Tests.dll -noshadow -noappdomain -parallel none -xml "$ROOT/tests/results.xml" 2>&1 | tee /tmp/cyriza-tests.log
line=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" /tmp/cyriza-tests.log | tail -1)
[ -n "$line" ] || { echo "0 passed, 1 failed"; exit 1; }
total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/')
errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
passed=$((total - failed - errors - skipped))
echo "$passed passed, $((failed + errors)) failed"
[ "$((failed + errors))" -eq 0 ] && [ "$total" -gt 0 ]
