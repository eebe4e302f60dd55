#!/bin/bash
# Builds the program, the stand-ins and the tests, and runs the tests under Mono inside Xvfb.
set -e
cd "$(dirname "$0")/.."
dotnet build tests/PM3.Tests/PM3.Tests.csproj -v q -nologo
export MONO_IOMAP=all
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
  tests/PM3.Tests/bin/Debug/net48/PM3.Tests.dll -parallel none -noappdomain "$@"
