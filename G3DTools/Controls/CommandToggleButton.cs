using System.Windows.Controls.Primitives;

namespace G3DTools.Controls
{
    /// <summary>
    /// Toggle button of the live view settings; a click on it counts as the user's choice.
    /// </summary>
    public class CommandToggleButton : ToggleButton
    {
    }
}
