/*
 * Seven editor values, numbered in order from None (0) to Dispose (6).
 */
using System;

namespace BelnoVio
{
    [Flags]
    internal enum EditorManager
    {
        None = 0,
        Open = 1,
        Load = 2,
        Edit = 3,
        Save = 4,
        Close = 5,
        Dispose = 6
    }
}
