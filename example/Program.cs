using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using IDRSNET;

// An element list over the caller's own accessor.
var accessor = new ListAccessor();
var list = new IPageElementList<string>(accessor);
list.Add("first");
list.Add("third");
list.Insert(1, "second");
list.RemoveAt(0);
Console.WriteLine("Element list: " + string.Join(", ", list) + " (" + list.Count + " elements)");

// A page of ten lines with two inked bands, its layout and its recognition.
byte[] pixels = { 0, 0, 1, 0, 0, 9, 0, 0, 0, 0, 0, 0, 5, 5, 0, 1, 1, 0, 0, 0 };
using (var recognition = new CPageRecognition())
using (var page = new CPage(new CStdLineReader(pixels, 10, 2), 10, 2))
{
    var progress = new PrintingProgress();
    Console.WriteLine("Layout analysis found " + recognition.AnalyzeLayout(page, RecognitionEngines.Standard) + " zones");
    Console.WriteLine("Recognized " + recognition.RecognizePage(page, RecognitionEngines.Standard, progress, false) + " zones");
}

// PDF output parameters: IHQC parameters are taken only by an IHQC PDF.
using (var pdf = new CPdfOutputParameters())
{
    var ihqc = new CIhqcParameters();
    try
    {
        pdf.IhqcParameters = ihqc;
    }
    catch (CIDRSException error)
    {
        Console.WriteLine("PDF refused the IHQC parameters: " + error.Message);
    }
    pdf.PdfType = CPdfOutputParameters.ePdfType.PDF_IMAGE_TEXT_IHQC;
    pdf.IhqcParameters = ihqc;
    pdf.UseLinearization = true;
    pdf.WritingMode = CPdfOutputParameters.ePdfWritingMode.PDF_WRITE_MODE_STANDARD;
    Console.WriteLine("PDF: " + pdf.PdfType + ", IHQC parameters set: " + (pdf.IhqcParameters == ihqc)
        + ", linearization " + pdf.UseLinearization + ", " + pdf.WritingMode);
    ihqc.Dispose();
}

// TIFF image options.
using (var tiff = new CImageOptionsTiff())
{
    tiff.Compression = CImageOptionsTiff.TiffCompression.FAX_G4;
    tiff.RowPerStrip = 16;
    Console.WriteLine("TIFF: " + tiff.Compression + ", " + tiff.RowPerStrip + " rows per strip");
}

// An attachment list with one attachment from a stream.
using (var attachment = new CAttachment("notes.txt", CAttachment.AttachmentType.Text, new MemoryStream(Encoding.UTF8.GetBytes("Some notes"))))
using (var attachments = new CAttachmentsList())
{
    attachments.Add(attachment);
    Console.WriteLine("Attachments: " + attachments.Count);
}

// A metadata property list.
using (var properties = new CPdfCustomMetadataPropertyList())
using (var number = new CPdfCustomMetadataProperty("Number", "42"))
{
    properties.Add(number);
    Console.WriteLine("Metadata " + properties.MetadataResourceType + ": " + properties.Count + " property");
}

// A table zone's rows and columns.
using (var table = new CPageZoneTable())
{
    table.RowNumber = 3;
    table.ColumnNumber = 4;
    Console.WriteLine("Table zone: " + table.RowNumber + " rows, " + table.ColumnNumber + " columns");
}

/// <summary>
/// The caller's own store for the element list.
/// </summary>
internal sealed class ListAccessor : IObjPtrAccessor<string>
{
    private readonly List<string> m_xItems = new List<string>();

    public int GetCount() => m_xItems.Count;
    public string GetAt(int iIndex) => m_xItems[iIndex];
    public void SetAt(string value, int iIndex) => m_xItems[iIndex] = value;
    public void InsertAt(int iIndex, string value) => m_xItems.Insert(iIndex, value);
    public void RemoveAt(int iIndex) => m_xItems.RemoveAt(iIndex);
}

/// <summary>
/// Prints the phases and the progress the engine reports.
/// </summary>
internal sealed class PrintingProgress : CProgress
{
    public override void BeginPhase(ProcessPhase ppProcessPhase) => Console.WriteLine("  begin " + ppProcessPhase);
    public override void EndPhase(ProcessPhase ppProcessPhase) => Console.WriteLine("  end " + ppProcessPhase);
    public override void ReportPercent(int iComplete) => Console.Write(iComplete == 100 ? "  100%\n" : "  " + iComplete + "%");
    public override bool GetAbortFlag() => false;
}
