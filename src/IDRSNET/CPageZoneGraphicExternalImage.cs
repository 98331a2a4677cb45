/*
 * Extends the graphic zone with a cached managed CImage. Dispose clears the cached reference
 * first. It then hands off, in finally, to CPageZoneGraphic's Dispose, so the base zone is
 * disposed even if the clearing throws.
 */
using System.Runtime.InteropServices;

namespace IDRSNET
{
    public partial class CPageZoneGraphicExternalImage : CPageZoneGraphic
    {
        /// <summary>
        /// Drops what this layer holds; the base zone frees the native zone.
        /// </summary>
        private void ReleaseNative()
        {
            m_objCachedImage = null;
        }

        private void Destroy()
        {
            ReleaseNative();
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destroy();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }

            try
            {
                ReleaseNative();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Only a managed reference; clearing it does not dispose any image.
        /// </summary>
        internal CImage m_objCachedImage;
    }
}
