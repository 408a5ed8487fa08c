// Stand-in for the image geometry of the outside spatial image library, written for G3DTools: a
// pinhole camera with symmetric radial distortion, placed on the telescope, which is placed on the
// instrument.
using System;
using Brimeto.Sil.Interfaces;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Sil.SpatialImageProvider
{
    /// <summary>
    /// Frames: the instrument (X right, Y ahead at horizontal angle 0, Z up), the telescope and the
    /// camera, each of these looking along its +Y with +X right and +Z up; image columns run along
    /// +X and rows along -Z. A pose gives a frame's origin in its parent frame (metres) and its
    /// rotations about X, then Y, then Z (radians, right-handed): a telescope at horizontal angle Ha
    /// and zenith angle Va has rotation X = π/2 - Va and rotation Z = -Ha. The distortion
    /// coefficients apply to the squared radius in principal distance units; the asymmetric terms,
    /// the lens type and the angular magnification are not used.
    /// </summary>
    internal class SpatialImage : ISpatialImage
    {
        private readonly double _principalDistance;
        private readonly double _principalColumn;
        private readonly double _principalRow;
        // The delivered image's part of the sensor, in sensor pixels.
        private readonly double _left;
        private readonly double _top;
        private readonly double _width;
        private readonly double _height;
        private readonly double[] _radial;
        private readonly Pose _camera;
        private readonly Pose _telescope;
        private readonly Pose _edm;

        public SpatialImage(
            IImagePropertyIntrinsic intrinsic,
            IImagePropertyExtrinsicCameraRelativeToTelescope cameraToTelescope,
            IImagePropertyIntrinsicDistortion distortion,
            IImagePropertyExtrinsicTelescopeRelativeToInstrument telescopeToInstrument,
            IImagePropertyIntrinsicImage intrinsicImage,
            IImagePropertyExtrinsicEdmRelativeToTelescope edmToTelescope)
        {
            _principalDistance = intrinsic.PrincipalDistanceInPixel;
            _principalColumn = intrinsic.PrincipalPointColumnInPixel;
            _principalRow = intrinsic.PrincipalPointRowInPixel;
            if (intrinsicImage != null)
            {
                _left = intrinsicImage.SourceColumnInPixel;
                _top = intrinsicImage.SourceRowInPixel;
                _width = intrinsicImage.SourceWidthInPixel;
                _height = intrinsicImage.SourceHeightInPixel;
            }
            else
            {
                _width = intrinsic.WidthInPixel;
                _height = intrinsic.HeightInPixel;
            }
            _radial = distortion == null
                ? new double[4]
                : new[] { distortion.Symmetric2, distortion.Symmetric4, distortion.Symmetric6, distortion.Symmetric8 };
            var c = cameraToTelescope;
            _camera = c == null ? new Pose() : new Pose(c.CameraPositionX, c.CameraPositionY, c.CameraPositionZ,
                c.CameraRotationX, c.CameraRotationY, c.CameraRotationZ);
            var t = telescopeToInstrument;
            _telescope = t == null ? new Pose() : new Pose(t.PositionX, t.PositionY, t.PositionZ, t.RotationX, t.RotationY, t.RotationZ);
            var e = edmToTelescope;
            _edm = e == null ? new Pose() : new Pose(e.EdmPositionX, e.EdmPositionY, e.EdmPositionZ,
                e.EdmRotationX, e.EdmRotationY, e.EdmRotationZ);
        }

        public double HorizontalFieldOfViewInRadian()
        {
            return 2 * Math.Atan(_width / 2 / _principalDistance);
        }

        public double VerticalFieldOfViewInRadian()
        {
            return 2 * Math.Atan(_height / 2 / _principalDistance);
        }

        public void GetTelescopeBeam(out double normColumn, out double normRow, double distance)
        {
            Project(_edm.ToParent(new Vector(0, distance, 0)), out normColumn, out normRow);
        }

        public void PointToPixel(double x, double y, double z, out double normColumn, out double normRow)
        {
            Project(_telescope.FromParent(new Vector(x, y, z)), out normColumn, out normRow);
        }

        public void PixelToPoint(double normColumn, double normRow, double distance, out double x, out double y, out double z)
        {
            // The pixel's ray in the camera frame; the distortion is undone by fixed-point iteration.
            var distortedU = (normColumn * _width + _left - _principalColumn) / _principalDistance;
            var distortedV = (normRow * _height + _top - _principalRow) / _principalDistance;
            var u = distortedU;
            var v = distortedV;
            for (var i = 0; i < 20; i++)
            {
                var factor = Distortion(u * u + v * v);
                u = distortedU / factor;
                v = distortedV / factor;
            }

            var origin = _telescope.ToParent(_camera.ToParent(new Vector(0, 0, 0)));
            var direction = (_telescope.ToParent(_camera.ToParent(new Vector(u, 1, -v))) - origin).Unit();

            // The ray's point at the given distance from the instrument's origin: |origin + s d| = distance.
            var b = origin.Dot(direction);
            var s = -b + Math.Sqrt(b * b - origin.Dot(origin) + distance * distance);
            x = origin.X + direction.X * s;
            y = origin.Y + direction.Y * s;
            z = origin.Z + direction.Z * s;
        }

        public void PixelToAngles(double normColumn, double normRow, double distance, out double horizontalAngle, out double verticalAngle)
        {
            PixelToPoint(normColumn, normRow, distance, out var x, out var y, out var z);
            SurveyAngles.PointToAngles(x, y, z, out horizontalAngle, out verticalAngle);
        }

        /// <summary>
        /// Pixel of a point given in the telescope frame.
        /// </summary>
        private void Project(Vector telescopePoint, out double normColumn, out double normRow)
        {
            var p = _camera.FromParent(telescopePoint);
            var u = p.X / p.Y;
            var v = -p.Z / p.Y;
            var factor = Distortion(u * u + v * v);
            normColumn = (_principalColumn + _principalDistance * u * factor - _left) / _width;
            normRow = (_principalRow + _principalDistance * v * factor - _top) / _height;
        }

        private double Distortion(double r2)
        {
            return 1 + r2 * (_radial[0] + r2 * (_radial[1] + r2 * (_radial[2] + r2 * _radial[3])));
        }

        private readonly struct Vector
        {
            public readonly double X;
            public readonly double Y;
            public readonly double Z;

            public Vector(double x, double y, double z)
            {
                X = x;
                Y = y;
                Z = z;
            }

            public static Vector operator +(Vector a, Vector b) => new Vector(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

            public static Vector operator -(Vector a, Vector b) => new Vector(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

            public double Dot(Vector b) => X * b.X + Y * b.Y + Z * b.Z;

            public Vector Unit()
            {
                var length = Math.Sqrt(Dot(this));
                return new Vector(X / length, Y / length, Z / length);
            }

            /// <summary>
            /// Rotated by <paramref name="angle"/> about X (axis 0), Y (1) or Z (2).
            /// </summary>
            public Vector Rotate(int axis, double angle)
            {
                var cos = Math.Cos(angle);
                var sin = Math.Sin(angle);
                switch (axis)
                {
                    case 0: return new Vector(X, Y * cos - Z * sin, Y * sin + Z * cos);
                    case 1: return new Vector(X * cos + Z * sin, Y, -X * sin + Z * cos);
                    default: return new Vector(X * cos - Y * sin, X * sin + Y * cos, Z);
                }
            }
        }

        /// <summary>
        /// A frame's place in its parent frame; the default pose is the parent frame itself.
        /// </summary>
        private readonly struct Pose
        {
            private readonly Vector _origin;
            private readonly double _rotationX;
            private readonly double _rotationY;
            private readonly double _rotationZ;

            public Pose(double x, double y, double z, double rotationX, double rotationY, double rotationZ)
            {
                _origin = new Vector(x, y, z);
                _rotationX = rotationX;
                _rotationY = rotationY;
                _rotationZ = rotationZ;
            }

            public Vector ToParent(Vector v)
            {
                return v.Rotate(0, _rotationX).Rotate(1, _rotationY).Rotate(2, _rotationZ) + _origin;
            }

            public Vector FromParent(Vector v)
            {
                return (v - _origin).Rotate(2, -_rotationZ).Rotate(1, -_rotationY).Rotate(0, -_rotationX);
            }
        }
    }
}
