#region

using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Types;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

#endregion
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision
{
    /// <summary>
    /// To set a frame for a panoramic capture operation of the image grabber device.
    /// </summary>
    public class CaptureParameterFrame : ICaptureParameterFrame
    {
        /// <summary>
        /// List of supported frame types.
        /// </summary>
        private readonly IEnumerable<FrameType> supportedFrameTypes;

        /// <summary>
        /// Minimum azimuth which an be set for the frame.
        /// </summary>
        private readonly double minimumAzimuth;

        /// <summary>
        /// Maximum azimuth which an be set for the frame.
        /// </summary>
        private readonly double maximumAzimuth;

        /// <summary>
        /// Frame to be used for panoramic capture.
        /// </summary>
        private IFrame frame;

        /// <summary>
        /// To set a frame for a panoramic capture operation of the image grabber device.
        /// </summary>
        /// <param name="supportedFrameTypes">List of supported frame types.</param>
        /// <param name="min">Minimum azimuth which an be set for the frame.</param>
        /// <param name="max">Maximum azimuth which an be set for the frame.</param>
        public CaptureParameterFrame(IEnumerable<FrameType> supportedFrameTypes, double min, double max)
        {
            // The list is kept by reference and not copied, so a lazy or changeable sequence is
            // evaluated again on every lookup.
            this.supportedFrameTypes = supportedFrameTypes;
            this.minimumAzimuth = min;
            this.maximumAzimuth = max;
        }

        /// <summary>
        /// List of supported frame types.
        /// </summary>
        /// <returns>List of supported frame types as an enumerable.</returns>
        public IEnumerable<FrameType> ListAllFrameTypes()
        {
            return supportedFrameTypes;
        }

        /// <summary>
        /// Creates a frame of the type specified.
        /// </summary>
        /// <param name="frameType">Frame type.</param>
        /// <returns>A frame of the specified type.</returns>
        public IFrame CreateFrame(FrameType frameType)
        {
            // The supported list is checked first, so a type the switch knows but this device
            // lacks still gives ArgumentException.
            if (!ListAllFrameTypes().Contains(frameType))
            {
                throw new ArgumentException("Unsupported frame type.");
            }

            // Every frame gets the same azimuth limits, so the limits passed to the constructor
            // bound all frame types alike.
            switch (frameType)
            {
                case FrameType.Rectangular:
                    return new FrameRectangular(minimumAzimuth, maximumAzimuth);
                case FrameType.RectangularComplementary:
                    return new FrameRectangularComplementary(minimumAzimuth, maximumAzimuth);
                case FrameType.Polygonal:
                    return new FramePolygonal(minimumAzimuth, maximumAzimuth);
                case FrameType.Full:
                    return new FrameFull(minimumAzimuth, maximumAzimuth);
                case FrameType.Ring:
                    return new FrameRing(minimumAzimuth, maximumAzimuth);
                case FrameType.Dome:
                    return new FrameDome(minimumAzimuth, maximumAzimuth);
                case FrameType.Planar:
                    return new FramePlanar(minimumAzimuth, maximumAzimuth);
                case FrameType.Area:
                    return new FrameArea(minimumAzimuth, maximumAzimuth);
                // Only reached for a type that the supported list holds but this switch lacks.
                default:
                    throw new ArgumentOutOfRangeException("frameType", frameType, null);
            }
        }

        /// <summary>
        /// Frame to be used for panoramic capture.
        /// </summary>
        public IFrame Frame
        {
            get
            {
                return frame;
            }
            set
            {
                // Unlike CreateFrame, this setter does not check the frame type against the
                // supported list, and null is stored as given.
                frame = value;
            }
        }

        /// <summary>
        /// Returns the type of the capture parameter.
        /// </summary>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.Frame; }
        }
    }
}
