#!/usr/bin/env bash
# Starts the test bench as a user would: builds the start program, starts the bench-device
# stand-ins (ptys COM3-COM6) in its output folder, runs the program under Mono with the
# serial-line library, and stops the bench devices when the program exits.
# ARTIFACTS=/some/dir bash start/run.sh builds with --artifacts-path instead of start/bin.
set -e
cd "$(dirname "$0")/.."
if [ -n "$ARTIFACTS" ]; then
  dotnet build start/Start.csproj --artifacts-path "$ARTIFACTS"
  out="$ARTIFACTS/bin/Start/debug"
else
  dotnet build start/Start.csproj
  out=start/bin/Debug/net48
fi
cd "$out"
./bench-devices &
bench=$!
trap 'kill $bench 2>/dev/null; wait $bench' EXIT
sleep 0.5
MONO_IOMAP=all LD_PRELOAD=./libserialline.so mono TestBench.exe "$@"
