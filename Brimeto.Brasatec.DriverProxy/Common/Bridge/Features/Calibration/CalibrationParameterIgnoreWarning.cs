/*
 * Wraps a driver calibration-parameter proxy as the common IgnoreWarning parameter and keeps the
 * local Ignore flag in step with the proxy. The constructor seeds the flag from the proxy, the
 * setter writes both sides, and UpdateFromProxy reads the proxy value back in.
 * CalibrationParameterMap maps the parameter type enum and packs wrapped parameters back into a
 * driver vector.
 */
using System;
using System.Linq;
using Brimeto.Brasatec.DriverCommon.Interfaces.Calibration;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration
{
    public class CalibrationParameterIgnoreWarning : DriverCommon.Interfaces.Calibration.CalibrationParameterIgnoreWarning, IProxyObjectHolder<ICalibrationParameterProxy>
    {
        public CalibrationParameterIgnoreWarning(ICalibrationParameterProxy proxyObject)
            : base(getProperIndicatedAccuracy(proxyObject).getIgnore())
        {
            this.ProxyObject = proxyObject;
        }

        public override bool Ignore
        {
            get
            {
                return base.Ignore;
            }

            set
            {
                // The local value is set first and the proxy second, so if the proxy call throws,
                // the local value has already changed.
                base.Ignore = value;
                getProperIndicatedAccuracy(this.ProxyObject).setIgnore(value);
            }
        }

        static ICalibrationParameterIgnoreWarningProxy getProperIndicatedAccuracy(ICalibrationParameterProxy proxyObject)
        {
            return ICalibrationParameterProxy.getCalibrationParameterIgnoreWarning(proxyObject);
        }

        public ICalibrationParameterProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
            // Writes the base property directly instead of going through the Ignore setter, so
            // refreshing from the proxy never writes back to it.
            base.Ignore = getProperIndicatedAccuracy(this.ProxyObject).getIgnore();
        }
    }

    public class CalibrationParameterMap : DriverCommon.MappingTable<CalibrationParameterMap, Interfaces.Calibration.CalibrationParameterType, CalibrationParameterTypeProxy>
    {
        protected override void Fill()
        {
            Add(Interfaces.Calibration.CalibrationParameterType.IgnoreWarning, CalibrationParameterTypeProxy.CPT_IgnoreWarning);
        }

        public ICalibrationParameterVector MapCalibrationParameters(System.Collections.Generic.IEnumerable<Interfaces.Calibration.ICalibrationParameter> parameters)
        {
            var vect = new ICalibrationParameterVector();
            // Any parameter that does not hold a proxy object becomes null here and causes an
            // ArgumentException. Proxies are added in input order.
            foreach (IProxyObjectHolder<ICalibrationParameterProxy> param in parameters.Select(p => p as IProxyObjectHolder<ICalibrationParameterProxy>))
            {
                if (param == null)
                    throw new ArgumentException("Unknown CalibrationParameter subclass", "parameters");

                vect.Add(param.ProxyObject);
            }

            return vect;
        }
    }
}
