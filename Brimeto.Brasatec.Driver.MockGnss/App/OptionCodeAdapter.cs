/*
 * Installs an option code on the mock sensor by passing it to the simulator after validation.
 */
namespace App
{
	using System;

	using Brimeto.Brasatec.Driver.MockGnss;
	using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss;

	internal class OptionCodeAdapter : BrasatecOptionCodeBase
	{
		#region fields

		private readonly MockSensor m_MockSensor;

		#endregion

		#region construction and destruction

		public OptionCodeAdapter(MockSensor mockSensor)
		{
			m_MockSensor = mockSensor;
		}

		#endregion

		#region methods

		public override void InstallOptionCode(string code)
		{
			if (null == code)
			{
				throw new ArgumentNullException("Code");
			}

			// Null and empty codes are rejected before the sensor error check, so an argument
			// error takes precedence over a simulated sensor fault.
			if (code == string.Empty)
			{
				throw new ArgumentException("Parameter must not be an empty string.", "Code");
			}

			m_MockSensor.ThrowSensorErrors();

			m_MockSensor.Simulator.ApplyOptionCode(code);
		}

		#endregion
	}
}
