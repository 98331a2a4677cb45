/*
 * PerspectiveCorners holds the four corner points of a quadrilateral. CPerspective owns a native
 * IDRS.CPerspective pointer and releases it through IDRS.NativeHeap.Release on disposal.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using IDRS;
using IDRSNET;

namespace IDRSNET
{
    /// <summary>
    /// A plain holder with no checks: corners may be set in any order and to any values. Unset
    /// corners stay at Point.Empty, which is (0, 0).
    /// </summary>
    public class PerspectiveCorners
    {
        private Point m_ptTopLeft;
        private Point m_ptTopRight;
        private Point m_ptBottomLeft;
        private Point m_ptBottomRight;
        /// <summary>
        /// Point is a struct, so the getter returns a copy. To change a corner, assign a whole new
        /// Point rather than setting X or Y on the result.
        /// </summary>
        public Point TopLeft
        {
            get
            {
                return m_ptTopLeft;
            }
            set
            {
                m_ptTopLeft = value;
            }
        }
        public Point TopRight
        {
            get
            {
                return m_ptTopRight;
            }
            set
            {
                m_ptTopRight = value;
            }
        }
        public Point BottomLeft
        {
            get
            {
                return m_ptBottomLeft;
            }
            set
            {
                m_ptBottomLeft = value;
            }
        }
        public Point BottomRight
        {
            get
            {
                return m_ptBottomRight;
            }
            set
            {
                m_ptBottomRight = value;
            }
        }
    }
    public partial class CPerspective : IDisposable
    {
        internal unsafe IDRS.CPerspective* m_pUnmanagedObject;
        private unsafe void DisposeCPerspective()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanagedObject);
        }
        private void DisposeUnmanagedResources()
        {
            DisposeCPerspective();
        }
        /// <summary>
        /// The same release runs whichever way disposing is set.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeCPerspective();
            }
            else
            {
                DisposeCPerspective();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
