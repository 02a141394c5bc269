/*
 * Combinable toolbox option flags, one bit each; All (31) sets all five bits.
 */
using System;

namespace BelnoVio
{
    [Flags]
    internal enum ToolboxOptions
    {
        None = 0,
        UseNewBetaEditor = 1,
        UseEXEUpdate = 2,
        ShowElaborationReport = 4,
        AutoShowOption = 8,
        AutoUserGroup = 16,
        All = 31
    }
}
