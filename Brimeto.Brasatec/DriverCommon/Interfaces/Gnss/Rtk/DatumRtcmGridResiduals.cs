/*
 * Mutable holder for datum grid residuals as carried in an RTCM message: grid origin and spacing,
 * mean offsets, per-node offset sequences, interpolation methods, quality indicators and a
 * Modified Julian Date. Each property reads and writes its own backing field with no check or
 * conversion. Units, ranges and consistency between fields therefore depend entirely on whoever
 * fills the object.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    public class DatumRtcmGridResiduals : IDatumRtcmGridResiduals
    {
        /// <summary>
        /// The message and system identifiers and the shift indicators are plain ints, with no
        /// check against any set of allowed values.
        /// </summary>
        private int _messageNumber;
        private int _systemIDNumber;
        private int _horizontalShiftIndicator;
        private int _verticalShiftIndicator;

        /// <summary>
        /// Grid origin and node spacing, stored without any unit conversion.
        /// </summary>
        private double _gridAreaLatOrigin;
        private double _gridAreaLongOrigin;
        private double _gridAreaLatSpacing;
        private double _gridAreaLongSpacing;

        /// <summary>
        /// The mean offsets are held apart from the per-node sequences below, and nothing here
        /// links the two.
        /// </summary>
        private double _meanLatOffset;
        private double _meanLongOffset;
        private double _meanAltOffset;

        /// <summary>
        /// These stay null until set. The setter keeps the reference it receives, so a lazy
        /// sequence is re-run on each enumeration, and no length is checked against the grid size.
        /// </summary>
        private IEnumerable<double> _latOffsets;
        private IEnumerable<double> _longOffsets;
        private IEnumerable<double> _altOffsets;

        /// <summary>
        /// The interpolation methods and quality indicators are opaque ints, and this class gives
        /// them no meaning.
        /// </summary>
        private int _horizontalInterpolationMethod;
        private int _verticalInterpolationMethod;

        private int _horizontalGridQualityIndicator;
        private int _verticalGridQualityIndicator;
        /// <summary>
        /// Because this is an int, only a whole day count can be held, with no fraction of a day.
        /// </summary>
        private int _modifiedJulianDate;

        public int MessageNumber { get => _messageNumber; set => _messageNumber = value; }
        public int SystemIDNumber { get => _systemIDNumber; set => _systemIDNumber = value; }
        public int HorizontalShiftIndicator { get => _horizontalShiftIndicator; set => _horizontalShiftIndicator = value; }
        public int VerticalShiftIndicator { get => _verticalShiftIndicator; set => _verticalShiftIndicator = value; }
        public double GridAreaLatOrigin { get => _gridAreaLatOrigin; set => _gridAreaLatOrigin = value; }
        public double GridAreaLongOrigin { get => _gridAreaLongOrigin; set => _gridAreaLongOrigin = value; }
        public double GridAreaLatSpacing { get => _gridAreaLatSpacing; set => _gridAreaLatSpacing = value; }
        public double GridAreaLongSpacing { get => _gridAreaLongSpacing; set => _gridAreaLongSpacing = value; }
        public double MeanLatOffset { get => _meanLatOffset; set => _meanLatOffset = value; }
        public double MeanLongOffset { get => _meanLongOffset; set => _meanLongOffset = value; }
        public double MeanAltOffset { get => _meanAltOffset; set => _meanAltOffset = value; }
        public IEnumerable<double> LatOffsets { get => _latOffsets; set => _latOffsets = value; }
        public IEnumerable<double> LongOffsets { get => _longOffsets; set => _longOffsets = value; }
        public IEnumerable<double> AltOffsets { get => _altOffsets; set => _altOffsets = value; }

        public int HorizontalInterpolationMethod { get => _horizontalInterpolationMethod; set => _horizontalInterpolationMethod = value; }
        public int VerticalInterpolationMethod { get => _verticalInterpolationMethod; set => _verticalInterpolationMethod = value; }
        public int HorizontalGridQualityIndicator { get => _horizontalGridQualityIndicator; set => _horizontalGridQualityIndicator = value; }
        public int VerticalGridQualityIndicator { get => _verticalGridQualityIndicator; set => _verticalGridQualityIndicator = value; }
        public int ModifiedJulianDate { get => _modifiedJulianDate; set => _modifiedJulianDate = value; }
    }
}
