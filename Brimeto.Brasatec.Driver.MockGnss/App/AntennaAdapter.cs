/*
 * Handles antenna queries and settings for the mock sensor by passing them to its shared
 * simulator. Each method first lets MockSensor raise any pending sensor error. An external antenna
 * stored through SetAntenna is what a later GetAntenna(External) returns.
 */
namespace App
{
	using System;
	using System.Collections.Generic;

	using Brimeto.Brasatec.Driver.MockGnss;
	using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Antenna;
	using Brimeto.Brasatec.Interfaces.Gnss.Antenna;

	internal class AntennaAdapter : BrasatecAntennaBase
	{
		#region fields

		private readonly MockSensor m_MockSensor;

		#endregion

		#region construction and destruction

		public AntennaAdapter(MockSensor mockSensor)
		{
			m_MockSensor = mockSensor;
		}

		#endregion

		#region methods

		public override IAntenna GetAntenna(AntennaType type)
		{
			if (!IsSupported(type))
			{
				throw new ArgumentException("Given antenna type is not supported", "type");
			}

			m_MockSensor.ThrowSensorErrors();

			if (!IsSupported(type))
			{
				throw new ArgumentException("Given antenna type is not supported", "type");
			}

			if (type == AntennaType.Internal)
			{
				// The internal antenna takes its type and serial number from the simulator, while
				// the external branch reflects the values SetAntenna last stored.
				return new AntennaInternal(m_MockSensor.Simulator.GetInternalAntennaType(), m_MockSensor.Simulator.GetInternalAntennaSn());
			}

			if (type == AntennaType.External)
			{
				return new AntennaExternal(m_MockSensor.Simulator.GetAntennaTypeLastSet(), m_MockSensor.Simulator.GetAntennaSnLastSet());
			}

			throw new ArgumentException("Unknown antenna type", "type");
		}

		/// <summary>
		/// Because this is an iterator, the error check runs when the caller starts enumerating,
		/// not when the method is called.
		/// </summary>
		public override IEnumerable<AntennaType> ListSupportedAntennaTypes()
		{
			m_MockSensor.ThrowSensorErrors();

			yield return AntennaType.Internal;

			yield return AntennaType.External;
		}

		public override void SetAntenna(IAntennaExternal antenna)
		{
			// Null is rejected before the sensor error check, so a null argument fails with
			// ArgumentNullException even when the sensor would report an error.
			if (null == antenna)
			{
				throw new ArgumentNullException("Antenna");
			}

			m_MockSensor.ThrowSensorErrors();

			m_MockSensor.Simulator.SetAntennaInfo(antenna.ID, antenna.SerialNumber);
		}

		#endregion
	}
}
