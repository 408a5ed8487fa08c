using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Satellites;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss.Satellites;

namespace App.ElectronicBubble
{
	/// <summary>
	/// Same write-through pattern as the GPS mask, for GLONASS tracking.
	/// </summary>
	class GlonassTrackParameter : SatelliteMaskParameterTrackGlonass, IProxyObjectHolder<ISatelliteMaskParameterProxy>
	{
		public GlonassTrackParameter(ISatelliteMaskParameterProxy proxy)
		{
			ProxyObject = proxy;
			UpdateFromProxy();
		}

		public ISatelliteMaskParameterProxy ProxyObject { get; private set; }

		public override bool TrackGlonass
		{
			get { return base.TrackGlonass; }
			set
			{
				base.TrackGlonass = value;
				_ProxyObject.setTrackGLONASS(value);
			}
		}

		public void UpdateFromProxy()
		{
			base.TrackGlonass = _ProxyObject.getTrackGLONASS();
		}

		private ISatelliteMaskParameterTrackGLONASSProxy _ProxyObject
		{
			get { return ISatelliteMaskParameterProxy.getSatelliteMaskParameterTrackGLONASS(ProxyObject); }
		}
	}

	/// <summary>
	/// Same write-through pattern as the GPS mask, for QZSS tracking.
	/// </summary>
	class QzssTrackParameter : SatelliteMaskParameterTrackQZSS, IProxyObjectHolder<ISatelliteMaskParameterProxy>
	{
		public QzssTrackParameter(ISatelliteMaskParameterProxy proxy)
		{
			ProxyObject = proxy;
			UpdateFromProxy();
		}

		public ISatelliteMaskParameterProxy ProxyObject { get; private set; }

		public override bool TrackQZSS
		{
			get { return base.TrackQZSS; }
			set
			{
				base.TrackQZSS = value;
				_ProxyObject.setTrackQZSS(value);
			}
		}

		public void UpdateFromProxy()
		{
			base.TrackQZSS = _ProxyObject.getTrackQZSS();
		}

		private ISatelliteMaskParameterTrackQZSSProxy _ProxyObject
		{
			get { return ISatelliteMaskParameterProxy.getSatelliteMaskParameterTrackQZSS(ProxyObject); }
		}
	}

	/// <summary>
	/// The L2C tracking mask; it carries only its type and the native parameter.
	/// </summary>
	class L2CTrackParameter : ISatelliteMaskParameter, IProxyObjectHolder<ISatelliteMaskParameterProxy>
	{
		public L2CTrackParameter(ISatelliteMaskParameterProxy proxy)
		{
			ProxyObject = proxy;
		}

		public SatelliteMaskParameterType Type
		{
			get { return SatelliteMaskParameterType.TrackL2C; }
		}

		public ISatelliteMaskParameterProxy ProxyObject { get; private set; }

		public void UpdateFromProxy()
		{
		}
	}

	/// <summary>
	/// The L5 tracking mask; it carries only its type and the native parameter.
	/// </summary>
	class L5TrackParameter : ISatelliteMaskParameter, IProxyObjectHolder<ISatelliteMaskParameterProxy>
	{
		public L5TrackParameter(ISatelliteMaskParameterProxy proxy)
		{
			ProxyObject = proxy;
		}

		public SatelliteMaskParameterType Type
		{
			get { return SatelliteMaskParameterType.TrackL5; }
		}

		public ISatelliteMaskParameterProxy ProxyObject { get; private set; }

		public void UpdateFromProxy()
		{
		}
	}
}
