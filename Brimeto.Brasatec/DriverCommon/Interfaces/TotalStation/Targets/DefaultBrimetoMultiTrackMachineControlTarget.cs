using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
	/// <summary>
	/// Describes the eBrimeto MultiTrack Machine Control target. Used for creating targets if this type of target is created by targets interface. 
	/// </summary>
	public class DefaultBrimetoMultiTrackMachineControlTarget : DefaultPrismIdTarget, IBrimetoMultiTrackMachineControlTarget
	{
		/// <summary>
		/// Adds no members of its own; working modes and target IDs are validated by
		/// DefaultPrismIdTarget, with the type fixed to BrimetoMultiTrackMachineControl.
		/// </summary>
		public DefaultBrimetoMultiTrackMachineControlTarget(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode, IEnumerable<int> supportedTargetIds, int initialTargetId)
			: base(supportedWorkingModes, initialWorkingMode, supportedTargetIds, initialTargetId, TargetType.BrimetoMultiTrackMachineControl)
		{
		}
	}
}
