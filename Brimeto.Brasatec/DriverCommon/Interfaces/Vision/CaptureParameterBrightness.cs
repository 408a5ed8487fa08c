#region

using System;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

#endregion
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision {
    /// <summary>
    /// To set the brightness for an image capture operation of the image grabber device.
    /// </summary>
    public class CaptureParameterBrightness : ICaptureParameterBrightness {

        private int brightness;
        private int minBrightness;
        private int maxBrightness;

        /// <summary>
        /// Sets the properties of the brightness range.
        /// </summary>
        /// <param name="minBrightness">Lowest allowed brightness value.</param>
        /// <param name="maxBrightness">Highest allowed brightness value.</param>
        /// <param name="defaultBrightness">Default brightness setting.</param>
        public CaptureParameterBrightness(int minBrightness, int maxBrightness, int defaultBrightness) {
            // The limits are stored as given, with no check that min is not above max.
            this.MinBrightness = minBrightness;
            this.MaxBrightness = maxBrightness;
            // The default is written to the field directly and skips the range check, so it may
            // lie outside the limits; only later sets through Brightness are checked.
            this.brightness = defaultBrightness;
        }

        /// <summary>
        /// Gets the type of this capture parameter.
        /// </summary>
        public CaptureParameterType Type {
            get { return CaptureParameterType.Brightness; }

        }

        /// <summary>
        /// Gets the minimal brightness setting.
        /// </summary>
        public int MinBrightness {
            get { return minBrightness; }
            private set { minBrightness = value; }
        }

        /// <summary>
        /// Gets the maximal brightness setting.
        /// </summary>
        public int MaxBrightness {
            get { return maxBrightness; }
            private set { maxBrightness = value; }
        }

        /// <summary>
        /// Gets or sets the brightness setting.
        /// </summary>
        public int Brightness {
            get { return brightness; }
            set {
                // Both limits are inclusive, so MinBrightness and MaxBrightness are valid values
                // themselves; a rejected value leaves the old setting in place.
                if (value < MinBrightness) {
                    throw new ArgumentOutOfRangeException("value", "Brightness must not be smaller than min brightness.");
                }
                if (value > MaxBrightness) {
                    throw new ArgumentOutOfRangeException("value", "Brightness must not be greater than max brightness.");
                }
                brightness = value;
            }

        }

    }
}
