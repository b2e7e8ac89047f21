#!/bin/bash
# Builds the program and its tests and runs the tests under Mono, with the services they need:
# MariaDB with the schemas, an X display (Xvfb when none is set) and stubs/LoginServer.
set -e
cd "$(dirname "$0")"
ROOT="$PWD"
export MONO_IOMAP=all LANG=ko_KR.UTF-8 LC_ALL=ko_KR.UTF-8

dotnet build tests/Ralvaria.Tests -nologo -v q
dotnet build stubs/LoginServer -nologo -v q
OUT="$ROOT/tests/Ralvaria.Tests/bin/Debug/net48"

if [ -x ElmeLix/DB/setup-mariadb.sh ]; then ElmeLix/DB/setup-mariadb.sh; fi
if [ -x ElmeLix/setup-printer.sh ]; then ElmeLix/setup-printer.sh; fi

PIDS=""
trap 'for p in $PIDS; do kill $p 2>/dev/null || true; done' EXIT
if [ -z "$DISPLAY" ]; then
    N=97
    while [ -e /tmp/.X11-unix/X$N ] || [ -e /tmp/.X$N-lock ]; do N=$((N + 1)); done
    Xvfb :$N -screen 0 1280x1024x24 >/dev/null 2>&1 &
    PIDS="$PIDS $!"
    export DISPLAY=:$N
    sleep 1
fi

# stubs/LoginServer: the sign-in and coin server on 127.0.0.1:2010
mono "$ROOT/stubs/LoginServer/bin/Debug/net48/LoginServer.exe" >"$OUT/LoginServer.log" 2>&1 &
PIDS="$PIDS $!"
for i in $(seq 1 50); do
    (exec 3<>/dev/tcp/127.0.0.1/2010) 2>/dev/null && break
    sleep 0.1
done

export PATH="$ROOT/stubs/browser:$PATH"
export LD_LIBRARY_PATH="$OUT${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
cd "$OUT"
mono xunit.console.exe Ralvaria.Tests.dll "$@"
