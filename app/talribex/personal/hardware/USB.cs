/*
 * Tracks whether the device is attached over USB as a serial port, in DFU mode or not at all, and
 * reports changes through DeviceConnectionChanged. USBClass raises attach and remove events once
 * the owner forwards window messages through ProcessWindowsMessage. Each event re-queries the
 * devices and raises DeviceConnectionChanged only when the status changed, whereas CheckConnection
 * always raises it. The lookups in USBTestDeviceConnection pass _listOfUSBDeviceProperties by
 * reference, and GetComPort searches that list for a port it can open, unless a port name was
 * forced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using USBClassLibrary;
using Microsoft.Win32.SafeHandles;

using talribex.T_tools;
using talribex.logger;

namespace talribex.personal.hardware
{
    class USB
    {
        private readonly string ForceCOM;

        /// <summary>
        /// The serial-mode IDs are paired by index with _deviceAsSerialVid, so both arrays must
        /// keep the same order and length.
        /// </summary>
        private readonly uint[] _deviceAsSerialPid = new uint[] { 13351, 22336 };
        private readonly uint[] _deviceAsSerialVid = new uint[] { 1027, 1155 };



        private readonly USBClass _usbPort;

        private List<USBClass.DeviceProperties> _listOfUSBDeviceProperties;

        private const uint DEVICE_AS_DFU_VID = 0x00000483;
        private const uint DEVICE_AS_DFU_PID = 0x0000DF11;

        private const string USB_DEVICE_NAME_SERIAL_1 = "STMicroelectronics";

        private const string USB_DEVICE_NAME_SERIAL_2 = "Virtual COM Port";
        private const string USB_DEVICE_NAME_DFU = "STM device in DFU mode";


        public EnumUSBStatus IsUSBConnected { get; private set; }
        public event GenericDataHandler<Tuple<EnumUSBStatus, bool>> DeviceConnectionChanged;

        private List<string> PortConnected = new List<string>();
        
        /// <summary>
        /// The handle is registered with USBClass for device-change notifications. Those arrive
        /// only through ProcessWindowsMessage.
        /// </summary>
        public USB(IntPtr handle, string forceCOM)
        {
            ForceCOM = forceCOM;
            Log.Info("Init USB management");
            _usbPort = new USBClass();

            _listOfUSBDeviceProperties = new List<USBClass.DeviceProperties>();

            _usbPort.USBDeviceAttached += USBPort_USBDeviceAttached;
            _usbPort.USBDeviceRemoved += USBPort_USBDeviceremoved;

            _usbPort.RegisterForDeviceChange(true, handle);
        }

        int count = 0;
        public void USBPort_USBDeviceAttached(Object sender, USBClass.USBDeviceEventArgs e)
        {
            count++;
            SendVariation(true);
        }

        public void USBPort_USBDeviceremoved(Object sender, USBClass.USBDeviceEventArgs e)
        {
            count--;
            SendVariation(false);
        }

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern SafeFileHandle CreateFile(string lpFileName, int dwDesiredAccess, int dwShareMode, IntPtr securityAttrs, int dwCreationDisposition, int dwFlagsAndAttributes, IntPtr hTemplateFile);

        /// <summary>
        /// Returns true when the port can be opened for exclusive read and write access. The "\\.\"
        /// prefix lets Windows open COM port names above COM9. On Unix, the name is treated as a
        /// device path and checked only for existence.
        /// </summary>
        private static bool AvailablePort(string portName)
        {
            bool available = false;
            // Outside Windows the port is a device file, which can be opened while it exists.
            if (Environment.OSVersion.Platform == PlatformID.Unix) return System.IO.File.Exists(portName);

            // Access 0xC0000000 requests read and write, share mode 0 asks for exclusive access,
            // and disposition 3 opens only an existing port. An invalid handle means the port is
            // missing or already open elsewhere.
            SafeFileHandle comHandle = CreateFile(@"\\.\" + portName, unchecked((int)0xC0000000), 0, IntPtr.Zero, 3, 0x40000000, IntPtr.Zero);

            if (comHandle.IsInvalid)
            {
                available = true;
            }

            comHandle.Close();

            return !available;
        }


        /// <summary>
        /// The event is raised only when the status differs from before, so a second serial device
        /// attaching while one is already present reports nothing.
        /// </summary>
        public void SendVariation(bool justconnected)
        {
            var oldStat = IsUSBConnected;
            IsUSBConnected = USBTestDeviceConnection();
            Log.Info("Device inserted to " + IsUSBConnected);
            if(!Equals(oldStat,IsUSBConnected)) { NotifyVariation(IsUSBConnected, justconnected); }
            
        }
        public void ProcessWindowsMessage(int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            _usbPort.ProcessWindowsMessage(msg, wParam, lParam, ref handled);
        }

        #region publics methods
        internal void CheckConnection()
        {
            Log.Info("Checking USB connection");
            IsUSBConnected = USBTestDeviceConnection();
            NotifyVariation(IsUSBConnected, false);

        }


        internal string GetComPort()
        {
            // A non-empty forced port name is returned even if no device is detected.
            if (!String.IsNullOrEmpty(ForceCOM))
            {
                return ForceCOM;
            } else if (IsUSBConnected == EnumUSBStatus.SERIAL)
            {
                // Picks the first device whose description contains both name fragments and whose
                // port can be opened exclusively. It returns null when none qualifies.
                return _listOfUSBDeviceProperties.
                    FindAll(
                        x => x.DeviceDescription.Contains(USB_DEVICE_NAME_SERIAL_1) &&
                        x.DeviceDescription.Contains(USB_DEVICE_NAME_SERIAL_2)).Where(item => { return AvailablePort(item.COMPort); }).
                        Select(i => i.COMPort)?.FirstOrDefault() ?? null;

            }

            return null;
        }

        #endregion

        #region private methods

        private EnumUSBStatus USBTestDeviceConnection()
        {
            // The two serial ID pairs are summed, and serial mode takes precedence over DFU when
            // both are present.
            if ((USBClass.GetUSBDevice(_deviceAsSerialVid[0], _deviceAsSerialPid[0], ref _listOfUSBDeviceProperties, true).Count +
                USBClass.GetUSBDevice(_deviceAsSerialVid[1], _deviceAsSerialPid[1], ref _listOfUSBDeviceProperties, true).Count) > 0)
            {
                return EnumUSBStatus.SERIAL;
            }
            else if (USBClass.GetUSBDevice(DEVICE_AS_DFU_VID, DEVICE_AS_DFU_PID, ref _listOfUSBDeviceProperties, false).Count > 0)
            {
                return EnumUSBStatus.DFU;
            }
            return EnumUSBStatus.NONE;
        }

        private void NotifyVariation(EnumUSBStatus state, bool justconnected)
        {
            Log.Debug(String.Format("Notify connection state: {0}", state));
            // Blocks the calling thread for 10 to 300 ms, chosen at random, before raising the
            // event.
            System.Threading.Thread.Sleep(new Random().Next(10, 300));
            DeviceConnectionChanged?.Invoke(this, new GenericDataArgs<Tuple<EnumUSBStatus, bool>>(new Tuple<EnumUSBStatus, bool>(state, justconnected)));
        }
        #endregion
    }
}
