using System.Runtime.InteropServices;

namespace IDRSNET
{
    public partial class CPageZoneGraphic : CPageZone
    {
        /// <summary>
        /// Creates a native graphic zone, which the base zone owns.
        /// </summary>
        public CPageZoneGraphic() : base(IDRS.IDRS_ZONE_TYPE.IDRS_ZONE_TYPE_GRAPHIC)
        {
        }

        /// <summary>
        /// This layer holds nothing of its own; the base zone frees the native zone.
        /// </summary>
        private void ReleaseNative()
        {
        }

        private void Destroy()
        {
            ReleaseNative();
        }

        /// <summary>
        /// Releases this layer first and then the base zone; finally makes sure the base step
        /// always runs.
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
    }
}
