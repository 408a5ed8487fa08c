using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
	/// <summary>
	/// Describes a prism target with working modes and a target ID. Base of the default targets that carry an ID. 
	/// </summary>
	public class DefaultPrismIdTarget : DefaultPrismAdvancedTarget
	{
		/// <summary>
		/// Supported IDs are fixed at construction; TargetId only accepts members of this set.
		/// </summary>
		private readonly IEnumerable<int> m_SupportedTargetIds;

		private int m_TargetId;

		public DefaultPrismIdTarget(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode, IEnumerable<int> supportedTargetIds, int initialTargetId, TargetType targetType)
			: base(supportedWorkingModes, initialWorkingMode, targetType)
		{
			m_SupportedTargetIds = supportedTargetIds;
			TargetId = initialTargetId;
		}

		public int TargetId
		{
			get
			{
				return m_TargetId;
			}
			set
			{
				if (!m_SupportedTargetIds.Contains(value))
				{
					throw new ArgumentException("Value is not in list of supported target IDs.", "value");
				}
				m_TargetId = value;
			}
		}
	}
}
