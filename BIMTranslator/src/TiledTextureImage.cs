using System.Runtime.InteropServices;

namespace BIMTranslator
{
    /// <summary>
    /// Pack = 1 keeps the header and colour entry contiguous, matching the unmanaged layout without
    /// padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BITMAPINFO
    {
        /// <summary>
        /// A BITMAPINFOHEADER structure that contains information about the DIB.
        /// </summary>
        public BITMAPINFOHEADER bmiHeader;

        /// <summary>
        /// A single-element array that specifies the colors in the bitmap. 
        /// This member cannot be used to return the RGBQUAD array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1, ArraySubType = UnmanagedType.Struct)]
        public RGBQUAD[] bmiColors;
    }

    /// <summary>
    /// The 40-byte header of a device-independent bitmap: its size, dimensions, colour format and
    /// resolution.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BITMAPINFOHEADER
    {
        public uint biSize;
        public int biWidth;
        public int biHeight;
        public ushort biPlanes;
        public ushort biBitCount;
        public BitmapCompressionMode biCompression;
        public uint biSizeImage;
        public int biXPelsPerMeter;
        public int biYPelsPerMeter;
        public uint biClrUsed;
        public uint biClrImportant;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RGBQUAD
    {
        /// <summary>
        /// Field order is blue, green, red, reserved, which is the byte order the unmanaged
        /// structure uses.
        /// </summary>
        public byte rgbBlue;
        public byte rgbGreen;
        public byte rgbRed;
        public byte rgbReserved;
    }

    public enum BitmapCompressionMode : uint
    {
        BI_RGB = 0x0000,
        BI_RLE8 = 0x0001,
        BI_RLE4 = 0x0002,
        BI_BITFIELDS = 0x0003,
        BI_JPEG = 0x0004,
        BI_PNG = 0x0005,
    }

    public enum PropertyCategoryTypes
    {
        Miscellaneous = 0x00,
        General = 0x01,
        Extended = 0x02,
        RawData = 0x04,
        Geometry = 0x08,
        Groups = 0x10,
        Material = 0x20,
        Relationships = 0x40,
        /// <summary>
        /// All is -1, so every flag bit is set and it includes every category above.
        /// </summary>
        All = -1
    }
}
