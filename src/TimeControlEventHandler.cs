/// <summary>
/// Signature for handlers that receive TimeControlEventArgs along with the object raising the
/// event.
/// </summary>
public delegate void TimeControlEventHandler(object sender, TimeControlEventArgs e);
