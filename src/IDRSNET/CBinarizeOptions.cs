/*
 * Wraps a native binarize-options object and frees it through IDRS.NativeHeap.Release. Explicit
 * Dispose and the finalizer both reach ReleaseNative, and Dispose() then suppresses the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace IDRSNET
{
    public partial class CBinarizeOptions : IDisposable
    {
        ~CBinarizeOptions()
        {
            Dispose(false);
        }

        private void Destroy()
        {
            ReleaseNative();
        }

        /// <summary>
        /// Both branches release the same pointer; the disposing branch only adds a step through
        /// Destroy.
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

        internal unsafe IDRS.CBinarizeOptions* m_pUnmanagedObject;

        private unsafe void ReleaseNative()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanagedObject);
        }
    }
}
