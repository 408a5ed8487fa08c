/*
 * Defines three read-only service info entries for a total station, each a ServiceInfoType typed
 * by the interface it goes with, and builds them once in a static constructor.
 */
using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces.ServiceInfo;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.Interfaces.TotalStation.ServiceInfo
{
    /// <summary>
    /// With only a private constructor, no code outside this class can create an instance, so it
    /// acts as a holder for the static fields.
    /// </summary>
    public class ServiceInfoTypeTotalStation : ServiceInfoType
    {
        #region Public fields

        /// <summary>
        ///     Instance of <see cref="ILaserNeedsServiceInfo" />
        /// </summary>
        public static readonly ServiceInfoType<ILaserNeedsServiceInfo> LaserNeedsService;

        /// <summary>
        ///     Instance of <see cref="ILaserLowPowerRuntimeInfo" />
        /// </summary>
        public static readonly ServiceInfoType<ILaserLowPowerRuntimeInfo> LaserLowPowerRuntime;

        /// <summary>
        ///     Instance of <see cref="ILaserHighPowerRuntimeInfo" />
        /// </summary>
        public static readonly ServiceInfoType<ILaserHighPowerRuntimeInfo> LaserHighPowerRuntime;
        #endregion

        /// <param name="name">
        ///     The name
        /// </param>
        private ServiceInfoTypeTotalStation(string name) : base(name) { }

        /// <summary>
        /// The runtime runs this once, before any field is first read, so each field is set once
        /// and shared by every caller.
        /// </summary>
        static ServiceInfoTypeTotalStation()
        {
            LaserNeedsService = new ServiceInfoType<ILaserNeedsServiceInfo>("Laser needs service");
            LaserLowPowerRuntime = new ServiceInfoType<ILaserLowPowerRuntimeInfo>("Laser low power runtime");
            LaserHighPowerRuntime = new ServiceInfoType<ILaserHighPowerRuntimeInfo>("Laser high power runtime");
        }
    }
}
