#!/bin/bash
# Starts the stand-in for the deragger controller and its serial "cable":
#   - builds the LD_PRELOAD shim (ptyshim.c) that lets Mono's SerialPort open a pty: $RUN_DIR/libptyshim.so
#   - builds the stand-in (DeraggerDevice.csproj)
#   - starts a socat pty pair: the program's end is $TTY_LINK (listed by SerialPort.GetPortNames()),
#     the device's end is $RUN_DIR/dev-end
#   - runs the stand-in: Modbus RTU slave 1 on the device end, Modbus TCP on 127.0.0.1:$TCP_PORT.
# Extra arguments go to the stand-in (options: top of Program.cs). Stop it with Ctrl-C or by killing this script.
# Environment: RUN_DIR (default /tmp/deragger-device), TTY_LINK (default /dev/ttyUSB9), TCP_PORT (default 5020).
set -e
HERE=$(cd "$(dirname "$0")" && pwd)
RUN_DIR=${RUN_DIR:-/tmp/deragger-device}
TTY_LINK=${TTY_LINK:-/dev/ttyUSB9}
TCP_PORT=${TCP_PORT:-5020}
mkdir -p "$RUN_DIR"

gcc -shared -fPIC -o "$RUN_DIR/libptyshim.so" "$HERE/ptyshim.c" -ldl
if ! dotnet build "$HERE/DeraggerDevice.csproj" -nologo --artifacts-path "$RUN_DIR/build" >"$RUN_DIR/build.log" 2>&1; then
	cat "$RUN_DIR/build.log"
	exit 1
fi
EXE=$(find "$RUN_DIR/build/bin/DeraggerDevice" -name DeraggerDevice.exe | head -n 1)

rm -f "$TTY_LINK" "$RUN_DIR/dev-end"
socat -d -d "pty,raw,echo=0,link=$TTY_LINK" "pty,raw,echo=0,link=$RUN_DIR/dev-end" 2>"$RUN_DIR/socat.log" &
SOCAT=$!
DEVICE=
trap 'kill $DEVICE $SOCAT 2>/dev/null; rm -f "$TTY_LINK"' EXIT
trap 'exit 130' INT TERM
for i in $(seq 50); do
	[ -e "$TTY_LINK" ] && [ -e "$RUN_DIR/dev-end" ] && break
	sleep 0.1
done

echo "Program side: $TTY_LINK (start the program with LD_PRELOAD=$RUN_DIR/libptyshim.so); Modbus TCP: 127.0.0.1:$TCP_PORT"
mono "$EXE" --rtu "$RUN_DIR/dev-end" --tcp "$TCP_PORT" "$@" &
DEVICE=$!
wait $DEVICE
