/*
 * Immutable wrapper for a single HDSolutionType value, reported under the HDSolutionType
 * observation type.
 */
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    public class HDSolutionTypeObservation : Brasatec.Interfaces.Gnss.Positioning.IHDSolutionTypeObservation
    {
        private Brasatec.Interfaces.Gnss.Positioning.HDSolutionType m_hdSolutionType;

        public Brasatec.Interfaces.Gnss.Positioning.ObservationType ObservationType =>
            Brasatec.Interfaces.Gnss.Positioning.ObservationType.HDSolutionType;

        public Brasatec.Interfaces.Gnss.Positioning.HDSolutionType HDSolutionType
        {
            get { return m_hdSolutionType; }
            private set { m_hdSolutionType = value; }
        }


        /// <summary>
        /// The value is fixed here, and the private setter keeps it from changing after
        /// construction, so observations in a container keep their solution type.
        /// </summary>
        public HDSolutionTypeObservation(Brasatec.Interfaces.Gnss.Positioning.HDSolutionType hdSolutionType)
        {
            HDSolutionType = hdSolutionType;
        }
    }
}
