/*
 * Wraps a native style paragraph. NativeStyleParagraphHandle owns the pointer and frees it through
 * IDRS.NativeHeap.Release from Dispose or its finalizer, while CPageStyleParagraph only forwards
 * Dispose to it. The subclass constructor is internal, so only this assembly can wrap a native
 * style paragraph in it.
 */
using System;
using System.Runtime.InteropServices;

namespace IDRSNET
{
    public partial class NativeStyleParagraphHandle : IDisposable
    {
        ~NativeStyleParagraphHandle()
        {
            Dispose(false);
        }

        private void Destroy()
        {
            ReleaseNative();
        }

        /// <summary>
        /// Returns the pointer without giving up ownership; the handle still frees it on dispose.
        /// </summary>
        internal unsafe IDRS.CPageStyleParagraph* GetUnmanagedObject()
        {
            return m_pUnmanagedObject;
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

        internal unsafe IDRS.CPageStyleParagraph* m_pUnmanagedObject;

        /// <summary>
        /// This is the only constructor, so every handle starts with the pointer it is given and
        /// frees it later.
        /// </summary>
        public unsafe NativeStyleParagraphHandle(IDRS.CPageStyleParagraph* objUnmanaged)
        {
            m_pUnmanagedObject = objUnmanaged;
        }

        private unsafe void ReleaseNative()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanagedObject);
        }
    }

    public class CPageStyleParagraph : NativeStyleParagraphHandle
    {
        internal unsafe CPageStyleParagraph(IDRS.CPageStyleParagraph* objUnmanaged) : base(objUnmanaged)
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
}
