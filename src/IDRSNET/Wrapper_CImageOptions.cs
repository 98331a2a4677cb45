/*
 * Typed option classes for TIFF, PDF and custom image output. Each one allocates its native
 * options object on the native heap and passes it to the CImageOptions base, which stores it and
 * later releases it. Every property casts the stored base pointer back to its subclass's native
 * type, which holds because each constructor allocated exactly that type. It then calls the native
 * getter or setter and ends with GC.KeepAlive(this), so the wrapper cannot be finalized, and the
 * native object released, while the call is still running.
 */
using System;
using System.Runtime.CompilerServices;
using IDRS;
using System.Runtime.InteropServices;

namespace IDRSNET
{
    public class CImageOptionsTiff : CImageOptions
    {
        /// <summary>
        /// Creates the native TIFF options, which the base owns.
        /// </summary>
        public unsafe CImageOptionsTiff() : base((IDRS.CImageOptions*)IDRS.NativeHeap.New<IDRS.CImageOptionsTiff>())
        {
        }

        /// <summary>
        /// Values convert to and from the native compression enum by numeric value: CCITT4 is sent
        /// as 0 and FAX_G4 as 3, and a native value outside 0 to 3 comes back as an unnamed
        /// TiffCompression.
        /// </summary>
        public enum TiffCompression
        {
            CCITT4,
            PACKBITS,
            TIFF_JPEG,
            FAX_G4
        }

        public unsafe TiffCompression Compression
        {
            get
            {
                // The try/finally places KeepAlive after the native read, so the wrapper stays
                // reachable until the value has been fetched.
                try
                {
                    return (TiffCompression)((IDRS.CImageOptionsTiff*)m_objImageOptions)->GetCompression();
                }
                finally
                {
                    GC.KeepAlive(this);
                }
            }
            set
            {
                ((IDRS.CImageOptionsTiff*)m_objImageOptions)->SetCompression((IDRS.CImageOptionsTiff.IDRS_IMAGE_FILE_FORMAT_TIFF)value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool AppendToExistingFile
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                try
                {
                    // Only a native value of exactly 1 reads as true; 0, 2 or any other value
                    // reads as false. The setter writes 1 or 0.
                    return ((IDRS.CImageOptionsTiff*)m_objImageOptions)->GetAppendToExistingFile() == 1;
                }
                finally
                {
                    GC.KeepAlive(this);
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ((IDRS.CImageOptionsTiff*)m_objImageOptions)->SetAppendToExistingFile(value ? 1 : 0);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Passed straight through as a uint, with no range check on the managed side.
        /// </summary>
        public unsafe uint RowPerStrip
        {
            get
            {
                try
                {
                    return ((IDRS.CImageOptionsTiff*)m_objImageOptions)->GetRowPerStrip();
                }
                finally
                {
                    GC.KeepAlive(this);
                }
            }
            set
            {
                ((IDRS.CImageOptionsTiff*)m_objImageOptions)->SetRowPerStrip(value);
                GC.KeepAlive(this);
            }
        }


    };


    public class CImageOptionsPdf : CImageOptions
    {
        /// <summary>
        /// Creates the native PDF options, which the base owns.
        /// </summary>
        public unsafe CImageOptionsPdf() : base((IDRS.CImageOptions*)IDRS.NativeHeap.New<IDRS.CImageOptionsPdf>())
        {
        }

        public unsafe bool AppendToExistingFile
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                try
                {
                    return ((IDRS.CImageOptionsPdf*)m_objImageOptions)->GetAppendToExistingFile() == 1;
                }
                finally
                {
                    GC.KeepAlive(this);
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ((IDRS.CImageOptionsPdf*)m_objImageOptions)->SetAppendToExistingFile(value ? 1 : 0);
                GC.KeepAlive(this);
            }
        }

        public unsafe byte JpegCompressionQualityFactor
        {
            get
            {
                try
                {
                    // Narrowing cast: the native value is cut to its low 8 bits, so in an
                    // unchecked context 300 reads back as 44; values from 0 to 255 pass through
                    // unchanged.
                    return (byte)((IDRS.CImageOptionsPdf*)m_objImageOptions)->GetJpegCompressionQualityFactor();
                }
                finally
                {
                    GC.KeepAlive(this);
                }
            }
            set
            {
                ((IDRS.CImageOptionsPdf*)m_objImageOptions)->SetJpegCompressionQualityFactor(value);
                GC.KeepAlive(this);
            }
        }


    };


    public class CImageOptionsCustom : CImageOptions
    {
        /// <summary>
        /// Creates the native custom options, which the base owns.
        /// </summary>
        public unsafe CImageOptionsCustom() : base((IDRS.CImageOptions*)IDRS.NativeHeap.New<IDRS.CImageOptionsCustom>())
        {
        }

        /// <summary>
        /// A single native uint with no meaning fixed here; the wrapper passes it through in both
        /// directions.
        /// </summary>
        public unsafe uint CustomData
        {
            get
            {
                try
                {
                    return ((IDRS.CImageOptionsCustom*)m_objImageOptions)->GetCustomData();
                }
                finally
                {
                    GC.KeepAlive(this);
                }
            }
            set
            {
                ((IDRS.CImageOptionsCustom*)m_objImageOptions)->SetCustomData(value);
                GC.KeepAlive(this);
            }
        }


    };


    internal class CImageOptionsFactory
    {
    };

}
