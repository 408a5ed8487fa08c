using System;
using Brimeto.Brasatec.Interfaces.ServiceInfo;
using Brimeto.Brasatec.Interfaces.TotalStation.ServiceInfo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.ServiceInfo
{
	/// <summary>
	/// Holds the value of the service info laser high power runtime.
	/// </summary>
	public class LaserHighPowerRuntimeInfo : ILaserHighPowerRuntimeInfo
	{
		/// <summary>
		/// Immutable after construction; the value is a duration, for example
		/// TimeSpan.FromHours(1250) for 1250 hours.
		/// </summary>
		public System.TimeSpan Value
		{
			get;
			private set;
		}

		public ServiceInfoType ServiceInfoType => ServiceInfoTypeTotalStation.LaserHighPowerRuntime;

		public LaserHighPowerRuntimeInfo(System.TimeSpan value)
		{
			Value = value;
		}
	}
}
