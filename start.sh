#!/bin/bash
# Builds and starts PCB Maker under Mono with the stand-ins (see README). Needs a display:
# run it under xvfb-run -s "-screen 0 1920x1080x24" where there is none.
set -e
cd "$(dirname "$0")"
dotnet build src/PCBMaker.csproj
export MONO_IOMAP=all LD_PRELOAD="$PWD/src/bin/Debug/net48/libpcbmaker_native.so"
exec mono src/bin/Debug/net48/PCBMaker.exe
