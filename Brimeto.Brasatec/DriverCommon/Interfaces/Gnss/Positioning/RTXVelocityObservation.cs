namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// RTXVelocityObservation driver implementation
    /// </summary>
    public class RTXVelocityObservation : Brimeto.Brasatec.Interfaces.Gnss.Positioning.IRTXVelocityObservation
    {
        /// <summary>
        /// Creates a new <see cref="RTXVelocityObservation"/>
        /// </summary>
        /// <param name="x">X value</param>
        /// <param name="y">Y value</param>
        /// <param name="z">Z value</param>
        public RTXVelocityObservation(double x, double y, double z)
        {
            // The three components are stored exactly as passed; no units or frame conversion
            // happens here.
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        /// <inheritdoc/>
        public Brimeto.Brasatec.Interfaces.Gnss.Positioning.ObservationType ObservationType
        {
            // Constant tag so listeners can find velocity records among the other observation
            // types.
            get { return Brimeto.Brasatec.Interfaces.Gnss.Positioning.ObservationType.RTXVelocity; }
        }

        /// <inheritdoc/>
        public double X { get; private set; }

        /// <inheritdoc/>
        public double Y { get; private set; }

        /// <inheritdoc/>
        public double Z { get; private set; }
    }
}
