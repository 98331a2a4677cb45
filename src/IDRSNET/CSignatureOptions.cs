/*
 * Wraps a native signature-options object. The constructor allocates it on a native heap, and
 * FreeUnmanaged releases it; both Dispose and Destroy lead there.
 */
using System;
using System.Runtime.InteropServices;

namespace IDRSNET
{
	//
	// IDRSSDK wrapper class for CSignatureOptions
	//
	public partial class CSignatureOptions : System.IDisposable
	{
		/// <summary>
		/// Pointer to the native object. The constructor sets it, and FreeUnmanaged passes it by
		/// reference to NativeHeap.Release.
		/// </summary>
		internal unsafe IDRS.CSignatureOptions * m_pUnmanagedSignatureOptions;

		/// <summary>
		/// Creates the native signature options, which this wrapper owns.
		/// </summary>
		public unsafe CSignatureOptions()
		{
			m_pUnmanagedSignatureOptions = IDRS.NativeHeap.New<IDRS.CSignatureOptions>();
		}

		private unsafe void FreeUnmanaged()
		{
			IDRS.NativeHeap.Release(ref m_pUnmanagedSignatureOptions);
		}

		#pragma warning disable 414
		private void Destroy()
		{
			FreeUnmanaged();
		}
		#pragma warning restore 414

		#region IDisposable Members

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] System.Boolean disposing)
		{
			if (disposing)
			{
				FreeUnmanaged();
			}
			else
			{
				FreeUnmanaged();
			}
		}

		public void Dispose()
		{
			// Passing true selects the managed-disposal path before finalization is suppressed.
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
