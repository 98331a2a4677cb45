namespace IDRSNET
{
    /// <summary>
    /// A queue of pages.
    /// </summary>
    public interface IPageQueue
    {
    }
}
