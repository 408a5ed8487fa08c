namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.NMEA
{
    using Brimeto.Brasatec.Interfaces.Gnss.NMEAOutput;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Base class for all implementations of <see cref="IBrasatecNmeaOutputBeta"/>.
    /// </summary>
    public abstract class BrasatecNmeaOutputBetaBase : IBrasatecNmeaOutputBeta
    {
        #region Constructors and Destructor

        #endregion

        #region Implementation of IBrasatecNmeaOutputBeta

        /// <summary>
        /// Lists the supported <see cref="NmeaDevicePort"/> objects.
        /// </summary>
        /// <returns>Returns the supported <see cref="NmeaDevicePort"/>.</returns>
        public abstract IEnumerable<NmeaDevicePort> ListSupportedNmeaDevicePort();

        /// <summary>
        /// Configures the nmea output.
        /// </summary>
        /// <param name="outputSettings">The settings to configure.</param>
        public abstract void ConfigureNmeaOutput(INmeaOutputSettings outputSettings);

        /// <summary>
        /// Creates the nmea output settings for the given device port.
        /// </summary>
        /// <param name="nmeaDevicePort">The type the nmea settings object will be configured for.</param>
        /// <returns>Returns the created <see cref="INmeaOutputSettings"/> object.</returns>
        public abstract INmeaOutputSettings CreateNmeaOutputSettings(NmeaDevicePort nmeaDevicePort);

        /// <summary>
        /// This event is fired when nmea output data is received.
        /// </summary>
        public virtual event EventHandler<NmeaOutputEventArgs> NmeaOutputEvent;

        #endregion

        #region Implementation of IBrasatecNmeaOutput

        /// <summary>
        /// Checks if the output of type <paramref name="nmeaOutputType"/> is supported by this implementation.
        /// </summary>
        /// <param name="nmeaOutputType">Type of the output.</param>
        /// <returns>True, if the method is supported, otherwise false.</returns>
        public virtual bool IsSupported(NmeaDevicePort nmeaOutputType)
        {
            // A null port is rejected here rather than passed to Contains, so callers get the
            // parameter name instead of a false result.
            if (nmeaOutputType == null)
            {
                throw new ArgumentNullException("nmeaOutputType");
            }

            // The supported list is queried on every call and never cached, so a derived class may
            // change what it reports at run time.
            IEnumerable<NmeaDevicePort> supportedNmeaDevicePorts = ListSupportedNmeaDevicePort();

            // Contains uses the default equality of NmeaDevicePort; an equal but distinct instance
            // only matches if that type defines equality.
            return supportedNmeaDevicePorts.Contains(nmeaOutputType);
        }

        /// <summary>
        /// Converts the synchronous method <see cref="ConfigureNmeaOutput"/> to an asynchronous call.
        /// </summary>
        /// <param name="nmeaOutputSettings">The settings to configure.</param>
        /// <param name="asyncCallback">Async call back.</param>
        /// <param name="state">Async state.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        public virtual IAsyncResult BeginConfigureNmeaOutput(INmeaOutputSettings nmeaOutputSettings, AsyncCallback asyncCallback, object state)
        {
            // The work runs through AsyncHelper; any exception from ConfigureNmeaOutput is
            // expected to surface when EndConfigureNmeaOutput is called.
            return AsyncHelper.BeginMethod<INmeaOutputSettings>(ConfigureNmeaOutput, nmeaOutputSettings, asyncCallback, state);
        }

        /// <summary>
        /// Converts the synchronous method <see cref="ConfigureNmeaOutput"/> to an asynchronous call.
        /// </summary>
        /// <param name="nmeaOutputSettings">The settings to configure.</param>
        /// <param name="asyncCallback">Async call back.</param>
        /// <returns>
        /// Returns the <see cref="IAsyncResult" />, which is used to wait for the method to complete.
        /// </returns>
        public virtual IAsyncResult BeginConfigureNmeaOutput(INmeaOutputSettings nmeaOutputSettings, AsyncCallback asyncCallback)
        {
            // Overload without state; it forwards null as the async state so both forms share one
            // code path.
            return this.BeginConfigureNmeaOutput(nmeaOutputSettings, asyncCallback, null);
        }

        /// <summary>
        /// Creates the nmea output settings of the specified type.
        /// </summary>
        /// <typeparam name="TNmeaOutputSetting">The specified type for the method.</typeparam>
        /// <param name="nmeaOutputType">The type the nmea settings object will be configured for.</param>
        /// <returns>
        /// Returns the created <see cref="INmeaOutputSettings" /> object.
        /// </returns>
        public virtual TNmeaOutputSetting CreateNmeaOutputSettings<TNmeaOutputSetting>(NmeaDevicePort<TNmeaOutputSetting> nmeaOutputType)
            where TNmeaOutputSetting : INmeaOutputSettings
        {
            // The generic port is cast to its non-generic base to reach the abstract factory, and
            // the result is cast back; an override that returns a different settings type makes
            // this cast throw InvalidCastException.
            return (TNmeaOutputSetting)CreateNmeaOutputSettings((NmeaDevicePort)nmeaOutputType);
        }

        /// <summary>
        /// The ends the asynchronous methods <see cref="BeginConfigureNmeaOutput"/>.
        /// </summary>
        /// <param name="asyncResult">The async result, as returned by the call to <see cref="BeginConfigureNmeaOutput"/>.</param>
        public virtual void EndConfigureNmeaOutput(IAsyncResult asyncResult)
        {
            // Must be given the IAsyncResult returned by BeginConfigureNmeaOutput on this
            // instance.
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Raises the <see cref="NmeaOutputEvent"/> event.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected virtual void OnNmeaOutputEvent(NmeaOutputEventArgs e)
        {
            // The delegate is copied to a local first so a handler removed on another thread
            // between the check and the call cannot cause a NullReferenceException.
            EventHandler<NmeaOutputEventArgs> eventHandler = NmeaOutputEvent;
            if (eventHandler != null)
            {
                // Handlers run synchronously on the caller's thread; an exception from a handler
                // propagates to the code raising the event.
                eventHandler(this, e);
            }
        }

        #endregion

        #region Additional IBrasatecInterface Members

        /// <summary>
        /// Gets the specific type of the interface.
        /// </summary>
        /// <value>The interface type.</value>
        public InterfaceType InterfaceType
        {
            get
            {
                // Fixed value; every derived class reports the same interface type and cannot
                // override it because the property is not virtual.
                return Brimeto.Brasatec.Interfaces.Gnss.InterfaceTypeGnss.NmeaOutputBeta;
            }
        }

        #endregion

    }
}
