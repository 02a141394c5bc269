#!/bin/sh
# Starts and stops the simulated device (stubs/device/simulator.py) on /dev/ttyACM0.
#
#   device.sh build              builds the modem-line library (build/libttyshim.so)
#   device.sh start [VERSION]    builds it, then starts the device with that firmware version
#                                (default 1300), once a device already running has stopped;
#                                /dev/ttyACM0 exists once this returns
#   device.sh stop               stops the device
#
# The program must run with LD_PRELOAD=<this folder>/build/libttyshim.so so that Mono can open
# the port (see ttyshim.c). Needs python3, socat and gcc; making /dev/ttyACM0 needs root.
set -e
here=$(cd "$(dirname "$0")" && pwd)
state="${TMPDIR:-/tmp}/oops-device"
port=/dev/ttyACM0
pidfile="$state/simulator.pid"

build() {
    mkdir -p "$here/build"
    if [ ! -f "$here/build/libttyshim.so" ] || [ "$here/ttyshim.c" -nt "$here/build/libttyshim.so" ]; then
        gcc -shared -fPIC -O2 -o "$here/build/libttyshim.so" "$here/ttyshim.c" -ldl
    fi
}

stop() {
    if [ -f "$pidfile" ]; then
        pid=$(cat "$pidfile")
        kill "$pid" 2>/dev/null || true
        i=0
        while kill -0 "$pid" 2>/dev/null && [ $i -lt 50 ]; do sleep 0.1; i=$((i + 1)); done
        rm -f "$pidfile"
    fi
    rm -f "$state/dfu" "$state/faults" "$state/firmware-version"
}

case "$1" in
    build)
        build
        ;;
    start)
        build
        mkdir -p "$state"
        # One device at a time: another run's device is waited for (up to two minutes), then stopped.
        exec 9>"$state/lock"
        flock 9
        i=0
        while [ -f "$pidfile" ] && kill -0 "$(cat "$pidfile")" 2>/dev/null && [ $i -lt 1200 ]; do
            sleep 0.1; i=$((i + 1))
        done
        stop
        python3 "$here/simulator.py" --version "${2:-1300}" --port "$port" --state "$state" \
            >"$state/simulator.log" 2>&1 9>&- &
        echo $! >"$pidfile"
        i=0
        until [ -e "$port" ]; do
            if [ $i -ge 100 ] || ! kill -0 "$(cat "$pidfile")" 2>/dev/null; then
                cat "$state/simulator.log" >&2
                echo "the simulated device did not start" >&2
                exit 1
            fi
            sleep 0.1; i=$((i + 1))
        done
        ;;
    stop)
        stop
        ;;
    *)
        echo "usage: $0 build | start [VERSION] | stop" >&2
        exit 2
        ;;
esac
