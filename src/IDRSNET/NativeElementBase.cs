/*
 * Wraps a pointer to a native text line and releases it through NativeHeap.Release. Explicit
 * Dispose reaches ReleaseNative through Destroy, while the finalizer calls ReleaseNative directly.
 * GC.SuppressFinalize after an explicit Dispose keeps the finalizer from releasing the same
 * pointer a second time. The parameterless constructor leaves the pointer null.
 */
using System;
using System.Runtime.InteropServices;

namespace IDRSNET
{
    /// <summary>
    /// The handle of a native text line, which it frees once.
    /// </summary>
    public class NativeElementBase : IDisposable
    {
        ~NativeElementBase()
        {
            Dispose(false);
        }

        private void Destroy()
        {
            ReleaseNative();
        }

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

        internal unsafe IDRS.CPageTextLine* GetUnmanagedObject()
        {
            return m_pUnmanagedObject;
        }

        internal unsafe IDRS.CPageTextLine* m_pUnmanagedObject;

        /// <summary>
        /// Takes ownership of the given native line: this wrapper releases it on Dispose or
        /// finalization, so nothing else should release it.
        /// </summary>
        public unsafe NativeElementBase(IDRS.CPageTextLine* objUnmanaged)
        {
            m_pUnmanagedObject = objUnmanaged;
        }

        /// <summary>
        /// Attaches no native line.
        /// </summary>
        public NativeElementBase()
        {
        }

        private unsafe void ReleaseNative()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanagedObject);
        }
    }
}
