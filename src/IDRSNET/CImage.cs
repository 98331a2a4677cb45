/*
 * Holds wrappers for native table cells and native text-element alternatives, plus an empty image
 * type. Each handle class keeps one native pointer that it takes in its constructor and frees
 * through IDRS.NativeHeap.Release, from either Dispose or its finalizer. The Base classes add a
 * managed CustomData byte array. Each derived Dispose passes its flag up, so the native release
 * happens in the root handle. CPageTextElementAlternative reads and writes its native alternative
 * through Module1 calls and keeps the wrapper alive with GC.KeepAlive until each call returns.
 */
using System;
using System.Runtime.InteropServices;

namespace IDRSNET
{
    public partial class NativeTableCellHandle : IDisposable
    {
        ~NativeTableCellHandle()
        {
            Dispose(false);
        }

        private void Destroy()
        {
            ReleaseNative();
        }

        /// <summary>
        /// Gives the raw cell pointer without handing over ownership. The wrapper still releases it
        /// on dispose, so callers must not use it after that.
        /// </summary>
        internal unsafe IDRS.CPageTableCell* GetUnmanagedObject()
        {
            return m_pUnmanagedObject;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Destroy();
                return;
            }

            ReleaseNative();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        internal unsafe IDRS.CPageTableCell* m_pUnmanagedObject;

        /// <summary>
        /// Stores the pointer as given. The wrapper releases it on dispose or finalization, so the
        /// caller hands the cell over.
        /// </summary>
        public unsafe NativeTableCellHandle(IDRS.CPageTableCell* objUnmanaged)
        {
            m_pUnmanagedObject = objUnmanaged;
        }

        /// <summary>
        /// Attaches no native cell.
        /// </summary>
        public NativeTableCellHandle()
        {
        }

        private unsafe void ReleaseNative()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanagedObject);
        }
    }

    public class TableCellBase : NativeTableCellHandle
    {
        /// <summary>
        /// These bytes stay on the managed side. Nothing here passes them to the native cell, and
        /// Dispose leaves them untouched.
        /// </summary>
        public byte[] CustomData
        {
            get;
            set;
        }

        public unsafe TableCellBase(IDRS.CPageTableCell* objUnmanaged) : base(objUnmanaged)
        {
        }

        public TableCellBase()
        {
        }

        /// <summary>
        /// Forwards the flag unchanged; this layer holds nothing to release beyond the base
        /// pointer.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
                return;
            }

            base.Dispose(false);
        }
    }

    public class CPageTableCell : TableCellBase
    {
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
                return;
            }

            base.Dispose(false);
        }

        /// <summary>
        /// Managed list of the cell's text lines. Dispose at this level does not clear or dispose
        /// it.
        /// </summary>
        internal IPageElementList<CPageTextLine> m_xTextLinesManaged;
    }

    public partial class NativeTextAlternativeHandle : IDisposable
    {
        ~NativeTextAlternativeHandle()
        {
            Dispose(false);
        }

        private void Destroy()
        {
            ReleaseNative();
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Destroy();
                return;
            }

            ReleaseNative();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        internal unsafe IDRS.CPageTextElementAlternative* m_pUnmanagedObject;

        /// <summary>
        /// Stores the pointer as given; this handle releases it on dispose or finalization.
        /// </summary>
        public unsafe NativeTextAlternativeHandle(IDRS.CPageTextElementAlternative* objUnmanaged)
        {
            m_pUnmanagedObject = objUnmanaged;
        }

        /// <summary>
        /// Attaches no native alternative.
        /// </summary>
        public NativeTextAlternativeHandle()
        {
        }

        private unsafe void ReleaseNative()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanagedObject);
        }
    }

    public class TextAlternativeBase : NativeTextAlternativeHandle
    {
        /// <summary>
        /// Managed-only bytes kept beside the native alternative; Dispose leaves them as they are.
        /// </summary>
        public byte[] CustomData
        {
            get;
            set;
        }

        public unsafe TextAlternativeBase(IDRS.CPageTextElementAlternative* objUnmanaged) : base(objUnmanaged)
        {
        }

        public TextAlternativeBase()
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
                return;
            }

            base.Dispose(false);
        }
    }

    public partial class CPageTextElementAlternative : TextAlternativeBase
    {
        /// <summary>
        /// Wraps an alternative that the engine made; this wrapper then owns it.
        /// </summary>
        public unsafe CPageTextElementAlternative(IDRS.CPageTextElementAlternative* objUnmanaged) : base(objUnmanaged)
        {
        }

        /// <summary>
        /// This layer holds nothing of its own; the handle base frees the native alternative.
        /// </summary>
        private void ReleaseNative()
        {
        }

        private void Destroy()
        {
            ReleaseNative();
        }

        /// <summary>
        /// Reads the native wide string through Module1 and converts it to a managed string.
        /// KeepAlive in the finally block keeps the wrapper reachable until the native call
        /// returns, so the finalizer cannot release the pointer mid-call.
        /// </summary>
        public unsafe string Solution
        {
            get
            {
                string result;
                try
                {
                    result = ConversionUtils.ConvertIdrsCWstrToString(Module1.GetAlternativeSolution(m_pUnmanagedObject));
                }
                finally
                {
                    GC.KeepAlive(this);
                }
                return result;
            }
        }

        public unsafe byte ConfidenceLevel
        {
            get
            {
                byte result;
                try
                {
                    result = Module1.GetAlternativeConfidenceLevel(m_pUnmanagedObject);
                }
                finally
                {
                    GC.KeepAlive(this);
                }
                return result;
            }
            // Writes the byte straight to the native alternative. The byte type bounds the value
            // to 0 through 255, and no other check is made here.
            set
            {
                try
                {
                    Module1.SetAlternativeConfidenceLevel(m_pUnmanagedObject, value);
                }
                finally
                {
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// The finally blocks make the base release run even if this layer's cleanup throws. Both
        /// branches end in the handle's ReleaseNative.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destroy();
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
                    ReleaseNative();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// An image, named only as the type that an external image zone caches.
    /// </summary>
    public class CImage
    {
    }
}
