/*
 * Wraps one solution type value as a positioning observation whose reported observation type is
 * fixed, so consumers can tell it apart from other observations by that tag.
 */
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// SolutionTypeObservation driver implementation
    /// </summary>
    public class SolutionTypeObservation : Brimeto.Brasatec.Interfaces.Gnss.Positioning.ISolutionTypeObservation
    {
        /// <summary>
        /// Creates a new <see cref="SolutionTypeObservation"/> 
        /// </summary>
        /// <param name="solutionType">Solution Type</param>
        public SolutionTypeObservation(Brimeto.Brasatec.Interfaces.Gnss.Positioning.SolutionType solutionType)
        {
            // The value is assigned only here, and the private setter keeps it unchanged after
            // construction.
            this.SolutionType = solutionType;
        }

        /// <inheritdoc/>
        public Brimeto.Brasatec.Interfaces.Gnss.Positioning.ObservationType ObservationType
        {
            // The same for every instance, whatever solution type is wrapped.
            get { return Brimeto.Brasatec.Interfaces.Gnss.Positioning.ObservationType.SolutionType; }
        }

        /// <inheritdoc/>
        public Brimeto.Brasatec.Interfaces.Gnss.Positioning.SolutionType SolutionType { get; private set; }
    }
}
