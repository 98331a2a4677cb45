/*
 * Wraps a native page paragraph. NativeParagraphHandle owns the pointer and frees it through
 * IDRS.NativeHeap.Release from Dispose or its finalizer. ParagraphBase adds a managed CustomData
 * array, and CPageParagraph adds a managed text-line list. The derived Dispose overrides pass the
 * flag to the base unchanged, so the native release happens only in the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace IDRSNET
{
    public partial class NativeParagraphHandle : IDisposable
    {
        ~NativeParagraphHandle()
        {
            Dispose(false);
        }

        private void Destroy()
        {
            ReleaseNative();
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Destroy();
                return;
            }

            ReleaseNative();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns the raw pointer; ownership stays with this handle, which releases it on dispose.
        /// </summary>
        internal unsafe IDRS.CPageParagraph* GetUnmanagedObject()
        {
            return m_pUnmanagedObject;
        }

        internal unsafe IDRS.CPageParagraph* m_pUnmanagedObject;

        /// <summary>
        /// Takes the pointer as given. The handle frees it later, so the caller hands it over.
        /// </summary>
        public unsafe NativeParagraphHandle(IDRS.CPageParagraph* objUnmanaged)
        {
            m_pUnmanagedObject = objUnmanaged;
        }

        /// <summary>
        /// Attaches no native paragraph.
        /// </summary>
        public NativeParagraphHandle()
        {
        }

        private unsafe void ReleaseNative()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanagedObject);
        }
    }

    public class ParagraphBase : NativeParagraphHandle
    {
        public byte[] CustomData
        {
            get;
            set;
        }

        public unsafe ParagraphBase(IDRS.CPageParagraph* objUnmanaged) : base(objUnmanaged)
        {
        }

        public ParagraphBase()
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

    public class CPageParagraph : ParagraphBase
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
        /// Managed list of the paragraph's text lines; Dispose does not clear or dispose it.
        /// </summary>
        internal IPageElementList<CPageTextLine> m_xTextLinesManaged;
    }
}
