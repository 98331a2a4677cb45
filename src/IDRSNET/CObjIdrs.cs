namespace IDRSNET
{
    /// <summary>
    /// Common base of the engine's processing objects.
    /// </summary>
    public abstract class CObjIdrs
    {
    }
}
