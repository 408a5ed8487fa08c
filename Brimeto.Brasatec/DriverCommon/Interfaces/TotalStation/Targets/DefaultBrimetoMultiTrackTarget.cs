/*
 * A MultiTrack target that adds a check-ID mode to the working modes and target IDs handled by
 * DefaultPrismIdTarget, with its type fixed to BrimetoMultiTrack. The supported modes are fixed at
 * construction. Every assignment to CheckIdMode, including the initial one, must be one of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
	/// <summary>
	/// Describes the eBrimeto MultiTrack target. Used for creating targets if this type of target is created by targets interface. 
	/// </summary>
	public class DefaultBrimetoMultiTrackTarget : DefaultPrismIdTarget, IBrimetoMultiTrackTarget
	{
		private readonly IEnumerable<BrimetoMultiTrackCheckIdMode> m_SupportedCheckIdModes;

		private BrimetoMultiTrackCheckIdMode m_CheckIdMode;

		public BrimetoMultiTrackCheckIdMode CheckIdMode
		{
			get
			{
				return m_CheckIdMode;
			}
			set
			{
				// The supported sequence is enumerated on every assignment. If it is null,
				// Enumerable.Contains throws ArgumentNullException.
				if (!m_SupportedCheckIdModes.Contains(value))
				{
					throw new ArgumentException("Value is not in list of supported check target ID modes.", "value");
				}
				m_CheckIdMode = value;
			}
		}

		public DefaultBrimetoMultiTrackTarget(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode, IEnumerable<int> supportedTargetIds, int initialTargetId, IEnumerable<BrimetoMultiTrackCheckIdMode> supportedCheckIdModes, BrimetoMultiTrackCheckIdMode initialCheckIdMode)
			: base(supportedWorkingModes, initialWorkingMode, supportedTargetIds, initialTargetId, TargetType.BrimetoMultiTrack)
		{
			// This must be assigned before CheckIdMode, because the setter reads it. The sequence
			// is kept as passed, and ListSupportedCheckIdModes returns that same object.
			m_SupportedCheckIdModes = supportedCheckIdModes;
			// Going through the setter means an initial mode that is not in the supported list
			// makes the constructor throw ArgumentException.
			CheckIdMode = initialCheckIdMode;
		}

		public IEnumerable<BrimetoMultiTrackCheckIdMode> ListSupportedCheckIdModes()
		{
			return m_SupportedCheckIdModes;
		}
	}
}
