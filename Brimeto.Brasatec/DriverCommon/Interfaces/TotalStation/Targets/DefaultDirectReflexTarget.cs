using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
	/// <summary>
	/// Describes a direct reflex target with a laser pointer. Used for creating targets if this type of target is created by targets interface. 
	/// </summary>
	public class DefaultDirectReflexTarget : IDirectReflexTarget
	{
		public DefaultDirectReflexTarget()
			: this(false)
		{
		}

		public DefaultDirectReflexTarget(bool useLaserPointer)
		{
			UseLaserPointer = useLaserPointer;
		}

		public TargetType TargetType => TargetType.DirectReflex;

		public bool UseLaserPointer { get; set; }

		public bool IsLaserSupported => true;
	}
}
