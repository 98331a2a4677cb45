namespace IDRSNET
{
    /// <summary>
    /// Turns the engine's zero-terminated strings into managed strings: wide ones are UTF-16,
    /// narrow ones UTF-8.
    /// </summary>
    internal static unsafe class ConversionUtils
    {
        internal static string ConvertIdrsCWstrToString(char* pstrValue)
        {
            return new string(pstrValue);
        }

        internal static string ConvertIdrsCstrToString(sbyte* pstrValue)
        {
            return new string(pstrValue);
        }
    }
}
