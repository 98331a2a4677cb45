namespace IDRSNET
{
    /// <summary>
    /// Access to the elements that an IPageElementList shows; the caller that makes the list hands
    /// it in.
    /// </summary>
    public interface IObjPtrAccessor<T>
    {
        int GetCount();

        T GetAt(int iIndex);

        void SetAt(T value, int iIndex);

        void InsertAt(int iIndex, T value);

        void RemoveAt(int iIndex);
    }
}
