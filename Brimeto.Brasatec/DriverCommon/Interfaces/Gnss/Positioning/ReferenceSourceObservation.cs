/*
 * Immutable record of a reference source: its coordinates, a reference frame and an epoch given as
 * a double, reported under the ReferenceSource observation type.
 */
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    public class ReferenceSourceObservation : Brasatec.Interfaces.Gnss.Positioning.IReferenceSourceObservation

    {
        private Coordinates m_coordinates;
        private ReferenceFrame m_referenceFrame;
        private double m_epoch;

        public Brasatec.Interfaces.Gnss.Positioning.ObservationType ObservationType => Brasatec.Interfaces.Gnss.Positioning.ObservationType.ReferenceSource;

        public Coordinates Coordinates
        {
            get { return m_coordinates; }
            private set { m_coordinates = value; }
        }

        public ReferenceFrame ReferenceFrame
        {
            get { return m_referenceFrame; }
            private set { m_referenceFrame = value; }
        }

        public double Epoch
        {
            get { return m_epoch; }
            private set { m_epoch = value; }
        }

        /// <summary>
        /// All three values are stored exactly as passed, and nothing here converts the coordinates
        /// to the given frame or epoch, so they stay in whatever form the caller supplied.
        /// </summary>
        public ReferenceSourceObservation(Coordinates coordinates, ReferenceFrame referenceFrame,
            double epoch)
        {
            Coordinates = coordinates;
            ReferenceFrame = referenceFrame;
            Epoch = epoch;
        }
    }
}
