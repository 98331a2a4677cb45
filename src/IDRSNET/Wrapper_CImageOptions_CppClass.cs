using System;
using System.Runtime.InteropServices;

namespace IDRSNET
{
    /// <summary>
    /// The base of the image options: it owns the native options that its subclass creates.
    /// </summary>
    public class CImageOptions : IDisposable
    {
        internal unsafe IDRS.CImageOptions* m_objImageOptions;

        protected unsafe CImageOptions(IDRS.CImageOptions* objImageOptions)
        {
            m_objImageOptions = objImageOptions;
        }

        ~CImageOptions()
        {
            Dispose(false);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ReleaseUnmanagedObject();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private unsafe void ReleaseUnmanagedObject()
        {
            IDRS.NativeHeap.Release(ref m_objImageOptions);
        }
    };
}
