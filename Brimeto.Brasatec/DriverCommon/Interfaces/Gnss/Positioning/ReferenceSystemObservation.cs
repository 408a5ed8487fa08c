/*
 * Immutable description of a reference system: frame, tectonic plate, epoch as a double and a
 * global EPSG identifier string, reported under the ReferenceSystem observation type. The two
 * constructors differ only in whether the EPSG identifier is supplied.
 */
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    public class ReferenceSystemObservation : Brasatec.Interfaces.Gnss.Positioning.IReferenceSystemObservation

    {
        private ReferenceFrame m_referenceFrame;
        private TectonicPlate m_tectonicPlate;
        private double m_epoch;
        private string m_globalEpsgId;

        public Brimeto.Brasatec.Interfaces.Gnss.Positioning.ObservationType ObservationType => Brimeto.Brasatec.Interfaces.Gnss.Positioning.ObservationType.ReferenceSystem;

        public ReferenceFrame ReferenceFrame
        {
            get { return m_referenceFrame; }
            private set { m_referenceFrame = value; }
        }

        public TectonicPlate TectonicPlate
        {
            get { return m_tectonicPlate; }
            private set { m_tectonicPlate = value; }
        }
        public double Epoch
        {
            get { return m_epoch; }
            private set { m_epoch = value; }
        }

        public string GlobalEpsgId
        {
            get { return m_globalEpsgId; }
            private set { m_globalEpsgId = value; }
        }

        public ReferenceSystemObservation(ReferenceFrame referenceFrame, TectonicPlate tectonicPlate,
            double epoch)
        {
            ReferenceFrame = referenceFrame;
            TectonicPlate = tectonicPlate;
            // Without an identifier the property is set to an empty string rather than left null,
            // so objects built by this constructor never return null from GlobalEpsgId.
            GlobalEpsgId = "";
            Epoch = epoch;
        }

        public ReferenceSystemObservation(ReferenceFrame referenceFrame, TectonicPlate tectonicPlate,
            double epoch, string globalEpsgId)
        {
            ReferenceFrame = referenceFrame;
            TectonicPlate = tectonicPlate;
            // The identifier is stored as passed, so a null argument stays null here, unlike with
            // the three-argument constructor.
            GlobalEpsgId = globalEpsgId;
            Epoch = epoch;
        }

    }
}
