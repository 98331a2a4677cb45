/*
 * Wraps a native stopwatch object and frees it through the dispose pattern, funnelling Dispose,
 * Dispose(bool) and DisposeUnmanagedResources into one release call.
 */
using System;
using System.Runtime.InteropServices;
using IDRS;

namespace IDRSNET
{
    public partial class CStopwatch : IDisposable
    {
        internal unsafe IDRS.CStopwatch* m_pStopwatch;
        private unsafe void DisposeCStopwatch()
        {
            // Takes the field by reference, so the release works on the stored pointer itself.
            IDRS.NativeHeap.Release(ref m_pStopwatch);
        }
        private void DisposeUnmanagedResources()
        {
            DisposeCStopwatch();
        }
        /// <summary>
        /// Releases the native stopwatch identically on both paths.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeCStopwatch();
            }
            else
            {
                DisposeCStopwatch();
            }
        }
        public void Dispose()
        {
            // If this throws, the SuppressFinalize call below is skipped.
            Dispose(true);
            // Finalizer is skipped after explicit release.
            GC.SuppressFinalize(this);
        }
    }
}
