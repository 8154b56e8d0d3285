/*
 * Read-only profile display settings: the display mode, plus a supplementary header view type and
 * its key.
 */
namespace RalroLix.Droid.Core
{
    using System;

    public interface IProfileDisplayInfo
    {
        ProfileDisplayMode DisplayMode { get; }

        Type SupplementaryHeaderViewClass { get; }

        string SupplementaryHeaderViewKey { get; }
    }
}
