/*
 * Base for PDF custom-metadata resources: it owns a single native resource pointer that derived
 * constructors assign, and it frees that pointer through IDRS.NativeHeap.Release on disposal. It
 * reports the resource kind by mapping the native enum to a managed one.
 * CPdfCustomMetadataContainer sets the pointer to a native container created with a name, and
 * reads that name back as a managed string.
 */
using System;
using System.Runtime.InteropServices;
using IDRS;
using IDRSNET;

namespace IDRSNET
{
    public abstract partial class CPdfCustomMetadataResource : IDisposable
    {
        /// <summary>
        /// Pointer to the native object; every accessor passes it to Module1, so it must stay
        /// valid until disposal.
        /// </summary>
        internal unsafe IDRS.CPdfCustomMetadataResource* m_pUnmanagedObject;
        private void DisposeUnmanagedResources()
        {
            DisposeCPdfCustomMetadataResource();
        }
        private unsafe void DisposeCPdfCustomMetadataResource()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanagedObject);
        }
        public unsafe ePdfCustomMetadataResourceType MetadataResourceType
        {
            get
            {
                // The native kind is mapped member by member rather than cast. Container and
                // PropertyList map to their managed twins, and any other native value throws a
                // CIDRSException with ErrorCode.Failure.
                IDRS.CPdfCustomMetadataResource.ePdfCustomMetadataResourceType resourceType = Module1.GetMetadataResourceType(m_pUnmanagedObject);
                if (resourceType != IDRS.CPdfCustomMetadataResource.ePdfCustomMetadataResourceType.Container)
                {
                    if (resourceType != IDRS.CPdfCustomMetadataResource.ePdfCustomMetadataResourceType.PropertyList)
                    {
                        throw new CIDRSException("..\\..\\..\\..\\IDRSNET\\CPdfCustomMetadataResource.cpp", 184, ErrorCode.Failure);
                    }
                    return CPdfCustomMetadataResource.ePdfCustomMetadataResourceType.PropertyList;
                }
                else
                {
                    return CPdfCustomMetadataResource.ePdfCustomMetadataResourceType.Container;
                }
            }
        }
        /// <summary>
        /// Both branches release the same pointer, so the derived classes that assign
        /// m_pUnmanagedObject need no release of their own.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeCPdfCustomMetadataResource();
            }
            else
            {
                DisposeCPdfCustomMetadataResource();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The implicit values are Container = 0 and PropertyList = 1.
        /// </summary>
        public enum ePdfCustomMetadataResourceType : int
        {
            Container,
            PropertyList
        }
    }
    public class CPdfCustomMetadataContainer : CPdfCustomMetadataResource
    {
        /// <summary>
        /// Creates the native container with its name; the base owns it.
        /// </summary>
        public unsafe CPdfCustomMetadataContainer(string strContainerName)
        {
            m_pUnmanagedObject = (IDRS.CPdfCustomMetadataResource*)IDRS.CPdfCustomMetadataContainer.Create(strContainerName);
        }
        public unsafe string ContainerName
        {
            get
            {
                string strName;
                try
                {
                    // The native C string is converted to a managed string inside the try, and the
                    // finally keeps this wrapper reachable until the conversion is done.
                    strName = ConversionUtils.ConvertIdrsCstrToString(Module1.GetContainerName((IDRS.CPdfCustomMetadataContainer*)m_pUnmanagedObject));
                }
                finally
                {
                    GC.KeepAlive(this);
                }
                return strName;
            }
        }
    }
}
