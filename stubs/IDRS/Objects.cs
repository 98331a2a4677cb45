// Stand-in for the native engine library that IDRSNET wraps: the native types that the library
// only points at and frees, and the enums it names without naming a member.
namespace IDRS
{
    public struct CExport { }
    public struct CMemoryStream { }
    public struct CMemoryStreamHelperData { }
    public struct CPageColumn { }
    public struct CPageSection2 { }
    public struct CPageParagraphListStyle { }
    public struct CPageStyle { }
    public struct CPageContent2 { }
    public struct CBinarizeOptions { }
    public struct CDitherRemoval { }
    public struct CDocumentOutputLite { }
    public struct CLngUtils { }
    public struct CPageResults { }
    public struct CPersistentPageSet { }
    public struct CPerspective { }
    public struct CPunchHoleRemoval { }
    public struct CQualityAssessment { }
    public struct CRangedPageQueue { }
    public struct CResize { }
    public struct CRotate { }
    public struct CStopwatch { }
    public struct CPageTableCell { }
    public struct CPageParagraph { }
    public struct CPageParagraphsGroup { }
    public struct CPageStyleParagraph { }
    public struct CPageStyleTableCell { }
    public struct CPageTextLine { }
    public struct CIhqcParameters { }
    public struct CEncryptionOptions { }
    public struct CSignatureOptions { }
    public struct CSignatureContent { }
    public struct CDocumentSplitParameters { }
    public struct CDocumentOutput { }
    public struct CFontDataProviderCallbackHelper { }
    public struct CImagePluginHelper { }
    public struct COutputProgressHelper { }

    public enum IDRS_LANGUAGE { }
}
