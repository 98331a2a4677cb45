// Stand-in for the native engine library that IDRSNET wraps: a page zone, which knows its type.
// A table zone is a larger struct that starts with its zone.
namespace IDRS
{
    public enum IDRS_ZONE_TYPE
    {
        IDRS_ZONE_TYPE_TEXT,
        IDRS_ZONE_TYPE_GRAPHIC,
        IDRS_ZONE_TYPE_TABLE,
        IDRS_ZONE_TYPE_BARCODE
    }

    public unsafe struct CPageZone
    {
        public IDRS_ZONE_TYPE m_eZoneType;

        public static CPageZone* Create(IDRS_ZONE_TYPE eZoneType)
        {
            CPageZone* p = eZoneType == IDRS_ZONE_TYPE.IDRS_ZONE_TYPE_TABLE ? (CPageZone*)NativeHeap.New<CPageZoneTable>() : NativeHeap.New<CPageZone>();
            p->m_eZoneType = eZoneType;
            return p;
        }
    }

    public struct CPageZoneTable
    {
        public CPageZone m_objZone;
        private int m_iColumnNumber;
        private int m_iRowNumber;

        public int GetColumnNumber()
        {
            return m_iColumnNumber;
        }

        public void SetColumnNumber(int iColumnNumber)
        {
            m_iColumnNumber = iColumnNumber;
        }

        public int GetRowNumber()
        {
            return m_iRowNumber;
        }

        public void SetRowNumber(int iRowNumber)
        {
            m_iRowNumber = iRowNumber;
        }
    }
}
