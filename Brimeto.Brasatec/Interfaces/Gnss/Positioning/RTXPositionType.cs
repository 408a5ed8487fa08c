namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The RTX position type.
    /// </summary>
    public enum RTXPositionType
    {
        /// <summary>
        /// CenterPoint RTX.
        /// </summary>
        CenterPoint,

        /// <summary>
        /// CenterPoint RTX with fast initialization.
        /// </summary>
        CenterPointFastInit,

        /// <summary>
        /// FieldPoint RTX.
        /// </summary>
        FieldPoint,

        /// <summary>
        /// ViewPoint RTX.
        /// </summary>
        ViewPoint
    }
}
