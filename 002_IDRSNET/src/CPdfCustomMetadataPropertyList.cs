using System;
using System.Runtime.InteropServices;
using IDRS;
using IDRSNET;


namespace IDRSNET
{
    public class CPdfCustomMetadataPropertyList : CPdfCustomMetadataResource
    {
        public unsafe uint Count
        {
            get
            {
                uint num;
                try
                {
                    // The cast relies on this instance wrapping a native property list, which the
                    // derived class guarantees.
                    num = NativeModule.GetPropertyListCount((IDRS.CPdfCustomMetadataPropertyList*)m_pUnmanagedObject);
                }
                finally
                {
                    // Prevents collection of the wrapper while the native call still uses its
                    // pointer.
                    GC.KeepAlive(this);
                }
                return num;
            }
        }
        /// <summary>
        /// The index is passed through unchecked; range handling is left to the native list.
        /// </summary>
        public unsafe void RemoveAt(uint uiIndex)
        {
            try
            {
                NativeModule.RemovePropertyAt((IDRS.CPdfCustomMetadataPropertyList*)m_pUnmanagedObject, uiIndex);
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }
        public unsafe void RemoveAll()
        {
            try
            {
                NativeModule.RemoveAllProperties((IDRS.CPdfCustomMetadataPropertyList*)m_pUnmanagedObject);
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }
    }
    public partial class CPdfCustomMetadataProperty : IDisposable
    {
        internal unsafe IDRS.CPdfCustomMetadataProperty* m_pUnmanaged;
        private void DisposeUnmanagedResources()
        {
            DisposeCPdfCustomMetadataProperty();
        }
        /// <summary>
        /// Both paths release the native property identically, whether called from Dispose or a
        /// finalizer.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                DisposeCPdfCustomMetadataProperty();
            }
            else
            {
                DisposeCPdfCustomMetadataProperty();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
