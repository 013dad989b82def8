#!/usr/bin/env bash
# Starts the device stand-in on one end of a pty pair made by socat and prints the port name
# that Phoenix opens. Arguments go on to the stand-in (for example --pin 1234).
set -e
here=$(cd "$(dirname "$0")" && pwd)
dir=${DEVICE_DIR:-/tmp/phoenix-device}
mkdir -p "$dir"
socat pty,raw,echo=0,link="$dir/ttyPhoenix" pty,raw,echo=0,link="$dir/ttyDevice" &
socat_pid=$!
trap 'kill $socat_pid 2>/dev/null' EXIT
for _ in $(seq 50); do [ -e "$dir/ttyPhoenix" ] && [ -e "$dir/ttyDevice" ] && break; sleep 0.1; done
echo "Porta: $dir/ttyPhoenix"
mono "$here/Device/bin/Debug/net48/PhoenixDevice.exe" --serial "$dir/ttyDevice" "$@"
