/*
 * Exposes service information read from a connected total station through BrasatecServiceInfoBase.
 * The constructor refuses to build without a connection and takes the service-info proxy from the
 * interface proxy once. ServiceInfos is a lazy iterator that queries seven info kinds in a fixed
 * order and yields a typed item for each one the proxy returns, converting raw numbers into
 * DateTime and TimeSpan values.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon.Interfaces.ServiceInfo;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.ServiceInfo;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace AutolockCalibrationBridge
{
    internal class ServiceInfoAdapter : BrasatecServiceInfoBase
    {
        private readonly TotalStationSensor _sensor;
        private readonly IBrasatecServiceInfoProxy _proxy;

        public ServiceInfoAdapter(TotalStationSensor sensor, IBrasatecInterfaceProxy iBrasatecIfProxy)
        {
            _sensor = sensor;
            // Checked before the proxy lookup, so no proxy is fetched for a sensor that is not
            // connected.
            if (_sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            _proxy = IBrasatecServiceInfoProxy.getBrasatecServiceInfo(iBrasatecIfProxy);
        }

        protected override IEnumerable<Brimeto.Brasatec.Interfaces.ServiceInfo.IServiceInfo> ServiceInfos
        {
            get
            {
                // Because this is an iterator, the connection check and every proxy read run only
                // when enumeration starts, not when the property is read, and they run again on
                // each new enumeration.
                if (_sensor.ConnectionState != ConnectionState.Connected)
                {
                    throw new NotConnectedException();
                }
                IServiceRequiredInfoProxy serviceRequiredInfo = IServiceInfoProxy.getServiceRequiredInfo(_proxy.getInfo(ServiceInfoTypeProxy.SIT_ServiceRequiredInfo));
                // A kind whose typed view comes back null is skipped, so the sequence may hold
                // fewer than seven items, or none.
                if (serviceRequiredInfo != null)
                {
                    yield return new ServiceRequiredInfo
                    {
                        Value = serviceRequiredInfo.getValue()
                    };
                }
                INextServiceDateInfoProxy nextServiceDateInfo = IServiceInfoProxy.getNextServiceDateInfo(_proxy.getInfo(ServiceInfoTypeProxy.SIT_NextServiceDate));
                if (nextServiceDateInfo != null)
                {
                    // The proxy value is counted in seconds from this start point; its Kind is
                    // Unspecified, which ToLocalTime treats as UTC, so a value of 3600 becomes one
                    // hour after the start, shown in local time.
                    DateTime utc = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                    DateTime dt = utc.AddSeconds(nextServiceDateInfo.getValue());
                    yield return new NextServiceDateInfo
                    {
                        Value = dt.ToLocalTime()
                    };
                }
                IRuntimeInfoProxy runtimeInfo = IServiceInfoProxy.getRuntimeInfo(_proxy.getInfo(ServiceInfoTypeProxy.SIT_RuntimeInfo));
                if (runtimeInfo != null)
                {
                    // Runtime is read as seconds: a value of 5400 gives 1 hour 30 minutes.
                    yield return new RuntimeInfo
                    {
                        Value = new TimeSpan(0, 0, runtimeInfo.getValue())
                    };
                }
                IRuntimeLeftInfoProxy runtimeLeftInfo = IServiceInfoProxy.getRuntimeLeftInfo(_proxy.getInfo(ServiceInfoTypeProxy.SIT_RuntimeLeftInfo));
                if (runtimeLeftInfo != null)
                {
                    // Remaining runtime is read as hours, unlike the seconds used above: a value
                    // of 3 yields a 3-hour TimeSpan.
                    yield return new RuntimeLeftInfo
                    {
                        Value = new TimeSpan(runtimeLeftInfo.getValue(), 0, 0)
                    };
                }
                ILaserNeedsServiceInfoProxy laserNeedsService = IServiceInfoProxy.getLaserNeedsServiceInfo(_proxy.getInfo(ServiceInfoTypeProxy.SIT_LaserNeedsService));
                if (laserNeedsService != null)
                {
                    yield return new LaserNeedsServiceInfo(laserNeedsService.getValue());
                }
                // Both laser runtimes are read as seconds, like the plain runtime.
                ILaserLowPowerRuntimeInfoProxy laserLowPowerRuntimeInfo = IServiceInfoProxy.getLaserLowPowerRuntimeInfo(_proxy.getInfo(ServiceInfoTypeProxy.SIT_LaserLowPowerRuntime));
                if (laserLowPowerRuntimeInfo != null)
                {
                    yield return new LaserLowPowerRuntimeInfo(new TimeSpan(0, 0, laserLowPowerRuntimeInfo.getValue()));
                }
                ILaserHighPowerRuntimeInfoProxy laserHighPowerRuntimeInfo = IServiceInfoProxy.getLaserHighPowerRuntimeInfo(_proxy.getInfo(ServiceInfoTypeProxy.SIT_LaserHighPowerRuntime));
                if (laserHighPowerRuntimeInfo != null)
                {
                    yield return new LaserHighPowerRuntimeInfo(new TimeSpan(0, 0, laserHighPowerRuntimeInfo.getValue()));
                }
            }
        }
    }
}
