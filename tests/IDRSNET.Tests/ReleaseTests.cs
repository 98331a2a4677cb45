/*
 * Tests that disposing a managed wrapper frees the native object under it: each case gets a native
 * pointer, disposes the wrapper, checks through NativeHeap that the pointer is no longer live,
 * then disposes again.
 */
using IDRS;
using IDRSNET;
using Xunit;

namespace IDRSNET.Tests
{
    public unsafe class ReleaseTests
    {
        [Fact]
        public void ColumnMadeOnANativeObject_FreesIt()
        {
            // The test allocates this pointer itself, yet the wrapper's Dispose still frees it.
            IDRS.CPageColumn* p = NativeHeap.New<IDRS.CPageColumn>();
            var column = new PageColumnWithData(p);

            column.Dispose();
            Assert.False(NativeHeap.IsLive(p));
            Assert.True(column.GetUnmanagedObject() == null);
            // The second Dispose must not throw, even though the native object is already freed.
            column.Dispose();
        }

        [Fact]
        public void GraphicShape_SitsOnANativeShapeOfItsTypeAndFreesIt()
        {
            var shape = new IDRSNET.CPageGraphicShape(IDRSNET.CPageGraphicShape.GraphicShapeType.GraphicShapeLine);
            IDRS.CPageGraphicShape* p = shape.GetUnmanagedObject();
            Assert.Equal(IDRS.CPageGraphicShape.GraphicShapeType.GraphicShapeLine, p->m_eShapeType);

            shape.Dispose();
            Assert.False(NativeHeap.IsLive(p));
            shape.Dispose();
        }

        [Fact]
        public void WrapperThatOnlyReleases_FreesItsNativeObjectOnce()
        {
            var rotate = new IDRSNET.CRotate();
            rotate.Dispose();

            IDRS.CRotate* p = NativeHeap.New<IDRS.CRotate>();
            // The pointer is swapped in after construction, and Dispose still frees it and clears
            // the field.
            rotate = new IDRSNET.CRotate { m_pUnmanagedObject = p };
            rotate.Dispose();
            Assert.False(NativeHeap.IsLive(p));
            Assert.True(rotate.m_pUnmanagedObject == null);
            rotate.Dispose();
        }
    }
}
