namespace Brimeto.Brasatec.Interfaces.Joystick
{
    /// <summary>
    /// The preset directions of a joystick turn.
    /// </summary>
    public enum DirectionPreset
    {
        /// <summary>
        /// Up.
        /// </summary>
        Up,

        /// <summary>
        /// Up and right.
        /// </summary>
        UpRight,

        /// <summary>
        /// Right.
        /// </summary>
        Right,

        /// <summary>
        /// Down and right.
        /// </summary>
        DownRight,

        /// <summary>
        /// Down.
        /// </summary>
        Down,

        /// <summary>
        /// Down and left.
        /// </summary>
        DownLeft,

        /// <summary>
        /// Left.
        /// </summary>
        Left,

        /// <summary>
        /// Up and left.
        /// </summary>
        UpLeft
    }
}
