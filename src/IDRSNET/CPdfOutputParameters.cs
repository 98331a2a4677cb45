/*
 * Wraps native PDF output parameters and signature content. CPdfOutputParameters allocates its
 * native parameters on the native heap and stores them in the base class's m_pUnmanagedObject. It
 * then reads and writes the PDF type, linearization, writing mode and signature options through
 * casts to the native PDF type. Setting IhqcParameters depends on the current PdfType, so PdfType
 * must be set to PDF_IMAGE_TEXT_IHQC first. SignatureContentHandle and CSignatureContent each own
 * a native signature-content pointer, and disposing the derived class releases its own pointer
 * before the base one.
 */
using System;
using System.Runtime.InteropServices;
using IDRS;
using IDRSNET;

namespace IDRSNET
{
    public partial class SignatureContentHandle : IDisposable
    {
        /// <summary>
        /// GetUnmanagedObject returns this pointer as it is, and disposal releases it.
        /// </summary>
        internal unsafe IDRS.CSignatureContent* m_pUnmanagedObject;
        private void DisposeUnmanagedResources()
        {
            DisposeSignatureContentHandle();
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeSignatureContentHandle();
            }
            else
            {
                DisposeSignatureContentHandle();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        internal unsafe IDRS.CSignatureContent* GetUnmanagedObject()
        {
            return m_pUnmanagedObject;
        }
        private unsafe void DisposeSignatureContentHandle()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanagedObject);
        }
    }
    public partial class CSignatureContent : SignatureContentHandle
    {
        /// <summary>
        /// This pointer is separate from the base class's m_pUnmanagedObject, and this class
        /// releases it in its own Dispose override.
        /// </summary>
        internal unsafe IDRS.CSignatureContent* m_pUnmanagedCSignatureContent;
        internal IPageElementList<CPageZone> m_xZonesManaged;
        private unsafe void DisposeCSignatureContent()
        {
            IDRS.NativeHeap.Release(ref m_pUnmanagedCSignatureContent);
        }
        public CSignatureContent()
        {
            // Zones start unset, and this constructor creates no native object.
            m_xZonesManaged = null;
        }
        private void DisposeUnmanagedResources()
        {
            DisposeCSignatureContent();
        }
        /// <summary>
        /// Each branch releases this class's pointer inside the try and passes the same disposing
        /// flag to the base in the finally. The base pointer is therefore released even if the
        /// first release throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeCSignatureContent();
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
                    DisposeCSignatureContent();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
    public class CPdfOperation
    {
        /// <summary>
        /// With an internal constructor, only code in this assembly can create instances.
        /// </summary>
        internal CPdfOperation()
        {
        }
    }
    public partial class CPdfOutputParameters : CIhqcEnabledOutputParameters
    {
        /// <summary>
        /// Creates the native PDF parameters; the base holds them as its native parameters.
        /// </summary>
        public unsafe CPdfOutputParameters()
        {
            m_pUnmanagedObject = (IDRS.CDocumentOutputParameters*)IDRS.NativeHeap.New<IDRS.CPdfOutputParameters>();
        }
        public unsafe ePdfType PdfType
        {
            get
            {
                try
                {
                    // The native int is cast straight to ePdfType, so a native value outside 0 to
                    // 3 comes back as an undefined member.
                    return (ePdfType)((IDRS.CPdfOutputParameters*)m_pUnmanagedObject)->GetPdfType();
                }
                finally
                {
                    GC.KeepAlive(this);
                }
            }
            set
            {
                ((IDRS.CPdfOutputParameters*)m_pUnmanagedObject)->SetPdfType((int)value);
                GC.KeepAlive(this);
            }
        }
        public override CIhqcParameters IhqcParameters
        {
            get
            {
                return base.IhqcParameters;
            }
            set
            {
                // The check reads PdfType from the native object. Any other type, such as
                // PDF_TEXT, throws InvalidArgs before the base setter runs.
                if (PdfType != CPdfOutputParameters.ePdfType.PDF_IMAGE_TEXT_IHQC)
                {
                    throw new CIDRSException("", 0, ErrorCode.InvalidArgs);
                }
                base.IhqcParameters = value;
            }
        }
        public void AddSignatureOptions(CSignatureOptions argSignatureOptions)
        {
            // Uses number 0 when the caller gives none.
            AddSignatureOptions(argSignatureOptions, 0u);
        }
        /// <summary>
        /// The native parameters keep the options' native object with the number.
        /// </summary>
        public unsafe void AddSignatureOptions(CSignatureOptions argSignatureOptions, uint uiNumber)
        {
            ((IDRS.CPdfOutputParameters*)m_pUnmanagedObject)->AddSignatureOptions(argSignatureOptions.m_pUnmanagedSignatureOptions, uiNumber);
            GC.KeepAlive(this);
            GC.KeepAlive(argSignatureOptions);
        }
        public unsafe bool UseLinearization
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool useLinearization;
                try
                {
                    // Only a native value of 1 reads as true; 0 or any other value reads as false.
                    useLinearization = Module1.GetUseLinearization((IDRS.CPdfOutputParameters*)m_pUnmanagedObject) == 1;
                }
                finally
                {
                    GC.KeepAlive(this);
                }
                return useLinearization;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Writes 1 for true and 0 for false, which matches the getter's test.
                Module1.SetUseLinearization((IDRS.CPdfOutputParameters*)m_pUnmanagedObject, value ? 1 : 0);
                GC.KeepAlive(this);
            }
        }
        public unsafe ePdfWritingMode WritingMode
        {
            get
            {
                ePdfWritingMode writingMode;
                try
                {
                    // This is a numeric cast between the native and managed enums, and the values
                    // are not checked.
                    writingMode = (ePdfWritingMode)Module1.GetWritingMode((IDRS.CPdfOutputParameters*)m_pUnmanagedObject);
                }
                finally
                {
                    GC.KeepAlive(this);
                }
                return writingMode;
            }
            set
            {
                Module1.SetWritingMode((IDRS.CPdfOutputParameters*)m_pUnmanagedObject, (IDRS.CPdfOutputParameters.ePdfWritingMode)value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The explicit values match the integers passed to the native GetPdfType and SetPdfType.
        /// </summary>
        public enum ePdfType : int
        {
            PDF_IMAGE_TEXT = 0,
            PDF_TEXT = 1,
            PDF_TEXT_IMAGE = 2,
            PDF_IMAGE_TEXT_IHQC = 3
        }
        /// <summary>
        /// The values are explicit integers in declaration order, from 0 to 12.
        /// </summary>
        public enum ePdfVersion : int
        {
            PDF_1_4 = 0,
            PDF_1_4_A1b = 1,
            PDF_1_4_A1a = 2,
            PDF_1_5 = 3,
            PDF_1_6 = 4,
            PDF_1_7 = 5,
            PDF_1_7_A2b = 6,
            PDF_1_7_A2a = 7,
            PDF_1_7_A3b = 8,
            PDF_1_7_A3a = 9,
            PDF_1_7_3 = 10,
            PDF_1_7_5 = 11,
            PDF_1_7_8 = 12
        }
        /// <summary>
        /// The explicit values are what the numeric casts in WritingMode carry across.
        /// </summary>
        public enum ePdfWritingMode : int
        {
            PDF_WRITE_MODE_AUTO = 0,
            PDF_WRITE_MODE_LEGACY = 1,
            PDF_WRITE_MODE_STANDARD = 2
        }
    }
}
