#!/usr/bin/python3
"""Stand-in for the maker's update server (ApplicationMemory.UPDATE_HOST, FTP).

Debian's python3-pyftpdlib serves a folder laid out as Talribex.Update.Updater reads it: one folder
per version under the program's and the firmware's folders, the file to download inside it:

    <root>/oops_assistant/<software>/OopsAssistantSetup.exe      program installer (stand-in)
    <root>/firmware/oops/talribex/<firmware>/oops_<firmware>.dfu  device firmware (DfuSe file)

At each start both are made anew: the installer stand-in is a tiny program compiled with Mono's
mcs that only records that it ran (a line in OopsAssistantSetup.log beside it); the .dfu holds
one element at 0x08000000 whose image starts with the firmware version in ASCII digits,
NUL-terminated, and whose DfuSe suffix holds the same number in bcdDevice (the layout is
described in app/talribex/dfu/DFUFirmwareUpdate.cs). The host name service.maker.example is
mapped to 127.0.0.1 in /etc/hosts when the line is missing (needs root).

    update-server.py start [--root DIR] [--port N] [--software V] [--firmware N]
    update-server.py stop [--root DIR]
    update-server.py make-dfu VERSION FILE

start returns once the server accepts connections; its pid and log are <root>.pid and <root>.log.
"""
import argparse
import os
import struct
import subprocess
import sys
import zlib

import background

HOST_NAME = "service.maker.example"
# ProductSettings: UPDATE_PORT, UPDATE_USERNAME, UPDATE_PASSWORD and the two folders.
PORT = 55021
USERNAME = "YOUR_UPDATE_USERNAME"
PASSWORD = "YOUR_UPDATE_PASSWORD"
SOFTWARE_FOLDER = "oops_assistant"
FIRMWARE_FOLDER = "firmware/oops/talribex"

INSTALLER = r'''
using System;
using System.IO;
class Setup
{
    static void Main()
    {
        var log = Path.ChangeExtension(typeof(Setup).Assembly.Location, ".log");
        File.AppendAllText(log, DateTime.Now.ToString("s") + " Oops Assistant %s setup ran\n");
        Console.WriteLine("Oops Assistant %s setup ran");
    }
}
'''


def make_dfu(version, path):
    """A DfuSe file for the stand-in device: one target (alternate setting 0, internal flash),
    one element at 0x08000000 of 6000 bytes (three 2 KB pages)."""
    if not 0 < version <= 0xFFFF:
        raise ValueError("the firmware version must fit bcdDevice (1..65535)")
    image = str(version).encode() + b"\0"
    image += bytes((i * 7 + 3) & 0xFF for i in range(6000 - len(image)))
    element = struct.pack("<II", 0x08000000, len(image)) + image
    target = (b"Target" + struct.pack("<BI", 0, 1) + b"Internal Flash".ljust(255, b"\0")
              + struct.pack("<II", len(element), 1) + element)
    prefix_size = 11
    body = b"DfuSe" + struct.pack("<BIB", 1, prefix_size + len(target), 1) + target
    body += struct.pack("<HHHH", version, 0xDF11, 0x0483, 0x011A) + b"UFD" + bytes([16])
    # DFU suffix CRC: CRC-32 started at 0xFFFFFFFF and not inverted at the end.
    crc = zlib.crc32(body) ^ 0xFFFFFFFF
    with open(path, "wb") as f:
        f.write(body + struct.pack("<I", crc))


def make_installer(version, path):
    source = path + ".cs"
    with open(source, "w") as f:
        f.write(INSTALLER % (version, version))
    subprocess.run(["mcs", "-nologo", "-out:" + path, source], check=True)
    os.remove(source)


def prepare(root, software, firmware):
    folder = os.path.join(root, SOFTWARE_FOLDER, software)
    os.makedirs(folder, exist_ok=True)
    make_installer(software, os.path.join(folder, "OopsAssistantSetup.exe"))
    folder = os.path.join(root, FIRMWARE_FOLDER, str(firmware))
    os.makedirs(folder, exist_ok=True)
    make_dfu(firmware, os.path.join(folder, "oops_%d.dfu" % firmware))


def serve(root, port):
    from pyftpdlib.authorizers import DummyAuthorizer
    from pyftpdlib.handlers import FTPHandler
    from pyftpdlib.servers import FTPServer
    authorizer = DummyAuthorizer()
    authorizer.add_user(USERNAME, PASSWORD, root, perm="elr")
    FTPHandler.authorizer = authorizer
    FTPServer(("127.0.0.1", port), FTPHandler).serve_forever()


def start(args):
    root = os.path.abspath(args.root)
    if background.running_pid(root):
        print("update server already running for %s" % root)
        return 0
    try:
        background.map_host_name(HOST_NAME)
    except OSError as e:
        print("cannot map %s to 127.0.0.1 in /etc/hosts: %s" % (HOST_NAME, e), file=sys.stderr)
    prepare(root, args.software, args.firmware)
    return background.start(["/usr/bin/python3", os.path.abspath(__file__), "serve", "--root", root,
                             "--port", str(args.port)],
                            root, args.port, "update server on port %d serving %s" % (args.port, root))


def main():
    parser = argparse.ArgumentParser(description="update server stand-in")
    commands = parser.add_subparsers(dest="command", required=True)
    for name in ("start", "stop", "serve"):
        command = commands.add_parser(name)
        command.add_argument("--root", default="/tmp/oops-update-server")
        command.add_argument("--port", type=int, default=PORT)
        command.add_argument("--software", default="1.1.0", help="version of the newer installer")
        command.add_argument("--firmware", type=int, default=4400, help="version of the newer firmware")
    command = commands.add_parser("make-dfu")
    command.add_argument("version", type=int)
    command.add_argument("file")
    args = parser.parse_args()

    if args.command == "start":
        return start(args)
    if args.command == "stop":
        return background.stop(os.path.abspath(args.root))
    if args.command == "serve":
        serve(args.root, args.port)
        return 0
    make_dfu(args.version, args.file)
    return 0


if __name__ == "__main__":
    sys.exit(main())
