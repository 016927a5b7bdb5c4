/// <summary>
/// Signature for handlers that receive PhasingManagerEventArgs along with the object raising the
/// event.
/// </summary>
public delegate void PhasingManagerEventHandler(object sender, PhasingManagerEventArgs e);
