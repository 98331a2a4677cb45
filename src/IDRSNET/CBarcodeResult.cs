namespace IDRSNET
{
    /// <summary>
    /// A barcode result, named only as the type of a barcode zone's results.
    /// </summary>
    public class CBarcodeResult
    {
    }
}
