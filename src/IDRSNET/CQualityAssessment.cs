/*
 * Owns a native IDRS.CQualityAssessment pointer and frees it through IDRS.NativeHeap.Release when
 * disposed. After that, GC.SuppressFinalize tells the runtime to skip finalizing the wrapper.
 */
using System;
using System.Runtime.InteropServices;
using IDRS;

namespace IDRSNET
{
    public partial class CQualityAssessment : IDisposable
    {
        internal unsafe IDRS.CQualityAssessment* m_pUnmanagedObject;
        private unsafe void DisposeCQualityAssessment()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanagedObject);
        }
        private void DisposeUnmanagedResources()
        {
            DisposeCQualityAssessment();
        }
        /// <summary>
        /// The disposing flag does not matter here: each branch releases the same native pointer.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeCQualityAssessment();
            }
            else
            {
                DisposeCQualityAssessment();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
