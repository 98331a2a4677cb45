namespace IDRSNET
{
    /// <summary>
    /// A language that text detection proposes for a page.
    /// </summary>
    public class CIDRSLanguageCandidate
    {
    }
}
