/// <summary>
/// Bounds are stored exactly as given, with no ordering or clamping applied.
/// </summary>
public class Range {

    private int min;
    private int max;

    public int GetMin { get { return min; } }
    public int GetMax { get { return max; } }

    /// <summary>
    /// Constructor. Set the range.
    /// </summary>
    /// <param name="_min"></param>
    /// <param name="_max"></param>
    public Range(int _min, int _max)
    {
        //set range
        min = _min;
        max = _max;

    }
}
