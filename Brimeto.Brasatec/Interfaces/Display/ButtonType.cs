namespace Brimeto.Brasatec.Interfaces.Display
{
    /// <summary>
    /// The buttons of a sensor. No button is named by the drivers yet; the drivers list the
    /// values their sensor has.
    /// </summary>
    public enum ButtonType
    {
    }
}
