#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono and Xvfb.
# Arguments go to the xunit console runner (e.g. -class accounting.Tests.StartTests).
# Prints the closing line "N passed, N failed".
set -eu
cd "$(dirname "$0")/.."
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel xvfb xauth >/dev/null
fi
dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q
dotnet build stubs/TaxpayerSystem/TaxpayerSystem.csproj -nologo -v q
dotnet build tests/accounting.Tests.csproj -nologo -v q
out=tests/bin/Debug/net48
export MONO_IOMAP=all
log=$(mktemp)
set +e
# Into a file rather than a pipe, so that a stand-in server left behind by a crashed run cannot
# hold the pipe open.
xvfb-run -a mono "$out/xunit.console.exe" "$out/accounting.Tests.dll" -noappdomain -parallel none "$@" > "$log" 2>&1
cat "$log"
set -e
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$log" | tail -1 | {
  read total errors failed skipped || { echo "0 passed, 1 failed"; exit 1; }
  echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
  [ "$((failed + errors))" -eq 0 ]
}
