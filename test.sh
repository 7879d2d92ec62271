#!/usr/bin/env bash
# Builds every part and runs all tests under Mono (and Xvfb, for the forms).
set -eu
cd "$(dirname "$0")"
dotnet build FM5XXXConfigurator.slnx -c Debug -nologo -v q
# The device tests open a pty as a serial port: Mono needs the stand-in's ioctl shim for that.
mkdir -p stubs/bin && gcc -shared -fPIC -o stubs/bin/ptyshim.so stubs/ptyshim.c -ldl
RUNNER=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
set +e
xvfb-run -a -s "-screen 0 1280x1024x24" env LD_PRELOAD="$PWD/stubs/bin/ptyshim.so" mono "$RUNNER" tests/bin/Debug/net48/FM5XXXConfigurator.Tests.dll -noshadow | tee /tmp/xunit.out
RC=${PIPESTATUS[0]}
set -e
awk -F'[:,]' '/Total:/ { for (i = 1; i <= NF; i++) { if ($i ~ /Total/) t = $(i+1); if ($i ~ /Failed/) f = $(i+1); if ($i ~ /Errors/) e = $(i+1) } }
  END { printf "%d passed, %d failed\n", t - f - e, f + e }' /tmp/xunit.out
exit $RC
