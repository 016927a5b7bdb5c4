/// <summary>
/// Animation target. This defines how a tween animation behaves.
/// </summary>
public enum AnimationTarget
{
    /// <summary>
    /// From position x.
    /// </summary>
    FromPositionX,
    /// <summary>
    /// Position x to.
    /// </summary>
    PositionXTo,
    /// <summary>
    /// Position x to abs.
    /// </summary>
    PositionXToAbs,
    /// <summary>
    /// From position y.
    /// </summary>
    FromPositionY,
    /// <summary>
    /// Position y to.
    /// </summary>
    PositionYTo,
    /// <summary>
    /// Position y to abs.
    /// </summary>
    PositionYToAbs,
    /// <summary>
    /// From a starting alpha to an end alpha.
    /// </summary>
    SpriteAlphaFromTo,
    /// <summary>
    /// To height.
    /// </summary>
    ToHeight,
    /// <summary>
    /// To width.
    /// </summary>
    ToWidth,
    /// <summary>
    /// To position x rel.
    /// </summary>
    ToPositionXRel,
    /// <summary>
    /// To position y rel.
    /// </summary>
    ToPositionYRel,
    /// <summary>
    /// To scale.
    /// </summary>
    ToScale,
    /// <summary>
    /// Rotate the x.
    /// </summary>
    RotateX,
    /// <summary>
    /// Rotate the y.
    /// </summary>
    RotateY,
    /// <summary>
    /// Rotate the z.
    /// </summary>
    RotateZ,

}
