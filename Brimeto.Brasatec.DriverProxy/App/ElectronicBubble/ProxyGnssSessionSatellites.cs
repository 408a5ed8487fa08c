/*
 * Wraps proxy satellite and satellite-mask objects in the common GNSS types. Each adapter stores
 * its proxy and copies the proxy's values into the base properties through UpdateFromProxy, first
 * from its constructor and again whenever that method is called. The mask adapters' setters write
 * the base value and then push it to the proxy. UpdateFromProxy assigns the base property
 * directly, so a refresh never writes back. Satellite data flows one way only, from proxy to base.
 */
using System;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Satellites;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss.Satellites;

namespace App.ElectronicBubble
{
	class SatelliteAdapter : Satellite, IProxyObjectHolder<ISatelliteProxy>
	{
		public SatelliteAdapter(ISatelliteProxy proxy)
		{
			ProxyObject = proxy;
			UpdateFromProxy();
		}

		public ISatelliteProxy ProxyObject { get; private set; }

		/// <summary>
		/// This is a two-way table of seven pairs between the common and proxy satellite types.
		/// UpdateFromProxy uses it in the proxy-to-common direction.
		/// </summary>
		internal class SatelliteTypeMap : MappingTable<SatelliteTypeMap, Brimeto.Brasatec.Interfaces.Gnss.Satellites.SatelliteType, SatelliteTypeProxy>
		{
			protected override void Fill()
			{
				Add(Brimeto.Brasatec.Interfaces.Gnss.Satellites.SatelliteType.GPS, SatelliteTypeProxy.GPS);
				Add(Brimeto.Brasatec.Interfaces.Gnss.Satellites.SatelliteType.SBAS, SatelliteTypeProxy.SBAS);
				Add(Brimeto.Brasatec.Interfaces.Gnss.Satellites.SatelliteType.GLONASS, SatelliteTypeProxy.GLONASS);
				Add(Brimeto.Brasatec.Interfaces.Gnss.Satellites.SatelliteType.OmniSTAR, SatelliteTypeProxy.OMNISTAR);
				Add(Brimeto.Brasatec.Interfaces.Gnss.Satellites.SatelliteType.Galileo, SatelliteTypeProxy.GALILEO);
				Add(Brimeto.Brasatec.Interfaces.Gnss.Satellites.SatelliteType.BeiDou, SatelliteTypeProxy.BEIDOU);
				Add(Brimeto.Brasatec.Interfaces.Gnss.Satellites.SatelliteType.QZSS, SatelliteTypeProxy.QZSS);
			}
		}

		public void UpdateFromProxy()
		{
			// Angles from the proxy are converted from degrees to radians. For example, an
			// elevation of 90 becomes 90/180*π = π/2 ≈ 1.5708.
			Azimuth = ProxyObject.getAzimuth()/180*Math.PI;
			Enabled = ProxyObject.getEnabled();
			Elevation = ProxyObject.getElevation() / 180 * Math.PI;
			Number = ProxyObject.getNumber();
			// The proxy's type is mapped back to the common SatelliteType key through
			// SatelliteTypeMap.
			SatelliteType = SatelliteTypeMap.Map.MapValueToKey(ProxyObject.getSatelliteType());
			SatelliteTypeChar = ProxyObject.getSatelliteTypeChar();
			SNR1 = ProxyObject.getSNR1();
			SNR2 = ProxyObject.getSNR2();
			SNR2C = ProxyObject.getSNR2C();
			SNR5 = ProxyObject.getSNR5();
			Used = ProxyObject.getUsed();
		}
	}

	class SatelliteMaskTrackGpsAdapter : SatelliteMaskParameterTrackGPS,
	IProxyObjectHolder<ISatelliteMaskParameterProxy>
	{
		public SatelliteMaskTrackGpsAdapter(ISatelliteMaskParameterProxy proxy)
		{
			ProxyObject = proxy;
			UpdateFromProxy();
		}

		public ISatelliteMaskParameterProxy ProxyObject { get; private set; }

		public override bool TrackGPS
		{
			get { return base.TrackGPS; }
			set
			{
				base.TrackGPS = value;
				// The base is set before the proxy, so if setTrackGPS throws, the base already
				// holds the new value.
				_ProxyObject.setTrackGPS(value);
			}
		}

		public void UpdateFromProxy()
		{
			// Assigning base.TrackGPS skips the overridden setter, so refreshing from the proxy
			// does not call setTrackGPS.
			base.TrackGPS = _ProxyObject.getTrackGPS();
		}

		/// <summary>
		/// The typed view is fetched from ProxyObject again on each access rather than stored.
		/// </summary>
		private ISatelliteMaskParameterTrackGPSProxy _ProxyObject
		{
			get { return ISatelliteMaskParameterProxy.getSatelliteMaskParameterTrackGPS(ProxyObject); }
		}
	
	}

	class SatelliteMaskMinElevationAdapter : SatelliteMaskParameterMinElevation, IProxyObjectHolder<ISatelliteMaskParameterProxy>
	{
		/// <summary>
		/// The minimum and maximum come from the proxy before the constructor body runs.
		/// _GetProxyObject is static because a base initializer cannot use instance members.
		/// </summary>
		public SatelliteMaskMinElevationAdapter(ISatelliteMaskParameterProxy proxy) :
			base(_GetProxyObject(proxy).getMinElevationMinimum(), _GetProxyObject(proxy).getMinElevationMaximum())
		{
			ProxyObject = proxy;
			UpdateFromProxy();
		}

		private static ISatelliteMaskParameterMinElevationProxy _GetProxyObject(ISatelliteMaskParameterProxy proxy)
		{
			return ISatelliteMaskParameterProxy.getSatelliteMaskParameterMinElevation(proxy);
		}

		public override double MinElevation
		{
			get { return base.MinElevation; }
			set
			{
				base.MinElevation = value;
				// This follows the same order as the other setters: the base first, then the
				// proxy's setMinElevation.
				_GetProxyObject(ProxyObject).setMinElevation(value);
			}
		}

		public ISatelliteMaskParameterProxy ProxyObject { get; private set; }

		public void UpdateFromProxy()
		{
			// Writing base.MinElevation avoids the override, so the value read from the proxy is
			// not sent back to it.
			base.MinElevation = _GetProxyObject(ProxyObject).getMinElevation();
		}
	}

	class SatelliteMaskTrackGalileoAdapter : SatelliteMaskParameterTrackGalileo,
	IProxyObjectHolder<ISatelliteMaskParameterProxy>
	{
		public SatelliteMaskTrackGalileoAdapter(ISatelliteMaskParameterProxy proxy)
		{
			ProxyObject = proxy;
			UpdateFromProxy();
		}

		public ISatelliteMaskParameterProxy ProxyObject { get; private set; }

		public override bool TrackGalileo
		{
			get { return base.TrackGalileo; }
			set
			{
				base.TrackGalileo = value;
				_ProxyObject.setTrackGalileo(value);
			}
		}

		public void UpdateFromProxy()
		{
			// This is a direct base assignment, so refreshing never calls setTrackGalileo.
			base.TrackGalileo = _ProxyObject.getTrackGalileo();
		}

		/// <summary>
		/// This works the same way as the GPS adapter: the typed Galileo view is fetched from
		/// ProxyObject on each access.
		/// </summary>
		private ISatelliteMaskParameterTrackGalileoProxy _ProxyObject
		{
			get { return ISatelliteMaskParameterProxy.getSatelliteMaskParameterTrackGalileo(ProxyObject); }
		}
	}

	class SatelliteMaskTrackBeiDouAdapter : SatelliteMaskParameterTrackBeiDou, IProxyObjectHolder<ISatelliteMaskParameterProxy>
	{
		public SatelliteMaskTrackBeiDouAdapter(ISatelliteMaskParameterProxy proxy)
		{
			ProxyObject = proxy;
			UpdateFromProxy();
		}
		public override bool TrackBeiDou
		{
			get { return base.TrackBeiDou; }
			set
			{
				base.TrackBeiDou = value;
				// The base value changes first and then the proxy's setTrackBeiDou is called.
				_ProxyObject.setTrackBeiDou(value);
			}
		}

		private ISatelliteMaskParameterTrackBeiDouProxy _ProxyObject
		{
			get { return ISatelliteMaskParameterProxy.getSatelliteMaskParameterTrackBeiDou(ProxyObject); }
		}

		public ISatelliteMaskParameterProxy ProxyObject { get; private set; }

		public void UpdateFromProxy()
		{
			// This is a direct base assignment, so the value read from the proxy is not written
			// back.
			base.TrackBeiDou = _ProxyObject.getTrackBeiDou();
		}
	}
}
