/*
 * Declared as an IPageSet, this class owns a native IDRS.CPersistentPageSet pointer and frees it
 * through IDRS.NativeHeap.Release when disposed. Dispose then calls GC.SuppressFinalize so the
 * runtime skips finalization.
 */
using System;
using System.Runtime.InteropServices;
using IDRS;
using IDRSNET;

namespace IDRSNET
{
    public partial class CPersistentPageSet : IPageSet, IDisposable
    {
        internal unsafe IDRS.CPersistentPageSet* m_pPersistentPageSet;
        private unsafe void DisposeCPersistentPageSet()
        {
            IDRS.NativeHeap.Release(ref m_pPersistentPageSet);
        }
        private void DisposeUnmanagedResources()
        {
            DisposeCPersistentPageSet();
        }
        /// <summary>
        /// Either value of disposing leads to the same release of the native page set.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeCPersistentPageSet();
            }
            else
            {
                DisposeCPersistentPageSet();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
