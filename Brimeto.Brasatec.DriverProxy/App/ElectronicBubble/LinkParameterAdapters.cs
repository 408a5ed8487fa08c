using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace App.ElectronicBubble
{
    /// <summary>
    /// The link parameters of an RTK survey. Each holds the native parameter that StartSurvey passes
    /// to the driver; like <see cref="LinkParameterBluetoothAdapter"/>, their settings come from
    /// the base class, which holds none, so nothing is read from the proxy.
    /// </summary>
    class InternetLinkParameter : LinkParameterInternalInternetSettings, IProxyObjectHolder<ILinkParameterProxy>
    {
        public InternetLinkParameter(ILinkParameterProxy proxyObject)
        {
            ProxyObject = proxyObject;
        }

        public ILinkParameterProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
        }
    }

    /// <summary>
    /// The internal modem link of an RTK survey.
    /// </summary>
    class InternalModemLinkParameter : LinkParameterInternalModemSettings, IProxyObjectHolder<ILinkParameterProxy>
    {
        public InternalModemLinkParameter(SensorBase sensor, ILinkParameterProxy proxyObject)
        {
            ProxyObject = proxyObject;
        }

        public ILinkParameterProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
        }
    }

    /// <summary>
    /// The internal radio link of an RTK survey. A channel scan asks the receiver; the native
    /// channel reports no spacing, so every channel found counts as one of normal spacing.
    /// </summary>
    class InternalRadioLinkParameter : LinkParameterInternalRadioSettings, IProxyObjectHolder<ILinkParameterProxy>
    {
        public InternalRadioLinkParameter(ILinkParameterProxy proxyObject)
            : base(() => ILinkParameterProxy.getLinkParameterInternalRadioSettings(proxyObject).scanForChannels()
                .Select(channel => (IRadioChannel)new RadioChannel(channel.getId(), channel.getFrequency(), false)).ToList())
        {
            ProxyObject = proxyObject;
        }

        public ILinkParameterProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
        }
    }

    /// <summary>
    /// The external radio link of an RTK survey. The driver has no channel scan for an external
    /// radio.
    /// </summary>
    class ExternalRadioLinkParameter : LinkParameterExternalRadioSettings, IProxyObjectHolder<ILinkParameterProxy>
    {
        public ExternalRadioLinkParameter(ILinkParameterProxy proxyObject)
            : base((port, baudRate, dataBits, stopBits, parity) => { throw new OperationNotSupportedException("ScanForChannels is not supported"); })
        {
            ProxyObject = proxyObject;
        }

        public ILinkParameterProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
        }
    }

    /// <summary>
    /// The RTX satellite link of an RTK survey.
    /// </summary>
    class RtxSatelliteLinkParameter : LinkParameterRTXSatelliteSettings, IProxyObjectHolder<ILinkParameterProxy>
    {
        public RtxSatelliteLinkParameter(ILinkParameterProxy proxyObject)
        {
            ProxyObject = proxyObject;
        }

        public ILinkParameterProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
        }
    }

    /// <summary>
    /// The SBAS satellite link of an RTK survey; it has no settings.
    /// </summary>
    class SbasSatelliteLinkParameter : ILinkParameter, IProxyObjectHolder<ILinkParameterProxy>
    {
        public SbasSatelliteLinkParameter(ILinkParameterProxy proxyObject)
        {
            ProxyObject = proxyObject;
        }

        public ILinkParameterProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
        }
    }

    /// <summary>
    /// The Bluetooth modem link of an RTK survey. The driver lists no paired devices for it.
    /// </summary>
    class BluetoothModemLinkParameter : LinkParameterBluetoothModemSettings, IProxyObjectHolder<ILinkParameterProxy>
    {
        public BluetoothModemLinkParameter(ILinkParameterProxy proxyObject)
            : base(() => { throw new OperationNotSupportedException("LoadPairedDevices is not supported"); })
        {
            ProxyObject = proxyObject;
        }

        public ILinkParameterProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
        }
    }
}
