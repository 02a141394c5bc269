namespace talribex.personal.hardware
{
    /// <summary>
    /// Firmware variant of the connected device, chosen from its version number
    /// (DeviceInterface.SetDeviceVersion).
    /// </summary>
    public enum HelpyOopsVersion
    {
        /// <summary>Firmware below 2000.</summary>
        Farfalla = 0,
        /// <summary>Firmware 4000 and above.</summary>
        USB = 1,
        ADVANCED = 2,
    }
}
