using SolvoBex;

namespace talribex.T_controls
{
    /// <summary>
    /// The texts the validating text boxes show: the validation messages held by
    /// <see cref="Messages"/>, and the names of the two hidden ones that
    /// <see cref="PackageContext.ErrorContextLog(string)"/> looks up.
    /// </summary>
    internal static class Directory
    {
        internal static string INVALID_ADDRESS => Messages.INVALID_ADDRESS;
        internal static string INVALID_CODE => Messages.INVALID_CODE;
        internal static string INVALID_EMAIL => Messages.INVALID_EMAIL;
        internal static string INVALID_IP => Messages.INVALID_IP;
        internal static string INVALID_NUMBER => Messages.INVALID_NUMBER;
        internal static string INVALID_PASSWORD => Messages.INVALID_PASSWORD;
        internal static string INVALID_STRING => Messages.INVALID_STRING;
        internal static string INVALID_USERNAME => Messages.INVALID_USERNAME;
        internal static string NOT_VALID => Messages.NOT_VALID;
        internal static string PSW_WATERMARK => Messages.PSW_WATERMARK;
        internal static string PWD__NOT_STRONG => Messages.PWD__NOT_STRONG;
        internal static string PWD__SPECIFY_PASSWORD => Messages.PWD__SPECIFY_PASSWORD;

        /// <summary>Message for a password shorter than the minimum length.</summary>
        internal const string PSW_IN = nameof(PSW_IN);

        /// <summary>Text a password may not contain.</summary>
        internal const string PWD = nameof(PWD);
    }
}
