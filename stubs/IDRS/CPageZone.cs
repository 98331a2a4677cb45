// Stand-in for the native engine library that IDRSNET wraps: a page zone, which knows its type.
namespace IDRS
{
    public unsafe struct CPageZone
    {
        public IDRS_ZONE_TYPE m_eZoneType;

        public static CPageZone* Create(IDRS_ZONE_TYPE eZoneType)
        {
            CPageZone* p = NativeHeap.New<CPageZone>();
            p->m_eZoneType = eZoneType;
            return p;
        }
    }
}
