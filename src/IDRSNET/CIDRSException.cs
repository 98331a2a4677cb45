using System;

namespace IDRSNET
{
    /// <summary>
    /// Thrown when the engine or a wrapper refuses a call; the message names the error code and
    /// the source place that raised it.
    /// </summary>
    public class CIDRSException : Exception
    {
        public CIDRSException(string strFile, int iLine, ErrorCode evErrorCode)
            : base(string.Format("IDRS error {0} ({1}:{2})", evErrorCode, strFile, iLine))
        {
        }
    }
}
