/*
 * Derives from CObjIdrs and owns a native IDRS.CPunchHoleRemoval pointer, which
 * freeUnmanagedPointers frees through IDRS.NativeHeap.Release.
 */
using System;
using System.Runtime.InteropServices;
using IDRS;


namespace IDRSNET
{
    public partial class CPunchHoleRemoval : CObjIdrs, IDisposable
    {
        internal unsafe IDRS.CPunchHoleRemoval* m_pPunchHoleRemoval;
        private unsafe void freeUnmanagedPointers()
        {
            IDRS.NativeHeap.Release(ref m_pPunchHoleRemoval);
        }
        /// <summary>
        /// Calls the release at once rather than deferring it.
        /// </summary>
        private void queueFreePointers()
        {
            freeUnmanagedPointers();
        }
        /// <summary>
        /// Both branches free the same pointer, so the disposing flag does not change the outcome.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                freeUnmanagedPointers();
            }
            else
            {
                freeUnmanagedPointers();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
