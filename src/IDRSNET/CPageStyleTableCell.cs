/*
 * Wraps a native style table cell. NativeStyleTableCellHandle owns the pointer and frees it
 * through IDRS.NativeHeap.Release from Dispose or its finalizer, while CPageStyleTableCell only
 * forwards Dispose to it. The subclass constructor is internal, so only this assembly can wrap a
 * native style cell in it.
 */
using System;
using System.Runtime.InteropServices;

namespace IDRSNET
{
    public partial class NativeStyleTableCellHandle : IDisposable
    {
        ~NativeStyleTableCellHandle()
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
        /// Returns the pointer without giving up ownership; the handle still frees it on dispose.
        /// </summary>
        internal unsafe IDRS.CPageStyleTableCell* GetUnmanagedObject()
        {
            return m_pUnmanagedObject;
        }

        internal unsafe IDRS.CPageStyleTableCell* m_pUnmanagedObject;

        /// <summary>
        /// This is the only constructor, so every handle starts with the pointer it is given and
        /// frees it later.
        /// </summary>
        public unsafe NativeStyleTableCellHandle(IDRS.CPageStyleTableCell* objUnmanaged)
        {
            m_pUnmanagedObject = objUnmanaged;
        }

        private unsafe void ReleaseNative()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanagedObject);
        }
    }

    public class CPageStyleTableCell : NativeStyleTableCellHandle
    {
        internal unsafe CPageStyleTableCell(IDRS.CPageStyleTableCell* objUnmanaged) : base(objUnmanaged)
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
