#!/bin/bash
# Builds everything and runs all the tests (NUnit 2 under Mono, inside Xvfb since they create real forms).
set -uo pipefail
cd "$(dirname "$0")"
dotnet build src/PressLibrary.csproj -nologo -v q || exit 1
out=$(mktemp)
timeout 900 xvfb-run -a nunit-console -nologo -noresult src/bin/Debug/net48/PressLibrary.exe 2>&1 | tee "$out"
totals=$(grep -m1 "^Tests run:" "$out")
rm -f "$out"
run=$(echo "$totals" | sed -E 's/.*Tests run: ([0-9]+).*/\1/')
errors=$(echo "$totals" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failures=$(echo "$totals" | sed -E 's/.*Failures: ([0-9]+).*/\1/')
[ -n "$totals" ] || { echo "0 passed, 0 failed"; echo "no test ran"; exit 1; }
failed=$((errors + failures))
echo "$((run - failed)) passed, $failed failed"
[ "$run" -gt 0 ] && [ "$failed" -eq 0 ]
