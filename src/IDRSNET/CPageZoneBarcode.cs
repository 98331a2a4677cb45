using System.Runtime.InteropServices;

namespace IDRSNET
{
    public partial class CPageZoneBarcode : CPageZone
    {
        /// <summary>
        /// Creates a native barcode zone, which the base zone owns.
        /// </summary>
        public CPageZoneBarcode() : base(IDRS.IDRS_ZONE_TYPE.IDRS_ZONE_TYPE_BARCODE)
        {
        }

        /// <summary>
        /// Drops what this layer holds; the base zone frees the native zone.
        /// </summary>
        private void ReleaseNative()
        {
            m_xBarcodeResults = null;
        }

        private void Destroy()
        {
            ReleaseNative();
        }

        /// <summary>
        /// The base is disposed in finally, so the base zone still releases its state even when
        /// releasing this layer throws.
        /// </summary>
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

        internal IPageElementList<CBarcodeResult> m_xBarcodeResults;
    }
}
