/*
 * Forwards focus-distance requests to the servo-focus proxy of a connected total station, checking
 * the connection both when the adapter is built and on every call.
 */
using System;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace AutolockCalibrationBridge
{
    internal class ServoFocusAdapter : BrasatecServoFocusBase
    {
        private readonly TotalStationSensor _sensor;
        private readonly IBrasatecServoFocusProxy _proxy;

        public ServoFocusAdapter(TotalStationSensor sensor, IBrasatecInterfaceProxy iBrasatecIfProxy)
        {
            _sensor = sensor;
            if (_sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            _proxy = IBrasatecServoFocusProxy.getBrasatecServoFocus(iBrasatecIfProxy);
        }

        public override void SetFocusDistance(double slopeDistance)
        {
            // The connection test comes first, so a disconnected sensor raises
            // NotConnectedException even for a negative distance.
            if (_sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            // Only negative values are rejected, so a distance of exactly 0 is forwarded to the
            // proxy.
            if (0 > slopeDistance)
            {
                throw new ArgumentException("Slope distance should be greater than 0", "slopeDistance");
            }
            _proxy.SetFocusDistance(slopeDistance);
        }
    }
}
