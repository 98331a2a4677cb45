/*
 * Wraps a native ranged page queue and exposes it through IPageQueue while owning its native
 * pointer. Every disposal route, whether Dispose, Dispose(bool) or DisposeUnmanagedResources, ends
 * in the same release method.
 */
using System;
using System.Runtime.InteropServices;
using IDRS;


namespace IDRSNET
{
    public partial class CRangedPageQueue : IPageQueue, IDisposable
    {
        /// <summary>
        /// Native queue owned by this wrapper and freed only through DisposeCRangedPageQueue.
        /// </summary>
        internal unsafe IDRS.CRangedPageQueue* m_pobjRangedPageQueue;
        private unsafe void DisposeCRangedPageQueue()
        {
            // The field is passed by reference, so the release works on the stored pointer itself
            // rather than a copy.
            IDRS.NativeHeap.Release(ref m_pobjRangedPageQueue);
        }
        private void DisposeUnmanagedResources()
        {
            DisposeCRangedPageQueue();
        }
        /// <summary>
        /// Both paths release the native ranged queue identically.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeCRangedPageQueue();
            }
            else
            {
                DisposeCRangedPageQueue();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Suppresses finalization after the native queue is freed.
            GC.SuppressFinalize(this);
        }
    }
}
