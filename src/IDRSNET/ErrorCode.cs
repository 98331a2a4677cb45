namespace IDRSNET
{
    /// <summary>
    /// Error codes carried by CIDRSException.
    /// </summary>
    public enum ErrorCode
    {
        Failure,
        InvalidArgs
    }
}
