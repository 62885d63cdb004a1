#!/usr/bin/env bash
# Starts the program against the stand-in jig (stubs/Jig) on a pseudo-terminal pair: the program
# opens /tmp/unitedui-app (App.config PortName), the jig /tmp/unitedui-jig. Type monitoring frames
# such as $RT1B0000# here; they go to the program as they are. Ctrl-D ends both.
set -e
cd "$(dirname "$0")/.."
dotnet build src/UnitedUI.csproj -v q -nologo
dotnet build stubs/Jig/Jig.csproj -v q -nologo
gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
socat pty,raw,echo=0,link=/tmp/unitedui-app pty,raw,echo=0,link=/tmp/unitedui-jig &
trap 'kill 0' EXIT
while [ ! -e /tmp/unitedui-jig ]; do sleep 0.1; done
run=()
[ -n "$DISPLAY" ] || run=(xvfb-run -a -s "-screen 0 1400x900x24")
MONO_IOMAP=all LD_PRELOAD=$PWD/stubs/ptyshim.so "${run[@]}" mono src/bin/Debug/net48/UnitedUI.exe &
mono stubs/Jig/bin/Debug/net48/Jig.exe /tmp/unitedui-jig
