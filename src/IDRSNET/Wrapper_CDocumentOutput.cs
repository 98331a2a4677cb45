/*
 * Wraps the native document output together with its parameter, split and progress types. Each
 * wrapper holds raw native pointers and frees them in Dispose(bool) through NativeHeap.Release,
 * and Dispose() then suppresses finalization. The abstract parameters base holds the native
 * pointer that derived parameter classes call into. COutputProgress supplies overridable hooks
 * whose defaults never ask to abort and do nothing when a page begins.
 */
using System;
using System.Runtime.CompilerServices;
using IDRS;
using System.Runtime.InteropServices;

namespace IDRSNET
{
    public abstract partial class CDocumentOutputParameters : IDisposable
    {
        /// <summary>
        /// Native pointer shared by all parameter subclasses; for example, the IhqcParameters
        /// setter calls SetIhqcParameters through it.
        /// </summary>
        internal unsafe IDRS.CDocumentOutputParameters* m_pUnmanagedObject;

        private unsafe void ReleaseUnmanagedObject()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanagedObject);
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

        protected CDocumentOutputParameters()
        {
        }

    }

    public partial class CDocumentSplitParameters : IDisposable
    {
        public enum DocumentSplitType
        {
            DocumentSplitTypeNone,
            DocumentSplitTypeSize,
            DocumentSplitTypeCustom,
        }

        /// <summary>
        /// Managed form of the custom split test; the U1 return marshals the result as a one-byte
        /// bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public delegate bool FuncDocumentSplitCustom(ulong uiDocumentSizeWithoutCurrentPage, ulong uiDocumentSizeWithCurrentPage, ulong uiPageCount);

        /// <summary>
        /// Native-callable form using the cdecl convention; unlike the managed delegate, its page
        /// count is a 32-bit uint.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        public delegate bool DocumentSplitCallback(ulong uiDocumentSizeWithoutCurrentPage, ulong uiDocumentSizeWithCurrentPage, uint uiPageCount);

        internal unsafe IDRS.CDocumentSplitParameters* m_pUnmanagedDocumentSplitParameters;
        /// <summary>
        /// Raw pointer rather than a managed reference, so holding it does not keep any delegate
        /// reachable for the GC.
        /// </summary>
        internal unsafe void* pDocumentSplitCallbackDelegate;

        private unsafe void ReleaseUnmanagedObject()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanagedDocumentSplitParameters);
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


    public class COutputProgress
    {
        [return: MarshalAs(UnmanagedType.U1)]

        public virtual bool GetAbortFlag()
        {
            return false;
        }

        /// <summary>
        /// Hook that receives a page index; the default body does nothing.
        /// </summary>
        public virtual void BeginPageProcess(uint uiPageIndex)
        {
        }
    };


    public partial class CDocumentOutput : CObjIdrs, IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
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

        internal unsafe IDRS.CDocumentOutput* m_pUnmanagedObject;

        internal unsafe CFontDataProviderCallbackHelper* m_pFontDataProviderHelper;

        internal unsafe CImagePluginHelper* m_pobjImagePluginHelper;

        private unsafe COutputProgressHelper* m_pProgressHelper;

        /// <summary>
        /// Releases the native output first, then its font-data, image-plugin and progress helpers,
        /// each through NativeHeap.Release.
        /// </summary>
        private unsafe void ReleaseUnmanagedObject()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanagedObject);
            IDRS.NativeHeap.Release(ref m_pFontDataProviderHelper);
            IDRS.NativeHeap.Release(ref m_pobjImagePluginHelper);
            IDRS.NativeHeap.Release(ref m_pProgressHelper);
        }

    }

}
