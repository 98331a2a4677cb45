/*
 * Checks that page element wrappers keep their data in native objects and free them. This covers a
 * table zone's columns and rows, a text alternative's solution and confidence, and each zone class
 * sitting on a native zone of its type. After Dispose the native block is no longer live, the
 * zone's pointer and cached members are cleared, and a second Dispose does no harm.
 */
using IDRS;
using IDRSNET;
using Xunit;

namespace IDRSNET.Tests
{
    public unsafe class PageElementsTests
    {
        [Fact]
        public void TableZone_KeepsColumnsAndRowsInItsNativeTable()
        {
            using var table = new CPageZoneTable();
            table.ColumnNumber = 3;
            table.RowNumber = 7;

            Assert.Equal(3, table.ColumnNumber);
            Assert.Equal(7, table.RowNumber);
            // Casting the zone pointer to CPageZoneTable* works because the native table starts
            // with its zone.
            Assert.Equal(7, ((IDRS.CPageZoneTable*)table.GetUnmanagedObject())->GetRowNumber());
        }

        [Fact]
        public void TextAlternative_GivesItsSolutionAndConfidence()
        {
            IDRS.CPageTextElementAlternative* p = IDRS.CPageTextElementAlternative.Create("Straße 東京", 80);
            var alternative = new IDRSNET.CPageTextElementAlternative(p);

            Assert.Equal("Straße 東京", alternative.Solution);
            Assert.Equal(80, alternative.ConfidenceLevel);
            alternative.ConfidenceLevel = 95;
            Assert.Equal(95, alternative.ConfidenceLevel);

            alternative.Dispose();
            Assert.False(NativeHeap.IsLive(p));
            // A second Dispose must not throw, even though the block is already freed.
            alternative.Dispose();
        }

        [Fact]
        public void EachZoneClass_SitsOnANativeZoneOfItsTypeAndFreesItOnce()
        {
            // The cached lists and image are filled here with accessor-backed values so that the
            // final asserts can show that Dispose clears them.
            var text = new CPageZoneText { m_xPageParagraphs = new IPageElementList<CPageParagraphsGroup>(new ListAccessor<CPageParagraphsGroup>()) };
            var table = new CPageZoneTable { m_xCells = new IPageElementList<CPageTableCell>(new ListAccessor<CPageTableCell>()) };
            var barcode = new CPageZoneBarcode { m_xBarcodeResults = new IPageElementList<CBarcodeResult>(new ListAccessor<CBarcodeResult>()) };
            var image = new CPageZoneGraphicExternalImage { m_objCachedImage = new CImage() };
            // Both graphic classes sit on a zone of the graphic type.
            var zones = new (IDRSNET.CPageZone, IDRS_ZONE_TYPE)[]
            {
                (text, IDRS_ZONE_TYPE.IDRS_ZONE_TYPE_TEXT),
                (table, IDRS_ZONE_TYPE.IDRS_ZONE_TYPE_TABLE),
                (barcode, IDRS_ZONE_TYPE.IDRS_ZONE_TYPE_BARCODE),
                (new CPageZoneGraphic(), IDRS_ZONE_TYPE.IDRS_ZONE_TYPE_GRAPHIC),
                (image, IDRS_ZONE_TYPE.IDRS_ZONE_TYPE_GRAPHIC),
            };

            foreach (var (zone, eType) in zones)
            {
                IDRS.CPageZone* p = zone.GetUnmanagedObject();
                Assert.Equal(eType, p->m_eZoneType);
                zone.Dispose();
                Assert.False(NativeHeap.IsLive(p));
                Assert.True(zone.GetUnmanagedObject() == null);
                zone.Dispose();
            }
            Assert.Null(text.m_xPageParagraphs);
            Assert.Null(table.m_xCells);
            Assert.Null(barcode.m_xBarcodeResults);
            Assert.Null(image.m_objCachedImage);
        }
    }
}
