using System.IO;

namespace BelnoVio {
    /// <summary>
    /// Placeholder for the missing decoder of the library's embedded string table. The table is not
    /// in the repository and is not decoded here: the block returned is all zeros, so every lookup
    /// of <see cref="IconSite.FreeDatabase(int)"/> yields empty text.
    /// </summary>
    internal static class BookmarkProvider {
        internal static byte[] FreeDatabase(long key, Stream stream) {
            return new byte[ushort.MaxValue];
        }
    }
}
