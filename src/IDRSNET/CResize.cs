/*
 * Owns a native resize object and frees it through the dispose pattern, with Dispose(bool) and
 * DisposeUnmanagedResources both routing to one release method.
 */
using System;
using System.Runtime.InteropServices;
using IDRS;


namespace IDRSNET
{
    public partial class CResize : IDisposable
    {
        internal unsafe IDRS.CResize* m_pUnmanagedObject;
        private unsafe void DisposeCResize()
        {
            // The field is passed by reference, so the release sees the stored pointer rather than
            // a copy.
            IDRS.NativeHeap.Release(ref m_pUnmanagedObject);
        }
        private void DisposeUnmanagedResources()
        {
            DisposeCResize();
        }
        /// <summary>
        /// Releases the native resize object identically on both paths.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeCResize();
            }
            else
            {
                DisposeCResize();
            }
        }
        public void Dispose()
        {
            // Runs before SuppressFinalize, so if the release throws, finalization is not
            // suppressed.
            Dispose(true);
            // Finalizer is skipped after explicit release.
            GC.SuppressFinalize(this);
        }
    }
}
