#!/usr/bin/env bash
# Installs what is needed (setup.sh), builds the program and starts it from its own folder.
# With no display it runs in a virtual one (xvfb-run) with a window manager.
set -euo pipefail
cd "$(dirname "$0")"
bash setup.sh
dotnet build src/MaskingTape.csproj -c Release -nologo -v q
cd src/bin/Release/net48
if [ -n "${DISPLAY:-}" ]; then
    exec mono MaskingTape.exe
fi
exec xvfb-run -a -s "-screen 0 1280x1024x24" sh -c 'openbox >/dev/null 2>&1 & sleep 1; exec mono MaskingTape.exe'
