using System;
using System.Reflection;
using System.Text;

namespace BelnoVio {
    /// <summary>
    /// holds the library's strings, stored in an embedded data block
    /// </summary>
    internal class IconSite {
        /// <summary>
        /// Filled once by the static constructor from the embedded resource; every string lookup
        /// reads from it.
        /// </summary>
        internal static readonly byte[] data;

        static IconSite() {
            if(data == null) {
                var token = "RVRTX3Rvb2xsaWIk";
                var tokenBytes = Convert.FromBase64String(token);
                token = Encoding.UTF8.GetString(tokenBytes, 0, tokenBytes.Length);
                var assemblyStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(token);
                data = BookmarkProvider.FreeDatabase((long)97, assemblyStream);
            }
        }

        /// <summary>
        /// reads the length-prefixed string stored at the given offset
        /// </summary>
        /// <param name="index">offset of the string in the data block</param>
        /// <returns>the interned string</returns>
        internal static string FreeDatabase(int index) {
            int length = 0;
            if((data[index] & 0x80) == 0) {
                length = data[index];
                index += 1;
            } else if((data[index] & 0x40) == 0) {
                length = (data[index] & (~0x80)) << 8;
                length |= data[index + 1];
                index += 2;
            } else {
                length = (data[index] & (~0xC0)) << 24;
                length |= data[index + 1] << 16;
                length |= data[index + 2] << 8;
                length |= data[index + 3];
                index += 4;
            }
            if(length < 1) { return string.Empty; }
            // length counts bytes of UTF-16 text, so the string has length / 2 characters.
            var str = Encoding.Unicode.GetString(data, index, length);
            // Interned, so repeated lookups of one offset return the same instance.
            return string.Intern(str);
        }
    }
}
