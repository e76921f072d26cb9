#!/usr/bin/env bash
# Builds the suite and runs all tests under the 32-bit Mono, in a virtual display when there is none.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build MixToolSuite.sln -c Release -nologo -v q
out=tests/bin/Release/net48
X=""; [ -n "${DISPLAY:-}" ] || X="xvfb-run -a"
$X ./run.sh $out/xunit.console.exe $out/Tests.dll -parallel none -xml TestResults.xml "$@"
