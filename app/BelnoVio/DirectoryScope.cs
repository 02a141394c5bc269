/*
 * Combinable permission flags; All (63) sets each of the six bits.
 */
using System;

namespace BelnoVio
{
    [Flags]
    internal enum DirectoryScope
    {
        None = 0,
        Read = 1,
        Write = 2,
        Create = 4,
        Delete = 8,
        Move = 16,
        Copy = 32,
        All = 63
    }
}
