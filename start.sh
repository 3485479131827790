#!/usr/bin/env bash
# Starts the program with the device stand-in from stubs/ on the port /dev/ttyUSB90.
# Builds the program and the pty shim, makes the exchange folder /ExDir, and writes a
# config.ini beside the executable that points the port at the stand-in (if it has none).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build BlankPrinter.csproj -v q -nologo
out=bin/Debug/net48
gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
mkdir -p /ExDir
[ -f $out/config.ini ] || printf '[SerialPort]\nSP_PortName=/dev/ttyUSB90\n' > $out/config.ini
python3 stubs/device_standin.py --link /dev/ttyUSB90 --print-file /ExDir/printed.txt > /dev/null &
standin=$!
trap 'kill $standin 2>/dev/null' EXIT
for i in $(seq 50); do [ -e /dev/ttyUSB90 ] && break; sleep 0.1; done
run=(env LD_PRELOAD="$PWD/stubs/ptyshim.so" mono $out/BlankPrinter.exe)
if [ -n "${DISPLAY:-}" ]; then "${run[@]}"; else xvfb-run -a "${run[@]}"; fi
