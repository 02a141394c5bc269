using System;
using System.IO;
using System.Linq;
using System.Text;

// Stand-in for the USB DFU driver through which talribex.dfu talks to the device while it runs
// its ST bootloader (USB 0483:DF11, DfuSe protocol). There is no USB device here: the simulated
// device (stubs/device) is in DFU mode while the file "dfu" exists in its state folder
// (environment variable OOPS_DEVICE_DIR, else <temp>/oops-device). This stand-in keeps the
// device's flash in flash.bin there. Leave() writes the version of the firmware received (the
// ASCII digits, NUL-terminated, at the start of the image) into "firmware-version" and deletes
// "dfu": the simulated device then comes back on its serial port with that version.
namespace UsbDfu
{
    public sealed class DfuDevice : IDisposable
    {
        public ushort VendorId => 0x0483;
        public ushort ProductId => 0xDF11;
        /// <summary>DFU version of the bootloader: 0x011A is ST's DfuSe extension.</summary>
        public ushort BcdDfu => 0x011A;
        /// <summary>Alternate setting 0: the internal flash.</summary>
        public byte FlashAlternateSetting => 0;
        public uint FlashStart => 0x08000000;
        public uint FlashSize => 256 * 1024;
        public uint PageSize => 2048;
        public int TransferSize => 2048;

        private byte[] _flash;

        public static string StateFolder
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable("OOPS_DEVICE_DIR");
                return string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetTempPath(), "oops-device") : folder;
            }
        }

        private static string BootloaderFile => Path.Combine(StateFolder, "dfu");
        private static string FlashFile => Path.Combine(StateFolder, "flash.bin");
        private static string VersionFile => Path.Combine(StateFolder, "firmware-version");

        /// <summary>The devices attached in DFU mode.</summary>
        public static DfuDevice[] Find()
        {
            return File.Exists(BootloaderFile) ? new[] { new DfuDevice() } : new DfuDevice[0];
        }

        public bool Open()
        {
            if (!File.Exists(BootloaderFile)) return false;
            _flash = new byte[FlashSize];
            // Without a flash file the memory holds the old firmware (anything but erased).
            if (File.Exists(FlashFile))
            {
                var stored = File.ReadAllBytes(FlashFile);
                Array.Copy(stored, _flash, Math.Min(stored.Length, _flash.Length));
            }
            return true;
        }

        /// <summary>Erases the page holding the address.</summary>
        public bool ErasePage(uint address)
        {
            if (_flash == null || !Inside(address, 1)) return false;
            var start = (address - FlashStart) / PageSize * PageSize;
            for (var i = start; i < start + PageSize; i++) _flash[i] = 0xFF;
            return true;
        }

        /// <summary>Writes a block; flash can only be written where it was erased.</summary>
        public bool Write(uint address, byte[] data)
        {
            if (_flash == null || data.Length > TransferSize || !Inside(address, data.Length)) return false;
            var offset = address - FlashStart;
            for (var i = 0; i < data.Length; i++)
                if (_flash[offset + i] != 0xFF) return false;
            Array.Copy(data, 0, _flash, offset, data.Length);
            return true;
        }

        /// <summary>Leaves DFU mode: the device restarts with the firmware written.</summary>
        public bool Leave()
        {
            if (_flash == null) return false;
            try
            {
                File.WriteAllBytes(FlashFile, _flash);
                var version = Encoding.ASCII.GetString(_flash.TakeWhile(b => b != 0).Take(16).ToArray());
                File.WriteAllText(VersionFile, version);
                File.Delete(BootloaderFile);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Dispose()
        {
            _flash = null;
        }

        private bool Inside(uint address, long length)
        {
            return address >= FlashStart && address - FlashStart + length <= FlashSize;
        }
    }
}
