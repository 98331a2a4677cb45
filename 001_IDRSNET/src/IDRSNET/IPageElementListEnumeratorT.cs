using System;
using System.Runtime.InteropServices;
using IDRSNET;

namespace IDRSNET
{
    public partial class IPageElementListEnumerator<T> : global::System.Collections.Generic.IEnumerator<T>
    {
        public virtual T Current
        {
            get
            {
                return m_objCurrent;
            }
        }

        object global::System.Collections.IEnumerator.Current
        {
            get
            {
                return (object)m_objCurrent;
            }
        }

        public IPageElementListEnumerator(IObjPtrAccessor<T> argAccessor)
        {
            m_iCurrentIndex = -1;
            m_objAccessor = argAccessor;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool MoveNext()
        {
            // The index is advanced before the bounds check, so it stays past the end after
            // enumeration finishes.
            int t = m_iCurrentIndex + 1;
            m_iCurrentIndex = t;
            // The count is read on every call, so the enumeration follows the accessor's current
            // size.
            if (t >= m_objAccessor.GetCount())
            {
                return false;
            }
            m_objCurrent = m_objAccessor.GetAt(m_iCurrentIndex);
            return true;
        }

        /// <summary>
        /// Only the index is rewound, so Current keeps the last element until MoveNext runs again.
        /// </summary>
        public virtual void Reset()
        {
            this.m_iCurrentIndex = -1;
        }

        /// <summary>
        /// There is nothing to release here, and the accessor is left to its owner.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            global::System.GC.SuppressFinalize((object)this);
        }

    }
}
