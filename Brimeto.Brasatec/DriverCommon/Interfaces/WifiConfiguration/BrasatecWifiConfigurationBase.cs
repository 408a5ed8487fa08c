/*
 * Abstract base that implements the shared parts of the Wi-Fi configuration interface on top of a
 * small set of abstract members, which each driver supplies. IsSupported and the typed
 * CreateWifiParameter are derived from ListSupportedWifiParameterTypes and the untyped factory.
 * The Begin/End pairs run the driver's synchronous SetWifiSettings and GetWifiSettings through
 * AsyncHelper. The IAsyncResult returned by a Begin call is the value to pass to the matching End
 * call, which returns or rethrows the outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.WifiConfiguration;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.WifiConfiguration
{
    public abstract class BrasatecWifiConfigurationBase : IBrasatecWifiConfiguration
    {
        public InterfaceType InterfaceType
        {
            get { return Brasatec.Interfaces.InterfaceType.WifiConfiguration; }
        }

        public virtual bool IsSupported(WifiParameterType wifiParameterType)
        {
            // Re-enumerates the derived class's list on every call with a linear Contains, so its
            // cost and any side effects follow that implementation.
            return ListSupportedWifiParameterTypes().Contains(wifiParameterType);
        }

        public abstract IEnumerable<WifiParameterType> ListSupportedWifiParameterTypes();
        public abstract IWifiParameter CreateWifiParameter(WifiParameterType parameterType);

        public virtual TWifiParameter CreateWifiParameter<TWifiParameter>(WifiParameterType<TWifiParameter> parameterType) where TWifiParameter : IWifiParameter
        {
            // The typed request is converted to the untyped form so the derived factory alone
            // decides what to build. If that factory returns an object of another parameter type,
            // the cast throws InvalidCastException.
            return (TWifiParameter) CreateWifiParameter((WifiParameterType) parameterType);
        }

        public abstract void SetWifiSettings(WifiSettings settings);
        public abstract WifiSettings GetWifiSettings();

        public virtual IAsyncResult BeginSetWifiSettings(WifiSettings settings, AsyncCallback callback, object state)
        {
            // Passes the synchronous SetWifiSettings as a delegate, so any override of it in a
            // driver is what runs in the background.
            return AsyncHelper.BeginMethod<WifiSettings>(SetWifiSettings, settings, callback, state);
        }

        public virtual IAsyncResult BeginSetWifiSettings(WifiSettings settings, AsyncCallback callback)
        {
            // The overload without state forwards null as the state object.
            return BeginSetWifiSettings(settings, callback, null);
        }

        public virtual void EndSetWifiSettings(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public virtual IAsyncResult BeginGetWifiSettings(AsyncCallback asyncCallback, object state)
        {
            return AsyncHelper.BeginMethod(GetWifiSettings, asyncCallback, state);
        }

        public virtual IAsyncResult BeginGetWifiSettings(AsyncCallback asyncCallback)
        {
            // The overload without state forwards null as the state object.
            return BeginGetWifiSettings(asyncCallback, null);
        }

        public virtual WifiSettings EndGetWifiSettings(IAsyncResult asyncResult)
        {
            // The type argument has to match what the Begin call's delegate produces, here
            // WifiSettings from GetWifiSettings.
            return AsyncHelper.EndMethod<WifiSettings>(asyncResult);
        }
    }
}
