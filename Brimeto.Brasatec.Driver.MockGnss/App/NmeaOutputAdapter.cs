/*
 * Provides NMEA output configuration for the mock sensor without producing any output. Listing
 * ports, creating settings and configuring each check the shared sensor for errors first.
 * Configuring then only blocks for the WaitTimeOut(200) delay of the simulator base.
 */
namespace App
{
	using System;
	using System.Collections.Generic;

	using Brimeto.Brasatec.Driver.MockBase;
	using Brimeto.Brasatec.Driver.MockGnss;
	using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.NMEA;
	using Brimeto.Brasatec.Interfaces.Gnss.NMEAOutput;

	internal class NmeaOutputAdapter : BrasatecNmeaOutputBetaBase
	{
		#region fields

		private readonly MockSensor m_MockSensor;

		#endregion

		#region construction and destruction

		public NmeaOutputAdapter(MockSensor mockSensor)
		{
			m_MockSensor = mockSensor;
		}

		#endregion

		#region methods

		/// <summary>
		/// As an iterator, this runs the error check when enumeration starts. It yields five ports
		/// in a fixed order: Bluetooth one to three, then serial one and two.
		/// </summary>
		public override IEnumerable<NmeaDevicePort> ListSupportedNmeaDevicePort()
		{
			m_MockSensor.ThrowSensorErrors();

			yield return NmeaDevicePort.BluetoothOne;

			yield return NmeaDevicePort.BluetoothTwo;

			yield return NmeaDevicePort.BluetoothThree;

			yield return NmeaDevicePort.SerialOne;

			yield return NmeaDevicePort.SerialTwo;
		}

		public override void ConfigureNmeaOutput(INmeaOutputSettings outputSettings)
		{
			if (null == outputSettings)
			{
				throw new ArgumentNullException("outputSettings");
			}

			m_MockSensor.ThrowSensorErrors();

			MockSimulatorBase.WaitTimeOut(200);
		}

		public override INmeaOutputSettings CreateNmeaOutputSettings(NmeaDevicePort nmeaDevicePort)
		{
			if (null == nmeaDevicePort)
			{
				throw new ArgumentNullException("nmeaDevicePort");
			}

			m_MockSensor.ThrowSensorErrors();

			return new OutputSettings(nmeaDevicePort);
		}
		#endregion
	}
}
