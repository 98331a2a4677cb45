namespace IDRSNET
{
    /// <summary>
    /// A set of pages.
    /// </summary>
    public interface IPageSet
    {
    }
}
