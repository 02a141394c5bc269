namespace SolvoBex
{
    partial class PackageContext
    {
        /// <summary>
        /// Placeholder for the missing lookup of a hidden message by its name. The hidden texts are
        /// not in the repository and are not decoded here: every name yields empty text.
        /// </summary>
        internal static string ErrorContextLog(string name)
        {
            return string.Empty;
        }
    }
}
