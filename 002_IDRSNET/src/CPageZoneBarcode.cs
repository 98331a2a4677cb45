using System.Runtime.InteropServices;

namespace IDRSNET
{
    public partial class CPageZoneBarcode : CPageZone
    {
        private void Destroy()
        {
            ReleaseNative();
        }

        /// <summary>
        /// The base is disposed in finally, so the base zone still releases its state even when
        /// releasing this layer throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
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
