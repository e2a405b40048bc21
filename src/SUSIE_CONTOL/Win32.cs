using System.Runtime.InteropServices;

namespace COMMON_LIB
{
    /// <summary>
    /// The Win32 declarations of the Susie plug-in loader that App.Dialogs.NativeMethods lacks;
    /// the rest of them are NativeMethods' own.
    /// </summary>
    public static class Win32
    {
        /// <summary>
        /// BITMAPFILEHEADER: the 14 bytes that start a bitmap file, ahead of the info header.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct jr
        {
            /// <summary>bfType: "BM".</summary>
            public ushort eta;
            /// <summary>bfSize: the size of the whole file in bytes.</summary>
            public uint etb;
            /// <summary>bfReserved1.</summary>
            public ushort etc;
            /// <summary>bfReserved2.</summary>
            public ushort etd;
            /// <summary>bfOffBits: where the pixel rows start.</summary>
            public uint ete;
        }
    }
}

namespace SUSIE_CONTOL
{
    /// <summary>
    /// The flag of a plug-in's GetPicture call: Memory means the first argument is the picture's
    /// data in memory rather than a file name.
    /// </summary>
    public enum SpiFlag
    {
        Memory = 1
    }

    /// <summary>
    /// The second argument that SusiePlugin hands to a plug-in's GetFile entry.
    /// </summary>
    public enum ir
    {
        a
    }
}
