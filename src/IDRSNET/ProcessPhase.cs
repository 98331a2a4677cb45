namespace IDRSNET
{
    /// <summary>
    /// The phases that the engine reports to a CProgress; they mirror the native phases by position.
    /// </summary>
    public enum ProcessPhase
    {
        LayoutAnalysis,
        Recognition
    }
}
