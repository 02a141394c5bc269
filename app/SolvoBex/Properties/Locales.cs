namespace SolvoBex.Properties
{
    /// <summary>
    /// Names the controls of the library give to their own entries in their resources.
    /// </summary>
    internal static class Locales
    {
        /// <summary>The resource name of the text box itself (its own layout entries).</summary>
        internal const string TB_DATE_NAME = "$this";
    }
}
