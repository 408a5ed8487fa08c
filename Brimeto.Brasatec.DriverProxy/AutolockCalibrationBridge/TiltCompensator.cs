/*
 * Lets callers read, enable and disable the device's tilt compensator. The constructor gets the
 * proxy once and fails unless the sensor is connected. Each later call checks the connection again
 * and throws NotConnectedException if it has dropped. Enable and disable also hold a private lock
 * around both the check and the device call.
 */
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverCommon.Interfaces;
using Brimeto.Brasatec.DriverCommon.Interfaces.Tilt;

using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace AutolockCalibrationBridge
{
    /// <summary>
    /// Adapts the device's tilt compensator proxy to BrasatecTiltCompensatorBase, checking the
    /// connection before every device call.
    /// </summary>
    internal class TiltCompensator : BrasatecTiltCompensatorBase
	{
		#region Members

		private readonly TotalStationSensor deviceImpl;
		private readonly IBrasatecTiltCompensatorProxy tiltCompensator;
		
		/// <summary>
		/// Only EnableCompensator and DisableCompensator take this lock, so two concurrent switch
		/// requests run one after the other.
		/// </summary>
		private readonly object myLock = new object();

		#endregion

		#region Construction

		public TiltCompensator(TotalStationSensor deviceImpl, IBrasatecInterfaceProxy proxy)
		{
			this.deviceImpl = deviceImpl;
			if (deviceImpl.ConnectionState != ConnectionState.Connected)
				throw new NotConnectedException();

            // Fetched after the connection check, so no proxy is requested from a disconnected
            // device.
            tiltCompensator = IBrasatecTiltCompensatorProxy.getBrasatecTiltCompensator(proxy);
		}

		#endregion
        
		#region BrasatecTiltCompensatorBase

        public override bool IsCompensatorEnabled
		{
			get
			{
				if (deviceImpl.ConnectionState != ConnectionState.Connected)
					throw new NotConnectedException();

				return tiltCompensator.getEnabled();
			}
		}

		public override void EnableCompensator()
		{
			lock (myLock)
			{
				if (deviceImpl.ConnectionState != ConnectionState.Connected)
					throw new NotConnectedException();

                tiltCompensator.setEnabled(true);
			}
		}

		public override void DisableCompensator()
		{
			lock (myLock)
			{
				if (deviceImpl.ConnectionState != ConnectionState.Connected)
					throw new NotConnectedException();

                tiltCompensator.setEnabled(false);
			}
		}

		#endregion
	}
}
