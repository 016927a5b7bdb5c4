/// <summary>
/// Enumerators for two phases (Previous and Next)
/// </summary>
public enum DesiredPhaseLocation
{
    /// <summary>
    /// Previous phase location
    /// </summary>
    Previous,
    /// <summary>
    /// Next phase location
    /// </summary>
    Next
};
