namespace IDRSNET
{
    /// <summary>
    /// Recognition languages; each value equals the native IDRS_LANGUAGE at the same position.
    /// </summary>
    public enum Language
    {
    }
}
