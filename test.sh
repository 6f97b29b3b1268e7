#!/usr/bin/env bash
# Builds the program, the stand-in store and the tests, then runs the tests under Mono with Xvfb
# (started when there is no display) and stubs/bin on PATH. Ends with 'N passed, N failed'.
set -e
cd "$(dirname "$0")"
dotnet build stubs/StoreServer -v q -nologo
dotnet build tests/WooManager.Tests -v q -nologo
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :98 -screen 0 1280x900x24 >/dev/null 2>&1 &
  xvfb=$!
  trap 'kill $xvfb' EXIT
  export DISPLAY=:98
fi
export PATH="$PWD/stubs/bin:$PATH" LANG=pt_BR.UTF-8 MONO_IOMAP=all
cd tests/WooManager.Tests/bin/Debug/net48
rm -rf localconfig.dat Cache ImageCache
set +e
# Mono may hang in finalizers after the summary when forms were left open: the result is read
# from the summary, and a runner still alive 20 s after it (or after 30 min) is stopped.
mono xunit.console.exe WooManager.Tests.dll -noappdomain -parallel none "$@" > test-output.txt 2>&1 &
runner=$!
tail -n +1 -f --pid=$runner test-output.txt &
for _ in $(seq 1800); do
  grep -qE "Total: [0-9]+" test-output.txt && break
  kill -0 $runner 2>/dev/null || break
  sleep 1
done
for _ in $(seq 20); do kill -0 $runner 2>/dev/null && sleep 1; done
kill -9 $runner 2>/dev/null
wait $runner 2>/dev/null
pkill -f "woomanager-tests-$runner" # the stand-in store and FTP server of a stopped runner
rm -rf "${TMPDIR:-/tmp}/woomanager-tests-$runner"
summary=$(grep -E "Total: [0-9]+" test-output.txt | tail -1)
if [ -z "$summary" ]; then
  echo "0 passed, 1 failed"
  exit 1
fi
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ "$((failed + errors))" -eq 0 ]
