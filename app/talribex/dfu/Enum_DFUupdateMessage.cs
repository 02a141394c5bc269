namespace talribex.dfu
{
    /// <summary>
    /// Steps and results of <see cref="DFUFirmwareUpdate.UpdateFirmware"/>.
    /// </summary>
    public enum Enum_DFUupdateMessage
    {
        DETECTING_DEVICE,
        ERASING_DEVICE,
        WRITING_DEVICE,
        PROGRAM_COMPLETED,
        /// <summary>No device in DFU mode.</summary>
        DEVICE_ZERO_DEVICES,
        /// <summary>More than one device in DFU mode.</summary>
        ERROR_TOO_MANY_DEVICE,
        /// <summary>The device could not be opened.</summary>
        ERROR_FINDING,
        /// <summary>The bootloader does not speak DfuSe.</summary>
        ERROR_UNSUPPORTED_BOOTLOADER,
        /// <summary>The file is not a sound DfuSe file (layout, signatures or CRC).</summary>
        ERROR_CORRUPTED_FILE,
        /// <summary>The file is for another device or memory.</summary>
        ERROR_WRONG_TARGET,
        /// <summary>The device refused to erase.</summary>
        ERROR_DEVICE,
        ERROR_WRITING_BLOCK,
        /// <summary>The device did not leave DFU mode.</summary>
        ERROR_DETACH,
        ERROR_GENERIC
    }
}
