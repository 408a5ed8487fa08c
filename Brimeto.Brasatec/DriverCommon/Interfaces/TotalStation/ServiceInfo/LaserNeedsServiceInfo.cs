using Brimeto.Brasatec.Interfaces.ServiceInfo;
using Brimeto.Brasatec.Interfaces.TotalStation.ServiceInfo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.ServiceInfo
{
	/// <summary>
	/// Holds the value of the service info laser needs service.
	/// </summary>
	public class LaserNeedsServiceInfo : ILaserNeedsServiceInfo
	{
		/// <summary>
		/// Immutable after construction; true reports that the instrument flags the laser for
		/// service.
		/// </summary>
		public bool Value
		{
			get;
			private set;
		}

		public ServiceInfoType ServiceInfoType => ServiceInfoTypeTotalStation.LaserNeedsService;

		public LaserNeedsServiceInfo(bool value)
		{
			Value = value;
		}
	}
}
