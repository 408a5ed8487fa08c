using System;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision {
    /// <summary>
    /// To set the Reference Window for brightness.
    /// </summary>
    public class CaptureParameterBrightnessReferenceWindow : ICaptureParameterBrightnessReferenceWindow {

        private double normalizedCenterColumn;
        private double normalizedCenterRow;
        private double normalizedWindowSize;

        /// <summary>
        /// Constructs a new brightness reference window object.
        /// </summary>
        /// <param name="normCol">Column of center of window normalized to [0,1].</param>
        /// <param name="normRow">Row of center of window normalized to [0,1].</param>
        /// <param name="normSize">Horizontal size of window normalized to [0,1].</param>
        public CaptureParameterBrightnessReferenceWindow(double normCol, double normRow, double normSize) {
            // Each value goes through its property, so a value outside [0,1] makes the constructor
            // throw and no object is created.
            this.NormalizedCenterColumn = normCol;
            this.NormalizedCenterRow = normRow;
            this.NormalizedWindowSize = normSize;
        }

        /// <summary>
        /// Gets the type of this capture parameter.
        /// </summary>
        public CaptureParameterType Type {
            get { return CaptureParameterType.BrightnessReferenceWindow; }

        }

        /// <summary>
        /// Sets the column of center of reference window normalized to [0,1].
        /// </summary>
        public double NormalizedCenterColumn {
            get { return normalizedCenterColumn; }
            set {
                // Both ends are allowed, so 0 and 1 are valid; a NaN fails both comparisons and is
                // still accepted.
                if (value < 0 || value > 1) {
                    throw new ArgumentOutOfRangeException("value", "Value must be between 0 and 1.");
                }
                normalizedCenterColumn = value;
            }
        }

        /// <summary>
        /// Sets the row of center of reference window normalized to [0,1].
        /// </summary>
        public double NormalizedCenterRow {
            get { return normalizedCenterRow; }
            set {
                if (value < 0 || value > 1) {
                    throw new ArgumentOutOfRangeException("value", "Value must be between 0 and 1.");
                }
                normalizedCenterRow = value;
            }
        }

        /// <summary>
        /// Sets the horizontal extent of reference window normalized to [0,1].
        /// </summary>
        public double NormalizedWindowSize {
            get { return normalizedWindowSize; }
            // The size is checked only against [0,1], not against the center, so center plus half
            // the size may reach past the image edge.
            set {
                if (value < 0 || value > 1) {
                    throw new ArgumentOutOfRangeException("value", "Value must be between 0 and 1.");
                }
                normalizedWindowSize = value;
            }
        }

    }
}
