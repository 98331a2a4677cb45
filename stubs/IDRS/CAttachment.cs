// Stand-in for the native engine library that IDRSNET wraps: an attachment, a name and a type with
// its content: bytes that it copied and owns, a file path that it reads when asked, or a native
// stream that it refers to. A list of attachments refers to attachments that it does not own.
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace IDRS
{
    public unsafe struct CAttachment
    {
        private char* m_pName;
        private int m_iType;
        private byte* m_pContent;
        private long m_lContentSize;
        private char* m_pFilePath;
        private CStream* m_pStream;

        public static CAttachment* Create(string strName, int iType)
        {
            CAttachment* p = NativeHeap.New<CAttachment>();
            p->m_pName = NativeHeap.NewString(strName, p);
            p->m_iType = iType;
            return p;
        }

        /// <summary>
        /// With bCopyContent the file is read at once; otherwise its path is kept.
        /// </summary>
        public void SetContentFromFile(string strFilePath, bool bCopyContent)
        {
            if (bCopyContent)
            {
                CopyContent(File.ReadAllBytes(strFilePath));
            }
            else
            {
                m_pFilePath = NativeHeap.NewString(strFilePath, Unsafe.AsPointer(ref this));
            }
        }

        /// <summary>
        /// With bCopyContent the stream's bytes are copied; otherwise the stream is referred to.
        /// </summary>
        public void SetContentFromStream(CStream* pStream, bool bCopyContent)
        {
            if (bCopyContent)
            {
                CopyContent(ReadStream(pStream));
            }
            else
            {
                m_pStream = pStream;
            }
        }

        public byte[] GetContent()
        {
            if (m_pFilePath != null)
            {
                return File.ReadAllBytes(new string(m_pFilePath));
            }
            if (m_pStream != null)
            {
                return ReadStream(m_pStream);
            }
            return new Span<byte>(m_pContent, (int)m_lContentSize).ToArray();
        }

        private static byte[] ReadStream(CStream* pStream)
        {
            byte[] xContent = new byte[pStream->GetSize()];
            pStream->Seek(0, SeekOrigin.Begin);
            fixed (byte* pContent = xContent)
            {
                pStream->Read(pContent, xContent.Length);
            }
            return xContent;
        }

        private void CopyContent(byte[] xContent)
        {
            m_pContent = NativeHeap.NewArray<byte>(xContent.Length, Unsafe.AsPointer(ref this));
            xContent.CopyTo(new Span<byte>(m_pContent, xContent.Length));
            m_lContentSize = xContent.Length;
        }
    }

    public unsafe struct CAttachmentsList
    {
        private NativeList<nint> m_xAttachments;

        public void Add(CAttachment* pAttachment)
        {
            m_xAttachments.Add((nint)pAttachment, Unsafe.AsPointer(ref this));
        }

        public uint GetCount()
        {
            return (uint)m_xAttachments.Count();
        }

        public void RemoveAt(uint uiIndex)
        {
            m_xAttachments.RemoveAt((int)uiIndex);
        }

        public void RemoveAll()
        {
            m_xAttachments.Clear();
        }
    }
}
