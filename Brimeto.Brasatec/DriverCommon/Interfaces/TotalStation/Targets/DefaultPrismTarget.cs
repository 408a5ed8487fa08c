using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
	/// <summary>
	/// Describes a simple prism target. Used for creating targets if this type of target is created by targets interface. 
	/// </summary>
	public class DefaultPrismTarget : ITarget
	{
		public TargetType TargetType => TargetType.Prism;
	}
}
