/*
 * Reads and writes the sensor's startup mode by mapping it to and from the active radio link type
 * on the XNP connection. Both calls check the connection, wrap the work in a
 * CommandBegin/CommandEnd pair, and rethrow any failure as a SensorException.
 */
using System;
using System.Collections.Generic;
using Brimeto.Core.Supervisor;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon.Interfaces.StartupConfiguration;
using Brimeto.Brasatec.Interfaces.StartupConfiguration;

namespace App.Variables
{
	internal class StartupConfigurationAdapter : BrasatecStartupConfigurationBase
	{
		private readonly XnpCameraSensor sensor;
		public StartupConfigurationAdapter(XnpCameraSensor sensor)
		{
			this.sensor = sensor;
		}
		public override IEnumerable<StartupMode> ListSupportedStartupModes()
		{
			yield return StartupMode.Normal;
			yield return StartupMode.Xnp;
			yield break;
		}
		public override StartupMode GetStartupMode()
		{
			// The connection check is outside the try, so its exception is not wrapped in
			// SensorException and CommandEnd is not called.
			this.sensor.CheckConnected();
			this.sensor.CommandBegin("GetStartupMode");
			try
			{
				return StartupConfigurationAdapter.ToStartupMode(this.sensor.XnpConnection.GetActiveRadio());
			}
			catch (Exception innerException)
			{
				throw new SensorException("Failed to get startup mode.", innerException);
			}
			finally
			{
				this.sensor.CommandEnd();
			}
		}
		public override void SetStartupMode(StartupMode startupMode)
		{
			this.sensor.CheckConnected();
			this.sensor.CommandBegin("SetStartupMode");
			try
			{
				// An unsupported mode makes ToLinkType throw inside the try, so the caller
				// receives it as a SensorException.
				this.sensor.XnpConnection.SetActiveRadio(StartupConfigurationAdapter.ToLinkType(startupMode));
			}
			catch (Exception innerException)
			{
				throw new SensorException("Failed to set startup mode.", innerException);
			}
			finally
			{
				this.sensor.CommandEnd();
			}
		}
		private static StartupMode ToStartupMode(LinkTypes linkType)
		{
			// Every link type other than Xnp reads back as Normal. So writing Normal, which stores
			// StreamHorizontalAngleAtFullSpeed, round-trips, but any other non-Xnp link also
			// reports Normal.
			if (linkType == LinkTypes.Xnp)
			{
				return StartupMode.Xnp;
			}
			return StartupMode.Normal;
		}
		private static LinkTypes ToLinkType(StartupMode startupMode)
		{
			if (startupMode == StartupMode.Normal)
			{
				return LinkTypes.StreamHorizontalAngleAtFullSpeed;
			}
			if (startupMode == StartupMode.Xnp)
			{
				return LinkTypes.Xnp;
			}
			throw new ArgumentOutOfRangeException("startup mode.");
		}
	}
}
