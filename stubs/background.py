"""What the two server stand-ins (update-server.py, geocoding-server.py) share: mapping their
host name to this machine in /etc/hosts, and running their "serve" command in the background
with its pid and log at <run>.pid and <run>.log."""
import os
import signal
import socket
import subprocess
import sys
import time


def map_host_name(host_name):
    """Adds "127.0.0.1 <host_name>" to /etc/hosts when no line maps the name (needs root)."""
    with open("/etc/hosts") as f:
        if any(host_name in line.split("#")[0].split()[1:] for line in f):
            return
    with open("/etc/hosts", "a") as f:
        f.write("127.0.0.1 %s\n" % host_name)


def running_pid(run):
    try:
        with open(run + ".pid") as f:
            pid = int(f.read())
        os.kill(pid, 0)
        return pid
    except (OSError, ValueError):
        return None


def start(command, run, port, ready):
    """Starts the command in its own session and returns 0 once it accepts connections on the
    port (printing ready), or stops it and returns 1 with its log when it does not."""
    with open(run + ".log", "w") as log:
        child = subprocess.Popen(command, stdout=log, stderr=subprocess.STDOUT, start_new_session=True)
    with open(run + ".pid", "w") as f:
        f.write(str(child.pid))
    for _ in range(100):
        if child.poll() is not None:
            break
        try:
            socket.create_connection(("127.0.0.1", port), timeout=1).close()
            print(ready)
            return 0
        except OSError:
            time.sleep(0.1)
    print(open(run + ".log").read(), file=sys.stderr)
    stop(run)
    return 1


def stop(run):
    pid = running_pid(run)
    if pid:
        os.kill(pid, signal.SIGTERM)
    if os.path.exists(run + ".pid"):
        os.remove(run + ".pid")
    return 0
