#!/bin/sh
# Starts the program with its stand-ins: builds it if needed, starts the simulated device on
# /dev/ttyACM0 (stubs/device), the update server (stubs/update-server.py) and the geocoding
# service (stubs/geocoding-server.py), then runs the program with Mono, on the display in
# $DISPLAY or else under xvfb-run, and stops the stand-ins when the program and the copies it
# restarted have ended. Arguments go to the program (e.g. /showmeconsole /loglevel=4
# /multi). Set OOPS_NO_DEVICE=1 to start with no device plugged, OOPS_DEVICE_VERSION to choose
# the simulated firmware version. Needs root (the port, /etc/hosts and the trusted certificate of
# the geocoding service).
set -e
here=$(cd "$(dirname "$0")" && pwd)
exe="$here/app/bin/Debug/net48/OopsAssistant.exe"
[ -n "$DISPLAY" ] || exec xvfb-run -a -s "-screen 0 1280x800x24" sh "$here/start.sh" "$@"

# Documents and addresses (help guides, About's links, "Show on map") open through xdg-open in the
# system's browser: Debian's xdg-utils and a small browser, installed when missing.
need=""
command -v xdg-open >/dev/null || need="xdg-utils"
command -v x-www-browser >/dev/null || need="$need dillo"
if [ -n "$need" ]; then
    apt-get update >/dev/null
    DEBIAN_FRONTEND=noninteractive apt-get install -y $need >/dev/null
fi

dotnet build "$here/app/OopsAssistant.csproj" -nologo -v q >/dev/null
sh "$here/stubs/device/device.sh" build
if [ -z "$OOPS_NO_DEVICE" ]; then
    sh "$here/stubs/device/device.sh" start "${OOPS_DEVICE_VERSION:-1300}"
fi
/usr/bin/python3 "$here/stubs/update-server.py" start >/dev/null
/usr/bin/python3 "$here/stubs/geocoding-server.py" start >/dev/null

stop() {
    [ -n "$OOPS_NO_DEVICE" ] || sh "$here/stubs/device/device.sh" stop
    /usr/bin/python3 "$here/stubs/update-server.py" stop >/dev/null 2>&1 || true
    /usr/bin/python3 "$here/stubs/geocoding-server.py" stop >/dev/null 2>&1 || true
}
trap stop EXIT INT TERM

export LD_PRELOAD="$here/stubs/device/build/libttyshim.so" MONO_IOMAP=all
# No sound card: a null sound output (stubs/sound/asound.conf) takes the program's sounds.
[ -e /dev/snd ] || export ALSA_CONFIG_PATH="$here/stubs/sound/asound.conf"
cd "$(dirname "$exe")"
# A copy the program restarts (Application.Restart starts a new mono) inherits this mark; the
# stand-ins stay up until the last copy so marked has ended.
export OOPS_STARTED_BY=$$
status=0
mono "$exe" "$@" || status=$?
started_copy_runs() {
    for pid in $(pgrep -f "$exe"); do
        tr '\0' '\n' <"/proc/$pid/environ" 2>/dev/null | grep -qx "OOPS_STARTED_BY=$$" && return 0
    done
    return 1
}
while started_copy_runs; do sleep 1; done
exit $status
