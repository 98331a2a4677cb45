// Stand-in for the native engine library that IDRSNET wraps: document output parameters. PDF and
// XPS parameters start with the common parameters, which hold the IHQC parameters handed to them.
using System.Runtime.CompilerServices;

namespace IDRS
{
    public unsafe struct CDocumentOutputParameters
    {
        private CIhqcParameters* m_pIhqcParameters;

        public CIhqcParameters* GetIhqcParameters()
        {
            return m_pIhqcParameters;
        }

        public void SetIhqcParameters(CIhqcParameters* pIhqcParameters)
        {
            m_pIhqcParameters = pIhqcParameters;
        }
    }

    public unsafe struct CPdfOutputParameters
    {
        public enum ePdfWritingMode
        {
            PDF_WRITE_MODE_AUTO,
            PDF_WRITE_MODE_LEGACY,
            PDF_WRITE_MODE_STANDARD
        }

        /// <summary>
        /// Signature options kept with the number they were added with.
        /// </summary>
        public struct SignatureOptionsEntry
        {
            public CSignatureOptions* m_pSignatureOptions;
            public uint m_uiNumber;
        }

        public CDocumentOutputParameters m_objBase;
        private int m_iPdfType;
        private int m_iUseLinearization;
        private ePdfWritingMode m_eWritingMode;
        private NativeList<SignatureOptionsEntry> m_xSignatureOptions;

        public int GetPdfType()
        {
            return m_iPdfType;
        }

        public void SetPdfType(int iPdfType)
        {
            m_iPdfType = iPdfType;
        }

        public int GetUseLinearization()
        {
            return m_iUseLinearization;
        }

        public void SetUseLinearization(int iUseLinearization)
        {
            m_iUseLinearization = iUseLinearization;
        }

        public ePdfWritingMode GetWritingMode()
        {
            return m_eWritingMode;
        }

        public void SetWritingMode(ePdfWritingMode eWritingMode)
        {
            m_eWritingMode = eWritingMode;
        }

        public void AddSignatureOptions(CSignatureOptions* pSignatureOptions, uint uiNumber)
        {
            m_xSignatureOptions.Add(new SignatureOptionsEntry { m_pSignatureOptions = pSignatureOptions, m_uiNumber = uiNumber }, Unsafe.AsPointer(ref this));
        }

        public int GetSignatureOptionsCount()
        {
            return m_xSignatureOptions.Count();
        }

        public SignatureOptionsEntry GetSignatureOptionsAt(int iIndex)
        {
            return m_xSignatureOptions.GetAt(iIndex);
        }
    }

    public struct CXpsOutputParameters
    {
        public CDocumentOutputParameters m_objBase;
        private int m_iXpsType;

        public int GetXpsType()
        {
            return m_iXpsType;
        }

        public void SetXpsType(int iXpsType)
        {
            m_iXpsType = iXpsType;
        }
    }
}
