/*
 * Holds the managed wrappers for export and for a page model of zones, columns, sections, graphic
 * shapes, list styles, styles and page content. Each base class keeps a raw native pointer,
 * exposes it through GetUnmanagedObject and releases it in Dispose(bool). Each WithData layer adds
 * a managed CustomData byte array, and each concrete class forwards disposal to that layer.
 * IPageElementList<T> presents an accessor-backed collection as an IList<T> by routing every
 * operation through an IObjPtrAccessor<T>. Three Stream helpers hold native pointers that they
 * clear on dispose without freeing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using IDRS;
using System.Runtime.InteropServices;

namespace IDRSNET
{
    public partial class CExport : IDisposable
    {
        /// <summary>
        /// Native export object. Both Dispose branches hand it to ReleaseUnmanagedObject, so
        /// explicit disposal and disposing = false take the same release path.
        /// </summary>
        internal unsafe IDRS.CExport* m_pUnmanagedObject;

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseUnmanagedObject();
            }
            else
            {
                ReleaseUnmanagedObject();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    };


    internal partial class CSystemStreamHelper : Stream
    {

        /// <summary>
        /// Borrowed native stream: the helper only clears this pointer and never frees it, so the
        /// stream's owner has to keep it valid while the helper uses it.
        /// </summary>
        internal unsafe IDRS.CStream* m_pobjUnmanagedObject;

        /// <summary>
        /// Stores the pointer as given; the caller keeps ownership of the native stream.
        /// </summary>
        public unsafe CSystemStreamHelper(IDRS.CStream* pargUnmanagedObject)
        {
            m_pobjUnmanagedObject = pargUnmanagedObject;
        }

        /// <summary>
        /// The disposing = true path goes through here, while the disposing = false path calls
        /// ReleaseUnmanagedObject directly; both end by clearing the pointer.
        /// </summary>
        private void DestroyHelper()
        {
            ReleaseUnmanagedObject();
        }

        private unsafe void ReleaseUnmanagedObject()
        {
            m_pobjUnmanagedObject = null;
        }

        /// <summary>
        /// Position is derived from Seek. Seek(0, Current) reports the current offset without
        /// moving, and the setter seeks from the start, so position 10 maps to Seek(10, Begin).
        /// </summary>
        public override long Position
        {
            get
            {
                return Seek(0, SeekOrigin.Current);
            }
            set
            {
                Seek(value, SeekOrigin.Begin);
            }
        }

        /// <summary>
        /// No-op; calling it leaves the native stream and the position unchanged.
        /// </summary>
        public override void Flush()
        {
        }

        /// <summary>
        /// Clears the pointer and then runs Stream's own disposal from a finally block, so the base
        /// is disposed even if the clearing step throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DestroyHelper();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ReleaseUnmanagedObject();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    };


    /// <summary>
    /// A MemoryStream that also carries a native memory stream pointer. Reads, writes and seeks use
    /// MemoryStream's own buffer, because this class overrides none of them.
    /// </summary>
    internal class CSystemMemoryStreamHelper : MemoryStream
    {

        /// <summary>
        /// Borrowed in the same way as the plain stream helper's pointer: cleared on dispose, never
        /// freed.
        /// </summary>
        internal unsafe IDRS.CMemoryStream* m_pobjUnmanagedObject;

        public unsafe CSystemMemoryStreamHelper(IDRS.CMemoryStream* pargUnmanagedObject)
        {
            m_pobjUnmanagedObject = pargUnmanagedObject;
        }

        private void DestroyHelper()
        {
            ReleaseUnmanagedObject();
        }

        private unsafe void ReleaseUnmanagedObject()
        {
            m_pobjUnmanagedObject = null;
        }

        /// <summary>
        /// Same mapping as the stream helper, but Seek here is MemoryStream's. For example,
        /// Position = 5 on a 3-byte stream is accepted, and a later write zero-fills bytes 3 to 4.
        /// </summary>
        public override long Position
        {
            get
            {
                return Seek(0, SeekOrigin.Current);
            }
            set
            {
                Seek(value, SeekOrigin.Begin);
            }
        }

        public override void Flush()
        {
        }

        /// <summary>
        /// Disposes in the same order as the stream helper: clear the pointer, then run
        /// MemoryStream's disposal in a finally block.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DestroyHelper();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ReleaseUnmanagedObject();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    };


    /// <summary>
    /// Same shape as the memory stream helper, but its pointer is to helper data rather than to a
    /// native stream. No constructor here sets it, so it stays null until something assigns the
    /// internal field.
    /// </summary>
    internal class CSystemManagedMemoryStreamHelper : MemoryStream
    {

        internal unsafe CMemoryStreamHelperData* m_pobjUnmanagedObject;

        private void DestroyHelper()
        {
            ReleaseUnmanagedObject();
        }

        private unsafe void ReleaseUnmanagedObject()
        {
            m_pobjUnmanagedObject = null;
        }

        /// <summary>
        /// Routes through MemoryStream.Seek, as in the other helpers.
        /// </summary>
        public override long Position
        {
            get
            {
                return Seek(0, SeekOrigin.Current);
            }
            set
            {
                Seek(value, SeekOrigin.Begin);
            }
        }

        public override void Flush()
        {
        }

        /// <summary>
        /// Clears the helper-data pointer before MemoryStream disposes; the finally block ensures
        /// the base still runs if clearing throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DestroyHelper();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ReleaseUnmanagedObject();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
    /// <summary>
    /// Four independent integer margins with no validation; the constructor leaves each one at 0.
    /// </summary>
    public class Margins
    {


        public Margins()
        {
        }



        public int MarginLeft;


        public int MarginTop;

        public int MarginRight;

        public int MarginBottom;
    };


    /// <summary>
    /// Four integer distances, each 0 until set; the field order here is top, left, bottom, right,
    /// which differs from Margins.
    /// </summary>
    public class TextDistances
    {
        public TextDistances()
        {
        }

        public int DistanceTop;

        public int DistanceLeft;

        public int DistanceBottom;

        public int DistanceRight;
    };


    public partial class PageZoneBase : IDisposable
    {
        /// <summary>
        /// Native zone behind this wrapper; both disposal paths pass through
        /// ReleaseUnmanagedObject.
        /// </summary>
        internal unsafe IDRS.CPageZone* m_pUnmanagedObject;

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseUnmanagedObject();
            }
            else
            {
                ReleaseUnmanagedObject();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns the stored pointer unchanged, so native calls reach the same zone that this
        /// wrapper disposes.
        /// </summary>
        internal unsafe IDRS.CPageZone* GetUnmanagedObject()
        {
            return m_pUnmanagedObject;
        }

    };


    /// <summary>
    /// Adds a CustomData byte array stored in a managed auto-property here, not in the native zone.
    /// </summary>
    public class PageZoneWithData : PageZoneBase
    {
        public byte[] CustomData { get; set; }

        /// <summary>
        /// Both constructors defer to PageZoneBase: one adopts an existing native zone, and the
        /// other passes a zone type on.
        /// </summary>
        public unsafe PageZoneWithData(IDRS.CPageZone* objUnmanaged) : base(objUnmanaged)
        {
        }

        public PageZoneWithData(IDRS.IDRS_ZONE_TYPE eZoneType) : base(eZoneType)
        {
        }

        /// <summary>
        /// Both branches end in the base's Dispose with the same flag, which hands the native zone
        /// to ReleaseUnmanagedObject; CustomData is left to the GC.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    };


    public partial class CPageZone : PageZoneWithData
    {
        /// <summary>
        /// Adds nothing to disposal: it forwards the flag unchanged through PageZoneWithData to
        /// PageZoneBase.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    };


    public partial class IPageElementList<T> : IList<T>, IDisposable
    {

        /// <summary>
        /// Every list operation goes through this accessor. The list holds no elements of its own,
        /// so counts and items always reflect the accessor's current state.
        /// </summary>
        public IObjPtrAccessor<T> m_objObjPtrArrayAccessor;

        public virtual int Count
        {
            get
            {
                return m_objObjPtrArrayAccessor.GetCount();
            }
        }

        public virtual bool IsReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Reads and writes go straight to the accessor; note that SetAt takes the value before the
        /// index.
        /// </summary>
        public virtual T this[int iIndex]
        {
            get
            {
                return m_objObjPtrArrayAccessor.GetAt(iIndex);
            }
            set
            {
                m_objObjPtrArrayAccessor.SetAt(value, iIndex);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]

        public virtual bool Contains(T value)
        {
            return IndexOf(value) >= 0;
        }

        /// <summary>
        /// Linear scan from index 0 using EqualityComparer&lt;T&gt;.Default that returns the first
        /// match. For items a, b, a, IndexOf(a) is 0 and IndexOf(c) is -1. Each step calls GetAt,
        /// so a search costs up to Count accessor reads.
        /// </summary>
        public virtual int IndexOf(T value)
        {
            int iCount = m_objObjPtrArrayAccessor.GetCount();
            EqualityComparer<T> objComparer = EqualityComparer<T>.Default;
            for (int iIndex = 0; iIndex < iCount; ++iIndex)
            {
                if (objComparer.Equals(m_objObjPtrArrayAccessor.GetAt(iIndex), value))
                {
                    return iIndex;
                }
            }
            return -1;
        }

        public virtual void Insert(int index, T value)
        {
            m_objObjPtrArrayAccessor.InsertAt(index, value);
        }

        /// <summary>
        /// Removes only the first match that IndexOf finds. With items a, b, a, Remove(a) leaves b,
        /// a and returns true; a missing value returns false without touching the list.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]

        public virtual bool Remove(T value)
        {
            int iIndex = IndexOf(value);
            if (iIndex < 0)
            {
                return false;
            }
            RemoveAt(iIndex);
            return true;
        }

        /// <summary>
        /// Writes element i to array slot arrayIndex + i via Array.SetValue. With 3 items and
        /// arrayIndex 2, slots 2 to 4 are filled, so the array needs length 5 or more. A shorter
        /// array makes SetValue throw partway, after the earlier slots have been written; an empty
        /// list writes nothing.
        /// </summary>
        public virtual void CopyTo(T[] array, int arrayIndex)
        {
            int iCount = m_objObjPtrArrayAccessor.GetCount();
            int iIndex = 0;
            if (0 < iCount)
            {
                do
                {
                    array.SetValue(m_objObjPtrArrayAccessor.GetAt(iIndex), iIndex + arrayIndex);
                    ++iIndex;
                } while (iCount > iIndex);
            }
        }

        /// <summary>
        /// Each call returns a fresh enumerator over the same accessor, and the non-generic path
        /// builds the same kind.
        /// </summary>
        public virtual IEnumerator<T> GetEnumerator()
        {
            return new IPageElementListEnumerator<T>(m_objObjPtrArrayAccessor);
        }
#pragma warning disable 1591
        public virtual IEnumerator EnumerableGetEnumerator()
        {
            return new IPageElementListEnumerator<T>(m_objObjPtrArrayAccessor);
        }

        IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return EnumerableGetEnumerator();
        }
#pragma warning restore 1591

        /// <summary>
        /// Keeps the accessor it is given; no copy of the elements is made.
        /// </summary>
        public IPageElementList(IObjPtrAccessor<T> argAccessor)
        {
            m_objObjPtrArrayAccessor = argAccessor;
        }

        /// <summary>
        /// Does nothing: disposing the list leaves the accessor untouched.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    };


    public partial class PageColumnBase : IDisposable
    {
        /// <summary>
        /// Native column, disposed by the same pattern as the zone base.
        /// </summary>
        internal unsafe IDRS.CPageColumn* m_pUnmanagedObject;

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseUnmanagedObject();
            }
            else
            {
                ReleaseUnmanagedObject();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        internal unsafe IDRS.CPageColumn* GetUnmanagedObject()
        {
            return m_pUnmanagedObject;
        }

    };


    /// <summary>
    /// Column counterpart of PageZoneWithData: a managed CustomData array on top of the native
    /// column.
    /// </summary>
    public class PageColumnWithData : PageColumnBase
    {
        public byte[] CustomData { get; set; }

        public unsafe PageColumnWithData(IDRS.CPageColumn* objUnmanaged) : base(objUnmanaged)
        {
        }

        public PageColumnWithData()
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    };


    public class CPageColumn : PageColumnWithData
    {
        /// <summary>
        /// CPageColumn's own Dispose does not touch this list; it only forwards the flag to the
        /// base.
        /// </summary>
        internal IPageElementList<CPageZone> m_xZonesManaged;

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    };


    public partial class PageSectionBase : IDisposable
    {
        /// <summary>
        /// Native section pointer typed as CPageSection2, released the same way as the zone and
        /// column pointers.
        /// </summary>
        internal unsafe IDRS.CPageSection2* m_pUnmanagedObject;

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseUnmanagedObject();
            }
            else
            {
                ReleaseUnmanagedObject();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        internal unsafe IDRS.CPageSection2* GetUnmanagedObject()
        {
            return m_pUnmanagedObject;
        }

    };

    public class PageSectionWithData : PageSectionBase
    {
        public byte[] CustomData { get; set; }

        public unsafe PageSectionWithData(IDRS.CPageSection2* objUnmanaged) : base(objUnmanaged)
        {
        }

        public PageSectionWithData()
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    };


    public class CPageSection2 : PageSectionWithData
    {
        /// <summary>
        /// The section keeps separate column and zone lists, and disposal here forwards to the base
        /// without disposing either one.
        /// </summary>
        internal IPageElementList<CPageColumn> m_xColumnsManaged;
        internal IPageElementList<CPageZone> m_xZonesManaged;

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    };


    public partial class PageGraphicShapeBase : IDisposable
    {
        /// <summary>
        /// Native graphic shape, released by the same path as the other page bases.
        /// </summary>
        internal unsafe IDRS.CPageGraphicShape* m_pUnmanagedObject;

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseUnmanagedObject();
            }
            else
            {
                ReleaseUnmanagedObject();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        internal unsafe IDRS.CPageGraphicShape* GetUnmanagedObject()
        {
            return m_pUnmanagedObject;
        }

    };


    public class PageGraphicShapeWithData : PageGraphicShapeBase
    {
        public byte[] CustomData { get; set; }

        public unsafe PageGraphicShapeWithData(IDRS.CPageGraphicShape* objUnmanaged) : base(objUnmanaged)
        {
        }

        /// <summary>
        /// Takes the wrapper's own shape type enum, whose only member is GraphicShapeLine.
        /// </summary>
        public PageGraphicShapeWithData(IDRS.CPageGraphicShape.GraphicShapeType eShapeType) : base(eShapeType)
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    };


    public partial class CPageGraphicShape : PageGraphicShapeWithData
    {
        public enum GraphicShapeType
        {
            GraphicShapeLine
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    };


    public partial class ParagraphListStyleBase : IDisposable
    {
        internal unsafe IDRS.CPageParagraphListStyle* m_pUnmanagedObject;

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseUnmanagedObject();
            }
            else
            {
                ReleaseUnmanagedObject();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        internal unsafe IDRS.CPageParagraphListStyle* GetUnmanagedObject()
        {
            return m_pUnmanagedObject;
        }

    };


    public class CPageParagraphListStyle : ParagraphListStyleBase
    {
        /// <summary>
        /// This is the class's only constructor and it is internal, so list styles are built from
        /// existing native objects rather than created by callers outside the assembly.
        /// </summary>
        internal unsafe CPageParagraphListStyle(IDRS.CPageParagraphListStyle* objUnmanaged) : base(objUnmanaged)
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    };


    public partial class PageStyleBase : IDisposable
    {
        internal unsafe IDRS.CPageStyle* m_pUnmanagedObject;

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseUnmanagedObject();
            }
            else
            {
                ReleaseUnmanagedObject();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    };


    public class CPageStyle : PageStyleBase
    {
        /// <summary>
        /// Private list of paragraph list styles; nothing in this class's Dispose touches it.
        /// </summary>
        private IPageElementList<CPageParagraphListStyle> m_xParagraphListStylesManaged;

        /// <summary>
        /// The only constructor here is internal and adopts an existing native style.
        /// </summary>
        internal unsafe CPageStyle(IDRS.CPageStyle* objUnmanaged) : base(objUnmanaged)
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    };


    public partial class PageContentBase : IDisposable
    {
        /// <summary>
        /// Native page content typed as CPageContent2; GetUnmanagedObject below returns it
        /// unchanged.
        /// </summary>
        internal unsafe IDRS.CPageContent2* m_pUnmanagedObject;

        internal unsafe IDRS.CPageContent2* GetUnmanagedObject()
        {
            return m_pUnmanagedObject;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseUnmanagedObject();
            }
            else
            {
                ReleaseUnmanagedObject();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    };


    /// <summary>
    /// Adds the managed CustomData array on top of the native content; as in the other WithData
    /// classes, disposal forwards the flag to the base.
    /// </summary>
    public class PageContentWithData : PageContentBase
    {
        public byte[] CustomData { get; set; }

        public unsafe PageContentWithData(IDRS.CPageContent2* objUnmanaged) : base(objUnmanaged)
        {
        }

        public PageContentWithData()
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    };

}
