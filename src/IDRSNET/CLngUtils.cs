/*
 * Owns a native IDRS.CLngUtils pointer and frees it through IDRS.NativeHeap.Release when disposed.
 * It also converts the managed Language enum to the native IDRS_LANGUAGE.
 */
using System;
using System.Runtime.InteropServices;
using IDRS;
using IDRSNET;

namespace IDRSNET
{
    public partial class CLngUtils : IDisposable
    {
        private unsafe IDRS.CLngUtils* m_pLngUtils;
        private unsafe void DisposeCLngUtils()
        {
            IDRS.NativeHeap.Release(ref m_pLngUtils);
        }
        private void DisposeUnmanagedResources()
        {
            DisposeCLngUtils();
        }
        /// <summary>
        /// This is a plain numeric cast: the integer value passes through unchanged and is not
        /// checked against the defined IDRS_LANGUAGE members.
        /// </summary>
        private static IDRS_LANGUAGE ConvertToIdrsLanguage(Language lLng)
        {
            return (IDRS_LANGUAGE)lLng;
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeCLngUtils();
            }
            else
            {
                DisposeCLngUtils();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
