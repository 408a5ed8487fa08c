namespace Brimeto.Brasatec.Interfaces.Gnss.ElectronicBubble
{
    /// <summary>
    /// The tilt of the receiver.
    /// </summary>
    public class TiltValues
    {
        /// <summary>
        /// Gets or sets the tilt about the X axis.
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Gets or sets the tilt about the Y axis.
        /// </summary>
        public double Y { get; set; }
    }
}
