namespace IDRSNET
{
    /// <summary>
    /// The recognition engine that a recognition call runs; it mirrors the native choice by position.
    /// </summary>
    public enum RecognitionEngines
    {
        Standard
    }
}
