// Stand-in for the native engine library that IDRSNET wraps: PDF custom metadata. A resource knows
// its type; a container (a named resource) and a property list start with their resource. A list
// refers to properties that it does not own.
using System.Runtime.CompilerServices;

namespace IDRS
{
    public struct CPdfCustomMetadataResource
    {
        public enum ePdfCustomMetadataResourceType
        {
            Container,
            PropertyList
        }

        public ePdfCustomMetadataResourceType m_eType;

        public ePdfCustomMetadataResourceType GetResourceType()
        {
            return m_eType;
        }
    }

    public unsafe struct CPdfCustomMetadataContainer
    {
        public CPdfCustomMetadataResource m_objBase;
        private sbyte* m_pName;

        public static CPdfCustomMetadataContainer* Create(string strName)
        {
            CPdfCustomMetadataContainer* p = NativeHeap.New<CPdfCustomMetadataContainer>();
            p->m_objBase.m_eType = CPdfCustomMetadataResource.ePdfCustomMetadataResourceType.Container;
            p->m_pName = NativeHeap.NewNarrowString(strName, p);
            return p;
        }

        public sbyte* GetName()
        {
            return m_pName;
        }
    }

    public unsafe struct CPdfCustomMetadataPropertyList
    {
        public CPdfCustomMetadataResource m_objBase;
        private NativeList<nint> m_xProperties;

        public static CPdfCustomMetadataPropertyList* Create()
        {
            CPdfCustomMetadataPropertyList* p = NativeHeap.New<CPdfCustomMetadataPropertyList>();
            p->m_objBase.m_eType = CPdfCustomMetadataResource.ePdfCustomMetadataResourceType.PropertyList;
            return p;
        }

        public void Add(CPdfCustomMetadataProperty* pProperty)
        {
            m_xProperties.Add((nint)pProperty, Unsafe.AsPointer(ref this));
        }

        public uint GetCount()
        {
            return (uint)m_xProperties.Count();
        }

        public void RemoveAt(uint uiIndex)
        {
            m_xProperties.RemoveAt((int)uiIndex);
        }

        public void RemoveAll()
        {
            m_xProperties.Clear();
        }
    }

    public unsafe struct CPdfCustomMetadataProperty
    {
        private char* m_pName;
        private char* m_pValue;

        public static CPdfCustomMetadataProperty* Create(string strName, string strValue)
        {
            CPdfCustomMetadataProperty* p = NativeHeap.New<CPdfCustomMetadataProperty>();
            p->m_pName = NativeHeap.NewString(strName, p);
            p->m_pValue = NativeHeap.NewString(strValue, p);
            return p;
        }
    }
}
