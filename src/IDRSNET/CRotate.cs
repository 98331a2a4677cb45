/*
 * Holds a native rotate object and releases it through the dispose pattern, and every disposal
 * route ends in DisposeCRotate.
 */
using System;
using System.Runtime.InteropServices;
using IDRS;

namespace IDRSNET
{
    public partial class CRotate : IDisposable
    {
        /// <summary>
        /// Native rotate object owned by this wrapper and freed by DisposeCRotate.
        /// </summary>
        internal unsafe IDRS.CRotate* m_pUnmanagedObject;
        private unsafe void DisposeCRotate()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanagedObject);
        }
        private void DisposeUnmanagedResources()
        {
            DisposeCRotate();
        }
        /// <summary>
        /// Releases the native rotate object identically on both paths.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeCRotate();
            }
            else
            {
                DisposeCRotate();
            }
        }
        public void Dispose()
        {
            // Passing true marks an explicit call, but the release itself does not depend on the
            // flag.
            Dispose(true);
            // Finalizer is skipped after explicit release.
            GC.SuppressFinalize(this);
        }
    }
}
