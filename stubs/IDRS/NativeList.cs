// Stand-in for the native engine library that IDRSNET wraps: a growable native array that a native
// object holds; its items live in a block that the holding object owns.
namespace IDRS
{
    public unsafe struct NativeList<T> where T : unmanaged
    {
        private T* m_pItems;
        private int m_iCount;
        private int m_iCapacity;

        public int Count()
        {
            return m_iCount;
        }

        public T GetAt(int iIndex)
        {
            return m_pItems[iIndex];
        }

        public void SetAt(int iIndex, T item)
        {
            m_pItems[iIndex] = item;
        }

        public void Add(T item, void* pOwner)
        {
            if (m_iCount == m_iCapacity)
            {
                m_iCapacity = System.Math.Max(4, m_iCapacity * 2);
                NativeHeap.Grow(ref m_pItems, m_iCount, m_iCapacity, pOwner);
            }
            m_pItems[m_iCount++] = item;
        }

        public void RemoveAt(int iIndex)
        {
            if (iIndex < 0 || iIndex >= m_iCount)
            {
                throw new System.ArgumentOutOfRangeException(nameof(iIndex));
            }
            m_iCount--;
            for (int i = iIndex; i < m_iCount; i++)
            {
                m_pItems[i] = m_pItems[i + 1];
            }
        }

        public void Clear()
        {
            m_iCount = 0;
        }
    }
}
