using System.IO;

namespace SolvoBex {
    /// <summary>
    /// Placeholder for the missing decoder of the control library's embedded string table. The
    /// table is not in the repository and is not decoded here: the block returned is all zeros, so
    /// every lookup of <see cref="PackageContext.FreeDatabase(int)"/> yields empty text.
    /// </summary>
    internal static class XmlFileResolver {
        internal static byte[] FreeDatabase(long key, Stream stream) {
            return new byte[ushort.MaxValue];
        }
    }
}
