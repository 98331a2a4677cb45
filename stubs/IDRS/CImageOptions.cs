// Stand-in for the native engine library that IDRSNET wraps: image options. The TIFF, PDF and
// custom options start with the common options.
namespace IDRS
{
    public struct CImageOptions { }

    public struct CImageOptionsTiff
    {
        public enum IDRS_IMAGE_FILE_FORMAT_TIFF
        {
            CCITT4,
            PACKBITS,
            TIFF_JPEG,
            FAX_G4
        }

        public CImageOptions m_objBase;
        private IDRS_IMAGE_FILE_FORMAT_TIFF m_eCompression;
        private int m_iAppendToExistingFile;
        private uint m_uiRowPerStrip;

        public IDRS_IMAGE_FILE_FORMAT_TIFF GetCompression()
        {
            return m_eCompression;
        }

        public void SetCompression(IDRS_IMAGE_FILE_FORMAT_TIFF eCompression)
        {
            m_eCompression = eCompression;
        }

        public int GetAppendToExistingFile()
        {
            return m_iAppendToExistingFile;
        }

        public void SetAppendToExistingFile(int iAppendToExistingFile)
        {
            m_iAppendToExistingFile = iAppendToExistingFile;
        }

        public uint GetRowPerStrip()
        {
            return m_uiRowPerStrip;
        }

        public void SetRowPerStrip(uint uiRowPerStrip)
        {
            m_uiRowPerStrip = uiRowPerStrip;
        }
    }

    public struct CImageOptionsPdf
    {
        public CImageOptions m_objBase;
        private int m_iAppendToExistingFile;
        private uint m_uiJpegCompressionQualityFactor;

        public int GetAppendToExistingFile()
        {
            return m_iAppendToExistingFile;
        }

        public void SetAppendToExistingFile(int iAppendToExistingFile)
        {
            m_iAppendToExistingFile = iAppendToExistingFile;
        }

        public uint GetJpegCompressionQualityFactor()
        {
            return m_uiJpegCompressionQualityFactor;
        }

        public void SetJpegCompressionQualityFactor(uint uiJpegCompressionQualityFactor)
        {
            m_uiJpegCompressionQualityFactor = uiJpegCompressionQualityFactor;
        }
    }

    public struct CImageOptionsCustom
    {
        public CImageOptions m_objBase;
        private uint m_uiCustomData;

        public uint GetCustomData()
        {
            return m_uiCustomData;
        }

        public void SetCustomData(uint uiCustomData)
        {
            m_uiCustomData = uiCustomData;
        }
    }
}
