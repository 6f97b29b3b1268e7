#!/usr/bin/env bash
# Builds the program, the stand-in store and the tests, then runs the tests under Mono with Xvfb
# (started when there is no display) and stubs/bin on PATH. Ends with 'N passed, N failed'.
set -e
cd "$(dirname "$0")"
dotnet build stubs/StoreServer -v q -nologo
dotnet build tests/WooManager.Tests -v q -nologo
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :98 -screen 0 1280x900x24 >/dev/null 2>&1 &
  trap 'kill $!' EXIT
  export DISPLAY=:98
fi
export PATH="$PWD/stubs/bin:$PATH" LANG=pt_BR.UTF-8 MONO_IOMAP=all
cd tests/WooManager.Tests/bin/Debug/net48
rm -rf localconfig.dat Cache ImageCache
set +e
mono xunit.console.exe WooManager.Tests.dll -noappdomain -parallel none "$@" | tee test-output.txt
status=${PIPESTATUS[0]}
summary=$(grep -E "Total: [0-9]+" test-output.txt | tail -1)
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit $status
