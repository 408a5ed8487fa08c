using System.Windows.Controls;

namespace G3DTools.Controls
{
    /// <summary>
    /// List box of the networks found.
    /// </summary>
    public class ListBoxEx : ListBox
    {
    }
}
