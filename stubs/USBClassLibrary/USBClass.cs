// Stand-in for USBClassLibrary's USBClass (USB device detection through the Windows SetupAPI),
// with only the members the program calls. On this machine a USB device is seen through the
// files that stand for it: the device's virtual COM port (ST 0483:5740) is every /dev/ttyACM*
// port, and the device in bootloader mode (ST DFU 0483:DF11) is the marker file that the device
// simulator (stubs/device) writes while it is in that mode.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace USBClassLibrary
{
    public class USBClass
    {
        private const uint ST_VID = 0x0483;
        private const uint ST_VCP_PID = 0x5740;
        private const uint ST_DFU_PID = 0xDF11;
        private const int POLL_INTERVAL = 250;

        /// <summary>The file the device simulator keeps while it is in bootloader (DFU) mode.</summary>
        public static readonly string DfuMarker = Path.Combine(Path.GetTempPath(), "oops-device", "dfu");

        private Timer watcher;
        private string[] lastDevices;

        public delegate void USBDeviceEventHandler(object sender, USBDeviceEventArgs e);

        public event USBDeviceEventHandler USBDeviceAttached;
        public event USBDeviceEventHandler USBDeviceRemoved;

        public class USBDeviceEventArgs : EventArgs
        {
        }

        public class DeviceProperties
        {
            public string DeviceDescription;
            public string COMPort;
        }

        /// <summary>
        /// Starts (or stops) watching for devices coming and going; each change raises
        /// USBDeviceAttached or USBDeviceRemoved.
        /// </summary>
        public bool RegisterForDeviceChange(bool register, IntPtr windowHandle)
        {
            lock (this)
            {
                watcher?.Dispose();
                watcher = null;
                if (register)
                {
                    lastDevices = PresentDevices();
                    watcher = new Timer(Watch, null, POLL_INTERVAL, Timeout.Infinite);
                }
            }
            return true;
        }

        /// <summary>
        /// Device changes are not window messages here: the watcher reports them, so no message is
        /// handled.
        /// </summary>
        public void ProcessWindowsMessage(int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
        }

        /// <summary>
        /// Fills list with the devices of that vendor and product id now present, and returns it.
        /// </summary>
        public static List<DeviceProperties> GetUSBDevice(uint vid, uint pid, ref List<DeviceProperties> list, bool getCOMPort)
        {
            list = new List<DeviceProperties>();
            if (vid == ST_VID && pid == ST_VCP_PID)
            {
                foreach (var port in SerialPorts())
                {
                    list.Add(new DeviceProperties { DeviceDescription = "STMicroelectronics Virtual COM Port", COMPort = getCOMPort ? port : null });
                }
            }
            else if (vid == ST_VID && pid == ST_DFU_PID && File.Exists(DfuMarker))
            {
                list.Add(new DeviceProperties { DeviceDescription = "STM device in DFU mode" });
            }
            return list;
        }

        private static IEnumerable<string> SerialPorts()
        {
            return Directory.Exists("/dev") ? Directory.GetFiles("/dev", "ttyACM*").OrderBy(p => p) : Enumerable.Empty<string>();
        }

        private static string[] PresentDevices()
        {
            return SerialPorts().Concat(File.Exists(DfuMarker) ? new[] { DfuMarker } : new string[0]).ToArray();
        }

        private void Watch(object state)
        {
            var now = PresentDevices();
            var removed = lastDevices.Except(now).Any();
            var attached = now.Except(lastDevices).Any();
            lastDevices = now;
            if (removed)
            {
                USBDeviceRemoved?.Invoke(this, new USBDeviceEventArgs());
            }
            if (attached)
            {
                USBDeviceAttached?.Invoke(this, new USBDeviceEventArgs());
            }
            lock (this)
            {
                watcher?.Change(POLL_INTERVAL, Timeout.Infinite);
            }
        }
    }
}
