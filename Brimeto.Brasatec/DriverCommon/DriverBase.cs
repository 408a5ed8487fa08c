/*
 * Holds the license given at construction and builds driver information lazily through
 * CreateDriverInformation. It records every sensor made by CreateSensor so that Dispose can
 * dispose them. Subclasses supply the concrete objects through the two abstract factory methods.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.DriverCommon
{
    public abstract class DriverBase : IDriver, IDisposable
    {
        private IDriverInformation m_DriverInformation;
        private IApplicationLicense _license;

        protected DriverBase(IApplicationLicense license)
        {
            License = license;
        }

        public IApplicationLicense License
        {
            get => _license;
            private set => _license = value;
        }

        public string LicenseName => Information.LicenseName;

        /// <summary>
        /// Created on first access and then cached; LicenseName reads through this property, so it
        /// also triggers creation.
        /// </summary>
        public IDriverInformation Information => m_DriverInformation ?? (m_DriverInformation = CreateDriverInformation());

        protected abstract IDriverInformation CreateDriverInformation();

        public virtual ISensor CreateSensor()
        {
            ISensor sensor = CreateSensorInternal();
            m_Sensors.Add(sensor);
            return sensor;
        }

        protected abstract ISensor CreateSensorInternal();

        private readonly List<ISensor> m_Sensors = new List<ISensor>();

        public void RemoveSensor(ISensor sensor)
        {
            m_Sensors.Remove(sensor);
            // The sensor is disposed whether or not it was in the list, because Remove simply
            // returns false when the item is absent.
            sensor.Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// dispose managed objects for non-static properties
        /// dispose unmanaged objects for static properties
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Sensors are disposed only on the explicit Dispose path; the finalizer passes false
            // and leaves them alone, because other managed objects may already have been
            // finalized.
            if (disposing)
            {
                foreach (var sensor in m_Sensors)
                    sensor.Dispose();
            }
        }

        ~DriverBase()
        {
            Dispose(false);
        }
    }
}
