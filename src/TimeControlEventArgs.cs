/// <summary>
/// Event data naming which phase location, Previous or Next, is wanted.
/// </summary>
public struct TimeControlEventArgs {
	public DesiredPhaseLocation desiredPhaseLocation;
}
