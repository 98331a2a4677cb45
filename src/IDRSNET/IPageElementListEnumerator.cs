/*
 * Walks an accessor's elements by index, fetching each one through GetAt only as MoveNext
 * advances, so elements are read lazily and the count is rechecked every step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace IDRSNET
{
	public partial class IPageElementListEnumerator<T> : IEnumerator<T>
	{
		private int m_iCurrentIndex;

		private T m_objCurrent;

		private IObjPtrAccessor<T> m_objAccessor;

		public T Current
		{
			get
			{
				return m_objCurrent;
			}
		}

		public object Current2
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
				return Current2;
			}
		}

		public IPageElementListEnumerator(IObjPtrAccessor<T> argAccessor)
		{
			// Starts before the first element so the first MoveNext lands on index zero.
			m_iCurrentIndex = -1;
			m_objAccessor = argAccessor;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool MoveNext()
		{
			++m_iCurrentIndex;
			// After the end is reached, Current keeps returning the last fetched element.
			if (m_iCurrentIndex >= m_objAccessor.GetCount())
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
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
