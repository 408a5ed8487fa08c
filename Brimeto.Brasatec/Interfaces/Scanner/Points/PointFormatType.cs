namespace Brimeto.Brasatec.Interfaces.Scanner.Points
{
    /// <summary>
    /// The format of scanned points.
    /// </summary>
    public enum PointFormatType
    {
        /// <summary>
        /// Cartesian coordinates.
        /// </summary>
        Cartesian3DPoint,

        /// <summary>
        /// Cartesian coordinates and luminance.
        /// </summary>
        Cartesian3DPointAndLuminance,

        /// <summary>
        /// Cartesian coordinates, luminance and colour.
        /// </summary>
        Cartesian3DPointLuminanceRgb,

        /// <summary>
        /// Raw points (coordinates and luminance in the mock scanner).
        /// </summary>
        Raw,

        /// <summary>
        /// Concurrent points (coordinates and luminance in the mock scanner).
        /// </summary>
        Concurrent,

        /// <summary>Same as <see cref="Cartesian3DPoint"/>.</summary>
        Original = Cartesian3DPoint
    }
}
