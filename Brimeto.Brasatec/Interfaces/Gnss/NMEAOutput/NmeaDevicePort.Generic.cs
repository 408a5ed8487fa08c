namespace Brimeto.Brasatec.Interfaces.Gnss.NMEAOutput
{
    /// <summary>
    /// A <see cref="NmeaDevicePort"/> that also names the type of the object it stands for.
    /// </summary>
    public class NmeaDevicePort<TNmeaOutputSetting> : NmeaDevicePort where TNmeaOutputSetting : INmeaOutputSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NmeaDevicePort{TNmeaOutputSetting}"/>
        /// class.
        /// </summary>
        /// <param name="name">The name of the key.</param>
        public NmeaDevicePort(string name)
            : base(name)
        {
        }
    }
}
