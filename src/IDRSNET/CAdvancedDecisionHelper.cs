namespace IDRSNET
{
    /// <summary>
    /// The native bridge of a recognizer's advanced decisions, only pointed at.
    /// </summary>
    internal struct CAdvancedDecisionHelper
    {
    }
}
