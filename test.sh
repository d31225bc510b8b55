#!/usr/bin/env bash
# Installs what is needed (setup.sh), builds the program and its tests, and runs the tests
# under Mono in a virtual X display with a window manager (it makes the clicked window active).
set -euo pipefail
cd "$(dirname "$0")"
bash setup.sh
dotnet build tests/MaskingTape.Tests.csproj -c Release -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
export RUNNER="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a -s "-screen 0 1280x1024x24" sh -c 'openbox >/dev/null 2>&1 & sleep 1;
    exec mono --debug "$RUNNER" tests/bin/Release/net48/MaskingTape.Tests.dll -noshadow -parallel none'

