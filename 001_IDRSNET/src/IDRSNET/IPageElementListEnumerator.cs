using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace IDRSNET
{
	public partial class IPageElementListEnumerator<T> : IEnumerator<T>
	{
		public T Current
		{
			get
			{
				return m_objCurrent;
			}
		}
		object IEnumerator.Current
		{
			get
			{
				return m_objCurrent;
			}
		}
		public IPageElementListEnumerator(IObjPtrAccessor<T> argAccessor)
		{
			// Starts at -1 so the first MoveNext lands on element 0.
			m_iCurrentIndex = -1;
			m_objAccessor = argAccessor;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool MoveNext()
		{
			int num = m_iCurrentIndex + 1;
			m_iCurrentIndex = num;
			// Count is re-read on every call, so a list that changes mid-walk moves the stop
			// point.
			if (num >= m_objAccessor.GetCount())
			{
				return false;
			}
			m_objCurrent = m_objAccessor.GetAt(m_iCurrentIndex);
			return true;
		}
		public virtual void Reset()
		{
			m_iCurrentIndex = -1;
		}
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}
		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
