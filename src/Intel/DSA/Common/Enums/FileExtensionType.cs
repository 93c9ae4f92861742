/*
 * Recognized file extensions, each tagged with its dotted text; Unsupported has no tag.
 */
using System.ComponentModel;

namespace Intel.DSA.Common.Enums
{
    public enum FileExtensionType
    {
        Unsupported,
        [Description(".exe")]Exe,
        [Description(".zip")]Zip,
        [Description(".msi")]Msi,
        [Description(".reg")]Reg,
        [Description(".drg")]Drg
    }
}
