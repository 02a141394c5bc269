using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using talribex.logger;
using UsbDfu;

namespace talribex.dfu
{
    /// <summary>
    /// Writes a firmware file into the device while it runs its DFU bootloader, reporting each step
    /// through <see cref="OnFirmwareUpdateProgress"/>.
    /// <para>
    /// The file is in ST's DfuSe format (all numbers little-endian):
    /// prefix: "DfuSe", version 1, image size (u32, the file without its suffix), target count (u8);
    /// each target: "Target", alternate setting (u8), named (u32), name (255 bytes), size of its
    /// elements (u32), element count (u32), then each element: address (u32), size (u32), data;
    /// suffix, the last 16 bytes: bcdDevice (u16, the firmware version, e.g. 4400), idProduct,
    /// idVendor (u16, 0xFFFF for any), bcdDFU (u16, 0x011A), "UFD", length (u8, 16), CRC (u32).
    /// The CRC is CRC-32 (polynomial 0xEDB88320, started at 0xFFFFFFFF, not inverted at the end)
    /// over the whole file but the CRC itself.
    /// </para>
    /// </summary>
    public class DFUFirmwareUpdate
    {
        private const ushort DFUSE_VERSION = 0x011A;
        private const int SUFFIX_LENGTH = 16;

        public event EventHandler<FirmwareUpdateProgressEventArgs> OnFirmwareUpdateProgress;

        /// <summary>
        /// Checks the file and writes it into the device in DFU mode.
        /// </summary>
        /// <param name="fileName">The .dfu file</param>
        /// <param name="waitForEnd">False: the update runs on a task and this returns at once</param>
        public void UpdateFirmware(string fileName, bool waitForEnd)
        {
            if (waitForEnd) Update(fileName);
            else Task.Factory.StartNew(() => Update(fileName));
        }

        private void Update(string fileName)
        {
            try
            {
                var result = Write(fileName);
                if (result != Enum_DFUupdateMessage.PROGRAM_COMPLETED)
                    Log.Error($"Firmware update of {fileName} failed: {result}");
                Report(result, result == Enum_DFUupdateMessage.PROGRAM_COMPLETED ? 100 : 0);
            }
            catch (Exception ex)
            {
                Log.Error($"Firmware update of {fileName} failed: {ex.Message}");
                Report(Enum_DFUupdateMessage.ERROR_GENERIC, 0);
            }
        }

        private Enum_DFUupdateMessage Write(string fileName)
        {
            var file = ReadFile(fileName);
            if (file == null) return Enum_DFUupdateMessage.ERROR_CORRUPTED_FILE;

            Report(Enum_DFUupdateMessage.DETECTING_DEVICE, 0);
            var devices = DfuDevice.Find();
            if (devices.Length == 0) return Enum_DFUupdateMessage.DEVICE_ZERO_DEVICES;
            if (devices.Length > 1) return Enum_DFUupdateMessage.ERROR_TOO_MANY_DEVICE;

            using (var device = devices[0])
            {
                if (device.BcdDfu != DFUSE_VERSION) return Enum_DFUupdateMessage.ERROR_UNSUPPORTED_BOOTLOADER;
                if (!device.Open()) return Enum_DFUupdateMessage.ERROR_FINDING;

                if ((file.VendorId != 0xFFFF && file.VendorId != device.VendorId) ||
                    (file.ProductId != 0xFFFF && file.ProductId != device.ProductId) ||
                    file.Elements.Any(e => e.AlternateSetting != device.FlashAlternateSetting ||
                                           e.Address < device.FlashStart ||
                                           e.Address - device.FlashStart + (long)e.Data.Length > device.FlashSize))
                    return Enum_DFUupdateMessage.ERROR_WRONG_TARGET;

                var pages = file.Elements
                    .SelectMany(e => PagesOf(e, device.FlashStart, device.PageSize))
                    .Distinct().ToList();
                for (var i = 0; i < pages.Count; i++)
                {
                    Report(Enum_DFUupdateMessage.ERASING_DEVICE, i * 100 / pages.Count);
                    if (!device.ErasePage(pages[i])) return Enum_DFUupdateMessage.ERROR_DEVICE;
                }

                long total = file.Elements.Sum(e => (long)e.Data.Length), written = 0;
                foreach (var element in file.Elements)
                {
                    for (var offset = 0; offset < element.Data.Length; offset += device.TransferSize)
                    {
                        Report(Enum_DFUupdateMessage.WRITING_DEVICE, (int)(written * 100 / total));
                        var block = element.Data.Skip(offset).Take(device.TransferSize).ToArray();
                        if (!device.Write(element.Address + (uint)offset, block)) return Enum_DFUupdateMessage.ERROR_WRITING_BLOCK;
                        written += block.Length;
                    }
                }
                Report(Enum_DFUupdateMessage.WRITING_DEVICE, 100);

                return device.Leave() ? Enum_DFUupdateMessage.PROGRAM_COMPLETED : Enum_DFUupdateMessage.ERROR_DETACH;
            }
        }

        private static IEnumerable<uint> PagesOf(Element element, uint flashStart, uint pageSize)
        {
            var first = (element.Address - flashStart) / pageSize;
            var last = (element.Address - flashStart + (uint)Math.Max(element.Data.Length, 1) - 1) / pageSize;
            for (var page = first; page <= last; page++) yield return flashStart + page * pageSize;
        }

        private void Report(Enum_DFUupdateMessage code, int percentage)
        {
            OnFirmwareUpdateProgress?.Invoke(this, new FirmwareUpdateProgressEventArgs(code, percentage));
        }

        #region DfuSe file

        private class Element
        {
            public byte AlternateSetting;
            public uint Address;
            public byte[] Data;
        }

        private class DfuSeFile
        {
            public ushort ProductId;
            public ushort VendorId;
            public readonly List<Element> Elements = new List<Element>();
        }

        /// <summary>
        /// Reads and checks the file; null when it is not a sound DfuSe file.
        /// </summary>
        private static DfuSeFile ReadFile(string fileName)
        {
            byte[] bytes;
            try
            {
                bytes = File.ReadAllBytes(fileName);
            }
            catch (Exception ex)
            {
                Log.Error($"Firmware file not readable: {ex.Message}");
                return null;
            }

            if (bytes.Length < 11 + SUFFIX_LENGTH) return null;

            // Suffix
            var suffix = bytes.Length - SUFFIX_LENGTH;
            if (Encoding.ASCII.GetString(bytes, suffix + 8, 3) != "UFD" || bytes[suffix + 11] != SUFFIX_LENGTH ||
                BitConverter.ToUInt16(bytes, suffix + 6) != DFUSE_VERSION ||
                BitConverter.ToUInt32(bytes, suffix + 12) != Crc32(bytes, bytes.Length - 4))
                return null;

            var file = new DfuSeFile
            {
                ProductId = BitConverter.ToUInt16(bytes, suffix + 2),
                VendorId = BitConverter.ToUInt16(bytes, suffix + 4)
            };

            try
            {
                using (var reader = new BinaryReader(new MemoryStream(bytes, 0, suffix)))
                {
                    // Prefix
                    if (Encoding.ASCII.GetString(reader.ReadBytes(5)) != "DfuSe" || reader.ReadByte() != 1 ||
                        reader.ReadUInt32() != suffix)
                        return null;
                    int targets = reader.ReadByte();
                    if (targets == 0) return null;

                    for (var t = 0; t < targets; t++)
                    {
                        if (Encoding.ASCII.GetString(reader.ReadBytes(6)) != "Target") return null;
                        var alternateSetting = reader.ReadByte();
                        reader.ReadBytes(4 + 255); // named flag and name
                        var targetSize = reader.ReadUInt32();
                        var elements = reader.ReadUInt32();
                        long elementsSize = 0;
                        for (var e = 0; e < elements; e++)
                        {
                            var element = new Element { AlternateSetting = alternateSetting, Address = reader.ReadUInt32() };
                            var size = reader.ReadUInt32();
                            if (size > suffix) return null;
                            element.Data = reader.ReadBytes((int)size);
                            if (element.Data.Length != size) return null;
                            elementsSize += 8 + size;
                            file.Elements.Add(element);
                        }
                        if (elementsSize != targetSize) return null;
                    }

                    // Nothing may follow the last target.
                    if (reader.BaseStream.Position != suffix) return null;
                }
            }
            catch (EndOfStreamException)
            {
                return null;
            }

            return file;
        }

        private static uint Crc32(byte[] bytes, int length)
        {
            var crc = 0xFFFFFFFF;
            for (var i = 0; i < length; i++)
            {
                crc ^= bytes[i];
                for (var bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return crc;
        }

        #endregion
    }
}
