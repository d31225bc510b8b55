#!/usr/bin/env bash
# Installs what is needed (setup.sh), builds the program and its tests, and runs the tests
# under Mono in a virtual X display.
set -euo pipefail
cd "$(dirname "$0")"
bash setup.sh
dotnet build tests/MaskingTape.Tests.csproj -c Release -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
xvfb-run -a -s "-screen 0 1280x1024x24" \
    mono --debug "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Release/net48/MaskingTape.Tests.dll -noshadow -parallel none
