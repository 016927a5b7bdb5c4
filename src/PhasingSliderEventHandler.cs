/// <summary>
/// Signature for slider event handlers that receive only the object raising the event.
/// </summary>
public delegate void PhasingSliderEventHandler(object sender);
