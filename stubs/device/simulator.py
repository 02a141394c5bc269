#!/usr/bin/env python3
"""Stand-in for the device (the personal alarm the program configures over its USB serial port).

It is the far end of a serial line: socat links the port the program opens (/dev/ttyACM0) to a
pty this simulator reads. It answers every command with the frame layout of the device
(STX 0xA5, command, data length as uint16 LE, data, two's complement checksum), the first data
byte of an answer being the result code. It keeps the parameter memory with the codes, types,
sizes and limits of the program's own DeviceMemory table, filled as it leaves the factory (the
table's defaults, a password, its serial number and country code), stores what SetParam writes and
returns it on GetParam, reports the firmware version given on its command line, computes its status
answers (position, time, levels, battery, IMEI) and goes into bootloader (DFU) mode on that
command: the serial port disappears and the marker file <state dir>/dfu stands for the DFU
device until it is removed, when the device starts again, with the version in
<state dir>/firmware-version if a firmware was written meanwhile.

The numbers of the commands, answers and parameters are read from the program's enums, so the two
sides share one numbering.

For tests, <state dir>/memory shows the parameter memory (a line "NAME HEX" per parameter,
rewritten at each change), and <state dir>/faults may hold lines "corrupt COMMAND" (the next answer to COMMAND gets a
wrong checksum) or "refuse COMMAND [RESULT]" (the next COMMAND is answered with RESULT, by default
ANSWER_UnsupportedRequest); COMMAND is any name of Enum_commandCode.
"""
import argparse
import datetime
import math
import os
import re
import signal
import struct
import subprocess
import sys
import tempfile
import time

STX = 0xA5
HERE = os.path.dirname(os.path.abspath(__file__))
HARDWARE = os.path.join(HERE, '..', '..', 'app', 'talribex', 'personal', 'hardware')

# Wire type of each DeviceMemory.Enum_eParamType: struct format (None for text and byte arrays).
WIRE = {
    'eParamTypeSignedByte': '<b', 'eParamTypeUnsignedByte': '<B',
    'eParamTypeShort': '<h', 'eParamTypeUnsignedShort': '<H',
    'eParamTypeInt': '<i', 'eParamTypeUnsignedInt': '<I',
    'eParamTypeString': None, 'eParamTypeByteArray': None,
}


def read_enum(name):
    """Members of a C# enum written as NAME = number or NAME = OTHER_NAME, one a line."""
    values = {}
    with open(os.path.join(HARDWARE, 'Protocol', name + '.cs'), encoding='utf-8') as f:
        for m in re.finditer(r'^\s*(\w+)\s*=\s*(-?\w+)\s*,', f.read(), re.M):
            key, value = m.groups()
            values[key] = int(value) if re.match(r'-?\d+$', value) else values[value]
    return values


def read_table(params):
    """The rows of DeviceMemory.ParamDescriptionValues: code -> (name, type, size, min, max, default, scale)."""
    table = {}
    row = re.compile(r'new ParamDescrition\(Enum_parameterCode\.(\w+), Enum_eParamType\.(\w+), '
                     r'(\d+), (-?\d+), (-?\d+), ("[^"]*"|-?\d+|null), (\d+)\)')
    with open(os.path.join(HARDWARE, 'DeviceMemory.cs'), encoding='utf-8') as f:
        for m in row.finditer(f.read()):
            name, kind, size, low, high, default, scale = m.groups()
            default = default.strip('"') if default.startswith('"') else (None if default == 'null' else int(default))
            table[params[name]] = (name, kind, int(size), int(low), int(high), default, int(scale))
    return table


def luhn(digits):
    """The digits followed by their Luhn check digit."""
    total = 0
    for i, d in enumerate(reversed(digits)):
        n = int(d) * (2 if i % 2 == 0 else 1)
        total += n - 9 if n > 9 else n
    return digits + str((10 - total % 10) % 10)


def checksum(data):
    return (-sum(data)) & 0xFF


def frame(command, data):
    head = bytes([STX, command, len(data) & 0xFF, len(data) >> 8])
    return head + data + bytes([checksum(head + data)])


class Device:
    def __init__(self, args):
        self.args = args
        self.commands = read_enum('Enum_commandCode')
        self.answers = read_enum('Enum_answer')
        self.params = read_enum('Enum_parameterCode')
        self.table = read_table(self.params)
        self.names = {}
        for name, value in self.commands.items():
            self.names.setdefault(value, name)
        self.ok = self.answers['ANSWER_OperationSuccesfully']
        self.started = time.time()
        self.faults = []
        self.socat = None
        self.fd = None
        os.makedirs(args.state, exist_ok=True)
        self.serial_side = os.path.join(args.state, 'device-side')
        self.dfu_marker = os.path.join(args.state, 'dfu')
        self.version_file = os.path.join(args.state, 'firmware-version')
        self.fault_file = os.path.join(args.state, 'faults')
        self.dump_file = os.path.join(args.state, 'memory')
        self.factory_reset()

    # ---- memory -----------------------------------------------------------------------------

    def encode(self, code, value):
        name, kind, size, low, high, default, scale = self.table[code]
        fmt = WIRE[kind]
        if fmt:
            return struct.pack(fmt, int(value) // scale)
        if kind == 'eParamTypeString':
            return value.encode('utf-8').ljust(size, b'\0')
        return bytes(size)

    def factory_reset(self):
        # what the factory puts in the memory besides the table's defaults
        factory = {'PARAM_SMS_PASSWORD': self.args.password, 'PARAM_USB_SERIAL_NUMBER': luhn(self.args.serial),
                   'PARAM_INTERNATIONAL_CODE': self.args.country}
        self.memory = {code: self.encode(code, factory.get(row[0], row[5])) for code, row in self.table.items()}
        self.dump()

    def dump(self):
        with open(self.dump_file + '.new', 'w') as f:
            for code in sorted(self.memory):
                f.write('%s %s\n' % (self.table[code][0], self.memory[code].hex()))
        os.replace(self.dump_file + '.new', self.dump_file)

    def readable(self, code):
        """Codes that name a parameter (not the markers around them)."""
        return code in self.table and self.table[code][0].startswith('PARAM_') and 'FOR_FUTURE_USE' not in self.table[code][0]

    def set_param(self, data):
        if len(data) < 4:
            return self.answers['ANSWER_InvalidRequest'], b''
        code, length = struct.unpack_from('<hH', data)
        value = data[4:]
        if not self.readable(code):
            return self.answers['ANSWER_InvalidParamRequest'], b''
        name, kind, size, low, high, default, scale = self.table[code]
        fmt = WIRE[kind]
        if length != len(value) or (fmt and len(value) != struct.calcsize(fmt)) or len(value) > size \
                or (kind == 'eParamTypeByteArray' and len(value) != size):
            return self.answers['ANSWER_InvalidParamSize'], b''
        if fmt and not low <= struct.unpack(fmt, value)[0] * scale <= high:
            return self.answers['ANSWER_UpdateParamFail'], b''
        self.memory[code] = value.ljust(size, b'\0') if kind == 'eParamTypeString' else value
        self.dump()
        return self.ok, b''

    def get_param(self, data):
        if len(data) != 2:
            return self.answers['ANSWER_InvalidRequest'], b''
        code = struct.unpack('<h', data)[0]
        if not self.readable(code):
            return self.answers['ANSWER_InvalidParamRequest'], b''
        value = self.memory[code]
        return self.ok, struct.pack('<hH', code, len(value)) + value

    # ---- status -----------------------------------------------------------------------------

    def uptime(self):
        return time.time() - self.started

    def gsm_ready(self):
        return self.uptime() > self.args.gsm_start

    def position(self):
        """A slow walk around a circle of about 100 m: (lat, lon, speed km/h, direction degrees)."""
        angle = self.uptime() / 600.0 * 2 * math.pi
        lat = self.args.latitude + 0.0009 * math.sin(angle)
        lon = self.args.longitude + 0.0009 * math.cos(angle) / math.cos(math.radians(self.args.latitude))
        speed = 2 * math.pi * 100 / 600.0 * 3.6
        direction = (math.degrees(-angle) + 360) % 360
        return lat, lon, speed, direction

    def battery_voltage(self):
        return max(3.4, 4.15 - self.uptime() / 3600.0 * 0.05)

    def imei(self):
        return luhn(self.args.imei[:14])

    def status(self, name):
        now = datetime.datetime.now(datetime.timezone.utc)
        lat, lon, speed, direction = self.position()
        if name == 'CODE_GetLastPosition':
            return '%.6f,%.6f\r\n%s\r\n%s' % (lat, lon, now.strftime('%d/%m/%y'), now.strftime('%H:%M:%S'))
        if name == 'CODE_GetLastUtcDate':
            return now.strftime('%d/%m/%y')
        if name == 'CODE_GetLastUtcTime':
            return now.strftime('%H:%M:%S')
        if name == 'CODE_GetBatteryVoltage':
            return '%.2f' % self.battery_voltage()
        if name == 'CODE_GetBatteryLevel':
            return str(1 + min(3, int((self.battery_voltage() - 3.4) / 0.75 * 4)))
        if name == 'CODE_GetGsmLevel':
            return str(3 + int(self.uptime() / 30) % 2) if self.gsm_ready() else '255'
        if name == 'CODE_GetGpsLevel':
            return str(2 + int(self.uptime() / 20) % 3)
        if name == 'CODE_GetGsmImei':
            return self.imei() if self.gsm_ready() else 'INVALID'
        if name == 'CODE_GetGSMModuleInfo':
            return 'GSM module 1.0' if self.gsm_ready() else 'INVALID'
        if name == 'CODE_GetLastSpeed':
            return '%.1f' % speed
        if name == 'CODE_GetLastDirection':
            return '%.0f' % direction
        return None

    # ---- commands ---------------------------------------------------------------------------

    def answer(self, command, data):
        """(result, payload, then) for a request; then runs after the answer is sent."""
        name = self.names.get(command, '')
        if name == 'CODE_TypeGetParam':
            return self.get_param(data) + (None,)
        if name == 'CODE_TypeSetParam':
            return self.set_param(data) + (None,)
        if name == 'CODE_TypeGetProductVersion':
            return self.ok, str(self.args.version).encode('ascii'), None
        if name == 'CODE_TypeGetProductDate':
            day = datetime.date.fromisoformat(self.args.build_date)
            return self.ok, bytes([day.day, day.month, day.year & 0xFF, day.year >> 8]), None
        text = self.status(name)
        if text is not None:
            return self.ok, text.encode('utf-8'), None
        if name == 'CODE_InvokeBootLoader':
            return self.ok, b'', self.bootloader
        if name == 'CODE_ForceFactoryReset':
            return self.ok, b'', self.factory_reset
        if name == 'CODE_LockWithCurrentSim':
            return self.set_param(struct.pack('<hH', self.params['PARAM_SIM_ICCID'], len(self.args.iccid))
                                  + self.args.iccid.encode('ascii')) + (None,)
        if name == 'CODE_GetEventHeader':
            return self.ok, b'0', None
        if name == 'CODE_GetEventData':
            return self.ok, b'', None
        if name and name != 'CODE_NOT_SET':
            # resets, audio, clock, event log control, test call, banks, service: acknowledged
            return self.ok, b'', None
        return self.answers['ANSWER_UnsupportedRequest'], b'', None

    def take_fault(self, command):
        try:
            taken = self.fault_file + '.taken'
            os.replace(self.fault_file, taken)
            with open(taken) as f:
                self.faults += [line.split() for line in f if line.split()]
            os.remove(taken)
        except FileNotFoundError:
            pass
        for fault in self.faults:
            if self.commands.get(fault[1]) == command:
                self.faults.remove(fault)
                return fault
        return None

    def handle(self, command, data):
        fault = self.take_fault(command)
        if fault and fault[0] == 'refuse':
            result, payload, then = self.answers[fault[2] if len(fault) > 2 else 'ANSWER_UnsupportedRequest'], b'', None
        else:
            result, payload, then = self.answer(command, data)
        reply = frame(command, bytes([result]) + payload)
        if fault and fault[0] == 'corrupt':
            reply = reply[:-1] + bytes([(reply[-1] + 1) & 0xFF])
        os.write(self.fd, reply)
        if then:
            then()

    # ---- serial line ------------------------------------------------------------------------

    def plug(self):
        """The device appears on USB: socat links the program's port to our pty."""
        for path in (self.serial_side,):
            if os.path.lexists(path):
                os.remove(path)
        self.socat = subprocess.Popen(['socat', 'pty,link=%s,raw,echo=0' % self.serial_side,
                                       'pty,link=%s,raw,echo=0' % self.args.port])
        for _ in range(100):
            if os.path.exists(self.serial_side) and os.path.exists(self.args.port):
                break
            time.sleep(0.05)
        self.fd = os.open(self.serial_side, os.O_RDWR | os.O_NOCTTY)

    def unplug(self):
        if self.fd is not None:
            os.close(self.fd)
            self.fd = None
        if self.socat:
            self.socat.terminate()
            self.socat.wait()
            self.socat = None

    def bootloader(self):
        """The device leaves serial mode and waits as a DFU device until the marker is removed."""
        time.sleep(0.5)
        open(self.dfu_marker, 'w').close()
        self.unplug()
        while os.path.exists(self.dfu_marker):
            time.sleep(0.2)
        # A firmware written meanwhile (stubs/usbdfu/DfuDevice.cs) left its version here.
        if os.path.exists(self.version_file):
            with open(self.version_file) as f:
                self.args.version = f.read().strip()
            os.remove(self.version_file)
        self.started = time.time()
        self.plug()

    def read_exact(self, count):
        data = b''
        while len(data) < count:
            chunk = os.read(self.fd, count - len(data))
            if not chunk:
                raise EOFError
            data += chunk
        return data

    def run(self):
        if os.path.exists(self.dfu_marker):
            os.remove(self.dfu_marker)
        self.plug()
        while True:
            if self.read_exact(1)[0] != STX:
                continue
            head = bytes([STX]) + self.read_exact(3)
            length = head[2] | head[3] << 8
            rest = self.read_exact(length + 1)
            if checksum(head + rest[:-1]) != rest[-1]:
                continue
            self.handle(head[1], rest[:-1])


def main():
    state = os.path.join(tempfile.gettempdir(), 'oops-device')
    parser = argparse.ArgumentParser(description=__doc__.split('\n')[0])
    parser.add_argument('--version', default='1300', help='firmware version it reports (digits)')
    parser.add_argument('--port', default='/dev/ttyACM0', help='serial port the program opens')
    parser.add_argument('--state', default=state, help='folder of the DFU marker and the faults file')
    parser.add_argument('--build-date', default='2024-03-15', help='firmware build date (YYYY-MM-DD)')
    parser.add_argument('--imei', default='35693803123456', help='first 14 IMEI digits')
    parser.add_argument('--password', default='1234', help='the device password (SMS password) it leaves the factory with')
    parser.add_argument('--serial', default='1864042', help='serial number without its check digit: station, days of '
                        'production since 2016-01-01 (3 digits), progressive number of that day (3 digits)')
    parser.add_argument('--country', default='+39', help='international code of the country it is sold in')
    parser.add_argument('--iccid', default='8939100000000000001', help='ICCID of the SIM inside')
    parser.add_argument('--gsm-start', type=float, default=3.0, help='seconds the GSM module takes to start')
    parser.add_argument('--latitude', type=float, default=45.4642)
    parser.add_argument('--longitude', type=float, default=9.1900)
    device = Device(parser.parse_args())

    def stop(signum, frame_):
        # Pulled out: Windows tells the program at once that the port is gone. Here its USB watch
        # (stubs/USBClassLibrary) polls, so the port goes first and the line drops once the watch
        # has seen it go.
        if os.path.lexists(device.args.port):
            os.remove(device.args.port)
            time.sleep(0.5)
        device.unplug()
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    try:
        device.run()
    finally:
        device.unplug()


if __name__ == '__main__':
    main()
