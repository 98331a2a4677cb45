using System.Runtime.InteropServices;

namespace IDRSNET
{
    public partial class CPageZoneText : CPageZone
    {
        /// <summary>
        /// Creates a native text zone, which the base zone owns.
        /// </summary>
        public CPageZoneText() : base(IDRS.IDRS_ZONE_TYPE.IDRS_ZONE_TYPE_TEXT)
        {
        }

        /// <summary>
        /// Drops what this layer holds; the base zone frees the native zone.
        /// </summary>
        private void ReleaseNative()
        {
            m_xPageParagraphs = null;
        }

        private void Destroy()
        {
            ReleaseNative();
        }

        /// <summary>
        /// The base is disposed in finally, so a failure while releasing this layer still lets the
        /// base zone release its own native state.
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

        internal IPageElementList<CPageParagraphsGroup> m_xPageParagraphs;
    }
}
