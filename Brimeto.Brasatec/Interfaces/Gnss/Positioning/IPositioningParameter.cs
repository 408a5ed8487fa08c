namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// A parameter of the positioning.
    /// </summary>
    public interface IPositioningParameter
    {
        /// <summary>
        /// Gets the type.
        /// </summary>
        PositioningParameterType Type { get; }
    }
}
