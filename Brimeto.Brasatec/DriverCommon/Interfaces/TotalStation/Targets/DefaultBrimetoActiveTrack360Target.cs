using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
	/// <summary>
	/// Describes the ActiveTrack360 target. Used for creating targets if this type of target is created by targets interface. 
	/// </summary>
	public class DefaultBrimetoActiveTrack360Target : DefaultPrismIdTarget, IBrimetoActiveTrack360Target
	{
		/// <summary>
		/// Adds no members of its own; working modes and target IDs come from DefaultPrismIdTarget,
		/// with the type fixed to BrimetoActiveTrack360.
		/// </summary>
		public DefaultBrimetoActiveTrack360Target(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode, IEnumerable<int> supportedTargetIds, int initialTargetId)
			: base(supportedWorkingModes, initialWorkingMode, supportedTargetIds, initialTargetId, TargetType.BrimetoActiveTrack360)
		{
		}
	}
}
