namespace ZalvoTix
{
    /// <summary>
    /// Placeholder for the missing string table of the hardware layer (its hidden strings are not
    /// in the repository and are not decoded here): every lookup yields empty text.
    /// </summary>
    internal static class SymbolTree
    {
        internal static string FreeDatabase(int index)
        {
            return string.Empty;
        }
    }
}
