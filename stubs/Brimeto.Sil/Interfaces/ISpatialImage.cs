// Stand-in for Brimeto.Sil.Interfaces.ISpatialImage of the outside spatial image library: the
// geometry of one camera image. Only the members G3DTools calls are here.
namespace Brimeto.Sil.Interfaces
{
    /// <summary>
    /// Geometry of one camera image. Pixels are given as normalized column and row (0 to 1 across
    /// the delivered image, from the top left); points are in the instrument frame (X right, Y ahead
    /// at horizontal angle 0, Z up; metres); angles are in radians, the vertical one from the zenith.
    /// </summary>
    public interface ISpatialImage
    {
        double HorizontalFieldOfViewInRadian();

        double VerticalFieldOfViewInRadian();

        /// <summary>
        /// Where the distance meter's beam, at <paramref name="distance"/> along it, falls in the image.
        /// </summary>
        void GetTelescopeBeam(out double normColumn, out double normRow, double distance);

        void PointToPixel(double x, double y, double z, out double normColumn, out double normRow);

        /// <summary>
        /// The point seen at the pixel, <paramref name="distance"/> away from the instrument.
        /// </summary>
        void PixelToPoint(double normColumn, double normRow, double distance, out double x, out double y, out double z);

        /// <summary>
        /// The instrument's angles to the point seen at the pixel, <paramref name="distance"/> away.
        /// </summary>
        void PixelToAngles(double normColumn, double normRow, double distance, out double horizontalAngle, out double verticalAngle);
    }
}
