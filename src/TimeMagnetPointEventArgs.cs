/// <summary>
/// Event data carrying the phase number tied to the point raising the event.
/// </summary>
public struct TimeMagnetPointEventArgs {
	public int relatedPhase;
}
