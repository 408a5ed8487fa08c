namespace G3DTools.Controls
{
    /// <summary>
    /// Direction a <see cref="JoystickDrawer"/> pad is drawn for.
    /// </summary>
    public enum JoystickDrawMode
    {
        Up
    }
}
