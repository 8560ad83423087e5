#!/usr/bin/env bash
# Starts Curelog Viewer with the CureLog device stand-in: builds the modem-line library and the
# program, starts the device with stubs/device/sample.json (or the data file given), runs the
# program under Mono with the stand-ins, and stops the device when the program ends.
set -e
stubs="$(cd "$(dirname "$0")" && pwd)"
mkdir -p "$stubs/device/bin"
gcc -shared -fPIC -O2 -o "$stubs/device/bin/modemlines.so" "$stubs/device/modemlines.c" -ldl
dotnet build "$stubs/../src" -nologo -v q
out="$(mktemp)"
python3 "$stubs/device/curelog_device.py" "${1:-$stubs/device/sample.json}" > "$out" &
device=$!
trap 'kill $device 2>/dev/null; rm -f "$out"' EXIT
until [ -s "$out" ]; do sleep 0.1; done
echo "CureLog stand-in on $(head -n 1 "$out")"
cd "$stubs/../src/bin/Debug/net48"
LD_PRELOAD="$stubs/device/bin/modemlines.so" MONO_IOMAP=all PATH="$stubs:$PATH" mono Curelog_Viewer.exe
