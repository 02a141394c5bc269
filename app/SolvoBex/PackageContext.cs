/*
 * Loads a byte table once from an embedded manifest resource through XmlFileResolver.FreeDatabase,
 * then serves interned strings from it by offset, each stored as a length prefix followed by
 * UTF-16 bytes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;



namespace SolvoBex
{
    partial class PackageContext
    {
        internal static readonly byte[] syncObjectInitialized;
        /// <summary>
        /// Fills the table before any FreeDatabase read; the resource name is stored Base64-encoded
        /// and is turned back into UTF-8 text first.
        /// </summary>
        static PackageContext() { if (syncObjectInitialized == null) { string resourceName = "RVRfY3RybGxpYiQ="; byte[] nameBytes = System.Convert.FromBase64String(resourceName); resourceName = System.Text.Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length); Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName); syncObjectInitialized = XmlFileResolver.FreeDatabase(97L, stream); } }
        internal static string FreeDatabase(int offset)
        {
            int length = 0;
            // High bit clear means a one-byte length, so 0x05 gives 5 bytes.
            if ((PackageContext.syncObjectInitialized[offset] & 0x80) == 0)
            {
                length = PackageContext.syncObjectInitialized[offset];
                offset++;
            }
            else
            {
                if ((PackageContext.syncObjectInitialized[offset] & 0x40) == 0)
                {
                    // Prefix bits 10 give a two-byte length: 0x81 0x02 yields 258.
                    length = (PackageContext.syncObjectInitialized[offset] & -0x81) << 8;
                    length |= PackageContext.syncObjectInitialized[offset + 1];
                    offset += 2;
                }
                else
                {
                    // Prefix bits 11 give a four-byte big-endian length with both top bits
                    // cleared.
                    length = (PackageContext.syncObjectInitialized[offset] & -0xc1) << 24;
                    length |= PackageContext.syncObjectInitialized[offset + 1] << 16;
                    length |= PackageContext.syncObjectInitialized[offset + 2] << 8;
                    length |= (PackageContext.syncObjectInitialized[offset + 3]);
                    offset += 4;
                }
            }
            
            // Length counts bytes, not characters.
            if (length < 1) return string.Empty;
            string text = System.Text.Encoding.Unicode.GetString(PackageContext.syncObjectInitialized, offset, length);
            return string.Intern(text);
        }
    }
}
