/*
 * Releases the native lite document output that this wrapper points to. Dispose() calls
 * Dispose(true), which passes the pointer to NativeHeap.Release, and then tells the GC to skip
 * finalizing this object.
 */
using System;
using System.Runtime.InteropServices;
using IDRS;

namespace IDRSNET
{

    public partial class CDocumentOutputLite : CObjIdrs, IDisposable
    {
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseUnmanagedObject();
            }
            else
            {
                ReleaseUnmanagedObject();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        internal unsafe IDRS.CDocumentOutputLite* m_pUnmanagedObject;

        private unsafe void ReleaseUnmanagedObject()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanagedObject);
        }
    };
}
