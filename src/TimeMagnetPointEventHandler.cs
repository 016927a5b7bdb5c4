/// <summary>
/// Signature for handlers that receive TimeMagnetPointEventArgs along with the object raising the
/// event.
/// </summary>
public delegate void TimeMagnetPointEventHandler(object sender, TimeMagnetPointEventArgs e);
