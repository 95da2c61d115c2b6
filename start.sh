#!/bin/sh
# Builds everything and starts the launcher under Mono (inside Xvfb when there is no display).
set -e
cd "$(dirname "$0")"
dotnet build -v q
export MONO_IOMAP=all
export LD_LIBRARY_PATH="$PWD/stubs/lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
if [ -n "$DISPLAY" ]; then
    exec mono src/bin/Debug/net48/FlexGuiLauncher.exe
fi
exec xvfb-run -a mono src/bin/Debug/net48/FlexGuiLauncher.exe
