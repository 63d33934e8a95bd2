#!/bin/bash
# Runs the IMP stand-in (IMPDevice) on one end of a socat pseudo-terminal pair.
# Usage: stubs/run-device.sh [DIR] [-v | --log FILE]
#   DIR (default /tmp/imp, no ':' in it) gets the links imp-dev (the stand-in's end) and imp-port
#   (the program's end). When "ready: DIR/imp-port" is printed, open that path as the COM port name,
#   with the shim preloaded:  LD_PRELOAD=stubs/ptyshim/ptyshim.so mono IMPServer.exe
#   -v logs each request/reply to stderr, --log FILE appends them to FILE. Stop with Ctrl+C or kill PID.
# Build the stand-in first: (cd stubs/IMPDevice && dotnet build). The shim is compiled here if missing.
HERE=$(cd "$(dirname "$0")" && pwd)
DIR=${1:-/tmp/imp}
shift
case "$DIR" in *:*) echo "DIR must not contain ':'" >&2; exit 2;; esac
EXE=$HERE/IMPDevice/bin/Debug/net48/IMPDevice.exe
[ -f "$EXE" ] || { echo "missing $EXE: run (cd $HERE/IMPDevice && dotnet build)" >&2; exit 1; }
[ -f "$HERE/ptyshim/ptyshim.so" ] || gcc -shared -fPIC -o "$HERE/ptyshim/ptyshim.so" "$HERE/ptyshim/ptyshim.c" -ldl || exit 1
mkdir -p "$DIR" && rm -f "$DIR/imp-dev" "$DIR/imp-port"

socat -d -d pty,raw,echo=0,link="$DIR/imp-dev" pty,raw,echo=0,link="$DIR/imp-port" 2>"$DIR/socat.log" &
SOCAT=$!
trap 'kill $SOCAT $DEVICE 2>/dev/null' EXIT
trap 'exit 0' INT TERM
for i in $(seq 50); do [ -e "$DIR/imp-dev" ] && [ -e "$DIR/imp-port" ] && break; sleep 0.1; done
[ -e "$DIR/imp-port" ] || { echo "socat made no pty pair, see $DIR/socat.log" >&2; exit 1; }

mono "$EXE" "$DIR/imp-dev" "$@" &
DEVICE=$!
PTS=$(readlink -f "$DIR/imp-dev")
for i in $(seq 100); do ls -l /proc/$DEVICE/fd 2>/dev/null | grep -q "$PTS" && break; sleep 0.1; done
echo "ready: $DIR/imp-port"
wait $DEVICE
