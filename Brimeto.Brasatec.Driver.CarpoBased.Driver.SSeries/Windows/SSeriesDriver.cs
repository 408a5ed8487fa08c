/*
 * Windows driver class. Its SensorDriver attribute points at DriverInformation for metadata, and
 * all its behavior comes from ProxyTotalStationDriver.
 */
namespace Brimeto.Brasatec.Driver.CarpoBased.Driver.SSeries.Windows
{
    using SSeriesDriverMetadata;
    using Brimeto.Brasatec.DriverProxy.TotalStation.Windows.Bridge;

    [SensorDriver(typeof(DriverInformation))]
    public class SSeriesDriver : ProxyTotalStationDriver
    {
        /// <summary>
        /// Private, so other code cannot create it with new. It passes the license and a fixed name
        /// string to the base class.
        /// </summary>
        private SSeriesDriver(IApplicationLicense license) : base(license, "Brimeto.Brasatec.Driver.CarpoBased.Driver.SSeries")
        {
        }
    }
}
