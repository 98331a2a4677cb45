/*
 * Wraps a native attachment object whose content comes from a file path or from a .NET stream
 * copied into a native stream. Each constructor clears the native stream pointer, then calls the
 * matching Initialize. Initialize creates the native attachment with the given name and type and
 * hands it the content, copied or by reference depending on bCopyContent, which is true when
 * omitted. Disposal releases the native attachment and then any native stream through NativeHeap.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using IDRS;
namespace IDRSNET
{
    public unsafe partial class CAttachment : IDisposable
    {

        /// <summary>
        /// Native attachment created in Initialize; the attachments list passes this pointer
        /// straight to native code.
        /// </summary>
        internal unsafe IDRS.CAttachment* m_pUnmanaged;

        /// <summary>
        /// Values are cast to int and passed unchanged to the native Create call, so these numbers
        /// must match what the native side expects.
        /// </summary>
        public enum AttachmentType
        {
            Text = 0,
            Pdf = 1,
            Xml = 2,
            Html = 3,
            Rtf = 4,
            Doc = 5,
            Dot = 6,
            Docx = 7,
            Dotx = 8,
            Xls = 9,
            Xlt = 10,
            Xla = 11,
            Xlsx = 12,
            Xltx = 13,
            Csv = 14,
            Ppt = 15,
            Pptx = 16,
            Pot = 17,
            Potx = 18,
            Pps = 19,
            Ppa = 20,
            Jpeg = 21,
            Png = 22,
            Tiff = 23,
            Gif = 24,
            AppSpecific = 25
        }

        /// <summary>
        /// Both branches release the native objects, so the result is the same whether called from
        /// Dispose or not.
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

        /// <summary>
        /// Set only by the stream-based Initialize; it stays null for file-based attachments.
        /// </summary>
        private unsafe IDRS.CStream* m_pNativeStream;

        /// <summary>
        /// Creates the native attachment over a file: it reads the file at once when bCopyContent
        /// is set, and otherwise keeps the path.
        /// </summary>
        private unsafe void Initialize(string strAttachFileName, AttachmentType evAttachmentType, string strFilePath, bool bCopyContent)
        {
            m_pUnmanaged = IDRS.CAttachment.Create(strAttachFileName, (int)evAttachmentType);
            m_pUnmanaged->SetContentFromFile(strFilePath, bCopyContent);
        }

        /// <summary>
        /// Copies what the stream gives from its position into a native stream, which the native
        /// attachment copies (bCopyContent) or refers to.
        /// </summary>
        private unsafe void Initialize(string strAttachFileName, AttachmentType evAttachmentType, Stream argStream, bool bCopyContent)
        {
            // The remaining content of argStream, from its current position to its end, is written
            // into the native stream before the attachment is created; a stream already at its end
            // yields empty content.
            m_pNativeStream = IDRS.CStream.Create();
            argStream.CopyTo(new CSystemStreamHelper(m_pNativeStream));
            m_pUnmanaged = IDRS.CAttachment.Create(strAttachFileName, (int)evAttachmentType);
            m_pUnmanaged->SetContentFromStream(m_pNativeStream, bCopyContent);
        }

        private unsafe void ReleaseUnmanagedObject()
        {
            // The attachment is released before the native stream it may refer to when content was
            // not copied.
            IDRS.NativeHeap.Release(ref m_pUnmanaged);
            IDRS.NativeHeap.Release(ref m_pNativeStream);
        }

        public unsafe CAttachment(string strAttachFileName, AttachmentType evAttachmentType, Stream argStream, [MarshalAs(UnmanagedType.U1)] bool bCopyContent)
        {
            // Cleared first, so a file-based instance holds a null stream pointer when it is
            // released.
            this.m_pNativeStream = null;
            this.Initialize(strAttachFileName, evAttachmentType, argStream, bCopyContent);
        }

        /// <summary>
        /// Same as the four-argument form with bCopyContent set to true.
        /// </summary>
        public unsafe CAttachment(string strAttachFileName, AttachmentType evAttachmentType, Stream argStream)
        {
            this.m_pNativeStream = null;
            this.Initialize(strAttachFileName, evAttachmentType, argStream, true);
        }

        public unsafe CAttachment(string strAttachFileName, AttachmentType evAttachmentType, string strFilePath, [MarshalAs(UnmanagedType.U1)] bool bCopyContent)
        {
            this.m_pNativeStream = null;
            this.Initialize(strAttachFileName, evAttachmentType, strFilePath, bCopyContent);
        }

        public unsafe CAttachment(string strAttachFileName, AttachmentType evAttachmentType, string strFilePath)
        {
            this.m_pNativeStream = null;
            this.Initialize(strAttachFileName, evAttachmentType, strFilePath, true);
        }
    }
}
