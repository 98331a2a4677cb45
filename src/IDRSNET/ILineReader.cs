namespace IDRSNET
{
    /// <summary>
    /// Gives an image line by line: GetLine returns ui32Bytes bytes of line ui32Line.
    /// </summary>
    public interface ILineReader
    {
        byte[] GetLine(uint ui32Line, uint ui32Bytes);
    }
}
