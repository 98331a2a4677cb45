/*
 * Releases the native encryption options object this wrapper holds.
 */
namespace IDRSNET
{
    public partial class CEncryptionOptions
    {
        private unsafe void ReleaseUnmanagedObject()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanagedObject);
        }
    };
}
