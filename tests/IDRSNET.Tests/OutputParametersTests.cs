/*
 * Checks that the output-parameter and image-option wrappers keep their settings in their native
 * objects. IHQC parameters are refused with InvalidArgs while the PDF or XPS type is not an IHQC
 * type. Once it is, they are taken by reference, and one CIhqcParameters can serve both outputs.
 * PDF linearization, writing mode and signature options, and TIFF, PDF and custom image options,
 * are read back through the wrapper and, for some, through the native getters.
 */
using IDRS;
using IDRSNET;
using Xunit;

namespace IDRSNET.Tests
{
    public unsafe class OutputParametersTests
    {
        [Fact]
        public void IhqcParameters_AreRefusedUntilTheTypeIsIhqc()
        {
            using var pdf = new IDRSNET.CPdfOutputParameters();
            using var xps = new IDRSNET.CXpsOutputParameters();
            var ihqc = new IDRSNET.CIhqcParameters();

            var pdfError = Assert.Throws<CIDRSException>(() => pdf.IhqcParameters = ihqc);
            Assert.Contains(nameof(ErrorCode.InvalidArgs), pdfError.Message);
            Assert.Null(pdf.IhqcParameters);
            // The refused set leaves the native parameters without IHQC parameters too, not only
            // the wrapper.
            Assert.True(pdf.m_pUnmanagedObject->GetIhqcParameters() == null);
            Assert.Throws<CIDRSException>(() => xps.IhqcParameters = ihqc);
            Assert.Null(xps.IhqcParameters);

            pdf.PdfType = IDRSNET.CPdfOutputParameters.ePdfType.PDF_IMAGE_TEXT_IHQC;
            pdf.IhqcParameters = ihqc;
            Assert.Same(ihqc, pdf.IhqcParameters);
            // The native parameters point at the very block the wrapper owns, not at a copy.
            Assert.True(pdf.m_pUnmanagedObject->GetIhqcParameters() == ihqc.m_pUnmanagedObject);
            xps.XpsType = IDRSNET.CXpsOutputParameters.eXpsType.XPS_IMAGE_TEXT_IHQC;
            xps.IhqcParameters = ihqc;
            Assert.Same(ihqc, xps.IhqcParameters);

            // The pointer is taken before Dispose so that the test can still check afterwards that
            // the block was freed.
            IDRS.CIhqcParameters* p = ihqc.m_pUnmanagedObject;
            ihqc.Dispose();
            Assert.False(NativeHeap.IsLive(p));
        }

        [Fact]
        public void PdfOptions_GoToTheNativeParameters()
        {
            using var pdf = new IDRSNET.CPdfOutputParameters();
            using var signature = new IDRSNET.CSignatureOptions();
            var native = (IDRS.CPdfOutputParameters*)pdf.m_pUnmanagedObject;

            pdf.UseLinearization = true;
            pdf.WritingMode = IDRSNET.CPdfOutputParameters.ePdfWritingMode.PDF_WRITE_MODE_STANDARD;
            // The native side holds the flag as the integer 1.
            Assert.Equal(1, native->GetUseLinearization());
            Assert.True(pdf.UseLinearization);
            Assert.Equal(IDRSNET.CPdfOutputParameters.ePdfWritingMode.PDF_WRITE_MODE_STANDARD, pdf.WritingMode);
            pdf.UseLinearization = false;
            Assert.False(pdf.UseLinearization);

            pdf.AddSignatureOptions(signature);
            Assert.Equal(1, native->GetSignatureOptionsCount());
            Assert.True(native->GetSignatureOptionsAt(0).m_pSignatureOptions == signature.m_pUnmanagedSignatureOptions);
            // The first signature sits at index 0 and is numbered 0.
            Assert.Equal(0u, native->GetSignatureOptionsAt(0).m_uiNumber);
        }

        [Fact]
        public void ImageOptions_AreKeptInTheirNativeOptions()
        {
            using var tiff = new CImageOptionsTiff();
            tiff.Compression = CImageOptionsTiff.TiffCompression.FAX_G4;
            tiff.AppendToExistingFile = true;
            tiff.RowPerStrip = 16;
            Assert.Equal(CImageOptionsTiff.TiffCompression.FAX_G4, tiff.Compression);
            Assert.True(tiff.AppendToExistingFile);
            Assert.Equal(16u, tiff.RowPerStrip);

            using var pdf = new CImageOptionsPdf();
            pdf.AppendToExistingFile = true;
            pdf.JpegCompressionQualityFactor = 85;
            Assert.True(pdf.AppendToExistingFile);
            Assert.Equal(85, pdf.JpegCompressionQualityFactor);
            ((IDRS.CImageOptionsPdf*)pdf.m_objImageOptions)->SetAppendToExistingFile(2);
            Assert.False(pdf.AppendToExistingFile);

            using var custom = new CImageOptionsCustom();
            custom.CustomData = 0xC0FFEE;
            Assert.Equal(0xC0FFEEu, custom.CustomData);
        }
    }
}
