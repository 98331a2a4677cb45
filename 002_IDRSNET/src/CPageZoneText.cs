using System.Runtime.InteropServices;

namespace IDRSNET
{
    public partial class CPageZoneText : CPageZone
    {
        private void Destroy()
        {
            ReleaseNative();
        }

        /// <summary>
        /// The base is disposed in finally, so a failure while releasing this layer still lets the
        /// base zone release its own native state.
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

        internal IPageElementList<CPageParagraphsGroup> m_xPageParagraphs;
    }
}
