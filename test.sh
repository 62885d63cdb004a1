#!/usr/bin/env bash
# Builds the program, the stand-in jig and the pseudo-terminal shim, then runs all tests under
# Xvfb. Installs the Debian packages it needs when they are missing.
set -e
cd "$(dirname "$0")"
missing=""
for p in mono-devel libmono-system-windows-forms4.0-cil xvfb xauth socat gcc; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing
fi
gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
dotnet build stubs/Jig/Jig.csproj -nologo -v q
MONO_IOMAP=all LD_PRELOAD=$PWD/stubs/ptyshim.so xvfb-run -a dotnet test tests -nologo
