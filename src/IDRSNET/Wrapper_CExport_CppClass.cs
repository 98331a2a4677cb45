/*
 * Implements the native-facing halves of the export wrappers: releasing owned native objects,
 * forwarding stream calls to a native stream, and binding page element wrappers to native objects.
 * Each page wrapper adopts an existing native pointer, or for zones and shapes may create one, and
 * its release method frees that pointer through the native heap on disposal. CSystemStreamHelper
 * forwards reads, writes, seeks and sizing straight to its native stream. IPageElementList builds
 * Add and Clear from the accessor's InsertAt, GetCount and RemoveAt.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using IDRS;

namespace IDRSNET
{
    public partial class CExport
    {
        /// <summary>
        /// Both branches of Dispose call this, so the native export object is released on either
        /// path.
        /// </summary>
        private unsafe void ReleaseUnmanagedObject()
        {
            NativeHeap.Release(ref m_pUnmanagedObject);
        }
    };


    internal partial class CSystemStreamHelper
    {
        /// <summary>
        /// The native stream reads, writes and seeks, so all three are offered.
        /// </summary>
        public override bool CanRead
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return true;
            }
        }

        public override bool CanSeek
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return true;
            }
        }

        public override bool CanWrite
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Read from the native stream on each call, with no cached value.
        /// </summary>
        public override unsafe long Length
        {
            get
            {
                return m_pobjUnmanagedObject->GetSize();
            }
        }

        /// <summary>
        /// The array is pinned for the call so the native read fills it starting at pBuffer plus
        /// offset. The native byte count is narrowed to int.
        /// </summary>
        public override unsafe int Read(byte[] buffer, int offset, int count)
        {
            fixed (byte* pBuffer = buffer)
            {
                return (int)m_pobjUnmanagedObject->Read(pBuffer + offset, count);
            }
        }

        /// <summary>
        /// Pinned the same way as Read. The native result is discarded, so this method reports no
        /// byte count.
        /// </summary>
        public override unsafe void Write(byte[] buffer, int offset, int count)
        {
            fixed (byte* pBuffer = buffer)
            {
                m_pobjUnmanagedObject->Write(pBuffer + offset, count);
            }
        }

        /// <summary>
        /// Position calls this with offset 0 from Current to read, and from Begin to set, so this
        /// return value is what Position reports.
        /// </summary>
        public override unsafe long Seek(long offset, SeekOrigin origin)
        {
            return m_pobjUnmanagedObject->Seek(offset, origin);
        }

        /// <summary>
        /// Resizes the native stream directly. Length then reads the new size back from it.
        /// </summary>
        public override unsafe void SetLength(long value)
        {
            m_pobjUnmanagedObject->SetSize(value);
        }
    };


    public partial class PageZoneBase
    {
        /// <summary>
        /// Adopts an existing native zone and releases it on disposal, so the same pointer must not
        /// be handed to two wrappers.
        /// </summary>
        public unsafe PageZoneBase(IDRS.CPageZone* objUnmanaged)
        {
            m_pUnmanagedObject = objUnmanaged;
        }

        /// <summary>
        /// Creates a native zone of the given type, which this wrapper then owns.
        /// </summary>
        public unsafe PageZoneBase(IDRS.IDRS_ZONE_TYPE eZoneType)
        {
            m_pUnmanagedObject = IDRS.CPageZone.Create(eZoneType);
        }

        private unsafe void ReleaseUnmanagedObject()
        {
            NativeHeap.Release(ref m_pUnmanagedObject);
        }
    };


    public partial class CPageZone
    {
        public CPageZone(IDRS.IDRS_ZONE_TYPE eZoneType) : base(eZoneType)
        {
        }
    };


    public partial class IPageElementList<T>
    {
        /// <summary>
        /// Index checks and removal are left entirely to the accessor.
        /// </summary>
        public virtual void RemoveAt(int index)
        {
            m_objObjPtrArrayAccessor.RemoveAt(index);
        }

        public virtual void Add(T value)
        {
            // Appending is an insert at the current count. For example, with 2 elements the new
            // one goes to index 2.
            m_objObjPtrArrayAccessor.InsertAt(m_objObjPtrArrayAccessor.GetCount(), value);
        }

        /// <summary>
        /// Removes from the last element down, through the accessor.
        /// </summary>
        public virtual void Clear()
        {
            // Going from the end keeps each remaining index valid during removal. With 3 elements
            // it removes at 2, 1 and 0, and an empty list skips the loop.
            for (int idx1 = m_objObjPtrArrayAccessor.GetCount() - 1; idx1 >= 0; --idx1)
            {
                m_objObjPtrArrayAccessor.RemoveAt(idx1);
            }
        }
    };


    public partial class PageColumnBase
    {
        /// <summary>
        /// Adopts an existing native column, which this wrapper releases on disposal.
        /// </summary>
        public unsafe PageColumnBase(IDRS.CPageColumn* objUnmanaged)
        {
            m_pUnmanagedObject = objUnmanaged;
        }

        /// <summary>
        /// Attaches no native column.
        /// </summary>
        public PageColumnBase()
        {
        }

        private unsafe void ReleaseUnmanagedObject()
        {
            NativeHeap.Release(ref m_pUnmanagedObject);
        }
    };


    public partial class PageSectionBase
    {
        /// <summary>
        /// Adopts an existing native section, released on disposal.
        /// </summary>
        public unsafe PageSectionBase(IDRS.CPageSection2* objUnmanaged)
        {
            m_pUnmanagedObject = objUnmanaged;
        }

        /// <summary>
        /// Attaches no native section.
        /// </summary>
        public PageSectionBase()
        {
        }

        private unsafe void ReleaseUnmanagedObject()
        {
            NativeHeap.Release(ref m_pUnmanagedObject);
        }
    };


    public partial class PageGraphicShapeBase
    {
        /// <summary>
        /// Adopts an existing native shape, released on disposal.
        /// </summary>
        public unsafe PageGraphicShapeBase(IDRS.CPageGraphicShape* objUnmanaged)
        {
            m_pUnmanagedObject = objUnmanaged;
        }

        /// <summary>
        /// Creates a native shape of the given type, which this wrapper then owns.
        /// </summary>
        public unsafe PageGraphicShapeBase(IDRS.CPageGraphicShape.GraphicShapeType eShapeType)
        {
            m_pUnmanagedObject = IDRS.CPageGraphicShape.Create(eShapeType);
        }

        private unsafe void ReleaseUnmanagedObject()
        {
            NativeHeap.Release(ref m_pUnmanagedObject);
        }
    };


    public partial class CPageGraphicShape
    {
        /// <summary>
        /// The managed enum is cast by numeric value, and GraphicShapeLine is 0 on the managed
        /// side.
        /// </summary>
        public CPageGraphicShape(GraphicShapeType eShapeType) : base((IDRS.CPageGraphicShape.GraphicShapeType)eShapeType)
        {
        }
    };


    public partial class ParagraphListStyleBase
    {
        /// <summary>
        /// List styles are only adopted here, never created, and the adopted object is freed on
        /// disposal.
        /// </summary>
        public unsafe ParagraphListStyleBase(IDRS.CPageParagraphListStyle* objUnmanaged)
        {
            m_pUnmanagedObject = objUnmanaged;
        }

        private unsafe void ReleaseUnmanagedObject()
        {
            NativeHeap.Release(ref m_pUnmanagedObject);
        }
    };


    public partial class PageStyleBase
    {
        /// <summary>
        /// Adopts an existing native style, released on disposal.
        /// </summary>
        public unsafe PageStyleBase(IDRS.CPageStyle* objUnmanaged)
        {
            m_pUnmanagedObject = objUnmanaged;
        }

        private unsafe void ReleaseUnmanagedObject()
        {
            NativeHeap.Release(ref m_pUnmanagedObject);
        }
    };


    public partial class PageContentBase
    {
        /// <summary>
        /// Adopts existing native content, released on disposal.
        /// </summary>
        public unsafe PageContentBase(IDRS.CPageContent2* objUnmanaged)
        {
            m_pUnmanagedObject = objUnmanaged;
        }

        /// <summary>
        /// Attaches no native content.
        /// </summary>
        public PageContentBase()
        {
        }

        private unsafe void ReleaseUnmanagedObject()
        {
            NativeHeap.Release(ref m_pUnmanagedObject);
        }
    };
}
