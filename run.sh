#!/usr/bin/env bash
# Starts RenviLio the way a user would, with the stand-ins from stubs/ (see README.md):
# the dongle behind a pseudo-terminal at /dev/ttyUSB0, the update server on 127.0.0.1:80,
# then the program under Mono (under Xvfb when there is no display). Arguments go to the program.
#   DONGLE_NODES=file  the dongle stand-in's node file (default stubs/dongle/nodes.txt)
#   NO_DONGLE=1        start without the dongle stand-in
#   NO_UPDATE_SERVER=1 start without the update server
#   SERIAL_PORT_DIR=dir put the dongle's link in dir instead of /dev (the program scans it)
set -u
cd "$(dirname "$(readlink -f "$0")")"
export MONO_IOMAP=all
exe=src/bin/Release/net48/RenviLio.exe
dongle=stubs/dongle/bin/Release/net48/Dongle.exe
updater=stubs/updater/bin/Release/net48/Updater.exe
[ -f "$exe" ] || dotnet build -c Release src/RenviLio.csproj >/dev/null || exit 1
[ -f "$dongle" ] || dotnet build -c Release stubs/dongle >/dev/null || exit 1
[ -f "$updater" ] || dotnet build -c Release stubs/updater >/dev/null || exit 1
pids=()
port="${SERIAL_PORT_DIR:-/dev}/ttyUSB0"
trap 'kill "${pids[@]}" 2>/dev/null; rm -f "$port"' EXIT
if [ -z "${NO_DONGLE:-}" ]; then
  socat pty,raw,echo=0,link="$port" EXEC:"mono $PWD/$dongle $(readlink -f "${DONGLE_NODES:-stubs/dongle/nodes.txt}")" &
  pids+=($!)
  for _ in $(seq 50); do [ -e "$port" ] && break; sleep 0.1; done
fi
if [ -z "${NO_UPDATE_SERVER:-}" ]; then
  grep -q "updates.example" /etc/hosts || echo "127.0.0.1 updates.example" >> /etc/hosts
  cp "$updater" stubs/updateserver/U8P2D1A7T4E4S/RenviLio_Updater.tmp.exe
  python3 -m http.server 80 --bind 127.0.0.1 --directory stubs/updateserver >/dev/null 2>&1 &
  pids+=($!)
fi
if [ -n "${DISPLAY:-}" ]; then
  mono "$exe" "$@"
else
  xvfb-run -a mono "$exe" "$@"
fi
