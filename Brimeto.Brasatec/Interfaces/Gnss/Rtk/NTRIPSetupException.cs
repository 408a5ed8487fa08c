namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Thrown when the receiver fails to set up its NTRIP correction service.
    /// </summary>
    public class NTRIPSetupException : SensorException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NTRIPSetupException"/> class.
        /// </summary>
        /// <param name="value1">The first failure flag reported by the receiver.</param>
        /// <param name="value2">The second failure flag reported by the receiver.</param>
        /// <param name="value3">The third failure flag reported by the receiver.</param>
        /// <param name="value4">The fourth failure flag.</param>
        public NTRIPSetupException(bool value1, bool value2, bool value3, bool value4)
            : base(string.Format("NTRIP setup failed ({0}, {1}, {2}, {3}).", value1, value2, value3, value4))
        {
        }
    }
}
