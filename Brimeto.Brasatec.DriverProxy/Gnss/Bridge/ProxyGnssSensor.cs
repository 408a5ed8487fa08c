using System;
using System.Collections.Generic;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Antenna;
using Brimeto.Brasatec.Interfaces.Gnss.DataLog;
using Brimeto.Brasatec.Interfaces.Gnss.ElectronicBubble;
using Brimeto.Brasatec.Interfaces.Gnss.NMEAOutput;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;
using Brimeto.Brasatec.Interfaces.Gnss.Satellites;
using Brimeto.Brasatec.Interfaces.Gnss.SessionInfo;
using Brimeto.Brasatec.Interfaces.SensorProperties;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Bridge
{
    /// <summary>
    /// Sensor of the GNSS driver. Besides the common interfaces of <see cref="ProxySensor"/> it
    /// builds the GNSS adapters; their interface identifiers come from <see cref="InterfaceTypeMap"/>.
    /// </summary>
    public class ProxyGnssSensor : ProxySensor
    {
        /// <summary>
        /// Keyed by the requested interface type. Each factory wraps the native interface proxy in
        /// its GNSS adapter.
        /// </summary>
        private readonly Dictionary<Type, Func<IBrasatecInterfaceProxy, IBrasatecInterface>> adapterFactories;

        public ProxyGnssSensor(IDriverProxy driverProxy)
            : base(driverProxy, InterfaceTypeMap.Map)
        {
            // Each type appears once, since a duplicate key would make this initializer throw when
            // the sensor is constructed. Every factory captures this sensor, so each adapter is
            // tied to the sensor that built it.
            adapterFactories = new Dictionary<Type, Func<IBrasatecInterfaceProxy, IBrasatecInterface>>
            {
                { typeof(IBrasatecSensorProperties), proxy => new GnssSensorPropertiesAdapter(this, proxy) },
                { typeof(IBrasatecAntenna), proxy => new GnssAntennaSet(this, proxy) },
                { typeof(IBrasatecDataLogSurvey), proxy => new SurveyLogSensor(this, proxy) },
                { typeof(IBrasatecElectronicBubbleBeta), proxy => new ElectronicBubbleSensor(this, proxy) },
                { typeof(IBrasatecNmeaOutputBeta), proxy => new NmeaOutputSensor(this, proxy) },
                { typeof(IBrasatecOptionCode), proxy => new OptionCodeInstaller(this, proxy) },
                { typeof(IBrasatecPositioning), proxy => new PositioningDriver(this, proxy) },
                { typeof(IBrasatecTiltedMeasurementBeta), proxy => new TiltMeasurementDriver(this, proxy) },
                { typeof(IBrasatecRtkSurvey), proxy => new RtkSurveySensor(this, proxy) },
                { typeof(IBrasatecSatellites), proxy => new GnssSatellites(this, proxy) },
                { typeof(IBrasatecSessionInfo), proxy => new GnssSessionInfoAdapter(this, proxy) },
            };
        }

        /// <summary>
        /// A type found in adapterFactories gets its GNSS adapter; any other type is answered by
        /// ProxySensor's common interfaces.
        /// </summary>
        public override T GetInterface<T>()
        {
            T adapter;
            return TryGetAdapter(adapterFactories, out adapter) ? adapter : base.GetInterface<T>();
        }
    }
}
