namespace talribex.personal
{
    /// <summary>
    /// Custom project enumerator
    /// </summary>
    public enum Customization
    {
        /// <summary>
        /// setup as [TALRIBEX] brand
        /// </summary>
        TALRIBEX = 0,

        /// <summary>
        /// setup as [BELBEDEX] brand
        /// </summary>
        BELBEDEX = 1,
    }
}
