// Stand-in for the native engine library that IDRSNET wraps: a graphic shape, which knows its type.
namespace IDRS
{
    public unsafe struct CPageGraphicShape
    {
        public enum GraphicShapeType
        {
            GraphicShapeLine
        }

        public GraphicShapeType m_eShapeType;

        public static CPageGraphicShape* Create(GraphicShapeType eShapeType)
        {
            CPageGraphicShape* p = NativeHeap.New<CPageGraphicShape>();
            p->m_eShapeType = eShapeType;
            return p;
        }
    }
}
