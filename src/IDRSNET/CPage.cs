using System;
using System.Runtime.InteropServices;

namespace IDRSNET
{
    /// <summary>
    /// A page: the native page made from an image's lines.
    /// </summary>
    public class CPage : IDisposable
    {
        internal unsafe IDRS.CPage* m_pUnmanagedObject;

        /// <summary>
        /// Reads every line through the reader into a new native page, which this wrapper owns.
        /// </summary>
        public unsafe CPage(ILineReader argLineReader, uint ui32LineCount, uint ui32ByteWidth)
        {
            m_pUnmanagedObject = IDRS.CPage.Create(ui32LineCount, ui32ByteWidth);
            for (uint ui32Line = 0; ui32Line < ui32LineCount; ui32Line++)
            {
                byte[] xLine = argLineReader.GetLine(ui32Line, ui32ByteWidth);
                fixed (byte* pLine = xLine)
                {
                    m_pUnmanagedObject->SetLine(ui32Line, pLine, (uint)xLine.Length);
                }
            }
        }

        ~CPage()
        {
            Dispose(false);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ReleaseNative();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private unsafe void ReleaseNative()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanagedObject);
        }
    }
}
