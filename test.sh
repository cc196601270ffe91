#!/bin/bash
# Builds the program and its tests, then runs the tests under Mono and Xvfb with the stand-ins
# (MONO_IOMAP for System.IO, the native stand-in preloaded for libgdiplus' paths).
set -e
cd "$(dirname "$0")"
dotnet build tests/PCBMaker.Tests
export MONO_IOMAP=all LD_PRELOAD="$PWD/src/bin/Debug/net48/libpcbmaker_native.so"
xvfb-run -a -s "-screen 0 1920x1080x24" dotnet test --no-build tests/PCBMaker.Tests "$@"
