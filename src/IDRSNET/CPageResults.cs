/*
 * Wraps a native page-results object. Dispose and the finalizer both free it through
 * IDRS.NativeHeap.Release, and Dispose() then suppresses the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace IDRSNET
{
    public partial class CPageResults : IDisposable
    {
        internal unsafe IDRS.CPageResults* m_pUnmanagedObject;

        private unsafe void ReleaseNative()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanagedObject);
        }

        ~CPageResults()
        {
            Dispose(false);
        }

        private void Destroy()
        {
            ReleaseNative();
        }

        /// <summary>
        /// The disposing branch differs only by going through Destroy; the same pointer is released
        /// either way.
        /// </summary>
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
    }
}
