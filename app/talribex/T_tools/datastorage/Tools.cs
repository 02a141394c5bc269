namespace talribex.T_tools.datastorage
{
    public static class Tools
    {
        /// <summary>
        /// Get a more sensible number including the unit (like MB o KB)
        /// </summary>
        /// <param name="bytes">the number of bites</param>
        /// <param name="useUnits">if you want the unit or just the number. Suppose you use your own unit naming convins</param>
        /// <returns>a string with number of bytes</returns>
        public static string FormatBytes(long bytes, bool useUnits = true)
        {
            // Each step divides by 1024, so KB here means 1024 bytes.
            string[] Suffix = { "B", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };
            double dblSByte = bytes;
            int i;
            // bytes is cut down with integer division at each step, while dblSByte keeps the
            // fraction of the last step only. Example: 1536 gives 1.5 KB, and 1572864 gives 1.5
            // MB.
            for (i = 0; i < Suffix.Length && bytes >= 1024; i++, bytes /= 1024)
            {
                dblSByte = bytes / 1024.0;
            }

            // The format keeps at most two decimals. With useUnits false the unit is empty but the
            // trailing space stays, e.g. "1.5 ".
            return string.Format("{0:0.##} {1}", dblSByte, useUnits ? Suffix[i] : null);
        }
    }
}
