/*
 * Immutable pair of a GPS time and an integer GPS-UTC offset, tagged as a GpsTime observation.
 * Neither value is validated or combined with the other, so callers that want the offset applied
 * do it themselves.
 */
using System;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    public class GpsTimeObservation : Brasatec.Interfaces.Gnss.Positioning.IGpsTimeObservation
    {
        private DateTime m_gpsTime;
        private int m_gpsUtcOffset;

        public Brasatec.Interfaces.Gnss.Positioning.ObservationType ObservationType =>
            Brasatec.Interfaces.Gnss.Positioning.ObservationType.GpsTime;

        public DateTime GpsTime
        {
            get { return m_gpsTime; }
            private set { m_gpsTime = value; }
        }

        public int GpsUtcOffset
        {
            get { return m_gpsUtcOffset; }
            private set { m_gpsUtcOffset = value; }
        }

        /// <summary>
        /// Argument order is time then offset, and both are stored unchanged.
        /// </summary>
        public GpsTimeObservation(DateTime time, int offset)
        {
            GpsTime = time;
            GpsUtcOffset = offset;
        }
    }
}
