using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The grid residuals of a datum transformation received in RTCM messages.
    /// </summary>
    public interface IDatumRtcmGridResiduals
    {
        /// <summary>
        /// Gets or sets the message number.
        /// </summary>
        int MessageNumber { get; set; }

        /// <summary>
        /// Gets or sets the system ID number.
        /// </summary>
        int SystemIDNumber { get; set; }

        /// <summary>
        /// Gets or sets the horizontal shift indicator.
        /// </summary>
        int HorizontalShiftIndicator { get; set; }

        /// <summary>
        /// Gets or sets the vertical shift indicator.
        /// </summary>
        int VerticalShiftIndicator { get; set; }

        /// <summary>
        /// Gets or sets the grid area lat origin.
        /// </summary>
        double GridAreaLatOrigin { get; set; }

        /// <summary>
        /// Gets or sets the grid area long origin.
        /// </summary>
        double GridAreaLongOrigin { get; set; }

        /// <summary>
        /// Gets or sets the grid area lat spacing.
        /// </summary>
        double GridAreaLatSpacing { get; set; }

        /// <summary>
        /// Gets or sets the grid area long spacing.
        /// </summary>
        double GridAreaLongSpacing { get; set; }

        /// <summary>
        /// Gets or sets the mean lat offset.
        /// </summary>
        double MeanLatOffset { get; set; }

        /// <summary>
        /// Gets or sets the mean long offset.
        /// </summary>
        double MeanLongOffset { get; set; }

        /// <summary>
        /// Gets or sets the mean alt offset.
        /// </summary>
        double MeanAltOffset { get; set; }

        /// <summary>
        /// Gets or sets the lat offsets.
        /// </summary>
        IEnumerable<double> LatOffsets { get; set; }

        /// <summary>
        /// Gets or sets the long offsets.
        /// </summary>
        IEnumerable<double> LongOffsets { get; set; }

        /// <summary>
        /// Gets or sets the alt offsets.
        /// </summary>
        IEnumerable<double> AltOffsets { get; set; }

        /// <summary>
        /// Gets or sets the horizontal interpolation method.
        /// </summary>
        int HorizontalInterpolationMethod { get; set; }

        /// <summary>
        /// Gets or sets the vertical interpolation method.
        /// </summary>
        int VerticalInterpolationMethod { get; set; }

        /// <summary>
        /// Gets or sets the horizontal grid quality indicator.
        /// </summary>
        int HorizontalGridQualityIndicator { get; set; }

        /// <summary>
        /// Gets or sets the vertical grid quality indicator.
        /// </summary>
        int VerticalGridQualityIndicator { get; set; }

        /// <summary>
        /// Gets or sets the modified julian date.
        /// </summary>
        int ModifiedJulianDate { get; set; }
    }
}
