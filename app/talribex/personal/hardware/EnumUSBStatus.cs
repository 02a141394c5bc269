namespace talribex.personal.hardware
{
    /// <summary>
    /// What is plugged in, as the USB layer sees it. The hardware layer names the states NONE and
    /// SERIAL, the main form NOT_CONNECTED and CONNECTED: they are the same states.
    /// </summary>
    public enum EnumUSBStatus
    {
        /// <summary>No device.</summary>
        NONE = 0,
        NOT_CONNECTED = NONE,
        /// <summary>The device is plugged in with its serial port (virtual COM port).</summary>
        SERIAL = 1,
        CONNECTED = SERIAL,
        /// <summary>The device is in bootloader (DFU) mode.</summary>
        DFU = 2,
        TOO_MANY_DEVICES = 3,
        ASK_FOR_DISCONNECT = 4,
    }
}
