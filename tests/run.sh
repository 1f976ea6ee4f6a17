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
export HOME=$(mktemp -d /tmp/cyriza-home.XXXXXX); mkdir -p "$HOME/Desktop"
# the label designer's fonts (005_LannoVel/fonts.conf: its default font, Tahoma) and its driver printer: the printer
# stand-in's CUPS queue on a cupsd of the run's own (stubs/printer/cups.sh), stopped at the end
export FONTCONFIG_FILE="$ROOT/005_LannoVel/fonts.conf" PRINTER_STANDIN_DIR="$HOME/printer-standin" \
  CUPS_STANDIN_DIR=$(mktemp -d /tmp/cyriza-cups.XXXXXX)
. "$ROOT/stubs/printer/cups.sh"
cd tests/bin/Debug
# one process a test class (the forms' tests share WinForms and Mono state), each run once: every failure counts
classes=$(grep -l "\[Fact\]" "$ROOT"/tests/*.cs | xargs grep -hoE "^ *public (sealed )?class [A-Za-z0-9_]+" | awk '{print $NF}' | sort -u)
sum_total=0; sum_failed=0; sum_skipped=0
for c in $classes; do
  timeout 600 mono xunit.console.exe cyriZa.Tests.dll -noshadow -noappdomain -parallel none -class "cyriZa.Tests.$c" > "$HOME/class.log" 2>&1
  line=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" "$HOME/class.log" | tail -1)
  if [ -n "$line" ]; then
    t=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/'); e=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
    f=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/'); k=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
    f=$((f + e))
  else
    t=1; f=1; k=0
  fi
  [ "$f" -eq 0 ] || { echo "== $c: $f failed"; grep -vE "^ +at " "$HOME/class.log" | tail -40; }
  echo "$c: $((t - f - k)) passed, $f failed, $k skipped"
  sum_total=$((sum_total + t)); sum_failed=$((sum_failed + f)); sum_skipped=$((sum_skipped + k))
done
kill "$(cat "$CUPS_STANDIN_DIR/state/cupsd.pid")"
echo "$((sum_total - sum_failed - sum_skipped)) passed, $sum_failed failed"
[ "$sum_failed" -eq 0 ] && [ "$sum_total" -gt 0 ]
