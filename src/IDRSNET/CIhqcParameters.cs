/*
 * Owns native IHQC compression parameters and declares their segmentation modes, quality steps and
 * compression levels. The constructor allocates the native object on the native heap. Disposal
 * releases that object and then disposes the base in a finally block, so both releases are
 * attempted even if the first one throws.
 */
using System.Runtime.CompilerServices;
using IDRS;
using System.Runtime.InteropServices;

namespace IDRSNET
{
    public partial class CIhqcParameters : CDocumentOutputParameters
    {


        public enum eSegmentationMode
        {
            COLOR,
            BWHITE_AND_COLOR,
            DUALSTREAM
        }

        /// <summary>
        /// Members run from smallest output to highest quality, with MEDIUM in the middle at
        /// ordinal 4.
        /// </summary>
        public enum eQualityFactor
        {
            MINIMAL_SIZE,
            VERY_SMALL_SIZE,
            SMALL_SIZE,
            FAVOR_SIZE_OVER_QUALITY,
            MEDIUM,
            FAVOR_QUALITY_OVER_SIZE,
            HIGH_QUALITY,
            VERY_HIGH_QUALITY,
            MAXIMAL_QUALITY
        }

        public enum eCompressionLevel
        {
            LEVEL_I,
            LEVEL_II_a,
            LEVEL_II_b,
            LEVEL_III
        }

        /// <summary>
        /// Kept apart from the inherited parameters pointer. The IhqcParameters setter of the
        /// IHQC-enabled output parameters passes this pointer to their native object.
        /// </summary>
        internal unsafe IDRS.CIhqcParameters* m_pUnmanagedObject;

        /// <summary>
        /// Creates the native IHQC parameters, which this wrapper owns.
        /// </summary>
        public unsafe CIhqcParameters()
        {
            m_pUnmanagedObject = IDRS.NativeHeap.New<IDRS.CIhqcParameters>();
        }

        private unsafe void ReleaseUnmanagedObject()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanagedObject);
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseUnmanagedObject();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ReleaseUnmanagedObject();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }


    };

}
