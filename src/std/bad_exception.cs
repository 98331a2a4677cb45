/*
 * Opaque 24-byte memory layout of a native C++ class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct bad_exception
    {
        /// <summary>
        /// The declared Size pads past these eight bytes.
        /// </summary>
        private long storage;
    }
}
