#!/usr/bin/env bash
# Builds the FM5XXX Configurator and starts it under Mono; under Xvfb when there is no display.
#
# Device stand-in (there is no tracker on this machine): start it first, in the same shell, with
#   eval "$(bash stubs/start-device.sh)"
# It exports LD_PRELOAD (the pty shim Mono needs to open the stand-in's pty), which the program
# started below inherits; the shell line it prints tells how to stop it.
set -eu
cd "$(dirname "$0")"
dotnet build FM5XXXConfigurator/FM5XXXConfigurator.csproj -c Debug -nologo -v q
EXE=FM5XXXConfigurator/bin/Debug/net48/FM5XXXConfigurator.exe

if [ -n "${DISPLAY:-}" ]; then
  exec mono "$EXE"
else
  exec xvfb-run -a -s "-screen 0 1280x1024x24" mono "$EXE"
fi
