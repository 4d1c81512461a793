using System;

namespace Updater
{

    /// <summary>
    /// This enum contain a bitwise list of categories of updates
    /// </summary>
    [Flags]
    public enum UpdateTypes
    {
        /// <summary>
        /// Single-bit values so categories combine with bitwise OR; All is the union 1|2|4 = 7.
        /// </summary>
        None = 0,
        NewVersion = 0x1,
        Improvement = 0x2,
        BugFix = 0x4,
        All = 0x7
    }

    /// <summary>
    /// Thie enum serializes a bitmask of values for the importance of an update 
    /// </summary>
    [Flags]
    public enum UpdateImportances
    {
        /// <summary>
        /// Bit values combine; a mask of Important|Critical is 2|4 = 6.
        /// </summary>
        None = 0,
        Optional = 0x1,
        Important = 0x2,
        Critical = 0x4,
        All = 0x7
    }
}
