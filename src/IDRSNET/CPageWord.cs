namespace IDRSNET
{
    /// <summary>
    /// A word of a text line, named only as the type of a line's words.
    /// </summary>
    public class CPageWord
    {
    }
}
