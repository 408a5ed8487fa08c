using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
	/// <summary>
	/// Describes a prism target with working modes and a lock state. Used for creating targets if this type of target is created by targets interface. 
	/// </summary>
	public class DefaultPrismAdvancedTarget : IPrismAdvancedTarget
	{
		/// <summary>
		/// Supported modes are fixed at construction; WorkingMode only accepts members of this set.
		/// </summary>
		private readonly IEnumerable<WorkingMode> m_SupportedWorkingModes;

		private WorkingMode m_WorkingMode;

		public DefaultPrismAdvancedTarget(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode)
			: this(supportedWorkingModes, initialWorkingMode, TargetType.PrismAdvanced)
		{
		}

		public DefaultPrismAdvancedTarget(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode, TargetType targetType)
		{
			m_SupportedWorkingModes = supportedWorkingModes;
			WorkingMode = initialWorkingMode;
			TargetType = targetType;
		}

		public TargetType TargetType { get; private set; }

		public WorkingMode WorkingMode
		{
			get
			{
				return m_WorkingMode;
			}
			set
			{
				if (!m_SupportedWorkingModes.Contains(value))
				{
					throw new ArgumentException("Value is not in list of supported working modes.", "value");
				}
				m_WorkingMode = value;
			}
		}

		/// <summary>
		/// Starts as Ready; the targets driver sets it with SetState.
		/// </summary>
		public TargetState State { get; private set; }

		public void SetState(TargetState state)
		{
			State = state;
		}
	}
}
