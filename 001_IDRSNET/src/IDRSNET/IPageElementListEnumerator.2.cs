using System;
using System.Collections.Generic;

namespace IDRSNET
{
    public partial class IPageElementListEnumerator<T> : IEnumerator<T>
    {
        #region Implementation of IEnumerator<T>

        public T Current
        {
            get { return m_objCurrent; }
        }

        #endregion

        public IPageElementListEnumerator(IObjPtrAccessor<T> argAccessor)
        {
            // Starts before the first element, so MoveNext must succeed before Current is read.
            m_iCurrentIndex = -1;
            m_objAccessor = argAccessor;
        }
        public virtual bool MoveNext()
        {
            // The pre-increment makes the first call read index 0. Count is re-read on every call.
            if(m_objAccessor.GetCount() <= ++m_iCurrentIndex)
                return false;
            m_objCurrent = m_objAccessor.GetAt(m_iCurrentIndex);
            return true;
        }

        public virtual void Reset()
        {
            // Current is not cleared and keeps the last element until MoveNext succeeds again.
            m_iCurrentIndex = -1;
        }

        object System.Collections.IEnumerator.Current
        {
            get { return m_objCurrent; }
        }


        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
