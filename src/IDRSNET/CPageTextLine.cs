/*
 * Layers a managed CustomData array and a word list over NativeElementBase for page text lines,
 * passing the native text-line pointer to that base. Both Dispose overrides forward the flag
 * unchanged, so disposal ends in NativeElementBase's Dispose.
 */
using System.Runtime.InteropServices;

namespace IDRSNET
{
    public class PageTextLineBase : NativeElementBase
    {
        public byte[] CustomData
        {
            get;
            set;
        }

        public unsafe PageTextLineBase(IDRS.CPageTextLine* objUnmanaged) : base(objUnmanaged)
        {
        }

        public PageTextLineBase()
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
                return;
            }

            base.Dispose(false);
        }
    }

    public class CPageTextLine : PageTextLineBase
    {
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
                return;
            }

            base.Dispose(false);
        }

        /// <summary>
        /// Managed list of the line's words; Dispose at this level does not clear it.
        /// </summary>
        internal IPageElementList<CPageWord> m_xWordsManaged;
    }
}
