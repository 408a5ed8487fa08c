using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
	/// <summary>
	/// Describes the eBrimeto MultiTrack Passive target. Used for creating targets if this type of target is created by targets interface. 
	/// </summary>
	public class DefaultBrimetoMultiTrackPassiveTarget : DefaultPrismAdvancedTarget, IBrimetoMultiTrackPassiveTarget
	{
		/// <summary>
		/// Built on the advanced prism target without target IDs, only working modes.
		/// </summary>
		public DefaultBrimetoMultiTrackPassiveTarget(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode)
			: base(supportedWorkingModes, initialWorkingMode, TargetType.BrimetoMultiTrackPassive)
		{
		}
	}
}
