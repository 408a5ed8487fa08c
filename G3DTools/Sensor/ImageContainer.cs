/*
 * Wraps one captured image with the spatial model built from its calibration properties, and
 * converts between normalized image positions (0 to 1 across columns and rows) and 3D points or
 * survey angles. Create reads the intrinsic, distortion, extrinsic, camera-spec and flip
 * properties, has SpatialImageFactory build the model, and passes it to the private constructor.
 * The constructor fixes a working distance, projects the image center and four corners to 3D at
 * that distance, and derives the half-diagonal field of view. IsOutside uses these to test whether
 * points or another image fall outside this image's view cone. When the image is flipped, each
 * conversion mirrors both coordinates.
 */
using System;

using Brimeto.Sil.Interfaces;
using Brimeto.Sil.SpatialImageProvider;

using Brimeto.Brasatec.Interfaces.Utilities.Point;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace G3DTools.Sensor
{
    public class ImageContainer
    {
        /// <summary>
        /// Working distance used when none is given, and the fixed distance for the two-argument
        /// PixelToAngles.
        /// </summary>
        private const double DefaultDistance = 100.0;

        /// <summary>
        /// Center and corners are projected at ImageSlopeDistance once, in the constructor; the
        /// corners feed the image-to-image overlap test and the center is the axis for angle
        /// checks.
        /// </summary>
        private readonly Cartesian3DPoint _center;
        private readonly Cartesian3DPoint _topLeft;
        private readonly Cartesian3DPoint _topRight;
        private readonly Cartesian3DPoint _bottomLeft;
        private readonly Cartesian3DPoint _bottomRight;
        /// <summary>
        /// Half of the diagonal field of view in radians, the cone radius used by IsOutside.
        /// </summary>
        private readonly double _diagonalFovHalf;

        private readonly ISpatialImage _spatialImage;

        public IImageCapture CaptureImage { get; private set; }
        /// <summary>
        /// False when the caller passed NaN, in which case ImageSlopeDistance keeps
        /// DefaultDistance.
        /// </summary>
        public bool IsDistanceSet { get; private set; }
        public bool IsImageFlipped { get; private set; }
        public double ImageSlopeDistance { get; private set; } = DefaultDistance;

        /// <summary>
        /// Returns NaN rather than dereferencing a missing spatial model; the value is in radians.
        /// </summary>
        public double HorizontalFieldOfView
        {
            get
            {
                if (_spatialImage == null)
                    return double.NaN;

                return _spatialImage.HorizontalFieldOfViewInRadian();
            }
        }
        public double VerticalFieldOfView
        {
            get
            {
                if (_spatialImage == null)
                    return double.NaN;

                return _spatialImage.VerticalFieldOfViewInRadian();
            }
        }

        /// <summary>
        /// Each calibration property is fetched from CaptureImage on every read, not cached.
        /// </summary>
        public IImagePropertyIntrinsicDistortion LensDistorsion
        {
            get
            {
                return CaptureImage.GetProperty<IImagePropertyIntrinsicDistortion>
                (
                        ImagingPropertyType.Distortion
                );
            }
        }

        public IImagePropertyIntrinsic Principal
        {
            get
            {
                return CaptureImage.GetProperty<IImagePropertyIntrinsic>
                (
                        ImagingPropertyType.Intrinsic
                );
            }
        }

        public IImagePropertyIntrinsicImage IntrinsicImage
        {
            get
            {
                return CaptureImage.GetProperty<IImagePropertyIntrinsicImage>
                (
                        ImagingPropertyType.IntrinsicImage
                );
            }
        }

        public IImagePropertyExtrinsicCameraRelativeToTelescope CameraToTelescope
        {
            get
            {
                return CaptureImage.GetProperty<IImagePropertyExtrinsicCameraRelativeToTelescope>
                (
                        ImagingPropertyType.CameraRelativeToTelescope
                );
            }
        }

        public IImagePropertyExtrinsicTelescopeRelativeToInstrument TelescopeToInstrument
        {
            get
            {
                return CaptureImage.GetProperty<IImagePropertyExtrinsicTelescopeRelativeToInstrument>
                (
                        ImagingPropertyType.TelescopeRelativeToInstrument
                );
            }
        }

        public int Width
        {
            get
            {
                return CaptureImage.GetProperty<IImagePropertyIntrinsic>(ImagingPropertyType.Intrinsic).WidthInPixel;
            }
        }
        public int Height
        {
            get
            {
                return CaptureImage.GetProperty<IImagePropertyIntrinsic>(ImagingPropertyType.Intrinsic).HeightInPixel;
            }
        }
        public double PixelSize
        {
            get
            {
                return CaptureImage.GetProperty<IImagePropertyCameraSpecs>(ImagingPropertyType.CameraSpecs).PixelSize;
            }
        }
        /// <summary>
        /// Local time at which the container was built.
        /// </summary>
        public DateTime CreateDate { get; private set; }

        private ImageContainer(ISpatialImage spatialImage, IImageCapture image, double distance, bool isImageFlipped)
        {
            _spatialImage = spatialImage;
            CaptureImage = image;
            IsImageFlipped = isImageFlipped;

            // NaN means no distance was supplied; ImageSlopeDistance then stays at 100.
            if (!double.IsNaN(distance))
            {
                ImageSlopeDistance = distance;
                IsDistanceSet = true;
            }

            // Must run after _spatialImage and IsImageFlipped are assigned, since PixelToPoint
            // uses both; (0.5, 0.5) is the center, (0, 0) the top left and (1, 1) the bottom
            // right.
            _center = PixelToPoint(0.5, 0.5, ImageSlopeDistance);
            _topLeft = PixelToPoint(0.0, 0.0, ImageSlopeDistance);
            _topRight = PixelToPoint(1.0, 0.0, ImageSlopeDistance);
            _bottomLeft = PixelToPoint(0.0, 1.0, ImageSlopeDistance);
            _bottomRight = PixelToPoint(1.0, 1.0, ImageSlopeDistance);

            // Combines the half-angles as sin²(d/2) = sin²(h/2) + sin²(v/2); for a 60° by 60°
            // view, 0.25 + 0.25 = 0.5, its square root is 0.707, and asin gives 45° as the
            // half-diagonal.
            var h = Math.Pow(Math.Sin(_spatialImage.HorizontalFieldOfViewInRadian() / 2), 2);
            var v = Math.Pow(Math.Sin(_spatialImage.VerticalFieldOfViewInRadian() / 2), 2);
            _diagonalFovHalf = Math.Asin(Math.Sqrt(h + v));

            CreateDate = DateTime.Now;
        }

        public static ImageContainer Create(IImageCapture image, double distance)
        {
            // The seven property objects are passed to the factory in its argument order, which
            // differs from the fetch order here.
            var prop = image.GetProperty<IImagePropertyIntrinsic>(ImagingPropertyType.Intrinsic);
            var prop2 = image.GetProperty<IImagePropertyIntrinsicDistortion>(ImagingPropertyType.Distortion);
            var prop3 = image.GetProperty<IImagePropertyIntrinsicImage>(ImagingPropertyType.IntrinsicImage);
            var prop4 = image.GetProperty<IImagePropertyExtrinsicCameraRelativeToTelescope>(ImagingPropertyType.CameraRelativeToTelescope);
            var prop5 = image.GetProperty<IImagePropertyExtrinsicTelescopeRelativeToInstrument>(ImagingPropertyType.TelescopeRelativeToInstrument);
            var prop6 = image.GetProperty<IImagePropertyExtrinsicEdmRelativeToTelescope>(ImagingPropertyType.EdmRelativeToTelescope);
            var prop7 = image.GetProperty<IImagePropertyCameraSpecs>(ImagingPropertyType.CameraSpecs);

            // The image counts as flipped only when a Flip property exists and is
            // HorizontalAndVertically; a missing property or any other flip type means no flip.
            var isImageFlipped = (image.GetProperty<IImagePropertyFlip>(ImagingPropertyType.Flip) != null) && image.GetProperty<IImagePropertyFlip>(ImagingPropertyType.Flip).FlipType == FlipType.HorizontalAndVertically;

            var spatialImage = SpatialImageFactory.CreateSpatialImage(prop, prop4, prop2, prop5, prop7, prop3, prop6);

            return new ImageContainer(spatialImage, image, distance, isImageFlipped);
        }

        /// <summary>
        /// True only when all four corners of this image lie outside the other's cone and all four
        /// of the other's corners lie outside this one's; a single corner inside either cone makes
        /// the images count as overlapping.
        /// </summary>
        public bool IsOutside(ImageContainer other)
        {
            var others = other.IsOutside(_topLeft) && other.IsOutside(_topRight) &&
                       other.IsOutside(_bottomLeft) && other.IsOutside(_bottomRight);

            var self = IsOutside(other._topLeft) && IsOutside(other._topRight)
                    && IsOutside(other._bottomLeft) && IsOutside(other._bottomRight);
            
            return (others && self);
        }

        private bool IsOutside(double x, double y, double z)
        {
            // Compares the point's angle from the image-center axis with the half-diagonal, so the
            // test region is a circular cone that encloses the rectangular view.
            return IsOutside(CalculateAngleToImageCenter(x, y ,z));
        }

        public bool IsOutside(Cartesian3DPoint point)
        {
            return IsOutside(point.X, point.Y, point.Z);
        }

        /// <summary>
        /// Gives the normalized column and row where the telescope beam at the given distance falls
        /// in the image, mirrored for flipped images; Z is always 0.
        /// </summary>
        public Melvovex.Xyz GetTelescopeBeam(double distance)
        {
            double normColumn;
            double normRow;
            _spatialImage.GetTelescopeBeam(out normColumn, out normRow, distance);

            if (IsImageFlipped)
            {
                FlipPixel(ref normColumn, ref normRow);
            }

            return new Melvovex.Xyz(normColumn, normRow, 0.0);

        }

        /// <summary>
        /// Turns horizontal angle, vertical angle and slope distance into a 3D point, projects it
        /// to a normalized column and row, and mirrors them for flipped images; Z is always 0.
        /// </summary>
        public Melvovex.Xyz AnglesToPixel(Melvovex.TotalStation.AngleDistance angles)
        {
            double x, y, z;
            Brimeto.Sil.Interfaces.SurveyAngles.AnglesToPoint
            (
                angles.Ha,
                angles.Va,
                angles.Sd,
                out x,
                out y,
                out z
            );

            double normColumn;
            double normRow;
            _spatialImage.PointToPixel(x, y, z, out normColumn, out normRow);

            if (IsImageFlipped)
            {
                FlipPixel(ref normColumn, ref normRow);
            }

            return new Melvovex.Xyz(normColumn, normRow, 0.0);
        }

        /// <summary>
        /// Same conversion as the other overload, taking its angles and distance from a
        /// Spherical3DPoint.
        /// </summary>
        public Melvovex.Xyz AnglesToPixel(Spherical3DPoint angles)
        {
            double x, y, z;
            Brimeto.Sil.Interfaces.SurveyAngles.AnglesToPoint
            (
                angles.HorizontalAngle,
                angles.VerticalAngle,
                angles.SlopeDistance,
                out x,
                out y,
                out z
            );

            double normColumn;
            double normRow;
            _spatialImage.PointToPixel(x, y, z, out normColumn, out normRow);

            if (IsImageFlipped)
            {
                FlipPixel(ref normColumn, ref normRow);
            }

            return new Melvovex.Xyz(normColumn, normRow, 0.0);
        }

        /// <summary>
        /// Mirrors the input before projecting, so callers pass coordinates in the same frame the
        /// other conversions return; the point lies along the pixel ray at the given distance.
        /// </summary>
        public Cartesian3DPoint PixelToPoint(double normCol, double normRow, double distance)
        {
            if (IsImageFlipped)
            {
                FlipPixel(ref normCol, ref normRow);
            }

            double x, y, z;
            _spatialImage.PixelToPoint
            (
                normCol,
                normRow,
                distance,
                out x,
                out y,
                out z
            );

            return new Cartesian3DPoint(x, y, z);
        }

        public Spherical3DPoint PixelToAngles(double normCol, double normRow)
        {
            // Uses the constant DefaultDistance, not ImageSlopeDistance, even when a distance was
            // set.
            return PixelToAngles(normCol, normRow, DefaultDistance);
        }

        public Spherical3DPoint PixelToAngles(double normCol, double normRow, double distance)
        {
            if (IsImageFlipped)
            {
                FlipPixel(ref normCol, ref normRow);
            }

            double ha;
            double va;
            _spatialImage.PixelToAngles
            (
                normCol,
                normRow,
                distance,
                out ha,
                out va
            );

            // The slope distance of the result is just the input distance passed through.
            return new Spherical3DPoint(ha, va, distance);
        }


        /// <summary>
        /// A NaN angle compares false here, so a zero-length point, whose angle is NaN, counts as
        /// inside.
        /// </summary>
        private bool IsOutside(double angle)
        {
            return angle > _diagonalFovHalf;
        }

        private double CalculateAngleToImageCenter(double x, double y, double z)
        {
            // The cosine is the dot product with the center vector over the point's length times
            // ImageSlopeDistance, which stands in for the center vector's length.
            return Math.Acos((x * _center.X + y * _center.Y + z * _center.Z) / (Math.Sqrt((x * x + y * y + z * z)) * ImageSlopeDistance));
        }

        /// <summary>
        /// Mirrors both axes in normalized coordinates; (0.2, 0.3) becomes (0.8, 0.7), the center
        /// (0.5, 0.5) stays put, and applying it twice restores the input.
        /// </summary>
        private static void FlipPixel(ref double col, ref double row)
        {
            row = 1.0 - row;
            col = 1.0 - col;
        }
    }
}
