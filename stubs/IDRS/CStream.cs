// Stand-in for the native engine library that IDRSNET wraps: a native stream, a growable native
// byte buffer with a position, which owns its buffer. Bytes past the size are kept zero, so growing
// shows zeros.
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IDRS
{
    public unsafe struct CStream
    {
        private byte* m_pData;
        private long m_lCapacity;
        private long m_lSize;
        private long m_lPosition;

        public static CStream* Create()
        {
            return NativeHeap.New<CStream>();
        }

        public long GetSize()
        {
            return m_lSize;
        }

        public void SetSize(long lSize)
        {
            Reserve(lSize);
            if (lSize < m_lSize)
            {
                NativeMemory.Clear(m_pData + lSize, (nuint)(m_lSize - lSize));
            }
            m_lSize = lSize;
        }

        public long Read(byte* pBuffer, long lCount)
        {
            long lRead = Math.Max(0, Math.Min(lCount, m_lSize - m_lPosition));
            Buffer.MemoryCopy(m_pData + m_lPosition, pBuffer, lRead, lRead);
            m_lPosition += lRead;
            return lRead;
        }

        public void Write(byte* pBuffer, long lCount)
        {
            Reserve(m_lPosition + lCount);
            Buffer.MemoryCopy(pBuffer, m_pData + m_lPosition, lCount, lCount);
            m_lPosition += lCount;
            m_lSize = Math.Max(m_lSize, m_lPosition);
        }

        public long Seek(long lOffset, SeekOrigin eOrigin)
        {
            long lFrom = eOrigin == SeekOrigin.Begin ? 0 : eOrigin == SeekOrigin.Current ? m_lPosition : m_lSize;
            if (lFrom + lOffset < 0)
            {
                throw new IOException("Seek before the beginning of the native stream.");
            }
            m_lPosition = lFrom + lOffset;
            return m_lPosition;
        }

        private void Reserve(long lCapacity)
        {
            if (lCapacity <= m_lCapacity)
            {
                return;
            }
            long lNewCapacity = Math.Max(lCapacity, m_lCapacity * 2);
            NativeHeap.Grow(ref m_pData, m_lSize, lNewCapacity, Unsafe.AsPointer(ref this));
            m_lCapacity = lNewCapacity;
        }
    }
}
