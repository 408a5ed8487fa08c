namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper
{
    /// <summary>
    /// The order must match the native enum, because the values are implicit ordinals.
    /// </summary>
    public enum PointFormatTypeProxy
    {
        PointFormat_CartesianCoordinates, /*!< \brief Cartesian Coordiante (3 Coordinates for x, y and z) */
        PointFormat_CartesianCoordinatesAndLuminance, /*!< \brief Cartesian Coordiante (3 Coordinates for x, y and z) and Luminance */
        PointFormat_CartesianCoordinatesLuminanceRGB, /*!< \brief Cartesian Coordiante (3 Coordinates for x, y and z) and Luminance and RGB */
    };
}
