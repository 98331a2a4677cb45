/*
 * Wraps a native list of attachments that this object creates and releases itself. Add passes an
 * attachment's native pointer into the list, and Count, RemoveAt and RemoveAll go through Module1
 * helpers on the same list pointer. Each call keeps the wrapper reachable with GC.KeepAlive until
 * the native call returns.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using IDRS;
using IDRSNET;
namespace IDRSNET
{
    public unsafe partial class CAttachmentsList : IDisposable
    {

        internal unsafe IDRS.CAttachmentsList* m_pUnmanagedObject;

        /// <summary>
        /// Creates an empty native list, which this wrapper owns.
        /// </summary>
        public unsafe CAttachmentsList()
        {
            m_pUnmanagedObject = IDRS.NativeHeap.New<IDRS.CAttachmentsList>();
        }

        /// <summary>
        /// The native list takes the attachment's native object.
        /// </summary>
        public unsafe void Add(CAttachment argAttachment)
        {
            m_pUnmanagedObject->Add(argAttachment.m_pUnmanaged);
            // Keeps both wrappers reachable until the native Add has returned, so neither can be
            // collected while its pointer is in use.
            GC.KeepAlive(this);
            GC.KeepAlive(argAttachment);
        }

        private unsafe void ReleaseUnmanagedObject()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanagedObject);
        }

        public uint Count
        {
            get
            {
                uint result;
                try
                {
                    // Read from the native list on every access, never cached.
                    result = Module1.GetAttachmentCount(this.m_pUnmanagedObject);
                }
                finally
                {
                    GC.KeepAlive(this);
                }
                return result;
            }
        }

        /// <summary>
        /// The same release runs in both branches, whether disposing or not.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseUnmanagedObject();
            }
            else
            {
                this.ReleaseUnmanagedObject();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Destroy()
        {
            this.ReleaseUnmanagedObject();
        }

        public unsafe void RemoveAt(uint uiIndex)
        {
            try
            {
                // The index is passed on unchecked; range handling is left to the native list.
                Module1.RemoveAttachmentAt(this.m_pUnmanagedObject, uiIndex);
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
                Module1.RemoveAllAttachments(this.m_pUnmanagedObject);
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }
    }
}
