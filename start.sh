#!/bin/bash
# Starts 관로매니저 (Ralvaria.exe) under Mono with what it needs on this machine: MariaDB with the
# schemas, stubs/LoginServer on 127.0.0.1:2010, the browser stand-ins on PATH and an X display
# (Xvfb :1 when none is set). Arguments are handed to the program.
set -e
cd "$(dirname "$0")"
ROOT="$PWD"
export MONO_IOMAP=all LANG=ko_KR.UTF-8 LC_ALL=ko_KR.UTF-8

dotnet build Ralvaria.csproj -nologo -v q
dotnet build stubs/LoginServer -nologo -v q
OUT="$ROOT/bin/Debug/net48"

ElmeLix/DB/setup-mariadb.sh
ElmeLix/setup-printer.sh

if ! (exec 3<>/dev/tcp/127.0.0.1/2010) 2>/dev/null; then
    nohup mono "$ROOT/stubs/LoginServer/bin/Debug/net48/LoginServer.exe" >"$OUT/LoginServer.log" 2>&1 &
    for i in $(seq 1 50); do
        (exec 3<>/dev/tcp/127.0.0.1/2010) 2>/dev/null && break
        sleep 0.1
    done
fi

if [ -z "$DISPLAY" ]; then
    export DISPLAY=:1
    if [ ! -e /tmp/.X11-unix/X1 ]; then
        nohup Xvfb :1 -screen 0 1280x1024x24 >/dev/null 2>&1 &
        sleep 1
    fi
fi

export PATH="$ROOT/stubs/browser:$PATH"
export LD_LIBRARY_PATH="$OUT${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
cd "$OUT"
exec mono Ralvaria.exe "$@"
