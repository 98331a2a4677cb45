/*
 * Builds native PDF custom-metadata property lists and properties, and edits a list through casts
 * to the native list type. The list's native object lives in the base class's m_pUnmanagedObject,
 * while each property owns its own native pointer until it is disposed. Add hands the property's
 * pointer to the native list. Count, RemoveAt and RemoveAll go through Module1 helpers, and each
 * keeps the wrapper reachable until the native call returns.
 */
using System;
using System.Runtime.InteropServices;
using IDRS;
using IDRSNET;


namespace IDRSNET
{
    public class CPdfCustomMetadataPropertyList : CPdfCustomMetadataResource
    {
        /// <summary>
        /// Creates an empty native property list; the base owns it.
        /// </summary>
        public unsafe CPdfCustomMetadataPropertyList()
        {
            m_pUnmanagedObject = (IDRS.CPdfCustomMetadataResource*)IDRS.CPdfCustomMetadataPropertyList.Create();
        }
        /// <summary>
        /// The native list takes the property's native object.
        /// </summary>
        public unsafe void Add(CPdfCustomMetadataProperty argProperty)
        {
            ((IDRS.CPdfCustomMetadataPropertyList*)m_pUnmanagedObject)->Add(argProperty.m_pUnmanaged);
            // Both KeepAlive calls keep the list and the property reachable until the native Add
            // has run, so neither wrapper can be collected while its pointer is in use.
            GC.KeepAlive(this);
            GC.KeepAlive(argProperty);
        }
        public unsafe uint Count
        {
            get
            {
                uint uiCount;
                try
                {
                    // The finally makes the KeepAlive run even if the native call throws.
                    uiCount = Module1.GetPropertyListCount((IDRS.CPdfCustomMetadataPropertyList*)m_pUnmanagedObject);
                }
                finally
                {
                    GC.KeepAlive(this);
                }
                return uiCount;
            }
        }
        public unsafe void RemoveAt(uint uiIndex)
        {
            try
            {
                // The index goes to the native call as given; no range check is made on this side.
                Module1.RemovePropertyAt((IDRS.CPdfCustomMetadataPropertyList*)m_pUnmanagedObject, uiIndex);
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
                Module1.RemoveAllProperties((IDRS.CPdfCustomMetadataPropertyList*)m_pUnmanagedObject);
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
        /// <summary>
        /// Creates the native property with its name and value, which this wrapper owns.
        /// </summary>
        public unsafe CPdfCustomMetadataProperty(string strName, string strValue)
        {
            m_pUnmanaged = IDRS.CPdfCustomMetadataProperty.Create(strName, strValue);
        }
        private unsafe void DisposeCPdfCustomMetadataProperty()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanaged);
        }
        private void DisposeUnmanagedResources()
        {
            DisposeCPdfCustomMetadataProperty();
        }
        /// <summary>
        /// Both branches release the same native property.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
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
