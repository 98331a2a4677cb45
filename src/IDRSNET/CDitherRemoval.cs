/*
 * Holds a native IDRS.CDitherRemoval pointer and frees it through IDRS.NativeHeap.Release on
 * disposal. The public Dispose runs that release and then stops finalization of the wrapper.
 */
using System;
using System.Runtime.InteropServices;
using IDRS;

namespace IDRSNET
{
    public partial class CDitherRemoval : IDisposable
    {
        internal unsafe IDRS.CDitherRemoval* m_pDitherRemoval;
        private unsafe void DisposeCDitherRemoval()
        {
            IDRS.NativeHeap.Release(ref m_pDitherRemoval);
        }
        private void DisposeUnmanagedResources()
        {
            DisposeCDitherRemoval();
        }
        /// <summary>
        /// Both branches make the same release, so explicit disposal and the disposing-false path
        /// behave alike.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeCDitherRemoval();
            }
            else
            {
                DisposeCDitherRemoval();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
