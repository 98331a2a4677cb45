/*
 * Wraps a native paragraphs group. NativeParagraphsGroupHandle owns the pointer and frees it
 * through IDRS.NativeHeap.Release from Dispose or its finalizer. ParagraphsGroupBase adds a
 * managed CustomData array, and CPageParagraphsGroup adds a managed paragraph list. The derived
 * Dispose overrides pass the flag to the base unchanged, so the native release happens only in the
 * handle.
 */
using System;
using System.Runtime.InteropServices;

namespace IDRSNET
{
    public partial class NativeParagraphsGroupHandle : IDisposable
    {
        ~NativeParagraphsGroupHandle()
        {
            Dispose(false);
        }

        private void Destroy()
        {
            ReleaseNative();
        }

        /// <summary>
        /// Returns the raw pointer; ownership stays with this handle, which releases it on dispose.
        /// </summary>
        internal unsafe IDRS.CPageParagraphsGroup* GetUnmanagedObject()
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

        internal unsafe IDRS.CPageParagraphsGroup* m_pUnmanagedObject;

        /// <summary>
        /// Takes the pointer as given. The handle frees it later, so the caller hands the group
        /// over.
        /// </summary>
        public unsafe NativeParagraphsGroupHandle(IDRS.CPageParagraphsGroup* objUnmanaged)
        {
            m_pUnmanagedObject = objUnmanaged;
        }

        /// <summary>
        /// Attaches no native group.
        /// </summary>
        public NativeParagraphsGroupHandle()
        {
        }

        private unsafe void ReleaseNative()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanagedObject);
        }
    }

    public class ParagraphsGroupBase : NativeParagraphsGroupHandle
    {
        public byte[] CustomData
        {
            get;
            set;
        }

        public unsafe ParagraphsGroupBase(IDRS.CPageParagraphsGroup* objUnmanaged) : base(objUnmanaged)
        {
        }

        public ParagraphsGroupBase()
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

    public class CPageParagraphsGroup : ParagraphsGroupBase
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
        /// Managed list of the group's paragraphs; none of the Dispose overrides clear or dispose
        /// it.
        /// </summary>
        internal IPageElementList<CPageParagraph> m_xParagraphsManaged;
    }
}
