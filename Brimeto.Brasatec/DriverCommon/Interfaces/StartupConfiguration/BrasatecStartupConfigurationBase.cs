/*
 * Provides the shared part of a startup-configuration driver. IsSupported checks a mode against
 * the list from ListSupportedStartupModes, and the Begin/End pairs wrap the abstract
 * GetStartupMode and SetStartupMode in delegates run through AsyncHelper. A derived class supplies
 * only the list and the synchronous get and set, and each End method must be given the
 * IAsyncResult from its matching Begin call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.StartupConfiguration;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.StartupConfiguration
{
    /// <summary>
    /// Base implementation for a IBrasatecStartupConfiguration.
    /// </summary>
    /// <seealso cref="Brimeto.Brasatec.Interfaces.StartupConfiguration.IBrasatecStartupConfiguration" />
    public abstract class BrasatecStartupConfigurationBase : IBrasatecStartupConfiguration
    {
        /// <inheritdoc />
        public virtual bool IsSupported(StartupMode mode)
        {
            return ListSupportedStartupModes().Contains(mode);
        }

        /// <inheritdoc />
        public abstract IEnumerable<StartupMode> ListSupportedStartupModes();

        /// <inheritdoc />
        public abstract StartupMode GetStartupMode();

        /// <inheritdoc />
        public virtual IAsyncResult BeginGetStartupMode(AsyncCallback asyncCallback, object state)
        {
            // Wrapping GetStartupMode as a Func gives the asynchronous call a StartupMode result,
            // which EndGetStartupMode reads back with the same type argument.
            Func<StartupMode> method = GetStartupMode;
            return AsyncHelper.BeginMethod(method, asyncCallback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginGetStartupMode(AsyncCallback asyncCallback)
        {
            // Passes null as the state object.
            return BeginGetStartupMode(asyncCallback, null);
        }

        /// <inheritdoc />
        public virtual StartupMode EndGetStartupMode(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<StartupMode>(asyncResult);
        }

        /// <inheritdoc />
        public abstract void SetStartupMode(StartupMode startupMode);

        /// <inheritdoc />
        public virtual IAsyncResult BeginSetStartupMode(StartupMode startupMode, AsyncCallback asyncCallback, object state)
        {
            Action<StartupMode> method = SetStartupMode;
            // The mode is passed as the delegate's argument, so the value used is the one given
            // when Begin is called.
            return AsyncHelper.BeginMethod(method, startupMode, asyncCallback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginSetStartupMode(StartupMode startupMode, AsyncCallback asyncCallback)
        {
            return BeginSetStartupMode(startupMode, asyncCallback, null);
        }

        /// <inheritdoc />
        public virtual void EndSetStartupMode(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc />
        public InterfaceType InterfaceType => Brasatec.Interfaces.InterfaceType.StartupConfiguration;
    }
}
