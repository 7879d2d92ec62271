#!/usr/bin/env bash
# Starts the FM5XXX device stand-in: a socat pty pair, one end linked as /dev/ttyUSB<N> (the first
# free N from 10, so a device search finds it), the stand-in (DeviceStandIn.exe) serving the other.
# Prints the shell line that gives the program what it needs: LD_PRELOAD of ptyshim.so (Mono cannot
# open a pty without it), the port and the two process ids. Options go to the stand-in.
#   eval "$(bash stubs/start-device.sh [--unlock-key KEY] [--sim-pin PIN])"   ...   kill $FM5XXX_DEVICE_PIDS
set -eu
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$here/bin"
[ "$here/bin/ptyshim.so" -nt "$here/ptyshim.c" ] || gcc -shared -fPIC -o "$here/bin/ptyshim.so" "$here/ptyshim.c" -ldl
exe=$here/DeviceStandIn/bin/Debug/net48/DeviceStandIn.exe
[ "$exe" -nt "$here/DeviceStandIn/DeviceStandIn.cs" ] || dotnet build "$here/DeviceStandIn/DeviceStandIn.csproj" -nologo -v q >&2
n=10
while [ -e /dev/ttyUSB$n ] || [ -L /dev/ttyUSB$n ]; do n=$((n + 1)); done
port=/dev/ttyUSB$n dev=/tmp/fm5xxx-device-$n log=/tmp/fm5xxx-device-$n.log
socat pty,raw,echo=0,link=$port pty,raw,echo=0,link=$dev >/dev/null 2>&1 &
socat_pid=$!
for i in $(seq 50); do [ -e $port ] && [ -e $dev ] && break; sleep 0.1; done
mono "$exe" $dev "$@" >$log 2>&1 &
standin_pid=$!
for i in $(seq 100); do grep -q serving $log 2>/dev/null && break; sleep 0.1; done
echo "export LD_PRELOAD=$here/bin/ptyshim.so FM5XXX_PORT=$port FM5XXX_DEVICE_PIDS=\"$socat_pid $standin_pid\""
echo "Device stand-in on $port (log $log); stop it with: kill $socat_pid $standin_pid" >&2
