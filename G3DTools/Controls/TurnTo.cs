namespace G3DTools.Controls
{
    /// <summary>
    /// Direction of an arrow button in the live view.
    /// </summary>
    public enum TurnTo
    {
        Up,
        Right,
        Down,
        Left
    }
}
