using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.StatusLight;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.StatusLight
{
    /// <summary>
    /// Base implementation for the IBrasatecStatusLight.
    /// To fully implement this interface you will have to create concrete implementations of IStatusLightConfiguration for new StatusLightTypes.
    /// </summary>
    /// <seealso cref="Brimeto.Brasatec.Interfaces.StatusLight.IBrasatecStatusLight" />
    public abstract class BrasatecStatusLightBase : IBrasatecStatusLight
    {
        /// <inheritdoc />
        public virtual bool IsSupported(StatusLightType type)
        {
            // Support is decided only by the list the derived class returns, so an empty list
            // makes every type unsupported. The list is enumerated again on each call.
            return ListSupportedStatusLightTypes().Contains(type);
        }

        /// <inheritdoc />
        public abstract IEnumerable<StatusLightType> ListSupportedStatusLightTypes();

        /// <summary>
        /// Returns a placeholder for a status light config for a given type.
        /// </summary>
        /// <param name="type">Type of the status light.</param>
        /// <returns>IStatusLightConfiguration.</returns>
        /// <remarks>
        /// <para>Create a new configuration that can be used to specify a status light configuration. Use <see cref="ListSupportedStatusLightTypes"/> is a configuration of the type is available.</para>
        /// <para>You can use this method ether to create a new configuration or to get a new configuration for current type and iterate over the <see cref="IStatusLightConfiguration.ListSupportedStatusLightStates"/> to set whether you want to response turn on or off for that status and set the brightness of the status light generally.</para></remarks>
        public abstract IStatusLightConfiguration CreateStatusLightConfiguration(StatusLightType type);

        /// <inheritdoc />
        public abstract IEnumerable<IStatusLightConfiguration> GetStatusLightConfiguration();

        /// <inheritdoc />
        public virtual IAsyncResult BeginGetStatusLightConfiguration(AsyncCallback asyncCallback, object state)
        {
            // The synchronous abstract method is bound here, so an override of
            // GetStatusLightConfiguration is what runs on the async path too.
            Func<IEnumerable<IStatusLightConfiguration>> method = GetStatusLightConfiguration;
            return AsyncHelper.BeginMethod(method, asyncCallback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginGetStatusLightConfiguration(AsyncCallback asyncCallback)
        {
            // Passes a null state object, so callers of this overload get null back from
            // AsyncState.
            return BeginGetStatusLightConfiguration(asyncCallback, null);
        }

        /// <inheritdoc />
        public virtual IEnumerable<IStatusLightConfiguration> EndGetStatusLightConfiguration(IAsyncResult asyncResult)
        {
            // Any exception thrown by GetStatusLightConfiguration is expected to come back out
            // here rather than at Begin time.
            return AsyncHelper.EndMethod<IEnumerable<IStatusLightConfiguration>>(asyncResult);
        }

        /// <inheritdoc />
        public abstract void SetStatusLightConfiguration(IEnumerable<IStatusLightConfiguration> statusLightConfiguration);

        /// <inheritdoc />
        public virtual IAsyncResult BeginSetStatusLightConfiguration(IEnumerable<IStatusLightConfiguration> statusLightConfiguration, AsyncCallback asyncCallback, object state)
        {
            // Binds the abstract setter so the async call runs whatever the derived class
            // implements.
            Action<IEnumerable<IStatusLightConfiguration>> method = SetStatusLightConfiguration;
            return AsyncHelper.BeginMethod(method, statusLightConfiguration, asyncCallback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginSetStatusLightConfiguration(IEnumerable<IStatusLightConfiguration> statusLightConfiguration, AsyncCallback asyncCallback)
        {
            return BeginSetStatusLightConfiguration(statusLightConfiguration, asyncCallback, null);
        }

        /// <inheritdoc />
        public virtual void EndSetStatusLightConfiguration(IAsyncResult asyncResult)
        {
            // Must be called to finish the set and to observe any failure from
            // SetStatusLightConfiguration.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc />
        public InterfaceType InterfaceType => Brasatec.Interfaces.InterfaceType.StatusLight;
    }
}
