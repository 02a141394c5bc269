using System.Security.Cryptography;

namespace talribex.T_tools.Crypto
{
    /// <summary>
    /// Utility function to sign or crypt strings
    /// </summary>
    public static class Crypto_utils
    {
        /// <summary>
        /// A single SHA256 instance is shared by every call.
        /// </summary>
        private static readonly SHA256 hashInizializer = SHA256.Create();

        /// <summary>
        /// Function to crypt string using SHA256 method (don't known what it is? 
        /// https://stackoverflow.com/questions/12416249/hashing-a-string-with-sha256#answer-12416355
        /// </summary>
        /// <param name="input">the string we want to crypt</param>
        /// <returns></returns>
        public static string GiveMeSHA256(string input)
        {
            // The result is uppercase hex pairs split by dashes, e.g. "AB-CD-...".
            // StringToByteArray sets which bytes are hashed, so the same text hashes alike only if
            // that conversion stays the same.
            lock (hashInizializer)
            {
                return System.BitConverter.ToString(hashInizializer.ComputeHash(input.StringToByteArray()));
            }
        }
    }
}
